/*
 * Records, for the current day, how many new, channelled and affiliated contacts each prospectador
 * produced, and which of the day's invoices each one is linked to. The constructor fills the
 * grid's combo from agents of commission type 1, loads the day's invoices into the shared Facturas
 * table and re-adds any rows already stored for the day. Cell checks run only after Load sets
 * Loaded, and the button column hands Facturas to dlgFacturas and takes its table back. Saving
 * deletes the day's stored rows in both tables, then inserts the grid rows and the selected
 * invoice links inside one transaction on the owner's ADO connection.
 */
using ADODB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ReportesVentas.Marketing
{
    public class dlgCapturaProd : Form
    {
        /// <summary>
        /// Owning report form; it supplies getDataTable, executeCommand and the Conexion that the
        /// save transaction runs on.
        /// </summary>
        private rptVentas _main;

        private DateTimePicker fechaCaptura;
        private Label label1;
        private ToolTip tips;
        private Button button1;
        private Button button2;
        private Label label4;
        private DataGridView dataProductividad;
        private DataGridViewTextBoxColumn PKProspectador;
        private DataGridViewComboBoxColumn Prospectador;
        private DataGridViewTextBoxColumn DatosNuevos;
        private DataGridViewTextBoxColumn ContactosCanalizados;
        private DataGridViewTextBoxColumn ContactosAfiliados;
        /// <summary>
        /// Button column whose click opens the invoice dialog for that row's prospectador.
        /// </summary>
        private DataGridViewButtonColumn DetFacturas;
        private IContainer components = null;

        public rptVentas main
        {
            get { return _main; }
            private set { _main = value; }
        }

        /// <summary>
        /// Each date filter turns a stored date into the number YEAR*10000 + MONTH*100 + DAY and
        /// requires it to be both &gt;= and &lt;= the yyyyMMdd text put in {0}. Only rows of that
        /// exact day match, whatever their time; for example, month 3, day 9 adds 309 to the year
        /// times 10000.
        /// </summary>
        private String deletePrevious = "DELETE FROM tmktProdProspectador WHERE (((YEAR(FechaCaptura) * 10000) + (MONTH(FechaCaptura) * 100) + DAY(FechaCaptura)) >= {0} AND {0} >= ((YEAR(FechaCaptura) * 10000) + (MONTH(FechaCaptura) * 100) + DAY(FechaCaptura)));";
        /// <summary>
        /// Same day filter on the invoice-link table; it runs next to deletePrevious so that a save
        /// replaces both tables for the day.
        /// </summary>
        private String deletePrevious2 = "DELETE FROM tmktFactProsp WHERE (((YEAR(FechaCaptura) * 10000) + (MONTH(FechaCaptura) * 100) + DAY(FechaCaptura)) >= {0} AND {0} >= ((YEAR(FechaCaptura) * 10000) + (MONTH(FechaCaptura) * 100) + DAY(FechaCaptura)));";
        /// <summary>
        /// The day's invoices (Documento 4, status other than 99) of agents with commission type 2,
        /// one row per Referencia through the GROUP BY. The left join gives the linked prospectador
        /// or 0, and Selected is the text 'True' when any link row exists.
        /// </summary>
        private String sSelectFact = "SELECT Venta.Sys_PK AS PKFactura, Venta.IAgente AS PKPromotor, Venta.Fecha AS Fecha, Venta.Referencia AS Referencia, Cliente.Nombre AS Cliente, Agente.Nombre AS Promotor, IF(ISNULL(tmktFactProsp.IProspectador), 0, tmktFactProsp.IProspectador) AS PKProspectador, IF(COUNT(tmktFactProsp.Sys_PK) = 0, 'False', 'True') AS Selected FROM (((Venta LEFT JOIN tmktFactProsp ON venta.IAgente = tmktFactProsp.IPromotor AND Venta.Sys_PK = tmktFactProsp.IVenta) INNER JOIN Cliente ON Venta.ICliente = Cliente.Sys_PK) INNER JOIN (Agente INNER JOIN CfgTComisionAgente ON Agente.Sys_PK = CfgTComisionAgente.IAgente) ON Venta.IAgente = Agente.Sys_PK) WHERE Venta.StatusAdministrativo <> 99 AND Documento = 4 AND CfgTComisionAgente.TipoComision = 2 AND (((YEAR(Venta.Fecha) * 10000) + (MONTH(Venta.Fecha) * 100) + DAY(Venta.Fecha)) >= {0} AND {0} >= ((YEAR(Venta.Fecha) * 10000) + (MONTH(Venta.Fecha) * 100) + DAY(Venta.Fecha))) GROUP BY Venta.Referencia;";
        /// <summary>
        /// Prospectadors are agents with commission type 1; the two aliases feed the combo column's
        /// ValueMember and DisplayMember.
        /// </summary>
        private String sSelect = "SELECT Agente.Sys_PK AS PKProspectador, Agente.Nombre AS Prospectador FROM CfgTComisionAgente INNER JOIN Agente ON CfgTComisionAgente.IAgente = Agente.Sys_PK WHERE CfgTComisionAgente.TipoComision = 1;";

        /// <summary>
        /// Column aliases equal the grid column names, so loadInitialData can copy each value by
        /// Name.
        /// </summary>
        private String sSelectCapturaPrevia = "SELECT IProspectador AS PKProspectador, DatosNuevos, Canalizados AS ContactosCanalizados, Afiliados AS ContactosAfiliados FROM tmktprodprospectador WHERE (((YEAR(FechaCaptura) * 10000) + (MONTH(FechaCaptura) * 100) + DAY(FechaCaptura)) >= {0} AND {0} >= ((YEAR(FechaCaptura) * 10000) + (MONTH(FechaCaptura) * 100) + DAY(FechaCaptura)));";
            
        /// <summary>
        /// Invoice rows for the day, shared with dlgFacturas: each dialog returns a table that
        /// replaces this one, and button1_Click inserts links from whatever it holds at save time.
        /// </summary>
        private DataTable Facturas = new DataTable();
        /// <summary>
        /// Stays false until Load, so the cell writes made by loadInitialData during construction
        /// neither run the duplicate check nor hook the key filter.
        /// </summary>
        private bool Loaded = false;

        /// <summary>
        /// InitializeComponent must create the columns, and main must be set, before
        /// loadInitialData binds the combo and queries through main.getDataTable.
        /// </summary>
        public dlgCapturaProd(rptVentas sender)
        {
            InitializeComponent();
            fechaCaptura.Value = DateTime.Now;
            main = sender;
            loadInitialData();
        }

        /// <summary>
        /// The combo's DataSource is bound before any row is added, so the keys written to the
        /// Prospectador cells below resolve to names.
        /// </summary>
        public void loadInitialData()
        {
            fechaCaptura.Value = DateTime.Now;
            String Fecha = fechaCaptura.Value.ToString("yyyyMMdd");
            DataTable dtProspectadores = main.getDataTable(sSelect);

            Prospectador.DataSource = dtProspectadores;
            Prospectador.DisplayMember = "Prospectador";
            Prospectador.ValueMember = "PKProspectador";

            Facturas = main.getDataTable(String.Format(sSelectFact, Fecha));

            DataTable dtProspectaciones = new DataTable();
            dtProspectaciones = main.getDataTable(String.Format(sSelectCapturaPrevia, Fecha));
            foreach (DataRow r in dtProspectaciones.Rows)
            {
                Int32 i = dataProductividad.Rows.Add();
                dataProductividad.Rows[i].Cells[PKProspectador.Name].Value = r[PKProspectador.Name];
                // The combo cell gets the key, not the name, because its ValueMember is
                // PKProspectador.
                dataProductividad.Rows[i].Cells[Prospectador.Name].Value = r[PKProspectador.Name];
                dataProductividad.Rows[i].Cells[DatosNuevos.Name].Value = r[DatosNuevos.Name];
                dataProductividad.Rows[i].Cells[ContactosCanalizados.Name].Value = r[ContactosCanalizados.Name];
                dataProductividad.Rows[i].Cells[ContactosAfiliados.Name].Value = r[ContactosAfiliados.Name];
            }
        }
        /// <summary>
        /// Only clicks on the Facturación button of a real row open the invoice dialog; RowIndex
        /// &gt;= 0 excludes the header, and a row with no chosen prospectador (null key, read as 0)
        /// does nothing.
        /// </summary>
        private void dataProductividad_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == DetFacturas.Index)
            {
                if (e.RowIndex >= 0)
                {
                    Int32 fKProspectador = dataProductividad.Rows[e.RowIndex].Cells[PKProspectador.Name].Value == null ?  0 : Convert.ToInt32(dataProductividad.Rows[e.RowIndex].Cells[PKProspectador.Name].Value);
                    if (fKProspectador != 0)
                    {
                        dlgFacturas dlg = new dlgFacturas(fKProspectador, Facturas, fechaCaptura.Value);
                        dlg.SetDataTable();
                        dlg.ShowDialog();
                        // Taking back the dialog's table keeps its selections across reopenings;
                        // these are what the save inserts.
                        Facturas = dlg.Facturas;
                    }
                }
            }
        }

        /// <summary>
        /// When a prospectador is chosen, its key is copied into the hidden PK column, unless
        /// another row already holds that key; in that case the row is removed.
        /// </summary>
        private void dataProductividad_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (Loaded)
            {
                if (e.ColumnIndex == Prospectador.Index)
                {
                    if (e.RowIndex >= 0)
                    {
                        Int32 Prospecto = dataProductividad.Rows[e.RowIndex].Cells[Prospectador.Name].Value == null ? 0 : Convert.ToInt32(dataProductividad.Rows[e.RowIndex].Cells[Prospectador.Name].Value);
                        if (ApareceEnOtraFila(Prospecto, e.RowIndex))
                        {
                            MessageBox.Show(this, "Error: este prospectador ya ha sido seleccionado con anterioridad.", "Marketing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            DataGridViewRow filaRepetida = dataProductividad.Rows[e.RowIndex];
                            // Removal is queued with BeginInvoke to run after this event returns.
                            // By then the row may have left the grid or may be the new-row line,
                            // and the check skips both cases.
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                if (filaRepetida.DataGridView != null && !filaRepetida.IsNewRow)
                                    dataProductividad.Rows.Remove(filaRepetida);
                            }));
                        }
                        else
                            dataProductividad.Rows[e.RowIndex].Cells[PKProspectador.Name].Value = Prospecto;
                    }
                }    
            }
        }

        private void dlgCapturaProd_Load(object sender, EventArgs e)
        {
            fechaCaptura.Value = DateTime.Now;
            // From here on, CellValueChanged and EditingControlShowing act on user edits.
            Loaded = true;
            // Under Mono the grid begins editing its first cell when its handle is made, before
            // Load, with the editor of the row below: that edit is begun again on its own cell,
            // now with its handlers.
            if (dataProductividad.EditingControl != null)
            {
                dataProductividad.CancelEdit();
                dataProductividad.BeginEdit(true);
            }
        }

        private void dataProductividad_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (Loaded)
            {
                TextBox tbx = e.Control as TextBox;
                if (tbx != null)
                {
                    // The editing control is reused between cells, so the handler is unhooked
                    // first to stop it from being attached more than once. Only digits and
                    // Backspace get through. Pasting or other input methods can still put other
                    // text into the cell, and Convert.ToInt32 would fail on it when saving.
                    tbx.KeyPress -= new KeyPressEventHandler(dataProductividad_KeyPress);
                    tbx.KeyPress += new KeyPressEventHandler(dataProductividad_KeyPress);
                }
            }
        }

        /// <summary>
        /// Scans every row except the given index. A null key counts as 0, so a Value of 0 also
        /// matches any other row that has no key yet.
        /// </summary>
        private Boolean ApareceEnOtraFila(Int32 Value, Int32 FilaAOmitir)
        {
            // The PK column is read instead of the combo column because only
            // CellValueChanged writes to it, and only when there is no duplicate.
            foreach (DataGridViewRow fila in dataProductividad.Rows)
            {
                if (fila.Index != FilaAOmitir)
                {
                    Int32 Prospecto = fila.Cells["PKProspectador"].Value == null ? 0 : Convert.ToInt32(fila.Cells["PKProspectador"].Value.ToString());
                    if (Prospecto == Value)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Setting Handled to true drops the character, so only digits and Backspace (Keys.Back
        /// converted to its char) get through. The same handler is also hooked on the grid itself
        /// in InitializeComponent.
        /// </summary>
        private void dataProductividad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == Convert.ToChar(Keys.Back))
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Closes without writing anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void button1_Click(object sender, EventArgs e)
        {

            // The INSERT of the productivity rows first and, from the second loop on, of the invoice
            // links.
            String insertSQL = "INSERT INTO tmktprodprospectador (FechaCaptura, IProspectador, DatosNuevos, Canalizados, Afiliados) VALUES (?, ?, ?, ?, ?);";
            Command Cmd = new Command();
            // Everything up to CommitTrans runs in one transaction, so a failed insert also undoes
            // the deletes.
            main.Conexion.BeginTrans();
            // Saved is never set to false, so the catch always rolls back.
            Boolean Saved = true;
            try
            {
                // Deleting the day's rows first makes a save replace what was stored for the date
                // instead of adding to it.
                main.executeCommand(String.Format(this.deletePrevious, this.fechaCaptura.Value.ToString("yyyyMMdd")));
                main.executeCommand(String.Format(this.deletePrevious2, this.fechaCaptura.Value.ToString("yyyyMMdd")));
                foreach (DataGridViewRow fila in dataProductividad.Rows)
                {
                    DateTime FechaCaptura = fechaCaptura.Value;
                    // Rows with no chosen prospectador, such as the grid's new-row line, are
                    // skipped. Missing or emptied counts are saved as 0.
                    Int32 PKProspectador = fila.Cells[this.PKProspectador.Name].Value == null ? -1 : Convert.ToInt32(fila.Cells[this.PKProspectador.Name].Value);
                    if (PKProspectador == -1)
                        continue;
                    Int32 DatosNuevos = Convert.ToString(fila.Cells[this.DatosNuevos.Name].Value) == "" ? 0 : Convert.ToInt32(fila.Cells[this.DatosNuevos.Name].Value);
                    Int32 ContactosCanalizados = Convert.ToString(fila.Cells[this.ContactosCanalizados.Name].Value) == "" ? 0 : Convert.ToInt32(fila.Cells[this.ContactosCanalizados.Name].Value);
                    Int32 ContactosAfiliados = Convert.ToString(fila.Cells[this.ContactosAfiliados.Name].Value) == "" ? 0 : Convert.ToInt32(fila.Cells[this.ContactosAfiliados.Name].Value);

                    Cmd = new Command();
                    Cmd.CommandText = insertSQL;
                    Cmd.CommandType = CommandTypeEnum.adCmdText;
                    Cmd.CommandTimeout = 60;
                    Cmd.Prepared = true;
                    Cmd.Parameters.Append(Cmd.CreateParameter("FechaCaptura", DataTypeEnum.adDate, ParameterDirectionEnum.adParamInput, 0, FechaCaptura));                        
                    Cmd.Parameters.Append(Cmd.CreateParameter("IProspectador", DataTypeEnum.adInteger, ParameterDirectionEnum.adParamInput, 0, PKProspectador));
                    Cmd.Parameters.Append(Cmd.CreateParameter("DatosNuevos", DataTypeEnum.adInteger, ParameterDirectionEnum.adParamInput, 0, DatosNuevos));
                    Cmd.Parameters.Append(Cmd.CreateParameter("Canalizados", DataTypeEnum.adInteger, ParameterDirectionEnum.adParamInput, 0, ContactosCanalizados));
                    Cmd.Parameters.Append(Cmd.CreateParameter("Afiliados", DataTypeEnum.adInteger, ParameterDirectionEnum.adParamInput, 0, ContactosAfiliados));
                    Cmd.ActiveConnection = main.Conexion;
                    Object records = new Object();
                    // records receives the affected-row count. Anything other than exactly 1
                    // throws, which goes to the catch and rolls back the whole save.
                    Cmd.Execute(out records, System.Reflection.Missing.Value, -1);
                    if (Convert.ToInt32(records) != 1)
                        throw new Exception("Error al guardar los datos del prospectador \"" + fila.Cells[Prospectador.Name].Value.ToString() + "\".");

                    Cmd = null;
                }
                insertSQL = "INSERT INTO tmktfactprosp (IProspectador, IPromotor, IVenta, FechaCaptura) VALUES (?, ?, ?, ?);";
                foreach (DataRow r in Facturas.Rows)
                {
                    // Invoices not marked, or with no prospectador (0 from the query), are
                    // skipped; Convert.ToBoolean accepts the 'True'/'False' text that sSelectFact
                    // produces.
                    if (Convert.ToBoolean(r["Selected"]) == false || Convert.ToInt32(r["PKProspectador"]) == 0)
                        continue;
                    Int32 PKProspectador = Convert.ToInt32(r["PKProspectador"]);
                    // The promotor comes from Venta.IAgente through the query's PKPromotor alias.
                    Int32 PKPromotor = Convert.ToInt32(r["PKPromotor"]);
                    Int32 PKFactura = Convert.ToInt32(r["PKFactura"]);
                    DateTime FechaCaptura = fechaCaptura.Value;
                    Cmd = new Command();
                    Cmd.ActiveConnection = main.Conexion;
                    Cmd.CommandTimeout = 60;
                    Cmd.CommandText = insertSQL;
                    Cmd.CommandType = CommandTypeEnum.adCmdText;
                    Cmd.Prepared = true;
                    Cmd.Parameters.Append(Cmd.CreateParameter("IProspectador", DataTypeEnum.adInteger, ParameterDirectionEnum.adParamInput, 0, PKProspectador));
                    Cmd.Parameters.Append(Cmd.CreateParameter("IPromotor", DataTypeEnum.adInteger, ParameterDirectionEnum.adParamInput, 0, PKPromotor));
                    Cmd.Parameters.Append(Cmd.CreateParameter("IVenta", DataTypeEnum.adInteger, ParameterDirectionEnum.adParamInput, 0, PKFactura));
                    Cmd.Parameters.Append(Cmd.CreateParameter("FechaCaptura", DataTypeEnum.adDate, ParameterDirectionEnum.adParamInput, 0, FechaCaptura));
                    Object records = new Object();
                    Cmd.Execute(out records, System.Reflection.Missing.Value, -1);
                    if (Convert.ToInt32(records) != 1)
                        throw new Exception("Error al guardar la realación de la factura \"" + r["Referencia"].ToString() + "\".");

                    Cmd = null;
                }
                main.Conexion.CommitTrans();
                MessageBox.Show("Los datos se guardaron de manera correcta.", "Marketing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception aa)
            {
                // Only the try path closes the form, so after a failure the dialog stays open with
                // its grid and Facturas intact.
                if (Saved) main.Conexion.RollbackTrans();
                MessageBox.Show(aa.Message);
            }
            finally
            {
                Cmd = null;
            }
        }

        /// <summary>
        /// Because a handler is attached, the grid shows no default error dialog for cell data
        /// errors; they are dropped here.
        /// </summary>
        private void dataProductividad_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Disposing components also releases the tooltip, which was created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The capture date picker is disabled, so the date stays at DateTime.Now as set in code,
        /// replacing the picker's initial Value. The hidden, read-only PKProspectador column comes
        /// first, the combo column uses CeldaLista cells, and EditOnEnter starts editing as soon as
        /// a cell is entered.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.fechaCaptura = new DateTimePicker();
            this.label1 = new Label();
            this.tips = new ToolTip(this.components);
            this.button1 = new Button();
            this.button2 = new Button();
            this.label4 = new Label();
            this.dataProductividad = new DataGridView();
            this.PKProspectador = new DataGridViewTextBoxColumn();
            this.Prospectador = new DataGridViewComboBoxColumn();
            this.Prospectador.CellTemplate = new CeldaLista();
            this.DatosNuevos = new DataGridViewTextBoxColumn();
            this.ContactosCanalizados = new DataGridViewTextBoxColumn();
            this.ContactosAfiliados = new DataGridViewTextBoxColumn();
            this.DetFacturas = new DataGridViewButtonColumn();
            ((ISupportInitialize)(this.dataProductividad)).BeginInit();
            this.SuspendLayout();
            // 
            // fechaCaptura
            // 
            this.fechaCaptura.CustomFormat = "";
            this.fechaCaptura.DropDownAlign = LeftRightAlignment.Right;
            this.fechaCaptura.Enabled = false;
            this.fechaCaptura.Format = DateTimePickerFormat.Short;
            this.fechaCaptura.Location = new Point(12, 39);
            this.fechaCaptura.Name = "fechaCaptura";
            this.fechaCaptura.Size = new Size(134, 21);
            this.fechaCaptura.TabIndex = 0;
            this.tips.SetToolTip(this.fechaCaptura, "Fecha que se esta capturando.");
            this.fechaCaptura.Value = new DateTime(2015, 1, 2, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(134, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "Fecha de captura";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Location = new Point(486, 386);
            this.button1.Name = "button1";
            this.button1.Size = new Size(111, 41);
            this.button1.TabIndex = 12;
            this.button1.Text = "&Guardar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(603, 386);
            this.button2.Name = "button2";
            this.button2.Size = new Size(111, 41);
            this.button2.TabIndex = 13;
            this.button2.Text = "&Cancelar";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(12, 77);
            this.label4.Name = "label4";
            this.label4.Size = new Size(453, 15);
            this.label4.TabIndex = 11;
            this.label4.Text = "Seleccione el periodo a capturar y capture los datos que se requieren";
            // 
            // dataProductividad
            // 
            this.dataProductividad.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataProductividad.BackgroundColor = Color.White;
            this.dataProductividad.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataProductividad.Columns.AddRange(new DataGridViewColumn[] {
                this.PKProspectador,
                this.Prospectador,
                this.DatosNuevos,
                this.ContactosCanalizados,
                this.ContactosAfiliados,
                this.DetFacturas});
            this.dataProductividad.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataProductividad.GridColor = Color.Black;
            this.dataProductividad.Location = new Point(12, 95);
            this.dataProductividad.Name = "dataProductividad";
            this.dataProductividad.RowHeadersVisible = false;
            this.dataProductividad.Size = new Size(702, 285);
            this.dataProductividad.TabIndex = 10;
            this.dataProductividad.CellContentClick += new DataGridViewCellEventHandler(this.dataProductividad_CellContentClick);
            this.dataProductividad.CellValueChanged += new DataGridViewCellEventHandler(this.dataProductividad_CellValueChanged);
            this.dataProductividad.DataError += new DataGridViewDataErrorEventHandler(this.dataProductividad_DataError);
            this.dataProductividad.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataProductividad_EditingControlShowing);
            this.dataProductividad.KeyPress += new KeyPressEventHandler(this.dataProductividad_KeyPress);
            // 
            // PKProspectador
            // 
            this.PKProspectador.HeaderText = "PKProspectador";
            this.PKProspectador.Name = "PKProspectador";
            this.PKProspectador.ReadOnly = true;
            this.PKProspectador.Visible = false;
            // 
            // Prospectador
            // 
            this.Prospectador.HeaderText = "Prospectador";
            this.Prospectador.Name = "Prospectador";
            // 
            // DatosNuevos
            // 
            this.DatosNuevos.FillWeight = 80F;
            this.DatosNuevos.HeaderText = "Datos de contacto nuevos";
            this.DatosNuevos.Name = "DatosNuevos";
            // 
            // ContactosCanalizados
            // 
            this.ContactosCanalizados.FillWeight = 80F;
            this.ContactosCanalizados.HeaderText = "Contactos canalizados";
            this.ContactosCanalizados.Name = "ContactosCanalizados";
            // 
            // ContactosAfiliados
            // 
            this.ContactosAfiliados.FillWeight = 80F;
            this.ContactosAfiliados.HeaderText = "Contactos afiliados";
            this.ContactosAfiliados.Name = "ContactosAfiliados";
            // 
            // DetFacturas
            // 
            this.DetFacturas.FillWeight = 45F;
            this.DetFacturas.HeaderText = "Facturación";
            this.DetFacturas.Name = "DetFacturas";
            // 
            // dlgCapturaProd
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(726, 439);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dataProductividad);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fechaCaptura);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgCapturaProd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Captura de productividad (Prospectador)";
            this.Load += new EventHandler(this.dlgCapturaProd_Load);
            ((ISupportInitialize)(this.dataProductividad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
