using System;
using System.IO;
using Xunit;

namespace tests
{
    /// <summary>
    /// The DIOT of a month (009) over the host's sample operations of November 2026.
    /// </summary>
    public class DiotTests : IDisposable
    {
        private readonly HostDb db = new HostDb();

        public void Dispose() { db.Dispose(); }

        private string Diot(int year, int month)
        {
            GenerateDIOT.cMain d = new GenerateDIOT.cMain();
            string file = Path.GetTempFileName();
            Assert.True(d.setCOMobjects(db.Host.UM, db.Host.EDO));
            Assert.True(d.generarDIOT(year, month - 1), d.lastErrorDescription);
            Assert.True(d.guardarDIOT(file), d.lastErrorDescription);
            return File.ReadAllText(file);
        }

        [Fact]
        public void EachSupplierPaidInTheMonthGetsOneLineWithItsAmountsByRate()
        {
            string[] lineas = Diot(2026, 11).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, lineas.Length);
            string[] prov1 = Array.Find(lineas, l => l.Contains("PCE010101AAA")).Split('|');
            string[] prov2 = Array.Find(lineas, l => l.Contains("DNO020202BBB")).Split('|');
            Assert.Equal(new[] { "04", "85", "PCE010101AAA" }, new[] { prov1[0], prov1[1], prov1[2] });
            // A cash expense of 1160 and an applied payable of 2320, both with VAT at 16%.
            Assert.Equal("3000", prov1[7]);
            Assert.Equal("", prov1[18]);
            // A bank-paid purchase of 500 at rate zero.
            Assert.Equal("500", prov2[18]);
            Assert.Equal("", prov2[7]);
            Assert.Equal("", Diot(2026, 10));
        }
    }
}
