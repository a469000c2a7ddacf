// Stand-in for Microsoft Excel, the host program that 016's income estimate drives through its
// interop types: the members that dlgResults calls. The workbook is kept in memory and SaveAs
// writes a real .xls file through NPOI. Indexers give dynamic results, as the embedded interop
// types do, so that Range[Cells[..], Cells[..]] resolves at run time.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Imitates the Excel interop object model in memory. Each cell touched through a Range gets a
    /// Celda keyed by row and column, and formats build up on those cells. SaveAs replays every
    /// sheet into an NPOI HSSF workbook, sharing one cell style per distinct format and sizing
    /// AutoFit columns from the formatted text.
    /// </summary>
    public enum XlHAlign { xlHAlignGeneral, xlHAlignLeft, xlHAlignCenter, xlHAlignRight }
    public enum XlVAlign { xlVAlignBottom, xlVAlignCenter, xlVAlignTop }
    public enum XlSaveAsAccessMode { xlNoChange }
    public enum XlLineStyle { xlContinuous }
    public enum XlBorderWeight { xlThin }
    public enum XlColorIndex { xlColorIndexAutomatic }
    public enum XlRgbColor { rgbBlack }

    public class Application
    {
        internal Workbook Active;
        public Workbooks Workbooks { get; private set; }

        public Application() { Workbooks = new Workbooks(this); }

        public Range Columns { get { return Active.Active.Columns; } }

        /// <summary>
        /// Only drops the active workbook; no Excel process is started or ended, unlike the real
        /// Quit.
        /// </summary>
        public void Quit() { Active = null; }
    }

    public class Workbooks
    {
        private readonly Application app;
        internal Workbooks(Application app) { this.app = app; }

        /// <summary>A new workbook with one empty sheet, as Excel opens it.</summary>
        public Workbook Add(object Template = null)
        {
            app.Active = new Workbook();
            return app.Active;
        }
    }

    public class Workbook
    {
        internal readonly List<Worksheet> Hojas = new List<Worksheet>();
        internal Worksheet Active;
        public Sheets Sheets { get; private set; }

        internal Workbook()
        {
            Sheets = new Sheets(this);
            Sheets.Add();
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // Every argument but Filename is ignored and the file is always written in the .xls
            // format, whereas Excel picks the format from FileFormat.
            HSSFWorkbook book = new HSSFWorkbook();
            Dictionary<string, ICellStyle> estilos = new Dictionary<string, ICellStyle>();
            foreach (Worksheet h in Hojas) h.Escribir(book, estilos);
            using (FileStream f = File.Create(Convert.ToString(Filename))) book.Write(f);
        }

        /// <summary>
        /// Does nothing, unlike Excel, where Close closes the workbook.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null) { }
    }

    public class Sheets
    {
        private readonly Workbook book;
        internal Sheets(Workbook book) { this.book = book; }

        /// <summary>Adds a sheet before the active one and makes it active.</summary>
        public Worksheet Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            Worksheet h = new Worksheet("Hoja" + (book.Hojas.Count + 1));
            book.Hojas.Insert(book.Active == null ? 0 : book.Hojas.IndexOf(book.Active), h);
            book.Active = h;
            return h;
        }
    }

    /// <summary>The value and format of one cell.</summary>
    internal class Celda
    {
        public object Valor;
        public bool Negrita, Arriba, Abajo, Izquierda, Derecha;
        public double Tamano = 10;
        public int? Relleno;
        public XlHAlign Horizontal;
        public XlVAlign Vertical;
        public string Formato;

        public string Clave()
        {
            return string.Join("|", Negrita, Tamano, Relleno, Horizontal, Vertical, Formato, Arriba, Abajo, Izquierda, Derecha, Valor is DateTime);
        }
    }

    public class Worksheet
    {
        /// <summary>
        /// Limits of the .xls format; current Excel sheets hold 1,048,576 rows and 16,384 columns.
        /// </summary>
        internal const int MaxFilas = 65536, MaxColumnas = 256;
        internal readonly string Nombre;
        internal readonly Dictionary<long, Celda> Celdas = new Dictionary<long, Celda>();
        internal readonly List<CellRangeAddress> Combinadas = new List<CellRangeAddress>();
        internal readonly HashSet<int> Ajustar = new HashSet<int>();

        internal Worksheet(string nombre) { Nombre = nombre; }

        internal Celda Celda(int fila, int columna)
        {
            Celda c;
            long k = (long)fila * MaxColumnas + columna;
            if (!Celdas.TryGetValue(k, out c)) Celdas[k] = c = new Celda();
            return c;
        }

        public Range Cells { get { return new Range(this, 1, 1, MaxFilas, MaxColumnas); } }
        public Range Columns { get { return Cells; } }
        public Range Range { get { return Cells; } }

        internal void Escribir(HSSFWorkbook book, Dictionary<string, ICellStyle> estilos)
        {
            ISheet sheet = book.CreateSheet(Nombre);
            Dictionary<int, int> anchos = new Dictionary<int, int>();
            DataFormatter formateador = new DataFormatter();
            foreach (KeyValuePair<long, Celda> p in Celdas)
            {
                int fila = (int)(p.Key / MaxColumnas) - 1, columna = (int)(p.Key % MaxColumnas) - 1;
                IRow row = sheet.GetRow(fila) ?? sheet.CreateRow(fila);
                ICell cell = row.CreateCell(columna);
                Celda c = p.Value;
                if (c.Valor is string) cell.SetCellValue((string)c.Valor);
                else if (c.Valor is bool) cell.SetCellValue((bool)c.Valor);
                else if (c.Valor is DateTime) cell.SetCellValue((DateTime)c.Valor);
                else if (c.Valor is IConvertible && !(c.Valor is DBNull)) cell.SetCellValue(Convert.ToDouble(c.Valor));
                else if (c.Valor != null && !(c.Valor is DBNull)) cell.SetCellValue(c.Valor.ToString());
                cell.CellStyle = Estilo(book, estilos, c);
                bool combinada = Combinadas.Exists(r => r.IsInRange(fila, columna) && r.NumberOfCells > 1);
                if (!Ajustar.Contains(columna + 1) || combinada) continue;
                int ancho = (int)((formateador.FormatCellValue(cell).Length * c.Tamano / 10 + 2) * 256);
                int previo;
                if (!anchos.TryGetValue(columna, out previo) || ancho > previo) anchos[columna] = Math.Min(ancho, 255 * 256);
            }
            foreach (CellRangeAddress r in Combinadas) sheet.AddMergedRegion(r);
            foreach (KeyValuePair<int, int> a in anchos) sheet.SetColumnWidth(a.Key, a.Value);
        }

        private static ICellStyle Estilo(HSSFWorkbook book, Dictionary<string, ICellStyle> estilos, Celda c)
        {
            ICellStyle s;
            string clave = c.Clave();
            if (estilos.TryGetValue(clave, out s)) return s;
            s = book.CreateCellStyle();
            IFont font = book.CreateFont();
            font.IsBold = c.Negrita;
            font.FontHeightInPoints = c.Tamano;
            s.SetFont(font);
            if (c.Relleno.HasValue)
            {
                int ole = c.Relleno.Value;
                s.FillForegroundColor = book.GetCustomPalette().FindSimilarColor((byte)(ole & 0xFF), (byte)((ole >> 8) & 0xFF), (byte)((ole >> 16) & 0xFF)).Indexed;
                s.FillPattern = FillPattern.SolidForeground;
            }
            s.Alignment = c.Horizontal == XlHAlign.xlHAlignCenter ? HorizontalAlignment.Center : c.Horizontal == XlHAlign.xlHAlignRight ? HorizontalAlignment.Right
                : c.Horizontal == XlHAlign.xlHAlignLeft ? HorizontalAlignment.Left : HorizontalAlignment.General;
            s.VerticalAlignment = c.Vertical == XlVAlign.xlVAlignCenter ? VerticalAlignment.Center : c.Vertical == XlVAlign.xlVAlignTop ? VerticalAlignment.Top : VerticalAlignment.Bottom;
            string formato = c.Formato ?? (c.Valor is DateTime ? "dd/mm/yyyy" : null);
            if (formato != null) s.DataFormat = book.CreateDataFormat().GetFormat(formato);
            if (c.Arriba) s.BorderTop = BorderStyle.Thin;
            if (c.Abajo) s.BorderBottom = BorderStyle.Thin;
            if (c.Izquierda) s.BorderLeft = BorderStyle.Thin;
            if (c.Derecha) s.BorderRight = BorderStyle.Thin;
            estilos[clave] = s;
            return s;
        }
    }

    /// <summary>
    /// A block of cells, from row 1/column 1 on. Its indexer takes either two cell ranges (the
    /// block from one to the other) or a row and column within this block (one cell).
    /// </summary>
    public class Range
    {
        internal readonly Worksheet Hoja;
        internal readonly int Fila1, Columna1, Fila2, Columna2;

        internal Range(Worksheet hoja, int fila1, int columna1, int fila2, int columna2)
        {
            Hoja = hoja;
            Fila1 = Math.Min(fila1, fila2); Fila2 = Math.Max(fila1, fila2);
            Columna1 = Math.Min(columna1, columna2); Columna2 = Math.Max(columna1, columna2);
        }

        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                Range a = RowIndex as Range, b = ColumnIndex as Range;
                if (a != null && b != null)
                    return new Range(Hoja, Math.Min(a.Fila1, b.Fila1), Math.Min(a.Columna1, b.Columna1), Math.Max(a.Fila2, b.Fila2), Math.Max(a.Columna2, b.Columna2));
                int fila = Fila1 + Convert.ToInt32(RowIndex) - 1, columna = Columna1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(Hoja, fila, columna, fila, columna);
            }
            set { ((Range)this[RowIndex, ColumnIndex]).Value = value; }
        }

        private void Cada(Action<Celda, int, int> accion)
        {
            for (int f = Fila1; f <= Fila2; f++)
                for (int c = Columna1; c <= Columna2; c++)
                    accion(Hoja.Celda(f, c), f, c);
        }

        /// <summary>
        /// Write-only here, while Excel's Range.Value can also be read.
        /// </summary>
        public object Value { set { Cada((c, f, k) => c.Valor = value); } }
        public object NumberFormat { set { Cada((c, f, k) => c.Formato = Convert.ToString(value)); } }
        public object HorizontalAlignment { set { Cada((c, f, k) => c.Horizontal = (XlHAlign)value); } }
        public object VerticalAlignment { set { Cada((c, f, k) => c.Vertical = (XlVAlign)value); } }
        public Interior Interior { get { return new Interior(this); } }
        public Font Font { get { return new Font(this); } }
        public Range Columns { get { return this; } }

        public void Merge(object Across)
        {
            // Across is ignored, so the whole block becomes one merged area even where Excel would
            // merge each row on its own.
            Hoja.Combinadas.Add(new CellRangeAddress(Fila1 - 1, Fila2 - 1, Columna1 - 1, Columna2 - 1));
        }

        /// <summary>A thin line around the outline of the block.</summary>
        public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color)
        {
            // The line style, weight and colour arguments are ignored and the border is always
            // thin.
            Cada((c, f, k) =>
            {
                c.Arriba |= f == Fila1; c.Abajo |= f == Fila2;
                c.Izquierda |= k == Columna1; c.Derecha |= k == Columna2;
            });
            return true;
        }

        /// <summary>Widens the block's columns to their longest text when the file is written.</summary>
        public object AutoFit()
        {
            // Columns are only marked here and sized when SaveAs writes the file, whereas Excel
            // fits them at once.
            for (int c = Columna1; c <= Columna2; c++) Hoja.Ajustar.Add(c);
            return true;
        }

        internal void Formato(Action<Celda> accion) { Cada((c, f, k) => accion(c)); }
    }

    public class Interior
    {
        private readonly Range range;
        internal Interior(Range range) { this.range = range; }
        public object Color { set { range.Formato(c => c.Relleno = Convert.ToInt32(value)); } }
    }

    public class Font
    {
        private readonly Range range;
        internal Font(Range range) { this.range = range; }
        public object Bold { set { range.Formato(c => c.Negrita = Convert.ToBoolean(value)); } }
        public object Size { set { range.Formato(c => c.Tamano = Convert.ToDouble(value)); } }
    }
}
