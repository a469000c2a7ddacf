namespace talnoza.Data.Commands.Models.Command
{
    /// <summary>
    /// The SQL text of one query of the command for one engine: executes name it by name, and
    /// the engine's Name picks it.
    /// </summary>
    public class implementation
    {
        public string engine { get; set; }
        public string id { get; set; }
        public string name { get; set; }
        public string Sql { get; set; }
        public eParameterMode ParameterMode { get; set; }
    }
}
