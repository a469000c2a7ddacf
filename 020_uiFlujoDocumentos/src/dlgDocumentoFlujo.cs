using System;
using System.Data;
using System.Windows.Forms;
using com_belvavo_mvi;
using talnoza.Applications.acFlujoDocumentos.Data;
using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;

namespace uiFlujoDocumentos
{
    /// <summary>
    /// Captura o edita un documento del flujo: encabezado (tipo, serie y folio, destinatario,
    /// almacenes, divisa, status, asunto y notas) y líneas de productos. Un documento nuevo toma su
    /// folio al guardarse; un cambio de status o de destinatario queda en el historial.
    /// </summary>
    public partial class dlgDocumentoFlujo : Form
    {
        public cMain main = null;
        public bool importarMovimiento = false;
        public mvi_file MVIFile = null;

        private docf_Documento documento = null;
        private bool nuevo = true;
        private int inStatusAnterior = 0, inDestinatarioAnterior = 0;

        public dlgDocumentoFlujo()
        {
            InitializeComponent();
            dgvDetalle.Columns.Add("IProducto", "IProducto");
            dgvDetalle.Columns["IProducto"].Visible = false;
            dgvDetalle.Columns.Add("Codigo", "Código");
            dgvDetalle.Columns.Add("Descripcion", "Descripción");
            dgvDetalle.Columns.Add("Cantidad", "Cantidad");
            dgvDetalle.Columns.Add("Unidad", "Unidad");
            dgvDetalle.Columns.Add("Costo", "Costo");
            dgvDetalle.Columns.Add("Exist_Almacen", "Exist. almacén");
            dgvDetalle.Columns.Add("Exist_Global", "Exist. global");
            dgvDetalle.Columns.Add("Ejercido", "Ejercido");
            foreach (DataGridViewColumn c in dgvDetalle.Columns)
                c.ReadOnly = c.Name != "Cantidad" && c.Name != "Costo";
            dgvDetalle.Columns["Descripcion"].Width = 220;
        }

        public void addNew()
        {
            nuevo = true;
            documento = (docf_Documento)main.driver.GetEntityObject("docf_Documento");
        }

        public void edit(docf_Documento oDocumento)
        {
            nuevo = false;
            documento = oDocumento;
        }

        public docf_Documento obtenerDocumento()
        {
            return documento;
        }

        private void msg(string message, MessageBoxIcon icon)
        {
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, icon);
        }

        private static DataTable consulta(cMain main, string id, Parameters p)
        {
            DataSet ds = (DataSet)main.driver.Query.dataset(id, p ?? new Parameters());
            if (ds == null) throw new Exception("Error al consultar " + id + ". " + main.driver.Access.LastException.Exception);
            return ds.Tables[0];
        }

        /// <summary>
        /// Llena un combo con el resultado de la consulta: muestra la columna dada y su valor es sys_pk.
        /// </summary>
        internal static void llenar(cMain main, ComboBox cmb, string id, Parameters p, string display)
        {
            cmb.DataSource = null;
            cmb.DisplayMember = display;
            cmb.ValueMember = "sys_pk";
            cmb.DataSource = consulta(main, id, p);
        }

        private static int valor(ComboBox cmb)
        {
            return cmb.SelectedValue == null ? 0 : Convert.ToInt32(cmb.SelectedValue);
        }

        private static int pk(Entity e)
        {
            return e == null ? 0 : e.sys_pk;
        }

