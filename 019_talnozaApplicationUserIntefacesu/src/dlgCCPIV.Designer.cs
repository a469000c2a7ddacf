namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    partial class dlgCCPIV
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgCCPIV));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCConsumo = new System.Windows.Forms.ComboBox();
            this.txtCuenta = new System.Windows.Forms.TextBox();
            this.chkGrupo = new System.Windows.Forms.CheckBox();
            this.panelSGrupo = new System.Windows.Forms.Panel();
            this.btnGuardarSG = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDepartamento = new System.Windows.Forms.ComboBox();
            this.btnBusqueda = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.panelGrupo = new System.Windows.Forms.Panel();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lstGrupoProductos = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbDepartamentogrupo = new System.Windows.Forms.ComboBox();
            this.btnBusqueda2 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCuentaGrupo = new System.Windows.Forms.TextBox();
            this.btnSalir = new System.Windows.Forms.Button();
            this.panelSGrupo.SuspendLayout();
            this.panelGrupo.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Centro de consumo:";
            // 
            // cmbCConsumo
            // 
            this.cmbCConsumo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCConsumo.FormattingEnabled = true;
            this.cmbCConsumo.Location = new System.Drawing.Point(105, 11);
            this.cmbCConsumo.Name = "cmbCConsumo";
            this.cmbCConsumo.Size = new System.Drawing.Size(274, 21);
            this.cmbCConsumo.TabIndex = 1;
            this.cmbCConsumo.SelectedValueChanged += new System.EventHandler(this.cmbCConsumo_SelectedValueChanged);
            // 
            // txtCuenta
            // 
            this.txtCuenta.Location = new System.Drawing.Point(111, 34);
            this.txtCuenta.Name = "txtCuenta";
            this.txtCuenta.ReadOnly = true;
            this.txtCuenta.Size = new System.Drawing.Size(220, 20);
            this.txtCuenta.TabIndex = 0;
            this.txtCuenta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCuenta_KeyPress);
            // 
            // chkGrupo
            // 
            this.chkGrupo.AutoSize = true;
            this.chkGrupo.Location = new System.Drawing.Point(12, 49);
            this.chkGrupo.Name = "chkGrupo";
            this.chkGrupo.Size = new System.Drawing.Size(176, 17);
            this.chkGrupo.TabIndex = 3;
            this.chkGrupo.Text = "Cuenta por grupo de productos.";
            this.chkGrupo.UseVisualStyleBackColor = true;
            this.chkGrupo.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panelSGrupo
            // 
            this.panelSGrupo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSGrupo.Controls.Add(this.btnGuardarSG);
            this.panelSGrupo.Controls.Add(this.label3);
            this.panelSGrupo.Controls.Add(this.cmbDepartamento);
            this.panelSGrupo.Controls.Add(this.btnBusqueda);
            this.panelSGrupo.Controls.Add(this.label2);
            this.panelSGrupo.Controls.Add(this.txtCuenta);
            this.panelSGrupo.Location = new System.Drawing.Point(12, 78);
            this.panelSGrupo.Name = "panelSGrupo";
            this.panelSGrupo.Size = new System.Drawing.Size(367, 144);
            this.panelSGrupo.TabIndex = 4;
            // 
            // btnGuardarSG
            // 
            this.btnGuardarSG.BackColor = System.Drawing.Color.Gainsboro;
            this.btnGuardarSG.Location = new System.Drawing.Point(285, 116);
            this.btnGuardarSG.Name = "btnGuardarSG";
            this.btnGuardarSG.Size = new System.Drawing.Size(75, 23);
            this.btnGuardarSG.TabIndex = 12;
            this.btnGuardarSG.Text = "Guardar";
            this.btnGuardarSG.UseVisualStyleBackColor = false;
            this.btnGuardarSG.Click += new System.EventHandler(this.btnGuardarSG_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Departamento:";
            // 
            // cmbDepartamento
            // 
            this.cmbDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepartamento.FormattingEnabled = true;
            this.cmbDepartamento.Location = new System.Drawing.Point(111, 66);
            this.cmbDepartamento.Name = "cmbDepartamento";
            this.cmbDepartamento.Size = new System.Drawing.Size(220, 21);
            this.cmbDepartamento.TabIndex = 1;
            // 
            // btnBusqueda
            // 
            this.btnBusqueda.BackColor = System.Drawing.Color.Gainsboro;
            this.btnBusqueda.Image = ((System.Drawing.Image)(resources.GetObject("btnBusqueda.Image")));
            this.btnBusqueda.Location = new System.Drawing.Point(334, 32);
            this.btnBusqueda.Name = "btnBusqueda";
            this.btnBusqueda.Size = new System.Drawing.Size(27, 24);
            this.btnBusqueda.TabIndex = 5;
            this.btnBusqueda.UseVisualStyleBackColor = false;
            this.btnBusqueda.Click += new System.EventHandler(this.btnBusqueda_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Cuentas de ingreso:";
            // 
            // panelGrupo
            // 
            this.panelGrupo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGrupo.Controls.Add(this.btnGuardar);
            this.panelGrupo.Controls.Add(this.btnAceptar);
            this.panelGrupo.Controls.Add(this.btnModificar);
            this.panelGrupo.Controls.Add(this.btnEliminar);
            this.panelGrupo.Controls.Add(this.label7);
            this.panelGrupo.Controls.Add(this.lstGrupoProductos);
            this.panelGrupo.Controls.Add(this.label4);
            this.panelGrupo.Controls.Add(this.cmbDepartamentogrupo);
            this.panelGrupo.Controls.Add(this.btnBusqueda2);
            this.panelGrupo.Controls.Add(this.label5);
            this.panelGrupo.Controls.Add(this.txtCuentaGrupo);
            this.panelGrupo.Location = new System.Drawing.Point(12, 70);
            this.panelGrupo.Name = "panelGrupo";
            this.panelGrupo.Size = new System.Drawing.Size(367, 227);
            this.panelGrupo.TabIndex = 8;
            // 
            // btnGuardar
            // 
            this.btnGuardar.BackColor = System.Drawing.Color.Gainsboro;
            this.btnGuardar.Location = new System.Drawing.Point(288, 199);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 23);
            this.btnGuardar.TabIndex = 11;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = false;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.AutoSize = true;
            this.btnAceptar.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAceptar.Location = new System.Drawing.Point(168, 3);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(54, 23);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "&Agregar";
            this.btnAceptar.UseVisualStyleBackColor = false;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnModificar
            // 
            this.btnModificar.AutoSize = true;
            this.btnModificar.BackColor = System.Drawing.Color.Gainsboro;
            this.btnModificar.Location = new System.Drawing.Point(228, 3);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(60, 23);
            this.btnModificar.TabIndex = 1;
            this.btnModificar.Text = "&Modificar";
            this.btnModificar.UseVisualStyleBackColor = false;
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.AutoSize = true;
            this.btnEliminar.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEliminar.Location = new System.Drawing.Point(294, 3);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(53, 23);
            this.btnEliminar.TabIndex = 2;
            this.btnEliminar.Text = "&Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = false;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Grupo de productos:";
            // 
            // lstGrupoProductos
            // 
            this.lstGrupoProductos.FormattingEnabled = true;
            this.lstGrupoProductos.Location = new System.Drawing.Point(4, 30);
            this.lstGrupoProductos.Name = "lstGrupoProductos";
            this.lstGrupoProductos.Size = new System.Drawing.Size(357, 108);
            this.lstGrupoProductos.TabIndex = 3;
            this.lstGrupoProductos.SelectedValueChanged += new System.EventHandler(this.lstGrupoProductos_SelectedValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Departamento:";
            // 
            // cmbDepartamentogrupo
            // 
            this.cmbDepartamentogrupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepartamentogrupo.FormattingEnabled = true;
            this.cmbDepartamentogrupo.Location = new System.Drawing.Point(111, 172);
            this.cmbDepartamentogrupo.Name = "cmbDepartamentogrupo";
            this.cmbDepartamentogrupo.Size = new System.Drawing.Size(220, 21);
            this.cmbDepartamentogrupo.TabIndex = 6;
            // 
            // btnBusqueda2
            // 
            this.btnBusqueda2.BackColor = System.Drawing.Color.Gainsboro;
            this.btnBusqueda2.Image = ((System.Drawing.Image)(resources.GetObject("btnBusqueda2.Image")));
            this.btnBusqueda2.Location = new System.Drawing.Point(336, 143);
            this.btnBusqueda2.Name = "btnBusqueda2";
            this.btnBusqueda2.Size = new System.Drawing.Size(27, 23);
            this.btnBusqueda2.TabIndex = 5;
            this.btnBusqueda2.UseVisualStyleBackColor = false;
            this.btnBusqueda2.Click += new System.EventHandler(this.btnBusqueda2_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Cuentas de ingreso:";
            // 
            // txtCuentaGrupo
            // 
            this.txtCuentaGrupo.Location = new System.Drawing.Point(111, 145);
            this.txtCuentaGrupo.Name = "txtCuentaGrupo";
            this.txtCuentaGrupo.ReadOnly = true;
            this.txtCuentaGrupo.Size = new System.Drawing.Size(220, 20);
            this.txtCuentaGrupo.TabIndex = 5;
            this.txtCuentaGrupo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCuentaGrupo_KeyPress);
            // 
            // btnSalir
            // 
            this.btnSalir.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSalir.Location = new System.Drawing.Point(301, 303);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(75, 23);
            this.btnSalir.TabIndex = 10;
            this.btnSalir.Text = "Salir";
            this.btnSalir.UseVisualStyleBackColor = false;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // dlgCCPIV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(385, 328);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.panelGrupo);
            this.Controls.Add(this.panelSGrupo);
            this.Controls.Add(this.chkGrupo);
            this.Controls.Add(this.cmbCConsumo);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "dlgCCPIV";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cuentas contables para pólizas  de ingreso por ventas.";
            this.Load += new System.EventHandler(this.dlgCCPIV_Load);
            this.panelSGrupo.ResumeLayout(false);
            this.panelSGrupo.PerformLayout();
            this.panelGrupo.ResumeLayout(false);
            this.panelGrupo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCConsumo;
        private System.Windows.Forms.TextBox txtCuenta;
        private System.Windows.Forms.CheckBox chkGrupo;
        private System.Windows.Forms.Panel panelSGrupo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbDepartamento;
        private System.Windows.Forms.Button btnBusqueda;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelGrupo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbDepartamentogrupo;
        private System.Windows.Forms.Button btnBusqueda2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCuentaGrupo;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListBox lstGrupoProductos;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnModificar;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnGuardarSG;
    }
}
