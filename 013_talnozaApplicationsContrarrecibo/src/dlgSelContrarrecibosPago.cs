using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using talnoza.Applications.Contrarrecibos.Data;
using talnoza.Applications.Contrarrecibos.Data.AccessDriver;
using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;

namespace talnoza.Applications.Contrarrecibos.UInterface
{
    /// <summary>
    /// Elige los contra recibos abiertos a pagar; contrarrecibos los tiene cargados completos.
    /// </summary>
    public partial class dlgSelContrarrecibosPago : Form
    {
        public Driver driver = null;
        public List<Contrarrecibo> contrarrecibos = new List<Contrarrecibo>();

        public dlgSelContrarrecibosPago()
        {
            InitializeComponent();
        }

        private void dlgSelContrarrecibosPago_Load(object sender, EventArgs e)
        {
            DataSet ds = (DataSet)driver.Query.dataset("qryCRContrarrecibosAbiertos", new Parameters());
            if (ds == null) return;
            foreach (DataRow r in ds.Tables[0].Rows)
                clbContrarrecibos.Items.Add(new KeyValuePair<int, string>(Convert.ToInt32(r["sys_pk"]),
                    r["Serie"] + Convert.ToString(r["Folio"]).PadLeft(6, '0') + "  " + r["Nombre"] + "  " + Convert.ToDecimal(r["ImporteTotal"]).ToString("$ #,#0.00")));
            clbContrarrecibos.DisplayMember = "Value";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            contrarrecibos.Clear();
            foreach (KeyValuePair<int, string> item in clbContrarrecibos.CheckedItems)
            {
                Contrarrecibo c = (Contrarrecibo)driver.GetEntityObject("Contrarrecibo");
                if (!driver.Manipulation.load(c, item.Key, loadLevel.Full))
                {
                    MessageBox.Show(this, "No se pudo cargar el contra recibo " + item.Value + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                contrarrecibos.Add(c);
            }
            if (contrarrecibos.Count == 0)
            {
                MessageBox.Show(this, "Marque al menos un contra recibo.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
