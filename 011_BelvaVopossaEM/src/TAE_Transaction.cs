using System;

namespace BelvaVo.pos.sa.EM
{
    /// <summary>The web service a sale went to.</summary>
    public enum Provider
    {
        RecargAqui,
        Pagatae
    }

    /// <summary>The answer codes of the top-up web services.</summary>
    public enum ResponseCodes
    {
        OK = 0,
        ERROR_1 = 1,
        ERROR_2 = 2,
        CUENTA_INVALIDA = 3,
        ID_DE_TRANSACCION_INVALIDO = 4,
        NO_EXISTE_TASOCIADA_A_ID = 5,
        ID_NO_REGISTRADO = 6,
        ERROR_ROUTING = 7,
        RECARGA_PENDIENTE = 8,
        TRANSACCION_EN_PROCESO = 9
    }

    /// <summary>The sale in course: its request id, the service that took it, when it began, and
    /// whether it ended in error or is still in process.</summary>
    public class TAE_Transaction
    {
        public DateTime InicioTransaccion;
        public string RequestID = "";
        public Provider Provider;
        public bool Error = false;
        public bool PendingTransaction = false;
    }

    /// <summary>A transaction check's answer from either service.</summary>
    public class IResponse
    {
        public int rcode;
        public string rcode_description;
        public string op_account;
        public string op_authorization;
        public long transactionID;

        public override string ToString()
        {
            return "rcode=" + rcode + " " + rcode_description + " cuenta=" + op_account + " autorización=" + op_authorization + " transacción=" + transactionID;
        }
    }
}
