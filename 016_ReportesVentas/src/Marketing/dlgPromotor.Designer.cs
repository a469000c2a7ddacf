// ReSharper disable All
namespace ReportesVentas.Marketing
{
    partial class dlgPromotor
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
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
            this.label4 = new System.Windows.Forms.Label();
            this.dataProductividad = new System.Windows.Forms.DataGridView();
            this.PKPromotor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Promotor = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Promotor.CellTemplate = new CeldaLista();
            this.Afiliados = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaCaptura = new System.Windows.Forms.DateTimePicker();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataProductividad)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(453, 15);
            this.label4.TabIndex = 14;
            this.label4.Text = "Seleccione el periodo a capturar y capture los datos que se requieren";
            // 
            // dataProductividad
            // 
            this.dataProductividad.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataProductividad.BackgroundColor = System.Drawing.Color.White;
            this.dataProductividad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataProductividad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PKPromotor,
            this.Promotor,
            this.Afiliados});
            this.dataProductividad.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataProductividad.GridColor = System.Drawing.Color.Black;
            this.dataProductividad.Location = new System.Drawing.Point(12, 68);
            this.dataProductividad.Name = "dataProductividad";
            this.dataProductividad.RowHeadersVisible = false;
            this.dataProductividad.Size = new System.Drawing.Size(559, 200);
            this.dataProductividad.TabIndex = 13;
            this.dataProductividad.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataProductividad_CellValueChanged);
            this.dataProductividad.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataProductividad_DataError);
            this.dataProductividad.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataProductividad_EditingControlShowing);
            this.dataProductividad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataProductividad_KeyPress);
            // 
            // PKPromotor
            // 
            this.PKPromotor.HeaderText = "PKProspectador";
            this.PKPromotor.Name = "PKPromotor";
            this.PKPromotor.ReadOnly = true;
            this.PKPromotor.Visible = false;
            // 
            // Promotor
            // 
            this.Promotor.HeaderText = "Promotor";
            this.Promotor.Name = "Promotor";
            // 
            // Afiliados
            // 
            this.Afiliados.FillWeight = 60F;
            this.Afiliados.HeaderText = "Número de afiliados del día";
            this.Afiliados.Name = "Afiliados";
            // 
            // fechaCaptura
            // 
            this.fechaCaptura.CustomFormat = "";
            this.fechaCaptura.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.fechaCaptura.Enabled = false;
            this.fechaCaptura.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.fechaCaptura.Location = new System.Drawing.Point(12, 12);
            this.fechaCaptura.Name = "fechaCaptura";
            this.fechaCaptura.Size = new System.Drawing.Size(134, 20);
            this.fechaCaptura.TabIndex = 12;
            this.fechaCaptura.Value = new System.DateTime(2015, 1, 2, 0, 0, 0, 0);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(321, 274);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(122, 47);
            this.button1.TabIndex = 15;
            this.button1.Text = "&Aceptar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(449, 274);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(122, 47);
            this.button2.TabIndex = 16;
            this.button2.Text = "&Cancelar";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dlgPromotor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(583, 333);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dataProductividad);
            this.Controls.Add(this.fechaCaptura);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "dlgPromotor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Productividad de promotores";
            this.Load += new System.EventHandler(this.dlgPromotor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataProductividad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dataProductividad;
        private System.Windows.Forms.DateTimePicker fechaCaptura;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridViewTextBoxColumn PKPromotor;
        private System.Windows.Forms.DataGridViewComboBoxColumn Promotor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Afiliados;
    }
}
