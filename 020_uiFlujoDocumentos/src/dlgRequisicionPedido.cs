using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using talnoza.Applications.acFlujoDocumentos.Data;
using talnoza.Data.DataAccess;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Genera una requisición con lo que falta surtir de un pedido pendiente, con el primer tipo y
    /// la primera serie disponibles, el almacén y la divisa predeterminados.
    /// </summary>
    public partial class dlgRequisicionPedido : Form
    {
        public cMain main = null;
        public int pkRequisicion = 0;

        public dlgRequisicionPedido()
        {
            InitializeComponent();
        }

        private void dlgRequisicionPedido_Load(object sender, EventArgs e)
        {
            DataSet ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_PedidosPendientes", new Parameters());
            if (ds == null)
            {
                MessageBox.Show(this, "Error al cargar los pedidos. " + main.driver.Access.LastException.Exception, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dgvPedidos.DataSource = ds.Tables[0];
            dgvPedidos.Columns["sys_pk"].Visible = false;
        }

        private DataTable consulta(string id, string nombre, object valor)
        {
            Parameters p = new Parameters();
            if (nombre != null) p.add(nombre, valor);
            DataSet ds = (DataSet)main.driver.Query.dataset(id, p);
            if (ds == null) throw new Exception("" + main.driver.Access.LastException.Exception);
            return ds.Tables[0];
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (dgvPedidos.CurrentRow == null) return;
            try
            {
                Dictionary<int, decimal> pendientes = new Dictionary<int, decimal>();
                foreach (DataRow r in consulta("qryDocFlujo_DetallePedido", "PKPedido", Convert.ToInt32(dgvPedidos.CurrentRow.Cells["sys_pk"].Value)).Rows)
                    pendientes[Convert.ToInt32(r["IProducto"])] = (pendientes.ContainsKey(Convert.ToInt32(r["IProducto"])) ? pendientes[Convert.ToInt32(r["IProducto"])] : 0) + Convert.ToDecimal(r["Pendiente"]);
                DataTable tipos = consulta("qryDocFlujo_ListaTipos", null, null);
                docf_Tipo tipo = (docf_Tipo)main.driver.GetEntityObject("docf_Tipo");
                if (tipos.Rows.Count == 0 || !main.driver.Manipulation.load(tipo, Convert.ToInt32(tipos.Rows[0]["sys_pk"])))
                    throw new Exception("No hay tipos de documento.");
                DataTable series = consulta("qryDocFlujo_LoadSerieONBlockDocumentos", "PKTipo", tipo.sys_pk);
                if (series.Rows.Count == 0) throw new Exception("El tipo " + tipo.Descripcion + " no tiene series.");
                docf_Documento encabezado = (docf_Documento)main.driver.GetEntityObject("docf_Documento");
                encabezado.IDivisa = tipo.IDivisa_Predeterminada;
                encabezado.IAlmacen = almacen();
                docf_Documento nueva = cNuevaRequisicion.crear(main, encabezado, tipo, series.Rows[0]["Serie"].ToString(),
                    "Pedido " + dgvPedidos.CurrentRow.Cells["Folio"].Value, pendientes);
                pkRequisicion = nueva.sys_pk;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al generar la requisición. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// El almacén predeterminado de la configuración local, o el primero.
        /// </summary>
        private Almacen almacen()
        {
            string v = "";
            try { v = main.obtenerValorRegistro(main.applicationName, dlgValoresPredeterminados.Seccion, "Almacen", ""); } catch (Exception) { }
            DataTable t = consulta("qryDocFlujo_ListaAlmacenes", null, null);
            int pk = v != "" ? Convert.ToInt32(v) : t.Rows.Count > 0 ? Convert.ToInt32(t.Rows[0]["sys_pk"]) : 0;
            Almacen a = (Almacen)main.driver.GetEntityObject("Almacen");
            return main.driver.Manipulation.load(a, pk) ? a : null;
        }
    }
}
