namespace ComVentasBI.Talnoza.UI.WinForms
{
    partial class ComparativaVentas
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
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
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTipo = new System.Windows.Forms.Label();
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.lblAnterior = new System.Windows.Forms.Label();
            this.dtpAnterior = new System.Windows.Forms.DateTimePicker();
            this.lblActual = new System.Windows.Forms.Label();
            this.dtpActual = new System.Windows.Forms.DateTimePicker();
            this.lblAnioAnterior = new System.Windows.Forms.Label();
            this.cmbAnioAnterior = new System.Windows.Forms.ComboBox();
            this.lblAnioActual = new System.Windows.Forms.Label();
            this.cmbAnioActual = new System.Windows.Forms.ComboBox();
            this.lblSemanaAnterior = new System.Windows.Forms.Label();
            this.numSemanaAnterior = new System.Windows.Forms.NumericUpDown();
            this.lblSemanaActual = new System.Windows.Forms.Label();
            this.numSemanaActual = new System.Windows.Forms.NumericUpDown();
            this.btnComparar = new System.Windows.Forms.Button();
            this.btnGuardarPorcentajes = new System.Windows.Forms.Button();
            this.lblPuntosVenta = new System.Windows.Forms.Label();
            this.dgvPuntosVenta = new System.Windows.Forms.DataGridView();
            this.lblLineas = new System.Windows.Forms.Label();
            this.dgvLineas = new System.Windows.Forms.DataGridView();
            this.lblProductos = new System.Windows.Forms.Label();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.lblPorcentajes = new System.Windows.Forms.Label();
            this.dgvPorcentajes = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(12, 15);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Text = "Comparar por:";
            this.cmbTipo.Location = new System.Drawing.Point(150, 12);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(738, 21);
            this.cmbTipo.TabIndex = 0;
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblAnterior.AutoSize = true;
            this.lblAnterior.Location = new System.Drawing.Point(12, 45);
            this.lblAnterior.Name = "lblAnterior";
            this.lblAnterior.Text = "Fecha anterior (día o mes):";
            this.dtpAnterior.Location = new System.Drawing.Point(150, 42);
            this.dtpAnterior.Name = "dtpAnterior";
            this.dtpAnterior.Size = new System.Drawing.Size(738, 21);
            this.dtpAnterior.TabIndex = 1;
            this.dtpAnterior.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.lblActual.AutoSize = true;
            this.lblActual.Location = new System.Drawing.Point(12, 75);
            this.lblActual.Name = "lblActual";
            this.lblActual.Text = "Fecha actual (día o mes):";
            this.dtpActual.Location = new System.Drawing.Point(150, 72);
            this.dtpActual.Name = "dtpActual";
            this.dtpActual.Size = new System.Drawing.Size(738, 21);
            this.dtpActual.TabIndex = 2;
            this.dtpActual.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.lblAnioAnterior.AutoSize = true;
            this.lblAnioAnterior.Location = new System.Drawing.Point(12, 105);
            this.lblAnioAnterior.Name = "lblAnioAnterior";
            this.lblAnioAnterior.Text = "Año anterior (semana o año):";
            this.cmbAnioAnterior.Location = new System.Drawing.Point(150, 102);
            this.cmbAnioAnterior.Name = "cmbAnioAnterior";
            this.cmbAnioAnterior.Size = new System.Drawing.Size(738, 21);
            this.cmbAnioAnterior.TabIndex = 3;
            this.cmbAnioAnterior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblAnioActual.AutoSize = true;
            this.lblAnioActual.Location = new System.Drawing.Point(12, 135);
            this.lblAnioActual.Name = "lblAnioActual";
            this.lblAnioActual.Text = "Año actual (semana o año):";
            this.cmbAnioActual.Location = new System.Drawing.Point(150, 132);
            this.cmbAnioActual.Name = "cmbAnioActual";
            this.cmbAnioActual.Size = new System.Drawing.Size(738, 21);
            this.cmbAnioActual.TabIndex = 4;
            this.cmbAnioActual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblSemanaAnterior.AutoSize = true;
            this.lblSemanaAnterior.Location = new System.Drawing.Point(12, 165);
            this.lblSemanaAnterior.Name = "lblSemanaAnterior";
            this.lblSemanaAnterior.Text = "Semana anterior:";
            this.numSemanaAnterior.Location = new System.Drawing.Point(150, 162);
            this.numSemanaAnterior.Name = "numSemanaAnterior";
            this.numSemanaAnterior.Size = new System.Drawing.Size(738, 21);
            this.numSemanaAnterior.TabIndex = 5;
            this.numSemanaAnterior.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numSemanaAnterior.DecimalPlaces = 0;
            this.lblSemanaActual.AutoSize = true;
            this.lblSemanaActual.Location = new System.Drawing.Point(12, 195);
            this.lblSemanaActual.Name = "lblSemanaActual";
            this.lblSemanaActual.Text = "Semana actual:";
            this.numSemanaActual.Location = new System.Drawing.Point(150, 192);
            this.numSemanaActual.Name = "numSemanaActual";
            this.numSemanaActual.Size = new System.Drawing.Size(738, 21);
            this.numSemanaActual.TabIndex = 6;
            this.numSemanaActual.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numSemanaActual.DecimalPlaces = 0;
            this.btnComparar.Location = new System.Drawing.Point(12, 222);
            this.btnComparar.Name = "btnComparar";
            this.btnComparar.Size = new System.Drawing.Size(110, 26);
            this.btnComparar.TabIndex = 7;
            this.btnComparar.Text = "&Comparar";
            this.btnComparar.UseVisualStyleBackColor = true;
            this.btnComparar.Click += new System.EventHandler(this.btnComparar_Click);
            this.btnGuardarPorcentajes.Location = new System.Drawing.Point(128, 222);
            this.btnGuardarPorcentajes.Name = "btnGuardarPorcentajes";
            this.btnGuardarPorcentajes.Size = new System.Drawing.Size(110, 26);
            this.btnGuardarPorcentajes.TabIndex = 8;
            this.btnGuardarPorcentajes.Text = "&Guardar % esperado";
            this.btnGuardarPorcentajes.UseVisualStyleBackColor = true;
            this.btnGuardarPorcentajes.Click += new System.EventHandler(this.btnGuardarPorcentajes_Click);
            this.lblPuntosVenta.AutoSize = true;
            this.lblPuntosVenta.Location = new System.Drawing.Point(12, 256);
            this.lblPuntosVenta.Name = "lblPuntosVenta";
            this.lblPuntosVenta.Text = "Puntos de venta (doble clic: líneas):";
            this.dgvPuntosVenta.Location = new System.Drawing.Point(12, 274);
            this.dgvPuntosVenta.Name = "dgvPuntosVenta";
            this.dgvPuntosVenta.Size = new System.Drawing.Size(876, 110);
            this.dgvPuntosVenta.TabIndex = 9;
            this.dgvPuntosVenta.AllowUserToAddRows = false;
            this.dgvPuntosVenta.AllowUserToDeleteRows = false;
            this.dgvPuntosVenta.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPuntosVenta.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPuntosVenta.MultiSelect = false;
            this.dgvPuntosVenta.RowHeadersVisible = false;
            this.dgvPuntosVenta.ReadOnly = true;
            this.lblLineas.AutoSize = true;
            this.lblLineas.Location = new System.Drawing.Point(12, 392);
            this.lblLineas.Name = "lblLineas";
            this.lblLineas.Text = "Líneas del punto de venta (doble clic: productos):";
            this.dgvLineas.Location = new System.Drawing.Point(12, 410);
            this.dgvLineas.Name = "dgvLineas";
            this.dgvLineas.Size = new System.Drawing.Size(876, 90);
            this.dgvLineas.TabIndex = 10;
            this.dgvLineas.AllowUserToAddRows = false;
            this.dgvLineas.AllowUserToDeleteRows = false;
            this.dgvLineas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLineas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLineas.MultiSelect = false;
            this.dgvLineas.RowHeadersVisible = false;
            this.dgvLineas.ReadOnly = true;
            this.lblProductos.AutoSize = true;
            this.lblProductos.Location = new System.Drawing.Point(12, 508);
            this.lblProductos.Name = "lblProductos";
            this.lblProductos.Text = "Productos de la línea:";
            this.dgvProductos.Location = new System.Drawing.Point(12, 526);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new System.Drawing.Size(876, 90);
            this.dgvProductos.TabIndex = 11;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.RowHeadersVisible = false;
            this.dgvProductos.ReadOnly = true;
            this.lblPorcentajes.AutoSize = true;
            this.lblPorcentajes.Location = new System.Drawing.Point(12, 624);
            this.lblPorcentajes.Name = "lblPorcentajes";
            this.lblPorcentajes.Text = "Porcentaje anual esperado por punto de venta:";
            this.dgvPorcentajes.Location = new System.Drawing.Point(12, 642);
            this.dgvPorcentajes.Name = "dgvPorcentajes";
            this.dgvPorcentajes.Size = new System.Drawing.Size(876, 80);
            this.dgvPorcentajes.TabIndex = 12;
            this.dgvPorcentajes.AllowUserToAddRows = false;
            this.dgvPorcentajes.AllowUserToDeleteRows = false;
            this.dgvPorcentajes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPorcentajes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPorcentajes.MultiSelect = false;
            this.dgvPorcentajes.RowHeadersVisible = false;
            // 
            // ComparativaVentas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 736);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.lblAnterior);
            this.Controls.Add(this.dtpAnterior);
            this.Controls.Add(this.lblActual);
            this.Controls.Add(this.dtpActual);
            this.Controls.Add(this.lblAnioAnterior);
            this.Controls.Add(this.cmbAnioAnterior);
            this.Controls.Add(this.lblAnioActual);
            this.Controls.Add(this.cmbAnioActual);
            this.Controls.Add(this.lblSemanaAnterior);
            this.Controls.Add(this.numSemanaAnterior);
            this.Controls.Add(this.lblSemanaActual);
            this.Controls.Add(this.numSemanaActual);
            this.Controls.Add(this.btnComparar);
            this.Controls.Add(this.btnGuardarPorcentajes);
            this.Controls.Add(this.lblPuntosVenta);
            this.Controls.Add(this.dgvPuntosVenta);
            this.Controls.Add(this.lblLineas);
            this.Controls.Add(this.dgvLineas);
            this.Controls.Add(this.lblProductos);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.lblPorcentajes);
            this.Controls.Add(this.dgvPorcentajes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComparativaVentas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comparativa de ventas por punto de venta";
            this.Load += new System.EventHandler(this.ComparativaVentas_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.Label lblAnterior;
        private System.Windows.Forms.DateTimePicker dtpAnterior;
        private System.Windows.Forms.Label lblActual;
        private System.Windows.Forms.DateTimePicker dtpActual;
        private System.Windows.Forms.Label lblAnioAnterior;
        private System.Windows.Forms.ComboBox cmbAnioAnterior;
        private System.Windows.Forms.Label lblAnioActual;
        private System.Windows.Forms.ComboBox cmbAnioActual;
        private System.Windows.Forms.Label lblSemanaAnterior;
        private System.Windows.Forms.NumericUpDown numSemanaAnterior;
        private System.Windows.Forms.Label lblSemanaActual;
        private System.Windows.Forms.NumericUpDown numSemanaActual;
        private System.Windows.Forms.Button btnComparar;
        private System.Windows.Forms.Button btnGuardarPorcentajes;
        private System.Windows.Forms.Label lblPuntosVenta;
        private System.Windows.Forms.DataGridView dgvPuntosVenta;
        private System.Windows.Forms.Label lblLineas;
        private System.Windows.Forms.DataGridView dgvLineas;
        private System.Windows.Forms.Label lblProductos;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.Label lblPorcentajes;
        private System.Windows.Forms.DataGridView dgvPorcentajes;
    }
}
