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
    /// Captura o edita un contra recibo: el proveedor, las facturas por pagar que incluye con su
    /// saldo, las fechas y el total. Uno nuevo toma su folio del block y se guarda en una transacción.
    /// </summary>
    public partial class frmcRecibo : Form
    {
        private Contrarrecibo cRecibo;
        private Driver driver;
        private cMain main;
        private bool isNew;
        private int idDoc;
        private string serie;

        public frmcRecibo()
        {
            InitializeComponent();
        }

        public void SetObjects(Contrarrecibo oRecibo, Driver oDriver, cMain oMain, bool boIsNew, int inIdDoc, string stSerie)
        {
            cRecibo = oRecibo;
            driver = oDriver;
            main = oMain;
            isNew = boIsNew;
            idDoc = inIdDoc;
            serie = stSerie;
        }

        private DataTable consulta(string id, Parameters p)
        {
            DataSet ds = (DataSet)driver.Query.dataset(id, p ?? new Parameters());
            if (ds == null) throw new Exception("Error al consultar " + id + ". " + driver.Access.LastException.Exception);
            return ds.Tables[0];
        }

        private void frmcRecibo_Load(object sender, EventArgs e)
        {
            try
            {
                dgvFacturas.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Incluir", HeaderText = "Incluir", Width = 50 });
                dgvFacturas.Columns.Add("sys_pk", "sys_pk");
                dgvFacturas.Columns["sys_pk"].Visible = false;
                dgvFacturas.Columns.Add("Referencia", "Factura");
                dgvFacturas.Columns.Add("Fecha", "Fecha");
                dgvFacturas.Columns.Add("Saldo", "Saldo");
                foreach (DataGridViewColumn c in dgvFacturas.Columns) c.ReadOnly = c.Name != "Incluir";
                dgvFacturas.CellValueChanged += (s, a) => total();
                dgvFacturas.CurrentCellDirtyStateChanged += (s, a) => { if (dgvFacturas.IsCurrentCellDirty) dgvFacturas.CommitEdit(DataGridViewDataErrorContexts.Commit); };
                cmbProveedor.DisplayMember = "Nombre";
                cmbProveedor.ValueMember = "sys_pk";
                cmbProveedor.DataSource = consulta("qryCRProveedores", null);
                if (isNew)
                {
                    txtFolio.Text = serie + " <automático>";
                    dtpVencimiento.Value = DateTime.Today.AddDays(30);
                }
                else
                {
                    cmbProveedor.SelectedValue = cRecibo.IProveedor.sys_pk;
                    cmbProveedor.Enabled = false;
                    txtFolio.Text = cRecibo.Folio.Block.Serie + cRecibo.Folio.Folio;
                    dtpFecha.Value = cRecibo.Fecha ?? DateTime.Today;
                    dtpVencimiento.Value = cRecibo.FechaVencimiento ?? DateTime.Today;
                }
                cmbProveedor_SelectedIndexChanged(cmbProveedor, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error al cargar los datos. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Las facturas con saldo del proveedor que no están en otro contra recibo abierto; las del
        /// contra recibo que se edita aparecen marcadas.
        /// </summary>
        private void cmbProveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (driver == null || !(cmbProveedor.SelectedValue is int)) return;
            dgvFacturas.Rows.Clear();
            List<int> incluidas = new List<int>();
            if (!isNew) foreach (DContrarrecibo d in cRecibo.DContrarrecibo) incluidas.Add(d.IDCxP.sys_pk);
            Parameters p = new Parameters();
            p.add("PKProveedor", (int)cmbProveedor.SelectedValue);
            p.add("PKContrarrecibo", cRecibo.sys_pk);
            foreach (DataRow r in consulta("qryCRFacturasPendientes", p).Rows)
                dgvFacturas.Rows.Add(incluidas.Contains(Convert.ToInt32(r["sys_pk"])), r["sys_pk"], r["Referencia"], Convert.ToDateTime(r["Fecha"]).ToShortDateString(), Convert.ToDecimal(r["Saldo"]));
            total();
        }

        private decimal total()
        {
            decimal t = 0;
            foreach (DataGridViewRow r in dgvFacturas.Rows)
                if (Convert.ToBoolean(r.Cells["Incluir"].Value)) t += Convert.ToDecimal(r.Cells["Saldo"].Value);
            txtTotal.Text = t.ToString("$ #,#0.00");
            return t;
        }

        private T cargar<T>(string entidad, object filtro) where T : Entity
        {
            T e = (T)driver.GetEntityObject(entidad);
            bool ok = filtro is int ? driver.Manipulation.load(e, (int)filtro) : driver.Manipulation.load(e, (string)filtro);
            if (!ok) throw new Exception("No se pudo cargar " + entidad + ".");
            return e;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            dgvFacturas.EndEdit();
            if (!(cmbProveedor.SelectedValue is int) || total() <= 0)
            {
                MessageBox.Show(this, "Elija el proveedor y al menos una factura.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                cRecibo.IProveedor = cargar<Proveedor>("Proveedor", (int)cmbProveedor.SelectedValue);
                cRecibo.Fecha = dtpFecha.Value.Date;
                cRecibo.FechaVencimiento = dtpVencimiento.Value.Date;
                if (isNew) cRecibo.IStatus = cargar<cStatusContrarrecibo>("cStatusContrarrecibo", "ID = 1");
                cRecibo.DContrarrecibo.deleteAll();
                foreach (DataGridViewRow r in dgvFacturas.Rows)
                {
                    if (!Convert.ToBoolean(r.Cells["Incluir"].Value)) continue;
                    DContrarrecibo d = (DContrarrecibo)cRecibo.DContrarrecibo.NewItem();
                    d.IDCxP = cargar<DCxP>("DCxP", Convert.ToInt32(r.Cells["sys_pk"].Value));
                    d.Importe = Convert.ToDecimal(r.Cells["Saldo"].Value);
                    cRecibo.DContrarrecibo.add(d);
                }
                cRecibo.ImporteTotal = total();
                driver.Manipulation.begin();
                if (isNew)
                {
                    FoliosDocumentos folio = main.nuevoFolio(idDoc, serie);
                    if (folio == null || !main.fijarFolio(folio, true, false)) throw new Exception("Error al obtener el folio. " + main.LastError);
                    cRecibo.Folio = folio;
                }
                if (!driver.Manipulation.save(cRecibo)) throw new Exception("Error al guardar el contra recibo. " + driver.Access.LastException.Exception);
                driver.Manipulation.commit();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                if (driver.Manipulation.TransactionInProgress()) driver.Manipulation.rollback();
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
