/*
 * Spreads an amount over the departments of a departmental account and appends one poliza detail
 * line per department. The caller must call setObjects and setPoliza before the form loads,
 * because Load reads Poliza and main.oDriver. The amount, monto, comes from the poliza's debit or
 * credit sum, from one of its lines, or from typed text. Buscar fills the grid with the account's
 * departments and its saved prorate configurations, and picking a configuration fills in
 * percentages and amounts. Percent and amount edits recompute each other, with CellValueChanged
 * detached while code writes cells, and Aceptar appends lines only when the amounts add up to
 * monto.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using talnoza.Application.CCGestionPoliza.Data;
using talnoza.Application.uiCCPoliza;
using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;

namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    public partial class dlgProrrateoPolizaManual : Form
    {
        public InfoProrrateo Info;

        public EDOConta.CPoliza Poliza;

        public List<EDOConta.CDPoliza> Partidas;

        /// <summary>
        /// Amount being spread over the departments. The radio buttons, the line combos and
        /// txt_monto_TextChanged rewrite it, and every importe cell is derived from it.
        /// </summary>
        public decimal monto = 0;

        /// <summary>
        /// Set through setObjects; every database call here goes through main.oDriver.
        /// </summary>
        private cMain main;

        /// <summary>
        /// Departmental account picked with Buscar; it stays null until then, and btn_aceptar_Click
        /// refuses to run without it.
        /// </summary>
        private ccontable cuenta;

        /// <summary>
        /// Origin type taken from the first matching detail of the chosen configuration.
        /// </summary>
        private eTipoOrigen Tipo;

        /// <summary>
        /// Sum of the importe column as last computed by comprobarTotal; btn_aceptar_Click compares
        /// it with monto.
        /// </summary>
        private decimal Total = 0;

        /// <summary>
        /// Sum of the non-negative final balances of the related accounts in type 2 details, used
        /// as the divisor for each department's share.
        /// </summary>
        private decimal saldoAcumuladoTotal = 0;

        /// <summary>
        /// Sum of the non-negative previous-period balances from type 3 details, used as the
        /// divisor for each department's share.
        /// </summary>
        private decimal saldoPeriodoAnteriorTotal = 0;

        public dlgProrrateoPolizaManual()
        {
            InitializeComponent();

            // Empty cells display as 0. The percent format "#.00" has no leading digit, so 0.5
            // shows as ".50"; amounts use the currency format.
            porcentaje.DefaultCellStyle.NullValue = "0";
            porcentaje.DefaultCellStyle.Format = "#.00";

            importe.DefaultCellStyle.NullValue = "0";
            importe.DefaultCellStyle.Format = "c";
        }

        private void dlgProrrateoPolizaManual_Load(object sender, EventArgs e)
        {
            // Starts from the poliza's debit sum, which matches radio_sumaDebe being checked by
            // default. Setting the text also raises TextChanged, which parses monto again and
            // refreshes the grid, still empty at this point.
            monto = Poliza.Debe;
            txt_monto.Text = monto.ToString();

            var DPolizas = new List<EDOConta.CDPoliza>();
            var HPolizas = new List<EDOConta.CDPoliza>();

            cmb_aplicarA.DataSource = Enum.GetValues(typeof (eAplicarAl));

            var Detalles = Poliza.Detalle;
            ComboboxItem item = null;
            try
            {
                // A single account entity is reused and reloaded for each detail. It is local and
                // hides the cuenta field.
                var cuenta = (ccontable) main.oDriver.GetEntityObject("ccontable");
                foreach (EDOConta.CDPoliza detalle in Detalles.Elements)
                {
                    main.oDriver.Manipulation.load(cuenta, detalle.ICuenta.Sys_PK);

                    // A line with a positive debit goes to the debit combo, otherwise a positive
                    // credit sends it to the credit combo, and a line with neither is not listed.
                    // Each item shows the account description and carries the detail itself as its
                    // Value, which the combo handlers read back.
                    if (detalle.Debe > 0)
                    {
                        item = new ComboboxItem();
                        item.Text = cuenta.Descripcion;
                        item.Value = detalle;
                        cmb_debeCta.Items.Add(item);
                        DPolizas.Add(detalle);
                    }
                    else if (detalle.Haber > 0)
                    {
                        item = new ComboboxItem();
                        item.Text = cuenta.Descripcion;
                        item.Value = detalle;
                        cmb_HaberCta.Items.Add(item);
                        HPolizas.Add(detalle);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    @"Ocurrió un error al cargar la información de la póliza." + "\n" + ex.Message, @"Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_buscarCC_Click(object sender, EventArgs e)
        {
            try
            {
                var dlg = new dlgCatalogodecuentas();
                dlg.main = main;
                dlg.ShowDialog();

                // On OK the grid is cleared first, so departments from an earlier account never
                // mix with the new one.
                if (dlg.DialogResult == DialogResult.OK)
                {
                    dgv_Departamentos.Rows.Clear();
                    cuenta = (ccontable) main.oDriver.GetEntityObject("ccontable");
                    if (!main.oDriver.Manipulation.load(cuenta, dlg.inPKCuenta))
                    {
                        main.Error("Error al agregar la cuenta");
                        return;
                    }

                    // Only departmental accounts can be spread; the error message is shown and the
                    // grid stays empty.
                    if (!cuenta.Departamental.Value)
                    {
                        main.Error("La cuenta no es departamental");
                        return;
                    }

                    txt_CC.Text = cuenta.Descripcion;

                    Parameters param = new Parameters();
                    param.add("PKCC", cuenta.sys_pk);

                    var _departamentos = (DataTable)main.oDriver.Query.datatable("qryCCGPDepto", param);
                    if (_departamentos == null)
                    {
                        main.Error("Error al cargar los departamentos de la cuenta");
                        return;
                    }

                    foreach (DataRow departamento in _departamentos.Rows)
                    {
                        var newRow = new DataGridViewRow();
                        newRow.CreateCells(dgv_Departamentos);

                        newRow.Cells[0].Value = departamento["Descripcion"];
                        // The department key goes in the row Tag;
                        // cmb_configuracion_SelectedIndexChanged matches on it and
                        // btn_aceptar_Click writes it to the new line.
                        newRow.Tag = departamento["Sys_PK"];
                        dgv_Departamentos.Rows.Add(newRow);
                    }


                    var _prorrateos = new Parameters();
                    _prorrateos.add("cuenta", cuenta.sys_pk);

                    var prorrateos = (DataTable)main.oDriver.Query.datatable("qryCCGPProrrateosPorCuenta", _prorrateos);
                    if (prorrateos != null)
                    {
                        // DisplayMember and ValueMember are set before DataSource, so binding the
                        // data can raise SelectedIndexChanged while SelectedValue already yields
                        // Sys_PK.
                        cmb_configuracion.DisplayMember = "Descripcion";
                        cmb_configuracion.ValueMember = "Sys_PK";

                        cmb_configuracion.DataSource = prorrateos;
                    }
                }
            }
            catch (Exception ex)
            {
                main.Error(ex.Message);
            }
        }

        internal void setObjects(cMain cMain)
        {
            this.main = cMain;
        }

        public void setPoliza(EDOConta.CPoliza Poliza)
        {
            this.Poliza = Poliza;
        }

        private void radio_sumaDebe_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the radio being unchecked, so only the newly checked
            // one sets monto. Writing the text raises TextChanged, which refreshes the grid
            // amounts.
            if (((RadioButton) sender).Checked)
            {
                monto = Poliza.Debe;
                txt_monto.Text = monto.ToString();
            }
        }

        /// <summary>
        /// Recomputes every importe from its percent and monto, e.g. monto 1500 and 20 percent give
        /// 300. A null percent counts as 0.
        /// </summary>
        private void actualizarMontoGrid()
        {
            // Detached so these writes to importe do not go back into the handler and recompute
            // percentages from the amounts being written.
            dgv_Departamentos.CellValueChanged -= dgv_Departamentos_CellValueChanged;
            decimal porc = 0;
            foreach (DataGridViewRow row in dgv_Departamentos.Rows)
            {
                porc = row.Cells[porcentaje.Name].Value != null ? Convert.ToDecimal(row.Cells[porcentaje.Name].Value) : 0;

                row.Cells[importe.Name].Value = monto*(porc/100);
            }

            dgv_Departamentos.CellValueChanged += dgv_Departamentos_CellValueChanged;
        }

        private void radio_sumaHaber_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton) sender).Checked)
            {
                monto = Poliza.Haber;
                txt_monto.Text = monto.ToString();
            }
        }

        private void radioDebeCta_CheckedChanged(object sender, EventArgs e)
        {
            // The combo is usable only while its radio is checked, and unchecking disables it
            // again.
            cmb_debeCta.Enabled = ((RadioButton) sender).Checked;

            if (((RadioButton) sender).Checked)
            {
                // With no line chosen yet the amount drops to 0 until the combo selection handler
                // sets it.
                if (cmb_debeCta.SelectedItem != null)
                {
                    monto = ((EDOConta.CDPoliza) ((ComboboxItem) cmb_debeCta.SelectedItem).Value).Debe;
                    txt_monto.Text = monto.ToString();
                }
                else
                {
                    monto = 0;
                    txt_monto.Text = "0";
                }
            }
        }

        private void radio_HaberCta_CheckedChanged(object sender, EventArgs e)
        {
            cmb_HaberCta.Enabled = ((RadioButton) sender).Checked;
            if (((RadioButton) sender).Checked)
            {
                if (cmb_HaberCta.SelectedItem != null)
                {
                    monto = ((EDOConta.CDPoliza) ((ComboboxItem) cmb_HaberCta.SelectedItem).Value).Haber;
                    txt_monto.Text = monto.ToString();
                }
                else
                {
                    monto = 0;
                    txt_monto.Text = "0";
                }
            }
        }

        /// <summary>
        /// Con importes que suman el monto, agrega a la póliza una línea por departamento en la
        /// cuenta departamental, del lado elegido, y cierra con OK.
        /// </summary>
        private void btn_aceptar_Click(object sender, EventArgs e)
        {
            if (cuenta == null || dgv_Departamentos.Rows.Count == 0)
            {
                main.Error("Seleccione una cuenta departamental.");
                return;
            }
            comprobarTotal();
            // Both sides are rounded to cents before comparing, e.g. a total of 999.996 rounds to
            // 1000.00 and matches a monto of 1000.
            if (Decimal.Round(Total, 2) != Decimal.Round(monto, 2))
            {
                main.Error("Los importes de los departamentos suman " + Decimal.Round(Total, 2) + " y deben sumar " + Decimal.Round(monto, 2) + ".");
                return;
            }
            // Which side every new line gets comes from cmb_aplicarA, which a configuration may
            // have preset.
            bool debe = (eAplicarAl)cmb_aplicarA.SelectedItem == eAplicarAl.Debe;
            foreach (DataGridViewRow row in dgv_Departamentos.Rows)
            {
                decimal monto_depto = row.Cells[importe.Name].Value == null ? 0 : Convert.ToDecimal(row.Cells[importe.Name].Value);
                // Departments with no amount get no line.
                if (monto_depto == 0) continue;
                var linea = new EDOConta.CDPoliza();
                linea.ICuenta.Sys_PK = cuenta.sys_pk;
                linea.IDepto = Convert.ToInt32(row.Tag);
                linea.Concepto = cuenta.Descripcion + " / " + row.Cells[0].Value;
                linea.Debe = debe ? monto_depto : 0;
                linea.Haber = debe ? 0 : monto_depto;
                Poliza.Detalle.Add(linea);
            }
            // Setting DialogResult closes the modal dialog and reports OK to the caller, which
            // finds the new lines in Poliza.Detail.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void cmb_debeCta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's Value is the poliza line stored by Load. Setting the text
            // refreshes the grid through TextChanged, and the explicit call below refreshes it
            // again.
            var pol = (EDOConta.CDPoliza) ((ComboboxItem) ((ComboBox) sender).SelectedItem).Value;
            monto = pol.Debe;
            txt_monto.Text = monto.ToString();
            actualizarMontoGrid();
        }

        private void cmb_HaberCta_SelectedIndexChanged(object sender, EventArgs e)
        {
            var pol = (EDOConta.CDPoliza) ((ComboboxItem) ((ComboBox) sender).SelectedItem).Value;
            monto = pol.Haber;
            txt_monto.Text = monto.ToString();
            actualizarMontoGrid();
        }

        private void dgv_Departamentos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Run on every edit so the percent column color follows the current total.
                comprobarTotal();
                // Column 2 is importe and column 1 is the percent column.
                if (e.ColumnIndex == 2 && e.RowIndex >= 0)
                {
                    var dgv = sender as DataGridView;

                    decimal d = 0;
                    if (dgv.Rows[e.RowIndex].Cells[importe.Name].Value != null)
                        d = (decimal) dgv.Rows[e.RowIndex].Cells[importe.Name].Value;
                    else
                        d = 0;

                    // Percent is the amount's share of monto, e.g. 300 of 1500 gives 20.00. With
                    // monto at 0 the percent is left as it was, which avoids dividing by zero.
                    if (monto > 0)
                    {
                        dgv_Departamentos.CellValueChanged -= dgv_Departamentos_CellValueChanged;
                        dgv.Rows[e.RowIndex].Cells[porcentaje.Name].Value = Decimal.Round((d/monto)*100, 2);
                        dgv_Departamentos.CellValueChanged += dgv_Departamentos_CellValueChanged;
                    }
                }
                else if (e.ColumnIndex == 1 && e.RowIndex >= 0)
                {
                    // A changed percent recomputes the importe of every row, not only the edited
                    // one.
                    actualizarMontoGrid();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Adds up the importe column, with null or empty cells counted as 0, and colors the
        /// percent column: BlanchedAlmond when short, LightGreen when equal, Tomato when over. It
        /// returns false only when the total is below monto, e.g. 400 plus 500 against 1000.
        /// </summary>
        private bool comprobarTotal()
        {
            Total = 0;
            foreach (DataGridViewRow row in dgv_Departamentos.Rows)
            {
                Total += ((row.Cells[importe.Name].Value == null) ||
                          (row.Cells[importe.Name].Value.ToString().Equals("")))
                    ? 0
                    : Convert.ToDecimal(row.Cells[importe.Name].Value);
            }

            if (Total < monto)
            {
                porcentaje.DefaultCellStyle.BackColor = Color.BlanchedAlmond;
                return false;
            }
            else if (Total == monto)
            {
                porcentaje.DefaultCellStyle.BackColor = Color.LightGreen;
                return true;
            }
            else
            {
                porcentaje.DefaultCellStyle.BackColor = Color.Tomato;
                return true;
            }
        }

        private void txt_monto_TextChanged(object sender, EventArgs e)
        {
            // Empty text means 0; any other text goes through Convert.ToDecimal, which throws on
            // text that is not a number.
            monto = ((TextBox) sender).Text != "" ? Convert.ToDecimal(((TextBox) sender).Text) : 0;
            actualizarMontoGrid();
        }

        private void cmb_configuracion_SelectedIndexChanged(object sender, EventArgs e)
        {
            var prorrateo = (Prorrateo) this.main.oDriver.GetEntityObject("Prorrateo");
            this.saldoAcumuladoTotal = 0;
            this.saldoPeriodoAnteriorTotal = 0;

            var periodo = this.Poliza.Periodo;
            // Names the previous period for the balance query: period 5 gives "S04", period 12
            // gives "S11", and period 1 gives "SInicial".
            var PeriodoAnterior = periodo > 1 ? "S" + ((periodo - 1)).ToString().PadLeft(2, '0') : "SInicial";

            // Loads the configuration chosen in the combo; if it does not load, nothing in the
            // grid changes.
            if (!this.main.oDriver.Manipulation.load(prorrateo, (int) this.cmb_configuracion.SelectedValue, loadLevel.Full))
            {
                return;
            }
            try
            {
                // Only the chosen account's details apply; the first of them decides the debit or
                // credit side and the origin type. No detail throws here and is reported by the catch.
                var detalles = new List<DProrrateo>();
                foreach (DProrrateo d in prorrateo.Detalle)
                    if (d.ICuenta.sys_pk == cuenta.sys_pk) detalles.Add(d);
                cmb_aplicarA.SelectedItem = detalles[0].AplicadoA == 1
                    ? eAplicarAl.Debe
                    : eAplicarAl.Haber;
                this.Tipo = (eTipoOrigen) detalles[0].Tipo.Value;

                // First pass only sums the divisors; the second pass needs the full totals before
                // any share can be computed.
                foreach (DProrrateo dsaldo in detalles)
                {
                    if (dsaldo.Tipo == 2)
                    {
                        if (dsaldo.ICuentaRelacionada.SFinal != null)
                        this.saldoAcumuladoTotal += (dsaldo.ICuentaRelacionada.SFinal.Value >= 0) ? dsaldo.ICuentaRelacionada.SFinal.Value : 0;
                    }

                    if (dsaldo.Tipo == 3)
                    {
                        var _param = new Parameters();
                        _param.add("Periodo", PeriodoAnterior);
                        _param.add("ccontable", dsaldo.ICuentaRelacionada.sys_pk);

                        if (dsaldo.ICuentaRelacionada.sys_pk > 0)
                        {
                            var queryresult = this.main.oDriver.Query.scalar("qryCCGPSaldoPeriodoAnterior", _param);

                            // Negative balances add 0, so they never reduce the divisor.
                            this.saldoPeriodoAnteriorTotal += (Convert.ToDecimal(queryresult) >= 0) ? Convert.ToDecimal(queryresult) : 0;
                        }
                    }
                }

                // Detached while cells are filled so each write does not trigger recalculation;
                // the finally block reattaches it even when an error is shown.
                this.dgv_Departamentos.CellValueChanged -= this.dgv_Departamentos_CellValueChanged;
                foreach (DProrrateo dsaldo in detalles)
                {
                    foreach (DataGridViewRow departamento in dgv_Departamentos.Rows)
                    {
                        if (departamento.Tag.GetType() == dsaldo.GetType())
                            continue;


                        // Unboxes the Tag set by Buscar; rows of other departments are passed over
                        // until the matching one is found.
                        if ((int) departamento.Tag != dsaldo.IDepartamento.sys_pk)
                        {
                            continue;
                        }
                        switch (dsaldo.Tipo)
                        {
                            // Type 1 uses the stored percentage as given, e.g. 25 with monto 2000
                            // gives 500.
                            case 1:
                                departamento.Cells[1].Value = dsaldo.Porcentaje;
                                departamento.Cells[2].Value = monto * (dsaldo.Porcentaje / 100);
                                break;

                            // Type 2 splits by final balance: balances of 300 and 700 give a total
                            // of 1000, so the first department gets 30.00 percent and 0.3 of
                            // monto. A total of 0 throws DivideByZeroException, which ends in the
                            // message box.
                            case 2:
                                decimal saldo = dsaldo.ICuentaRelacionada.SFinal.Value > 0
                                    ? dsaldo.ICuentaRelacionada.SFinal.Value
                                    : 0;
                                departamento.Cells[1].Value =
                                    Decimal.Round(saldo*100/this.saldoAcumuladoTotal, 2);
                                departamento.Cells[2].Value = monto * (saldo / this.saldoAcumuladoTotal);
                                departamento.Cells[3].Value = saldo;
                                break;

                            // Type 3 runs the previous-period query again for this detail and
                            // divides by the total from the first pass, with the same split rule
                            // as type 2.
                            case 3:
                                var saldoAnterior = 0.0M;

                                var _param = new Parameters();
                                _param.add("Periodo", PeriodoAnterior);
                                _param.add("ccontable", dsaldo.ICuentaRelacionada.sys_pk);

                                if (dsaldo.ICuentaRelacionada.sys_pk > 0)
                                {
                                    var queryresult = this.main.oDriver.Query.scalar("qryCCGPSaldoPeriodoAnterior", _param);

                                    saldoAnterior = Convert.ToDecimal(queryresult) > 0 ? Convert.ToDecimal(queryresult) : 0;
                                }

                                departamento.Cells[1].Value = Decimal.Round(saldoAnterior * 100 / saldoPeriodoAnteriorTotal, 2);
                                departamento.Cells[2].Value = monto * (saldoAnterior / saldoPeriodoAnteriorTotal);
                                departamento.Cells[3].Value = saldoAnterior;

                                break;
                        }

                        // Stops at the first matching row, so each detail fills at most one
                        // department.
                        break;
                    }
                }

                this.comprobarTotal();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error: " + ex.Message);
            }
            finally
            {
                this.dgv_Departamentos.CellValueChanged += this.dgv_Departamentos_CellValueChanged;
            }
        }

        private void dgv_Departamentos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var row = ((DataGridView) sender).Rows[e.RowIndex];
            if (e.ColumnIndex == 1)
            {
                // Acts only when the text holds a backslash right before a percent sign; then
                // every percent sign becomes a space.
                if (row.Cells[e.ColumnIndex].Value.ToString().Contains("\\%"))
                {
                    row.Cells[e.ColumnIndex].Value = row.Cells[e.ColumnIndex].Value.ToString().Replace('%', ' ');
                }
            }
        }

        private void dgv_Departamentos_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Backspace (char 8) passes through so the user can still delete.
                if (e.KeyChar == (char) 8)
                {
                    return;
                }

                // Only digits and one decimal point are accepted; other keys are replaced by the
                // null char and ignored, so minus signs and commas cannot be typed.
                if (!".0123456789".Contains(e.KeyChar.ToString()))
                {
                    e.KeyChar = '\0';
                }
                else if (e.KeyChar.ToString() == ".")
                {
                    // A second point is rejected by checking the text being edited, not the stored
                    // value.
                    if (dgv_Departamentos.CurrentCell.EditedFormattedValue.ToString().Contains("."))
                        e.KeyChar = '\0';
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dgv_Departamentos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var textBox = e.Control as TextBox;
            if (textBox != null)
            {
                // The grid reuses its editing TextBox, so removing the handler first keeps it
                // attached once.
                textBox.KeyPress -= dgv_Departamentos_KeyPress;
                textBox.KeyPress += dgv_Departamentos_KeyPress;
            }
        }

        /// <summary>
        /// Gives every department an equal share rounded to cents, and the last row absorbs the
        /// rounding gap so the shares sum to 100. With 3 rows each gets 33.33, the total reaches
        /// 99.99 and the last gets 33.34; with 6 rows the total reaches 100.02 and the last gets
        /// 16.65.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (dgv_Departamentos.Rows.Count < 1)
            {
                return;
            }

            // The local named porcentaje hides the column field, hence this.porcentaje below.
            var porcentaje = 100/Convert.ToDecimal(dgv_Departamentos.Rows.Count);

            decimal total = 0;
            int register = 1;
            foreach (DataGridViewRow row in dgv_Departamentos.Rows)
            {
                var porc = Math.Round(porcentaje, 2);
                total += porc;

                if (register == dgv_Departamentos.Rows.Count)
                {
                    if (total != 100)
                    {
                        porc = porc + (100 - total);
                    }
                }

                // Each write raises CellValueChanged for the percent column, which recomputes the
                // importe cells from monto.
                row.Cells[this.porcentaje.Name].Value = porc;

                register++;
            }
        }
    }
}
