using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using talnoza.Application.CCGestionPoliza.Data;
using talnoza.Data.DataAccess;

namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    /// <summary>
    /// Asigna cada producto al grupo de productos de su tasa de IVA (el impuesto 3 de compra de
    /// su configuración); los productos sin grupo de su tasa quedan sin asignar.
    /// </summary>
    public partial class dlgGPTaza : Form
    {
        public cMain main = null;

        public dlgGPTaza()
        {
            InitializeComponent();
        }

        private static decimal tasa(object configurada)
        {
            string t = Convert.ToString(configurada).Split('|')[0].Replace('%', ' ').Trim();
            decimal d;
            return decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        private void dlgGPTaza_Load(object sender, EventArgs e)
        {
            DataTable productos = (DataTable)main.oDriver.Query.datatable("qryCCGProductosTasa", new Parameters());
            DataTable grupos = (DataTable)main.oDriver.Query.datatable("qryCCGPLoadGrupoProducto_taza", new Parameters());
            if (productos == null || grupos == null)
            {
                main.Error("No se pudieron cargar los productos y los grupos.");
                return;
            }
            DataTable t = new DataTable();
            t.Columns.Add("IProducto", typeof(int));
            t.Columns.Add("Codigo");
            t.Columns.Add("Descripcion");
            t.Columns.Add("Tasa", typeof(decimal));
            t.Columns.Add("IGrupo", typeof(int));
            t.Columns.Add("Grupo");
            foreach (DataRow p in productos.Rows)
            {
                decimal iva = tasa(p["I3Compra"]);
                DataRow r = t.Rows.Add(p["sys_pk"], p["Codigo"], p["Descripcion"], iva, DBNull.Value, "");
                foreach (DataRow g in grupos.Rows)
                    if (!(g["Tasa_iva"] is DBNull) && Convert.ToDecimal(g["Tasa_iva"]) == iva) { r["IGrupo"] = g["sys_pk"]; r["Grupo"] = g["Nombre"]; break; }
            }
            dgvProductos.DataSource = t;
            dgvProductos.Columns["IProducto"].Visible = false;
            dgvProductos.Columns["IGrupo"].Visible = false;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DataTable t = (DataTable)dgvProductos.DataSource;
            try
            {
                main.oDriver.Manipulation.begin();
                foreach (DataRow r in t.Rows)
                {
                    if (r["IGrupo"] is DBNull) continue;
                    Parameters p = new Parameters();
                    p.add("PKProducto", Convert.ToInt32(r["IProducto"]));
                    if (main.oDriver.Query.execute("cmdCCGQuitarProductoDeGrupos", p) < 0) throw new Exception("" + main.oDriver.Access.LastException.Exception);
                    GrupoProductos_Producto_ gp = (GrupoProductos_Producto_)main.oDriver.GetEntityObject("GrupoProductos_Producto_");
                    gp.IGrupos = (Grupoproductos)main.oDriver.GetEntityObject("Grupoproductos");
                    gp.IProductos = (Producto)main.oDriver.GetEntityObject("Producto");
                    if (!main.oDriver.Manipulation.load(gp.IGrupos, Convert.ToInt32(r["IGrupo"])) || !main.oDriver.Manipulation.load(gp.IProductos, Convert.ToInt32(r["IProducto"]))
                        || !main.oDriver.Manipulation.save(gp, false))
                        throw new Exception("No se pudo asignar el producto " + r["Codigo"] + ". " + main.oDriver.Access.LastException.Exception);
                }
                main.oDriver.Manipulation.commit();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                if (main.oDriver.Manipulation.TransactionInProgress()) main.oDriver.Manipulation.rollback();
                main.Error(ex.Message);
            }
        }
    }
}
