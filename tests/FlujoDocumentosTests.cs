/*
 * Drives the purchase requisition flow of a freshly started host program through its own dialogs,
 * then checks the outcome with direct SQL on the same database. xUnit builds a new class instance
 * for each fact, so each test gets its own HostDb: a new database started as ADMIN and dropped in
 * Dispose. That is why folios start at 1 and document counts begin with no requisitions. Ui.Run
 * opens a dialog and hands each form shown, in order, to the next handler, which fills controls
 * and clicks handlers by name. Nueva, Cantidad and Ultimo capture requisitions and read them back.
 * Some tests force statuses or quantities by UPDATE to reach the state a method demands.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using talnoza.Applications.acFlujoDocumentos.Data;
using talnoza.Data.DataAccess;
using Xunit;

namespace tests
{
    /// <summary>
    /// The purchase requisition flow (020 with 023 and 001) as the host calls it.
    /// </summary>
    public class FlujoDocumentosTests : IDisposable
    {
        /// <summary>
        /// A new database per test instance; it is dropped in Dispose, so nothing written here
        /// reaches another test.
        /// </summary>
        private readonly HostDb db = new HostDb();
        /// <summary>
        /// Every call goes through the flow object of the ADMIN program, so main.user, main.driver
        /// and lastErrorDescription all belong to ADMIN.
        /// </summary>
        private uiFlujoDocumentos.cMain main { get { return db.Host.Flujo; } }

        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// Captures a requisition in dlgDocumentoFlujo with the given products.
        /// </summary>
        private static Action<Form> Captura(string asunto, params string[] codigos)
        {
            // Products are added one code at a time, each through the add button, before the
            // subject is typed and the dialog accepted.
            return f =>
            {
                foreach (string c in codigos)
                {
                    Ui.Text(f, "txtCodigo", c);
                    Ui.Click(f, "btnAgregarProducto_Click");
                }
                Ui.Text(f, "txtAsunto", asunto);
                Ui.Click(f, "btnAceptar_Click");
                // Asserting inside the handler makes a refused capture fail at the form instead of
                // surfacing later as a bad key.
                Assert.Equal(DialogResult.OK, f.DialogResult);
            };
        }

        private int Nueva(string asunto, params string[] codigos)
        {
            // nuevaRequisicion returns the new document's sys_pk; 0 or less means it failed, and
            // lastErrorDescription becomes the assertion message. Each product captured this way
            // gets one line with quantity 1, which the merge test relies on.
            int pk = Ui.Run(() => main.nuevaRequisicion(), Captura(asunto, codigos));
            Assert.True(pk > 0, main.lastErrorDescription);
            return pk;
        }

        private DataTable Documentos()
        {
            // Fills the parameters read by the stored query qryDocFlujo_AllDocuments.
            Parameters p = new Parameters();
            p.add("pEliminado", 1);
            // Restricts the list to the document type whose ID is 1.
            p.add("pPKTipo", Convert.ToInt32(db.Scalar("SELECT sys_pk FROM docf_Tipo WHERE ID = 1")));
            // Year and month come from the clock, so a requisition captured during the test falls
            // inside the filter.
            p.add("pAnio", DateTime.Now.Year);
            p.add("pMes", DateTime.Now.Month);
            p.add("useractual", main.user.sys_pk);
            p.add("destinatarioactual", main.user.sys_pk);
            // This parameter is SQL text appended to the query; only the integer key of the user
            // is put into it.
            p.add("pOtrosFiltros", " AND docf_Documento.IUsuario=" + main.user.sys_pk);
            p.add("pcantejercido", "");
            // The query returns a DataSet, and its first table holds the rows.
            return ((DataSet)main.driver.Query.dataset("qryDocFlujo_AllDocuments", p)).Tables[0];
        }

        [Fact]
        public void ARequisitionIsAddedWithItsLinesAndListedByTheBrowser()
        {
            // Two codes give two detail lines for the new document.
            int pk = Nueva("Papelería", "P001", "P002");
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM docf_DDocumento WHERE IDocumento = ?", pk)));
            // The database holds only this requisition, so the first row is it. It carries the REQ
            // series and folio 1 because the folios start fresh in each database.
            DataRow r = Documentos().Rows[0];
            Assert.Equal(pk, Convert.ToInt32(r["Sys_PK"]));
            Assert.Equal("Nuevo", r["Status"]);
            Assert.Equal("REQ", r["Serie"]);
            Assert.Equal(1, Convert.ToInt32(r["Folio"]));

            // The browser lists it; the dialog form gives no action when closed.
            int filas = -1;
            // The browser returns null when closed without a choice. The handler reads the grid's
            // row count before closing, and filas starts at -1, so a handler that never ran fails
            // the check.
            Assert.Null(Ui.Run(() => main.dlgbrowserDocumentosFlujo(), f => { filas = Ui.Get<DataGridView>(f, "dtgDocumentos").Rows.Count; f.Close(); }));
            Assert.Equal(1, filas);
        }

        [Fact]
        public void CancellingSetsStatus106AndWritesTheHistory()
        {
            int pk = Nueva("Para cancelar", "P001");
            // Cancelling moves the document from status 101 to 106 and writes a history row with a
            // fixed note and the previous status.
            Assert.True(main.cancelarrequisicion(pk), main.lastErrorDescription);
            Assert.Equal(106, Convert.ToInt32(db.Scalar("SELECT s.ID FROM docf_Documento d INNER JOIN docf_Status s ON s.sys_pk = d.IStatus WHERE d.sys_pk = ?", pk)));
            Assert.Equal("Cancelación de requisición.", db.Scalar("SELECT Notas FROM docf_HistorialStatus WHERE IDocumento = ?", pk));
            Assert.Equal(101, Convert.ToInt32(db.Scalar("SELECT s.ID FROM docf_HistorialStatus h INNER JOIN docf_Status s ON s.sys_pk = h.IStatusanterior WHERE h.IDocumento = ?", pk)));

            // A status change with notes asks for them and keeps them.
            docf_Documento doc = (docf_Documento)main.driver.GetEntityObject("docf_Documento");
            // The document is reloaded so IStatus and IDestinatario hold the values left by the
            // cancellation.
            Assert.True(main.driver.Manipulation.load(doc, pk));
            // The current status and recipient are passed back unchanged; the final true makes the
            // notes dialog appear, and the typed note is accepted.
            Assert.True(Ui.Run(() => main.savechangestatus(doc.IStatus.sys_pk, doc.IDestinatario.sys_pk, doc, true),
                f => { Ui.Text(f, "txtNotas", "Revisada"); Ui.Click(f, "btnAceptar_Click"); }));
            // Both notes are counted, so 2 shows the new history row was added beside the
            // cancellation row, not written over it.
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM docf_HistorialStatus WHERE IDocumento = ? AND Notas IN ('Revisada', 'Cancelación de requisición.')", pk)));
        }

        [Fact]
        public void ACopyTakesTheNextFolioAndIsDeletedWhenItsEditIsCancelled()
        {
            int pk = Nueva("Original", "P001", "P004");
            // Accepting the copy's edit dialog keeps the copy, giving two documents in all.
            Assert.True(Ui.Run(() => main.nuevaRequisicionIgual(pk), f => Ui.Click(f, "btnAceptar_Click")), main.lastErrorDescription);
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM docf_Documento")));
            // The copy is found by folio 2, the next folio after the original's 1, and it has the
            // same two lines.
            object copia = db.Scalar("SELECT d.sys_pk FROM docf_Documento d INNER JOIN FoliosDocumentos f ON f.sys_pk = d.IFolio WHERE f.Folio = 2");
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM docf_DDocumento WHERE IDocumento = ?", copia)));

            // Cancelled, the copy is removed again with its lines.
            Assert.True(Ui.Run(() => main.nuevaRequisicionIgual(pk)));
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM docf_Documento")));

            // Deleting only marks the row: it is still found, now with sys_deleted set to 1.
            Assert.True(main.eliminarDocumento(pk));
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT sys_deleted FROM docf_Documento WHERE sys_pk = ?", pk)));
        }

        [Fact]
        public void EditingChangesTheLinesAndAnEditByStatusNeedsItsPermission()
        {
            int pk = Nueva("Editar", "P001");
            // editarRequisicion returns the key of the document it edited.
            Assert.Equal(pk, Ui.Run(() => main.editarRequisicion(pk), f =>
            {
                // A code is a value, not SQL: this one names no product.
                Ui.Text(f, "txtCodigo", @"\' OR Codigo=0x50303032 #");
                // The typed text matches no product, so this click adds no line.
                Ui.Click(f, "btnAgregarProducto_Click");
                Ui.Text(f, "txtCodigo", "P005");
                Ui.Click(f, "btnAgregarProducto_Click");
                Ui.Click(f, "btnAceptar_Click");
            }));
            // P001 from the capture plus P005 from the edit make two lines.
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM docf_DDocumento WHERE IDocumento = ?", pk)));

            // CAPTURA holds no permission: the job is refused and nothing changes.
            Host.HostProgram captura = db.As("CAPTURA");
            Assert.False(captura.Flujo.cancelarrequisicion(pk));
            Assert.False(captura.Flujo.validarPermiso(uiFlujoDocumentos.cLstPermisos.PermitirEliminarDocFlujo));
            // The refused cancellation leaves the document in status 101, the status of a newly
            // captured requisition.
            Assert.Equal(101, Convert.ToInt32(db.Scalar("SELECT s.ID FROM docf_Documento d INNER JOIN docf_Status s ON s.sys_pk = d.IStatus WHERE d.sys_pk = ?", pk)));
            // HostDb.Dispose only disconnects its own program, so this one is disconnected here.
            captura.Access.disconnect();
        }

        [Fact]
        public void FoliosFollowTheBlockAndRefuseATakenOne()
        {
            blFlujoDocumentos.cMain bl = db.Host.FlujoBL;
            // The first folio of the REQ series in a new database is 1.
            FoliosDocumentos f1 = bl.nuevoFolio(70, "REQ");
            Assert.Equal(1, f1.Folio);
            Assert.True(bl.fijarFolio(f1, true, true));
            // Once folio 1 is fixed, the next proposed folio is 2.
            Assert.Equal(2, bl.nuevoFolio(70, "REQ").Folio);
            // Asking for a folio that is already taken returns null, and the reason names that
            // folio.
            Assert.Null(bl.nuevoFolio(70, "REQ", 1));
            Assert.Equal("El folio 1 ya existe.", bl.lastErrorDescription);
            FoliosDocumentos f7 = bl.nuevoFolio(70, "REQ", 7);
            Assert.True(bl.fijarFolio(f7, false, true));
            // After folio 7 is taken explicitly and fixed, numbering continues from it, so the
            // next one is 8.
            Assert.Equal(8, bl.nuevoFolio(70, "REQ").Folio);
            // An unknown series gives null, and the error text names the series.
            Assert.Null(bl.nuevoFolio(70, "NOEXISTE"));
            Assert.Contains("NOEXISTE", bl.lastErrorDescription);
        }

        [Fact]
        public void MovementFilesStockMinimumAndLocalSettings()
        {
            string file = Path.GetTempFileName();
            // The first line of the file becomes the requisition's subject; each following line is
            // code, quantity and cost separated by bars.
            File.WriteAllLines(file, new[] { "Entrada 15", "P002|4|240", "P005|10|14.5" });
            Assert.True(Ui.Run(() => main.loadFromMVI(com_belvavo_mvi.mvi_file.Cargar(file)), f => Ui.Click(f, "btnAceptar_Click")), main.lastErrorDescription);
            Assert.Equal(14.5m, Convert.ToDecimal(db.Scalar("SELECT l.Costo FROM docf_DDocumento l INNER JOIN Producto p ON p.sys_pk = l.IProducto WHERE p.Codigo = 'P005'")));
            Assert.Equal("Entrada 15", db.Scalar("SELECT Asunto FROM docf_Documento"));

            int p1 = Convert.ToInt32(db.Scalar("SELECT sys_pk FROM Producto WHERE Codigo = 'P001'"));
            int gral = Convert.ToInt32(db.Scalar("SELECT sys_pk FROM Almacen WHERE Codigo = 'GRAL'"));
            // The sample data leaves P001 at the GRAL warehouse with stock 5 and minimum 10. The
            // minimum test later asks for the gap, 10 - 5 = 5.
            Assert.Equal(5, main.existenciaAlmacen(p1, gral));
            Assert.Equal(10, main.obtenerMinimo(p1, gral));

            main.guardarValorRegistro(main.applicationName, "FlujoDocumentos", "Serie", "REQ");
            Assert.Equal("REQ", main.obtenerValorRegistro(main.applicationName, "FlujoDocumentos", "Serie", "x"));
            // A missing value returns the default passed in.
            Assert.Equal("x", main.obtenerValorRegistro(main.applicationName, "FlujoDocumentos", "NoExiste", "x"));
            // A section not yet in the settings is made by its first value.
            string seccion = "Prueba" + Guid.NewGuid().ToString("N");
            main.guardarValorRegistro(main.applicationName, seccion, "Serie", "REQ");
            Assert.Equal("REQ", main.obtenerValorRegistro(main.applicationName, seccion, "Serie", "x"));
            // Removes the section made above, so test runs do not leave sections behind in the
            // settings.
            main.HK.OpenSubKey(main.applicationName, true).DeleteSubKeyTree(seccion);
        }

        [Fact]
        public void SeriesAreJoinedToTypesAndGroups()
        {
            // dlgBlockXTipo shows the type's series checked.
            bool marcada = false;
            // organizarBlockXTipo returns nothing, so the lambda returns 0 to give Ui.Run a
            // result.
            Ui.Run(() => { main.organizarBlockXTipo(); return 0; }, f => { marcada = Ui.Get<CheckedListBox>(f, "clsBlock").GetItemChecked(0); f.Close(); });
            Assert.True(marcada);
            int series = -1;
            // The group dialog shows exactly one series checked for the group.
            Ui.Run(() => { main.BlockXGrupoUsuarios(); return 0; }, f => { series = Ui.Get<CheckedListBox>(f, "clbBlock").CheckedItems.Count; f.Close(); });
            Assert.Equal(1, series);
        }

        private decimal Cantidad(object pkDocumento, string codigo)
        {
            // SUM adds up repeated lines of the same product. With no matching line it yields
            // DBNull, and Convert.ToDecimal throws instead of returning 0.
            return Convert.ToDecimal(db.Scalar("SELECT SUM(l.Cantidad) FROM docf_DDocumento l INNER JOIN Producto p ON p.sys_pk = l.IProducto WHERE l.IDocumento = ? AND p.Codigo = ?", pkDocumento, codigo));
        }

        /// <summary>
        /// Relies on the newest document having the largest sys_pk.
        /// </summary>
        private object Ultimo() { return db.Scalar("SELECT MAX(sys_pk) FROM docf_Documento"); }

        private static void Aceptar(Form f) { Ui.Click(f, "btnAceptar_Click"); }

        [Fact]
        public void BelowMinimumProductsMakeARequisitionUpToTheirMinimum()
        {
            int filas = -1;
            int gral = Convert.ToInt32(db.Scalar("SELECT sys_pk FROM Almacen WHERE Codigo = 'GRAL'"));
            // Two products of GRAL are listed as below their minimum.
            Ui.Run(() => { main.ShowProductoDBM(gral); return 0; }, f => { filas = Ui.Get<DataGridView>(f, "dgvProductos").Rows.Count; f.Close(); });
            Assert.Equal(2, filas);

            // Two forms are shown in turn and each is accepted.
            Assert.True(Ui.Run(() => main.genReqDebMinimo(), Aceptar, Aceptar), main.lastErrorDescription);
            object pk = Ultimo();
            // P001 is requested up to its minimum: 10 - 5 = 5.
            Assert.Equal(5m, Cantidad(pk, "P001"));
            Assert.Equal(8m, Cantidad(pk, "P004"));
            // The generated requisition starts in status 102, not 101.
            Assert.Equal(102, Convert.ToInt32(db.Scalar("SELECT s.ID FROM docf_Documento d INNER JOIN docf_Status s ON s.sys_pk = d.IStatus WHERE d.sys_pk = ?", pk)));
        }

        [Fact]
        public void RecipesGiveARequisitionOfTheirIngredients()
        {
            int sinReceta = Nueva("Sin receta", "P001");
            // A requisition whose products have no recipe or assembly is refused with this
            // message.
            Assert.False(main.producirRequisicion(sinReceta));
            Assert.Equal("No se encontraron recetas o ensambles en el documento actual.", main.lastErrorDescription);

            int pk = Ui.Run(() => main.nuevaRequisicion(), f =>
            {
                Ui.Text(f, "txtCodigo", "P003");
                Ui.Click(f, "btnAgregarProducto_Click");
                // The captured quantity of P003 is set to 4 in the grid before accepting.
                Ui.Get<DataGridView>(f, "dgvDetalle").Rows[0].Cells["Cantidad"].Value = 4m;
                Aceptar(f);
            });
            Assert.True(main.producirRequisicion(pk));
            // Builds a new document from the ingredients of the 4 units of P003.
            Assert.True(Ui.Run(() => main.docApartirdeIngredientes(pk), Aceptar), main.lastErrorDescription);
            object nueva = Ultimo();
            Assert.Equal(2m, Cantidad(nueva, "P004"));
            Assert.Equal(1.2m, Cantidad(nueva, "P005"));
            // Each line shows the stock of the requisition's warehouse.
            Assert.Equal(40m, Convert.ToDecimal(db.Scalar("SELECT l.Exist_Almacen FROM docf_DDocumento l INNER JOIN Producto p ON p.sys_pk = l.IProducto WHERE p.Codigo = 'P005' AND l.IDocumento = ?", nueva)));
        }

        [Fact]
        public void MissingQuantitiesAndPendingOrdersMakeRequisitions()
        {
            int pk = Nueva("Surtida en parte", "P001", "P002");
            // Six units asked for and two exercised on each line leave four missing per line.
            // Status 105 is forced because requisicionXFaltantes looks for documents in that
            // status.
            db.Scalar("UPDATE docf_DDocumento SET Cantidad = 6, Ejercido = 2 WHERE IDocumento = ?", pk);
            db.Scalar("UPDATE docf_Documento SET IStatus = (SELECT sys_pk FROM docf_Status WHERE ID = 105) WHERE sys_pk = ?", pk);
            // Two forms are accepted in turn; the call returns the key of the new requisition.
            int faltantes = Ui.Run(() => main.requisicionXFaltantes(), Aceptar, Aceptar);
            Assert.True(faltantes > pk);
            // Missing quantity of P001: 6 - 2 = 4.
            Assert.Equal(4m, Cantidad(faltantes, "P001"));

            // The order-based requisition takes its quantities from pending orders in the sample
            // data.
            Assert.True(Ui.Run(() => main.requisicionPedido(), Aceptar, Aceptar), main.lastErrorDescription);
            object pedido = Ultimo();
            Assert.Equal(3m, Cantidad(pedido, "P001"));
            Assert.Equal(1m, Cantidad(pedido, "P002"));
        }

        [Fact]
        public void MergingSumsLinesAndSplittingMovesThem()
        {
            int a = Nueva("A", "P001");
            int b = Nueva("B", "P001", "P002");
            Assert.True(Ui.Run(() => main.unirRequisiciones(), f =>
            {
                CheckedListBox l = Ui.Get<CheckedListBox>(f, "clbRequisiciones");
                // Every listed requisition is checked, so both A and B are merged.
                for (int i = 0; i < l.Items.Count; i++) l.SetItemChecked(i, true);
                Aceptar(f);
            }));
            object unida = Ultimo();
            // Each captured line has quantity 1, so P001 sums to 1 + 1 = 2 and P002 stays at 1.
            Assert.Equal(2m, Cantidad(unida, "P001"));
            Assert.Equal(1m, Cantidad(unida, "P002"));
            // A merged source requisition ends in status 106.
            Assert.Equal(106, Convert.ToInt32(db.Scalar("SELECT s.ID FROM docf_Documento d INNER JOIN docf_Status s ON s.sys_pk = d.IStatus WHERE d.sys_pk = ?", a)));

            int tipo = Convert.ToInt32(db.Scalar("SELECT sys_pk FROM docf_Tipo WHERE ID = 1"));
            // The first line of B is checked and split off into a new document of type ID 1.
            Ui.Run(() => { main.dividirDocumentos(b, tipo); return 0; }, f => { Ui.Get<CheckedListBox>(f, "clbLineas").SetItemChecked(0, true); Aceptar(f); });
            object nueva = Ultimo();
            Assert.Equal(1L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM docf_DDocumento WHERE IDocumento = ?", nueva)));
            // B keeps one of its two lines, so the line was moved rather than copied.
            Assert.Equal(1L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM docf_DDocumento WHERE IDocumento = ?", b)));
        }

        [Fact]
        public void TypesPermissionsByStatusAndLocalDefaultsAreKept()
        {
            Ui.Run(() => { main.addTipo(); return 0; }, f =>
            {
                // The new button adds a row to the DataTable bound to the grid; the last row is
                // the one added.
                Ui.Click(f, "btnNuevo_Click");
                DataTable t = (DataTable)Ui.Get<DataGridView>(f, "dgvTipos").DataSource;
                t.Rows[t.Rows.Count - 1]["Descripcion"] = "Requisición de servicios";
                Aceptar(f);
                f.Close();
            });
            // Type ID 1 already exists, so the new type gets ID 2.
            Assert.Equal("Requisición de servicios", db.Scalar("SELECT Descripcion FROM docf_Tipo WHERE ID = 2"));

            Ui.Run(() => { main.PermisosXEstatus(); return 0; }, f =>
            {
                CheckedListBox st = Ui.Get<CheckedListBox>(f, "clbStatus");
                // Checking the second status gives ADMIN's group the permission for status 102.
                st.SetItemChecked(1, true);
                Aceptar(f);
            });
            Assert.Equal(102, Convert.ToInt32(db.Scalar("SELECT s.ID FROM docf_Permiso p INNER JOIN docf_Status s ON s.sys_pk = p.IStatus INNER JOIN usergroup g ON g.sys_pk = p.IUserGroup WHERE g.groupid = 'ADMIN'")));

            // Accepting the local settings dialog stores the series and GRAL's key, as text, in
            // the settings.
            Assert.True(Ui.Run(() => main.configuracionLocal(), Aceptar));
            Assert.Equal("REQ", main.obtenerValorRegistro(main.applicationName, "FlujoDocumentos", "Serie", ""));
            Assert.Equal(Convert.ToString(db.Scalar("SELECT sys_pk FROM Almacen WHERE Codigo = 'GRAL'")), main.obtenerValorRegistro(main.applicationName, "FlujoDocumentos", "Almacen", ""));
        }

        /// <summary>
        /// The purchases made from requisitions, not the host's sample ones.
        /// </summary>
        private const string nuevas = "Referencia NOT LIKE 'DIOT-%'";

        [Fact]
        public void AnAuthorizedRequisitionBecomesOnePurchasePerSupplier()
        {
            int noAutorizada = Nueva("Sin autorizar", "P001");
            // compararcostos demands status 102 and refuses a new requisition with this message.
            Assert.False(main.compararcostos(noAutorizada));
            Assert.Equal("El documento debe tener status Autorizado. Imposible proceder.", main.lastErrorDescription);

            int pk = Nueva("Compras", "P001", "P002", "P005");
            db.Scalar("UPDATE docf_Documento SET IStatus = (SELECT sys_pk FROM docf_Status WHERE ID = 102) WHERE sys_pk = ?", pk);
            // Every line gets quantity 2, so each purchase amount is twice the typed price.
            db.Scalar("UPDATE docf_DDocumento SET Cantidad = 2 WHERE IDocumento = ?", pk);
            int prov1 = Convert.ToInt32(db.Scalar("SELECT sys_pk FROM Proveedor WHERE Codigo = 'PROV1'"));
            int prov2 = Convert.ToInt32(db.Scalar("SELECT sys_pk FROM Proveedor WHERE Codigo = 'PROV2'"));
            Assert.True(Ui.Run(() => main.compararcostos(pk), f =>
            {
                Ui.Get<DateTimePicker>(f, "dtpFecha").Value = new DateTime(2026, 3, 10);
                // P001 goes to the first supplier at 100, P002 to the second at 300, and P005 to
                // the first at 15.
                Lineas(f, "Papelería del Centro", "100", "Distribuidora del Norte", "300", "Papelería del Centro", "15");
                Aceptar(f);
            }), main.lastErrorDescription);

            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM Compra WHERE " + nuevas)));
            // Lines of the same supplier join in one purchase: 2 × 100 + 2 × 15 = 230.
            Assert.Equal(230m, Convert.ToDecimal(db.Scalar("SELECT Subtotal FROM Compra WHERE " + nuevas + " AND IProveedor = ?", prov1)));
            // The tax column holds 16% of 230, which is 36.8.
            Assert.Equal(36.8m, Convert.ToDecimal(db.Scalar("SELECT Impuesto3 FROM Compra WHERE " + nuevas + " AND IProveedor = ?", prov1)));
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM DCompra l INNER JOIN Compra c ON c.sys_pk = l.FK_Compra_Detalle WHERE c.IProveedor = ?", prov1)));
            // 2 × 300 = 600.
            Assert.Equal(600m, Convert.ToDecimal(db.Scalar("SELECT Subtotal FROM Compra WHERE " + nuevas + " AND IProveedor = ?", prov2)));
            // The due date falls five days after the chosen 10 March.
            Assert.Equal(new DateTime(2026, 3, 15), Convert.ToDateTime(db.Scalar("SELECT Vencimiento FROM Compra WHERE " + nuevas + " AND IProveedor = ?", prov2)));
            // One record per purchase made links the requisition to it.
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM docf_bitcompra WHERE IDocumento = ?", pk)));
            // Buying moves the requisition to status 103 and sets its Pedido flag.
            Assert.Equal(103, Convert.ToInt32(db.Scalar("SELECT s.ID FROM docf_Documento d INNER JOIN docf_Status s ON s.sys_pk = d.IStatus WHERE d.sys_pk = ?", pk)));
            Assert.True(Convert.ToBoolean(db.Scalar("SELECT Pedido FROM docf_Documento WHERE sys_pk = ?", pk)));

            // A later requisition is offered, by name, the supplier with the lowest last price.
            int otra = Nueva("Más papel", "P001");
            db.Scalar("UPDATE docf_Documento SET IStatus = (SELECT sys_pk FROM docf_Status WHERE ID = 102) WHERE sys_pk = ?", otra);
            object propuesto = null;
            Ui.Run(() => main.compararcostos(otra), f =>
            {
                Ui.Click(f, "btnComparar_Click");
                // FormattedValue gives the name the grid shows, not the key stored in the cell.
                propuesto = Ui.Get<DataGridView>(f, "dgvLineas").Rows[0].Cells["Proveedor"].FormattedValue;
                f.Close();
            });
            Assert.Equal("Papelería del Centro", propuesto);
        }

        /// <summary>
        /// Picks each line's supplier in the grid's list and types its price.
        /// </summary>
        private static void Lineas(Form f, params string[] proveedorPrecio)
        {
            DataGridView g = Ui.Get<DataGridView>(f, "dgvLineas");
            // The arguments are taken in pairs, one pair per grid row; with an odd count the
            // integer division drops the last one.
            for (int i = 0; i < proveedorPrecio.Length / 2; i++)
            {
                Ui.Celda(g, i, "Proveedor", proveedorPrecio[2 * i]);
                Ui.Celda(g, i, "Precio", proveedorPrecio[2 * i + 1]);
            }
        }

        [Fact]
        public void AFailureOnTheSecondSupplierUndoesTheFirstPurchase()
        {
            int pk = Nueva("Compras", "P001", "P002");
            db.Scalar("UPDATE docf_Documento SET IStatus = (SELECT sys_pk FROM docf_Status WHERE ID = 102) WHERE sys_pk = ?", pk);
            // P002's quantity is set to 0 for the second supplier's purchase.
            db.Scalar("UPDATE docf_DDocumento SET Cantidad = 0 WHERE IDocumento = ? AND IProducto = (SELECT sys_pk FROM Producto WHERE Codigo = 'P002')", pk);
            Assert.False(Ui.Run(() => main.compararcostos(pk), f =>
            {
                Lineas(f, "Papelería del Centro", "100", "Distribuidora del Norte", "300");
                Aceptar(f);
            }));
            // No transaction is left open after the failure.
            Assert.False(main.driver.Manipulation.TransactionInProgress());
            // No new purchase remains, not even the first supplier's, and the requisition is still
            // in status 102.
            Assert.Equal(0L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM Compra WHERE " + nuevas)));
            Assert.Equal(102, Convert.ToInt32(db.Scalar("SELECT s.ID FROM docf_Documento d INNER JOIN docf_Status s ON s.sys_pk = d.IStatus WHERE d.sys_pk = ?", pk)));
        }
    }
}
