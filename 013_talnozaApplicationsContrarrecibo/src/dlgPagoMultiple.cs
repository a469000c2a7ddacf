/*
 * Pays a batch of receipts in one step, one grid row per receipt. Before showing it, the caller
 * must call setDBAccess and fill listaContrarrecibos, and may set cuentaPred and catPredEgreso,
 * because Load reads all of them. Load binds the chequeras, categories and egress types, caches
 * the next cheque number per chequera, and adds one row per receipt showing its stored total and
 * its current balance. While the user edits, CellValueChanged fills in the row's reference, and
 * the header controls can apply one choice to every row. Accept checks the rows, may recompute and
 * save stale totals, then fills MovCuentaInfoList for the caller to read after DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using talnoza.Data.DataModel;

using System.Windows.Forms;
using talnoza.Applications.Contrarrecibos.Data;
using talnoza.Applications.Contrarrecibos.Data.AccessDriver;
using geLBN;

namespace talnoza.Applications.Contrarrecibos.UInterface
{
    public partial class dlgPagoMultiple : Form
    {
        /// <summary>
        /// Stays null until setDBAccess runs. Both try blocks in Load dereference it, so a missing
        /// driver surfaces only as their error messages.
        /// </summary>
        private Driver driver;
        private string lastError = "";
        /// <summary>
        /// Must be set before Load. If it is null, the fill loop throws and the "could not load all
        /// receipts" message is shown.
        /// </summary>
        public List<Contrarrecibo> listaContrarrecibos = null;
        /// <summary>
        /// Rebuilt from scratch on each Accept click, one entry per row in grid order. If
        /// validation stops partway, it holds only the rows before the failing one.
        /// </summary>
        public List<MovCuentaInfo> MovCuentaInfoList = null;
        private int noChequeInicial = 0;
        /// <summary>
        /// Holds one row per chequera, keyed by Sys_PK, with a NoCheque column.
        /// asignarSiguienteCheque increments NoCheque in memory as numbers are handed out. It stays
        /// null if the query failed.
        /// </summary>
        private System.Data.DataTable siguienteNoCheque = null;
        private lbnFunctions lbn = new lbnFunctions();
        public int catPredEgreso = 0;
        public int cuentaPred = 0;
        /// <summary>
        /// Holds the receipts whose stored total differs from the current balance. Load fills it,
        /// and Accept empties it once actualizarImporte succeeds.
        /// </summary>
        private List<Contrarrecibo> contrarrecibosDiferenteImporte=null;
        public dlgPagoMultiple()
        {
            InitializeComponent();
        }

        private void dlgPagoMultiple_Load(object sender, EventArgs e)
        {
            try
            {
                talnoza.Data.DataAccess.Parameters prms = new talnoza.Data.DataAccess.Parameters();
                // This table feeds the grid's cuenta column, so each cell value is a chequera
                // Sys_PK, which Accept later casts to int.
                System.Data.DataTable dt = (System.Data.DataTable)driver.Query.datatable("qryCargarChequeras", prms);
                cuenta.ValueMember = "Sys_PK";
                cuenta.DisplayMember = "Nombre";
                cuenta.DataSource = dt;
                cmb_Cuenta.ValueMember = "Sys_PK";
                cmb_Cuenta.DisplayMember = "Nombre";
                // The standalone combo gets its own copy, so it and the grid column are not bound
                // to the same table.
                System.Data.DataTable nuevaTabla = dt.Copy();
                cmb_Cuenta.DataSource = nuevaTabla;
                cmb_Cuenta.SelectedValue = cuentaPred;
                // If the categories fail to load, a message is shown and Load carries on. The
                // category combo then has no selection, and Accept refuses every row.
                try
                {
                    dt = (System.Data.DataTable)driver.Query.datatable("qryCargarCategorias", prms);
                    cmb_Categoria.DisplayMember = "Descripcion";
                    cmb_Categoria.ValueMember = "Sys_PK";
                    cmb_Categoria.DataSource = dt;
                    cmb_Categoria.SelectedValue = catPredEgreso;
                    dt = null;
                }
                catch (Exception ex)
                {
                    lastError = "No se pudieron cargar las categorías";
                    MessageBox.Show(lastError);
                }
                cmb_TipoEgreso.DataSource = Enum.GetValues(typeof(TipoEgreso));
                tipoEgreso.DataSource = Enum.GetValues(typeof(TipoEgreso));
                // Declaring the column's value type as TipoEgreso keeps cell values as enum
                // members. The casts in CellValueChanged and Accept rely on that.
                tipoEgreso.ValueType = typeof(TipoEgreso);
                // Extraer el no de cheque inicial

                obtenerSiguienteReferenciaCheque();
                // Custom format example: 1234.5 displays as "$ 1,234.50". Because of the #
                // placeholders, 0.5 displays as "$ .50" with no leading zero.
                dgv_contrarrecibos.Columns["Importe"].DefaultCellStyle.Format = "$ #,#.00";
                colImporteActual.DefaultCellStyle.Format = "$ #,#.00";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Llenado de la tabla
            try
            {
                talnoza.Data.DataAccess.Parameters prms = null;
                contrarrecibosDiferenteImporte = new List<Contrarrecibo>();
                // Cells are filled by index 0 to 7, following the column order set in
                // InitializeComponent. The cuenta, tipoEgreso and referencia cells start empty.
                foreach (Contrarrecibo contrarrecibo in listaContrarrecibos)
                {
                    DataGridViewRow dgvr = new DataGridViewRow();
                    prms = new talnoza.Data.DataAccess.Parameters();
                    prms.add("PKContrarrecibo", contrarrecibo.sys_pk);
                    // The scalar is cast straight to Decimal, so a null or non-decimal result
                    // throws and lands in the catch below, which warns that the grid is filled
                    // only up to that receipt.
                    Decimal importe = (Decimal)driver.Query.scalar("qyrCargarSaldoContrarrecibo", prms);
                    dgvr.CreateCells(dgv_contrarrecibos);
                    dgvr.Cells[0].Value = contrarrecibo.IProveedor.Codigo;
                    dgvr.Cells[1].Value = contrarrecibo.IProveedor.RFC;
                    dgvr.Cells[2].Value = contrarrecibo.IProveedor.Nombre.Trim();
                    // The folio number is zero-padded to six digits after the series. For example,
                    // series "A" with folio 42 gives "A000042".
                    dgvr.Cells[3].Value = contrarrecibo.Folio.Block.Serie + contrarrecibo.Folio.Folio.ToString().PadLeft(6, '0');
                    dgvr.Cells[4].Value = contrarrecibo.Fecha;
                    dgvr.Cells[5].Value = contrarrecibo.FechaVencimiento;
                    dgvr.Cells[6].Value = contrarrecibo.ImporteTotal;
                    // If the balance differs from the stored total, the row is tinted and shows
                    // the balance in the hidden column. Otherwise both columns show the stored
                    // total.
                    if (importe != contrarrecibo.ImporteTotal)
                    {
                        contrarrecibosDiferenteImporte.Add(contrarrecibo);
                        dgvr.DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                        dgvr.Cells[7].Value = importe;
                    }
                    else
                        dgvr.Cells[7].Value = contrarrecibo.ImporteTotal;
                    // Accept reads the receipt back from the Tag to build its movement.
                    dgvr.Tag = contrarrecibo;
                    dgv_contrarrecibos.Rows.Add(dgvr);
                }
                // The "Importe Actual" column becomes visible only when at least one receipt
                // differs.
                if (contrarrecibosDiferenteImporte.Count > 0)
                {
                    MessageBox.Show("Los importes de " + contrarrecibosDiferenteImporte.Count + " contrarrecibo(s) son diferentes de la suma actual de las facturas que contienen", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    colImporteActual.Visible = true;
                }
            }
            catch (Exception ex)
            { 
                lastError = "No se pudieron cargar todos los contrarrecibos";
                MessageBox.Show(lastError);
            }
        }
        public void setDBAccess(Driver oDriver)
        {
            driver = oDriver;
        }

        private void dgv_contrarrecibos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Si se cambió el tipo, actualizar por el nuevo correspondiente
            if (((DataGridView)sender).Columns[e.ColumnIndex] == tipoEgreso && e.RowIndex >= 0)
            {
                DataGridViewRow currentRow = ((DataGridView)sender).Rows[e.RowIndex];
                // For any egress type other than cheque, the row gets a random reference from lbn.
                // For a cheque, a number is assigned only if a chequera is already chosen.
                if ((TipoEgreso)((DataGridView)sender)[e.ColumnIndex, e.RowIndex].Value != TipoEgreso.Cheque)
                {
                    currentRow.Cells[referencia.Name].Value = lbn.ReferenciaAleatoria();
                }
                else
                {
                    if (currentRow.Cells[cuenta.Name].Value != null)
                        asignarSiguienteCheque(currentRow);
                }
            }
            // Picking a chequera on a cheque row also assigns a number. Each assignment uses up a
            // number from siguienteNoCheque, so switching the chequera or type again moves to the
            // next one.
            if (((DataGridView)sender).Columns[e.ColumnIndex] == cuenta && e.RowIndex >= 0)
            {
                DataGridViewRow currentRow = ((DataGridView)sender).Rows[e.RowIndex];
                if (currentRow.Cells[tipoEgreso.Name].Value != null && (TipoEgreso)currentRow.Cells[tipoEgreso.Name].Value == TipoEgreso.Cheque)
                {
                    asignarSiguienteCheque(currentRow);
                }

            }
        }

        /// <summary>
        /// The cheque number comes from siguienteNoCheque for the row's chequera, and the counter
        /// in that table is then bumped, so each later row that picks the same chequera as a cheque
        /// gets the next number. The first matching row is taken; a chequera absent from the table,
        /// or a table that was not loaded, leaves the reference as it is.
        /// </summary>
        private void asignarSiguienteCheque(DataGridViewRow currentRow)
        {
            // The filter is built by concatenation, so a chequera key of 3 gives "Sys_PK=3".
            System.Data.DataRow[] filas = siguienteNoCheque == null ? new System.Data.DataRow[0] : siguienteNoCheque.Select("Sys_PK=" + currentRow.Cells[cuenta.Name].Value);
            if (filas.Length > 0)
            {
                System.Data.DataRow dr = filas[0];
                currentRow.Cells[referencia.Name].Value = dr["NoCheque"];
                dr["NoCheque"] = (Convert.ToInt32(dr["NoCheque"]) + 1);
            }
        }

        /// <summary>
        /// Having any handler stops the grid from showing its default error dialog for cell value
        /// errors. Those errors are ignored.
        /// </summary>
        private void dgv_contrarrecibos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Checks run row by row. When several checks fail on the same row, the message shown is
        /// the last one set. A failure returns without setting DialogResult, so the dialog stays
        /// open.
        /// </summary>
        private void btn_aceptar_Click(object sender, EventArgs e)
        {
            MovCuentaInfoList = new List<MovCuentaInfo>();
            int currentRowInd = 0;
            bool datosCorrectos = true;
            foreach (DataGridViewRow dgvr in dgv_contrarrecibos.Rows)
            {
                if (dgvr.Cells[cuenta.Name].Value == null)
                {
                    lastError = "Debe especificar una cuenta";
                    datosCorrectos = false;
                }
                if (dgvr.Cells[tipoEgreso.Name].Value == null)
                {
                    lastError = "Debe especificar el tipo de egreso";
                    datosCorrectos = false;
                }
                if (dgvr.Cells[referencia.Name].Value == null || dgvr.Cells[referencia.Name].Value.ToString().Trim() == "")
                {
                    lastError = "Debe especificar un número de cuenta o referencia";
                    datosCorrectos = false;
                }
                // The category is shared by all rows but is checked for each row, so an empty
                // category stops the process at the first row.
                if (cmb_Categoria.SelectedValue == null)
                {
                    lastError = "Desde especificar una categoría";
                    datosCorrectos = false;
                }
                if (!datosCorrectos)
                {
                    MessageBox.Show(lastError);
                    return;
                }
                currentRowInd = dgvr.Index;
                // Only rows after the current one are compared, so each pair of rows is checked
                // once; on a duplicate this sets datosCorrectos to false and the accept stops
                // with that message.
                for (int i = currentRowInd + 1; i < dgv_contrarrecibos.Rows.Count; i++)
                {
                    if (dgv_contrarrecibos.Rows[i] != dgvr)
                    {
                        if (Convert.ToString(dgv_contrarrecibos.Rows[i].Cells[referencia.Name].Value) == dgvr.Cells[referencia.Name].Value.ToString())
                        {
                            lastError = "Referencia o No de Cheques duplicado. Ingrese una referencia o No. de cheques válido";
                            datosCorrectos = false;
                            break;
                        }
                    }
                }
                if (!datosCorrectos)
                {
                    MessageBox.Show(lastError);
                    return;
                }

                // This check runs inside the per-row loop, but the list is emptied once
                // actualizarImporte has saved the receipts, so the question is asked only once.
                if (contrarrecibosDiferenteImporte.Count>0)
                {
                    DialogResult dr = MessageBox.Show("Para continuar, es necesario actualizar el importe de " + contrarrecibosDiferenteImporte.Count + " contrarrecibo(s).\n¿Desea continuar?", "Actualizar información de contrarrecibo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.No)
                        return;
                    else if (dr == DialogResult.Yes)
                    {
                        // If any receipt fails to recompute or save, Accept stops here and the
                        // list is left as it is. The question is asked again on the next attempt.
                        datosCorrectos = actualizarImporte();
                        if (!datosCorrectos)
                            return;
                        contrarrecibosDiferenteImporte.Clear();
                    }
                }
                MovCuentaInfo mci = new MovCuentaInfo();
                Contrarrecibo contrarrecibo = (Contrarrecibo)dgvr.Tag;
                mci.Sys_PK = contrarrecibo.sys_pk;
                mci.Beneficiario = contrarrecibo.IProveedor.Nombre.Trim();
                mci.Chequera = (int)dgvr.Cells[cuenta.Name].Value;
                mci.Fecha = DateTime.Today;
                mci.Proveedor = contrarrecibo.IProveedor.sys_pk;
                // This uses the receipt's current ImporteTotal. After actualizarImporte, that is
                // the recomputed sum rather than the value shown in the grid.
                mci.Importe = contrarrecibo.ImporteTotal.Value;
                mci.ICategoria = (int)cmb_Categoria.SelectedValue;
                mci.TipoDocumentoEgreso = (int)dgvr.Cells[tipoEgreso.Name].Value;
                // Cheque references get "/CHQ" plus the chequera key appended. For example, cheque
                // 105 on chequera 3 becomes "105/CHQ3". Other types use the reference as typed.
                mci.Referencia = ((TipoEgreso)dgvr.Cells[tipoEgreso.Name].Value != TipoEgreso.Cheque) ? dgvr.Cells[referencia.Name].Value.ToString() : dgvr.Cells[referencia.Name].Value + "/CHQ" + dgvr.Cells[cuenta.Name].Value.ToString();
                MovCuentaInfoList.Add(mci);
            }
            // Setting DialogResult closes the dialog when it is shown modally. The caller then
            // reads MovCuentaInfoList.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Actualizar importe de contrarrecibor conforme a los valores de los detalles
        /// Si el valor de los importes de dcxp cambiaron. Los contrarrecibos se deben actualizar
        /// </summary>
        /// <returns></returns>
        private bool actualizarImporte()
        {
            // Each listed receipt's total is rebuilt from its detail lines. Every line's amount is
            // replaced by the balance that qryCargarSaldo returns for its document, and the
            // amounts are summed. The receipt is then passed to save. The loop stops at the first
            // save that returns false or the first exception, and reports false without a message;
            // receipts before that point have already been passed to save.
            foreach (Contrarrecibo c in contrarrecibosDiferenteImporte)
            {
                try
                {
                    // Resetting to zero before summing is needed because the loop adds every
                    // detail amount onto this total.
                    c.ImporteTotal = 0;
                    foreach (DContrarrecibo cr in c.DContrarrecibo)
                    {
                        talnoza.Data.DataAccess.Parameters prms=new talnoza.Data.DataAccess.Parameters();
                        prms.add("dcxp", cr.IDCxP.sys_pk);
                        Decimal result = (Decimal)driver.Query.scalar("qryCargarSaldo", prms);
                        cr.Importe = result;
                        c.ImporteTotal += cr.Importe;
                    }
                    if (!driver.Manipulation.save(c))
                        return false;

                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            return true;
        }
        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void obtenerSiguienteReferenciaCheque() 
        {
            try 
            {
                talnoza.Data.DataAccess.Parameters prms = new talnoza.Data.DataAccess.Parameters();
                // The query is run with cuenta set to 0. The caller relies on the result
                // containing rows for the chequeras, looked up later by Sys_PK.
                prms.add("cuenta", 0);
                siguienteNoCheque = (System.Data.DataTable)driver.Query.datatable("qryCargarUltimoChequePorChequera", prms);
            }
            catch (Exception ex) 
            {
                // On failure the table stays null, so picking a cheque type assigns no number.
                // Only the starting-number box is pre-filled.
                txt_NoCheque.Text = "1";
                lastError = "No se pudo obtener el siguiente No. de Cheque";
                MessageBox.Show(lastError);
            }
        }

        private void cmb_TipoEgreso_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The starting-number box is disabled for SPEI and interbank transfers. button1_Click
            // still reads its text even while it is disabled.
            if (cmb_TipoEgreso.SelectedValue.ToString() == TipoEgreso.SPEI.ToString() || cmb_TipoEgreso.SelectedValue.ToString() == TipoEgreso.Transferencia_Interbancaria.ToString())
            {
                txt_NoCheque.Enabled = false;
            }
            else
            {
                txt_NoCheque.Enabled = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

            int noCheques = 0;

            // A blank box leaves noCheques at zero, which means no references are written;
            // otherwise rows get consecutive numbers in grid order, starting at the typed value. A
            // non-numeric entry shows a message and writes nothing.
            if (txt_NoCheque.Text.Trim() != "")
            {
                if (!int.TryParse(txt_NoCheque.Text.Trim(), out noCheques))
                {
                    MessageBox.Show("Ingrese un No. de cheque válido");
                    return;
                }
            }

            // Writing these cells raises CellValueChanged. Setting the type before the reference
            // matters: an automatic reference from the handler is then replaced by the typed
            // number whenever one was given. For example, a start of 100 over three rows gives
            // 100, 101 and 102.
            foreach (DataGridViewRow cr in dgv_contrarrecibos.Rows)
            {
                if (chkCuentas.Checked)
                {
                    cr.Cells[cuenta.Name].Value = cmb_Cuenta.SelectedValue;
                }
                if (chkTipo.Checked)
                {
                    cr.Cells[tipoEgreso.Name].Value = cmb_TipoEgreso.SelectedValue;
                }
                if (noCheques != 0)
                {
                    cr.Cells[referencia.Name].Value = noCheques;
                    noCheques++;
                }
             }

        }

        /// <summary>
        /// Locking the column stops users from editing it while the header choice applies. Code can
        /// still set its values, as button1_Click does.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            dgv_contrarrecibos.Columns[cuenta.Name].ReadOnly = chkCuentas.Checked;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            dgv_contrarrecibos.Columns[tipoEgreso.Name].ReadOnly = chkTipo.Checked;

        }

    }
}
