/*
 * Lets the user link a payment agreement to one of the client's receipts and mark the agreement as
 * fulfilled. The constructor loads the agreement into a dataAcuerdo through the host report
 * object. Load fills the combo with receipts whose unapplied balance still covers the agreed
 * amount, and each selection change re-queries that receipt to show its amount, its balance and
 * the balance left after this agreement. Accept runs three writes inside one transaction on the
 * host connection and sets Action to true only after commit. Every query switches between the SQL
 * Server and local dialects using ObjMain.SQLServer.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace ReportesVentas.AcuerdoPago
{
    public partial class dlgAcuerdoRecibo : Form
    {
        public rptVentas ObjMain { get; private set; }
        /// <summary>
        /// Client note insert template: {0} takes a new GUID, {1} the client key, and {2} and {3}
        /// take text passed through sqlText, because those placeholders sit inside single quotes.
        /// </summary>
        private string tmpStr = "INSERT INTO ut_crmnotacliente (Sys_TimeStamp, Sys_GUID, Sys_DTCreated, fk_cliente, Notas, usuario) VALUES (CURRENT_TIMESTAMP, '{0}', CURRENT_TIMESTAMP, {1}, '{2}', '{3}');";

        private int PKAcuerdo = 0;
        /// <summary>
        /// Filled once in the constructor; its PKCliente, ImporteAcordado and ReferenciaAcuerdo
        /// feed the receipt queries, the labels, the title and the note.
        /// </summary>
        private dataAcuerdo d = new dataAcuerdo();
        int NDFechaActual = 0;
        /// <summary>
        /// Read by the caller after the dialog closes; it becomes true only after CommitTrans
        /// succeeds.
        /// </summary>
        public bool Action = false;

        /// <summary>
        /// Set by calculate for the selected receipt; btnAceptar_Click checks SaldoRecibo before
        /// writing.
        /// </summary>
        private decimal ImporteRecibo = 0;
        private decimal SaldoRecibo = 0;
        private decimal SaldoFinalRecibo = 0;

        public dlgAcuerdoRecibo(rptVentas ObjMain, int PKAcuerdo)
        {
            InitializeComponent();

            this.ObjMain = ObjMain;
            this.PKAcuerdo = PKAcuerdo;

            // ObjMain is dereferenced here, so the constructor needs a non-null host.
            NDFechaActual = ObjMain.NDFecha(DateTime.Now);
            ObjMain.loadDataAcuerdo(d, PKAcuerdo);

            // The designer title holds a {0} placeholder, which this call replaces with the
            // agreement reference.
            this.Text = string.Format(this.Text, d.ReferenciaAcuerdo);
            lblImporteAcuerdo.Text = d.ImporteAcordado.ToString("C");
        }

        /// <summary>
        /// A receipt's balance is Haber minus the ImporteAcordado of the agreements already linked
        /// to it through ut_crm_acuerdos_recibos_, with a NULL sum counted as 0. Only receipts with
        /// Documento 19 for this client whose rounded balance is at least the rounded agreed amount
        /// are listed. For example, with Haber 1000 and linked agreements of 300 and 200, the
        /// balance is 500: an agreement of 450 qualifies, but one of 600 does not.
        /// </summary>
        private void loadDocumentos()
        {
            try
            {
                string LocalSQLStr =
                    "SELECT A.Sys_PK, A.referencia, A.Haber AS ImporteRecibo, " +
                    "(A.Haber - IFNULL((SELECT SUM(AP.ImporteAcordado) AS Aplicado FROM ut_crm_acuerdos AS AP INNER JOIN ut_crm_acuerdos_recibos_ AR " +
                    "ON AP.Sys_PK = AR.IAcuerdo WHERE AR.IRecibo = A.Sys_PK), 0)) AS SaldoRecibo, ((YEAR(A.Fecha) * 10000) + (MONTH(a.Fecha) * 100) + DAYOFMONTH(a.Fecha)) AS NDFechaRecibo, A.IVenta " +
                    "FROM dcxc AS A WHERE A.Documento = 19 AND A.ICliente = " + d.PKCliente + " HAVING ROUND(SaldoRecibo, 2) >= ROUND(" + d.ImporteAcordado.ToString(CultureInfo.InvariantCulture) + ", 2);";

                // SQLSERVER
                string SQLServerStr =
                    "SELECT DISTINCT A.Sys_PK, A.referencia, A.Haber AS ImporteRecibo, " +
                    "(A.Haber - ISNULL((SELECT SUM(AP.ImporteAcordado) AS Aplicado FROM ut_crm_acuerdos AS AP INNER JOIN ut_crm_acuerdos_recibos_ AR " +
                    "ON AP.Sys_PK = AR.IAcuerdo WHERE AR.IRecibo = A.Sys_PK), 0)) AS SaldoRecibo, ((YEAR(A.Fecha) * 10000) + (MONTH(a.Fecha) * 100) + DAY(a.Fecha)) AS NDFechaRecibo, A.IVenta " +
                    "FROM dcxc AS A WHERE A.Documento = 19 AND A.ICliente = " + d.PKCliente + " GROUP BY a.Sys_PK, a.Haber, a.Referencia, a.Fecha, a.IVenta " +
                    "HAVING ROUND((A.Haber - ISNULL((SELECT SUM(AP.ImporteAcordado) AS Aplicado FROM ut_crm_acuerdos AS AP INNER JOIN ut_crm_acuerdos_recibos_ AR " +
                    "ON AP.Sys_PK = AR.IAcuerdo WHERE AR.IRecibo = A.Sys_PK), 0)), 2) >= ROUND(" + d.ImporteAcordado.ToString(CultureInfo.InvariantCulture) + ", 2);";

                string SQLStr = ObjMain.SQLServer ? SQLServerStr : LocalSQLStr;
                DataTable DT = ObjMain.getDataTable(SQLStr);

                // An empty list goes to the catch below, which shows the message and closes the
                // dialog during Load.
                if (DT.Rows.Count == 0)
                    throw new Exception("Imposible continuar, no se han capturado recibos para este cliente.");

                // The key and display columns are set before DataSource so the binding uses them
                // from the start.
                cbNCR.ValueMember = "Sys_PK";
                cbNCR.DisplayMember = "Referencia";
                cbNCR.DataSource = DT;

            }
            catch (Exception Ex)
            {
                MessageBox.Show(this, Ex.Message, "Acuerdos de pago", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Does nothing while SelectedValue is null, as before binding. Otherwise it recomputes the
        /// same balance for one receipt: a balance of 500 with an agreement of 450 gives a final
        /// balance of 50.
        /// </summary>
        private void calculate()
        {
            if (cbNCR.SelectedValue != null)
            {
                string LocalSQLStr =
                    "SELECT A.Haber AS ImporteRecibo, " +
                    "(A.Haber - IFNULL((SELECT SUM(AP.ImporteAcordado) AS Aplicado FROM ut_crm_acuerdos AS AP INNER JOIN ut_crm_acuerdos_recibos_ AR " +
                    "ON AP.Sys_PK = AR.IAcuerdo WHERE AR.IRecibo = A.Sys_PK), 0)) AS SaldoRecibo, ((YEAR(A.Fecha) * 10000) + (MONTH(a.Fecha) * 100) + DAY(a.Fecha)) AS NDFechaRecibo " +
                    "FROM dcxc AS A WHERE A.Sys_PK = " + cbNCR.SelectedValue.ToString() + ";";
                
                // SQLSERVER
                string SQLServerStr =
                    "SELECT A.Haber AS ImporteRecibo, " +
                    "(A.Haber - ISNULL((SELECT SUM(AP.ImporteAcordado) AS Aplicado FROM ut_crm_acuerdos AS AP INNER JOIN ut_crm_acuerdos_recibos_ AR " +
                    "ON AP.Sys_PK = AR.IAcuerdo WHERE AR.IRecibo = A.Sys_PK), 0)) AS SaldoRecibo, ((YEAR(A.Fecha) * 10000) + (MONTH(a.Fecha) * 100) + DAY(a.Fecha)) AS NDFechaRecibo " +
                    "FROM dcxc AS A WHERE A.Sys_PK = " + cbNCR.SelectedValue.ToString() + ";";

                string SQLStr = ObjMain.SQLServer ? SQLServerStr : LocalSQLStr;
                // Each executeScalar call runs the same query and reads one named column, so two
                // round trips are made.
                ImporteRecibo = Convert.ToDecimal(ObjMain.executeScalar(SQLStr, "ImporteRecibo"));
                SaldoRecibo = Convert.ToDecimal(ObjMain.executeScalar(SQLStr, "SaldoRecibo"));
                
                SaldoFinalRecibo = SaldoRecibo - d.ImporteAcordado;

                lblImporteRecibo.Text = ImporteRecibo.ToString("C");
                lblSaldoRecibo.Text = SaldoRecibo.ToString("C");
                lblSaldoFinalRecibo.Text = SaldoFinalRecibo.ToString("C");
            }
        }

        private void cbNCR_SelectedValueChanged(object sender, EventArgs e)
        {
            calculate();
        }

        private void dlgAcuerdoRecibo_Load(object sender, EventArgs e)
        {
            loadDocumentos();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked before BeginTrans, so returning here leaves no transaction open.
                if (SaldoRecibo < 0)
                {
                    MessageBox.Show("Imposible continuar, el recibo no puede ser relacionado a este acuerdo de pago, puesto que importe del acuerdo excede al saldo del recibo.");
                    return;
                }

                // Everything up to CommitTrans is in this transaction; any exception thrown after
                // it is rolled back in the catch.
                ObjMain.Conexion.BeginTrans();

                // Actualizar acuerdo
                string UPDStr =
                    "UPDATE ut_CRM_Acuerdos SET FechaCumplimiento = (SELECT Fecha FROM DCxC WHERE Sys_PK = " + cbNCR.SelectedValue.ToString() + "), " +
                    "IRecibo = " + cbNCR.SelectedValue.ToString() + ", Cumplido = 1 WHERE Sys_PK = " + PKAcuerdo + ";";

                // The two dialects insert the same link row and differ only in the date function;
                // each row gets a fresh 32-character uppercase GUID.
                string LocalSQLStr =
                    "INSERT INTO ut_CRM_Acuerdos_Recibos_ (Sys_TimeStamp, Sys_GUID, Sys_DTCreated, Sys_DTExported, Fecha, IAcuerdo, IRecibo, IUsuario) VALUES (CURRENT_TIMESTAMP, '" +
                    Guid.NewGuid().ToString("N").ToUpper() + "', CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, DATE(NOW()), " + PKAcuerdo + ", " + cbNCR.SelectedValue.ToString() + ", " + ObjMain.eUISS.CurrentUser.Sys_PK + ");";

                // SQLSERVER
                string SQLServerStr =
                    "INSERT INTO ut_CRM_Acuerdos_Recibos_ (Sys_TimeStamp, Sys_GUID, Sys_DTCreated, Sys_DTExported, Fecha, IAcuerdo, IRecibo, IUsuario) VALUES (CURRENT_TIMESTAMP, '" +
                    Guid.NewGuid().ToString("N").ToUpper() + "', CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, GETDATE(), " + PKAcuerdo + ", " + cbNCR.SelectedValue.ToString() + ", " + ObjMain.eUISS.CurrentUser.Sys_PK + ");";

                string NotaStr = tmpStr;

                // Crear nota
                string UPDStrNota =
                    string.Format(
                    NotaStr, Guid.NewGuid().ToString("N").ToUpper(), d.PKCliente,
                    sqlText("Se relaciono el acuerdo de pago del acuerdo de pago \"" + d.ReferenciaAcuerdo + "\" al recibo \"" + cbNCR.Text + "\" en cumplimiento a lo acordado."),
                    sqlText(ObjMain.eUISS.CurrentUser.UserID));

                // executeCommand returns the affected row count. -1 means an error whose text is
                // in LastError, and 0 means no row matched, for example a missing PKAcuerdo. Both
                // cases throw before commit.
                int Ret = ObjMain.executeCommand(UPDStr);
                if (Ret < 1)
                    throw new Exception(Ret == -1 ? ObjMain.LastError : "Error al actualizar los datos, intente nuevamente.");

                Ret = ObjMain.executeCommand(ObjMain.SQLServer ? SQLServerStr : LocalSQLStr);
                if (Ret < 1)
                    throw new Exception(Ret == -1 ? ObjMain.LastError : "Error al actualizar los datos, intente nuevamente.");

                Ret = ObjMain.executeCommand(UPDStrNota);
                if (Ret < 1)
                    throw new Exception(Ret == -1 ? ObjMain.LastError : "Error al actualizar los datos, intente nuevamente.");

                // Hacerlo final
                ObjMain.Conexion.CommitTrans();
                Action = true;
                Close();

            }
            catch (Exception Ex)
            {
                // After the rollback the dialog stays open with Action still false, so the user
                // can pick another receipt or cancel.
                ObjMain.Conexion.RollbackTrans();
                MessageBox.Show(this, "Error al guardar los datos: " + Ex.Message, "Acuerdos de pago", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Doubles single quotes for both dialects and, on the local dialect only, doubles
        /// backslashes first, so it's a\b becomes it''s a\\b.
        /// </summary>
        private string sqlText(object value)
        {
            string text = Convert.ToString(value);
            if (!ObjMain.SQLServer)
                text = text.Replace("\\", "\\\\");
            return text.Replace("'", "''");
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Marks the dialog as not applied so the caller ignores it.
            Action = false;
            Close();
        }
    }
}
