namespace BelvaVo.pos.sa.EM
{
    /// <summary>
    /// A top-up product of the SKU list: its SKU, its description (which names the carrier), its
    /// price and the text shown once it is sold.
    /// </summary>
    public class Producto
    {
        public string id;
        public string descripcion;
        public decimal precio;
        public string info;
    }
}
