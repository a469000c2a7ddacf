using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using talnoza.Applications.acFlujoDocumentos.Data;
using talnoza.Data.DataAccess;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Genera una requisición con lo que faltó de surtir (cantidad menos ejercido) de una
    /// requisición terminada.
    /// </summary>
    public partial class dlgFaltantes : Form
    {
        public cMain main = null;
        public int pkRequisicion = 0;

        public dlgFaltantes()
        {
            InitializeComponent();
        }

        private void dlgFaltantes_Load(object sender, EventArgs e)
        {
            DataSet ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_RequisicionesConFaltantes", new Parameters());
            if (ds == null)
            {
                MessageBox.Show(this, "Error al cargar las requisiciones. " + main.driver.Access.LastException.Exception, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dgvRequisiciones.DataSource = ds.Tables[0];
            dgvRequisiciones.Columns["sys_pk"].Visible = false;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (dgvRequisiciones.CurrentRow == null) return;
            try
            {
                docf_Documento origen = cNuevaRequisicion.cargar(main, Convert.ToInt32(dgvRequisiciones.CurrentRow.Cells["sys_pk"].Value));
                Dictionary<int, decimal> faltantes = new Dictionary<int, decimal>();
                foreach (docf_DDocumento l in origen.Detalle)
                {
                    decimal f = (l.Cantidad ?? 0) - (l.Ejercido ?? 0);
                    if (f > 0) faltantes[l.IProducto.sys_pk] = (faltantes.ContainsKey(l.IProducto.sys_pk) ? faltantes[l.IProducto.sys_pk] : 0) + f;
                }
                docf_Documento nueva = cNuevaRequisicion.crear(main, origen, origen.ITipo, origen.IFolio.Block.Serie,
                    "Faltantes de la requisición " + origen.IFolio.Block.Serie + "-" + origen.IFolio.Folio, faltantes);
                pkRequisicion = nueva.sys_pk;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al generar la requisición. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
