/*
 * Builds a fresh database for each test through Db with an engine number and creates the
 * document-flow schema with its Driver. The tests then save, load, update and soft-delete a
 * document with lines, run dictionary queries with parameters, and roll back a transaction. Filled
 * gives required fields values so that entities can be saved without setting every column by hand.
 * The two subclasses rerun every inherited fact with a different engine number. SQLSvrSessionTests
 * separately logs in, locks a row and frees it on engine 1.
 */
using System;
using System.Collections.Generic;
using talnoza.Data.DataAccess;
using talnoza.Data.DataModel;
using talnoza.Data.SQLSvrAdapter;
using Xunit;
using Flujo = talnoza.Applications.acFlujoDocumentos.Data;
using Poliza = talnoza.Application.CCGestionPoliza.Data;
using CRecibo = talnoza.Applications.Contrarrecibos.Data;

namespace tests
{
    /// <summary>
    /// 006 over MariaDB through the SQL Server stand-in, driven by 001's Driver; the other adapters
    /// run the same jobs in the subclasses.
    /// </summary>
    public class SQLSvrAdapterTests : IDisposable
    {
        protected readonly Db db;
        protected readonly Flujo.AccessDriver.Driver drv;
        /// <summary>
        /// Kept so that the transaction test can open further databases of the same engine.
        /// </summary>
        protected readonly int motor;

        public SQLSvrAdapterTests() : this(1) { }

        /// <summary>
        /// Creating the database and all tables is asserted, so a broken schema fails every test
        /// here. The message carries the last exception.
        /// </summary>
        protected SQLSvrAdapterTests(int motor)
        {
            this.motor = motor;
            db = new Db(motor);
            drv = new Flujo.AccessDriver.Driver(db.Access);
            Assert.True(drv.Struct.CreateDatabase(db.Name), "" + db.Access.LastException.Exception);
            Assert.True(drv.Struct.CreateAllTables(), "" + db.Access.LastException.Exception);
        }

        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// Gives every required field that is still empty a value of its kind, a required
        /// reference a new entity filled the same way (test helper).
        /// </summary>
        public static T Filled<T>(T e, string text) where T : Entity
        {
            // Walks the entity's fields. A required reference to the entity's own type is skipped,
            // which stops the recursion from looping on self-references.
            foreach (FieldDef f in e)
            {
                // Fields that are optional or already set are left alone. Values set before the
                // call survive, and a second call changes nothing.
                if (!f.required || ((IField)f).getValue() != null) continue;
                if (f is stringField) ((stringField)f).value = text;
                else if (f is decimalField) ((decimalField)f).value = 1;
                else if (f is intField) ((intField)f).value = 1;
                else if (f is boolField) ((boolField)f).value = false;
                else if (f is datetimeField) ((datetimeField)f).value = new DateTime(2026, 1, 2, 3, 4, 5);
                else if (f is entityField && ((entityField)f).entity != e.name)
                    ((entityField)f).value = Filled((Entity)e.NewObjectByType(((entityField)f).entity), text);
            }
            // Returns the same instance so that a call can be chained, as in Filled(line,
            // "kg").IProducto.
            return e;
        }

        /// <summary>
        /// Gets an empty entity by name from the driver, casts it to T and fills its required
        /// fields with the given text.
        /// </summary>
        private T New<T>(string name, string text) where T : Entity
        {
            return Filled((T)drv.GetEntityObject(name), text);
        }

        /// <summary>
        /// Builds an unsaved document with its currency, a folio inside a block, a type with its
        /// default currency, a status and the user at key 1. It adds two lines, P-1 and P-2, each
        /// with quantity 3. Nothing reaches the database until save.
        /// </summary>
        private Flujo.docf_Documento NewDocument()
        {
            Flujo.Divisa mxn = New<Flujo.Divisa>("Divisa", "MXN");
            Flujo.BlockDocumentos block = New<Flujo.BlockDocumentos>("BlockDocumentos", "REQ");
            Flujo.FoliosDocumentos folio = New<Flujo.FoliosDocumentos>("FoliosDocumentos", "F");
            folio.Block = block;
            Flujo.docf_Tipo tipo = New<Flujo.docf_Tipo>("docf_Tipo", "Requisición");
            tipo.IDivisa_Predeterminada = mxn;
            Flujo.docf_Status status = New<Flujo.docf_Status>("docf_Status", "Autorizada");
            Flujo.TUser admin = (Flujo.TUser)drv.GetEntityObject("TUser");
            // The created database must already hold a user at key 1. The deep load later expects
            // its UserID to be "ADMIN".
            Assert.True(drv.Manipulation.load(admin, 1));

            Flujo.docf_Documento doc = New<Flujo.docf_Documento>("docf_Documento", "Doc");
            doc.IUsuario = admin; doc.IDivisa = mxn; doc.IFolio = folio; doc.ITipo = tipo; doc.IStatus = status;
            doc.Asunto = "Compra de papel";
            foreach (string code in new[] { "P-1", "P-2" })
            {
                // Lines come from NewItem and only belong to the detail once add is called.
                Flujo.docf_DDocumento line = (Flujo.docf_DDocumento)doc.Detalle.NewItem();
                Filled(line, "pza");
                line.IProducto = New<Flujo.Producto>("Producto", code);
                line.Cantidad = 3;
                doc.Detalle.add(line);
            }
            return doc;
        }

