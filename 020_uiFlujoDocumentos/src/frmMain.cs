using System;
using System.Data;
using System.Windows.Forms;

using talnoza.Applications.acFlujoDocumentos.Data;
using blFlujoDocumentos;
using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;

namespace uiFlujoDocumentos
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Controller that every handler goes through for the database driver, the current user,
        /// permissions and business operations; it must be assigned before the form loads, because
        /// frmMain_Load reads main.ModoEjecucion right away.
        /// </summary>
        public cMain main = null;
        /// <summary>
        /// Result handed back to whoever shows the form: the selected document's Sys_PK and an
        /// action code (1 print, 2 production, 3 print difference). It is set only just before
        /// DialogResult becomes OK.
        /// </summary>
        public cActionInfo obActioninfo = null;
        /// <summary>
        /// Copied from main on load; values 2 and 3 hide different menu options, and any other
        /// value leaves the designer visibility as it is.
        /// </summary>
        public int ModoEjecucion = 0;

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cancel lets the caller tell a plain exit apart from the OK results that carry an
        /// obActioninfo request.
        /// </summary>
        private void tsSalir_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// agregarDocumentoFlujo returns null when nothing was created, and in that case the grid
        /// is left as it is.
        /// </summary>
        private void tsAgregar_Click(object sender, EventArgs e)
        {
            if (main.agregarDocumentoFlujo() != null)
            {
                loaddocuments();
            }
        }

        /// <summary>
        /// Hides menu options by execution mode, then fills the filters, which in turn triggers the
        /// first document load through the combo events.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            ModoEjecucion = main.ModoEjecucion;
            // Mode 2 removes production from a requisition and cost comparison.
            if (ModoEjecucion == 2)
            {
                tsProduccionapartirRequisicion.Visible = false;
                tsComparacioncostos.Visible = false;
                tsComparacioncostos.Visible = false;
            }
            // Mode 3 removes production and the ingredient-based requisition.
            if (ModoEjecucion == 3)
            {
                tsProduccionapartirRequisicion.Visible = false;
                tsdocumentoAPartirDeIngredientes.Visible = false;
            }
            loadcontrols();
        }

        private void tsestablerBlockPorTipoDeDocumento_Click(object sender, EventArgs e)
        {
            main.organizarBlockXTipo();
        }

        private void tsestablecerPermisosPorStatus_Click(object sender, EventArgs e)
        {
            main.PermisosXEstatus();
        }

        /// <summary>
        /// Fills every filter combo. The order matters: the sender/recipient, document and month
        /// selections fire loaddocuments early, but it returns without querying until a type is
        /// selected, which happens last.
        /// </summary>
        private void loadcontrols()
        {
            DataSet dt;
            Parameters pars = new Parameters();
            cFieldValue obfield = new cFieldValue();

            try
            {
                //remitente/destinatario
                stCmbFiltroRemitente.Items.Clear();
                // The SelectedIndex values 0, 1 and 2 are what loaddocuments switches on: 0
                // filters by sender, 1 by recipient, 2 adds no user filter.
                stCmbFiltroRemitente.Items.Add("1. Enviados");
                stCmbFiltroRemitente.Items.Add("2. Recibidos");
                stCmbFiltroRemitente.Items.Add("3. <Todos>");
                stCmbFiltroRemitente.SelectedIndex = 0;

                //filtro documento
                tsFiltroDocumento.Items.Clear();
                // Index 0 shows all documents and index 1 adds the quantity and status condition
                // in loaddocuments.
                tsFiltroDocumento.Items.Add("Todos");
                tsFiltroDocumento.Items.Add("Incompletos");
                tsFiltroDocumento.SelectedIndex = 0;

                //meses
                tsCmbMes.Items.Clear();
                tsCmbAnio.Items.Clear();

                // Each month is a cFieldValue whose sys_pk is the month number, later sent as
                // pMes; for example, March has sys_pk 3. The entry that matches the current month
                // becomes the selection.
                obfield = new cFieldValue();
                obfield.description = "Enero";
                obfield.sys_pk = 1;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 1)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                obfield = new cFieldValue();
                obfield.description = "Febrero";
                obfield.sys_pk = 2;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 2)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                obfield = new cFieldValue();
                obfield.description = "Marzo";
                obfield.sys_pk = 3;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 3)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                obfield = new cFieldValue();
                obfield.description = "Abril";
                obfield.sys_pk = 4;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 4)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                obfield = new cFieldValue();
                obfield.description = "Mayo";
                obfield.sys_pk = 5;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 5)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                obfield = new cFieldValue();
                obfield.description = "Junio";
                obfield.sys_pk = 6;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 6)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                obfield = new cFieldValue();
                obfield.description = "Julio";
                obfield.sys_pk = 7;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 7)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                obfield = new cFieldValue();
                obfield.description = "Agosto";
                obfield.sys_pk = 8;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 8)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                obfield = new cFieldValue();
                obfield.description = "Septiembre";
                obfield.sys_pk = 9;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 9)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                obfield = new cFieldValue();
                obfield.description = "Octubre";
                obfield.sys_pk = 10;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 10)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                obfield = new cFieldValue();
                obfield.description = "Noviembre";
                obfield.sys_pk = 11;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 11)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                obfield = new cFieldValue();
                obfield.description = "Diciembre";
                obfield.sys_pk = 12;
                tsCmbMes.ComboBox.Items.Add(obfield);

                if (DateTime.Now.Month == 12)
                    tsCmbMes.ComboBox.SelectedItem = obfield;

                tsCmbAnio.Items.Clear();

                // Years go into the combo as ints, so loaddocuments can convert SelectedItem
                // straight back with Convert.ToInt32.
                for (int ianio = 2000; ianio <= 2050; ianio++)
                    tsCmbAnio.Items.Add(ianio);

                // On a DropDownList combo, setting Text selects the item whose text matches, so
                // the current year becomes SelectedItem. A year outside 2000 to 2050 leaves no
                // selection, and loaddocuments then skips the query.
                tsCmbAnio.ComboBox.Text = DateTime.Now.Year.ToString();

                //tipos de requisicion
                dt = (DataSet)main.driver.Query.dataset("qryDocFlujo_ListaTipos", pars);

                // A null DataSet ends setup here, so the type combo stays empty and no documents
                // are loaded.
                if (dt == null)
                {
                    msg("Error al cargar tipos de documentos.", MessageBoxIcon.Warning);
                    return;
                }

                // Column 0 of each row is taken as the type key and column 2 as the text that is
                // shown.
                foreach (DataRow ddodoc in dt.Tables[0].Rows)
                {
                    obfield = new cFieldValue();
                    obfield.description = ddodoc.ItemArray[2].ToString();
                    obfield.sys_pk = Convert.ToInt32(ddodoc.ItemArray[0]);

                    tsCmbTipo.ComboBox.Items.Add(obfield);
                }

                // Selecting the first type by its text fires tsCmbTipo_SelectedIndexChanged, which
                // loads the statuses and, through them, the documents. If the query returns no
                // rows, Rows[0] throws and the catch shows the error.
                tsCmbTipo.ComboBox.Text = dt.Tables[0].Rows[0].ItemArray[2].ToString();

                pars = null;
                dt = null;
                obfield = null;
            }
            catch (Exception ex)
            {
                pars = null;
                dt = null;
                obfield = null;

                msg("Error al cargar los datos. " + ex.Message, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Every message uses the form caption as its title.
        /// </summary>
        private void msg(string message, MessageBoxIcon icon)
        {
            MessageBox.Show(message, Text, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Rebuilds the status list for the chosen type. The status combo is cleared first, so the
        /// statuses of a previous type never linger.
        /// </summary>
        private void tsCmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            tsCmbStatus.ComboBox.Items.Clear();

            cFieldValue obfield = new cFieldValue();
            Parameters pars = new Parameters();
            DataSet dt = new DataSet();

            try
            {
                if (tsCmbTipo.ComboBox.SelectedItem != null)
                {
                    // The type's sys_pk limits the statuses to those of that type; columns 0 and 2
                    // give the key and the text, as for types.
                    pars.add("pPKTipo", ((cFieldValue)tsCmbTipo.ComboBox.SelectedItem).sys_pk);
                    dt = (DataSet)main.driver.Query.dataset("qryDocFlujo_CargarStatusXTipo", pars);

                    foreach (DataRow ddodoc in dt.Tables[0].Rows)
                    {
                        obfield = new cFieldValue();
                        obfield.description = ddodoc.ItemArray[2].ToString();
                        obfield.sys_pk = Convert.ToInt32(ddodoc.ItemArray[0]);

                        tsCmbStatus.ComboBox.Items.Add(obfield);
                    }

                    obfield = new cFieldValue();
                    obfield.description = "Todos";
                    obfield.sys_pk = 0;
                    tsCmbStatus.ComboBox.Items.Add(obfield);
                    tsCmbStatus.ComboBox.SelectedItem = obfield;

                    obfield = null;
                    pars = null;
                    dt = null;
                }
            }
            catch (Exception)
            {
                msg("Error al cargar el status.", MessageBoxIcon.Warning);
                obfield = null;
                dt = null;
                pars = null;
            }
        }

        private void tsCmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            loaddocuments();
        }

        /// <summary>
        /// Builds the query parameters from the filters and rebinds the grid. The grid is unbound
        /// first, so a failed or skipped query leaves it empty rather than showing stale rows.
        /// </summary>
        private void loaddocuments()
        {
            dtgDocumentos.DataSource = null;
            DataSet dt;
            Parameters pars;
            string otrosfiltros, filtroxejercido;

            if (main.user == null)
            {
                msg("No se cargó el usuario", MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // All four selections are required, so events fired while the combos are still
                // being filled return without querying.
                if (tsCmbTipo.ComboBox.SelectedItem != null && tsCmbStatus.ComboBox.SelectedItem != null && tsCmbMes.ComboBox.SelectedItem != null && tsCmbAnio.SelectedItem != null)
                {
                    dt = new DataSet();
                    pars = new Parameters();
                    otrosfiltros = "";
                    filtroxejercido = "";

                    if (((cFieldValue)tsCmbStatus.ComboBox.SelectedItem).sys_pk > 0)
                        otrosfiltros = " AND docf_Status.Sys_PK=" + ((cFieldValue)tsCmbStatus.ComboBox.SelectedItem).sys_pk.ToString();

                    switch (stCmbFiltroRemitente.SelectedIndex)
                    {
                        case 0:  //remitente
                            otrosfiltros += " AND docf_Documento.IUsuario=" + main.user.sys_pk.ToString();
                            break;

                        case 1: //destinatario
                            otrosfiltros += " AND docf_Documento.IDestinatario=" + main.user.sys_pk.ToString();
                            break;
                    }

                    // pEliminado is 1 for the listed cases and 0 for case 2; the incomplete filter
                    // adds a separate fragment, passed as pcantejercido, that keeps only rows
                    // where Ejercido is below Cantidad and the status ID is one of four listed
                    // values.
                    switch (tsFiltroDocumento.SelectedIndex)
                    {
                        case 0: //todos
                            pars.add("pEliminado", 1);
                            break;

                        case 1: //incompletos
                            filtroxejercido += " AND docf_DDocumento.Ejercido < docf_DDocumento.Cantidad AND (docf_Status.ID = 105 OR docf_Status.ID = 205 OR docf_Status.ID = 305 OR docf_Status.ID = 405)";
                            pars.add("pEliminado", 1);
                            break;

                        case 2: //eliminados
                            pars.add("pEliminado", 0);

                            tsAgregar.Enabled = false;
                            tsEditar.Enabled = false;
                            tseliminar.Enabled = false;
                            tsConfiguracion.Enabled = false;
                            tsOpciones.Enabled = false;
                            break;
                    }

                    // Buttons that change documents are disabled while index 2 is selected and
                    // enabled again for any other index.
                    if (tsFiltroDocumento.SelectedIndex == 2)
                    {
                        tsAgregar.Enabled = false;
                        tsEditar.Enabled = false;
                        tseliminar.Enabled = false;
                        tsConfiguracion.Enabled = false;
                        tsOpciones.Enabled = false;
                    }
                    else
                    {
                        tsAgregar.Enabled = true;
                        tsEditar.Enabled = true;
                        tseliminar.Enabled = true;
                        tsConfiguracion.Enabled = true;
                        tsOpciones.Enabled = true;
                    }

                    pars.add("pPKTipo", ((cFieldValue)tsCmbTipo.ComboBox.SelectedItem).sys_pk);
                    pars.add("pAnio", Convert.ToInt32(tsCmbAnio.ComboBox.SelectedItem));
                    pars.add("pMes", ((cFieldValue)tsCmbMes.ComboBox.SelectedItem).sys_pk);
                    // The same user key is sent both as the sender and as the recipient parameter.
                    pars.add("useractual", this.main.user.sys_pk);//USUARIO REMITENTE
                    pars.add("destinatarioactual", this.main.user.sys_pk);//USUARIO DESTINATARIO
                    pars.add("pOtrosFiltros", otrosfiltros);
                    pars.add("pcantejercido", filtroxejercido);

                    // Both fragments are passed as plain strings and are joined into the query
                    // text, so each one starts with " AND".
                    dt = (DataSet)main.driver.Query.dataset("qryDocFlujo_AllDocuments", pars);

                    if (dt == null)
                    {
                        // A null DataSet means the driver failed; its last exception is added to
                        // the message.
                        msg("Error al consultar base de datos." + main.driver.Access.LastException.Exception, MessageBoxIcon.Warning);
                        return;
                    }

                    if (dt.Tables[0] != null)
                    {
                        // The column names below must come from qryDocFlujo_AllDocuments. A
                        // missing name makes the indexer return null, and the resulting exception
                        // is shown by the catch.
                        dtgDocumentos.DataSource = dt.Tables[0];
                        dtgDocumentos.Columns["Sys_PK"].Visible = false;
                        dtgDocumentos.Columns["Fecha"].DefaultCellStyle.Format = "d";
                        dtgDocumentos.Columns["Fecha"].Width = 70;
                        dtgDocumentos.Columns["Status"].Width = 80;
                        dtgDocumentos.Columns["Serie"].Width = 80;
                        dtgDocumentos.Columns["Folio"].Width = 50;
                        dtgDocumentos.Columns["Remitente"].Width = 200;
                        dtgDocumentos.Columns["Destinatario"].Width = 200;
                        dtgDocumentos.Columns["almaceno"].HeaderText = "Almacén de origen";//nuevo
                        dtgDocumentos.Columns["almacend"].HeaderText = "Almacén destino";//nuevo
                        dtgDocumentos.Columns["almaceno"].Width = 200;//nuevo
                        dtgDocumentos.Columns["almacend"].Width = 200;//nuevo
                        dtgDocumentos.Columns["Notas"].Width = 300;
                        dtgDocumentos.Columns["Asunto"].Width = 300;
                        dtgDocumentos.Columns["Tipo"].HeaderText = "Tipo de documento";
                        // IDStatus and StatusPK stay hidden but readable; the divide, cancel and
                        // production handlers read IDStatus from the selected row.
                        dtgDocumentos.Columns["IDStatus"].Visible = false;
                        dtgDocumentos.Columns["StatusPK"].Visible = false;
                    }
                    dt = null;
                    pars = null;
                }
            }
            catch (Exception ex)
            {
                msg("Error no se cargaron los documentos. " + ex.Message, MessageBoxIcon.Warning);
                dt = null;
                pars = null;
            }
        }

        private void tsCmbMes_SelectedIndexChanged(object sender, EventArgs e)
        {
            loaddocuments();
        }

        private void tsCmbAnio_SelectedIndexChanged(object sender, EventArgs e)
        {
            loaddocuments();
        }

        /// <summary>
        /// Because the grid uses FullRowSelect with MultiSelect off, any selected cell means
        /// SelectedRows[0] is the row that holds it. The editor's true result triggers a reload.
        /// </summary>
        private void tsEditar_Click(object sender, EventArgs e)
        {
            if (dtgDocumentos.SelectedCells.Count > 0)
            {
                if (main.editarDocumentoFlujo(Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value), false))
                {
                    loaddocuments();
                }
            }
            else
                msg("Seleccione un documento a editar.", MessageBoxIcon.Information);
        }

        /// <summary>
        /// Double-click opens the same editor as Editar, except when filter index 2 is selected,
        /// where editing is not offered.
        /// </summary>
        private void dtgDocumentos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tsFiltroDocumento.SelectedIndex != 2)//2 registros eliminados
                if (dtgDocumentos.SelectedCells.Count > 0)
                {
                    if (main.editarDocumentoFlujo(Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value), false))
                        loaddocuments();
                }
        }

        /// <summary>
        /// Merging uses the current user, and the grid is reloaded whatever the outcome.
        /// </summary>
        private void tsunirDocumentos_Click(object sender, EventArgs e)
        {
            if (main.user != null)
            {
                main.unirDocumentos(main.user);

                loaddocuments();
            }
            else
                msg("No se ha seleccionado ningun usuario.", MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Divides the selected requisition only if verificarstatus allows its status and its
        /// Remitente text equals the current user name. The current type key is passed along with
        /// the document key.
        /// </summary>
        private void tsdividirDocumentos_Click(object sender, EventArgs e)
        {
            int istatus;
            if (dtgDocumentos.SelectedCells.Count > 0)
            {
                istatus = Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["IDStatus"].Value);

                if (!verificarstatus(istatus))//no se podra dividir el documento si el estatus es superior a nuevo
                    return;

                if (dtgDocumentos.SelectedRows[0].Cells["Remitente"].Value.ToString() != main.user.UserName.ToString())
                {
                    msg("El documento no puede dividirse, el remitente es diferente al usuario actual.", MessageBoxIcon.Warning);
                    return;
                }

                main.dividirDocumentos(Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value), ((cFieldValue)tsCmbTipo.SelectedItem).sys_pk);
                loaddocuments();
            }
            else
                msg("Seleccione un documento a modificar.", MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns false, and shows the status name, when the status is Autorizado, Pedido,
        /// En_Transito, Terminado or Cancelado; any other status returns true. The divide and
        /// production handlers both rely on this check.
        /// </summary>
        private bool verificarstatus(int status)
        {
            string dato = "";

            if ((status == Convert.ToInt16(cMain.StatusRequisicion.Autorizado)) || (status == Convert.ToInt16(cMain.StatusRequisicion.Terminado)) || (status == Convert.ToInt16(cMain.StatusRequisicion.Cancelado)) || (status == Convert.ToInt16(cMain.StatusRequisicion.Pedido) || (status == Convert.ToInt16(cMain.StatusRequisicion.En_Transito))))
            {
                switch (status)
                {
                    case 102://autorizado
                        dato = "Autorizado";
                        break;
                    case 103://Pedido
                        dato = "Pedido";
                        break;
                    case 104://En transito
                        dato = "En transito";
                        break;
                    case 105://Terminado
                        dato = "Terminado";
                        break;
                    case 106://Cancelado
                        dato = "Cancelado";
                        break;
                }
                msg("El documento no puede dividirse, status " + dato, MessageBoxIcon.Warning);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Creates a requisition from products below their minimum with the destination, currency,
        /// warehouse, type, folio and quantity taken from dlgDatosProdDBM. On success the new
        /// document opens in the editor and the grid is reloaded.
        /// </summary>
        private void tsdocumentoDeProductosDebajoDelMínimo_Click(object sender, EventArgs e)
        {
            dlgDatosProdDBM dirgatos = new dlgDatosProdDBM();
            int idestinatario = 0, idalmacen = 0, idtipo = 0;
            int idmoneda = 0;
            int folio = 0;
            string strefolio = "";
            string strserieblock = "";
            int cantidad = 0;

            // The dialog needs main before ShowDialog, presumably to run its own lookups.
            dirgatos.main = main;

            dirgatos.ShowDialog();

            TUser obdestinatario;
            Divisa obmoneda;
            Almacen obalmacen;
            docf_Tipo obtipo;
            FoliosDocumentos obfolio;
            docf_Status obstatus;

            // The entity objects are created before the dialog result is checked, so they exist
            // whether or not the user confirmed.
            obdestinatario = (TUser)main.driver.GetEntityObject("TUser");
            obmoneda = (Divisa)main.driver.GetEntityObject("Divisa");
            obalmacen = (Almacen)main.driver.GetEntityObject("Almacen");
            obtipo = (docf_Tipo)main.driver.GetEntityObject("docf_Tipo");
            obfolio = (FoliosDocumentos)main.driver.GetEntityObject("FoliosDocumentos");
            obstatus = (docf_Status)main.driver.GetEntityObject("docf_Status");

            try
            {
                if (dirgatos.DialogResult == DialogResult.OK)
                {
                    idestinatario = dirgatos.indlgdestinatario;
                    idmoneda = dirgatos.indlgdivisa;
                    idalmacen = dirgatos.indlgalmacen;
                    idtipo = dirgatos.indlgtipo;
                    folio = dirgatos.indlgfolio;
                    strefolio = dirgatos.stdlgfolio;
                    strserieblock = dirgatos.stdlgserieblock;
                    cantidad = dirgatos.cantidad_configurada;

                    main.driver.Manipulation.load(obdestinatario, idestinatario);
                    if (obdestinatario == null)
                        msg("Error al cargar el destinatario.", MessageBoxIcon.Warning);

                    main.driver.Manipulation.load(obmoneda, idmoneda);
                    if (obmoneda == null)
                        msg("Error al cargar la divisa.", MessageBoxIcon.Warning);

                    main.driver.Manipulation.load(obalmacen, idalmacen);
                    if (obalmacen == null)
                        msg("Error al cargar el almacén.", MessageBoxIcon.Warning);

                    main.driver.Manipulation.load(obtipo, idtipo);
                    if (obtipo == null)
                        msg("Error al cargar el tipo de documento", MessageBoxIcon.Warning);

                    // "<A>" asks nuevoFolio to assign the number itself; any other text is parsed
                    // as the folio number, and text that is not numeric throws, which the catch
                    // reports.
                    if (strefolio.Trim() == "<A>")
                        obfolio = main.blFlujoDoc.nuevoFolio(folio, strserieblock);
                    else
                        obfolio = main.blFlujoDoc.nuevoFolio(folio, strserieblock, Convert.ToInt32(strefolio));//serieblock

                    Parameters pars = new Parameters();
                    // The status is the ID of the first row that qryDocFlujo_CargarStatus returns;
                    // no rows makes Rows[0] throw into the catch.
                    DataSet dts = (DataSet)main.driver.Query.dataset("qryDocFlujo_CargarStatus", pars);
                    int istatus = Convert.ToInt32(dts.Tables[0].Rows[0]["ID"]);//autorizado

                    // The document is created only when the user, every loaded entity and the
                    // folio are present and the status is positive; otherwise nothing happens and
                    // no message is shown.
                    if (main.user != null && obdestinatario != null && obalmacen != null && obfolio != null && obmoneda != null && obtipo != null && istatus > 0)
                    {
                        docf_Documento agg = main.blFlujoDoc.documento_atm_prodDebajoDelMinimo(main.user, obdestinatario, obalmacen, obfolio, obmoneda, obtipo, istatus, cantidad);

                        if (agg != null)
                        {
                            main.editarDocumentoFlujo(agg.sys_pk, false);
                            loaddocuments();
                            agg = null;
                        }
                        else
                        {
                            // A null result with an empty lastErrorDescription means no product
                            // was below the minimum, not that something failed.
                            if (main.blFlujoDoc.lastErrorDescription == "")
                                msg("No se encontraron elementos debajo del mínimo.", MessageBoxIcon.Information);
                            else
                                msg("No se pudo crear el documento." + main.blFlujoDoc.lastErrorDescription, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                msg("Error" + ex, MessageBoxIcon.Warning);
            }
        }

        private void tsdocumentoAPartirDeIngredientes_Click(object sender, EventArgs e)
        {
            docApartirdeIngredientes();
        }

        /// <summary>
        /// Builds a requisition from the ingredients of the selected document. The selected row
        /// must hold at least one detail line whose product has IClase 2 or 5.
        /// </summary>
        private void docApartirdeIngredientes()
        {
            try
            {
                // The selected type must have a key above 0, and a row must be selected.
                if (dtgDocumentos.SelectedRows.Count > 0 && ((cFieldValue)tsCmbTipo.ComboBox.SelectedItem).sys_pk > 0)
                {
                    docf_Documento agg = (docf_Documento)main.driver.GetEntityObject("docf_Documento");

                    // loadLevel.Children loads the detail lines, which the count below walks
                    // through.
                    main.driver.Manipulation.load(agg, Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value), loadLevel.Children);
                    if (agg == null)
                    {
                        msg("Error al cargar el documento.", MessageBoxIcon.Warning);
                        return;
                    }

                    int recetas = 0;

                    // For example, detail lines whose products have classes 1, 2 and 5 give
                    // recetas = 2; only classes 2 and 5 count.
                    foreach (docf_DDocumento ddodoc in agg.Detalle)
                    {
                        if (ddodoc.IProducto.IClase == 2 || ddodoc.IProducto.IClase == 5)
                            recetas += 1;
                    }
                    agg = null;

                    if (recetas < 1)
                    {
                        msg("Ninguna receta existe en el documento actual.", MessageBoxIcon.Information);
                        return;
                    }

                    dlgDatosDocIngredientes dlgdocingredientes = new dlgDatosDocIngredientes();
                    dlgdocingredientes.main = main;

                    // The selected row is read again after the modal dialog closes; the grid
                    // cannot change while the dialog is open, so it is the same document.
                    if (dlgdocingredientes.ShowDialog() == DialogResult.OK)
                    {
                        docf_Documento objdocumento = main.blFlujoDoc.generarRequisicionIngredientes(Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value), dlgdocingredientes.pkTipo, dlgdocingredientes.stSerie, Convert.ToInt32(main.user.sys_pk), dlgdocingredientes.inFolio);
                        if (objdocumento != null)
                        {
                            // Here the grid is reloaded before the new document opens in the
                            // editor, so the list already shows it when the editor appears.
                            loaddocuments();
                            main.editarDocumentoFlujo(objdocumento.sys_pk, false);

                        }
                        else
                            msg("Error. " + main.blFlujoDoc.lastErrorDescription, MessageBoxIcon.Warning);
                    }
                    dlgdocingredientes.Close();
                    dlgdocingredientes = null;
                }
                else
                {
                    msg("Debe seleccionar un registro para generar el documento.", MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                msg("Error. " + ex.Message, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Cancels the selected requisition after a Yes/No question. Only the Nuevo and Autorizado
        /// statuses may be cancelled, and main.lastErrorDescription explains a failed cancel.
        /// </summary>
        private void tseliminar_Click(object sender, EventArgs e)
        {
            int istatus;

            if (dtgDocumentos.SelectedCells.Count > 0)
            {
                istatus = Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["IDStatus"].Value);

                if (istatus != Convert.ToInt16(cMain.StatusRequisicion.Nuevo) && (istatus != Convert.ToInt16(cMain.StatusRequisicion.Autorizado)))
                    msg("Unicamente pueden cancelarse requisiciones con status Nuevo o Autorizado.", MessageBoxIcon.Warning);
                else
                {
                    if (MessageBox.Show("¿Desea cancelar la requisición seleccionada?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (main.cancelarrequisicion(Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value)))
                        {
                            loaddocuments();
                        }
                        else
                            msg(main.lastErrorDescription, MessageBoxIcon.Warning);
                    }
                }
            }
            else
                msg("Seleccione una requisición a cancelar.", MessageBoxIcon.Information);
        }

        private void configurarBlockPorGrupoDeUsuariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            main.BlockXGrupoUsuarios();
        }

        private void stCmbFiltroRemitente_SelectedIndexChanged(object sender, EventArgs e)
        {
            loaddocuments();
        }

        /// <summary>
        /// Wraps validarPermiso so that an exception becomes a message and a false result instead
        /// of reaching the caller.
        /// </summary>
        private bool permisoeditar()
        {
            try
            {
                if (!(main.validarPermiso(cLstPermisos.PermitirModificarDocFlujo)))
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                msg(ex.Message, MessageBoxIcon.Warning);
                return false;
            }
        }

        private void tsProduccionapartirRequisicion_Click(object sender, EventArgs e)
        {
            producirRequisicion();
        }

        /// <summary>
        /// Hands the selected requisition to the caller for production. It checks the permission, a
        /// selected row, verificarstatus and at least one line with IClase 2 or 5, then stores
        /// action 2 and returns OK.
        /// </summary>
        private void producirRequisicion()
        {
            try
            {
                // validarPermiso returning false ends the handler without a message from this
                // form.
                if (!(main.validarPermiso(cLstPermisos.PermitirRealizarProd)))
                    return;

                if (dtgDocumentos.SelectedRows.Count < 1)
                {
                    msg("Seleccione un documento de la lista", MessageBoxIcon.Information);
                    return;
                }
                int istatus = Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["IDStatus"].Value);

                if (!verificarstatus(istatus))
                    return;

                docf_Documento agg = (docf_Documento)main.driver.GetEntityObject("docf_Documento");

                main.driver.Manipulation.load(agg, Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value), loadLevel.Children);
                if (agg == null)
                {
                    msg("Error al cargar el documento.", MessageBoxIcon.Warning);
                }

                int recetas = 0;

                foreach (docf_DDocumento ddodoc in agg.Detalle)
                {
                    if (ddodoc.IProducto.IClase == 2 || ddodoc.IProducto.IClase == 5)
                        recetas += 1;
                }
                agg = null;

                if (recetas < 1)
                {
                    msg("Ninguna receta existe en el documento actual.", MessageBoxIcon.Information);
                    return;
                }

                obActioninfo = new cActionInfo();
                obActioninfo.Sys_pk = Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value);
                obActioninfo.Action = 2;
                // Setting DialogResult ends a ShowDialog call, and Hide also takes the form off
                // screen, so the caller can act on obActioninfo.
                DialogResult = DialogResult.OK;
                this.Hide();
            }
            catch (Exception ex)
            {
                msg("Error. " + ex.Message, MessageBoxIcon.Warning);
                // On an exception, Cancel tells the caller that obActioninfo holds no request to
                // act on.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void tsreload_Click(object sender, EventArgs e)
        {
            loaddocuments();
        }

        /// <summary>
        /// Print request: the permission and a selected row are needed, then action 1 with the
        /// document key goes back to the caller.
        /// </summary>
        private void tsimprimirdocumento_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(main.validarPermiso(cLstPermisos.PermitirImprimirDocumento)))
                    return;

                if (dtgDocumentos.SelectedRows.Count < 1)
                {
                    msg("Seleccione un documento de la lista", MessageBoxIcon.Information);
                    return;
                }

                obActioninfo = new cActionInfo();
                obActioninfo.Sys_pk = Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value);
                obActioninfo.Action = 1;
                DialogResult = DialogResult.OK;
                this.Hide();
            }
            catch (Exception ex)
            {
                msg("Error. " + ex.Message, MessageBoxIcon.Warning);
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Request to print the difference between the original and the used quantities, as action
        /// 3. This handler sets DialogResult but does not call Hide.
        /// </summary>
        private void tsimprimirdiferencia_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(main.validarPermiso(cLstPermisos.PermitirImpDifCantOriCantEje)))
                    return;

                if (dtgDocumentos.SelectedRows.Count < 1)
                {
                    msg("Seleccione un documento de la lista.", MessageBoxIcon.Information);
                    return;

                }

                obActioninfo = new cActionInfo();
                obActioninfo.Sys_pk = Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value);
                obActioninfo.Action = 3;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                msg("Error." + ex.Message, MessageBoxIcon.Warning);
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The cost comparison runs here through main. A false result shows
        /// main.lastErrorDescription, and the grid is not reloaded.
        /// </summary>
        private void tsComparacioncostos_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtgDocumentos.SelectedRows.Count < 1)
                {
                    msg("Seleccione un documento para realizar la comparación.", MessageBoxIcon.Information);
                    return;
                }

                if (!(main.compararcostos(Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value))))
                    msg(main.lastErrorDescription, MessageBoxIcon.Warning);

            }
            catch (Exception ex)
            {
                msg("Error." + ex.Message, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Wired to the document filter combo tsFiltroDocumento, so switching between all and
        /// incomplete documents reloads the grid.
        /// </summary>
        private void tsEjercido_SelectedIndexChanged(object sender, EventArgs e)
        {
            loaddocuments();
        }

        private void tsConfiguracionLocal_Click(object sender, EventArgs e)
        {
            main.configuracionLocal();
        }

        /// <summary>
        /// Creates a requisition like the selected one. The grid is not reloaded here, so the copy
        /// appears after Actualizar or a filter change.
        /// </summary>
        private void nuevoIgualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dtgDocumentos.SelectedRows.Count > 0)
            {
                main.nuevaRequisicionIgual(Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value));
            }
        }

        private void nuevaRequisiciónPorFaltantesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A positive id is the new requisition; it opens in the editor, and then the grid is
            // reloaded.
            int id = main.requisicionXFaltantes();
            if (id > 0)
            {
                main.editarDocumentoFlujo(id, false);
                loaddocuments();
            }
        }

        private void agregarTipoDeRequisiciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            main.addTipo();
        }

        private void crearRequisiciónAPartirDePedidosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid is reloaded only when requisicionPedido reports success.
            if (main.requisicionPedido())
                loaddocuments();
        }

        /// <summary>
        /// Runs the same nuevaRequisicionIgual call as nuevoIgualToolStripMenuItem_Click, again
        /// without a reload.
        /// </summary>
        private void clonarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dtgDocumentos.SelectedRows.Count > 0)
            {
                main.nuevaRequisicionIgual(Convert.ToInt32(dtgDocumentos.SelectedRows[0].Cells["Sys_PK"].Value));
            }
        }
    }
}
