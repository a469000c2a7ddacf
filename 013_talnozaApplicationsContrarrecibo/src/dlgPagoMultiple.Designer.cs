namespace talnoza.Applications.Contrarrecibos.UInterface
{
    partial class dlgPagoMultiple
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv_contrarrecibos = new System.Windows.Forms.DataGridView();
            this.codProv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rfcProveedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proveedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaVenc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Importe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporteActual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cuenta = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cuenta.CellTemplate = new ReportesVentas.Marketing.CeldaLista();
            this.tipoEgreso = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tipoEgreso.CellTemplate = new ReportesVentas.Marketing.CeldaLista();
            this.referencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_aceptar = new System.Windows.Forms.Button();
            this.btn_cancelar = new System.Windows.Forms.Button();
            this.cmb_Cuenta = new System.Windows.Forms.ComboBox();
            this.cmb_TipoEgreso = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_NoCheque = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.chkCuentas = new System.Windows.Forms.CheckBox();
            this.chkTipo = new System.Windows.Forms.CheckBox();
            this.cmb_Categoria = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_contrarrecibos)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_contrarrecibos
            // 
            this.dgv_contrarrecibos.AllowUserToAddRows = false;
            this.dgv_contrarrecibos.AllowUserToDeleteRows = false;
            this.dgv_contrarrecibos.AllowUserToResizeRows = false;
            this.dgv_contrarrecibos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_contrarrecibos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_contrarrecibos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codProv,
            this.rfcProveedor,
            this.proveedor,
            this.folio,
            this.fecha,
            this.fechaVenc,
            this.Importe,
            this.colImporteActual,
            this.cuenta,
            this.tipoEgreso,
            this.referencia});
            this.dgv_contrarrecibos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_contrarrecibos.Location = new System.Drawing.Point(13, 69);
            this.dgv_contrarrecibos.Name = "dgv_contrarrecibos";
            this.dgv_contrarrecibos.Size = new System.Drawing.Size(1035, 338);
            this.dgv_contrarrecibos.TabIndex = 0;
            this.dgv_contrarrecibos.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_contrarrecibos_CellValueChanged);
            this.dgv_contrarrecibos.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_contrarrecibos_DataError);
            // 
            // codProv
            // 
            this.codProv.Frozen = true;
            this.codProv.HeaderText = "Código Proveedor";
            this.codProv.Name = "codProv";
            this.codProv.ReadOnly = true;
            this.codProv.Width = 70;
            // 
            // rfcProveedor
            // 
            this.rfcProveedor.Frozen = true;
            this.rfcProveedor.HeaderText = "RFC";
            this.rfcProveedor.Name = "rfcProveedor";
            this.rfcProveedor.ReadOnly = true;
            this.rfcProveedor.Width = 110;
            // 
            // proveedor
            // 
            this.proveedor.Frozen = true;
            this.proveedor.HeaderText = "Proveedor";
            this.proveedor.Name = "proveedor";
            this.proveedor.ReadOnly = true;
            this.proveedor.Width = 130;
            // 
            // folio
            // 
            this.folio.Frozen = true;
            this.folio.HeaderText = "Folio";
            this.folio.Name = "folio";
            this.folio.ReadOnly = true;
            this.folio.Width = 70;
            // 
            // fecha
            // 
            this.fecha.HeaderText = "Fecha";
            this.fecha.Name = "fecha";
            this.fecha.ReadOnly = true;
            // 
            // fechaVenc
            // 
            this.fechaVenc.HeaderText = "Fecha de Vencimiento";
            this.fechaVenc.Name = "fechaVenc";
            this.fechaVenc.ReadOnly = true;
            // 
            // Importe
            // 
            this.Importe.HeaderText = "Importe";
            this.Importe.Name = "Importe";
            this.Importe.ReadOnly = true;
            // 
            // colImporteActual
            // 
            this.colImporteActual.HeaderText = "Importe Actual";
            this.colImporteActual.Name = "colImporteActual";
            this.colImporteActual.ReadOnly = true;
            this.colImporteActual.Visible = false;
            // 
            // cuenta
            // 
            this.cuenta.AutoComplete = false;
            this.cuenta.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.cuenta.HeaderText = "Cuenta";
            this.cuenta.Name = "cuenta";
            // 
            // tipoEgreso
            // 
            this.tipoEgreso.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.tipoEgreso.HeaderText = "Tipo de egreso";
            this.tipoEgreso.Name = "tipoEgreso";
            // 
            // referencia
            // 
            this.referencia.HeaderText = "Referencia";
            this.referencia.Name = "referencia";
            this.referencia.Width = 110;
            // 
            // btn_aceptar
            // 
            this.btn_aceptar.Location = new System.Drawing.Point(890, 457);
            this.btn_aceptar.Name = "btn_aceptar";
            this.btn_aceptar.Size = new System.Drawing.Size(75, 23);
            this.btn_aceptar.TabIndex = 1;
            this.btn_aceptar.Text = "Aceptar";
            this.btn_aceptar.UseVisualStyleBackColor = true;
            this.btn_aceptar.Click += new System.EventHandler(this.btn_aceptar_Click);
            // 
            // btn_cancelar
            // 
            this.btn_cancelar.Location = new System.Drawing.Point(967, 457);
            this.btn_cancelar.Name = "btn_cancelar";
            this.btn_cancelar.Size = new System.Drawing.Size(81, 22);
            this.btn_cancelar.TabIndex = 2;
            this.btn_cancelar.Text = "Cancelar";
            this.btn_cancelar.UseVisualStyleBackColor = true;
            this.btn_cancelar.Click += new System.EventHandler(this.btn_cancelar_Click);
            // 
            // cmb_Cuenta
            // 
            this.cmb_Cuenta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Cuenta.FormattingEnabled = true;
            this.cmb_Cuenta.Location = new System.Drawing.Point(12, 41);
            this.cmb_Cuenta.Name = "cmb_Cuenta";
            this.cmb_Cuenta.Size = new System.Drawing.Size(141, 21);
            this.cmb_Cuenta.TabIndex = 3;
            // 
            // cmb_TipoEgreso
            // 
            this.cmb_TipoEgreso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_TipoEgreso.FormattingEnabled = true;
            this.cmb_TipoEgreso.Location = new System.Drawing.Point(167, 42);
            this.cmb_TipoEgreso.Name = "cmb_TipoEgreso";
            this.cmb_TipoEgreso.Size = new System.Drawing.Size(166, 21);
            this.cmb_TipoEgreso.TabIndex = 4;
            this.cmb_TipoEgreso.SelectedIndexChanged += new System.EventHandler(this.cmb_TipoEgreso_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Cuenta";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(167, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Tipo de egreso";
            // 
            // txt_NoCheque
            // 
            this.txt_NoCheque.Location = new System.Drawing.Point(373, 42);
            this.txt_NoCheque.Name = "txt_NoCheque";
            this.txt_NoCheque.Size = new System.Drawing.Size(84, 20);
            this.txt_NoCheque.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(371, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "No. de Cheque inicial";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(496, 39);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(93, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "Aplicar a todos";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkCuentas
            // 
            this.chkCuentas.AutoSize = true;
            this.chkCuentas.Location = new System.Drawing.Point(13, 1);
            this.chkCuentas.Name = "chkCuentas";
            this.chkCuentas.Size = new System.Drawing.Size(99, 17);
            this.chkCuentas.TabIndex = 10;
            this.chkCuentas.Text = "Aplicar cuentas";
            this.chkCuentas.UseVisualStyleBackColor = true;
            this.chkCuentas.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // chkTipo
            // 
            this.chkTipo.AutoSize = true;
            this.chkTipo.Location = new System.Drawing.Point(167, 1);
            this.chkTipo.Name = "chkTipo";
            this.chkTipo.Size = new System.Drawing.Size(128, 17);
            this.chkTipo.TabIndex = 11;
            this.chkTipo.Text = "Aplicar tipo de egreso";
            this.chkTipo.UseVisualStyleBackColor = true;
            this.chkTipo.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // cmb_Categoria
            // 
            this.cmb_Categoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Categoria.FormattingEnabled = true;
            this.cmb_Categoria.Location = new System.Drawing.Point(780, 430);
            this.cmb_Categoria.Name = "cmb_Categoria";
            this.cmb_Categoria.Size = new System.Drawing.Size(268, 21);
            this.cmb_Categoria.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(777, 414);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Categoría";
            // 
            // dlgPagoMultiple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 483);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_Categoria);
            this.Controls.Add(this.chkTipo);
            this.Controls.Add(this.chkCuentas);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_NoCheque);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_TipoEgreso);
            this.Controls.Add(this.cmb_Cuenta);
            this.Controls.Add(this.btn_cancelar);
            this.Controls.Add(this.btn_aceptar);
            this.Controls.Add(this.dgv_contrarrecibos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgPagoMultiple";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pagar contrarrecibos";
            this.Load += new System.EventHandler(this.dlgPagoMultiple_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_contrarrecibos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv_contrarrecibos;
        private System.Windows.Forms.Button btn_aceptar;
        private System.Windows.Forms.Button btn_cancelar;
        private System.Windows.Forms.ComboBox cmb_Cuenta;
        private System.Windows.Forms.ComboBox cmb_TipoEgreso;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_NoCheque;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox chkCuentas;
        private System.Windows.Forms.CheckBox chkTipo;
        private System.Windows.Forms.ComboBox cmb_Categoria;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn codProv;
        private System.Windows.Forms.DataGridViewTextBoxColumn rfcProveedor;
        private System.Windows.Forms.DataGridViewTextBoxColumn proveedor;
        private System.Windows.Forms.DataGridViewTextBoxColumn folio;
        private System.Windows.Forms.DataGridViewTextBoxColumn fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaVenc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Importe;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporteActual;
        private System.Windows.Forms.DataGridViewComboBoxColumn cuenta;
        private System.Windows.Forms.DataGridViewComboBoxColumn tipoEgreso;
        private System.Windows.Forms.DataGridViewTextBoxColumn referencia;
    }
}
