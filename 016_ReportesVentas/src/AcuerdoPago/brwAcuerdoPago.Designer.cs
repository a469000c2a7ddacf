namespace ReportesVentas.AcuerdoPago
{
    partial class brwAcuerdoPago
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.acuerdos = new System.Windows.Forms.DataGridView();
            this.PKAcuerdo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReferenciaAcuerdo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discart = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NIC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Agente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReferenciaDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contacto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaldoDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImporteAcordado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vencimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Estatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Recibo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.omitInactivos = new System.Windows.Forms.CheckBox();
            this.omitIncumplidos = new System.Windows.Forms.CheckBox();
            this.omitCumplidos = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.acuerdos)).BeginInit();
            this.SuspendLayout();
            // 
            // acuerdos
            // 
            this.acuerdos.AllowUserToAddRows = false;
            this.acuerdos.AllowUserToDeleteRows = false;
            this.acuerdos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.acuerdos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.acuerdos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PKAcuerdo,
            this.ReferenciaAcuerdo,
            this.Discart,
            this.NIC,
            this.Cliente,
            this.Agente,
            this.ReferenciaDocumento,
            this.Contacto,
            this.SaldoDocumento,
            this.ImporteAcordado,
            this.Vencimiento,
            this.Estatus,
            this.Recibo});
            this.acuerdos.Location = new System.Drawing.Point(12, 56);
            this.acuerdos.MultiSelect = false;
            this.acuerdos.Name = "acuerdos";
            this.acuerdos.RowHeadersVisible = false;
            this.acuerdos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.acuerdos.Size = new System.Drawing.Size(801, 414);
            this.acuerdos.TabIndex = 0;
            // 
            // PKAcuerdo
            // 
            this.PKAcuerdo.HeaderText = "PKAcuerdo";
            this.PKAcuerdo.Name = "PKAcuerdo";
            this.PKAcuerdo.ReadOnly = true;
            this.PKAcuerdo.Visible = false;
            // 
            // ReferenciaAcuerdo
            // 
            this.ReferenciaAcuerdo.HeaderText = "Referencia del acuerdo";
            this.ReferenciaAcuerdo.Name = "ReferenciaAcuerdo";
            this.ReferenciaAcuerdo.ReadOnly = true;
            this.ReferenciaAcuerdo.Width = 150;
            // 
            // Discart
            // 
            this.Discart.HeaderText = "#";
            this.Discart.Name = "Discart";
            this.Discart.Visible = false;
            this.Discart.Width = 30;
            // 
            // NIC
            // 
            this.NIC.HeaderText = "Código";
            this.NIC.Name = "NIC";
            this.NIC.ReadOnly = true;
            this.NIC.Width = 80;
            // 
            // Cliente
            // 
            this.Cliente.HeaderText = "Cliente";
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            this.Cliente.Width = 200;
            // 
            // Agente
            // 
            this.Agente.HeaderText = "Acuerdo generado por";
            this.Agente.Name = "Agente";
            this.Agente.ReadOnly = true;
            this.Agente.Width = 200;
            // 
            // ReferenciaDocumento
            // 
            this.ReferenciaDocumento.HeaderText = "Referencia del documento";
            this.ReferenciaDocumento.Name = "ReferenciaDocumento";
            this.ReferenciaDocumento.ReadOnly = true;
            this.ReferenciaDocumento.Width = 150;
            // 
            // Contacto
            // 
            this.Contacto.HeaderText = "Contacto";
            this.Contacto.Name = "Contacto";
            this.Contacto.ReadOnly = true;
            this.Contacto.Width = 200;
            // 
            // SaldoDocumento
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = "0.00";
            this.SaldoDocumento.DefaultCellStyle = dataGridViewCellStyle1;
            this.SaldoDocumento.HeaderText = "Saldo Doc.";
            this.SaldoDocumento.Name = "SaldoDocumento";
            this.SaldoDocumento.ReadOnly = true;
            this.SaldoDocumento.Width = 120;
            // 
            // ImporteAcordado
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = "0.00";
            this.ImporteAcordado.DefaultCellStyle = dataGridViewCellStyle2;
            this.ImporteAcordado.HeaderText = "Importe Acuerdo";
            this.ImporteAcordado.Name = "ImporteAcordado";
            this.ImporteAcordado.ReadOnly = true;
            this.ImporteAcordado.Width = 120;
            // 
            // Vencimiento
            // 
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.Vencimiento.DefaultCellStyle = dataGridViewCellStyle3;
            this.Vencimiento.HeaderText = "Vencimiento";
            this.Vencimiento.Name = "Vencimiento";
            this.Vencimiento.ReadOnly = true;
            // 
            // Estatus
            // 
            this.Estatus.HeaderText = "Estatus";
            this.Estatus.Name = "Estatus";
            this.Estatus.ReadOnly = true;
            this.Estatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Estatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Estatus.Width = 220;
            // 
            // Recibo
            // 
            this.Recibo.HeaderText = "Recibo";
            this.Recibo.Name = "Recibo";
            this.Recibo.ReadOnly = true;
            this.Recibo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Recibo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Recibo.Width = 80;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(121, 38);
            this.button1.TabIndex = 1;
            this.button1.Text = "Nuevo";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(139, 12);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(121, 38);
            this.button2.TabIndex = 2;
            this.button2.Text = "Acuerdo cumplido";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // omitInactivos
            // 
            this.omitInactivos.AutoSize = true;
            this.omitInactivos.Checked = true;
            this.omitInactivos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.omitInactivos.Location = new System.Drawing.Point(288, 24);
            this.omitInactivos.Name = "omitInactivos";
            this.omitInactivos.Size = new System.Drawing.Size(165, 17);
            this.omitInactivos.TabIndex = 3;
            this.omitInactivos.Text = "Excluir los acuerdos inactivos";
            this.omitInactivos.UseVisualStyleBackColor = true;
            this.omitInactivos.CheckedChanged += new System.EventHandler(this.omitInactivos_CheckedChanged);
            // 
            // omitIncumplidos
            // 
            this.omitIncumplidos.AutoSize = true;
            this.omitIncumplidos.Checked = true;
            this.omitIncumplidos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.omitIncumplidos.Location = new System.Drawing.Point(459, 24);
            this.omitIncumplidos.Name = "omitIncumplidos";
            this.omitIncumplidos.Size = new System.Drawing.Size(178, 17);
            this.omitIncumplidos.TabIndex = 4;
            this.omitIncumplidos.Text = "Excluir los acuerdos incumplidos";
            this.omitIncumplidos.UseVisualStyleBackColor = true;
            this.omitIncumplidos.CheckedChanged += new System.EventHandler(this.omitInactivos_CheckedChanged);
            // 
            // omitCumplidos
            // 
            this.omitCumplidos.AutoSize = true;
            this.omitCumplidos.Checked = true;
            this.omitCumplidos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.omitCumplidos.Location = new System.Drawing.Point(643, 24);
            this.omitCumplidos.Name = "omitCumplidos";
            this.omitCumplidos.Size = new System.Drawing.Size(170, 17);
            this.omitCumplidos.TabIndex = 5;
            this.omitCumplidos.Text = "Excluir los acuerdos cumplidos";
            this.omitCumplidos.UseVisualStyleBackColor = true;
            this.omitCumplidos.CheckedChanged += new System.EventHandler(this.omitInactivos_CheckedChanged);
            // 
            // brwAcuerdoPago
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 482);
            this.Controls.Add(this.omitCumplidos);
            this.Controls.Add(this.omitIncumplidos);
            this.Controls.Add(this.omitInactivos);
            this.Controls.Add(this.acuerdos);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(841, 520);
            this.Name = "brwAcuerdoPago";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Acuerdos de pago [{0}].";
            this.Load += new System.EventHandler(this.brwAcuerdoPago_Load);
            ((System.ComponentModel.ISupportInitialize)(this.acuerdos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView acuerdos;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox omitInactivos;
        private System.Windows.Forms.CheckBox omitIncumplidos;
        private System.Windows.Forms.CheckBox omitCumplidos;
        private System.Windows.Forms.DataGridViewTextBoxColumn PKAcuerdo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReferenciaAcuerdo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Discart;
        private System.Windows.Forms.DataGridViewTextBoxColumn NIC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn Agente;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReferenciaDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contacto;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaldoDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImporteAcordado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vencimiento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Recibo;
    }
}