        [Fact]
        public void SavesADocumentWithItsLinesAndLoadsItBackDeep()
        {
            Flujo.docf_Documento doc = NewDocument();
            // One save stores the document, its references and its lines, as the deep load below
            // shows.
            Assert.True(drv.Manipulation.save(doc), "" + db.Access.LastException.Exception);
            Assert.True(doc.sys_pk > 0);
            Assert.False(doc.isdirty);

            Flujo.docf_Documento back = (Flujo.docf_Documento)drv.GetEntityObject("docf_Documento");
            // loadLevel.Full brings back the references and the lines. Each line's IDocumento is
            // the very object loaded, not a copy.
            Assert.True(drv.Manipulation.load(back, doc.sys_pk, loadLevel.Full));
            Assert.Equal("Compra de papel", back.Asunto);
            Assert.Equal("Autorizada", back.IStatus.Descripcion);
            Assert.Equal("ADMIN", back.IUsuario.UserID);
            Assert.Null(back.ICliente);
            Assert.Equal(2, back.Detalle.count);
            List<string> codes = new List<string>();
            foreach (Flujo.docf_DDocumento line in back.Detalle)
            {
                codes.Add(line.IProducto.Codigo);
                Assert.Equal(3m, line.Cantidad);
                Assert.Same(back, line.IDocumento);
            }
            // Sorted because the order of the loaded lines is not asserted.
            codes.Sort();
            Assert.Equal(new[] { "P-1", "P-2" }, codes);
        }

        [Fact]
        public void UpdatesTwiceReplacesLinesAndSoftDeletes()
        {
            Flujo.docf_Documento doc = NewDocument();
            Assert.True(drv.Manipulation.save(doc));
            doc.Asunto = "Primera";
            Assert.True(drv.Manipulation.save(doc), "" + db.Access.LastException.Exception);
            doc.Asunto = "Segunda";
            // deleteAll followed by one new line leaves a count of 1 after the reload, so the old
            // lines are removed, not kept.
            doc.Detalle.deleteAll();
            Flujo.docf_DDocumento line = (Flujo.docf_DDocumento)doc.Detalle.NewItem();
            Filled(line, "kg").IProducto = New<Flujo.Producto>("Producto", "P-3");
            doc.Detalle.add(line);
            // Three saves in all: the insert, then two updates. The version ends at 2, so it
            // counts the updates only.
            Assert.True(drv.Manipulation.save(doc), "" + db.Access.LastException.Exception);

            Flujo.docf_Documento back = (Flujo.docf_Documento)drv.GetEntityObject("docf_Documento");
            Assert.True(drv.Manipulation.load(back, doc.sys_guid, loadLevel.FullWithFirstLevelRelations));
            Assert.Equal("Segunda", back.Asunto);
            Assert.Equal(2, back.sys_recver);
            Assert.Equal(1, back.Detalle.count);

            // delete only marks the row: the load by the condition sys_deleted=1 still finds the
            // same key.
            Assert.True(drv.Manipulation.delete("docf_Documento", doc.sys_pk));
            Assert.True(drv.Manipulation.load(back, "sys_deleted=1"));
            Assert.Equal(doc.sys_pk, back.sys_pk);
        }

        [Fact]
        public void DictionaryQueriesTakeNamedParametersAndTextPlaceholders()
        {
            Flujo.docf_Documento doc = NewDocument();
            Assert.True(drv.Manipulation.save(doc));
            Parameters p = new Parameters();
            // Campo fills a text placeholder naming a column, while PKDocumento is bound as a
            // value. The query sets the named column, so Pedido becomes true.
            p.add("Campo", "Pedido");
            p.add("PKDocumento", doc.sys_pk);
            Assert.Equal(1, drv.Query.execute("qryDocFlujo_UpdateCampo", p));
            Flujo.docf_Documento back = (Flujo.docf_Documento)drv.GetEntityObject("docf_Documento");
            Assert.True(drv.Manipulation.load(back, doc.sys_pk));
            Assert.True(back.Pedido);

            // Adding Campo again makes the next run use "NoExiste", as the error message shows.
            p.add("Campo", "NoExiste");
            // A failed execute returns -1 and records the exception in LastException.
            Assert.Equal(-1, drv.Query.execute("qryDocFlujo_UpdateCampo", p));
            Assert.Contains("NoExiste", db.Access.LastException.Exception.Message);
            // An unknown query name does not yield a DataSet.
            Assert.Null(drv.Query.dataset("qryNoExiste", p) as System.Data.DataSet);
        }

