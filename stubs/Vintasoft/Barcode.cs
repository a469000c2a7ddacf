// Stand-in for the Vintasoft barcode library, licensed outside code: the members that 003's
// AdminFile calls. The licence stays in force: this stand-in can verify no licence, so every
// registration counts as unlicensed and making a barcode always fails, as the library does
// without a valid licence.
using System;
using System.Drawing;

namespace Vintasoft.Barcode
{
    public enum BarcodeType { QR }
    public enum UnitOfMeasure { Milimeter }

    public static class BarcodeGlobalSettings
    {
        /// <summary>Registers the writer's licence; no key is accepted here.</summary>
        public static void RegisterBarcodeWriter(string userName, string userEmail, string registrationCode) { }
    }

    public class WriterSettings
    {
        public BarcodeType Barcode { get; set; }
        public string Value { get; set; }
        public float Resolution { get; set; }
        public float Height { get; private set; }
        public float Width { get; private set; }
        public void SetHeight(float value, UnitOfMeasure units) { Height = value; }
        public void SetWidth(float value, UnitOfMeasure units) { Width = value; }
    }

    public class BarcodeWriter
    {
        public WriterSettings Settings { get; private set; }

        public BarcodeWriter() { Settings = new WriterSettings(); }

        public Image GetBarcodeAsBitmap()
        {
            throw new InvalidOperationException("Vintasoft.Barcode: el escritor de códigos de barras no tiene una licencia válida.");
        }
    }
}
