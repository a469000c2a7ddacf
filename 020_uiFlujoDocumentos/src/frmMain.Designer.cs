namespace uiFlujoDocumentos
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.dtgDocumentos = new System.Windows.Forms.DataGridView();
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.tsSalir = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsimprimir = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsimprimirdocumento = new System.Windows.Forms.ToolStripMenuItem();
            this.tsimprimirdiferencia = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAgregar = new System.Windows.Forms.ToolStripButton();
            this.tsEditar = new System.Windows.Forms.ToolStripButton();
            this.tseliminar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsConfiguracion = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsestablerBlockPorTipoDeDocumento = new System.Windows.Forms.ToolStripMenuItem();
            this.configurarBlockPorGrupoDeUsuariosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsConfiguracionLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsestablecerPermisosPorStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.agregarTipoDeRequisiciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsOpciones = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsunirDocumentos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsdividirDocumentos = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevaRequisiciónPorFaltantesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crearRequisiciónAPartirDePedidosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevoIgualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsdocumentoDeProductosDebajoDelMínimo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsdocumentoAPartirDeIngredientes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsProduccionapartirRequisicion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsComparacioncostos = new System.Windows.Forms.ToolStripMenuItem();
            this.clonarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsreload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.stCmbFiltroRemitente = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbTipo = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbMes = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbAnio = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.tsFiltroDocumento = new System.Windows.Forms.ToolStripComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDocumentos)).BeginInit();
            this.tsMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgDocumentos
            // 
            this.dtgDocumentos.AllowUserToAddRows = false;
            this.dtgDocumentos.AllowUserToOrderColumns = true;
            this.dtgDocumentos.AllowUserToResizeColumns = false;
            this.dtgDocumentos.BackgroundColor = System.Drawing.SystemColors.ButtonShadow;
            this.dtgDocumentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDocumentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgDocumentos.Location = new System.Drawing.Point(0, 68);
            this.dtgDocumentos.MultiSelect = false;
            this.dtgDocumentos.Name = "dtgDocumentos";
            this.dtgDocumentos.ReadOnly = true;
            this.dtgDocumentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgDocumentos.Size = new System.Drawing.Size(1012, 463);
            this.dtgDocumentos.TabIndex = 0;
            this.dtgDocumentos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDocumentos_CellDoubleClick);
            // 
            // tsMenu
            // 
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSalir,
            this.toolStripSeparator2,
            this.tsimprimir,
            this.toolStripSeparator5,
            this.tsAgregar,
            this.tsEditar,
            this.tseliminar,
            this.toolStripSeparator1,
            this.tsConfiguracion,
            this.tsOpciones,
            this.toolStripSeparator3,
            this.tsreload,
            this.toolStripSeparator4});
            this.tsMenu.Location = new System.Drawing.Point(0, 0);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Size = new System.Drawing.Size(1012, 25);
            this.tsMenu.TabIndex = 1;
            this.tsMenu.Text = "toolStrip1";
            // 
            // tsSalir
            // 
            this.tsSalir.Image = ((System.Drawing.Image)(resources.GetObject("tsSalir.Image")));
            this.tsSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSalir.Name = "tsSalir";
            this.tsSalir.Size = new System.Drawing.Size(49, 22);
            this.tsSalir.Text = "&Salir";
            this.tsSalir.Click += new System.EventHandler(this.tsSalir_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsimprimir
            // 
            this.tsimprimir.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsimprimirdocumento,
            this.tsimprimirdiferencia});
            this.tsimprimir.Image = ((System.Drawing.Image)(resources.GetObject("tsimprimir.Image")));
            this.tsimprimir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsimprimir.Name = "tsimprimir";
            this.tsimprimir.Size = new System.Drawing.Size(82, 22);
            this.tsimprimir.Text = "Imprimir";
            // 
            // tsimprimirdocumento
            // 
            this.tsimprimirdocumento.Name = "tsimprimirdocumento";
            this.tsimprimirdocumento.Size = new System.Drawing.Size(399, 22);
            this.tsimprimirdocumento.Text = "Imprimir documento";
            this.tsimprimirdocumento.Click += new System.EventHandler(this.tsimprimirdocumento_Click);
            // 
            // tsimprimirdiferencia
            // 
            this.tsimprimirdiferencia.Name = "tsimprimirdiferencia";
            this.tsimprimirdiferencia.Size = new System.Drawing.Size(399, 22);
            this.tsimprimirdiferencia.Text = "Imprimir diferencia entre cantidad original y cantidad ejercida";
            this.tsimprimirdiferencia.Click += new System.EventHandler(this.tsimprimirdiferencia_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsAgregar
            // 
            this.tsAgregar.Image = ((System.Drawing.Image)(resources.GetObject("tsAgregar.Image")));
            this.tsAgregar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAgregar.Name = "tsAgregar";
            this.tsAgregar.Size = new System.Drawing.Size(69, 22);
            this.tsAgregar.Text = "&Agregar";
            this.tsAgregar.Click += new System.EventHandler(this.tsAgregar_Click);
            // 
            // tsEditar
            // 
            this.tsEditar.Image = ((System.Drawing.Image)(resources.GetObject("tsEditar.Image")));
            this.tsEditar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEditar.Name = "tsEditar";
            this.tsEditar.Size = new System.Drawing.Size(57, 22);
            this.tsEditar.Text = "&Editar";
            this.tsEditar.Click += new System.EventHandler(this.tsEditar_Click);
            // 
            // tseliminar
            // 
            this.tseliminar.Image = ((System.Drawing.Image)(resources.GetObject("tseliminar.Image")));
            this.tseliminar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tseliminar.Name = "tseliminar";
            this.tseliminar.Size = new System.Drawing.Size(76, 22);
            this.tseliminar.Text = "&Cancelar ";
            this.tseliminar.Click += new System.EventHandler(this.tseliminar_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsConfiguracion
            // 
            this.tsConfiguracion.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsestablerBlockPorTipoDeDocumento,
            this.configurarBlockPorGrupoDeUsuariosToolStripMenuItem,
            this.tsConfiguracionLocal,
            this.toolStripMenuItem3,
            this.tsestablecerPermisosPorStatus,
            this.agregarTipoDeRequisiciónToolStripMenuItem});
            this.tsConfiguracion.Image = ((System.Drawing.Image)(resources.GetObject("tsConfiguracion.Image")));
            this.tsConfiguracion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsConfiguracion.Name = "tsConfiguracion";
            this.tsConfiguracion.Size = new System.Drawing.Size(112, 22);
            this.tsConfiguracion.Text = "&Configuración";
            // 
            // tsestablerBlockPorTipoDeDocumento
            // 
            this.tsestablerBlockPorTipoDeDocumento.Name = "tsestablerBlockPorTipoDeDocumento";
            this.tsestablerBlockPorTipoDeDocumento.Size = new System.Drawing.Size(289, 22);
            this.tsestablerBlockPorTipoDeDocumento.Text = "Configurar block por tipo de documento";
            this.tsestablerBlockPorTipoDeDocumento.Click += new System.EventHandler(this.tsestablerBlockPorTipoDeDocumento_Click);
            // 
            // configurarBlockPorGrupoDeUsuariosToolStripMenuItem
            // 
            this.configurarBlockPorGrupoDeUsuariosToolStripMenuItem.Name = "configurarBlockPorGrupoDeUsuariosToolStripMenuItem";
            this.configurarBlockPorGrupoDeUsuariosToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.configurarBlockPorGrupoDeUsuariosToolStripMenuItem.Text = "Configurar block por grupo de usuarios";
            this.configurarBlockPorGrupoDeUsuariosToolStripMenuItem.Click += new System.EventHandler(this.configurarBlockPorGrupoDeUsuariosToolStripMenuItem_Click);
            // 
            // tsConfiguracionLocal
            // 
            this.tsConfiguracionLocal.Name = "tsConfiguracionLocal";
            this.tsConfiguracionLocal.Size = new System.Drawing.Size(289, 22);
            this.tsConfiguracionLocal.Text = "Configuración local";
            this.tsConfiguracionLocal.Click += new System.EventHandler(this.tsConfiguracionLocal_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(286, 6);
            // 
            // tsestablecerPermisosPorStatus
            // 
            this.tsestablecerPermisosPorStatus.Name = "tsestablecerPermisosPorStatus";
            this.tsestablecerPermisosPorStatus.Size = new System.Drawing.Size(289, 22);
            this.tsestablecerPermisosPorStatus.Text = "Establecer permisos por status";
            this.tsestablecerPermisosPorStatus.Visible = false;
            this.tsestablecerPermisosPorStatus.Click += new System.EventHandler(this.tsestablecerPermisosPorStatus_Click);
            // 
            // agregarTipoDeRequisiciónToolStripMenuItem
            // 
            this.agregarTipoDeRequisiciónToolStripMenuItem.Name = "agregarTipoDeRequisiciónToolStripMenuItem";
            this.agregarTipoDeRequisiciónToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.agregarTipoDeRequisiciónToolStripMenuItem.Text = "Catálogo de tipos de requisicion";
            this.agregarTipoDeRequisiciónToolStripMenuItem.Click += new System.EventHandler(this.agregarTipoDeRequisiciónToolStripMenuItem_Click);
            // 
            // tsOpciones
            // 
            this.tsOpciones.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsunirDocumentos,
            this.tsdividirDocumentos,
            this.nuevaRequisiciónPorFaltantesToolStripMenuItem,
            this.crearRequisiciónAPartirDePedidosToolStripMenuItem,
            this.nuevoIgualToolStripMenuItem,
            this.toolStripMenuItem1,
            this.tsdocumentoDeProductosDebajoDelMínimo,
            this.tsdocumentoAPartirDeIngredientes,
            this.tsProduccionapartirRequisicion,
            this.toolStripMenuItem2,
            this.tsComparacioncostos,
            this.clonarToolStripMenuItem});
            this.tsOpciones.Image = ((System.Drawing.Image)(resources.GetObject("tsOpciones.Image")));
            this.tsOpciones.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOpciones.Name = "tsOpciones";
            this.tsOpciones.Size = new System.Drawing.Size(86, 22);
            this.tsOpciones.Text = "&Opciones";
            // 
            // tsunirDocumentos
            // 
            this.tsunirDocumentos.Name = "tsunirDocumentos";
            this.tsunirDocumentos.Size = new System.Drawing.Size(432, 22);
            this.tsunirDocumentos.Text = "Unir requisiciones";
            this.tsunirDocumentos.Click += new System.EventHandler(this.tsunirDocumentos_Click);
            // 
            // tsdividirDocumentos
            // 
            this.tsdividirDocumentos.Name = "tsdividirDocumentos";
            this.tsdividirDocumentos.Size = new System.Drawing.Size(432, 22);
            this.tsdividirDocumentos.Text = "Dividir requisición";
            this.tsdividirDocumentos.Click += new System.EventHandler(this.tsdividirDocumentos_Click);
            // 
            // nuevaRequisiciónPorFaltantesToolStripMenuItem
            // 
            this.nuevaRequisiciónPorFaltantesToolStripMenuItem.Name = "nuevaRequisiciónPorFaltantesToolStripMenuItem";
            this.nuevaRequisiciónPorFaltantesToolStripMenuItem.Size = new System.Drawing.Size(432, 22);
            this.nuevaRequisiciónPorFaltantesToolStripMenuItem.Text = "Crear requisición por faltantes";
            this.nuevaRequisiciónPorFaltantesToolStripMenuItem.Click += new System.EventHandler(this.nuevaRequisiciónPorFaltantesToolStripMenuItem_Click);
            // 
            // crearRequisiciónAPartirDePedidosToolStripMenuItem
            // 
            this.crearRequisiciónAPartirDePedidosToolStripMenuItem.Name = "crearRequisiciónAPartirDePedidosToolStripMenuItem";
            this.crearRequisiciónAPartirDePedidosToolStripMenuItem.Size = new System.Drawing.Size(432, 22);
            this.crearRequisiciónAPartirDePedidosToolStripMenuItem.Text = "Crear requisición a partir de pedidos sin surtir";
            this.crearRequisiciónAPartirDePedidosToolStripMenuItem.Click += new System.EventHandler(this.crearRequisiciónAPartirDePedidosToolStripMenuItem_Click);
            // 
            // nuevoIgualToolStripMenuItem
            // 
            this.nuevoIgualToolStripMenuItem.Name = "nuevoIgualToolStripMenuItem";
            this.nuevoIgualToolStripMenuItem.Size = new System.Drawing.Size(432, 22);
            this.nuevoIgualToolStripMenuItem.Text = "Crear requisición a partir de la requisición seleccionada";
            this.nuevoIgualToolStripMenuItem.Click += new System.EventHandler(this.nuevoIgualToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(429, 6);
            // 
            // tsdocumentoDeProductosDebajoDelMínimo
            // 
            this.tsdocumentoDeProductosDebajoDelMínimo.Name = "tsdocumentoDeProductosDebajoDelMínimo";
            this.tsdocumentoDeProductosDebajoDelMínimo.Size = new System.Drawing.Size(432, 22);
            this.tsdocumentoDeProductosDebajoDelMínimo.Text = "Crear requisición a partir de productos debajo del mínimo";
            this.tsdocumentoDeProductosDebajoDelMínimo.Click += new System.EventHandler(this.tsdocumentoDeProductosDebajoDelMínimo_Click);
            // 
            // tsdocumentoAPartirDeIngredientes
            // 
            this.tsdocumentoAPartirDeIngredientes.Name = "tsdocumentoAPartirDeIngredientes";
            this.tsdocumentoAPartirDeIngredientes.Size = new System.Drawing.Size(432, 22);
            this.tsdocumentoAPartirDeIngredientes.Text = "Crear requisición a partir de ingredientes";
            this.tsdocumentoAPartirDeIngredientes.Click += new System.EventHandler(this.tsdocumentoAPartirDeIngredientes_Click);
            // 
            // tsProduccionapartirRequisicion
            // 
            this.tsProduccionapartirRequisicion.Name = "tsProduccionapartirRequisicion";
            this.tsProduccionapartirRequisicion.Size = new System.Drawing.Size(432, 22);
            this.tsProduccionapartirRequisicion.Text = "Realizar producción a partir de la requisición seleccionada";
            this.tsProduccionapartirRequisicion.Click += new System.EventHandler(this.tsProduccionapartirRequisicion_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(429, 6);
            // 
            // tsComparacioncostos
            // 
            this.tsComparacioncostos.Name = "tsComparacioncostos";
            this.tsComparacioncostos.Size = new System.Drawing.Size(432, 22);
            this.tsComparacioncostos.Text = "Realizar comparación de costos y generación de pedidos de compra";
            this.tsComparacioncostos.Click += new System.EventHandler(this.tsComparacioncostos_Click);
            // 
            // clonarToolStripMenuItem
            // 
            this.clonarToolStripMenuItem.Name = "clonarToolStripMenuItem";
            this.clonarToolStripMenuItem.Size = new System.Drawing.Size(432, 22);
            this.clonarToolStripMenuItem.Text = "Clonar";
            this.clonarToolStripMenuItem.Visible = false;
            this.clonarToolStripMenuItem.Click += new System.EventHandler(this.clonarToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsreload
            // 
            this.tsreload.Image = ((System.Drawing.Image)(resources.GetObject("tsreload.Image")));
            this.tsreload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsreload.Name = "tsreload";
            this.tsreload.Size = new System.Drawing.Size(79, 22);
            this.tsreload.Text = "A&ctualizar";
            this.tsreload.Click += new System.EventHandler(this.tsreload_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stCmbFiltroRemitente,
            this.toolStripLabel1,
            this.tsCmbTipo,
            this.toolStripLabel2,
            this.tsCmbStatus,
            this.toolStripLabel3,
            this.tsCmbMes,
            this.toolStripLabel4,
            this.tsCmbAnio,
            this.toolStripLabel5,
            this.toolStripLabel6,
            this.tsFiltroDocumento});
            this.toolStrip1.Location = new System.Drawing.Point(3, 16);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1006, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // stCmbFiltroRemitente
            // 
            this.stCmbFiltroRemitente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stCmbFiltroRemitente.Name = "stCmbFiltroRemitente";
            this.stCmbFiltroRemitente.Size = new System.Drawing.Size(121, 25);
            this.stCmbFiltroRemitente.SelectedIndexChanged += new System.EventHandler(this.stCmbFiltroRemitente_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(97, 22);
            this.toolStripLabel1.Text = "Tipo requisición:";
            // 
            // tsCmbTipo
            // 
            this.tsCmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCmbTipo.Name = "tsCmbTipo";
            this.tsCmbTipo.Size = new System.Drawing.Size(121, 25);
            this.tsCmbTipo.SelectedIndexChanged += new System.EventHandler(this.tsCmbTipo_SelectedIndexChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel2.Text = "Status:";
            // 
            // tsCmbStatus
            // 
            this.tsCmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCmbStatus.Name = "tsCmbStatus";
            this.tsCmbStatus.Size = new System.Drawing.Size(121, 25);
            this.tsCmbStatus.SelectedIndexChanged += new System.EventHandler(this.tsCmbStatus_SelectedIndexChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(33, 22);
            this.toolStripLabel3.Text = "Mes:";
            // 
            // tsCmbMes
            // 
            this.tsCmbMes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCmbMes.Name = "tsCmbMes";
            this.tsCmbMes.Size = new System.Drawing.Size(100, 25);
            this.tsCmbMes.SelectedIndexChanged += new System.EventHandler(this.tsCmbMes_SelectedIndexChanged);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(32, 22);
            this.toolStripLabel4.Text = "Año:";
            // 
            // tsCmbAnio
            // 
            this.tsCmbAnio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCmbAnio.Name = "tsCmbAnio";
            this.tsCmbAnio.Size = new System.Drawing.Size(75, 25);
            this.tsCmbAnio.SelectedIndexChanged += new System.EventHandler(this.tsCmbAnio_SelectedIndexChanged);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(76, 22);
            this.toolStripLabel6.Text = "Documento:";
            // 
            // tsFiltroDocumento
            // 
            this.tsFiltroDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsFiltroDocumento.Name = "tsFiltroDocumento";
            this.tsFiltroDocumento.Size = new System.Drawing.Size(121, 25);
            this.tsFiltroDocumento.SelectedIndexChanged += new System.EventHandler(this.tsEjercido_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1012, 43);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 531);
            this.Controls.Add(this.dtgDocumentos);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tsMenu);
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Catálogo de requisiciones";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgDocumentos)).EndInit();
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dtgDocumentos;
        private System.Windows.Forms.ToolStrip tsMenu;
        private System.Windows.Forms.ToolStripButton tsAgregar;
        private System.Windows.Forms.ToolStripButton tsEditar;
        private System.Windows.Forms.ToolStripButton tseliminar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton tsConfiguracion;
        private System.Windows.Forms.ToolStripMenuItem tsestablerBlockPorTipoDeDocumento;
        private System.Windows.Forms.ToolStripMenuItem tsestablecerPermisosPorStatus;
        private System.Windows.Forms.ToolStripDropDownButton tsOpciones;
        private System.Windows.Forms.ToolStripMenuItem tsdocumentoDeProductosDebajoDelMínimo;
        private System.Windows.Forms.ToolStripMenuItem tsunirDocumentos;
        private System.Windows.Forms.ToolStripMenuItem tsdividirDocumentos;
        private System.Windows.Forms.ToolStripMenuItem tsdocumentoAPartirDeIngredientes;
        private System.Windows.Forms.ToolStripButton tsSalir;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsCmbTipo;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tsCmbStatus;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox tsCmbMes;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox tsCmbAnio;
        private System.Windows.Forms.ToolStripButton tsreload;
        private System.Windows.Forms.ToolStripMenuItem configurarBlockPorGrupoDeUsuariosToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripComboBox stCmbFiltroRemitente;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsProduccionapartirRequisicion;
        private System.Windows.Forms.ToolStripMenuItem tsComparacioncostos;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripDropDownButton tsimprimir;
        private System.Windows.Forms.ToolStripMenuItem tsimprimirdocumento;
        private System.Windows.Forms.ToolStripMenuItem tsimprimirdiferencia;
        private System.Windows.Forms.ToolStripComboBox tsFiltroDocumento;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripMenuItem tsConfiguracionLocal;
        private System.Windows.Forms.ToolStripMenuItem nuevoIgualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuevaRequisiciónPorFaltantesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem agregarTipoDeRequisiciónToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem crearRequisiciónAPartirDePedidosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clonarToolStripMenuItem;
    }
}
