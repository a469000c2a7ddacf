/*
 * Drives the receipt module through the host and checks the outcome with direct SQL on the test
 * database. xUnit builds a new instance of this class for each test, so each test gets its own
 * HostDb, disposed after it. Nuevo is the shared setup: it makes a receipt from a supplier code
 * and a set of payable references, which later steps edit, pay, cancel or read again. Several
 * tests also change rows with UPDATE first, to put a receipt, payable or folio counter into the
 * state under test.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using talnoza.Applications.Contrarrecibos.UInterface;
using Xunit;

namespace tests
{
    /// <summary>
    /// Supplier receipts and their payment (013 over 012) as the host calls them.
    /// </summary>
    public class ContrarrecibosTests : IDisposable
    {
        private readonly HostDb db = new HostDb();
        /// <summary>
        /// LastError on this module carries the message of the last refused action, and the
        /// assertions compare it or show it when a call fails.
        /// </summary>
        private cMain main { get { return db.Host.Recibos; } }

        /// <summary>
        /// xUnit calls Dispose after each test, which releases the HostDb made for that test's
        /// instance.
        /// </summary>
        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// A receipt of the supplier's payables with the given references.
        /// </summary>
        private int Nuevo(string proveedor, params string[] facturas)
        {
            int pk = Ui.Run(() => main.AgregarContrarrecibo(), f =>
            {
                Ui.Get<ComboBox>(f, "cmbProveedor").SelectedValue = Convert.ToInt32(db.Scalar("SELECT sys_pk FROM Proveedor WHERE Codigo = ?", proveedor));
                foreach (DataGridViewRow r in Ui.Get<DataGridView>(f, "dgvFacturas").Rows)
                    r.Cells["Incluir"].Value = Array.IndexOf(facturas, r.Cells["Referencia"].Value) >= 0;
                Ui.Click(f, "btnAceptar_Click");
            });
            Assert.True(pk > 0, main.LastError);
            return pk;
        }

        /// <summary>
        /// Sets the form's DialogResult to Yes; the tests pass it where a yes answer is wanted.
        /// </summary>
        private static void Si(Form f) { f.DialogResult = DialogResult.Yes; }

        [Fact]
        public void AReceiptOfTwoPayablesTakesTheirBalancesAndTheNextFolio()
        {
            // Taken together, the assertions in this class give F-101 a balance of 1500, F-102 one
            // of 2300.5 and F-103 one of 500, so this receipt totals 1500 + 500 = 2000.
            int pk = Nuevo("PROV1", "F-101", "F-103");
            Assert.Equal(2000m, Convert.ToDecimal(db.Scalar("SELECT ImporteTotal FROM ut_Contrarrecibo WHERE sys_pk = ?", pk)));
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM ut_DContrarrecibo WHERE FK_Contrarrecibo = ?", pk)));
            // The receipt's Folio holds the sys_pk of a FoliosDocumentos row, so the join gives
            // the folio number itself, which is 1 for the first receipt of document 80, series CR.
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT f.Folio FROM ut_Contrarrecibo c INNER JOIN FoliosDocumentos f ON f.sys_pk = c.Folio WHERE c.sys_pk = ?", pk)));
            Assert.Equal(1, main.ultimoFolio(80, "CR"));
            // The next folio offered is 2, and asking for folio 1 by number gives null because
            // this receipt already holds it.
            Assert.Equal(2, main.nuevoFolio(80, "CR").Folio);
            Assert.Null(main.nuevoFolio(80, "CR", 1));

            // Edited, it can take another payable; a payable in an open receipt is not offered again.
            Assert.True(Ui.Run(() => main.EditarContrarrecibo(pk), f =>
            {
                DataGridView g = Ui.Get<DataGridView>(f, "dgvFacturas");
                // The three rows are F-101 and F-103, already in this receipt, plus F-102, the
                // other PROV1 payable.
                Assert.Equal(3, g.Rows.Count);
                foreach (DataGridViewRow r in g.Rows) r.Cells["Incluir"].Value = true;
                Ui.Click(f, "btnAceptar_Click");
            }), main.LastError);
            // Ticking all three rows adds F-102: 1500 + 2300.5 + 500 = 4300.5.
            Assert.Equal(4300.5m, Convert.ToDecimal(db.Scalar("SELECT ImporteTotal FROM ut_Contrarrecibo WHERE sys_pk = ?", pk)));
        }

        [Fact]
        public void ATakenFolioIsSkippedWhenTheBlocksCounterIsBehind()
        {
            // Takes folio 1 for document 80, series CR, then sets the block's FUltimo back to 0 so
            // that the counter lags behind what FoliosDocumentos already holds.
            Assert.True(main.fijarFolio(main.nuevoFolio(80, "CR")), main.LastError);
            db.Scalar("UPDATE BlockDocumentos SET FUltimo = 0 WHERE Documento = 80 AND Serie = 'CR'");
            var folio = main.nuevoFolio(80, "CR");
            // With the counter at 0, folio 1 is offered again. fijarFolio finds it taken and moves
            // the same object on to 2, and the count below shows that folio 1 still has only one
            // row in that block.
            Assert.Equal(1, folio.Folio);
            Assert.True(main.fijarFolio(folio), main.LastError);
            Assert.Equal(2, folio.Folio);
            Assert.Equal(1L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM FoliosDocumentos WHERE Folio = 1 AND Block = ?", folio.Block.sys_pk)));
        }

        [Fact]
        public void PaidAndCancelledReceiptsAreRefused()
        {
            int pagado = Nuevo("PROV1", "F-101");
            // Marks the receipt as paid directly. IStatus holds a sys_pk of
            // ut_cStatusContrarrecibo, whose ID 2 is the paid state here, while ID 99 is the
            // cancelled state checked below.
            db.Scalar("UPDATE ut_Contrarrecibo SET IStatus = (SELECT sys_pk FROM ut_cStatusContrarrecibo WHERE ID = 2) WHERE sys_pk = ?", pagado);
            Assert.False(main.EditarContrarrecibo(pagado));
            Assert.Equal("No se pueden editar contrar recibos pagados", main.LastError);
            Assert.Null(main.PagarContrarreciboPK(pagado));
            Assert.Equal("Este contra recibo ya ha sido pagado", main.LastError);
            Assert.False(main.CancelarContrarrecibo(pagado));
            // ValidaStatus gives 0 for a paid receipt, and 2 below for an open one when Si answers
            // its form.
            Assert.Equal(0, main.ValidaStatus(pagado));
            Assert.Equal("Contra recibo pagado", main.LastError);

            int abierto = Nuevo("PROV2", "F-201");
            Assert.Equal(2, Ui.Run(() => main.ValidaStatus(abierto), Si));
            Assert.True(main.CancelarContrarrecibo(abierto), main.LastError);
            Assert.Equal(99, Convert.ToInt32(db.Scalar("SELECT s.ID FROM ut_Contrarrecibo c INNER JOIN ut_cStatusContrarrecibo s ON s.sys_pk = c.IStatus WHERE c.sys_pk = ?", abierto)));
            Assert.False(main.EditarContrarrecibo(abierto));
            Assert.Equal("No se pueden editar contra recibos cancelados", main.LastError);
            Assert.Null(main.PagarContrarreciboPK(abierto));
            Assert.Equal("No se pueden pagar contra recibos cancelados", main.LastError);
        }

        [Fact]
        public void ASinglePaymentTakesTheNextChequeAndTheCurrentBalance()
        {
            int pk = Nuevo("PROV1", "F-101", "F-102");
            // A payment since the receipt was made lowers the balance; the receipt is updated first.
            db.Scalar("UPDATE DCxP SET Abono = 500 WHERE Referencia = 'F-101'");
            // The payment amount is the current balance, (1500 - 500) + 2300.5 = 3300.5, and the
            // receipt's ImporteTotal is rewritten to match it.
            MovCuentaInfo m = Ui.Run(() => main.PagarContrarreciboPK(pk), Si, f => Ui.Click(f, "btn_aceptar_Click"));
            Assert.NotNull(m);
            Assert.Equal(3300.5m, m.Importe);
            Assert.Equal("1001/CHQ1", m.Referencia);
            Assert.Equal((int)TipoEgreso.Cheque, m.TipoDocumentoEgreso);
            Assert.Equal("Papelería del Centro", m.Beneficiario);
            Assert.Equal(3300.5m, Convert.ToDecimal(db.Scalar("SELECT ImporteTotal FROM ut_Contrarrecibo WHERE sys_pk = ?", pk)));
        }

        [Fact]
        public void SeveralReceiptsArePaidWithConsecutiveCheques()
        {
            int a = Nuevo("PROV1", "F-101");
            int b = Nuevo("PROV2", "F-201");
            int n = Ui.Run(() => main.PagarVariosContrarrecibos(),
                f => { CheckedListBox l = Ui.Get<CheckedListBox>(f, "clbContrarrecibos"); l.SetItemChecked(0, true); l.SetItemChecked(1, true); Ui.Click(f, "btnAceptar_Click"); },
                f =>
                {
                    // Each row's chequera and type chosen from its lists, in either order.
                    DataGridView g = Ui.Get<DataGridView>(f, "dgv_contrarrecibos");
                    Ui.Celda(g, 0, "cuenta", "Banco del Norte 0456");
                    Ui.Celda(g, 0, "tipoEgreso", "Cheque");
                    Ui.Celda(g, 1, "tipoEgreso", "Cheque");
                    Ui.Celda(g, 1, "cuenta", "Banco del Norte 0456");
                    Ui.Click(f, "btn_aceptar_Click");
                });
            // n counts the receipts paid, and getMovCuentaInfo returns their movements by index.
            // The references run on as 501/CHQ2 and 502/CHQ2, the amounts are F-101's 1500 and
            // F-201's 1200, m1 belongs to receipt b, and index 2 past the last movement gives
            // null.
            Assert.Equal(2, n);
            MovCuentaInfo m0 = main.getMovCuentaInfo(0), m1 = main.getMovCuentaInfo(1);
            Assert.Equal("501/CHQ2", m0.Referencia);
            Assert.Equal("502/CHQ2", m1.Referencia);
            Assert.Equal(1500m, m0.Importe);
            Assert.Equal(1200m, m1.Importe);
            Assert.Equal(b, m1.Sys_PK);
            Assert.Null(main.getMovCuentaInfo(2));
        }

        [Fact]
        public void RepeatedReferencesAreRefusedAlsoWhenABalanceChanged()
        {
            Nuevo("PROV1", "F-101");
            Nuevo("PROV2", "F-201");
            db.Scalar("UPDATE DCxP SET Abono = 500 WHERE Referencia = 'F-101'");
            // A result of 0 means no receipt is paid: the repeated T-1 reference keeps the grid
            // form open, and the handler then cancels it.
            Assert.Equal(0, Ui.Run(() => main.PagarVariosContrarrecibos(),
                f => { CheckedListBox l = Ui.Get<CheckedListBox>(f, "clbContrarrecibos"); l.SetItemChecked(0, true); l.SetItemChecked(1, true); Ui.Click(f, "btnAceptar_Click"); },
                Si,
                f =>
                {
                    DataGridView g = Ui.Get<DataGridView>(f, "dgv_contrarrecibos");
                    for (int i = 0; i < 2; i++)
                    {
                        Ui.Celda(g, i, "cuenta", "Banco del Norte 0456");
                        Ui.Celda(g, i, "tipoEgreso", "SPEI");
                        Ui.Celda(g, i, "referencia", "T-1");
                    }
                    // The repeat is told and the payment stays open, whatever the changed balance.
                    Ui.Click(f, "btn_aceptar_Click");
                    Assert.Equal(DialogResult.None, f.DialogResult);
                    f.DialogResult = DialogResult.Cancel;
                }, Si));
        }

        [Fact]
        public void ADateOutsideTheMonthNeedsItsPermission()
        {
            int pk = Nuevo("PROV2", "F-201");
            // AddMonths(-1) always lands in the previous month; for example, 31 March gives 28 or
            // 29 February. The date is therefore outside the current month on whatever day the
            // test runs.
            DateTime fuera = DateTime.Today.AddMonths(-1);
            // A second login as CAPTURA, whose payment form refuses the out-of-month date; its
            // connection is closed once it has been used.
            Host.HostProgram captura = db.As("CAPTURA");
            MovCuentaInfo m = Ui.Run(() => captura.Recibos.PagarContrarreciboPK(pk), f =>
            {
                Ui.Get<DateTimePicker>(f, "DT_FechaAplicacion").Value = fuera;
                Ui.Click(f, "btn_aceptar_Click");
                // The first accept is refused: the form stays open and the date goes back to
                // today, so the second accept pays with today's date.
                Assert.Equal(DialogResult.None, f.DialogResult);
                Assert.Equal(DateTime.Today, Ui.Get<DateTimePicker>(f, "DT_FechaAplicacion").Value.Date);
                Ui.Click(f, "btn_aceptar_Click");
            }, Si);
            Assert.Equal(DateTime.Today, m.Fecha.Date);
            captura.Access.disconnect();

            // The main login keeps last month's date, so it is the user's permission, not the date
            // alone, that decides.
            m = Ui.Run(() => main.PagarContrarreciboPK(pk), f => { Ui.Get<DateTimePicker>(f, "DT_FechaAplicacion").Value = fuera; Ui.Click(f, "btn_aceptar_Click"); }, Si);
            Assert.Equal(fuera.Date, m.Fecha.Date);
        }

        [Fact]
        public void TheConfigurationIsStored()
        {
            // The default account is 1. After Configurar picks 2, the value is stored as the text
            // "2" under CReciboCuenta in ut_Variables.
            Assert.Equal(1, main.getCuenta);
            Assert.True(Ui.Run(() => main.Configurar(), f => { Ui.Get<ComboBox>(f, "cmbCuenta").SelectedValue = 2; Ui.Click(f, "btnAceptar_Click"); }));
            Assert.Equal("2", db.Scalar("SELECT Valor FROM ut_Variables WHERE Nombre = 'CReciboCuenta'"));
        }
    }
}
