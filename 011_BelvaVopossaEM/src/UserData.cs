namespace BelvaVo.pos.sa.EM
{
    /// <summary>
    /// The point of sale's accounts and addresses at the two top-up web services: service 1 (every
    /// carrier but Telcel) and service 2 (Telcel, the _T pair). The host fills it.
    /// </summary>
    public class UserData
    {
        public string POSID = "";
        public string POSPWD = "";
        public string urlWSRA = "";
        public string POSID_T = "";
        public string POSPWD_T = "";
        public string urlWSPT = "";
    }
}
