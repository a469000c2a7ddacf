namespace BelvaVo.pos.sa.EM.WebReferenceRecargAqui
{
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Proxy of the top-up web service of every carrier but Telcel (service 1); its address (Url) comes from the point of sale's UserData.
    /// </summary>
    [WebServiceBinding(Name = "transactSoap", Namespace = "http://tempuri.org/")]
    public partial class transact : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/GetSkuList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetSkuList(string posId, string password)
        {
            object[] results = this.Invoke("GetSkuList", new object[] { posId, password });
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/GetTRequestID", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetTRequestID(string posId, string password, string reference)
        {
            object[] results = this.Invoke("GetTRequestID", new object[] { posId, password, reference });
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/DoT", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public TResponse DoT(string requestId, string posId, string sku, string account, float amount)
        {
            object[] results = this.Invoke("DoT", new object[] { requestId, posId, sku, account, amount });
            return ((TResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/CheckTransaction", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public TResponse CheckTransaction(string requestId, string posId)
        {
            object[] results = this.Invoke("CheckTransaction", new object[] { requestId, posId });
            return ((TResponse)(results[0]));
        }
    }

    /// <summary>A sale's or a check's answer: its code and text, the account topped up, the
    /// carrier's authorization and the service's transaction number.</summary>
    [XmlType(Namespace = "http://tempuri.org/")]
    public partial class TResponse
    {
        public int rcode;
        public string rcode_description;
        public string op_account;
        public string op_authorization;
        public long transaction_id;
    }
}
