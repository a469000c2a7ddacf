/*
 * Drives the accounting-entry functions of the host's program over a fresh database: known-account
 * codes, pro-rating configurations made in a dialog or saved directly through the data driver, and
 * the manual pro-rating of an entry. Poliza builds an entry of two lines that balance, debit 1101
 * and credit 4101. Elegir is the handler for the account catalog that a button opens as the next
 * form. Prorratear runs the manual split with a saved configuration. Split lines are added after
 * the entry's two lines, so indexes 2 to 4 hold the three department lines.
 */
using System;
using System.Data;
using System.Windows.Forms;
using talnoza.Application.UserIntefaces.uiCCgestionPoliza;
using Xunit;
using Cc = talnoza.Application.CCGestionPoliza.Data;

namespace tests
{
    /// <summary>
    /// Accounting entries (019 over 002): known accounts, pro-rating configurations and the manual
    /// pro-rating of an entry, as the host calls them.
    /// </summary>
    public class PolizasTests : IDisposable
    {
        private readonly HostDb db = new HostDb();
        private cMain main { get { return db.Host.Polizas; } }

        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// A code with no account makes Scalar return null, and Convert.ToInt32 turns that into 0.
        /// </summary>
        private int Cuenta(int codigo) { return Convert.ToInt32(db.Scalar("SELECT sys_pk FROM ccontable WHERE Codigo = ?", codigo)); }

        /// <summary>
        /// Picks the account with the code in dlgCatalogodecuentas.
        /// </summary>
        private Action<Form> Elegir(int codigo)
        {
            return f =>
            {
                // Each row costs one account query, and a code with no match leaves the current
                // row as it was before Aceptar.
                DataGridView g = Ui.Get<DataGridView>(f, "dgvCuentas");
                foreach (DataGridViewRow r in g.Rows)
                    if (Convert.ToInt32(r.Cells["sys_pk"].Value) == Cuenta(codigo)) g.CurrentCell = r.Cells["Codigo"];
                Ui.Click(f, "btnAceptar_Click");
            };
        }

        private EDOConta.CPoliza Poliza(decimal monto)
        {
            EDOConta.CPoliza p = new EDOConta.CPoliza { Periodo = 3 };
            p.Detalle.Add(new EDOConta.CDPoliza { ICuenta = new EDOConta.CCuenta { Sys_PK = Cuenta(1101) }, Debe = monto });
            // Debit and credit carry the same amount, so the entry balances.
            p.Detalle.Add(new EDOConta.CDPoliza { ICuenta = new EDOConta.CCuenta { Sys_PK = Cuenta(4101) }, Haber = monto });
            return p;
        }

        [Fact]
        public void KnownCodesGiveTheirAccount()
        {
            Assert.Equal(Cuenta(4101), main.obtenerCuentaConocida("VENTAS"));
            // An unknown code returns 0 and sets this message.
            Assert.Equal(0, main.obtenerCuentaConocida("NOEXISTE"));
            Assert.Equal("El código que proporcionó no cuenta con una cuenta relacionada o no existe.", main.lastErrorDescription);

            Ui.Run(() => { main.DefinirPolizasConocidas(); return 0; }, f =>
            {
                Ui.Text(f, "txtCodigo", "NOMINA");
                Ui.Text(f, "txtDescripcion", "Nómina de ventas");
                // This button opens the catalog, where the second handler picks account 6101.
                Ui.Click(f, "btnCuenta_Click");
                Ui.Click(f, "btnAgregar_Click");
                Ui.Click(f, "btnAceptar_Click");
            }, Elegir(6101));
            Assert.Equal(Cuenta(6101), main.obtenerCuentaConocida("NOMINA"));
        }

