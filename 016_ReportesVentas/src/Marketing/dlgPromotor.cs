/*
 * Captures how many afiliados each promotor registered on the current day and saves them through
 * the host report's ADO connection. On construction it fills the Promotor combo from the agent
 * query and loads any rows already stored for today, putting each key in both the hidden
 * PKPromotor cell and the combo. Once Load sets Loaded, a combo change copies the chosen key into
 * PKPromotor, or drops the row if another row already has that promotor, and typed input is
 * limited to digits. Aceptar replaces the day's stored rows with the grid's rows in one
 * transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using ADODB;

namespace ReportesVentas.Marketing
{
    public partial class dlgPromotor : Form
    {
        /// <summary>
        /// The host report supplies getDataTable, executeCommand and the open Conexion used for
        /// every query and for the transaction.
        /// </summary>
        rptVentas main;

        /// <summary>
        /// Source of the combo list; its PKPromotor and Promotor columns become the ValueMember and
        /// DisplayMember.
        /// </summary>
        string sSelect = "SELECT Agente.Sys_PK AS PKPromotor, Agente.Nombre AS Promotor " +
                         "FROM CfgTComisionAgente INNER JOIN Agente ON CfgTComisionAgente.IAgente = Agente.Sys_PK " +
                         "WHERE CfgTComisionAgente.TipoComision = 2;";

        /// <summary>
        /// Turns FechaCaptura into a yyyyMMdd integer (year*10000 + month*100 + day) and requires
        /// it to be both &gt;= and &lt;= {0}. It therefore matches one calendar day, whatever the
        /// time of day.
        /// </summary>
        string sPrevdata = "SELECT IPromotor AS PKPromotor, Afiliados " +
                           "FROM tmktprodpromotor " +
                           "WHERE (((YEAR(FechaCaptura) * 10000) + (MONTH(FechaCaptura) * 100) + DAY(FechaCaptura)) >= {0} " +
                           "AND {0} >= ((YEAR(FechaCaptura) * 10000) + (MONTH(FechaCaptura) * 100) + DAY(FechaCaptura)));";

        string sDeletePrevData = "DELETE FROM tmktprodpromotor " +
                                 "WHERE (((YEAR(FechaCaptura) * 10000) + (MONTH(FechaCaptura) * 100) + DAY(FechaCaptura)) >= {0} " +
                                 "AND {0} >= ((YEAR(FechaCaptura) * 10000) + (MONTH(FechaCaptura) * 100) + DAY(FechaCaptura)));";

        /// <summary>
        /// The positional ? markers are filled in this order by the parameters appended in
        /// button1_Click.
        /// </summary>
        string sInsertData = "INSERT INTO tmktprodpromotor (FechaCaptura, IPromotor, Afiliados) " +
                             "VALUES (?, ?, ?);";

        /// <summary>
        /// Until Load sets this, the edit and change handlers do nothing, so the values written by
        /// loadInitialdata are neither checked nor copied.
        /// </summary>
        Boolean Loaded = false;

        public dlgPromotor(rptVentas sender)
        {
            this.InitializeComponent();
            this.main = sender;
            this.loadInitialdata();
        }

        void loadInitialdata()
        {
            // The picker is disabled, so capture targets the day the dialog was opened.
            this.fechaCaptura.Value = DateTime.Now;
            string actualDate = this.fechaCaptura.Value.ToString("yyyyMMdd");

            DataTable prospectadores;
            prospectadores = this.main.getDataTable(this.sSelect);

            this.Promotor.DataSource = prospectadores;
            this.Promotor.DisplayMember = "Promotor";
            this.Promotor.ValueMember = "PKPromotor";

            prospectadores = new DataTable();
            prospectadores = this.main.getDataTable(string.Format(this.sPrevdata, actualDate));

            // Each stored row puts its key into both the hidden cell and the combo cell. Because
            // the combo's ValueMember is the key, the promotor's name is what shows.
            foreach (DataRow dr in prospectadores.Rows)
            {
                int i = this.dataProductividad.Rows.Add();
                this.dataProductividad.Rows[i].Cells[this.PKPromotor.Name].Value = dr[this.PKPromotor.Name];
                this.dataProductividad.Rows[i].Cells[this.Promotor.Name].Value = dr[this.PKPromotor.Name];
                this.dataProductividad.Rows[i].Cells[this.Afiliados.Name].Value = dr[this.Afiliados.Name];
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dlgPromotor_Load(object sender, EventArgs e)
        {
            this.Loaded = true;            
            // Under Mono the grid begins editing its first cell when its handle is made, before
            // Load, with the editor of the row below: that edit is begun again on its own cell,
            // now with its handlers.
            if (this.dataProductividad.EditingControl != null)
            {
                this.dataProductividad.CancelEdit();
                this.dataProductividad.BeginEdit(true);
            }
        }

        private void dataProductividad_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.Loaded)
            {
                // Only text editors get the key filter; the combo editor is left alone. The
                // handler is removed before it is added because the grid reuses its editing
                // control, and a plain add would stack one more handler per edit.
                var tb = e.Control as TextBox;

                if (tb != null)
                {
                    tb.KeyPress -= dataProductividad_KeyPress;
                    tb.KeyPress += dataProductividad_KeyPress;
                }
            }
        }

        bool ApareceEnOtraFila(int Value, int FilaAOmitir)
        {
            foreach (DataGridViewRow r in this.dataProductividad.Rows)
            {
                if (r.Index != FilaAOmitir)
                {
                    // A null key counts as 0.
                    int CurrentValue = r.Cells["PKPromotor"].Value == null ? 0 : Convert.ToInt32(r.Cells["PKPromotor"].Value.ToString());
                    if (CurrentValue == Value)
                        return true;
                }
            }
            return false;
        }

        private void dataProductividad_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits and Backspace; any other key is marked handled and dropped.
            if (char.IsDigit(e.KeyChar) || e.KeyChar == Convert.ToChar(Keys.Back))
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void dataProductividad_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.Loaded)
            {
                if (e.ColumnIndex == this.Promotor.Index)
                {
                    if (e.RowIndex >= 0)
                    {
                        // The combo value is the PKPromotor of the chosen agent; null reads as 0.
                        int Promotor = this.dataProductividad.Rows[e.RowIndex].Cells[this.Promotor.Name].Value == null ? 0 : Convert.ToInt32(this.dataProductividad.Rows[e.RowIndex].Cells[this.Promotor.Name].Value);
                        // The hidden key takes the committed choice unless another row holds it.
                        if (ApareceEnOtraFila(Promotor, e.RowIndex))
                        {
                            MessageBox.Show(this, "Error: este promotor ya ha sido seleccionado con anterioridad.", "Marketing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            DataGridViewRow filaRepetida = this.dataProductividad.Rows[e.RowIndex];
                            // The row is removed later through BeginInvoke, after the grid
                            // finishes this change. It is removed only if it is still in the grid
                            // and is not the new-row placeholder, which cannot be removed.
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                if (filaRepetida.DataGridView != null && !filaRepetida.IsNewRow)
                                    this.dataProductividad.Rows.Remove(filaRepetida);
                            }));
                        }
                        else
                            this.dataProductividad.Rows[e.RowIndex].Cells[this.PKPromotor.Index].Value = Promotor;
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The delete and the inserts share one transaction, so a failure leaves the day's
            // earlier data in place.
            this.main.Conexion.BeginTrans();
            Command insertData = new Command();
            bool Transaction = false;

            try
            {
                // Primero se borran los datos de la fecha a insertar
                this.main.executeCommand(string.Format(this.sDeletePrevData, this.fechaCaptura.Value.ToString("yyyMMdd")));

                // A continuación, se insertan los nuevos datos
                foreach (DataGridViewRow dR in this.dataProductividad.Rows)
                {
                    int PKPromotor = dR.Cells["PKPromotor"].Value == null ? 0 : Convert.ToInt32(dR.Cells["PKPromotor"].Value);
                    // Rows without a chosen promotor, such as the new-row placeholder, are
                    // skipped.
                    if (PKPromotor == 0) continue;

                    // An empty Afiliados cell is saved as 0.
                    int Afiliados = Convert.ToString(dR.Cells["Afiliados"].Value) == "" ? 0 : Convert.ToInt32(dR.Cells["Afiliados"].Value);

                    insertData = new Command();
                    insertData.ActiveConnection = this.main.Conexion;
                    insertData.CommandText = sInsertData;
                    insertData.CommandType = CommandTypeEnum.adCmdText;

                    insertData.Prepared = true;
                    insertData.Parameters.Append(insertData.CreateParameter("FechaCaptura", DataTypeEnum.adDate, ParameterDirectionEnum.adParamInput, 0, this.fechaCaptura.Value));
                    insertData.Parameters.Append(insertData.CreateParameter("IPromotor", DataTypeEnum.adInteger, ParameterDirectionEnum.adParamInput, 0, PKPromotor));
                    insertData.Parameters.Append(insertData.CreateParameter("Afiliados", DataTypeEnum.adInteger, ParameterDirectionEnum.adParamInput, 0, Afiliados));

                    object RecAff;
                    object Parametros = System.Reflection.Missing.Value;
                    // Passing Missing.Value as the parameter argument makes Execute use the
                    // appended parameters, and RecAff returns the number of rows inserted.
                    insertData.Execute(out RecAff, ref Parametros, -1);
                    // Any count other than 1 throws, which sends control to the catch and its
                    // rollback.
                    if (Convert.ToInt32(RecAff) != 1)
                        throw new Exception("Error al guardar los datos del promotor \"" + PKPromotor + "\"");
                }

                this.main.Conexion.CommitTrans();
                MessageBox.Show("Los datos se guardaron de manera correcta.");
                this.Close();
            }
            catch (Exception ex)
            {
                if (Transaction) this.main.Conexion.RollbackTrans();
                MessageBox.Show(this, "Error: " + ex.Message, "Marketing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Undoes the delete and any inserts done before the failure; the dialog stays open
                // for another try.
                this.main.Conexion.RollbackTrans();
            }
            finally
            {
                insertData = null;
            }
        }

        /// <summary>
        /// This empty handler keeps the grid from showing its default error dialog, for example
        /// when a combo value is missing from the list.
        /// </summary>
        private void dataProductividad_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
