/*
 * Shows a modal parameters dialog, then fills a grid of balances spread over six weekday columns
 * from two queries: one for records with no payment agreement, matched on NDFecha, and one for
 * records with an agreement, matched on NDFechaAcuerdo. Each query also adds its own row to the
 * totals grid, and a final row then adds both together. Consultar is the single entry point, run
 * on load and from the "Nueva consulta" button. It sets the shared dias field before the two query
 * methods read it, and it must call them in order: clear, due-date query, agreement query, grand
 * total. Both grids can then be exported to an Excel workbook through Office interop.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ReportesVentas.rptGeneral.EstimacionIngresos
{
    public partial class dlgResults : Form
    {
        /// <summary>
        /// Assigned in Consultar from the parameters dialog's PeriodDays. Both query methods read
        /// its six values into placeholders {0} to {5}, so it must be set before either query runs.
        /// </summary>
        private Dias dias;

        /// <summary>
        /// Must be assigned before the form is shown, because Load runs Consultar, and the query
        /// methods call getDataTable and read SQLServer on this object.
        /// </summary>
        public rptVentas Conexion
        {
            get;
            set;
        }

        public dlgResults()
        {
            InitializeComponent();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            // Calls the form's Close method. The button field of the same name is not invocable,
            // so the call binds to the inherited method.
            Close();
        }

        private void dlgResults_Load(object sender, EventArgs e)
        {
            // Opens the parameters dialog straight away. If the user cancels it, the form closes
            // during its own Load.
            Consultar();
        }

        /// <summary>
        /// Appends the grand-total row. The index returned by Add equals the number of rows already
        /// present, so the loop bound j &lt; i covers every earlier row but not the new one. With
        /// Consultar's order, row 0 holds the due-date totals and row 1 the agreement totals. For
        /// example, Lunes values of 150 and 50 give a grand-total Lunes of 200. If this ran before
        /// the query methods, it would be row 0 and sum nothing.
        /// </summary>
        private void sumarTotales()
        {
            int i = totales.Rows.Add();
            totales[totalLunes.Index, i].Value = 0;
            totales[totalMartes.Index, i].Value = 0;
            totales[totalMiercoles.Index, i].Value = 0;
            totales[totalJueves.Index, i].Value = 0;
            totales[totalViernes.Index, i].Value = 0;
            totales[totalSabado.Index, i].Value = 0;
            totales[TotalGeneral.Index, i].Value = 0;
            totales[Descripcion.Index, i].Value = "Totales generales";
            // Each column restarts from the 0 set above and adds the same column of every earlier
            // totals row. TotalGeneral is summed the same way, as the sum of each row's own
            // TotalGeneral.
            for(int j=0; j < i ; j++)
            {
                totales[totalLunes.Index, i].Value = Convert.ToDecimal(totales[totalLunes.Index,i].Value) + Convert.ToDecimal(totales[totalLunes.Index, j].Value);
                totales[totalMartes.Index, i].Value = Convert.ToDecimal(totales[totalMartes.Index,i].Value) + Convert.ToDecimal(totales[totalMartes.Index, j].Value);
                totales[totalMiercoles.Index, i].Value = Convert.ToDecimal(totales[totalMiercoles.Index,i].Value) + Convert.ToDecimal(totales[totalMiercoles.Index, j].Value);
                totales[totalJueves.Index, i].Value = Convert.ToDecimal(totales[totalJueves.Index,i].Value) + Convert.ToDecimal(totales[totalJueves.Index, j].Value);
                totales[totalViernes.Index, i].Value = Convert.ToDecimal(totales[totalViernes.Index,i].Value) + Convert.ToDecimal(totales[totalViernes.Index, j].Value);
                totales[totalSabado.Index, i].Value = Convert.ToDecimal(totales[totalSabado.Index,i].Value) + Convert.ToDecimal(totales[totalSabado.Index, j].Value);
                totales[TotalGeneral.Index, i].Value = Convert.ToDecimal(totales[TotalGeneral.Index,i].Value) + Convert.ToDecimal(totales[TotalGeneral.Index, j].Value);
            }
        }

        /// <summary>
        /// Clears both grids so that a repeated query does not append to old rows. Without this,
        /// sumarTotales would also add old totals into the new grand total. AllowUserToAddRows is
        /// off, so Rows.Count holds only data rows, and removing index 0 that many times empties
        /// the grid.
        /// </summary>
        private void vaciarGrids()
        {
            int r = dgvResultados.Rows.Count;
            for (int i = 0; i < r; i++)
            {
                dgvResultados.Rows.RemoveAt(0);
            }
            r = totales.Rows.Count;
            for (int i = 0; i < r; i++)
            {
                totales.Rows.RemoveAt(0);
            }
        }

        /// <summary>
        /// Loads records whose AcuerdoPago is positive. Each record's Saldo goes into the weekday
        /// column whose dias value equals its NDFechaAcuerdo, and 0 goes into the others. The
        /// HAVING clause drops records with no positive amount on any of the six days. Rows are
        /// tagged 'A' and appended after the due-date rows already in the grid.
        /// </summary>
        private void obtenerEstimacionPorAcuerdos()
        {
            string query = @"SELECT
	                            SC.CCodigo AS NIC,
	                            SC.CNombre AS Cliente,
                                SC.ANombre AS Ejecutivo,
                                SC.Referencia AS Referencia,
                                DATE(SC.Vencimiento) AS Vencimiento,
                                DATE(SC.VencimientoAcuerdo) AS FechaAcuerdo,
	                            (CASE NDFechaAcuerdo WHEN {0} THEN Saldo ELSE 0 END) AS Lunes,
	                            (CASE NDFechaAcuerdo WHEN {1} THEN Saldo ELSE 0 END) AS Martes,
	                            (CASE NDFechaAcuerdo WHEN {2} THEN Saldo ELSE 0 END) AS Miercoles,
	                            (CASE NDFechaAcuerdo WHEN {3} THEN Saldo ELSE 0 END) AS Jueves,
	                            (CASE NDFechaAcuerdo WHEN {4} THEN Saldo ELSE 0 END) AS Viernes,
	                            (CASE NDFechaAcuerdo WHEN {5} THEN Saldo ELSE 0 END) AS Sabado,
                                'A' AS Tipo
                            FROM
	                            qryCRMSaldoClientes AS SC
                            WHERE
                                AcuerdoPago > 0
                            HAVING 
                              Lunes > 0 OR Martes > 0 OR Miercoles > 0 OR Jueves > 0 OR Viernes > 0 OR Sabado > 0;";
            // string.Format fills {0} to {5} with dias.Lunes through dias.Sabado in order. Any
            // literal brace added to the SQL would have to be doubled to survive this call.
            string format = string.Format(query, dias.Lunes, dias.Martes, dias.Miercoles, dias.Jueves, dias.Viernes, dias.Sabado);
            DataTable result = Conexion.getDataTable(format);
            // The totals row is added before the loop, so it exists with zeros even when the query
            // returns no rows. It lands at index 1 when Consultar has just run the due-date query.
            int r = totales.Rows.Add();
            totales[Descripcion.Index, r].Value = "Totales por acuerdos de pago";
            totales[totalLunes.Index, r].Value = 0;
            totales[totalMartes.Index, r].Value = 0;
            totales[totalMiercoles.Index, r].Value = 0;
            totales[totalJueves.Index, r].Value = 0;
            totales[totalViernes.Index, r].Value = 0;
            totales[totalSabado.Index, r].Value = 0;
            totales[TotalGeneral.Index, r].Value = 0;
            foreach (DataRow dr in result.Rows)
            {
                int w = dgvResultados.Rows.Add();
                dgvResultados[NIC.Index, w].Value = dr["NIC"];
                dgvResultados[Cliente.Index, w].Value = dr["Cliente"];
                dgvResultados[Ejecutivo.Index, w].Value = dr["Ejecutivo"];
                dgvResultados[Referencia.Index, w].Value = dr["Referencia"];
                dgvResultados[Vencimiento.Index, w].Value = dr["Vencimiento"];
                dgvResultados[FechaAcuerdo.Index, w].Value = dr["FechaAcuerdo"];
                dgvResultados[Lunes.Index, w].Value = dr["Lunes"];
                dgvResultados[Martes.Index, w].Value = dr["Martes"];
                dgvResultados[Miercoles.Index, w].Value = dr["Miercoles"];
                dgvResultados[Jueves.Index, w].Value = dr["Jueves"];
                dgvResultados[Viernes.Index, w].Value = dr["Viernes"];
                dgvResultados[Sabado.Index, w].Value = dr["Sabado"];
                dgvResultados[Tipo.Index, w].Value = dr["Tipo"];

                // Each weekday total grows by that row's amount for the same day. The cell starts
                // as the int 0 set above, and Convert.ToDecimal turns it into a decimal on the
                // first pass.
                totales[totalLunes.Index, r].Value =  Convert.ToDecimal(totales[totalLunes.Index, r].Value) + Convert.ToDecimal(dr["Lunes"]);
                totales[totalMartes.Index, r].Value = Convert.ToDecimal(totales[totalMartes.Index, r].Value) + Convert.ToDecimal(dr["Martes"]);
                totales[totalMiercoles.Index, r].Value = Convert.ToDecimal(totales[totalMiercoles.Index, r].Value) + Convert.ToDecimal(dr["Miercoles"]);
                totales[totalJueves.Index, r].Value = Convert.ToDecimal(totales[totalJueves.Index, r].Value) + Convert.ToDecimal(dr["Jueves"]);
                totales[totalViernes.Index, r].Value = Convert.ToDecimal(totales[totalViernes.Index, r].Value) + Convert.ToDecimal(dr["Viernes"]);
                totales[totalSabado.Index, r].Value = Convert.ToDecimal(totales[totalSabado.Index, r].Value) + Convert.ToDecimal(dr["Sabado"]);
                // Adds all six day amounts of the row at once. A row with Martes 100 and the other
                // days 0 adds 100 here and 100 to totalMartes, so TotalGeneral always equals the
                // sum of this row's six day totals.
                totales[TotalGeneral.Index, r].Value = Convert.ToDecimal(totales[TotalGeneral.Index, r].Value) + Convert.ToDecimal(dr["Lunes"]) + Convert.ToDecimal(dr["Martes"]) + Convert.ToDecimal(dr["Miercoles"]) + Convert.ToDecimal(dr["Jueves"]) + Convert.ToDecimal(dr["Viernes"]) + Convert.ToDecimal(dr["Sabado"]);
            }
        }

        /// <summary>
        /// Same flow as obtenerEstimacionPorAcuerdos, but for records with AcuerdoPago equal to 0,
        /// matched on NDFecha and tagged 'V'. FechaAcuerdo comes back as an empty string, and the
        /// "d" date format in that column does not apply to strings, so the cell shows blank.
        /// </summary>
        private void obtenerEstimacionPorVencimiento()
        {
            string queryJET = @"SELECT
	                                    SC.CCodigo AS NIC,
	                                    SC.CNombre AS Cliente,
                                        SC.ANombre AS Ejecutivo,
                                        SC.Referencia AS Referencia,
                                        DATE(SC.Vencimiento) AS Vencimiento,
                                        '' AS FechaAcuerdo,
	                                    (CASE NDFecha WHEN {0} THEN Saldo ELSE 0 END) AS Lunes,
	                                    (CASE NDFecha WHEN {1} THEN Saldo ELSE 0 END) AS Martes,
	                                    (CASE NDFecha WHEN {2} THEN Saldo ELSE 0 END) AS Miercoles,
	                                    (CASE NDFecha WHEN {3} THEN Saldo ELSE 0 END) AS Jueves,
	                                    (CASE NDFecha WHEN {4} THEN Saldo ELSE 0 END) AS Viernes,
	                                    (CASE NDFecha WHEN {5} THEN Saldo ELSE 0 END) AS Sabado,
                                        'V' AS Tipo
                                    FROM
	                                    qryCRMSaldoClientes AS SC
                                    WHERE
                                        SC.AcuerdoPago = 0
                                    HAVING 
                                      Lunes > 0 OR Martes > 0 OR Miercoles > 0 OR Jueves > 0 OR Viernes > 0 OR Sabado > 0;";
            string queryMySQL = @"SELECT
	                                    SC.CCodigo AS NIC,
	                                    SC.CNombre AS Cliente,
                                        SC.ANombre AS Ejecutivo,
                                        SC.Referencia AS Referencia,
                                        DATE(SC.Vencimiento) AS Vencimiento,
                                        '' AS FechaAcuerdo,
	                                    (CASE NDFecha WHEN {0} THEN Saldo ELSE 0 END) AS Lunes,
	                                    (CASE NDFecha WHEN {1} THEN Saldo ELSE 0 END) AS Martes,
	                                    (CASE NDFecha WHEN {2} THEN Saldo ELSE 0 END) AS Miercoles,
	                                    (CASE NDFecha WHEN {3} THEN Saldo ELSE 0 END) AS Jueves,
	                                    (CASE NDFecha WHEN {4} THEN Saldo ELSE 0 END) AS Viernes,
	                                    (CASE NDFecha WHEN {5} THEN Saldo ELSE 0 END) AS Sabado,
                                        'V' AS Tipo
                                    FROM
	                                    qryCRMSaldoClientes AS SC
                                    WHERE
                                        SC.AcuerdoPago = 0
                                    HAVING 
                                      Lunes > 0 OR Martes > 0 OR Miercoles > 0 OR Jueves > 0 OR Viernes > 0 OR Sabado > 0;";
            // Conexion.SQLServer picks queryMySQL when true and queryJET otherwise. The two
            // strings hold identical text, so any edit to the SQL must be made in both to keep the
            // two connection modes in step.
            string query = Conexion.SQLServer ? queryMySQL : queryJET;
            string format = string.Format(query, dias.Lunes, dias.Martes, dias.Miercoles, dias.Jueves, dias.Viernes, dias.Sabado);
            DataTable result = Conexion.getDataTable(format);
            // Added first when called from Consultar, so the due-date totals sit at row 0 of the
            // totals grid.
            int r = totales.Rows.Add();
            totales[Descripcion.Index, r].Value = "Totales por vencimiento";
            totales[totalLunes.Index, r].Value = 0;
            totales[totalMartes.Index, r].Value = 0;
            totales[totalMiercoles.Index, r].Value = 0;
            totales[totalJueves.Index, r].Value = 0;
            totales[totalViernes.Index, r].Value = 0;
            totales[totalSabado.Index, r].Value = 0;
            totales[TotalGeneral.Index, r].Value = 0;
            foreach (DataRow dr in result.Rows)
            {
                int w = dgvResultados.Rows.Add();
                dgvResultados[NIC.Index, w].Value = dr["NIC"];
                dgvResultados[Cliente.Index, w].Value = dr["Cliente"];
                dgvResultados[Ejecutivo.Index, w].Value = dr["Ejecutivo"];
                dgvResultados[Referencia.Index, w].Value = dr["Referencia"];
                dgvResultados[Vencimiento.Index, w].Value = dr["Vencimiento"];
                dgvResultados[FechaAcuerdo.Index, w].Value = dr["FechaAcuerdo"];
                dgvResultados[Lunes.Index, w].Value = dr["Lunes"];
                dgvResultados[Martes.Index, w].Value = dr["Martes"];
                dgvResultados[Miercoles.Index, w].Value = dr["Miercoles"];
                dgvResultados[Jueves.Index, w].Value = dr["Jueves"];
                dgvResultados[Viernes.Index, w].Value = dr["Viernes"];
                dgvResultados[Sabado.Index, w].Value = dr["Sabado"];
                dgvResultados[Tipo.Index, w].Value = dr["Tipo"];
                totales[totalLunes.Index, r].Value = Convert.ToDecimal(totales[totalLunes.Index, r].Value) + Convert.ToDecimal(dr["Lunes"]);
                totales[totalMartes.Index, r].Value = Convert.ToDecimal(totales[totalMartes.Index, r].Value) + Convert.ToDecimal(dr["Martes"]);
                totales[totalMiercoles.Index, r].Value = Convert.ToDecimal(totales[totalMiercoles.Index, r].Value) + Convert.ToDecimal(dr["Miercoles"]);
                totales[totalJueves.Index, r].Value = Convert.ToDecimal(totales[totalJueves.Index, r].Value) + Convert.ToDecimal(dr["Jueves"]);
                totales[totalViernes.Index, r].Value = Convert.ToDecimal(totales[totalViernes.Index, r].Value) + Convert.ToDecimal(dr["Viernes"]);
                totales[totalSabado.Index, r].Value = Convert.ToDecimal(totales[totalSabado.Index, r].Value) + Convert.ToDecimal(dr["Sabado"]);
                totales[TotalGeneral.Index, r].Value = Convert.ToDecimal(totales[TotalGeneral.Index, r].Value) + Convert.ToDecimal(dr["Lunes"]) + Convert.ToDecimal(dr["Martes"]) + Convert.ToDecimal(dr["Miercoles"]) + Convert.ToDecimal(dr["Jueves"]) + Convert.ToDecimal(dr["Viernes"]) + Convert.ToDecimal(dr["Sabado"]);
            }
        }

        /// <summary>
        /// Writes the sheet in grid column order, so grid index k lands in Excel column k + 1: NIC
        /// in column 1, Lunes in 7, Tipo in 13. Row 1 holds the title, row 2 the headers, and data
        /// starts at row 3. The totals rows follow straight after the data. For example, with 4
        /// data rows, data fills rows 3 to 6, the three totals rows fill rows 7 to 9, and rowIndex
        /// ends at 10.
        /// </summary>
        private void ExcelExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog diaguardarComo = new SaveFileDialog();
            diaguardarComo.AddExtension = true;
            diaguardarComo.OverwritePrompt = false;
            diaguardarComo.SupportMultiDottedExtensions = false;
            diaguardarComo.Title = "Seleccione la ubicación del archivo.";
            diaguardarComo.Filter = "Archivos de Excel (*.xls)|*.xls";
            if (diaguardarComo.ShowDialog() == DialogResult.OK)
            {
                var rowIndex = 1;
                Excel.Application excelApplication = default(Excel.Application);
                Excel.Workbook excelWorkbook = default(Excel.Workbook);
                Excel.Worksheet excelWorksheet = default(Excel.Worksheet);
                Excel.Range range = default(Excel.Range);
                excelApplication = new Excel.Application();
                excelWorkbook = excelApplication.Workbooks.Add();
                excelWorksheet = excelWorkbook.Sheets.Add();
                // Merges row 1 across every results column and writes the form caption there,
                // which Consultar set from the parameters dialog's HeaderText.
                range = excelWorksheet.Range[excelWorksheet.Cells[rowIndex, NIC.Index + 1], excelWorksheet.Cells[rowIndex, Tipo.Index + 1]];
                range.Merge(false);
                range.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
                range.Font.Bold = true;
                range.Font.Size = 14;
                range.Value = Text;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                rowIndex++;
                foreach(DataGridViewColumn dgv in dgvResultados.Columns)
                {
                    excelWorksheet.Cells[rowIndex, dgv.Index + 1] = dgv.HeaderText;
                }
                range = excelWorksheet.Range[excelWorksheet.Cells[rowIndex, NIC.Index + 1], excelWorksheet.Cells[rowIndex, Tipo.Index + 1]];
                range.Font.Size = 12;
                range.Font.Bold = true;
                range.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                rowIndex++;
                foreach(DataGridViewRow dgvr in dgvResultados.Rows)
                {
                    foreach(DataGridViewColumn dgv in dgvResultados.Columns)
                    {
                        excelWorksheet.Cells[rowIndex, dgv.Index + 1] = dgvr.Cells[dgv.Index].Value;
                    }
                    rowIndex++;
                }

                // Applies the currency format from the first data row through the row where the
                // totals will start. The totals rows get the same format again further down.
                range = excelWorksheet.Range[excelWorksheet.Cells[3, Lunes.Index + 1], excelWorksheet.Cells[rowIndex, Tipo.Index + 1]];
                range.Font.Size = 12;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                range.NumberFormat = "$#,##0.00_);[Red]($#,##0.00)";

                // Centers the Tipo letters. The later range that right-aligns the money columns
                // also covers the totals rows in this column, so it must run after this one to
                // keep TotalGeneral right-aligned.
                range = excelWorksheet.Range[excelWorksheet.Cells[3, Tipo.Index + 1], excelWorksheet.Cells[rowIndex + 1, Tipo.Index + 1]];
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                // One sheet row for each totals row, written starting where the data ended, which
                // keeps the totals directly under the results.
                foreach(DataGridViewRow dgvt in totales.Rows)
                {
                    excelWorksheet.Cells[rowIndex, 1] = dgvt.Cells[Descripcion.Index].Value;
                    // Lunes.Index is one less than Lunes' Excel column, so this merges columns 1
                    // to 6 (NIC to FechaAcuerdo). The description therefore spans every column
                    // left of the day amounts.
                    range = excelWorksheet.Range[excelWorksheet.Cells[rowIndex, 1], excelWorksheet.Cells[rowIndex, Lunes.Index]];
                    range.Merge(false);
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                    excelWorksheet.Cells[rowIndex, Lunes.Index + 1] = dgvt.Cells[totalLunes.Index].Value;
                    excelWorksheet.Cells[rowIndex, Martes.Index + 1] = dgvt.Cells[totalMartes.Index].Value;
                    excelWorksheet.Cells[rowIndex, Miercoles.Index + 1] = dgvt.Cells[totalMiercoles.Index].Value;
                    excelWorksheet.Cells[rowIndex, Jueves.Index + 1] = dgvt.Cells[totalJueves.Index].Value;
                    excelWorksheet.Cells[rowIndex, Viernes.Index + 1] = dgvt.Cells[totalViernes.Index].Value;
                    excelWorksheet.Cells[rowIndex, Sabado.Index + 1] = dgvt.Cells[totalSabado.Index].Value;
                    // The grand amount of each totals row goes in the Tipo column, the only column
                    // left after the six days.
                    excelWorksheet.Cells[rowIndex, Tipo.Index + 1] = dgvt.Cells[TotalGeneral.Index].Value;

                    range = excelWorksheet.Range[excelWorksheet.Cells[rowIndex, 1], excelWorksheet.Cells[rowIndex, Tipo.Index + 1]];
                    range.Font.Bold = true;
                    range.Font.Size = 12;
                    range.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
                    rowIndex++;
                }
                // Rows.Count + 2 is the last data row, so this reaches from there down to one row
                // past the last totals row. It re-applies the currency format and the right
                // alignment to the totals.
                range = excelWorksheet.Range[excelWorksheet.Cells[dgvResultados.Rows.Count+2, Lunes.Index + 1], excelWorksheet.Cells[rowIndex, Tipo.Index + 1]];
                range.Font.Size = 12;
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                range.NumberFormat = "$#,##0.00_);[Red]($#,##0.00)";

                // rowIndex is one past the last written row, so every cell from the title to the
                // last totals row across columns 1 to 13 gets its own thin black border.
                for (int i = 1; i < rowIndex; i++)
                {
                    for (int j = 1; j <= Tipo.Index + 1; j++)
                    {
                        range = excelWorksheet.Range[excelWorksheet.Cells[i, j], excelWorksheet.Cells[i, j]];
                        range.BorderAround(Excel.XlLineStyle.xlContinuous,
                                            Excel.XlBorderWeight.xlThin,
                                            Excel.XlColorIndex.xlColorIndexAutomatic,
                                            Excel.XlRgbColor.rgbBlack);
                    }
                }
                range = excelWorksheet.Range[excelWorksheet.Cells[1, 1], excelWorksheet.Cells[rowIndex - 1, Tipo.Index + 1]];
                range.Columns.AutoFit();
                excelWorksheet.Columns.AutoFit();
                excelApplication.Columns.AutoFit();
                range = null;
                // Saves to the path chosen in the dialog. The success message depends only on the
                // file existing afterward, so an older file already at that path would also show
                // it.
                excelWorkbook.SaveAs(diaguardarComo.FileName, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                if (System.IO.File.Exists(diaguardarComo.FileName))
                    MessageBox.Show("Archivo guardado correctamente.", "Talnoza", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closes the workbook, then quits the Excel instance this method started, so no
                // Excel process is left open by the export.
                excelWorkbook.Close();

                excelWorksheet = null;
                excelWorkbook = null;
                excelApplication.Quit();
                excelApplication = null;
            }
        }

        /// <summary>
        /// Runs a new query through the same path as Load. Cancelling the parameters dialog here
        /// closes this results form too.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Consultar();
        }

        /// <summary>
        /// Shows the parameters dialog modally, owned by this form. On acceptance it reads
        /// PeriodDays and HeaderText before disposing the dialog, then rebuilds both grids. The
        /// order of the last four calls fixes the totals rows: due-date totals at 0, agreement
        /// totals at 1, grand total at 2.
        /// </summary>
        private void Consultar()
        {
            dlgParameters d = new dlgParameters();
            d.ShowDialog(this);
            if (d.Rejected) Close();
            else
            {
                dias = new Dias(d.PeriodDays);
                Text = d.HeaderText;
                d.Dispose();
                d = null;
                vaciarGrids();
                obtenerEstimacionPorVencimiento();
                obtenerEstimacionPorAcuerdos();
                sumarTotales();
            }
        }
    }
}
