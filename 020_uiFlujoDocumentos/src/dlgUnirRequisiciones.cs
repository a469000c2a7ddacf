using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using talnoza.Applications.acFlujoDocumentos.Data;
using talnoza.Data.DataAccess;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Une requisiciones abiertas del usuario en una nueva que suma sus líneas por producto; las
    /// unidas quedan canceladas, con su historial.
    /// </summary>
    public partial class dlgUnirRequisiciones : Form
    {
        public cMain main = null;
        public TUser usuario = null;

        public dlgUnirRequisiciones()
        {
            InitializeComponent();
        }

        public void loadControls()
        {
            clbRequisiciones.Items.Clear();
            Parameters p = new Parameters();
            p.add("PKUsuario", usuario.sys_pk);
            DataSet ds = (DataSet)main.driver.Query.dataset("qryDocFlujo_RequisicionesUsuario", p);
            if (ds == null) return;
            foreach (DataRow r in ds.Tables[0].Rows)
                clbRequisiciones.Items.Add(new cFieldValue(Convert.ToInt32(r["sys_pk"]), r["Serie"] + "-" + r["Folio"] + " " + r["Asunto"], null));
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (clbRequisiciones.CheckedItems.Count < 2)
            {
                MessageBox.Show(this, "Marque al menos dos requisiciones.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                List<docf_Documento> origenes = new List<docf_Documento>();
                Dictionary<int, decimal> suma = new Dictionary<int, decimal>();
                foreach (cFieldValue v in clbRequisiciones.CheckedItems)
                {
                    docf_Documento d = cNuevaRequisicion.cargar(main, v.sys_pk);
                    origenes.Add(d);
                    foreach (docf_DDocumento l in d.Detalle)
                        suma[l.IProducto.sys_pk] = (suma.ContainsKey(l.IProducto.sys_pk) ? suma[l.IProducto.sys_pk] : 0) + (l.Cantidad ?? 0);
                }
                docf_Documento nueva = cNuevaRequisicion.crear(main, origenes[0], origenes[0].ITipo, origenes[0].IFolio.Block.Serie, "Requisiciones unidas", suma);
                foreach (docf_Documento d in origenes)
                {
                    int statusAnterior = d.IStatus.sys_pk;
                    d.IStatus = main.blFlujoDoc.cargarStatus((int)cMain.StatusRequisicion.Cancelado);
                    if (!main.driver.Manipulation.save(d, false))
                        throw new Exception("No se pudo cancelar la requisición " + d.sys_pk + ".");
                    main.blFlujoDoc.guardarHistorialStatus(d.sys_pk, d.IStatus.sys_pk, d.IUsuario.sys_pk, "Unida en la requisición " + nueva.IFolio.Folio + ".",
                        d.IDestinatario == null ? d.IUsuario.sys_pk : d.IDestinatario.sys_pk, statusAnterior, main.user);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al unir las requisiciones. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
