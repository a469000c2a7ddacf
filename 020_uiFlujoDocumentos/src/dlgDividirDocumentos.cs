using System;
using System.Collections.Generic;
using System.Windows.Forms;
using talnoza.Applications.acFlujoDocumentos.Data;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Pasa las líneas marcadas de una requisición a una nueva del tipo dado.
    /// </summary>
    public partial class dlgDividirDocumentos : Form
    {
        private cMain main = null;
        private readonly int pkDocumento;
        private int pkTipo;
        private docf_Documento origen;

        public dlgDividirDocumentos(int doc_pk)
        {
            InitializeComponent();
            pkDocumento = doc_pk;
        }

        public void setMain(cMain oMain, int inpktipo)
        {
            main = oMain;
            pkTipo = inpktipo;
        }

        private void dlgDividirDocumentos_Load(object sender, EventArgs e)
        {
            try
            {
                origen = cNuevaRequisicion.cargar(main, pkDocumento);
                foreach (docf_DDocumento l in origen.Detalle)
                    clbLineas.Items.Add(new cFieldValue(l.sys_pk, l.IProducto.Codigo + " " + l.IProducto.Descripcion + " (" + l.Cantidad + ")", l));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (clbLineas.CheckedItems.Count == 0 || clbLineas.CheckedItems.Count == clbLineas.Items.Count)
            {
                MessageBox.Show(this, "Marque las líneas que pasan a la nueva requisición, sin marcarlas todas.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Dictionary<int, decimal> lineas = new Dictionary<int, decimal>();
                List<int> movidas = new List<int>();
                foreach (cFieldValue v in clbLineas.CheckedItems)
                {
                    docf_DDocumento l = (docf_DDocumento)v.tag;
                    lineas[l.IProducto.sys_pk] = (lineas.ContainsKey(l.IProducto.sys_pk) ? lineas[l.IProducto.sys_pk] : 0) + (l.Cantidad ?? 0);
                    movidas.Add(l.sys_pk);
                }
                docf_Tipo tipo = (docf_Tipo)main.driver.GetEntityObject("docf_Tipo");
                if (!main.driver.Manipulation.load(tipo, pkTipo)) tipo = origen.ITipo;
                cNuevaRequisicion.crear(main, origen, tipo, origen.IFolio.Block.Serie,
                    "División de la requisición " + origen.IFolio.Block.Serie + "-" + origen.IFolio.Folio, lineas);
                // La original se queda con copias de las líneas que no pasaron a la nueva.
                List<docf_DDocumento> quedan = new List<docf_DDocumento>();
                foreach (docf_DDocumento l in origen.Detalle) if (!movidas.Contains(l.sys_pk)) quedan.Add((docf_DDocumento)l.clone());
                origen.Detalle.deleteAll();
                foreach (docf_DDocumento l in quedan) origen.Detalle.add(l);
                if (!main.driver.Manipulation.save(origen, false))
                    throw new Exception("No se pudo actualizar la requisición original. " + main.driver.Access.LastException.Exception);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al dividir la requisición. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
