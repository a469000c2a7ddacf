/*
 * Collects and checks the data needed to pay one contrarrecibo, then hands the caller a filled
 * MovCuentaInfo. The caller builds the form with the contrarrecibo, sets driver, main, cuentaPred
 * and catPredEgreso, and then shows it. On load the form fills the account and category lists,
 * compares the stored total with the balance from the database, and proposes a cheque number.
 * Aceptar builds movCtaInfo and sets DialogResult to OK. The account and type-of-expense change
 * handlers are attached only at the end of loading.
 */
using System;
using System.Data;
using System.Windows.Forms;
using talnoza.Applications.Contrarrecibos.Data;
using talnoza.Applications.Contrarrecibos.Data.AccessDriver;
using talnoza.Data.DataAccess;

namespace talnoza.Applications.Contrarrecibos.UInterface
{
    public partial class dlgPagoUnico : Form
    {
        /// <summary>
        /// Only set when Aceptar passes every check. The caller reads it after the dialog returns
        /// OK.
        /// </summary>
        public MovCuentaInfo movCtaInfo;
        private Contrarrecibo contrarrecibo;
        /// <summary>
        /// Backing field for siguienteNoCheque, which holds the number proposed when the form
        /// loads.
        /// </summary>
        private int noChequeSiguiente = 0;
        public Driver driver = null;
        public cMain main = null;
        /// <summary>
        /// Holds the most recent message shown to the user, so each later failure overwrites it.
        /// </summary>
        public string lastError = "";
        /// <summary>
        /// Category key preselected in the category list during load. It must be assigned before
        /// the form is shown.
        /// </summary>
        public int catPredEgreso = 0;
        public int cuentaPred = 0;
        /// <summary>
        /// Balance returned by the balance query in load. This, not the displayed ImporteTotal,
        /// becomes movCtaInfo.Importe.
        /// </summary>
        private decimal importe = 0;
        private bool validarFecha = true;

        public dlgPagoUnico(Contrarrecibo contrarrecibo)
        {
            this.InitializeComponent();
            this.contrarrecibo = contrarrecibo;

            // The list holds the TipoEgreso enum values, so SelectedValue can be cast straight
            // back to TipoEgreso.
            cmb_TipoEgreso.DataSource = System.Enum.GetValues(typeof(TipoEgreso));
        }

