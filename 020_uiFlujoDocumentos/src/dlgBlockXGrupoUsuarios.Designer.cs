namespace uiFlujoDocumentos
{
    partial class dlgBlockXGrupoUsuarios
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
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.lsGrupoUsuarios = new System.Windows.Forms.ListBox();
            this.clbBlock = new System.Windows.Forms.CheckedListBox();
            this.lbGrupoUsuarios = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSalir = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbTipo
            // 
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Location = new System.Drawing.Point(12, 21);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(221, 21);
            this.cmbTipo.TabIndex = 1;
            this.cmbTipo.SelectedIndexChanged += new System.EventHandler(this.cmbTipo_SelectedIndexChanged);
            // 
            // lsGrupoUsuarios
            // 
            this.lsGrupoUsuarios.FormattingEnabled = true;
            this.lsGrupoUsuarios.Location = new System.Drawing.Point(12, 68);
            this.lsGrupoUsuarios.Name = "lsGrupoUsuarios";
            this.lsGrupoUsuarios.Size = new System.Drawing.Size(221, 212);
            this.lsGrupoUsuarios.TabIndex = 0;
            this.lsGrupoUsuarios.SelectedIndexChanged += new System.EventHandler(this.lsGrupoUsuarios_SelectedIndexChanged);
            // 
            // clbBlock
            // 
            this.clbBlock.FormattingEnabled = true;
            this.clbBlock.Location = new System.Drawing.Point(242, 68);
            this.clbBlock.Name = "clbBlock";
            this.clbBlock.Size = new System.Drawing.Size(142, 214);
            this.clbBlock.TabIndex = 2;
            this.clbBlock.Leave += new System.EventHandler(this.clbBlock_Leave);
            // 
            // lbGrupoUsuarios
            // 
            this.lbGrupoUsuarios.AutoSize = true;
            this.lbGrupoUsuarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGrupoUsuarios.Location = new System.Drawing.Point(12, 50);
            this.lbGrupoUsuarios.Name = "lbGrupoUsuarios";
            this.lbGrupoUsuarios.Size = new System.Drawing.Size(116, 13);
            this.lbGrupoUsuarios.TabIndex = 3;
            this.lbGrupoUsuarios.Text = "Grupo de Usuarios:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(239, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Serie de requisiciones";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Tipos de requisición:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(384, 36);
            this.label3.TabIndex = 6;
            this.label3.Text = "Seleccione un grupo de usuarios, un tipo de requisición y marque cada una de las series que desea asignar a este grupo de usuarios.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.clbBlock);
            this.panel1.Controls.Add(this.lbGrupoUsuarios);
            this.panel1.Controls.Add(this.lsGrupoUsuarios);
            this.panel1.Controls.Add(this.cmbTipo);
            this.panel1.Location = new System.Drawing.Point(-3, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(398, 296);
            this.panel1.TabIndex = 7;
            // 
            // btnSalir
            // 
            this.btnSalir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSalir.Location = new System.Drawing.Point(306, 350);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(75, 23);
            this.btnSalir.TabIndex = 8;
            this.btnSalir.Text = "&Cerrar";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // dlgBlockXGrupoUsuarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnSalir;
            this.ClientSize = new System.Drawing.Size(399, 376);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgBlockXGrupoUsuarios";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurar serie de requisiciones por grupo de usuario";
            this.Load += new System.EventHandler(this.dlgBlockXGrupoUsuarios_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.ListBox lsGrupoUsuarios;
        private System.Windows.Forms.CheckedListBox clbBlock;
        private System.Windows.Forms.Label lbGrupoUsuarios;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSalir;
    }
}
