namespace uiFlujoDocumentos
{
    partial class dlgBlockXTipo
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
            this.lsTipo = new System.Windows.Forms.ListBox();
            this.clsBlock = new System.Windows.Forms.CheckedListBox();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lsTipo
            // 
            this.lsTipo.FormattingEnabled = true;
            this.lsTipo.Location = new System.Drawing.Point(12, 67);
            this.lsTipo.Name = "lsTipo";
            this.lsTipo.Size = new System.Drawing.Size(173, 121);
            this.lsTipo.TabIndex = 0;
            this.lsTipo.SelectedIndexChanged += new System.EventHandler(this.lsTipo_SelectedIndexChanged);
            // 
            // clsBlock
            // 
            this.clsBlock.FormattingEnabled = true;
            this.clsBlock.Location = new System.Drawing.Point(194, 67);
            this.clsBlock.Name = "clsBlock";
            this.clsBlock.Size = new System.Drawing.Size(158, 124);
            this.clsBlock.TabIndex = 1;
            this.clsBlock.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clsBlock_ItemCheck);
            this.clsBlock.Leave += new System.EventHandler(this.clsBlock_Leave);
            // 
            // btnCerrar
            // 
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.Location = new System.Drawing.Point(281, 196);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(71, 28);
            this.btnCerrar.TabIndex = 2;
            this.btnCerrar.Text = "&Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(343, 38);
            this.label3.TabIndex = 5;
            this.label3.Text = "Para relacionar una serie seleccione un tipo de requisición y marque la casilla en la lista de series.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Tipo de requisición";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(191, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Serie";
            // 
            // dlgBlockXTipo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(363, 229);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.clsBlock);
            this.Controls.Add(this.lsTipo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgBlockXTipo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurar serie de requisiciones por tipo";
            this.Load += new System.EventHandler(this.dlgBlockXTipo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox lsTipo;
        private System.Windows.Forms.CheckedListBox clsBlock;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
