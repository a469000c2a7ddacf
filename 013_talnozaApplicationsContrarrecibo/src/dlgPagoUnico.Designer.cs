namespace talnoza.Applications.Contrarrecibos.UInterface
{
    partial class dlgPagoUnico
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
            this.cmb_Cuenta = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_Categoria = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_TipoEgreso = new System.Windows.Forms.ComboBox();
            this.lbl_Referencia = new System.Windows.Forms.Label();
            this.txt_NoCheque = new System.Windows.Forms.TextBox();
            this.DT_FechaAplicacion = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Importe = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_aceptar = new System.Windows.Forms.Button();
            this.btn_cancelar = new System.Windows.Forms.Button();
            this.txt_Proveedor = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cmb_Cuenta
            // 
            this.cmb_Cuenta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Cuenta.FormattingEnabled = true;
            this.cmb_Cuenta.Location = new System.Drawing.Point(12, 27);
            this.cmb_Cuenta.Name = "cmb_Cuenta";
            this.cmb_Cuenta.Size = new System.Drawing.Size(280, 21);
            this.cmb_Cuenta.TabIndex = 0;
            this.cmb_Cuenta.SelectedIndexChanged += new System.EventHandler(this.cmb_Cuenta_SelectedIndexChanged_1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Cuenta:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Proveedor:";
            // 
            // cmb_Categoria
            // 
            this.cmb_Categoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Categoria.FormattingEnabled = true;
            this.cmb_Categoria.Location = new System.Drawing.Point(12, 114);
            this.cmb_Categoria.Name = "cmb_Categoria";
            this.cmb_Categoria.Size = new System.Drawing.Size(280, 21);
            this.cmb_Categoria.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Categoría:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(311, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Tipo de egreso:";
            // 
            // cmb_TipoEgreso
            // 
            this.cmb_TipoEgreso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_TipoEgreso.FormattingEnabled = true;
            this.cmb_TipoEgreso.Location = new System.Drawing.Point(311, 27);
            this.cmb_TipoEgreso.Name = "cmb_TipoEgreso";
            this.cmb_TipoEgreso.Size = new System.Drawing.Size(184, 21);
            this.cmb_TipoEgreso.TabIndex = 7;
            // 
            // lbl_Referencia
            // 
            this.lbl_Referencia.AutoSize = true;
            this.lbl_Referencia.Location = new System.Drawing.Point(311, 53);
            this.lbl_Referencia.Name = "lbl_Referencia";
            this.lbl_Referencia.Size = new System.Drawing.Size(82, 13);
            this.lbl_Referencia.TabIndex = 8;
            this.lbl_Referencia.Text = "No. de Cheque:";
            // 
            // txt_NoCheque
            // 
            this.txt_NoCheque.Location = new System.Drawing.Point(311, 71);
            this.txt_NoCheque.Name = "txt_NoCheque";
            this.txt_NoCheque.Size = new System.Drawing.Size(183, 20);
            this.txt_NoCheque.TabIndex = 9;
            // 
            // DT_FechaAplicacion
            // 
            this.DT_FechaAplicacion.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DT_FechaAplicacion.Location = new System.Drawing.Point(311, 114);
            this.DT_FechaAplicacion.Name = "DT_FechaAplicacion";
            this.DT_FechaAplicacion.Size = new System.Drawing.Size(184, 20);
            this.DT_FechaAplicacion.TabIndex = 10;
            this.DT_FechaAplicacion.ValueChanged += new System.EventHandler(this.DT_FechaAplicacion_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(311, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Fecha de aplicación;";
            // 
            // txt_Importe
            // 
            this.txt_Importe.Enabled = false;
            this.txt_Importe.Location = new System.Drawing.Point(311, 157);
            this.txt_Importe.Name = "txt_Importe";
            this.txt_Importe.Size = new System.Drawing.Size(184, 20);
            this.txt_Importe.TabIndex = 12;
            this.txt_Importe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(311, 139);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Importe";
            // 
            // btn_aceptar
            // 
            this.btn_aceptar.Location = new System.Drawing.Point(312, 198);
            this.btn_aceptar.Name = "btn_aceptar";
            this.btn_aceptar.Size = new System.Drawing.Size(90, 28);
            this.btn_aceptar.TabIndex = 14;
            this.btn_aceptar.Text = "Aceptar";
            this.btn_aceptar.UseVisualStyleBackColor = true;
            this.btn_aceptar.Click += new System.EventHandler(this.btn_aceptar_Click);
            // 
            // btn_cancelar
            // 
            this.btn_cancelar.Location = new System.Drawing.Point(408, 198);
            this.btn_cancelar.Name = "btn_cancelar";
            this.btn_cancelar.Size = new System.Drawing.Size(90, 28);
            this.btn_cancelar.TabIndex = 14;
            this.btn_cancelar.Text = "Cancelar";
            this.btn_cancelar.UseVisualStyleBackColor = true;
            this.btn_cancelar.Click += new System.EventHandler(this.btn_cancelar_Click);
            // 
            // txt_Proveedor
            // 
            this.txt_Proveedor.Enabled = false;
            this.txt_Proveedor.Location = new System.Drawing.Point(12, 74);
            this.txt_Proveedor.Name = "txt_Proveedor";
            this.txt_Proveedor.Size = new System.Drawing.Size(287, 20);
            this.txt_Proveedor.TabIndex = 15;
            // 
            // dlgPagoUnico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 243);
            this.Controls.Add(this.txt_Proveedor);
            this.Controls.Add(this.btn_cancelar);
            this.Controls.Add(this.btn_aceptar);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_Importe);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.DT_FechaAplicacion);
            this.Controls.Add(this.txt_NoCheque);
            this.Controls.Add(this.lbl_Referencia);
            this.Controls.Add(this.cmb_TipoEgreso);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_Categoria);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_Cuenta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgPagoUnico";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pagar contrarrecibo";
            this.Load += new System.EventHandler(this.dlgPagoUnico_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_Referencia;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_aceptar;
        private System.Windows.Forms.Button btn_cancelar;
        public System.Windows.Forms.ComboBox cmb_Cuenta;
        public System.Windows.Forms.ComboBox cmb_Categoria;
        public System.Windows.Forms.ComboBox cmb_TipoEgreso;
        public System.Windows.Forms.TextBox txt_NoCheque;
        public System.Windows.Forms.DateTimePicker DT_FechaAplicacion;
        public System.Windows.Forms.TextBox txt_Importe;
        private System.Windows.Forms.TextBox txt_Proveedor;
    }
}
