namespace dbAccessInfo
{
    partial class frmCnnList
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
            this.lvConexiones = new System.Windows.Forms.ListView();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colServidor = new System.Windows.Forms.ColumnHeader();
            this.colBaseDatos = new System.Windows.Forms.ColumnHeader();
            this.colUsuario = new System.Windows.Forms.ColumnHeader();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.btnAgregarAccess = new System.Windows.Forms.Button();
            this.btnEditar = new System.Windows.Forms.Button();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvConexiones
            // 
            this.lvConexiones.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colID, this.colServidor, this.colBaseDatos, this.colUsuario });
            this.lvConexiones.FullRowSelect = true;
            this.lvConexiones.HideSelection = false;
            this.lvConexiones.Location = new System.Drawing.Point(12, 12);
            this.lvConexiones.MultiSelect = false;
            this.lvConexiones.Name = "lvConexiones";
            this.lvConexiones.Size = new System.Drawing.Size(520, 240);
            this.lvConexiones.TabIndex = 0;
            this.lvConexiones.UseCompatibleStateImageBehavior = false;
            this.lvConexiones.View = System.Windows.Forms.View.Details;
            this.lvConexiones.DoubleClick += new System.EventHandler(this.btnEditar_Click);
            this.colID.Text = "Clave";
            this.colID.Width = 90;
            this.colServidor.Text = "Servidor";
            this.colServidor.Width = 170;
            this.colBaseDatos.Text = "Base de datos";
            this.colBaseDatos.Width = 120;
            this.colUsuario.Text = "Usuario";
            this.colUsuario.Width = 120;
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(12, 262);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(90, 28);
            this.btnAgregar.TabIndex = 1;
            this.btnAgregar.Text = "&Agregar";
            this.btnAgregar.UseVisualStyleBackColor = true;
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // btnAgregarAccess
            // 
            this.btnAgregarAccess.Location = new System.Drawing.Point(108, 262);
            this.btnAgregarAccess.Name = "btnAgregarAccess";
            this.btnAgregarAccess.Size = new System.Drawing.Size(120, 28);
            this.btnAgregarAccess.TabIndex = 2;
            this.btnAgregarAccess.Text = "Agregar A&ccess";
            this.btnAgregarAccess.UseVisualStyleBackColor = true;
            this.btnAgregarAccess.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // btnEditar
            // 
            this.btnEditar.Location = new System.Drawing.Point(234, 262);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(90, 28);
            this.btnEditar.TabIndex = 3;
            this.btnEditar.Text = "&Editar";
            this.btnEditar.UseVisualStyleBackColor = true;
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.Location = new System.Drawing.Point(330, 262);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(90, 28);
            this.btnBorrar.TabIndex = 4;
            this.btnBorrar.Text = "&Borrar";
            this.btnBorrar.UseVisualStyleBackColor = true;
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.Location = new System.Drawing.Point(442, 262);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(90, 28);
            this.btnCerrar.TabIndex = 5;
            this.btnCerrar.Text = "&Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            // 
            // frmCnnList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(544, 302);
            this.Controls.Add(this.lvConexiones);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.btnAgregarAccess);
            this.Controls.Add(this.btnEditar);
            this.Controls.Add(this.btnBorrar);
            this.Controls.Add(this.btnCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCnnList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conexiones a bases de datos";
            this.Load += new System.EventHandler(this.frmCnnList_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvConexiones;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colServidor;
        private System.Windows.Forms.ColumnHeader colBaseDatos;
        private System.Windows.Forms.ColumnHeader colUsuario;
        private System.Windows.Forms.Button btnAgregar;
        private System.Windows.Forms.Button btnAgregarAccess;
        private System.Windows.Forms.Button btnEditar;
        private System.Windows.Forms.Button btnBorrar;
        private System.Windows.Forms.Button btnCerrar;
    }
}