        private void dlgDocumentoFlujo_Load(object sender, EventArgs e)
        {
            try
            {
                llenar(main, cmbTipo, "qryDocFlujo_ListaTipos", null, "Descripcion");
                llenar(main, cmbDestinatario, "qryDocFlujo_ListaUsuarios", null, "UserName");
                llenar(main, cmbAlmacen, "qryDocFlujo_ListaAlmacenes", null, "Descripcion");
                llenar(main, cmbAlmacenDestino, "qryDocFlujo_ListaAlmacenes", null, "Descripcion");
                llenar(main, cmbDivisa, "qryDocFlujo_ListaDivisas", null, "Codigo");
                cmbAlmacenDestino.SelectedIndex = -1;
                if (nuevo)
                {
                    Text = "Nuevo documento";
                    txtFolio.Text = "<A>";
                    predeterminado(cmbAlmacen, "Almacen");
                    predeterminado(cmbDivisa, "Divisa");
                    cmbTipo_SelectedIndexChanged(cmbTipo, EventArgs.Empty);
                    predeterminado(cmbSerie, "Serie");
                    if (importarMovimiento && MVIFile != null) importar();
                }
                else
                    mostrar();
                // Lo que el usuario no tiene permitido elegir queda fijo.
                cmbTipo.Enabled = nuevo && main.validarPermiso(cLstPermisos.PermitirSeleccionarTipoDocumento, false, false);
                bool serie = nuevo && main.validarPermiso(cLstPermisos.PermitirSeleccionarSerieYFolioDocumento, false, false);
                cmbSerie.Enabled = serie;
                txtFolio.ReadOnly = !serie;
                cmbAlmacen.Enabled = main.validarPermiso(cLstPermisos.PermitirSeleccionarAlmacenOrigen, false, false);
                cmbStatus.Enabled = !nuevo;
            }
            catch (Exception ex)
            {
                msg("Error al cargar los datos. " + ex.Message, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Valor predeterminado de la configuración local (dlgValoresPredeterminados), si lo hay.
        /// </summary>
        private void predeterminado(ComboBox cmb, string clave)
        {
            try
            {
                string v = main.obtenerValorRegistro(main.applicationName, dlgValoresPredeterminados.Seccion, clave, "");
                if (v == "") return;
                if (cmb.DisplayMember == "Serie") cmb.Text = v; else cmb.SelectedValue = Convert.ToInt32(v);
            }
            catch (Exception) { }
        }

        private void mostrar()
        {
            // Recarga el documento con sus líneas y los productos de éstas.
            if (!main.driver.Manipulation.load(documento, documento.sys_pk, loadLevel.Full))
                throw new Exception("No se pudo cargar el documento " + documento.sys_pk + ".");
            Text = "Documento " + documento.IFolio.Block.Serie + "-" + documento.IFolio.Folio;
            cmbTipo.SelectedValue = pk(documento.ITipo);
            cmbTipo_SelectedIndexChanged(cmbTipo, EventArgs.Empty);
            cmbSerie.Text = documento.IFolio.Block.Serie;
            txtFolio.Text = documento.IFolio.Folio.ToString();
            cmbDestinatario.SelectedValue = pk(documento.IDestinatario);
            cmbAlmacen.SelectedValue = pk(documento.IAlmacen);
            if (documento.IAlmacen_Destino != null) cmbAlmacenDestino.SelectedValue = documento.IAlmacen_Destino.sys_pk;
            cmbDivisa.SelectedValue = pk(documento.IDivisa);
            txtTCambio.Text = Convert.ToString(documento.TCambio);
            cmbStatus.SelectedValue = pk(documento.IStatus);
            txtAsunto.Text = documento.Asunto;
            txtNotas.Text = documento.Notas;
            inStatusAnterior = pk(documento.IStatus);
            inDestinatarioAnterior = pk(documento.IDestinatario);
            foreach (docf_DDocumento linea in documento.Detalle)
                agregarFila(linea.IProducto, linea.Cantidad ?? 0, linea.Unidad, linea.Costo ?? 0, linea.Exist_Almacen ?? 0, linea.Ejercido ?? 0);
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (main == null || cmbTipo.SelectedValue == null || !(cmbTipo.SelectedValue is int)) return;
            try
            {
                Parameters p = new Parameters();
                p.add("PKTipo", valor(cmbTipo));
                llenar(main, cmbSerie, "qryDocFlujo_LoadSerieONBlockDocumentos", p, "Serie");
                p = new Parameters();
                p.add("pPKTipo", valor(cmbTipo));
                llenar(main, cmbStatus, "qryDocFlujo_CargarStatusXTipo", p, "Descripcion");
            }
            catch (Exception ex)
            {
                msg(ex.Message, MessageBoxIcon.Warning);
            }
        }

        private void cmbDivisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView r = cmbDivisa.SelectedItem as DataRowView;
            if (r != null) txtTCambio.Text = Convert.ToString(r["TCambio"]);
        }

        private void importar()
        {
            foreach (mvi_partida partida in MVIFile.Partidas)
            {
                Producto producto = buscarProducto(partida.Codigo);
                if (producto == null)
                {
                    msg("El producto " + partida.Codigo + " del archivo no existe.", MessageBoxIcon.Warning);
                    continue;
                }
                agregarFila(producto, partida.Cantidad, producto.Unidad, partida.Costo, existencia(producto), 0);
            }
            txtAsunto.Text = MVIFile.Referencia;
        }

        private Producto buscarProducto(string codigo)
        {
            Producto producto = (Producto)main.driver.GetEntityObject("Producto");
            Parameters p = new Parameters();
            p.add("Codigo", codigo);
            return main.driver.Manipulation.load(producto, Convert.ToInt32(main.driver.Query.scalar("qryDocFlujo_ProductoXCodigo", p))) ? producto : null;
        }

        private decimal existencia(Producto producto)
        {
            return valor(cmbAlmacen) == 0 ? 0 : main.existenciaAlmacen(producto.sys_pk, valor(cmbAlmacen));
        }

        private void agregarFila(Producto producto, decimal cantidad, string unidad, decimal costo, decimal existenciaAlmacen, decimal ejercido)
        {
            dgvDetalle.Rows.Add(producto.sys_pk, producto.Codigo, producto.Descripcion, cantidad, unidad, costo, existenciaAlmacen, producto.Existencia ?? 0, ejercido);
        }

        private void btnAgregarProducto_Click(object sender, EventArgs e)
        {
            if (txtCodigo.Text.Trim() == "") return;
            Producto producto = buscarProducto(txtCodigo.Text.Trim());
            if (producto == null)
            {
                msg("No existe el producto " + txtCodigo.Text.Trim() + ".", MessageBoxIcon.Information);
                return;
            }
            agregarFila(producto, 1, producto.Unidad, producto.CostoUltimo ?? 0, existencia(producto), 0);
            txtCodigo.Text = "";
        }

        private void btnQuitarLinea_Click(object sender, EventArgs e)
        {
            if (dgvDetalle.CurrentRow != null) dgvDetalle.Rows.Remove(dgvDetalle.CurrentRow);
        }

        private T cargar<T>(string entidad, int clave) where T : Entity
        {
            if (clave <= 0) return null;
            T e = (T)main.driver.GetEntityObject(entidad);
            if (!main.driver.Manipulation.load(e, clave)) throw new Exception("No se pudo cargar " + entidad + " " + clave + ".");
            return e;
        }

        /// <summary>
        /// Pasa los datos capturados al documento; sus líneas se reemplazan por las de la tabla.
        /// </summary>
        private void capturar()
        {
            documento.ITipo = cargar<docf_Tipo>("docf_Tipo", valor(cmbTipo));
            documento.IDestinatario = cargar<TUser>("TUser", valor(cmbDestinatario));
            documento.IAlmacen = cargar<Almacen>("Almacen", valor(cmbAlmacen));
            documento.IAlmacen_Destino = cargar<Almacen>("Almacen", valor(cmbAlmacenDestino));
            documento.IDivisa = cargar<Divisa>("Divisa", valor(cmbDivisa));
            documento.TCambio = Convert.ToDecimal(txtTCambio.Text == "" ? "1" : txtTCambio.Text);
            documento.Asunto = txtAsunto.Text;
            documento.Notas = txtNotas.Text;
            if (nuevo)
            {
                documento.IUsuario = main.user;
                documento.IStatus = main.blFlujoDoc.cargarStatus((int)cMain.StatusRequisicion.Nuevo);
                documento.Producido = false;
                documento.Surtido = false;
                documento.Pedido = false;
            }
            else if (valor(cmbStatus) != inStatusAnterior)
                documento.IStatus = cargar<docf_Status>("docf_Status", valor(cmbStatus));
            documento.Detalle.deleteAll();
            foreach (DataGridViewRow r in dgvDetalle.Rows)
            {
                docf_DDocumento linea = (docf_DDocumento)documento.Detalle.NewItem();
                linea.IProducto = cargar<Producto>("Producto", Convert.ToInt32(r.Cells["IProducto"].Value));
                linea.Cantidad = Convert.ToDecimal(r.Cells["Cantidad"].Value);
                linea.Costo = Convert.ToDecimal(r.Cells["Costo"].Value);
                linea.Unidad = Convert.ToString(r.Cells["Unidad"].Value);
                linea.Factor = 1;
                linea.Precio = linea.IProducto.Precio1 ?? 0;
                linea.Exist_Almacen = Convert.ToDecimal(r.Cells["Exist_Almacen"].Value);
                linea.Exist_Global = Convert.ToDecimal(r.Cells["Exist_Global"].Value);
                linea.Ejercido = Convert.ToDecimal(r.Cells["Ejercido"].Value);
                documento.Detalle.add(linea);
            }
        }

        /// <summary>
        /// Un status de autorización o de cancelación pide su propio permiso.
        /// </summary>
        private bool statusPermitido()
        {
            DataRowView r = cmbStatus.SelectedItem as DataRowView;
            if (nuevo || r == null || valor(cmbStatus) == inStatusAnterior) return true;
            int id = Convert.ToInt32(r["ID"]);
            if (id == (int)cMain.StatusRequisicion.Autorizado && !main.validarPermiso(cLstPermisos.PermitirAutorizarRequisicion)) return false;
            if (id == (int)cMain.StatusRequisicion.Cancelado && !main.validarPermiso(cLstPermisos.PermitirCancelarRequisicion)) return false;
            return true;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (valor(cmbTipo) == 0 || valor(cmbDestinatario) == 0 || valor(cmbAlmacen) == 0 || valor(cmbDivisa) == 0)
            {
                msg("Indique el tipo, el destinatario, el almacén y la divisa.", MessageBoxIcon.Information);
                return;
            }
            if (dgvDetalle.Rows.Count == 0)
            {
                msg("Agregue al menos un producto.", MessageBoxIcon.Information);
                return;
            }
            if (!statusPermitido())
            {
                msg("No tiene permiso para ese cambio de status. " + main.lastErrorDescription, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                capturar();
                if (nuevo)
                {
                    string stFolio = txtFolio.Text.Trim();
                    FoliosDocumentos folio = main.blFlujoDoc.nuevoFolio(main.cDocumento_IDDoc, cmbSerie.Text, stFolio == "<A>" || stFolio == "" ? 0 : Convert.ToInt32(stFolio));
                    if (folio == null)
                    {
                        msg(main.blFlujoDoc.lastErrorDescription, MessageBoxIcon.Warning);
                        return;
                    }
                    main.driver.Manipulation.begin();
                    if (!main.blFlujoDoc.fijarFolio(folio, stFolio == "<A>" || stFolio == "", false))
                    {
                        main.driver.Manipulation.rollback();
                        msg("Error al guardar el folio. " + main.blFlujoDoc.lastErrorDescription, MessageBoxIcon.Warning);
                        return;
                    }
                    documento.IFolio = folio;
                    if (!main.driver.Manipulation.save(documento, false))
                    {
                        main.driver.Manipulation.rollback();
                        msg("Error al guardar el documento. " + main.driver.Access.LastException.Exception, MessageBoxIcon.Warning);
                        return;
                    }
                    main.driver.Manipulation.commit();
                }
                else
                {
                    if (!main.driver.Manipulation.save(documento, false))
                    {
                        msg("Error al guardar el documento. " + main.driver.Access.LastException.Exception, MessageBoxIcon.Warning);
                        return;
                    }
                    if (pk(documento.IStatus) != inStatusAnterior || pk(documento.IDestinatario) != inDestinatarioAnterior)
                        main.savechangestatus(inStatusAnterior, inDestinatarioAnterior, documento, true);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                if (main.driver.Manipulation.TransactionInProgress()) main.driver.Manipulation.rollback();
                msg("Error al guardar el documento. " + ex.Message, MessageBoxIcon.Warning);
            }
        }
    }
}
