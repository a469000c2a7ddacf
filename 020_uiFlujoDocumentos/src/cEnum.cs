namespace talnoza.Applications.acFlujoDocumentos
{
    public class cEnum
    {
        /// <summary>
        /// Clase de producto (Producto.IClase): las recetas y los ensambles se producen a partir de
        /// sus ingredientes.
        /// </summary>
        public enum Clase
        {
            SERVICIO = 2,
            SERVICIO_TOTAL = 5
        }
    }
}
