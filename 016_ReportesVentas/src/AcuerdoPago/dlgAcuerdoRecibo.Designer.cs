namespace ReportesVentas.AcuerdoPago
{
    partial class dlgAcuerdoRecibo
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
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbNCR = new System.Windows.Forms.ComboBox();
            this.lblImporteRecibo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSaldoRecibo = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblImporteAcuerdo = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblSaldoFinalRecibo = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(169, 208);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(89, 33);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(264, 208);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(89, 33);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 28);
            this.label1.TabIndex = 2;
            this.label1.Text = "Seleccione un recibo";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbNCR
            // 
            this.cbNCR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNCR.FormattingEnabled = true;
            this.cbNCR.Location = new System.Drawing.Point(15, 40);
            this.cbNCR.Name = "cbNCR";
            this.cbNCR.Size = new System.Drawing.Size(185, 21);
            this.cbNCR.TabIndex = 3;
            this.cbNCR.SelectedValueChanged += new System.EventHandler(this.cbNCR_SelectedValueChanged);
            // 
            // lblImporteRecibo
            // 
            this.lblImporteRecibo.Location = new System.Drawing.Point(206, 39);
            this.lblImporteRecibo.Name = "lblImporteRecibo";
            this.lblImporteRecibo.Size = new System.Drawing.Size(147, 21);
            this.lblImporteRecibo.TabIndex = 4;
            this.lblImporteRecibo.Text = "$ 0.00";
            this.lblImporteRecibo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(209, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 21);
            this.label3.TabIndex = 5;
            this.label3.Text = "Importe del recibo:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(139, 21);
            this.label4.TabIndex = 7;
            this.label4.Text = "Saldo del recibo:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSaldoRecibo
            // 
            this.lblSaldoRecibo.Location = new System.Drawing.Point(157, 107);
            this.lblSaldoRecibo.Name = "lblSaldoRecibo";
            this.lblSaldoRecibo.Size = new System.Drawing.Size(148, 21);
            this.lblSaldoRecibo.TabIndex = 6;
            this.lblSaldoRecibo.Text = "$ 0.00";
            this.lblSaldoRecibo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(139, 21);
            this.label8.TabIndex = 11;
            this.label8.Text = "Importe del acuerdo:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblImporteAcuerdo
            // 
            this.lblImporteAcuerdo.Location = new System.Drawing.Point(157, 132);
            this.lblImporteAcuerdo.Name = "lblImporteAcuerdo";
            this.lblImporteAcuerdo.Size = new System.Drawing.Size(148, 21);
            this.lblImporteAcuerdo.TabIndex = 10;
            this.lblImporteAcuerdo.Text = "$ 0.00";
            this.lblImporteAcuerdo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(160, 144);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(147, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "_______________________";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSaldoFinalRecibo
            // 
            this.lblSaldoFinalRecibo.Location = new System.Drawing.Point(157, 157);
            this.lblSaldoFinalRecibo.Name = "lblSaldoFinalRecibo";
            this.lblSaldoFinalRecibo.Size = new System.Drawing.Size(148, 21);
            this.lblSaldoFinalRecibo.TabIndex = 13;
            this.lblSaldoFinalRecibo.Text = "$ 0.00";
            this.lblSaldoFinalRecibo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 157);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(139, 21);
            this.label12.TabIndex = 14;
            this.label12.Text = "Saldo final del recibo:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dlgAcuerdoRecibo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(365, 250);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblSaldoFinalRecibo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblImporteAcuerdo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblSaldoRecibo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblImporteRecibo);
            this.Controls.Add(this.cbNCR);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.label10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgAcuerdoRecibo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asociar acuerdo de pago [{0}] a recibo";
            this.Load += new System.EventHandler(this.dlgAcuerdoRecibo_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbNCR;
        private System.Windows.Forms.Label lblImporteRecibo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSaldoRecibo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblImporteAcuerdo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblSaldoFinalRecibo;
        private System.Windows.Forms.Label label12;
    }
}
