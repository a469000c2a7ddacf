/*
 * Tests the formula solver on its own, then the command engine against a freshly seeded database.
 * Eval builds a new solver for each formula. Seed creates the tables and three documents with
 * their lines through the document flow driver. The command test runs comando-documentos.xml
 * through Extractor and checks the XML it returns with XPath. The last test runs the same file
 * through the host's "comando" job for two logins and expects identical XML.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using talnoza.Data.Commands.Models.ResultSetModel;
using talnoza.Data.Commands.Runtime;
using talnoza.Data.SQLSvrAdapter;
using talnoza.tools.NetLexFncs;
using Xunit;
using Flujo = talnoza.Applications.acFlujoDocumentos.Data;

namespace tests
{
    /// <summary>
    /// The formula solver (014 over 010) and the command engine (018 over 008) against MariaDB.
    /// </summary>
    public class CommandEngineTests : IDisposable
    {
        private readonly Db db = new Db();

        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// Each call loads the dictionary into a new solver, so no formula sees another's state.
        /// The result starts as null.
        /// </summary>
        private static object Eval(string formula, out string error)
        {
            cSolverFormula s = new cSolverFormula();
            s.LoadDictionary();
            object r = null;
            s.Evaluar(formula, ref r, s.solver);
            error = s.error_descripcion;
            return r;
        }

        [Fact]
        public void FormulasFollowPrecedenceAndTheRegisteredFunctions()
        {
            string error;
            Assert.Equal(14m, Eval("2 + 3 * 4", out error));
            Assert.Equal(20m, Eval("(2 + 3) * 4", out error));
            // January 31 plus one month gives 20240229, the last day of February in a leap year,
            // before it is formatted.
            Assert.Equal("29/02/2024", Eval("NDTTOSTR(DATEADD(20240131, 1, \"m\"), \"dd/MM/yyyy\")", out error));
            Assert.Equal(25m, Eval("VAL(\"12.5\") * 2", out error));
            Assert.Equal(10m, Eval("IF(3 > 2, 10, 20)", out error));
            // An unknown function gives null together with a nonempty error.
            Assert.Null(Eval("FOO(1)", out error));
            Assert.NotEqual("", error);
            // A tighter operator inside a looser one gives back to the looser one in between.
            Assert.Equal(1m, Eval("10 < 2 * 3 + 5", out error));
            // Traced: 2 + 3 * 4 = 14, then 1 < 14 gives 1, and 1 > 0 gives 1. True is 1m.
            Assert.Equal(1m, Eval("1 < 2 + 3 * 4 > 0", out error));
        }

        [Fact]
        public void AFailedFormulaLeavesTheSolverUsableAndFormulasNamingEachOtherEnd()
        {
            cSolverFormula s = new cSolverFormula();
            s.LoadDictionary();
            s.getFormulas.Add(new Formulas("A", "B + 1"));
            s.getFormulas.Add(new Formulas("B", "A + 1"));
            object r = 0m;
            // The unbalanced parenthesis replaces the earlier 0m with null.
            s.Evaluar("(1 + 2", ref r, s.solver);
            Assert.Null(r);
            s.Evaluar("1 + 2", ref r, s.solver);
            Assert.Equal(3m, r);
            // Formulas naming each other are expanded once each: B takes A as it stands, 0.
            s.Evaluar("A * 2", ref r, s.solver);
            // A is taken as 0, so B = 1, A = B + 1 = 2, and A * 2 = 4.
            Assert.Equal(4m, r);
            // Under a culture with a decimal comma a number still has its decimal point.
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            try
            {
                // Dates and times are read as yyyyMMdd.HHmmss, so one hour after 14:30:05 gives
                // .153005. The finally block restores the thread's culture for the other tests.
                s.Evaluar("TIMEADD(20240315.143005, 1, \"H\")", ref r, s.solver);
                Assert.Equal(20240315.153005m, r);
            }
            finally { Thread.CurrentThread.CurrentCulture = cultura; }
        }

        /// <summary>
        /// Each row of docs is a subject followed by triples of product, quantity and cost. Papel
        /// bond has A 2×10 and B 1×30, papel kraft has A 4×20, and tinta has B 5×50.
        /// </summary>
        private void Seed()
        {
            Flujo.AccessDriver.Driver drv = new Flujo.AccessDriver.Driver(db.Access);
            Assert.True(drv.Struct.CreateDatabase(db.Name));
            Assert.True(drv.Struct.CreateAllTables());
            Flujo.TUser admin = (Flujo.TUser)drv.GetEntityObject("TUser");
            Assert.True(drv.Manipulation.load(admin, 1));
            Dictionary<string, Flujo.Producto> productos = new Dictionary<string, Flujo.Producto>();
            foreach (string code in new[] { "A", "B" })
                productos[code] = SQLSvrAdapterTests.Filled((Flujo.Producto)drv.GetEntityObject("Producto"), code);
            object[][] docs = { new object[] { "papel bond", "A", 2m, 10m, "B", 1m, 30m }, new object[] { "papel kraft", "A", 4m, 20m }, new object[] { "tinta", "B", 5m, 50m } };
            Flujo.docf_Documento first = null;
            foreach (object[] d in docs)
            {
                // Later documents are clones of the first, so only their user, subject and lines
                // differ.
                Flujo.docf_Documento doc = first == null ? SQLSvrAdapterTests.Filled((Flujo.docf_Documento)drv.GetEntityObject("docf_Documento"), "x") : (Flujo.docf_Documento)first.clone();
                first = first ?? doc;
                doc.IUsuario = admin;
                doc.Asunto = (string)d[0];
                for (int i = 1; i < d.Length; i += 3)
                {
                    Flujo.docf_DDocumento line = SQLSvrAdapterTests.Filled((Flujo.docf_DDocumento)doc.Detalle.NewItem(), "pza");
                    line.IProducto = productos[(string)d[i]];
                    line.Cantidad = (decimal)d[i + 1];
                    line.Costo = (decimal)d[i + 2];
                    doc.Detalle.add(line);
                }
                Assert.True(drv.Manipulation.save(doc), "" + db.Access.LastException.Exception);
            }
        }

        private static decimal N(XmlNode node, string xpath)
        {
            // The invariant culture reads "23.2" the same under any thread culture.
            return decimal.Parse(node.SelectSingleNode(xpath).InnerText, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void ACommandFileRunsNestedExecutesGroupsAndSummaries()
        {
            Seed();
            SQLSvrEngine engine = ((SQLSvrAccess)db.Access).DBEngine;
            engine.StringParameters = "Database=" + db.Name;
            Extractor ext = new Extractor();
            int rows = 0;
            ext.RowProcessed += (s, e) => rows++;
            string path = Path.Combine(Path.GetDirectoryName(Db.DictionaryPath()), "..", "tests", "comando-documentos.xml");
            // The LIKE pattern "papel%" matches papel bond and papel kraft but not tinta, hence a
            // count of 2.
            string xml = ext.Execute(engine, path, OutputFormat.XML, new Dictionary<string, object> { { "pAsunto", "papel%" } });
            XmlDocument doc = new XmlDocument();
            // Anything before the first '<' is cut off before the text is loaded as XML.
            doc.LoadXml(xml.Substring(xml.IndexOf('<')));

            Assert.Equal(7m, N(doc, "/reporte/version"));
            Assert.Equal("31/01/2024", doc.SelectSingleNode("/reporte/fecha").InnerText);
            Assert.Equal(20240229m, N(doc, "/reporte/siguiente"));
            Assert.Equal(2m, N(doc, "/reporte/conteo"));
            XmlNodeList documentos = doc.SelectNodes("/reporte/documentos/documento");
            Assert.Equal(2, documentos.Count);
            Assert.Equal("papel bond", documentos[0].SelectSingleNode("asunto").InnerText);
            Assert.Equal("revisado", documentos[0].SelectSingleNode("Campo3").InnerText);
            Assert.Equal(2m, N(documentos[0], "partidas"));
            Assert.Equal(23.2m, N(documentos[0], "lineas/linea[Codigo='A']/importe"));
            Assert.Equal("B", documentos[0].SelectSingleNode("lineas/linea[Codigo='B']/clave").InnerText);
            Assert.Equal("B", documentos[0].SelectSingleNode("lineas/linea[Codigo='B']/inicial").InnerText);
            Assert.Equal(1m, N(documentos[1], "partidas"));
            // The lines' summary of each document counts its own lines only.
            Assert.Equal(4m, N(documentos[1], "lineas/piezas"));

            // These totals cover all four lines of all three documents, tinta included. Quantities
            // are 2 + 1 + 4 + 5 = 12, the average cost is (10 + 30 + 20 + 50) / 4 = 27.5, and the
            // lowest cost is 10.
            Assert.Equal(12m, N(doc, "//cantidadTotal"));
            Assert.Equal(27.5m, N(doc, "//costoPromedio"));
            Assert.Equal(10m, N(doc, "//costoMinimo"));
            Assert.Equal(4m, N(doc, "//lineasTotal"));
            Assert.Equal(3m, N(doc, "//costoPorLinea"));
            XmlNode a = doc.SelectSingleNode("//producto[Codigo='A']");
            // Product A has two lines, 2 + 4 = 6 pieces, an average of 6 / 2 = 3 and a highest
            // cost of 20.
            Assert.Equal(6m, N(a, "cantidad"));
            Assert.Equal(20m, N(a, "costoMaximo"));
            Assert.Equal(2m, N(a, "filas"));
            Assert.Equal(3m, N(a, "promedio"));
            // rows counts each RowProcessed event raised during Execute.
            Assert.Equal(6, rows);

            // The transactional update is kept once the command is over.
            Flujo.AccessDriver.Driver drv = new Flujo.AccessDriver.Driver(db.Access);
            Flujo.docf_Documento primero = (Flujo.docf_Documento)drv.GetEntityObject("docf_Documento");
            Assert.True(drv.Manipulation.load(primero, 1));
            Assert.Equal("revisado", primero.Campo3);

            // A group over a column that the query does not give stops the command.
            string otro = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            // The copy is the same command with its group changed to Clave. ThrowsAny accepts any
            // exception type.
            File.WriteAllText(otro, File.ReadAllText(path).Replace("by=\"Codigo\"", "by=\"Clave\""));
            Assert.ThrowsAny<Exception>(() => new Extractor().Execute(engine, otro, OutputFormat.XML, new Dictionary<string, object> { { "pAsunto", "papel%" } }));
            File.Delete(otro);
        }

        [Fact]
        public void TheProgramOnTheAccessEngineRunsTheCommandFileAsTheOthers()
        {
            using (HostDb h = new HostDb())
            {
                Action<System.Windows.Forms.Form> aceptar = f => Ui.Click(f, "btnAceptar_Click");
                // Each of the two form steps presses btnAceptar_Click. Together they make the
                // document "Productos debajo del mínimo".
                Assert.True(Ui.Run(() => h.Host.Flujo.genReqDebMinimo(), aceptar, aceptar), h.Host.Flujo.lastErrorDescription);
                Host.HostProgram access = h.As("ADMIN", 3);
                string[] args = { Path.Combine(Path.GetDirectoryName(Db.DictionaryPath()), "..", "tests", "comando-documentos.xml"), "pAsunto=Productos%" };
                object[] xml = Host.Jobs.All["comando"].Run(access, args);
                Assert.Contains("<asunto>Productos debajo del mínimo</asunto>", (string)xml[0]);
                // The same arguments run through h.Host must give identical XML.
                Assert.Equal(Host.Jobs.All["comando"].Run(h.Host, args)[0], xml[0]);
                access.Access.disconnect();
            }
        }
    }
}
