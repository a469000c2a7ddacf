namespace talnoza.Application.UserIntefaces.uiCCgestionPoliza
{
    partial class dlgConfigProrrateoCCDep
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgConfigProrrateoCCDep));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCategoria = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.rBFijo = new System.Windows.Forms.RadioButton();
            this.rBAcumulado = new System.Windows.Forms.RadioButton();
            this.rBAnterior = new System.Windows.Forms.RadioButton();
            this.dGrid = new System.Windows.Forms.DataGridView();
            this.Departamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Porcentaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cuenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ICuenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDepartamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbImporte = new System.Windows.Forms.ComboBox();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.lstCuentas = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnQuitar = new System.Windows.Forms.Button();
            this.btn_asignarPorcentaje = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nombre:";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new System.Drawing.Point(66, 10);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(167, 20);
            this.txtDescripcion.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(256, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Categoría:";
            // 
            // cmbCategoria
            // 
            this.cmbCategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategoria.FormattingEnabled = true;
            this.cmbCategoria.Location = new System.Drawing.Point(319, 10);
            this.cmbCategoria.Name = "cmbCategoria";
            this.cmbCategoria.Size = new System.Drawing.Size(215, 21);
            this.cmbCategoria.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Cuentas:";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.Location = new System.Drawing.Point(377, 35);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Agregar";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.Location = new System.Drawing.Point(459, 34);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Quitar";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // rBFijo
            // 
            this.rBFijo.AutoSize = true;
            this.rBFijo.Location = new System.Drawing.Point(19, 167);
            this.rBFijo.Name = "rBFijo";
            this.rBFijo.Size = new System.Drawing.Size(189, 17);
            this.rBFijo.TabIndex = 6;
            this.rBFijo.TabStop = true;
            this.rBFijo.Text = "Aplicar prorrateo por porcentaje fijo";
            this.rBFijo.UseVisualStyleBackColor = true;
            this.rBFijo.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // rBAcumulado
            // 
            this.rBAcumulado.AutoSize = true;
            this.rBAcumulado.Location = new System.Drawing.Point(19, 191);
            this.rBAcumulado.Name = "rBAcumulado";
            this.rBAcumulado.Size = new System.Drawing.Size(252, 17);
            this.rBAcumulado.TabIndex = 7;
            this.rBAcumulado.TabStop = true;
            this.rBAcumulado.Text = "Aplicar prorrateo en función al saldo acumulado ";
            this.rBAcumulado.UseVisualStyleBackColor = true;
            this.rBAcumulado.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // rBAnterior
            // 
            this.rBAnterior.AutoSize = true;
            this.rBAnterior.Location = new System.Drawing.Point(19, 215);
            this.rBAnterior.Name = "rBAnterior";
            this.rBAnterior.Size = new System.Drawing.Size(287, 17);
            this.rBAnterior.TabIndex = 8;
            this.rBAnterior.TabStop = true;
            this.rBAnterior.Text = "Aplicar prorrateo en función al saldo del periodo anterior";
            this.rBAnterior.UseVisualStyleBackColor = true;
            this.rBAnterior.CheckedChanged += new System.EventHandler(this.rBAnterior_CheckedChanged);
            // 
            // dGrid
            // 
            this.dGrid.AllowUserToAddRows = false;
            this.dGrid.AllowUserToDeleteRows = false;
            this.dGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Departamento,
            this.Porcentaje,
            this.Cuenta,
            this.btn,
            this.ICuenta,
            this.IDepartamento});
            this.dGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGrid.Location = new System.Drawing.Point(19, 239);
            this.dGrid.MultiSelect = false;
            this.dGrid.Name = "dGrid";
            this.dGrid.Size = new System.Drawing.Size(515, 191);
            this.dGrid.TabIndex = 9;
            this.dGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid_CellContentClick);
            this.dGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid_CellValueChanged);
            this.dGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGrid_EditingControlShowing);
            this.dGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGrid_RowEnter);
            this.dGrid.Click += new System.EventHandler(this.dGrid_Click);
            // 
            // Departamento
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.Departamento.DefaultCellStyle = dataGridViewCellStyle1;
            this.Departamento.Frozen = true;
            this.Departamento.HeaderText = "Departamento";
            this.Departamento.Name = "Departamento";
            this.Departamento.ReadOnly = true;
            this.Departamento.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Departamento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Departamento.Width = 150;
            // 
            // Porcentaje
            // 
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = "0";
            this.Porcentaje.DefaultCellStyle = dataGridViewCellStyle2;
            this.Porcentaje.Frozen = true;
            this.Porcentaje.HeaderText = "% prorrateo";
            this.Porcentaje.Name = "Porcentaje";
            this.Porcentaje.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Porcentaje.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Porcentaje.Width = 60;
            // 
            // Cuenta
            // 
            this.Cuenta.Frozen = true;
            this.Cuenta.HeaderText = "Cuenta relacionada";
            this.Cuenta.Name = "Cuenta";
            this.Cuenta.ReadOnly = true;
            this.Cuenta.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Cuenta.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cuenta.Width = 225;
            // 
            // btn
            // 
            this.btn.Frozen = true;
            this.btn.HeaderText = "";
            this.btn.Name = "btn";
            this.btn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btn.UseColumnTextForButtonValue = true;
            this.btn.Width = 30;
            // 
            // ICuenta
            // 
            this.ICuenta.Frozen = true;
            this.ICuenta.HeaderText = "ICuenta";
            this.ICuenta.Name = "ICuenta";
            this.ICuenta.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ICuenta.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ICuenta.Visible = false;
            // 
            // IDepartamento
            // 
            this.IDepartamento.Frozen = true;
            this.IDepartamento.HeaderText = "IDepartamento";
            this.IDepartamento.Name = "IDepartamento";
            this.IDepartamento.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IDepartamento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IDepartamento.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 497);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Aplicar importe al:";
            // 
            // cmbImporte
            // 
            this.cmbImporte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImporte.FormattingEnabled = true;
            this.cmbImporte.Items.AddRange(new object[] {
            "Debe",
            "Haber"});
            this.cmbImporte.Location = new System.Drawing.Point(112, 494);
            this.cmbImporte.Name = "cmbImporte";
            this.cmbImporte.Size = new System.Drawing.Size(121, 21);
            this.cmbImporte.TabIndex = 10;
            this.cmbImporte.SelectedIndexChanged += new System.EventHandler(this.cmbImporte_SelectedIndexChanged);
            // 
            // btnCancelar
            // 
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelar.Location = new System.Drawing.Point(459, 492);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 12;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(378, 492);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 11;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lstCuentas
            // 
            this.lstCuentas.FormattingEnabled = true;
            this.lstCuentas.Location = new System.Drawing.Point(19, 63);
            this.lstCuentas.Name = "lstCuentas";
            this.lstCuentas.Size = new System.Drawing.Size(515, 95);
            this.lstCuentas.TabIndex = 13;
            this.lstCuentas.SelectedIndexChanged += new System.EventHandler(this.lstCuentas_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(414, 446);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Total:";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(448, 443);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(65, 20);
            this.txtTotal.TabIndex = 15;
            this.txtTotal.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(519, 446);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "%";
            // 
            // btnQuitar
            // 
            this.btnQuitar.Image = ((System.Drawing.Image)(resources.GetObject("btnQuitar.Image")));
            this.btnQuitar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuitar.Location = new System.Drawing.Point(459, 210);
            this.btnQuitar.Name = "btnQuitar";
            this.btnQuitar.Size = new System.Drawing.Size(75, 23);
            this.btnQuitar.TabIndex = 17;
            this.btnQuitar.Text = "Remover";
            this.btnQuitar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuitar.UseVisualStyleBackColor = true;
            this.btnQuitar.Click += new System.EventHandler(this.btnQuitar_Click);
            // 
            // btn_asignarPorcentaje
            // 
            this.btn_asignarPorcentaje.Location = new System.Drawing.Point(19, 443);
            this.btn_asignarPorcentaje.Name = "btn_asignarPorcentaje";
            this.btn_asignarPorcentaje.Size = new System.Drawing.Size(150, 23);
            this.btn_asignarPorcentaje.TabIndex = 18;
            this.btn_asignarPorcentaje.Text = "Asignar automáticamente";
            this.btn_asignarPorcentaje.UseVisualStyleBackColor = true;
            this.btn_asignarPorcentaje.Click += new System.EventHandler(this.button1_Click);
            // 
            // dlgConfigProrrateoCCDep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 527);
            this.Controls.Add(this.btn_asignarPorcentaje);
            this.Controls.Add(this.btnQuitar);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lstCuentas);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.cmbImporte);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dGrid);
            this.Controls.Add(this.rBAnterior);
            this.Controls.Add(this.rBAcumulado);
            this.Controls.Add(this.rBFijo);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbCategoria);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgConfigProrrateoCCDep";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración de prorrateo a cuenta contable departamental";
            this.Load += new System.EventHandler(this.dlgConfigProrrateoCCDep_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCategoria;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.RadioButton rBFijo;
        private System.Windows.Forms.RadioButton rBAcumulado;
        private System.Windows.Forms.RadioButton rBAnterior;
        private System.Windows.Forms.DataGridView dGrid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbImporte;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.ListBox lstCuentas;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnQuitar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Departamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Porcentaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cuenta;
        private System.Windows.Forms.DataGridViewButtonColumn btn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ICuenta;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDepartamento;
        private System.Windows.Forms.Button btn_asignarPorcentaje;
    }
}
