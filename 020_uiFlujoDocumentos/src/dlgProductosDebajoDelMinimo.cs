using System;
using System.Data;
using System.Windows.Forms;
using talnoza.Data.DataAccess;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Muestra los productos de un almacén cuya existencia está debajo del mínimo.
    /// </summary>
    public partial class dlgProductosDebajoDelMinimo : Form
    {
        public cMain main = null;

        public dlgProductosDebajoDelMinimo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Carga los productos; false cuando no hay ninguno o la consulta falla.
        /// </summary>
        public bool LoadProductosDMinimo(int inPK_Almacen)
        {
            Parameters p = new Parameters();
            p.add("PKAlmacen", inPK_Almacen);
            DataSet ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_ProductosDebajoMinimo", p);
            if (ds == null)
            {
                main.lastErrorDescription = "Error al consultar los productos. " + main.driver.Access.LastException.Exception;
                return false;
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                main.lastErrorDescription = "No se encontraron elementos debajo del mínimo.";
                return false;
            }
            dgvProductos.DataSource = ds.Tables[0];
            dgvProductos.Columns["IProducto"].Visible = false;
            return true;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
