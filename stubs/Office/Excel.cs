// Stand-in of Microsoft.Office.Interop.Excel: the members the project calls, doing the work on NPOI (.xls/.xlt files).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using XRange = Microsoft.Office.Interop.Excel.Range;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Imitates the Excel interop types on NPOI workbooks held in memory. Application owns a
    /// Workbooks list whose Active entry backs ActiveWorkbook, each Workbook wraps an IWorkbook and
    /// its path, each Worksheet wraps an ISheet, and each Range is a 1-based inclusive rectangle
    /// read and written through the sheet's 0-based NPOI rows. Copy and Cut leave the source range
    /// in a process-wide static Clipboard that PasteSpecial and Insert read. Style changes go
    /// through StyleCache, so the same change to the same style in one workbook reuses one new
    /// style.
    /// </summary>
    public enum XlCellType { xlCellTypeLastCell = 11 }
    public enum XlSearchDirection { xlNext = 1, xlPrevious = 2 }
    public enum XlPasteType { xlPasteAll = -4104, xlPasteFormats = -4122, xlPasteFormulasAndNumberFormats = 11 }
    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone = -4142 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
    public enum XlThemeFont { }
    public enum XlPattern { xlPatternSolid = 1 }

    /// <summary>Excel application: holds the open workbooks, the selection and nothing visible.</summary>
    public class Application
    {
        public Application() { Workbooks = new Workbooks(this); }
        public Workbooks Workbooks { get; }
        public Workbook ActiveWorkbook => Workbooks.Active;
        /// <summary>
        /// DisplayAlerts is only stored and nothing in this stub reads it, whereas in Excel turning
        /// it off suppresses the prompts on close, quit and sheet delete.
        /// </summary>
        public bool DisplayAlerts { get; set; } = true;
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        /// <summary>
        /// Always "12.0" in this stub, whereas Excel reports the version of the installed
        /// application.
        /// </summary>
        public string Version => "12.0";
        public XRange Cells => ActiveWorkbook.ActiveSheet.Cells;
        public RangeAccessor Range => ActiveWorkbook.ActiveSheet.Range;
        public object Selection { get; internal set; }
        /// <summary>
        /// Closes every workbook without saving and without asking, whereas Excel prompts for
        /// unsaved workbooks when alerts are on.
        /// </summary>
        public void Quit() { Workbooks.CloseAll(); }
    }

    public class Workbooks
    {
        readonly Application app;
        readonly List<Workbook> list = new List<Workbook>();
        internal Workbooks(Application app) { this.app = app; }
        internal Workbook Active { get; set; }
        public int Count => list.Count;
        public Workbook this[object Index] => Index is string s ? list.First(w => w.Name == s) : list[Convert.ToInt32(Index) - 1];

        /// <summary>
        /// Only Filename is used and every other argument is ignored, unlike Excel, which honours
        /// them (for example, it needs Password to open a protected file).
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null, object Editable = null,
            object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            IWorkbook wb;
            using (var fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                wb = WorkbookFactory.Create(fs);
            return Attach(new Workbook(app, wb, Filename));
        }

        public Workbook Add(object Template = null)
        {
            if (Template is string path) return Open(path);
            var wb = new HSSFWorkbook();
            wb.CreateSheet("Лист1");
            return Attach(new Workbook(app, wb, null));
        }

        Workbook Attach(Workbook w) { list.Add(w); Active = w; return w; }

        internal void Remove(Workbook w)
        {
            list.Remove(w);
            if (Active == w) Active = list.LastOrDefault();
        }

        internal void CloseAll() { foreach (var w in list.ToList()) w.Close(); }
    }

    /// <summary>Workbook members (the PIA's _Workbook interface).</summary>
    public class _Workbook
    {
        internal readonly Application App;
        internal readonly IWorkbook Npoi;
        internal string Path;
        internal _Workbook(Application app, IWorkbook npoi, string path) { App = app; Npoi = npoi; Path = path; }

        /// <summary>
        /// Every new unsaved workbook gets the same name here, whereas Excel numbers successive new
        /// workbooks.
        /// </summary>
        public string Name => Path == null ? "Книга1" : System.IO.Path.GetFileName(Path.Replace('\\', '/'));
        public Sheets Sheets => new Sheets((Workbook)this);
        public Sheets Worksheets => Sheets;
        internal Worksheet ActiveSheet => new Worksheet((Workbook)this, Npoi.GetSheetAt(Npoi.ActiveSheetIndex));

        public void Save() { Write(Path); }

        /// <summary>
        /// FileFormat is ignored and the file is written in the format of the loaded NPOI workbook,
        /// while Excel converts to the format given.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            Path = (string)Filename;
            Write(Path);
        }

        void Write(string path)
        {
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                Npoi.Write(fs, false);
        }

        /// <summary>
        /// When SaveChanges is omitted this stub closes without saving, whereas Excel asks the user
        /// about unsaved changes when alerts are on.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool save && save) { if (Filename is string f) Path = f; Write(Path); }
            Npoi.Close();
            App.Workbooks.Remove((Workbook)this);
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application app, IWorkbook npoi, string path) : base(app, npoi, path) { }
    }

    public class Sheets
    {
        readonly Workbook wb;
        internal Sheets(Workbook wb) { this.wb = wb; }
        public int Count => wb.Npoi.NumberOfSheets;
        public dynamic this[object Index] => new Worksheet(wb, Index is string s ? wb.Npoi.GetSheet(s) : wb.Npoi.GetSheetAt(Convert.ToInt32(Index) - 1));
    }

    /// <summary>Worksheet members (the PIA's _Worksheet interface).</summary>
    public class _Worksheet
    {
        internal const int MaxRows = 65536, MaxCols = 256;
        internal readonly Workbook Book;
        internal readonly ISheet Npoi;
        internal _Worksheet(Workbook book, ISheet npoi) { Book = book; Npoi = npoi ?? throw new ArgumentException("Нет такого листа"); }
        internal int Index => Book.Npoi.GetSheetIndex(Npoi);

        public XRange Cells => new XRange((Worksheet)this, 1, 1, MaxRows, MaxCols, RangeKind.Cells);
        public XRange Rows => new XRange((Worksheet)this, 1, 1, MaxRows, MaxCols, RangeKind.Rows);
        public RangeAccessor Range => new RangeAccessor((Worksheet)this, 1, 1);

        public string Name
        {
            get => Npoi.SheetName;
            set => Book.Npoi.SetSheetName(Index, value);
        }

        public object Select(object Replace = null)
        {
            Book.Npoi.SetActiveSheet(Index);
            Book.Npoi.SetSelectedTab(Index);
            Book.App.Workbooks.Active = Book;
            return true;
        }

        /// <summary>Copies the sheet before or after the given sheet (at the end when neither is given).</summary>
        public void Copy(object Before = null, object After = null)
        {
            // With neither Before nor After given, the copy lands at the end of this workbook,
            // whereas Excel puts it into a new workbook.
            var copy = Book.Npoi.CloneSheet(Index);
            int pos = After is _Worksheet a ? a.Index + 1 : Before is _Worksheet b ? b.Index : Book.Npoi.NumberOfSheets - 1;
            Book.Npoi.SetSheetOrder(copy.SheetName, pos);
        }

        public void Delete() { Book.Npoi.RemoveSheetAt(Index); }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(Workbook book, ISheet npoi) : base(book, npoi) { }
    }

    /// <summary>The Range[Cell1, Cell2] indexed property of a sheet, a range or the application.</summary>
    public class RangeAccessor
    {
        readonly Worksheet sheet; readonly int row0, col0;
        internal RangeAccessor(Worksheet sheet, int row0, int col0) { this.sheet = sheet; this.row0 = row0; this.col0 = col0; }

        public XRange this[object Cell1, object Cell2 = null]
        {
            get
            {
                XRange a = Cell1 as XRange ?? XRange.Parse(sheet, (string)Cell1, row0, col0);
                XRange b = Cell2 is XRange r ? r : Cell2 is string s ? XRange.Parse(sheet, s, row0, col0) : a;
                return new XRange(sheet, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2), RangeKind.Cells);
            }
        }
    }

    /// <summary>Holds the Range property of Range (a C# type cannot declare a member of its own name).</summary>
    public abstract class RangeBase
    {
        public RangeAccessor Range { get { var r = (XRange)this; return new RangeAccessor(r.Sheet, r.R1, r.C1); } }
    }

    internal enum RangeKind { Cells, Rows, Columns }

    /// <summary>What Copy or Cut left for the next paste or insert (one for the process, like the clipboard).</summary>
    internal static class Clipboard
    {
        internal static XRange Source;
        internal static bool IsCut;
    }

    /// <summary>A rectangle of cells (1-based, inclusive) on a sheet.</summary>
    public class Range : RangeBase
    {
        internal readonly Worksheet Sheet;
        internal int R1, C1, R2, C2;
        internal readonly RangeKind Kind;
        ISheet S => Sheet.Npoi;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, RangeKind kind)
        { Sheet = sheet; R1 = r1; C1 = c1; R2 = r2; C2 = c2; Kind = kind; }

        public int Row => R1;
        public int Column => C1;
        public int Count => Kind == RangeKind.Rows ? R2 - R1 + 1 : Kind == RangeKind.Columns ? C2 - C1 + 1 : (R2 - R1 + 1) * (C2 - C1 + 1);
        public XRange EntireRow => new XRange(Sheet, R1, 1, R2, _Worksheet.MaxCols, RangeKind.Rows);
        public XRange EntireColumn => new XRange(Sheet, 1, C1, _Worksheet.MaxRows, C2, RangeKind.Columns);
        public XRange Resize => this;
        public XRange get_Resize(object RowSize, object ColumnSize)
        {
            int rows = RowSize is int || RowSize is short || RowSize is long ? Convert.ToInt32(RowSize) : R2 - R1 + 1;
            int cols = ColumnSize is int || ColumnSize is short || ColumnSize is long ? Convert.ToInt32(ColumnSize) : C2 - C1 + 1;
            return new XRange(Sheet, R1, C1, R1 + rows - 1, C1 + cols - 1, Kind);
        }
        public Font Font => new Font(this);
        public Interior Interior => new Interior(this);

        /// <summary>Item(row, column) relative to the top left cell; an address string ("5:7", "A1:B2") is taken on the sheet.</summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (RowIndex is string address) return Parse(Sheet, address, 1, 1);
                int r = Convert.ToInt32(RowIndex);
                if (ColumnIndex is int || ColumnIndex is short || ColumnIndex is long || ColumnIndex is double)
                    return new XRange(Sheet, R1 + r - 1, C1 + Convert.ToInt32(ColumnIndex) - 1, R1 + r - 1, C1 + Convert.ToInt32(ColumnIndex) - 1, RangeKind.Cells);
                if (Kind == RangeKind.Rows) return new XRange(Sheet, R1 + r - 1, 1, R1 + r - 1, C2, RangeKind.Rows);
                if (Kind == RangeKind.Columns) return new XRange(Sheet, 1, C1 + r - 1, R2, C1 + r - 1, RangeKind.Columns);
                int width = C2 - C1 + 1;
                return new XRange(Sheet, R1 + (r - 1) / width, C1 + (r - 1) % width, R1 + (r - 1) / width, C1 + (r - 1) % width, RangeKind.Cells);
            }
        }

        internal static XRange Parse(Worksheet sheet, string address, int row0, int col0)
        {
            var parts = address.Replace("$", "").ToUpperInvariant().Split(':');
            var m1 = Regex.Match(parts[0], "^([A-Z]*)([0-9]*)$");
            var m2 = Regex.Match(parts.Length > 1 ? parts[1] : parts[0], "^([A-Z]*)([0-9]*)$");
            if (!m1.Success || !m2.Success) throw new ArgumentException("Неверный адрес " + address);
            if (m1.Groups[1].Value == "")
                return new XRange(sheet, row0 + int.Parse(m1.Groups[2].Value) - 1, 1, row0 + int.Parse(m2.Groups[2].Value) - 1, _Worksheet.MaxCols, RangeKind.Rows);
            int c1 = ColumnNumber(m1.Groups[1].Value), c2 = ColumnNumber(m2.Groups[1].Value);
            if (m1.Groups[2].Value == "")
                return new XRange(sheet, 1, col0 + c1 - 1, _Worksheet.MaxRows, col0 + c2 - 1, RangeKind.Columns);
            return new XRange(sheet, row0 + int.Parse(m1.Groups[2].Value) - 1, col0 + c1 - 1, row0 + int.Parse(m2.Groups[2].Value) - 1, col0 + c2 - 1, RangeKind.Cells);
        }

        static int ColumnNumber(string letters) => letters.Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);

        // ---- values ----

        internal ICell GetCell(int r, int c, bool create)
        {
            IRow row = S.GetRow(r - 1) ?? (create ? S.CreateRow(r - 1) : null);
            if (row == null) return null;
            ICell cell = row.GetCell(c - 1);
            if (cell == null && create)
            {
                cell = row.CreateCell(c - 1);
                ICellStyle st = row.RowStyle ?? S.GetColumnStyle(c - 1);
                if (st != null) cell.CellStyle = st;
            }
            return cell;
        }

        static object CellValue(ICell cell)
        {
            if (cell == null) return null;
            CellType t = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (t)
            {
                case CellType.String: return cell.StringCellValue == "" ? null : cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                // Error cells and blanks read as null here, whereas Excel's Value gives an error
                // code number for an error cell.
                default: return null;
            }
        }

        /// <summary>Text the Find looks at: the formula with '=' for formula cells, else the value.</summary>
        static string CellText(ICell cell)
        {
            if (cell.CellType == CellType.Formula) return "=" + cell.CellFormula;
            object v = CellValue(cell);
            return v is double d ? d.ToString(System.Globalization.CultureInfo.InvariantCulture) : v?.ToString();
        }

        internal void SetCellValue(ICell cell, object value)
        {
            switch (value)
            {
                case null: case DBNull _: cell.SetBlank(); break;
                // A string is stored as text as it stands, so "12" or "=A1" stays text, whereas
                // Excel parses an assigned string as if typed, giving a number or a formula.
                case string s: if (s == "") cell.SetBlank(); else cell.SetCellValue(s); break;
                case bool b: cell.SetCellValue(b); break;
                case DateTime dt:
                    cell.SetCellValue(dt);
                    if (!DateUtil.IsCellDateFormatted(cell)) cell.CellStyle = StyleCache.With(Sheet.Book.Npoi, cell.CellStyle, "date", st => st.DataFormat = 14);
                    break;
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _: case long _: case ulong _:
                case float _: case double _: case decimal _:
                    cell.SetCellValue(Convert.ToDouble(value)); break;
                default: cell.SetCellValue(value.ToString()); break;
            }
        }

        public object Value
        {
            get
            {
                if (R1 == R2 && C1 == C2) return CellValue(GetCell(R1, C1, false));
                int rows = R2 - R1 + 1, cols = C2 - C1 + 1;
                var arr = (object[,])Array.CreateInstance(typeof(object), new[] { rows, cols }, new[] { 1, 1 });
                for (int i = 1; i <= rows; i++)
                    for (int j = 1; j <= cols; j++) arr[i, j] = CellValue(GetCell(R1 + i - 1, C1 + j - 1, false));
                return arr;
            }
            set
            {
                Clipboard.Source = Clipboard.IsCut ? Clipboard.Source : null;   // editing ends copy mode
                if (value is object[,] arr)
                {
                    int b0 = arr.GetLowerBound(0), b1 = arr.GetLowerBound(1);
                    // An array smaller than the range leaves the remaining cells unchanged,
                    // whereas Excel fills them with #N/A.
                    for (int i = 0; i < Math.Min(arr.GetLength(0), R2 - R1 + 1); i++)
                        for (int j = 0; j < Math.Min(arr.GetLength(1), C2 - C1 + 1); j++)
                            SetCellValue(GetCell(R1 + i, C1 + j, true), Entered(arr[b0 + i, b1 + j]));
                    return;
                }
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++) SetCellValue(GetCell(r, c, true), Entered(value));
            }
        }

        /// <summary>As Excel takes an entered value: a leading apostrophe is the text prefix, the rest is stored as text.</summary>
        static object Entered(object value) => value is string s && s.StartsWith("'") ? s.Substring(1) : value;

        public dynamic get_Value(object RangeValueDataType) => Value;
        public void set_Value(object RangeValueDataType, object value) { Value = value; }

        // ---- search ----

        IEnumerable<ICell> ExistingCells()
        {
            int last = Math.Min(R2 - 1, S.LastRowNum);
            for (int r = Math.Max(R1 - 1, S.FirstRowNum); r <= last; r++)
            {
                IRow row = S.GetRow(r);
                if (row == null) continue;
                foreach (ICell cell in row.Cells)
                    if (cell.ColumnIndex >= C1 - 1 && cell.ColumnIndex <= C2 - 1) yield return cell;
            }
        }

        static bool Flag(object o) => o is bool b ? b : (o is int || o is short || o is long) && Convert.ToInt64(o) != 0;

        /// <summary>Finds the next cell after After whose text matches What ('*', '?' wildcards, '~' escapes); null when none.</summary>
        public XRange Find(object What, object After = null, object LookIn = null, object LookAt = null, object SearchOrder = null,
            XlSearchDirection SearchDirection = XlSearchDirection.xlNext, object MatchCase = null, object MatchByte = null)
        {
            // LookIn and MatchByte are ignored, and formula cells are always matched on their
            // formula text.
            string pattern = Regex.Replace(Regex.Escape(What.ToString()), @"~\\\*|~\\\?|~~|\\\*|\\\?", m =>
                m.Value == @"\*" ? ".*" : m.Value == @"\?" ? "." : Regex.Escape(m.Value.Substring(m.Value.Length - 1)));
            bool whole = LookAt is int la && la == 1;
            var rx = new Regex(whole ? "^(?:" + pattern + ")$" : pattern, RegexOptions.Singleline | (Flag(MatchCase) ? RegexOptions.None : RegexOptions.IgnoreCase));
            bool byColumns = SearchOrder is int so && so == 2;
            var hits = ExistingCells().Where(c => { string t = CellText(c); return !string.IsNullOrEmpty(t) && rx.IsMatch(t); })
                .Select(c => (r: c.RowIndex + 1, c: c.ColumnIndex + 1))
                .OrderBy(p => byColumns ? p.c : p.r).ThenBy(p => byColumns ? p.r : p.c).ToList();
            if (hits.Count == 0) return null;
            if (SearchDirection == XlSearchDirection.xlPrevious) hits.Reverse();
            var after = After as XRange;
            (int r, int c) hit = hits[0];
            if (after != null)
            {
                Func<(int r, int c), long> key = p => byColumns ? (long)p.c * 100000 + p.r : (long)p.r * 1000 + p.c;
                long a = key((after.R1, after.C1));
                var next = hits.Where(p => SearchDirection == XlSearchDirection.xlPrevious ? key(p) < a : key(p) > a).ToList();
                hit = next.Count > 0 ? next[0] : hits[0];
            }
            return new XRange(Sheet, hit.r, hit.c, hit.r, hit.c, RangeKind.Cells);
        }

        /// <summary>The last cell: the bottom row and rightmost column that hold a cell.</summary>
        public XRange SpecialCells(XlCellType Type, object Value = null)
        {
            // Type and Value are ignored and the last cell is always returned, whereas Excel
            // supports other cell types and throws when no cell of the type exists.
            int lastRow = 0, lastCol = 0;
            for (int r = S.FirstRowNum; r <= S.LastRowNum; r++)
            {
                IRow row = S.GetRow(r);
                if (row == null || row.LastCellNum <= 0) continue;
                lastRow = r + 1;
                lastCol = Math.Max(lastCol, row.LastCellNum);
            }
            return new XRange(Sheet, Math.Max(lastRow, 1), Math.Max(lastCol, 1), Math.Max(lastRow, 1), Math.Max(lastCol, 1), RangeKind.Cells);
        }

        /// <summary>The block of filled cells around this cell, bounded by empty rows and columns.</summary>
        public XRange CurrentRegion
        {
            get
            {
                int r1 = R1, c1 = C1, r2 = R1, c2 = C1;
                Func<int, int, bool> filled = (r, c) => r >= 1 && c >= 1 && CellValue(GetCell(r, c, false)) != null;
                bool grown = true;
                while (grown)
                {
                    grown = false;
                    for (int c = c1 - 1; c <= c2 + 1; c++) { if (filled(r1 - 1, c)) { r1--; grown = true; break; } }
                    for (int c = c1 - 1; c <= c2 + 1; c++) { if (filled(r2 + 1, c)) { r2++; grown = true; break; } }
                    for (int r = r1 - 1; r <= r2 + 1; r++) { if (filled(r, c1 - 1)) { c1--; grown = true; break; } }
                    for (int r = r1 - 1; r <= r2 + 1; r++) { if (filled(r, c2 + 1)) { c2++; grown = true; break; } }
                }
                return new XRange(Sheet, r1, c1, r2, c2, RangeKind.Cells);
            }
        }

        public object Select()
        {
            Sheet.Select();
            Sheet.Book.App.Selection = this;
            return true;
        }

        // ---- clipboard, rows and columns ----

        public object Copy(object Destination = null) { Clipboard.Source = this; Clipboard.IsCut = false; return true; }
        /// <summary>
        /// Destination is ignored by Copy and Cut, which only record the source for a later
        /// PasteSpecial or Insert, whereas Excel copies straight to Destination when it is given.
        /// </summary>
        public object Cut(object Destination = null) { Clipboard.Source = this; Clipboard.IsCut = true; return true; }

        /// <summary>One copied cell: value (or formula), style, and its place in the copied block.</summary>
        internal class Snap { public int Dr, Dc; public CellType Type; public object Value; public string Formula; public ICellStyle Style; }

        internal List<Snap> Snapshot(out Dictionary<int, short> heights)
        {
            heights = new Dictionary<int, short>();
            var list = new List<Snap>();
            foreach (ICell c in ExistingCells())
                list.Add(new Snap { Dr = c.RowIndex + 1 - R1, Dc = c.ColumnIndex + 1 - C1, Type = c.CellType, Value = CellValue(c), Formula = c.CellType == CellType.Formula ? c.CellFormula : null, Style = c.CellStyle });
            if (Kind == RangeKind.Rows)
                for (int r = R1; r <= Math.Min(R2, S.LastRowNum + 1); r++) { IRow row = S.GetRow(r - 1); if (row != null) heights[r - R1] = row.Height; }
            return list;
        }

        static void Put(ICell cell, Snap s, bool values, bool styles, bool numberFormats, IWorkbook from, IWorkbook to, XRange owner)
        {
            if (values)
            {
                if (s.Formula != null) cell.SetCellFormula(s.Formula);
                else owner.SetCellValue(cell, s.Value);
            }
            if (styles) cell.CellStyle = from == to ? s.Style : StyleCache.Clone(from, s.Style, to);
            else if (numberFormats && s.Style != null)
            {
                string fmt = s.Style.GetDataFormatString();
                if (fmt != cell.CellStyle.GetDataFormatString())
                    cell.CellStyle = StyleCache.With(to, cell.CellStyle, "fmt:" + fmt, st => st.DataFormat = to.CreateDataFormat().GetFormat(fmt));
            }
        }

        /// <summary>Pastes what was copied or cut with its top left cell here: everything, formats only, or values and number formats.</summary>
        public object PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll, XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone,
            object SkipBlanks = null, object Transpose = null)
        {
            // SkipBlanks, Transpose and Operation are ignored. The source comes from the
            // in-process Clipboard rather than the system clipboard, and an empty one throws
            // InvalidOperationException, where Excel raises a COM error.
            XRange src = Clipboard.Source;
            if (src == null) throw new InvalidOperationException("Буфер обмена пуст");
            IWorkbook from = src.Sheet.Book.Npoi, to = Sheet.Book.Npoi;
            var snaps = src.Snapshot(out var heights);
            bool values = Paste != XlPasteType.xlPasteFormats, styles = Paste != XlPasteType.xlPasteFormulasAndNumberFormats;
            int rows = src.Kind == RangeKind.Rows ? Math.Min(src.R2, src.S.LastRowNum + 1) - src.R1 + 1 : src.R2 - src.R1 + 1;
            int cols = src.Kind == RangeKind.Rows ? 0 : src.C2 - src.C1 + 1;
            if (values)   // blank source cells clear the target
                for (int i = 0; i < rows; i++)
                    for (int j = 0; j < cols; j++) GetCell(R1 + i, C1 + j, false)?.SetBlank();
            foreach (var s in snaps) Put(GetCell(R1 + s.Dr, C1 + s.Dc, true), s, values, styles, true, from, to, this);
            if (styles)
                foreach (var h in heights) (S.GetRow(R1 - 1 + h.Key) ?? S.CreateRow(R1 - 1 + h.Key)).Height = h.Value;
            if (Clipboard.IsCut)
            {
                foreach (var s in snaps) src.GetCell(src.R1 + s.Dr, src.C1 + s.Dc, false)?.SetBlank();
                Clipboard.Source = null;
            }
            return true;
        }

        /// <summary>Inserts whole rows here, pushing the rows below down; the new rows take what was copied, or the format of the row above.</summary>
        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            // Shift and CopyOrigin are ignored and whole rows are always inserted, even for a
            // range of a few cells, whereas Excel can shift only those cells.
            int n = R2 - R1 + 1;
            XRange src = Clipboard.Source != null && !Clipboard.IsCut && Clipboard.Source.Kind == RangeKind.Rows && Clipboard.Source.Sheet.Npoi == S ? Clipboard.Source : null;
            Dictionary<int, short> heights = null;
            List<Snap> snaps = src?.Snapshot(out heights);
            if (R1 - 1 <= S.LastRowNum) S.ShiftRows(R1 - 1, S.LastRowNum, n, true, false);
            IRow above = R1 >= 2 ? S.GetRow(R1 - 2) : null;
            for (int i = 0; i < n; i++)
            {
                IRow row = S.CreateRow(R1 - 1 + i);
                if (src != null)
                {
                    int k = i % (src.R2 - src.R1 + 1);
                    if (heights.TryGetValue(k, out short h)) row.Height = h;
                    foreach (var s in snaps.Where(s => s.Dr == k)) Put(row.CreateCell(s.Dc), s, true, true, true, S.Workbook, S.Workbook, this);
                }
                else if (above != null)
                {
                    row.Height = above.Height;
                    if (above.RowStyle != null) row.RowStyle = above.RowStyle;
                    foreach (ICell c in above.Cells) row.CreateCell(c.ColumnIndex).CellStyle = c.CellStyle;
                }
            }
            return true;
        }

        /// <summary>Deletes whole rows (shifting up) or whole columns (shifting left).</summary>
        public object Delete(object Shift = null)
        {
            if (Kind == RangeKind.Columns || (Shift is int sh && sh == -4159))
            {
                int n = C2 - C1 + 1;
                for (int r = S.FirstRowNum; r <= S.LastRowNum; r++)
                {
                    IRow row = S.GetRow(r);
                    if (row == null || row.LastCellNum <= 0) continue;
                    int last = row.LastCellNum;
                    for (int c = C1 - 1; c < last; c++)
                    {
                        ICell from = row.GetCell(c + n), to = row.GetCell(c);
                        if (to != null) row.RemoveCell(to);
                        if (from == null) continue;
                        ICell dst = row.CreateCell(c);
                        dst.CellStyle = from.CellStyle;
                        if (from.CellType == CellType.Formula) dst.SetCellFormula(from.CellFormula); else SetCellValue(dst, CellValue(from));
                    }
                }
                return true;
            }
            // In this branch whole rows R1..R2 are removed whatever the range's columns, whereas
            // Excel deletes only the range's own cells and shifts them.
            int count = R2 - R1 + 1;
            for (int r = R1 - 1; r <= Math.Min(R2 - 1, S.LastRowNum); r++) { IRow row = S.GetRow(r); if (row != null) S.RemoveRow(row); }
            if (R2 <= S.LastRowNum) S.ShiftRows(R2, S.LastRowNum, -count, true, false);
            return true;
        }

        /// <summary>Gives the rows back their standard height, which the reader fits to the text.</summary>
        public object AutoFit()
        {
            // Only row heights are reset, whereas Excel computes the fitted height, and for
            // columns the width, which this stub leaves unchanged.
            for (int r = R1 - 1; r <= Math.Min(R2 - 1, S.LastRowNum); r++) { IRow row = S.GetRow(r); if (row != null) row.Height = -1; }
            return true;
        }

        internal IEnumerable<ICell> CellsToFormat()
        {
            for (int r = R1; r <= Math.Min(R2, Math.Max(R1, S.LastRowNum + 1)); r++)
                for (int c = C1; c <= Math.Min(C2, C1 + 255); c++) yield return GetCell(r, c, true);
        }
    }

    /// <summary>Cell styles made by the stand-in, kept so that one change makes one style.</summary>
    internal static class StyleCache
    {
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<IWorkbook, Dictionary<(short, string), ICellStyle>> made =
            new System.Runtime.CompilerServices.ConditionalWeakTable<IWorkbook, Dictionary<(short, string), ICellStyle>>();

        static ICellStyle Make(IWorkbook wb, ICellStyle style, string key, Action<ICellStyle> change)
        {
            var styles = made.GetOrCreateValue(wb);
            if (styles.TryGetValue((style.Index, key), out var st)) return st;
            st = wb.CreateCellStyle();
            st.CloneStyleFrom(style);
            change?.Invoke(st);
            return styles[(style.Index, key)] = st;
        }

        internal static ICellStyle With(IWorkbook wb, ICellStyle style, string key, Action<ICellStyle> change) => Make(wb, style, key, change);

        internal static ICellStyle Clone(IWorkbook from, ICellStyle style, IWorkbook to) => Make(to, style, "from:" + from.GetHashCode(), null);
    }

    /// <summary>Font of the cells of a range: read from the first cell, written to every cell.</summary>
    public class Font
    {
        readonly XRange range;
        internal Font(XRange range) { this.range = range; }
        IWorkbook Wb => range.Sheet.Book.Npoi;
        IFont Get() { ICell c = range.GetCell(range.R1, range.C1, false); return c == null ? Wb.GetFontAt(0) : c.CellStyle.GetFont(Wb); }

        void Set(string key, Action<IFont> change)
        {
            foreach (ICell cell in range.CellsToFormat())
                cell.CellStyle = StyleCache.With(Wb, cell.CellStyle, "font:" + key, st =>
                {
                    IFont f = Wb.CreateFont();
                    f.CloneStyleFrom(st.GetFont(Wb));
                    change(f);
                    st.SetFont(f);
                });
        }

        public object Name { get => Get().FontName; set => Set("name=" + value, f => f.FontName = (string)value); }
        public object Size { get => Get().FontHeightInPoints; set => Set("size=" + value, f => f.FontHeightInPoints = Convert.ToDouble(value)); }
        public object FontStyle
        {
            get { IFont f = Get(); return f.IsBold ? (f.IsItalic ? "полужирный курсив" : "полужирный") : f.IsItalic ? "курсив" : "обычный"; }
            set { string s = ((string)value).ToLowerInvariant(); Set("style=" + s, f => { f.IsBold = s.Contains("полужирный") || s.Contains("bold"); f.IsItalic = s.Contains("курсив") || s.Contains("italic"); }); }
        }
        public object Strikethrough { get => Get().IsStrikeout; set => Set("strike=" + value, f => f.IsStrikeout = (bool)value); }
        public object Superscript { get => Get().TypeOffset == FontSuperScript.Super; set => Set("sup=" + value, f => f.TypeOffset = (bool)value ? FontSuperScript.Super : FontSuperScript.None); }
        public object Subscript { get => Get().TypeOffset == FontSuperScript.Sub; set => Set("sub=" + value, f => f.TypeOffset = (bool)value ? FontSuperScript.Sub : FontSuperScript.None); }
        public object Underline
        {
            get { switch (Get().Underline) { case FontUnderlineType.Single: return 2; case FontUnderlineType.Double: return -4119; case FontUnderlineType.SingleAccounting: return 4; case FontUnderlineType.DoubleAccounting: return 5; default: return -4142; } }
            set
            {
                int u = Convert.ToInt32(value);
                Set("under=" + u, f => f.Underline = u == 2 ? FontUnderlineType.Single : u == -4119 ? FontUnderlineType.Double : u == 4 ? FontUnderlineType.SingleAccounting : u == 5 ? FontUnderlineType.DoubleAccounting : FontUnderlineType.None);
            }
        }
        // .xls fonts have no outline, shadow or theme: these read as off and are not written.
        public object OutlineFont { get => false; set { } }
        public object Shadow { get => false; set { } }
        public object ThemeColor { get => 0; set { } }
        public object TintAndShade { get => 0; set { } }
        public object ThemeFont { get => 0; set { } }
    }

    /// <summary>Fill of the cells of a range.</summary>
    public class Interior
    {
        readonly XRange range;
        internal Interior(XRange range) { this.range = range; }
        IWorkbook Wb => range.Sheet.Book.Npoi;

        void Set(string key, Action<ICellStyle> change)
        {
            foreach (ICell cell in range.CellsToFormat()) cell.CellStyle = StyleCache.With(Wb, cell.CellStyle, key, change);
        }

        // ColorIndex 1..56 is palette entry 8..63 of the file.
        public object ColorIndex { set { short i = (short)(Convert.ToInt32(value) + 7); Set("fill=" + i, st => st.FillForegroundColor = i); } }
        public object Pattern { set { bool solid = Convert.ToInt32(value) == 1; Set("pattern=" + solid, st => st.FillPattern = solid ? FillPattern.SolidForeground : FillPattern.NoFill); } }
        /// <summary>
        /// The value is ignored, while Excel sets the pattern colour with it.
        /// </summary>
        public object PatternColorIndex { set { } }
    }
}