        [Fact]
        public void AFixedPercentConfigurationSplitsEvenly()
        {
            Assert.True(Ui.Run(() => main.ConfigurarProrrateoCCDepartamental(), f =>
            {
                Ui.Click(f, "btnAdd_Click");
                Ui.Text(f, "txtDescripcion", "Gastos por partes iguales");
                // The button splits 100% evenly over three departments to two decimals and puts
                // the remainder on the last: 33.33 + 33.33 = 66.66, and 100 - 66.66 = 33.34.
                Ui.Click(f, "button1_Click");
                Ui.Click(f, "btnAceptar_Click");
            }, Elegir(5101)));
            DataTable t = new DataTable();
            object n;
            ADODB.Recordset r = db.Host.Cnn.Execute("SELECT Porcentaje FROM ut_DProrrateo ORDER BY sys_pk", out n, -1);
            decimal[] porcentajes = new decimal[3];
            // Exactly three rows are read, and the EOF check right after proves there is no
            // fourth.
            for (int i = 0; i < 3; i++, r.MoveNext()) porcentajes[i] = Convert.ToDecimal(r.Fields[0].Value);
            Assert.True(r.EOF);
            Assert.Equal(new[] { 33.33m, 33.33m, 33.34m }, porcentajes);
            Assert.Equal("Gastos por partes iguales", db.Scalar("SELECT Descripcion FROM ut_Prorrateo"));
        }

        [Fact]
        public void TheManualSplitAddsDepartmentLinesThatSumTheAmount()
        {
            EDOConta.CPoliza p = Ui.Run(() => main.oProrrateoEnPolizaManual(Poliza(1000)), f =>
            {
                Ui.Click(f, "btn_buscarCC_Click");
                // Amounts that do not add up are refused.
                Ui.Get<DataGridView>(f, "dgv_Departamentos").Rows[0].Cells["importe"].Value = 10m;
                // An amount of 10 does not add up to 1000, so the dialog stays open with no
                // result.
                Ui.Click(f, "btn_aceptar_Click");
                Assert.Equal(DialogResult.None, f.DialogResult);
                Ui.Click(f, "button1_Click");
                Ui.Click(f, "btn_aceptar_Click");
            }, Elegir(5101), m => m.DialogResult = DialogResult.OK);
            Assert.Equal(5, p.Detalle.Elements.Count);
            decimal suma = 0;
            for (int i = 2; i < 5; i++) { suma += p.Detalle.Elements[i].Debe; Assert.Equal(Cuenta(5101), p.Detalle.Elements[i].ICuenta.Sys_PK); }
            // The two lines before the last sum 666.6, and the last takes 333.4, making 1000.
            Assert.Equal(1000m, suma);
            Assert.Equal(333.4m, p.Detalle.Elements[4].Debe);
        }

        /// <summary>
        /// Saves a configuration whose details are { account, department Dn, type (1 percent,
        /// 2 balance), percent, related account or 0, side (1 debit, 2 credit) }.
        /// </summary>
        private Cc.Prorrateo Configuracion(string descripcion, params int[][] detalles)
        {
            Cc.AccessDriver.Driver drv = main.oDriver;
            // The configuration belongs to the category with code GAST.
            Cc.Prorrateo pro = (Cc.Prorrateo)drv.GetEntityObject("Prorrateo");
            pro.Descripcion = descripcion;
            pro.ICategoria = (Cc.Categoria)drv.GetEntityObject("Categoria");
            Assert.True(drv.Manipulation.load(pro.ICategoria, "Codigo = 'GAST'"));
            foreach (int[] x in detalles)
            {
                Cc.DProrrateo d = (Cc.DProrrateo)pro.Detalle.NewItem();
                d.ICuenta = (Cc.ccontable)drv.GetEntityObject("ccontable");
                d.IDepartamento = (Cc.cdepartamento)drv.GetEntityObject("cdepartamento");
                // The department is found by the code D followed by the number given in the
                // detail.
                Assert.True(drv.Manipulation.load(d.ICuenta, Cuenta(x[0])) && drv.Manipulation.load(d.IDepartamento, "Codigo = 'D" + x[1] + "'"));
                // A related account is loaded only when one is given.
                if (x[4] != 0)
                {
                    d.ICuentaRelacionada = (Cc.ccontable)drv.GetEntityObject("ccontable");
                    Assert.True(drv.Manipulation.load(d.ICuentaRelacionada, Cuenta(x[4])));
                }
                d.Tipo = x[2]; d.Porcentaje = x[3]; d.AplicadoA = x[5];
                pro.Detalle.add(d);
            }
            // On failure, the driver's last exception becomes the assertion message.
            Assert.True(drv.Manipulation.save(pro), "" + drv.Access.LastException.Exception);
            return pro;
        }

