using System;
using System.Data;
using System.Windows.Forms;

namespace ReportesVentas.AcuerdoPago
{
    /// <summary>
    /// Records a payment agreement for one of the customer's documents with a balance: the agreed
    /// amount, payment date and contact. The document then holds it as its current agreement.
    /// </summary>
    public partial class dlgAcuerdoPago : Form
    {
        private rptVentas ObjMain;
        private int PKCliente;
        public bool AcuerdoEstablecido { get; private set; }

        public dlgAcuerdoPago(rptVentas ObjMain, int PKCliente)
        {
            InitializeComponent();
            this.ObjMain = ObjMain;
            this.PKCliente = PKCliente;
        }

        private void dlgAcuerdoPago_Load(object sender, EventArgs e)
        {
            cmbDocumento.DisplayMember = "Referencia";
            cmbDocumento.ValueMember = "Sys_PK";
            cmbDocumento.DataSource = ObjMain.getDataTable(
                "SELECT Sys_PK, Referencia, IVenta FROM DCxC WHERE ICliente = ? AND Documento <> 19 AND (Debe + IntMoratorios) - (Pagos + Bonificaciones) > 0 ORDER BY Vencimiento", PKCliente);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DataRowView doc = cmbDocumento.SelectedItem as DataRowView;
            if (doc == null || txtReferencia.Text.Trim() == "" || numImporte.Value <= 0)
            {
                MessageBox.Show(this, "Seleccione el documento y capture la referencia y el importe acordado.", "Acuerdos de pago", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string guid = Guid.NewGuid().ToString("N").ToUpper();
            ObjMain.Conexion.BeginTrans();
            try
            {
                if (ObjMain.executeCommand("INSERT INTO ut_CRM_Acuerdos (Sys_TimeStamp, Sys_GUID, Sys_DTCreated, Referencia, IVenta, IPagare, IUsuario, ResponsableAcuerdo, ImporteAcordado, FPagoAcordada, Cumplido) " +
                        "VALUES (CURRENT_TIMESTAMP, ?, CURRENT_TIMESTAMP, ?, ?, ?, ?, ?, ?, ?, 0)",
                        guid, txtReferencia.Text.Trim(), doc["IVenta"], doc["Sys_PK"], (int)ObjMain.eUISS.CurrentUser.Sys_PK, txtResponsable.Text.Trim(), numImporte.Value, dtpFechaPago.Value.Date) != 1
                    || ObjMain.executeCommand("UPDATE DCxC SET AcuerdoDePago = (SELECT Sys_PK FROM ut_CRM_Acuerdos WHERE Sys_GUID = ?) WHERE Sys_PK = ?", guid, doc["Sys_PK"]) != 1)
                    throw new Exception(ObjMain.LastError);
                ObjMain.Conexion.CommitTrans();
                AcuerdoEstablecido = true;
                Close();
            }
            catch (Exception Ex)
            {
                ObjMain.Conexion.RollbackTrans();
                MessageBox.Show(this, "Error al guardar el acuerdo: " + Ex.Message, "Acuerdos de pago", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
