// Plain stand-in of Microsoft.Office.Interop.Word: a document is RTF text in memory (read from the template, saved as RTF); the members the project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdSaveChanges = -1 }
    public enum WdGoToItem { wdGoToLine = 3 }
    public enum WdGoToDirection { wdGoToLast = -1 }
    public enum WdRecoveryType { wdFormatOriginalFormatting = 16 }
    public enum WdReplace { wdReplaceAll = 2 }
    public enum WdStatistic { wdStatisticPages = 2 }

    /// <summary>Word application (the PIA's _Application interface): its documents and the selection; no window.</summary>
    public class _Application
    {
        public _Application() { Documents = new Documents(this); Selection = new Selection(this); }
        public Documents Documents { get; }
        public Selection Selection { get; }
        /// <summary>
        /// Only stored: no window exists, so setting it shows nothing, unlike Word, where it shows
        /// or hides the application window.
        /// </summary>
        public bool Visible { get; set; }
        /// <summary>
        /// Every argument is ignored and each open document is closed without being saved, whereas
        /// Word acts on SaveChanges and then exits itself.
        /// </summary>
        public void Quit(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null) { foreach (var d in Documents.List.ToList()) d.Close(); }
    }

    public class Application : _Application { }

    public class Documents
    {
        readonly _Application app;
        internal readonly List<Document> List = new List<Document>();
        internal Documents(_Application app) { this.app = app; }
        internal Document Active => List.LastOrDefault();

        /// <summary>A new document holding the template's text.</summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
            => Attach(new Document(app, Template is string path ? Rtf.Load(path) : Rtf.Empty, null));

        /// <summary>
        /// Only FileName is read, and the file is taken as RTF or else as UTF-8 text turned into
        /// RTF, whereas Word's Open takes many more options and opens its other formats too.
        /// </summary>
        public Document Open(object FileName) => Attach(new Document(app, Rtf.Load((string)FileName), (string)FileName));

        Document Attach(Document d) { List.Add(d); app.Selection.Set(d, d.BodyStart, d.BodyStart); return d; }
    }

    public class Document
    {
        internal readonly _Application App;
        internal string Text;
        internal string Path;
        internal Document(_Application app, string text, string path) { App = app; Text = text; Path = path; }

        internal int BodyStart => Rtf.BodyStart(Text);
        internal int BodyEnd => Text.LastIndexOf('}') < 0 ? Text.Length : Text.LastIndexOf('}');

        public Range Content => new Range(this, BodyStart, BodyEnd);

        /// <summary>Only the end of the document (last line) is served.</summary>
        public Range GoTo(ref object What, ref object Which, ref object Count, ref object Name)
        {
            if (!(What is WdGoToItem w && w == WdGoToItem.wdGoToLine && Which is WdGoToDirection d && d == WdGoToDirection.wdGoToLast))
                throw new NotSupportedException("GoTo: только последняя строка");
            return new Range(this, BodyEnd, BodyEnd);
        }

        /// <summary>Pages = page breaks + 1.</summary>
        public int ComputeStatistics(WdStatistic Statistic, ref object IncludeFootnotesAndEndnotes)
            => Rtf.Tokens(Text, BodyStart, BodyEnd).Count(t => t.Word == "page") + 1;

        /// <summary>Replaces text between start and end of the RTF source; returns the length change.</summary>
        internal int Replace(int start, int end, string rtf)
        {
            Text = Text.Substring(0, start) + rtf + Text.Substring(end);
            return rtf.Length - (end - start);
        }

        public void Save() { Write(Path); }
        public void SaveAs(object FileName) { Path = (string)FileName; Write(Path); }

        /// <summary>
        /// Every argument but FileName is ignored, so FileFormat, passwords and encoding have no
        /// effect and the file is always written as RTF, whereas Word honours them.
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks) => SaveAs(FileName);

        void Write(string path) { File.WriteAllBytes(path, Rtf.Latin1.GetBytes(Text)); }

        public void Close() { App.Documents.List.Remove(this); }
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // Only an explicit wdSaveChanges on a document that has a path writes it. Any other
            // value, or none, closes without saving, whereas Word prompts for a changed document
            // when SaveChanges is not given.
            if (SaveChanges is WdSaveOptions o && o == WdSaveOptions.wdSaveChanges && Path != null) Save();
            Close();
        }
    }

    /// <summary>Part of a document: Start and End are places in its RTF source.</summary>
    public class Range
    {
        internal readonly Document Doc;
        internal int Start, End;
        internal Range(Document doc, int start, int end) { Doc = doc; Start = start; End = end; }
        internal virtual Document D => Doc;

        public Find Find => new Find(D, this);

        public void Copy() { Clipboard.Rtf = D.Text.Substring(Start, End - Start); }

        /// <summary>Puts what was copied at the start of the range; the range then covers it.</summary>
        public void PasteAndFormat(WdRecoveryType Type)
        {
            string rtf = Clipboard.Rtf ?? throw new InvalidOperationException("Буфер обмена пуст");
            // The Type argument is ignored and the copied RTF goes in as it is, whereas Word
            // applies the formatting that Type asks for.
            D.Replace(Start, End, rtf);
            End = Start + rtf.Length;
        }

        public void InsertParagraphAfter() { End += D.Replace(End, End, "\\par "); }
    }

    /// <summary>The application's selection (a range of the active document).</summary>
    public class Selection : Range
    {
        internal Selection(_Application app) : base(null, 0, 0) { }
        internal Document Current;
        internal override Document D => Current;
        internal void Set(Document d, int start, int end) { Current = d; Start = start; End = end; }

        /// <summary>Start and End count the document's characters.</summary>
        public void SetRange(int Start, int End)
        {
            var map = Rtf.Visible(Current.Text, Current.BodyStart, Current.BodyEnd);
            Func<int, int> at = i => i < map.Count ? map[i].Start : Current.BodyEnd;
            Set(Current, at(Start), at(End));
        }

        public string Text
        {
            get => Rtf.Plain(Current.Text, Start, End);
            set { string rtf = Rtf.Escape(value ?? ""); Current.Replace(Start, End, rtf); End = Start + rtf.Length; }
        }

        /// <summary>Unit 12 (cell): to the next cell of the table, adding a row after the last one; else one character.</summary>
        public void MoveRight(object Unit)
        {
            // Count and Extend are not taken: one call moves exactly one unit, and any unit other
            // than 12 moves one character, whereas Word moves by the given unit and count.
            if (Convert.ToInt32(Unit) != 12)
            {
                var ch = Rtf.Visible(Current.Text, End, Current.BodyEnd).FirstOrDefault();
                Set(Current, ch.End == 0 ? End : ch.End, ch.End == 0 ? End : ch.End);
                return;
            }
            var cells = Rtf.Cells(Current.Text, Current.BodyStart, Current.BodyEnd);
            int k = cells.FindIndex(c => c.CellAt >= End);
            if (k < 0) throw new InvalidOperationException("Выделение не в таблице");
            if (k + 1 >= cells.Count || !cells[k].RowGoesOn)
            {
                if (cells[k].RowEnd < 0) throw new InvalidOperationException("Таблица без \\row");
                int rowStart = Current.Text.LastIndexOf("\\trowd", cells[k].CellAt, StringComparison.Ordinal);
                string row = Current.Text.Substring(rowStart, cells[k].RowEnd - rowStart);
                var inRow = Rtf.Cells(row, 0, row.Length);
                for (int i = inRow.Count - 1; i >= 0; i--) row = row.Remove(inRow[i].Start, inRow[i].CellAt - inRow[i].Start);
                Current.Replace(cells[k].RowEnd, cells[k].RowEnd, row);
                cells = Rtf.Cells(Current.Text, Current.BodyStart, Current.BodyEnd);
            }
            Set(Current, cells[k + 1].Start, cells[k + 1].CellAt);
        }
    }

    /// <summary>null is taken as empty text (as a null string reaches Word through COM).</summary>
    public class Replacement { string text = ""; public string Text { get => text; set => text = value ?? ""; } }

    /// <summary>Finding (and replacing) text in a range; a match found without replacing becomes the range.</summary>
    public class Find
    {
        readonly Document doc; readonly Range range;
        internal Find(Document doc, Range range) { this.doc = doc; this.range = range; }
        public string Text { get; set; } = "";
        public Replacement Replacement { get; } = new Replacement();
        public bool Found { get; private set; }

        static bool Given(object o) => o != null && !(o is Missing);

        public bool Execute(object FindText) => Run(FindText, null, null, null, 0);

        // Missing.Value passed by reflection takes the default, as with Word's optional arguments.
        public bool Execute([Optional, DefaultParameterValue(null)] ref object FindText,
            [Optional, DefaultParameterValue(null)] ref object MatchCase,
            [Optional, DefaultParameterValue(null)] ref object MatchWholeWord,
            [Optional, DefaultParameterValue(null)] ref object MatchWildcards,
            [Optional, DefaultParameterValue(null)] ref object MatchSoundsLike,
            [Optional, DefaultParameterValue(null)] ref object MatchAllWordForms,
            [Optional, DefaultParameterValue(null)] ref object Forward,
            [Optional, DefaultParameterValue(null)] ref object Wrap,
            [Optional, DefaultParameterValue(null)] ref object Format,
            [Optional, DefaultParameterValue(null)] ref object ReplaceWith,
            [Optional, DefaultParameterValue(null)] ref object Replace,
            [Optional, DefaultParameterValue(null)] ref object MatchKashida,
            [Optional, DefaultParameterValue(null)] ref object MatchDiacritics,
            [Optional, DefaultParameterValue(null)] ref object MatchAlefHamza,
            [Optional, DefaultParameterValue(null)] ref object MatchControl)
            => Run(FindText, MatchCase, Wrap, ReplaceWith, Replace);

        public bool Execute(object FindText, object MatchCase, object MatchWholeWord, object MatchWildcards, object MatchSoundsLike,
            object MatchAllWordForms, object Forward, object Wrap, object Format, object ReplaceWith, object Replace)
            => Run(FindText, MatchCase, Wrap, ReplaceWith, Replace);

        /// <summary>
        /// Only FindText, MatchCase, Wrap, ReplaceWith and Replace are read. MatchWholeWord,
        /// MatchWildcards, Forward, Format and the others are ignored, and only Wrap 1 on the
        /// selection widens the search to the whole document, whereas Word honours each option.
        /// </summary>
        bool Run(object findText, object matchCase, object wrap, object replaceWith, object replace)
        {
            string what = Given(findText) ? findText.ToString() : Text;
            string with = Given(replaceWith) ? replaceWith.ToString() : Replacement.Text;
            int mode = Given(replace) ? Convert.ToInt32(replace) : 0;
            var cmp = Given(matchCase) && Convert.ToBoolean(matchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            bool whole = range is Selection && Given(wrap) && Convert.ToInt32(wrap) == 1;
            int from = whole ? doc.BodyStart : range.Start, to = range is Selection ? doc.BodyEnd : range.End;
            var map = Rtf.Visible(doc.Text, from, to);
            string plain = new string(map.Select(c => c.Char).ToArray());
            var hits = new List<int>();
            for (int i = what.Length == 0 ? -1 : plain.IndexOf(what, cmp); i >= 0; i = plain.IndexOf(what, i + what.Length, cmp))
            {
                hits.Add(i);
                if (mode != 2) break;
            }
            Found = hits.Count > 0;
            if (!Found) return false;
            if (mode == 0)
            {
                range.Start = map[hits[0]].Start; range.End = map[hits[0] + what.Length - 1].End;
                return true;
            }
            string rtf = Rtf.Escape(with);
            int delta = 0;
            for (int h = hits.Count - 1; h >= 0; h--)
                delta += doc.Replace(map[hits[h]].Start, map[hits[h] + what.Length - 1].End, rtf);
            if (!(range is Selection)) range.End += delta;
            return true;
        }
    }

    /// <summary>
    /// A static string inside this stub, so Copy and PasteAndFormat never touch the system
    /// clipboard, unlike Word.
    /// </summary>
    internal static class Clipboard { internal static string Rtf; }

    /// <summary>Reading and writing the RTF source: tokens, visible characters, table cells.</summary>
    internal static class Rtf
    {
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591), Cyrillic = Encoding.GetEncoding(1251);
        internal const string Empty = "{\\rtf1\\ansi\\ansicpg1251\\deff0{\\fonttbl{\\f0 Times New Roman;}}\\f0\\fs24\\par }";

        /// <summary>The file's RTF; plain text is made into RTF.</summary>
        internal static string Load(string path)
        {
            byte[] b = File.ReadAllBytes(path);
            string s = Latin1.GetString(b);
            if (s.StartsWith("{\\rtf", StringComparison.Ordinal)) return s;
            string text = Encoding.UTF8.GetString(b).Replace("\r\n", "\n");
            return Empty.Substring(0, Empty.Length - 6) + Escape(text) + "\\par }";
        }

        internal static string Escape(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append("\\par ");
                else if (c == '\r') continue;
                else if (c == '\t') sb.Append("\\tab ");
                else if (c > 127) sb.Append("\\u").Append((short)c).Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        internal struct Token { public int Start, End; public string Word; public char Char; public bool Group; }

        /// <summary>Control words (Word set), characters (Char set, '\0' for none; \'xx read as cp1251), and skipped groups ({\* ...}, font tables ...).</summary>
        internal static List<Token> Tokens(string s, int from, int to)
        {
            var list = new List<Token>();
            int i = from;
            while (i < to)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < to)
                {
                    char n = s[i + 1];
                    if (char.IsLetter(n))
                    {
                        int j = i + 1;
                        while (j < to && char.IsLetter(s[j])) j++;
                        string word = s.Substring(i + 1, j - i - 1);
                        int k = j;
                        if (k < to && (s[k] == '-' || char.IsDigit(s[k]))) { k++; while (k < to && char.IsDigit(s[k])) k++; }
                        string arg = s.Substring(j, k - j);
                        if (k < to && s[k] == ' ') k++;
                        var t = new Token { Start = i, End = k, Word = word };
                        if (word == "u" && arg.Length > 0) { t.Char = (char)(short)int.Parse(arg); t.Word = null; if (k < to && s[k] != '\\' && s[k] != '{' && s[k] != '}') k++; else if (k + 3 < to && s[k] == '\\' && s[k + 1] == '\'') k += 4; t.End = k; }
                        else if (word == "tab") t.Char = '\t';
                        else if (word == "par" || word == "line") t.Char = '\n';
                        list.Add(t);
                        i = k;
                    }
                    else if (n == '\'' && i + 3 < to)
                    {
                        byte b = Convert.ToByte(s.Substring(i + 2, 2), 16);
                        list.Add(new Token { Start = i, End = i + 4, Char = Cyrillic.GetString(new[] { b })[0] });
                        i += 4;
                    }
                    else { list.Add(new Token { Start = i, End = i + 2, Char = n == '~' ? '\u00a0' : (n == '\\' || n == '{' || n == '}') ? n : '\0' }); i += 2; }
                }
                else if (c == '{' && IsHidden(s, i))
                {
                    int depth = 0, j = i;
                    for (; j < to; j++)
                    {
                        if (s[j] == '\\') { j++; continue; }
                        if (s[j] == '{') depth++;
                        else if (s[j] == '}' && --depth == 0) break;
                    }
                    list.Add(new Token { Start = i, End = Math.Min(j + 1, to), Group = true });
                    i = j + 1;
                }
                else
                {
                    if (c != '\r' && c != '\n' && c != '{' && c != '}') list.Add(new Token { Start = i, End = i + 1, Char = c });
                    i++;
                }
            }
            return list;
        }

        static readonly string[] hidden = { "\\*", "\\fonttbl", "\\colortbl", "\\stylesheet", "\\info", "\\pict", "\\header", "\\footer", "\\listtable", "\\listoverridetable", "\\rsidtbl", "\\generator" };
        static bool IsHidden(string s, int i) => hidden.Any(h => string.CompareOrdinal(s, i + 1, h, 0, h.Length) == 0);

        static readonly string[] head = { "rtf", "ansi", "ansicpg", "deff", "deflang", "deflangfe", "uc", "mac", "pc", "pca" };

        /// <summary>After the tables at the head of the file (fonts, colours, styles, info).</summary>
        internal static int BodyStart(string s)
        {
            int i = s.StartsWith("{\\rtf", StringComparison.Ordinal) ? 1 : 0, start = i;
            foreach (var t in Tokens(s, i, s.Length))
            {
                if (t.Group || head.Contains(t.Word)) { start = t.End; continue; }
                if (t.Word != null && t.Char == '\0') continue;
                break;
            }
            return start;
        }

        /// <summary>The visible characters between from and to, each with its place in the source.</summary>
        internal static List<Token> Visible(string s, int from, int to) => Tokens(s, from, to).Where(t => t.Char != '\0' && !t.Group).ToList();

        internal static string Plain(string s, int from, int to) => new string(Visible(s, from, to).Select(t => t.Char).ToArray());

        internal struct Cell { public int Start, CellAt, RowEnd; public bool RowGoesOn; }

        /// <summary>Table cells: where each cell's text starts and where its \cell stands; RowEnd is past \row when the cell ends a row.</summary>
        internal static List<Cell> Cells(string s, int from, int to)
        {
            var toks = Tokens(s, from, to);
            var cells = new List<Cell>();
            int start = -1;
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                if (t.Word == "cell")
                {
                    var c = new Cell { Start = start < 0 ? t.Start : start, CellAt = t.Start, RowEnd = -1 };
                    int j = i + 1;
                    while (j < toks.Count && toks[j].Word != null && toks[j].Word != "cell" && toks[j].Word != "row" && toks[j].Char == '\0') j++;
                    if (j < toks.Count && toks[j].Word == "row")
                    {
                        c.RowEnd = toks[j].End;
                        int k = j + 1;
                        while (k < toks.Count && toks[k].Char == ' ') k++;
                        c.RowGoesOn = k < toks.Count && toks[k].Word == "trowd";
                    }
                    else c.RowGoesOn = true;
                    cells.Add(c);
                    start = -1;
                }
                else if (t.Word == "row" || t.Word == "trowd" || t.Word == "cellx") start = -1;
                else if (start < 0 && (t.Char != '\0' && t.Char != '\n' || t.Group) ) start = t.Start;
            }
            return cells;
        }
    }
}
