// ReSharper disable All
namespace ReportesVentas.Marketing
{
    partial class dlgFacturas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.facturasPromotores = new System.Windows.Forms.DataGridView();
            this.PKFactura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PKPromotor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Referencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Promotor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PKProspectador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.facturasPromotores)).BeginInit();
            this.SuspendLayout();
            // 
            // facturasPromotores
            // 
            this.facturasPromotores.AllowUserToAddRows = false;
            this.facturasPromotores.AllowUserToDeleteRows = false;
            this.facturasPromotores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.facturasPromotores.BackgroundColor = System.Drawing.Color.White;
            this.facturasPromotores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.facturasPromotores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PKFactura,
            this.PKPromotor,
            this.Fecha,
            this.Referencia,
            this.Cliente,
            this.Promotor,
            this.PKProspectador,
            this.Selected});
            this.facturasPromotores.GridColor = System.Drawing.Color.Black;
            this.facturasPromotores.Location = new System.Drawing.Point(14, 14);
            this.facturasPromotores.Name = "facturasPromotores";
            this.facturasPromotores.RowHeadersVisible = false;
            this.facturasPromotores.Size = new System.Drawing.Size(694, 297);
            this.facturasPromotores.TabIndex = 0;
            this.facturasPromotores.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.facturasPromotores_CellValueChanged);
            this.facturasPromotores.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.facturasPromotores_DataError);
            // 
            // PKFactura
            // 
            this.PKFactura.DataPropertyName = "PKFactura";
            this.PKFactura.HeaderText = "PKFactura";
            this.PKFactura.Name = "PKFactura";
            this.PKFactura.ReadOnly = true;
            this.PKFactura.Visible = false;
            // 
            // PKPromotor
            // 
            this.PKPromotor.DataPropertyName = "PKPromotor";
            this.PKPromotor.HeaderText = "PKPromotor";
            this.PKPromotor.Name = "PKPromotor";
            this.PKPromotor.ReadOnly = true;
            this.PKPromotor.Visible = false;
            // 
            // Fecha
            // 
            this.Fecha.DataPropertyName = "Fecha";
            this.Fecha.FillWeight = 35F;
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            // 
            // Referencia
            // 
            this.Referencia.DataPropertyName = "Referencia";
            this.Referencia.FillWeight = 50F;
            this.Referencia.HeaderText = "Referencia";
            this.Referencia.Name = "Referencia";
            this.Referencia.ReadOnly = true;
            // 
            // Cliente
            // 
            this.Cliente.DataPropertyName = "Cliente";
            this.Cliente.HeaderText = "Cliente";
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            // 
            // Promotor
            // 
            this.Promotor.DataPropertyName = "Promotor";
            this.Promotor.HeaderText = "Promotor";
            this.Promotor.Name = "Promotor";
            this.Promotor.ReadOnly = true;
            // 
            // PKProspectador
            // 
            this.PKProspectador.DataPropertyName = "PKProspectador";
            this.PKProspectador.HeaderText = "PKProspectador";
            this.PKProspectador.Name = "PKProspectador";
            this.PKProspectador.Visible = false;
            // 
            // Selected
            // 
            this.Selected.DataPropertyName = "Selected";
            this.Selected.FillWeight = 35F;
            this.Selected.HeaderText = "Selección";
            this.Selected.Name = "Selected";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(583, 317);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(127, 55);
            this.button1.TabIndex = 1;
            this.button1.Text = "&Aceptar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dlgFacturas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(722, 384);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.facturasPromotores);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgFacturas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Facturación de promotores al día {0}.";
            this.Load += new System.EventHandler(this.dlgFacturas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.facturasPromotores)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView facturasPromotores;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PKFactura;
        private System.Windows.Forms.DataGridViewTextBoxColumn PKPromotor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Referencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn Promotor;
        private System.Windows.Forms.DataGridViewTextBoxColumn PKProspectador;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
    }
}