        public void setDBAccess(Driver oDriver)
        {
            driver = oDriver;
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn_aceptar_Click(object sender, EventArgs e)
        {
            // Despite its name, true means every field is valid. Each failed check overwrites
            // lastError, so only the last failure is reported. For example, with no account and an
            // empty reference, the user sees only the reference message.
            bool error = true;
           
            
            if (cmb_Cuenta.SelectedValue == null)
            {
                this.lastError = "Debe escoger una cuenta";
                error = false;
            }
            if (cmb_Categoria.SelectedValue == null)
            {
                this.lastError = "Debe escoger una categoría";
                error = false;
            }
            if (cmb_TipoEgreso.SelectedItem == null)
            {
                this.lastError = "Debe escoger el tipo de egreso";
                error = false;
            }
            if (txt_NoCheque.Text.Trim() == "")
            {
                this.lastError = "Debe especificar una referencia o número de cheque";
                error = false;
            }
            
            // Both month and year must match today. A date in the current month of another year is
            // therefore also treated as out of period.
            if (!(DT_FechaAplicacion.Value.Month == DateTime.Today.Month && DT_FechaAplicacion.Value.Year == DateTime.Today.Year))
            {
                DialogResult result = MessageBox.Show("La fecha del movimiento no corresponde al periodo actual. ¿Desea continuar y establecer la fecha seleccionada aunque esté fuera del periodo?",
                    "Fecha fuera del periodo actual", MessageBoxButtons.YesNo);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // main must be set before this point. Without the permission, the date is
                    // reset to today and nothing else runs.
                    if(!main.validarPermiso( ListaPermisos.MovimientoFueraDePeriodo ))
                    {
                        DT_FechaAplicacion.Value = DateTime.Today;
                        return;
                    }
                }
                else
                {
                    DT_FechaAplicacion.Value = DateTime.Today;
                    // Declining resets the date and returns before any validation message is
                    // shown. The user must press Aceptar again.
                    return;
                }
            }

            if (!error)
            {
                MessageBox.Show(this.lastError);
            }
            else
            {
                this.movCtaInfo = new MovCuentaInfo();
                this.movCtaInfo.Sys_PK = contrarrecibo.sys_pk;
                this.movCtaInfo.Chequera = Convert.ToInt32(cmb_Cuenta.SelectedValue);
                this.movCtaInfo.Beneficiario = contrarrecibo.IProveedor.Nombre;
                this.movCtaInfo.ICategoria = Convert.ToInt32(cmb_Categoria.SelectedValue);
                this.movCtaInfo.Importe = importe;
                this.movCtaInfo.Proveedor = contrarrecibo.IProveedor.sys_pk;
                // Cheque references get the account key appended. For example, cheque 105 on
                // account 3 becomes "105/CHQ3". Other types keep the text as typed.
                this.movCtaInfo.Referencia =  (TipoEgreso)cmb_TipoEgreso.SelectedValue == TipoEgreso.Cheque?
                     txt_NoCheque.Text +"/CHQ"+ cmb_Cuenta.SelectedValue.ToString() : txt_NoCheque.Text;
                this.movCtaInfo.TipoDocumentoEgreso = (int)cmb_TipoEgreso.SelectedValue;
                this.movCtaInfo.Fecha = DT_FechaAplicacion.Value;
                // Setting DialogResult closes the form when it is shown modally.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void DT_FechaAplicacion_ValueChanged(object sender, EventArgs e)
        {

        }

        private void cmb_TipoEgreso_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cheque takes the number from the account's cheque query. Any other type gets a
            // random reference from lbnFunctions instead.
            if ((TipoEgreso)cmb_TipoEgreso.SelectedValue == TipoEgreso.Cheque)
            {
                txt_NoCheque.Text = obtenerSiguienteReferenciaCheque().ToString();
                lbl_Referencia.Text = "No. de Cheque:";                
            }
            else
            {
                lbl_Referencia.Text = "Referencia:";
                geLBN.lbnFunctions functions = new geLBN.lbnFunctions();
                txt_NoCheque.Text = functions.ReferenciaAleatoria();
            }
        }

        private void dlgPagoUnico_Load(object sender, EventArgs e)
        {
            DataSet ds = null;
            // This one empty Parameters object serves both list queries.
            Parameters parameters = new Parameters();
            try
            {
                ds = (DataSet)driver.Query.dataset("qryCargarChequeras", parameters);
                cmb_Cuenta.DisplayMember = "Nombre";
                cmb_Cuenta.ValueMember = "Sys_PK";
                cmb_Cuenta.DataSource = ds.Tables[0];
                // Preselects the caller's default account. The key must match a Sys_PK value in
                // the table.
                cmb_Cuenta.SelectedValue = cuentaPred;
                ds = null;
            }
            catch (Exception)
            {
                // A failure here only warns the user, and loading goes on with the next list.
                lastError = "No se pudieron cargar las cuentas";
                MessageBox.Show(lastError);
            }
            try
            {
                ds = (DataSet)driver.Query.dataset("qryCargarCategorias", parameters);
                cmb_Categoria.DisplayMember = "Descripcion";
                cmb_Categoria.ValueMember = "Sys_PK";
                cmb_Categoria.DataSource = ds.Tables[0];
                cmb_Categoria.SelectedValue = catPredEgreso;
                ds = null;
            }
            catch (Exception)
            {
                lastError = "No se pudieron cargar las categorías";
                MessageBox.Show(lastError);
            }
            try
            {
                parameters = new Parameters();
                parameters.add("PKContrarrecibo", contrarrecibo.sys_pk);
                object scalarObject = driver.Query.scalar("qyrCargarSaldoContrarrecibo", parameters);
                importe = Convert.ToDecimal(scalarObject);

                DialogResult respuesta;
                // If the database balance differs from the stored total, the user chooses: No
                // cancels the dialog, and Yes recomputes and saves the total.
                if (importe != contrarrecibo.ImporteTotal)
                {
                    respuesta = MessageBox.Show("El importe del contrarrecibo es diferente de la suma actual del importe de las facturas que contiene.\n ¿Desea actualizar la información del contrarrecibo?", "Actualizar información de contrarrecibo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (respuesta == System.Windows.Forms.DialogResult.No)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }

                    if (respuesta == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (!this.actualizarImporte())
                        {
                            // If recomputing fails, loading stops here. The handlers below are
                            // then never attached and no cheque number is proposed.
                            return;
                        }
                    }
                }

                txt_Importe.Text = string.Format("{0:C}", contrarrecibo.ImporteTotal);
            }
            catch (Exception)
            {
                lastError = "No se pudo obtener el saldo del contrarrecibo";
                MessageBox.Show(lastError);
                // A balance failure cancels the whole dialog, unlike the list failures above.
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // These are attached only after both lists are bound and preselected. This keeps the
            // binding above from raising them and querying cheque numbers too early.
            cmb_Cuenta.SelectedIndexChanged += new System.EventHandler(this.cmb_Cuenta_SelectedIndexChanged);
            cmb_TipoEgreso.SelectedIndexChanged += new System.EventHandler(this.cmb_TipoEgreso_SelectedIndexChanged);
            siguienteNoCheque = this.obtenerSiguienteReferenciaCheque();
            txt_NoCheque.Text = siguienteNoCheque.ToString();
            txt_Proveedor.Text = contrarrecibo.IProveedor.Nombre;
        }

        private void cmb_Cuenta_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((TipoEgreso)cmb_TipoEgreso.SelectedValue == TipoEgreso.Cheque)
            {
                txt_NoCheque.Text = obtenerSiguienteReferenciaCheque().ToString();
                lbl_Referencia.Text = "No. de Cheque:";
            }
        }

        private int obtenerSiguienteReferenciaCheque()
        {
            // Returns 0 when the type is not Cheque or no account is selected, so callers show
            // "0".
            if ((TipoEgreso)cmb_TipoEgreso.SelectedValue != TipoEgreso.Cheque || cmb_Cuenta.SelectedValue == null)
            {
                return 0;
            }

            try
            {
                Parameters p = new Parameters();
                p.add("cuenta", cmb_Cuenta.SelectedValue);
                DataTable dt = (DataTable)driver.Query.datatable("qryCargarUltimoChequePorChequera", p);
                if (dt == null)
                {
                    return 0;
                }
                // Reads NoCheque from the first row as returned. An empty table throws here and
                // goes to the catch below.
                string tempsiguienteNocheque = dt.Rows[0]["NoCheque"].ToString();
                return Convert.ToInt32(tempsiguienteNocheque);
            }
            catch (Exception)
            {
                // On failure the box is set to "0" directly, and the method also returns 0.
                txt_NoCheque.Text = "0";
                lastError = "No se pudo obtener el siguiente No. de Cheque";
                MessageBox.Show(lastError);
            }

            return 0;
        }

        public int siguienteNoCheque
        {
            get { return this.noChequeSiguiente; }
            set { this.noChequeSiguiente = value; }
        }

        /// <summary>
        /// Rebuilds ImporteTotal as the sum of each detail's current balance, then saves the
        /// contrarrecibo. For example, balances of 100 and 250.50 give a total of 350.50. It
        /// returns false if saving or any query fails. Because the total changes in memory before
        /// saving, a false return can leave a partial sum behind.
        /// </summary>
        public bool actualizarImporte()
        {
            try
            {
                contrarrecibo.ImporteTotal = 0;
                Parameters parameters = null;
                foreach (DContrarrecibo dcxp in contrarrecibo.DContrarrecibo)
                {
                    parameters = new Parameters();
                    parameters.add("dcxp", dcxp.IDCxP.sys_pk);
                    // The unboxing cast needs the query to return a decimal. Any other type throws
                    // and leads to false.
                    decimal importe = (decimal)driver.Query.scalar("qryCargarSaldo", parameters);
                    dcxp.Importe = importe;
                    contrarrecibo.ImporteTotal = contrarrecibo.ImporteTotal + dcxp.Importe;

                    
                }

                if (!driver.Manipulation.save(contrarrecibo))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The designer wires this empty handler. The handler that refreshes the cheque number is
        /// the one attached at the end of loading.
        /// </summary>
        private void cmb_Cuenta_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }
    }
}

/// <summary>
/// Pairs a display text with any value for use as a combo box item.
/// </summary>
public class ComboboxItem
{
    private string text;
    private object value;

    public string Text
    {
        get { return text; }
        set { text = value; }
    }

    public object Value
    {
        get { return value; }
        set { this.value = value; }
    }

    /// <summary>
    /// Returning Text lets a ComboBox with no DisplayMember show the item's label.
    /// </summary>
    public override string ToString()
    {
        return Text;
    }

    public ComboboxItem() { }

    public ComboboxItem(string Text, object Value)
    {
        this.Text = Text;
        this.Value = Value;
    }
}
