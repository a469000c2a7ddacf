namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    partial class dlgProrrateoPolizaManual
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_CC = new System.Windows.Forms.TextBox();
            this.btn_buscarCC = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.radio_sumaDebe = new System.Windows.Forms.RadioButton();
            this.radio_sumaHaber = new System.Windows.Forms.RadioButton();
            this.radioDebeCta = new System.Windows.Forms.RadioButton();
            this.radio_HaberCta = new System.Windows.Forms.RadioButton();
            this.cmb_debeCta = new System.Windows.Forms.ComboBox();
            this.cmb_HaberCta = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_monto = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_configuracion = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_aplicarA = new System.Windows.Forms.ComboBox();
            this.dgv_Departamentos = new System.Windows.Forms.DataGridView();
            this.departamentos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.porcentaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saldo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_aceptar = new System.Windows.Forms.Button();
            this.btn_cancelar = new System.Windows.Forms.Button();
            this.btn_asignarPorcentaje = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Departamentos)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cuenta";
            // 
            // txt_CC
            // 
            this.txt_CC.Enabled = false;
            this.txt_CC.Location = new System.Drawing.Point(68, 22);
            this.txt_CC.Name = "txt_CC";
            this.txt_CC.Size = new System.Drawing.Size(230, 20);
            this.txt_CC.TabIndex = 1;
            // 
            // btn_buscarCC
            // 
            this.btn_buscarCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_buscarCC.Location = new System.Drawing.Point(345, 16);
            this.btn_buscarCC.Name = "btn_buscarCC";
            this.btn_buscarCC.Size = new System.Drawing.Size(56, 31);
            this.btn_buscarCC.TabIndex = 2;
            this.btn_buscarCC.Text = "Buscar";
            this.btn_buscarCC.UseVisualStyleBackColor = true;
            this.btn_buscarCC.Click += new System.EventHandler(this.btn_buscarCC_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(201, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Seleccione origen del monto a prorratear:";
            // 
            // radio_sumaDebe
            // 
            this.radio_sumaDebe.AutoSize = true;
            this.radio_sumaDebe.Checked = true;
            this.radio_sumaDebe.Location = new System.Drawing.Point(38, 91);
            this.radio_sumaDebe.Name = "radio_sumaDebe";
            this.radio_sumaDebe.Size = new System.Drawing.Size(96, 17);
            this.radio_sumaDebe.TabIndex = 4;
            this.radio_sumaDebe.TabStop = true;
            this.radio_sumaDebe.Text = "Suma del debe";
            this.radio_sumaDebe.UseVisualStyleBackColor = true;
            this.radio_sumaDebe.CheckedChanged += new System.EventHandler(this.radio_sumaDebe_CheckedChanged);
            // 
            // radio_sumaHaber
            // 
            this.radio_sumaHaber.AutoSize = true;
            this.radio_sumaHaber.Location = new System.Drawing.Point(38, 114);
            this.radio_sumaHaber.Name = "radio_sumaHaber";
            this.radio_sumaHaber.Size = new System.Drawing.Size(99, 17);
            this.radio_sumaHaber.TabIndex = 5;
            this.radio_sumaHaber.Text = "Suma del haber";
            this.radio_sumaHaber.UseVisualStyleBackColor = true;
            this.radio_sumaHaber.CheckedChanged += new System.EventHandler(this.radio_sumaHaber_CheckedChanged);
            // 
            // radioDebeCta
            // 
            this.radioDebeCta.AutoSize = true;
            this.radioDebeCta.Location = new System.Drawing.Point(38, 137);
            this.radioDebeCta.Name = "radioDebeCta";
            this.radioDebeCta.Size = new System.Drawing.Size(126, 17);
            this.radioDebeCta.TabIndex = 6;
            this.radioDebeCta.Text = "Debe de una cuenta:";
            this.radioDebeCta.UseVisualStyleBackColor = true;
            this.radioDebeCta.CheckedChanged += new System.EventHandler(this.radioDebeCta_CheckedChanged);
            // 
            // radio_HaberCta
            // 
            this.radio_HaberCta.AutoSize = true;
            this.radio_HaberCta.Location = new System.Drawing.Point(38, 160);
            this.radio_HaberCta.Name = "radio_HaberCta";
            this.radio_HaberCta.Size = new System.Drawing.Size(129, 17);
            this.radio_HaberCta.TabIndex = 7;
            this.radio_HaberCta.Text = "Haber de una cuenta:";
            this.radio_HaberCta.UseVisualStyleBackColor = true;
            this.radio_HaberCta.CheckedChanged += new System.EventHandler(this.radio_HaberCta_CheckedChanged);
            // 
            // cmb_debeCta
            // 
            this.cmb_debeCta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_debeCta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_debeCta.Enabled = false;
            this.cmb_debeCta.FormattingEnabled = true;
            this.cmb_debeCta.Location = new System.Drawing.Point(170, 136);
            this.cmb_debeCta.Name = "cmb_debeCta";
            this.cmb_debeCta.Size = new System.Drawing.Size(231, 21);
            this.cmb_debeCta.TabIndex = 8;
            this.cmb_debeCta.SelectedIndexChanged += new System.EventHandler(this.cmb_debeCta_SelectedIndexChanged);
            // 
            // cmb_HaberCta
            // 
            this.cmb_HaberCta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_HaberCta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_HaberCta.Enabled = false;
            this.cmb_HaberCta.FormattingEnabled = true;
            this.cmb_HaberCta.Location = new System.Drawing.Point(170, 159);
            this.cmb_HaberCta.Name = "cmb_HaberCta";
            this.cmb_HaberCta.Size = new System.Drawing.Size(231, 21);
            this.cmb_HaberCta.TabIndex = 8;
            this.cmb_HaberCta.SelectedIndexChanged += new System.EventHandler(this.cmb_HaberCta_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Monto:";
            // 
            // txt_monto
            // 
            this.txt_monto.Location = new System.Drawing.Point(170, 188);
            this.txt_monto.Name = "txt_monto";
            this.txt_monto.Size = new System.Drawing.Size(140, 20);
            this.txt_monto.TabIndex = 10;
            this.txt_monto.TextChanged += new System.EventHandler(this.txt_monto_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 214);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Configuración del prorrateo:";
            // 
            // cmb_configuracion
            // 
            this.cmb_configuracion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_configuracion.FormattingEnabled = true;
            this.cmb_configuracion.Location = new System.Drawing.Point(170, 210);
            this.cmb_configuracion.Name = "cmb_configuracion";
            this.cmb_configuracion.Size = new System.Drawing.Size(140, 21);
            this.cmb_configuracion.TabIndex = 12;
            this.cmb_configuracion.SelectedIndexChanged += new System.EventHandler(this.cmb_configuracion_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 236);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Aplicar importe al:";
            // 
            // cmb_aplicarA
            // 
            this.cmb_aplicarA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_aplicarA.FormattingEnabled = true;
            this.cmb_aplicarA.Location = new System.Drawing.Point(170, 232);
            this.cmb_aplicarA.Name = "cmb_aplicarA";
            this.cmb_aplicarA.Size = new System.Drawing.Size(140, 21);
            this.cmb_aplicarA.TabIndex = 14;
            // 
            // dgv_Departamentos
            // 
            this.dgv_Departamentos.AllowUserToAddRows = false;
            this.dgv_Departamentos.AllowUserToDeleteRows = false;
            this.dgv_Departamentos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Departamentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Departamentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.departamentos,
            this.porcentaje,
            this.importe,
            this.saldo});
            this.dgv_Departamentos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_Departamentos.Location = new System.Drawing.Point(8, 269);
            this.dgv_Departamentos.Name = "dgv_Departamentos";
            this.dgv_Departamentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_Departamentos.Size = new System.Drawing.Size(388, 229);
            this.dgv_Departamentos.TabIndex = 15;
            this.dgv_Departamentos.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Departamentos_CellValueChanged);
            this.dgv_Departamentos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_Departamentos_EditingControlShowing);
            this.dgv_Departamentos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgv_Departamentos_KeyPress);
            // 
            // departamentos
            // 
            this.departamentos.FillWeight = 81.68924F;
            this.departamentos.HeaderText = "Departamentos";
            this.departamentos.Name = "departamentos";
            this.departamentos.ReadOnly = true;
            // 
            // porcentaje
            // 
            this.porcentaje.FillWeight = 60F;
            this.porcentaje.HeaderText = "%";
            this.porcentaje.Name = "porcentaje";
            // 
            // importe
            // 
            this.importe.FillWeight = 111.7118F;
            this.importe.HeaderText = "Importe";
            this.importe.Name = "importe";
            // 
            // saldo
            // 
            this.saldo.HeaderText = "Saldo";
            this.saldo.Name = "saldo";
            this.saldo.ReadOnly = true;
            this.saldo.Visible = false;
            // 
            // btn_aceptar
            // 
            this.btn_aceptar.Location = new System.Drawing.Point(236, 504);
            this.btn_aceptar.Name = "btn_aceptar";
            this.btn_aceptar.Size = new System.Drawing.Size(77, 24);
            this.btn_aceptar.TabIndex = 16;
            this.btn_aceptar.Text = "Aceptar";
            this.btn_aceptar.UseVisualStyleBackColor = true;
            this.btn_aceptar.Click += new System.EventHandler(this.btn_aceptar_Click);
            // 
            // btn_cancelar
            // 
            this.btn_cancelar.Location = new System.Drawing.Point(319, 504);
            this.btn_cancelar.Name = "btn_cancelar";
            this.btn_cancelar.Size = new System.Drawing.Size(77, 24);
            this.btn_cancelar.TabIndex = 16;
            this.btn_cancelar.Text = "Cancelar";
            this.btn_cancelar.UseVisualStyleBackColor = true;
            this.btn_cancelar.Click += new System.EventHandler(this.btn_cancelar_Click);
            // 
            // btn_asignarPorcentaje
            // 
            this.btn_asignarPorcentaje.Location = new System.Drawing.Point(8, 505);
            this.btn_asignarPorcentaje.Name = "btn_asignarPorcentaje";
            this.btn_asignarPorcentaje.Size = new System.Drawing.Size(150, 23);
            this.btn_asignarPorcentaje.TabIndex = 17;
            this.btn_asignarPorcentaje.Text = "Asignar automáticamente";
            this.btn_asignarPorcentaje.UseVisualStyleBackColor = true;
            this.btn_asignarPorcentaje.Click += new System.EventHandler(this.button1_Click);
            // 
            // dlgProrrateoPolizaManual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 540);
            this.Controls.Add(this.btn_asignarPorcentaje);
            this.Controls.Add(this.btn_cancelar);
            this.Controls.Add(this.btn_aceptar);
            this.Controls.Add(this.dgv_Departamentos);
            this.Controls.Add(this.cmb_aplicarA);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_configuracion);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_monto);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_HaberCta);
            this.Controls.Add(this.cmb_debeCta);
            this.Controls.Add(this.radio_HaberCta);
            this.Controls.Add(this.radioDebeCta);
            this.Controls.Add(this.radio_sumaHaber);
            this.Controls.Add(this.radio_sumaDebe);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_buscarCC);
            this.Controls.Add(this.txt_CC);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgProrrateoPolizaManual";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prorrateo";
            this.Load += new System.EventHandler(this.dlgProrrateoPolizaManual_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Departamentos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_CC;
        private System.Windows.Forms.Button btn_buscarCC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radio_sumaDebe;
        private System.Windows.Forms.RadioButton radio_sumaHaber;
        private System.Windows.Forms.RadioButton radioDebeCta;
        private System.Windows.Forms.RadioButton radio_HaberCta;
        private System.Windows.Forms.ComboBox cmb_debeCta;
        private System.Windows.Forms.ComboBox cmb_HaberCta;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_monto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_configuracion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_aplicarA;
        private System.Windows.Forms.DataGridView dgv_Departamentos;
        private System.Windows.Forms.Button btn_aceptar;
        private System.Windows.Forms.Button btn_cancelar;
        private System.Windows.Forms.DataGridViewTextBoxColumn departamentos;
        private System.Windows.Forms.DataGridViewTextBoxColumn porcentaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn importe;
        private System.Windows.Forms.DataGridViewTextBoxColumn saldo;
        private System.Windows.Forms.Button btn_asignarPorcentaje;
    }
}
