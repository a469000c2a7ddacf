/*
 * Shows the payment agreements of one client, whose key is PKCliente, in a grid, using the
 * database helpers on ObjMain. When the form loads, it writes the client's code and name into the
 * title and calls LoadAcuerdos. LoadAcuerdos clears the grid, runs the query in the SQL Server or
 * non-SQL Server dialect, turns each row into a status text and skips rows hidden by the three
 * checkboxes. The two buttons open modal dialogs; when a dialog reports a change, the grid is
 * reloaded and Action becomes true. ObjMain and PKCliente must be set before the form is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ReportesVentas.AcuerdoPago
{
    public partial class brwAcuerdoPago : Form
    {
        /// <summary>
        /// Joined straight into every query, so it must be set before Load runs.
        /// </summary>
        public int PKCliente { get; set; }
        /// <summary>
        /// Supplies the SQLServer flag, executeScalar and getDataTable; Load uses it at once, so it
        /// cannot be null when the form opens.
        /// </summary>
        public rptVentas ObjMain { get; set; }
        /// <summary>
        /// Starts false and becomes true once either dialog reports a change; nothing in this class
        /// sets it back.
        /// </summary>
        public bool Action = false;

        public brwAcuerdoPago()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text starts as "Acuerdos de pago [{0}]." and string.Format fills the {0}. SQL Server
        /// joins strings with +, the other dialect uses CONCAT.
        /// </summary>
        private void brwAcuerdoPago_Load(object sender, EventArgs e)
        {
            string execSQL = ObjMain.SQLServer ?
                "SELECT (Cliente.Codigo + ' - ' + Cliente.Nombre) AS DataCliente FROM Cliente WHERE Sys_PK = " + PKCliente + ";" :
                "SELECT CONCAT(Cliente.Codigo, ' - ', Cliente.Nombre) AS DataCliente FROM Cliente WHERE Sys_PK = " + PKCliente + ";";
            Text = string.Format(Text, ObjMain.executeScalar(execSQL, "DataCliente"));
            LoadAcuerdos();
        }

        /// <summary>
        /// Both queries return the same columns and differ only in their date-difference and
        /// null-replacement functions. Dias is today minus the agreed payment date, so a date 5
        /// days ahead gives -5.
        /// </summary>
        private void LoadAcuerdos()
        {
            string execSQL1 = @"
                    SELECT 
                      AP.Sys_PK AS PKAcuerdo,
                      AP.Referencia AS ReferenciaAcuerdo,
                      C.Codigo AS NIC,
                      C.Nombre AS Cliente,
                      (SELECT AcuerdoDePago FROM DCxC WHERE Sys_PK = SS.Sys_PK) AS AcuerdoActual,
                      US.UserName AS Agente,
                      SS.Referencia AS ReferenciaDocumento,
                      AP.ResponsableAcuerdo AS Contacto,
                      ((SS.Debe + SS.IntMoratorios) - (SS.Pagos + SS.Bonificaciones)) AS SaldoDocumento,
                      AP.ImporteAcordado AS ImporteAcordado,
                      AP.FPagoAcordada AS Vencimiento,
                      AP.FechaCumplimiento AS FCumplimiento,
                      (TO_DAYS(NOW()) - TO_DAYS(AP.FPagoAcordada)) AS Dias,
                      AP.Cumplido AS Cumplido,
                      IFNULL(DC.Referencia, 'No Pagado') AS Recibo
                    FROM
                      ((DCxC AS SS INNER JOIN Cliente AS C ON SS.ICliente = C.Sys_PK) INNER JOIN ((ut_CRM_Acuerdos AS AP LEFT JOIN dcxc AS DC ON AP.IRecibo = DC.Sys_PK) INNER JOIN tuser AS US ON AP.IUsuario = US.Sys_PK) ON SS.IVenta = AP.IVenta AND SS.Sys_PK = AP.IPagare)
                    WHERE
                      C.Sys_PK = " + PKCliente + ";";

            string execSQL2 = @"
                    SELECT 
                      AP.Sys_PK AS PKAcuerdo,
                      AP.Referencia AS ReferenciaAcuerdo,
                      C.Codigo AS NIC,
                      C.Nombre AS Cliente,
                      (SELECT AcuerdoDePago FROM DCxC WHERE Sys_PK = SS.Sys_PK) AS AcuerdoActual,
                      US.UserName AS Agente,
                      SS.Referencia AS ReferenciaDocumento,
                      AP.ResponsableAcuerdo AS Contacto,
                      ((SS.Debe + SS.IntMoratorios) - (SS.Pagos + SS.Bonificaciones)) AS SaldoDocumento,
                      AP.ImporteAcordado AS ImporteAcordado,
                      AP.FPagoAcordada AS Vencimiento,
                      AP.FechaCumplimiento AS FCumplimiento,
                      DATEDIFF(DAY, AP.FPagoAcordada, GETDATE()) AS Dias,
                      AP.Cumplido AS Cumplido,
                      ISNULL(DC.Referencia, 'No Pagado') AS Recibo
                    FROM
                      ((DCxC AS SS INNER JOIN Cliente AS C ON SS.ICliente = C.Sys_PK) INNER JOIN ((ut_CRM_Acuerdos AS AP LEFT JOIN dcxc AS DC ON AP.IRecibo = DC.Sys_PK) INNER JOIN tuser AS US ON AP.IUsuario = US.Sys_PK) ON SS.IVenta = AP.IVenta AND SS.Sys_PK = AP.IPagare)
                    WHERE
                      C.Sys_PK = " + PKCliente + ";";

            // When SQLServer is false, the TO_DAYS/IFNULL query is used.
            string execSQLRun = !ObjMain.SQLServer ? execSQL1 : execSQL2;
            // The count is read once, and row 0 is removed that many times. AllowUserToAddRows is
            // false, so there is no new-row placeholder to step over.
            int _Contador = acuerdos.Rows.Count;
            for (int i = 1; i <= _Contador; i++)
            {
                acuerdos.Rows.RemoveAt(0);
            }

            DataTable dt = ObjMain.getDataTable(execSQLRun);
            foreach (DataRow row in dt.Rows)
            {
                bool _Descartar = false;
                bool _Cumplido = false;
                string _Motivo = "";

                // A fulfilled agreement is checked first, so it never gets an inactive or
                // days-based status, whatever its other values are.
                if (Convert.ToBoolean(row["Cumplido"]))
                {
                    if (omitCumplidos.Checked) continue;
                    _Cumplido = true;
                    _Motivo = "Acuerdo cumplido la fecha " + row["FCumplimiento"].ToString();
                }
                else
                {
                    // The agreement is inactive when the document's current AcuerdoDePago is not
                    // "0" and names a different agreement. "0" means none is assigned, so that row
                    // counts as current. Both values are compared as strings.
                    if (row["AcuerdoActual"].ToString() != "0" && row["PKAcuerdo"].ToString() != row["AcuerdoActual"].ToString())
                    {
                        _Descartar = true;
                        if (omitInactivos.Checked) continue;
                        _Motivo = "Acuerdo inactivo - incumplido.";
                    }
                    else
                    {
                        // For example, -3 gives "vigente: 3 días para vencer", 0 gives "en
                        // vencimiento", and 4 gives "incumplido: 4 días vencido". Only that last
                        // kind is skipped when omitIncumplidos is checked.
                        int _Dias = Convert.ToInt32(row["Dias"]);
                        if (_Dias < 0)
                            _Motivo = "Acuerdo vigente: " + (_Dias * -1) + " días para vencer.";
                        else if (_Dias == 0)
                            _Motivo = "Acuerdo en vencimiento: 0 días para vencer";
                        else
                        {
                            if (omitIncumplidos.Checked) continue;
                            _Motivo = "Acuerdo incumplido: " + _Dias + " días vencido.";
                        }
                    }
                }

                // The hidden Discart cell marks the row as not eligible for button2_Click. Both
                // inactive and fulfilled rows set it, grey and sky blue. Overdue current
                // agreements are not marked.
                int _Row = acuerdos.Rows.Add();
                if (_Descartar)
                {
                    acuerdos[Discart.Index, _Row].Value = true;
                    acuerdos.Rows[_Row].DefaultCellStyle.BackColor = Color.LightGray;
                }
                if (_Cumplido)
                {
                    acuerdos[Discart.Index, _Row].Value = true;
                    acuerdos.Rows[_Row].DefaultCellStyle.BackColor = Color.LightSkyBlue;
                }

                // Cells are found by the column's Index, so reordering the grid's columns does not
                // break the mapping.
                acuerdos[ReferenciaAcuerdo.Index, _Row].Value = row["ReferenciaAcuerdo"];
                acuerdos[PKAcuerdo.Index, _Row].Value = row["PKAcuerdo"];
                acuerdos[NIC.Index, _Row].Value = row["NIC"];
                acuerdos[Cliente.Index, _Row].Value = row["Cliente"];
                acuerdos[Agente.Index, _Row].Value = row["Agente"];
                acuerdos[ReferenciaDocumento.Index, _Row].Value = row["ReferenciaDocumento"];
                acuerdos[Contacto.Index, _Row].Value = row["Contacto"];
                acuerdos[SaldoDocumento.Index, _Row].Value = row["SaldoDocumento"];
                acuerdos[ImporteAcordado.Index, _Row].Value = row["ImporteAcordado"];
                acuerdos[Vencimiento.Index, _Row].Value = row["Vencimiento"];
                acuerdos[Estatus.Index, _Row].Value = _Motivo;
                acuerdos[Recibo.Index, _Row].Value = row["Recibo"];
            }
        }

        /// <summary>
        /// Opens the new-agreement dialog for this client. The grid is reloaded only when the
        /// dialog reports AcuerdoEstablecido, and the flag is read before Dispose.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            dlgAcuerdoPago __Acuerdo = new dlgAcuerdoPago(ObjMain, PKCliente);
            __Acuerdo.ShowDialog(this);
            if (__Acuerdo.AcuerdoEstablecido)
                LoadAcuerdos();
            // Action is accumulated across calls. A later cancelled dialog does not reset it
            // after an earlier change.
            Action |= __Acuerdo.AcuerdoEstablecido;
            __Acuerdo.Dispose();
        }

        /// <summary>
        /// The designer wires all three filter checkboxes to this handler. Each toggle queries the
        /// database again instead of hiding rows already in the grid.
        /// </summary>
        private void omitInactivos_CheckedChanged(object sender, EventArgs e)
        {
            LoadAcuerdos();
        }

        /// <summary>
        /// MultiSelect is false, so SelectedRows holds at most one row. A row with Discart set gets
        /// a message and no dialog.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (acuerdos.SelectedRows.Count > 0)
            {
                int _Row = acuerdos.SelectedRows[0].Index;
                if (Convert.ToBoolean(acuerdos[Discart.Index, _Row].Value))
                {
                    MessageBox.Show(this, "Solo se puede aplicar la condición de cumplido a aquellos acuerdos con estatus de \"Vigente\" o \"En vencimiento\".", "Acuerdos de pago", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The key comes from the hidden PKAcuerdo column that LoadAcuerdos filled.
                    int _PKAcuerdo = Convert.ToInt32(acuerdos[PKAcuerdo.Index, _Row].Value);
                    dlgAcuerdoRecibo __Recibo = new dlgAcuerdoRecibo(ObjMain, _PKAcuerdo);
                    __Recibo.ShowDialog(this);
                    if (__Recibo.Action)
                        LoadAcuerdos();
                    // Like button1_Click, this keeps any change made by an earlier dialog.
                    Action |= __Recibo.Action;
                    __Recibo.Dispose();
                }
            }
            else
                MessageBox.Show(this, "Seleccione un acuerdo de pago para realizar esta acción.", "Acuerdos de pago", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
