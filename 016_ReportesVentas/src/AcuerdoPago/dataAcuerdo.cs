namespace ReportesVentas.AcuerdoPago
{
    /// <summary>
    /// A payment agreement as rptVentas.loadDataAcuerdo reads it: its reference, the agreed amount
    /// and the customer of the agreed document.
    /// </summary>
    public class dataAcuerdo
    {
        public string ReferenciaAcuerdo = "";
        public decimal ImporteAcordado = 0;
        public int PKCliente = 0;
    }
}