        private EDOConta.CPoliza Prorratear(decimal monto, Cc.Prorrateo pro)
        {
            return Ui.Run(() => main.oProrrateoEnPolizaManual(Poliza(monto)), f =>
            {
                Ui.Click(f, "btn_buscarCC_Click");
                // The saved configuration is chosen by key in the combo, so accepting must close
                // with OK in one step.
                Ui.Get<ComboBox>(f, "cmb_configuracion").SelectedValue = pro.sys_pk;
                Ui.Click(f, "btn_aceptar_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }, Elegir(5101));
        }

        [Fact]
        public void ABalanceWeightedConfigurationSplitsByTheRelatedBalances()
        {
            // A configuration weighted by the final balance of a related account per department.
            Cc.Prorrateo pro = Configuracion("Gastos por nómina", new[] { 5101, 1, 2, 0, 6101, 1 }, new[] { 5101, 2, 2, 0, 6102, 1 }, new[] { 5101, 3, 2, 0, 6103, 1 });
            EDOConta.CPoliza p = Prorratear(500, pro);
            // 500 splits 300, 150 and 50, that is 60%, 30% and 10%, so the related balances stand
            // 6:3:1.
            Assert.Equal(new[] { 300m, 150m, 50m }, new[] { p.Detalle.Elements[2].Debe, p.Detalle.Elements[3].Debe, p.Detalle.Elements[4].Debe });

            // The list of configurations offers it for editing.
            Assert.True(Ui.Run(() => main.EditarConfiguracionProrrateo(pro.sys_pk), f =>
            {
                Assert.Equal("Gastos por nómina", Ui.Get<TextBox>(f, "txtDescripcion").Text);
                Ui.Click(f, "btnAceptar_Click");
            }));
            int filas = -1;
            // The list shows this configuration as its only row.
            Assert.True(Ui.Run(() => main.MostrarListaConfigProrrateo(), f => { filas = Ui.Get<DataGridView>(f, "dgvConfiguraciones").Rows.Count; Ui.Click(f, "btnAceptar_Click"); }));
            Assert.Equal(1, filas);
        }

        [Fact]
        public void OnlyTheChosenAccountsDetailsOfAConfigurationApply()
        {
            // 5101 at 60/20/20 on the debit side, between details of 6101 by balance on the credit side.
            Cc.Prorrateo pro = Configuracion("Gastos y nómina", new[] { 6101, 1, 2, 0, 6101, 2 },
                new[] { 5101, 1, 1, 60, 0, 1 }, new[] { 5101, 2, 1, 20, 0, 1 }, new[] { 5101, 3, 1, 20, 0, 1 }, new[] { 6101, 2, 2, 0, 6102, 2 });
            EDOConta.CPoliza p = Prorratear(1500, pro);
            // Only the details for 5101, the account picked in the catalog, apply: 1500 × 60% =
            // 900 and 1500 × 20% = 300. The 6101 details are ignored.
            Assert.Equal(new[] { 900m, 300m, 300m }, new[] { p.Detalle.Elements[2].Debe, p.Detalle.Elements[3].Debe, p.Detalle.Elements[4].Debe });
        }

        [Fact]
        public void ProductsJoinTheGroupOfTheirRateAndSalesAccountsAreKeptPerConsumptionCenter()
        {
            Ui.Run(() => { main.AsignacionAutomaticaDeProductos(); return 0; }, f => Ui.Click(f, "btnAceptar_Click"));
            // Five products join the product group with a VAT rate of 16.
            Assert.Equal(5L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM GrupoProductos_Producto_ x INNER JOIN Grupoproductos g ON g.sys_pk = x.IGrupos WHERE g.Tasa_iva = 16")));

            Ui.Run(() => { main.CCPolizaIngresoVentas(); return 0; }, f =>
            {
                Ui.Click(f, "btnBusqueda_Click");
                Ui.Click(f, "btnGuardarSG_Click");
                Ui.Click(f, "btnSalir_Click");
            }, Elegir(4101));
            // The account picked in the catalog, 4101, is stored for the product group.
            Assert.Equal(Cuenta(4101), Convert.ToInt32(db.Scalar("SELECT Icuenta FROM ut_cuentas_GrupoProducto")));
        }
    }
}