        /// <summary>
        /// Virtual so that a subclass can override it for its engine.
        /// </summary>
        [Fact]
        public virtual void TransactionsRollBackAndTheOtherPartsBuildTheirTables()
        {
            Flujo.Divisa usd = New<Flujo.Divisa>("Divisa", "USD");
            Assert.True(drv.Manipulation.begin());
            Assert.True(drv.Manipulation.save(usd));
            Assert.True(drv.Manipulation.TransactionInProgress());
            Assert.True(drv.Manipulation.rollback());
            // After the rollback the load fails even though usd received a key, so the insert was
            // undone.
            Assert.False(drv.Manipulation.load((Entity)drv.GetEntityObject("Divisa"), usd.sys_pk));

            // Each driver builds its schema in its own new database of the same engine.
            using (Db own = new Db(motor))
            {
                Poliza.AccessDriver.Driver cc = new Poliza.AccessDriver.Driver(own.Access);
                Assert.True(cc.Struct.CreateDatabase(own.Name), "" + own.Access.LastException.Exception);
                Assert.True(cc.Struct.CreateAllTables(), "" + own.Access.LastException.Exception);
            }
            using (Db own = new Db(motor))
            {
                CRecibo.AccessDriver.Driver cr = new CRecibo.AccessDriver.Driver(own.Access);
                Assert.True(cr.Struct.CreateDatabase(own.Name), "" + own.Access.LastException.Exception);
                Assert.True(cr.Struct.CreateAllTables(), "" + own.Access.LastException.Exception);
            }
        }
    }

    /// <summary>
    /// Reruns every inherited fact with engine number 2.
    /// </summary>
    public class MySqlAdapterTests : SQLSvrAdapterTests
    {
        public MySqlAdapterTests() : base(2) { }
    }

    /// <summary>
    /// Reruns every inherited fact with engine number 3.
    /// </summary>
    public class MSAccessAdapterTests : SQLSvrAdapterTests
    {
        public MSAccessAdapterTests() : base(3) { }
    }

    /// <summary>
    /// 006's own sessions and row locks, which 024 and 025 do not have.
    /// </summary>
    public class SQLSvrSessionTests : IDisposable
    {
        private readonly Db db = new Db(1);

        public void Dispose() { db.Dispose(); }

        [Fact]
        public void ALockOfTheSessionGuardsTheRowUntilFreed()
        {
            Flujo.AccessDriver.Driver drv = new Flujo.AccessDriver.Driver(db.Access);
            // The && stops at the first failure, and its exception becomes the message.
            Assert.True(drv.Struct.CreateDatabase(db.Name) && drv.Struct.CreateAllTables(), "" + db.Access.LastException.Exception);
            SQLSvrAccess access = (SQLSvrAccess)db.Access;
            Flujo.Divisa usd = SQLSvrAdapterTests.Filled((Flujo.Divisa)drv.GetEntityObject("Divisa"), "USD");
            Assert.True(drv.Manipulation.save(usd));
            SQLSvrManipulation m = (SQLSvrManipulation)drv.Manipulation;
            // A wrong password is refused. The user name is then accepted in lower case with an
            // empty password.
            Assert.False(access.logIn("ADMIN", "x", "test"));
            Assert.True(access.logIn("admin", "", "test"), "" + db.Access.LastException.Exception);
            // A positive id means the lock was granted. That id is needed both to save the row and
            // to free it.
            int lockid = m.lockEntity("Divisa", usd.sys_pk);
            Assert.True(lockid > 0, "" + db.Access.LastException.Exception);
            usd.Descripcion = "Bloqueada";
            // While the row is locked, a plain save is refused, but a save carrying the lock id
            // succeeds.
            Assert.False(drv.Manipulation.save(usd));
            Assert.True(m.save(usd, lockid), "" + db.Access.LastException.Exception);
            Assert.True(m.freeEntity(lockid), "" + db.Access.LastException.Exception);
            usd.Descripcion = "Libre";
            // Once freed, the row saves normally again.
            Assert.True(drv.Manipulation.save(usd));
            Assert.True(access.ping());
            Assert.True(access.logOut());
        }
    }
}
