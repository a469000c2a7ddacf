/*
 * Collects report filters (opening date, shift, cashier, point of sale and sale type), has the
 * user confirm in a sessions dialog, then runs a parameterised XML-SQL extraction in the
 * background and renders its XML as a PDF or Excel file. Each export button sets FormatoSalida and
 * calls getXML, which runs ValidarCampos, then ShowPreviusScreen, then CreateXMLSQL. CreateXMLSQL
 * fills dic and starts the worker behind a modal loading dialog. bW_DoWork stores the extractor
 * output in Result, and bW_RunWorkerCompleted closes the dialog and picks GenerarPDF or
 * GenerarExcel from FormatoSalida.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace rptSesionesYVentas
{
    public class uiOptions : DevExpress.XtraEditors.XtraForm
    {
        #region Controles
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dtFechaApertura;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTurno;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SearchLookUpEdit cmbCajero;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.SearchLookUpEdit cmbPOS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.SimpleButton btnPDF;
        private DevExpress.XtraEditors.SimpleButton btnExcel;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTipoVenta;
        private System.ComponentModel.BackgroundWorker bW;
        #endregion

        #region variables Formulario
        System.ComponentModel.IContainer components = null;
        public cRpt main = null;
        /// <summary>
        /// Shown modally while the worker runs; bW_RunWorkerCompleted closes it.
        /// </summary>
        Loading dlg = new Loading();
        /// <summary>
        /// Runs the xmlSQL.xml template with the parameters in dic. Its RowProcessed event is wired
        /// in the constructor.
        /// </summary>
        talnoza.Data.Commands.Runtime.Extractor ext = new talnoza.Data.Commands.Runtime.Extractor();
        /// <summary>
        /// Template parameters for the extractor. CreateXMLSQL clears and refills it on every
        /// export, so keys never pile up between runs.
        /// </summary>
        Dictionary<string, object> dic = new Dictionary<string, object>();
        #endregion
        #region Constructor
        /// <summary>
        /// oMain must not be null, because the Load handler and every export read its Debug flag,
        /// Driver, paths and User.
        /// </summary>
        public uiOptions(cRpt oMain)
        {
            InitializeComponent();
            main = oMain;
            ext.RowProcessed += new talnoza.Data.Commands.Runtime.RowProcessedHandler(ext_RowProcessed);
        }
        #endregion

        /// <summary>
        /// Set by the button that was clicked before the run starts, and read only when the worker
        /// completes, to choose the output renderer.
        /// </summary>
        Output FormatoSalida { get; set; }

        #region SentencesForm

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Besides the layout, this wires every event handler the form uses. The order of the
        /// cmbTurno and cmbTipoVenta items matters: their SelectedIndex values map directly to the
        /// switch cases in ShowPreviusScreen and CreateXMLSQL, so reordering the items changes the
        /// generated query.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbTurno = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtFechaApertura = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cmbCajero = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmbPOS = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmbTipoVenta = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.btnPDF = new DevExpress.XtraEditors.SimpleButton();
            this.btnExcel = new DevExpress.XtraEditors.SimpleButton();
            this.bW = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTurno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaApertura.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaApertura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCajero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPOS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoVenta.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.cmbTurno);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.dtFechaApertura);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.cmbCajero);
            this.groupControl1.Controls.Add(this.cmbPOS);
            this.groupControl1.Controls.Add(this.cmbTipoVenta);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(336, 188);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Filtros:";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.labelControl5.Location = new System.Drawing.Point(5, 134);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(77, 15);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "Tipo de venta:";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.labelControl4.Location = new System.Drawing.Point(5, 107);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(84, 15);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "Punto de venta:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.labelControl3.Location = new System.Drawing.Point(5, 77);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(37, 15);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Cajero:";
            // 
            // cmbTurno
            // 
            this.cmbTurno.Location = new System.Drawing.Point(47, 47);
            this.cmbTurno.Name = "cmbTurno";
            this.cmbTurno.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTurno.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cmbTurno.Size = new System.Drawing.Size(56, 20);
            this.cmbTurno.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.labelControl2.Location = new System.Drawing.Point(5, 50);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 15);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Turno:";
            // 
            // dtFechaApertura
            // 
            this.dtFechaApertura.EditValue = null;
            this.dtFechaApertura.Location = new System.Drawing.Point(158, 22);
            this.dtFechaApertura.Name = "dtFechaApertura";
            this.dtFechaApertura.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFechaApertura.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFechaApertura.Size = new System.Drawing.Size(147, 20);
            this.dtFechaApertura.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.labelControl1.Location = new System.Drawing.Point(5, 24);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(147, 15);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Fecha de apertura del corte:";
            // 
            // cmbCajero
            // 
            this.cmbCajero.EditValue = "";
            this.cmbCajero.Location = new System.Drawing.Point(48, 75);
            this.cmbCajero.Name = "cmbCajero";
            this.cmbCajero.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cmbCajero.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCajero.Properties.NullText = "[Todos]";
            this.cmbCajero.Properties.View = this.searchLookUpEdit1View;
            this.cmbCajero.Size = new System.Drawing.Size(263, 20);
            this.cmbCajero.TabIndex = 6;
            this.cmbCajero.Popup += new System.EventHandler(this.cmbCajero_Popup);
            this.cmbCajero.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cmbCajero_CustomDisplayText_1);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // cmbPOS
            // 
            this.cmbPOS.EditValue = "";
            this.cmbPOS.Location = new System.Drawing.Point(95, 105);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cmbPOS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPOS.Properties.NullText = "[Todos]";
            this.cmbPOS.Properties.View = this.gridView2;
            this.cmbPOS.Size = new System.Drawing.Size(216, 20);
            this.cmbPOS.TabIndex = 8;
            this.cmbPOS.Popup += new System.EventHandler(this.cmbPOS_Popup);
            this.cmbPOS.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cmbPOS_CustomDisplayText_1);
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // cmbTipoVenta
            // 
            this.cmbTipoVenta.Location = new System.Drawing.Point(88, 132);
            this.cmbTipoVenta.Name = "cmbTipoVenta";
            this.cmbTipoVenta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTipoVenta.Properties.Items.AddRange(new object[] {
            "Todas las ventas",
            "Propia",
            "Estacionamiento",
            "Tiempo aire",
            "Tarjetas telefónicas"});
            this.cmbTipoVenta.Size = new System.Drawing.Size(112, 20);
            this.cmbTipoVenta.TabIndex = 11;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(12, 227);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(100, 23);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnPDF
            // 
            this.btnPDF.Location = new System.Drawing.Point(132, 227);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new System.Drawing.Size(100, 23);
            this.btnPDF.TabIndex = 2;
            this.btnPDF.Text = "Exportar a PDF";
            this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(248, 227);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(100, 23);
            this.btnExcel.TabIndex = 3;
            this.btnExcel.Text = "Exportar a Excel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // bW
            // 
            this.bW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bW_DoWork);
            this.bW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bW_RunWorkerCompleted);
            // 
            // uiOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 271);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.btnPDF);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "uiOptions";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte de sesiones de venta por turno";
            this.Load += new System.EventHandler(this.uiOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTurno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaApertura.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaApertura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCajero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPOS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoVenta.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// In debug mode it first shows the flag and the database engine's parameter string. It
        /// then sets the defaults: today's date, the first shift and all sale types.
        /// </summary>
        private void uiOptions_Load(object sender, EventArgs e)
        {
            if (main.Debug)
            {
                MessageBox.Show(main.Debug.ToString());
                MessageBox.Show(((talnoza.Data.SQLSvrAdapter.SQLSvrAccess)this.main.Driver.Access).DBEngine.StringParameters);
            }
            dtFechaApertura.DateTime = DateTime.Now;
            cmbTurno.SelectedIndex = 0;
            cmbTipoVenta.SelectedIndex = 0;

            #region Cajeros
            // Cashier lookup: rows are shown by CodigoNombre and keyed by sys_pk, which is what
            // ShowPreviusScreen and CreateXMLSQL read back.
            System.Data.DataTable dt1 = (System.Data.DataTable)main.Driver.Query.datatable("qryCajeros", new talnoza.Data.DataAccess.Parameters());
            cmbCajero.Properties.DataSource = dt1;
            cmbCajero.Properties.DisplayMember = "CodigoNombre";
            cmbCajero.Properties.ValueMember = "sys_pk";
            // With auto-population turned off, the popup grid shows only the two columns added
            // below, not every column of the query.
            cmbCajero.Properties.View.OptionsBehavior.AutoPopulateColumns = false;
            var viewColumnCajero = cmbCajero.Properties.View.Columns.AddField("codigo");
            viewColumnCajero.VisibleIndex = 0;
            viewColumnCajero.Caption = "Código";
            viewColumnCajero.Width = 10;
            viewColumnCajero = cmbCajero.Properties.View.Columns.AddField("nombre");
            viewColumnCajero.VisibleIndex = 1;
            viewColumnCajero.Caption = "Nombre";
            #endregion

            #region Caja
            // The point-of-sale lookup is built the same way, displaying descripcion2 while its
            // grid lists codigo and descripcion.
            System.Data.DataTable dt2 = (System.Data.DataTable)main.Driver.Query.datatable("qryCaja", new talnoza.Data.DataAccess.Parameters());
            cmbPOS.Properties.DataSource = dt2;
            cmbPOS.Properties.DisplayMember = "descripcion2";
            cmbPOS.Properties.ValueMember = "sys_pk";
            cmbPOS.Properties.View.OptionsBehavior.AutoPopulateColumns = false;
            var viewColumnPOS = cmbPOS.Properties.View.Columns.AddField("codigo");
            viewColumnPOS.VisibleIndex = 0;
            viewColumnPOS.Caption = "Código";
            viewColumnPOS.Width = 10;
            viewColumnPOS = cmbPOS.Properties.View.Columns.AddField("descripcion");
            viewColumnPOS.VisibleIndex = 1;
            viewColumnPOS.Caption = "Descripción";
            #endregion
        }

        private void btnPDF_Click(object sender, EventArgs e)
        {
            try
            {
                FormatoSalida = Output.PDF;
                getXML();
            }
            catch (Exception ex)
            {
                PrintError(ex.Message);
            }
        }

        /// <summary>
        /// GetTempFileName creates an empty file such as X.tmp, and the PDF is written to
        /// X.tmp.pdf. Stripping ".pdf" gives the empty placeholder back so CleanFile can delete it.
        /// </summary>
        private void GenerarPDF()
        {
            try
            {
                //Create PDF
                xml_to_pdf.XML_To_PDF oPDF = new xml_to_pdf.XML_To_PDF();
                string fileName = System.IO.Path.GetTempFileName() + ".pdf";
                oPDF.GeneratePDF_From_String(Result, main.PathXSLTPDF, fileName, true);
                CleanFile(fileName.Replace(".pdf", ""));
                xml_to_pdf.XML_To_PDF.AbrirDocumento(fileName);
            }
            catch (Exception ex)
            {
                PrintError(ex.Message);
                // In debug mode the raw extractor XML is shown as well, so the input that failed
                // can be inspected.
                if (main.Debug) MessageBox.Show(Result);
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                FormatoSalida = Output.Excel;
                getXML();
            }
            catch (Exception ex)
            {
                PrintError(ex.Message);
            }
        }

        /// <summary>
        /// Applies the Excel XSLT at main.PathXSLTExcel to Result and writes the transformed text
        /// to a randomly named temp file.
        /// </summary>
        private void GenerarExcel()
        {
            try
            {
                System.Text.StringBuilder SalidaTransformada = new System.Text.StringBuilder();

                //From String to MemoryStream
                byte[] datos = System.Text.Encoding.UTF8.GetBytes(Result);
                // The XML string is re-encoded as UTF-8 bytes so XmlReader can parse it from a
                // stream, and Position is reset to 0 so the reader starts at the first byte.
                System.IO.MemoryStream fluent = new System.IO.MemoryStream(datos);
                fluent.Flush();
                fluent.Position = 0;

                //Transform xml with xslt
                System.Xml.Xsl.XslCompiledTransform oTransformador = new System.Xml.Xsl.XslCompiledTransform();
                oTransformador.Load(this.main.PathXSLTExcel);

                System.Xml.XmlReader readerXML = System.Xml.XmlReader.Create(fluent);
                System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(SalidaTransformada);

                oTransformador.Transform(readerXML, writer);

                //Save to File
                string fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".xls");
                // The transformed text is saved with an .xls extension, in the UTF-16 that its
                // declaration names, and opened with whatever application is registered for that
                // extension.
                System.IO.File.WriteAllText(fileName, SalidaTransformada.ToString(), System.Text.Encoding.Unicode);

                xml_to_pdf.XML_To_PDF.AbrirDocumento(fileName);
            }
            catch (Exception ex)
            {
                PrintError(ex.Message);
                if (main.Debug) MessageBox.Show(Result);
            }
        }

        /// <summary>
        /// Any step can stop the export. A failed check returns null, a cancelled sessions dialog
        /// shows "Acción cancelada", and exceptions from CreateXMLSQL are caught and shown here.
        /// The file itself is produced later, from bW_RunWorkerCompleted.
        /// </summary>
        private string getXML()
        {
            bool res;
            try
            {
                res = ValidarCampos();
                if (!res) return null;

                res = ShowPreviusScreen();
                if (!res)
                {
                    PrintError("Acción cancelada");
                    return null;
                }

                string buff = "";
                try
                {
                    CreateXMLSQL();
                }
                catch (Exception ex)
                {
                    PrintError(ex.Message);
                    return null;
                }
                return buff;
            }
            catch (Exception ex)
            {
                PrintError(ex.Message);
                return null;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it with Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void cmbCajero_CustomDisplayText_1(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null || e.Value == "") e.DisplayText = "[Todos]";
        }

        private void cmbPOS_CustomDisplayText_1(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null || e.Value == "") e.DisplayText = "[Todos]";
        }

        private void cmbCajero_Popup(object sender, EventArgs e)
        {
            (((DevExpress.XtraLayout.LayoutControlItem)((sender as DevExpress.Utils.Win.IPopupControl).PopupWindow.Controls[2].Controls[0] as DevExpress.XtraLayout.LayoutControl).Items.FindByName("lciClear")).Control as DevExpress.XtraEditors.SimpleButton).Text = "Todos";
        }

        private void cmbPOS_Popup(object sender, EventArgs e)
        {
            (((DevExpress.XtraLayout.LayoutControlItem)((sender as DevExpress.Utils.Win.IPopupControl).PopupWindow.Controls[2].Controls[0] as DevExpress.XtraLayout.LayoutControl).Items.FindByName("lciClear")).Control as DevExpress.XtraEditors.SimpleButton).Text = "Todos";
        }

        /// <summary>
        /// Returns true unless reading the editor's DateTime throws, in which case the message is
        /// shown and the export stops.
        /// </summary>
        private bool ValidarCampos()
        {
            try
            {
                DateTime pFecha = dtFechaApertura.DateTime;
                return true;
            }
            catch (Exception e)
            {
                PrintError(e.Message);
                return false;
            }
        }

        private void PrintError(string Message)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void setFocus(Control control)
        {
            if (control.CanFocus) control.Focus();
        }

        /// <summary>
        /// Asks the user to confirm the matching open sessions before the report runs, and returns
        /// true only when that dialog ends with OK. An unselected shift (index -1) returns false at
        /// once.
        /// </summary>
        private bool ShowPreviusScreen()
        {
            string filtroTurno = "";
            switch (cmbTurno.SelectedIndex)
            {
                case 0:
                    // The three ranges cover 0 through 86400 with no gap. Shift 1 is [21660,
                    // 50460), shift 2 is [50460, 79260), and shift 3 takes both ends, so HA 100
                    // and HA 80000 both land in shift 3. CreateXMLSQL repeats these strings, so
                    // the two copies must be kept identical.
                    filtroTurno = "and (HA >= 21660 and HA < 50460)";
                    break;
                case 1:
                    filtroTurno = "and (HA >= 50460 and HA < 79260)";
                    break;
                case 2:
                    filtroTurno = "and ((HA >= 0 and HA <= 21659) or (HA >= 79260 and HA <= 86400))";
                    break;
                default:
                    return false;
            }

            // A point of sale or cashier with no selected row is passed as 0, which the dialog
            // receives as "no filter" for that field.
            uiSesionesAbiertas sesiones = new uiSesionesAbiertas(main, filtroTurno, cmbPOS.GetSelectedDataRow() == null ? 0 : Convert.ToInt32(((System.Data.DataRowView)cmbPOS.GetSelectedDataRow())["sys_pk"]), cmbCajero.GetSelectedDataRow() == null ? 0 : Convert.ToInt32(((System.Data.DataRowView)cmbCajero.GetSelectedDataRow())["sys_pk"]), dtFechaApertura.DateTime);
            sesiones.ShowDialog();
            if (sesiones.DialogResult == DialogResult.OK)
            {
                sesiones.Close();
                sesiones.Dispose();
                sesiones = null;
                return true;
            }
            sesiones.Close();
            sesiones.Dispose();
            sesiones = null;
            return false;
        }

        #endregion
        #region Motor

        #region Result
        string _Result;
        /// <summary>
        /// Written only by bW_DoWork. It is read by the renderers and the debug message boxes after
        /// the worker has completed.
        /// </summary>
        public string Result { get { return this._Result; } private set { this._Result = value; } }
        #endregion

        private void CreateXMLSQL()
        {
            try
            {
                string filtroTurno = "";
                string campos = "";
                string union = "";
                switch (cmbTurno.SelectedIndex)
                {
                    case 0:
                        filtroTurno = "and (HA >= 21660 and HA < 50460)";
                        break;
                    case 1:
                        filtroTurno = "and (HA >= 50460 and HA < 79260)";
                        break;
                    case 2:
                        filtroTurno = "and ((HA >= 0 and HA <= 21659) or (HA >= 79260 and HA <= 86400))";
                        break;
                    default:
                        return;
                }

                // Index 0 joins all seven report queries. Each other index joins a single query
                // and emits literal zeros for the remaining columns, so the result always has the
                // same seven columns. Any other index leaves campos and union empty.
                switch (cmbTipoVenta.SelectedIndex)
                {
                    case 0:
                        campos = ", isnull(qryVtaPropiaReport.VentaPropia, 0) as VentaPropia, isnull(qryEstacionamientoReport.Estacionamiento, 0) as Estacionamiento, isnull(qryTiempoAireReport.TA, 0) as TA, isnull(qryTarjetasReport.Recargas, 0) as Recargas, isnull(qryEfectivoReport.Efectivo, 0) as Efectivo, isnull(qrySobranteReport.sobrante,0) as Sobrante, isnull(qryFaltanteReport.Faltante, 0) as Faltante ";
                        union = " left join qryVtaPropiaReport on qryReporte.Corte=qryVtaPropiaReport.Corte left join qryEstacionamientoReport on qryReporte.Corte=qryEstacionamientoReport.Corte left join qryTiempoAireReport on qryReporte.Corte=qryTiempoAireReport.Corte left join qryTarjetasReport on qryReporte.Corte=qryTarjetasReport.Corte left join qryEfectivoReport on qryReporte.Corte=qryEfectivoReport.Corte left join qrySobranteReport on qryReporte.Corte=qrySobranteReport.Corte left join qryFaltanteReport on qryReporte.Corte=qryFaltanteReport.Corte ";
                        break;
                    case 1:
                        campos = ", isnull(qryVtaPropiaReport.VentaPropia, 0) as VentaPropia, 0 as Estacionamiento,0 as TA,0 as Recargas,0 as Efectivo,0 as Sobrante,0 as Faltante ";
                        union = " left join qryVtaPropiaReport on qryReporte.Corte=qryVtaPropiaReport.Corte ";
                        break;
                    case 2:
                        campos = ", 0 as VentaPropia, isnull(qryEstacionamientoReport.Estacionamiento, 0) as Estacionamiento, 0 as TA, 0 as Recargas, 0 as Efectivo, 0 as Sobrante, 0 as Faltante ";
                        union = " left join qryEstacionamientoReport on qryReporte.Corte=qryEstacionamientoReport.Corte ";
                        break;
                    case 3:
                        campos = ", 0 as VentaPropia, 0 as Estacionamiento, isnull(qryTiempoAireReport.TA, 0) as TA, 0 as Recargas, 0 as Efectivo, 0 as Sobrante, 0 as Faltante ";
                        union = " left join qryTiempoAireReport on qryReporte.Corte=qryTiempoAireReport.Corte ";
                        break;
                    case 4:
                        campos = ", 0 as VentaPropia, 0 as Estacionamiento, 0 as TA, isnull(qryTarjetasReport.Recargas, 0) as Recargas, 0 as Efectivo, 0 as Sobrante, 0 as Faltante ";
                        union = " left join qryTarjetasReport on qryReporte.Corte=qryTarjetasReport.Corte ";
                        break;

                    default:
                        break;
                }

                int pCaja = cmbPOS.EditValue == "" ? 0 : Convert.ToInt32(cmbPOS.EditValue);
                int pCajero = cmbCajero.EditValue == "" ? 0 : Convert.ToInt32(cmbCajero.EditValue);

                dic.Clear();
                dic.Add("pCampos", campos);
                dic.Add("pUnion", union);
                dic.Add("turnos", filtroTurno);
                // Packs the date as decimal digits YYYYMMDD: year × 10000 plus month × 100 plus
                // day, so month 3 and day 5 contribute 0305 after the year.
                dic.Add("pFNum", Convert.ToInt32((dtFechaApertura.DateTime.Year * 10000) + (dtFechaApertura.DateTime.Month * 100) + dtFechaApertura.DateTime.Day));
                dic.Add("pWhere", pCaja == 0 ? "" : " AND ICAJA=" + pCaja);
                dic.Add("pWhere2", pCajero == 0 ? "" : " AND ICAJERO=" + pCajero);
                dic.Add("pFechaActual", DateTime.Now.Date.ToShortDateString());
                dic.Add("pHoraActual", DateTime.Now.ToShortTimeString());
                dic.Add("pUser", main.User);
                // SelectedIndex is zero-based, so index 0 is printed as shift "1", matching the
                // combo items.
                dic.Add("pTurno", ((cmbTurno.SelectedIndex) + 1).ToString());
                dic.Add("pFechaSel", dtFechaApertura.DateTime.Date.ToShortDateString());
                dic.Add("pTitulo", "Reporte de sesiones de venta por turno");

                Application.DoEvents();

                // The buttons are disabled so a second run cannot start while the worker is busy.
                // RunWorkerAsync must come before ShowDialog, because ShowDialog blocks until
                // bW_RunWorkerCompleted closes the dialog.
                btnExcel.Enabled = btnPDF.Enabled = false;
                bW.RunWorkerAsync();
                dlg.ShowDialog();
            }
            catch (Exception)
            {
                // Rethrows to getXML, which shows the message.
                throw;
            }
        }

        /// <summary>
        /// Pumps the message queue each time the extractor reports a processed row.
        /// </summary>
        private void ext_RowProcessed(object sender, talnoza.Data.Commands.Runtime.RowProcessedEventArgs e)
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Deletes the placeholder left by GetTempFileName and ignores any failure, because the PDF
        /// has already been written.
        /// </summary>
        private void CleanFile(string path)
        {
            try
            {
                System.IO.File.Delete(path);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Converts the assembly's CodeBase URI into a local folder, unescaping sequences such as
        /// %20. xmlSQL.xml is loaded from this folder.
        /// </summary>
        string AssemblyDirectory
        {
            get
            {
                string codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return System.IO.Path.GetDirectoryName(path);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void bW_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The extractor runs the xmlSQL.xml template against the driver's SQL Server engine,
            // filling it from dic and returning SQL Server XML text. An exception thrown here
            // reaches bW_RunWorkerCompleted as e.Error.
            Result = ext.Execute((talnoza.Data.DataAccess.Engine)((talnoza.Data.SQLSvrAdapter.SQLSvrAccess)this.main.Driver.Access).DBEngine, System.IO.Path.Combine(AssemblyDirectory, "xmlSQL.xml"), talnoza.Data.Commands.Models.ResultSetModel.OutputFormat.Microsoft_SQL_Server_2000_XML, dic);
        }

        /// <summary>
        /// Buttons are re-enabled and the loading dialog is closed first, so the form is usable
        /// again whether the run failed or succeeded. A failure only shows its message and produces
        /// no file.
        /// </summary>
        private void bW_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            btnExcel.Enabled = btnPDF.Enabled = true;
            dlg.Close();
            if (e.Error != null)
            {
                PrintError(e.Error.Message);
                return;
            }

            if (main.Debug) MessageBox.Show(Result);
            switch (FormatoSalida)
            {
                case Output.PDF:
                    GenerarPDF();
                    break;
                case Output.Excel:
                    GenerarExcel();
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
