// Plain stand-in of DevExpress WinForms (see README): base views holding the rows of the grid's data source, focused row, find filter and layout files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Представление сетки: принадлежит GridControl, показывается через его DataGridView.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        GridControl _gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => _gridControl;
            set
            {
                if (_gridControl == value) return;
                _gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
            }
        }

        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;

        internal bool IsMain => _gridControl != null && _gridControl.MainView == this;
        internal void RaiseDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);

        public void Focus() { _gridControl?.FocusGrid(); }

        /// <summary>Предварительный просмотр печати строк представления (простая таблица текста).</summary>
        public void ShowRibbonPrintPreview()
        {
            // Shows a WinForms PrintPreviewDialog with a plain text table of captions and display
            // texts, paged by the PrintPage loop, instead of the DevExpress ribbon print preview.
            var view = this as ColumnView;
            if (view == null) return;
            var cols = view.GetDisplayColumns();
            int handle = 0;
            var doc = new System.Drawing.Printing.PrintDocument();
            doc.BeginPrint += (s, e) => handle = 0;
            doc.PrintPage += (s, e) =>
            {
                var font = System.Drawing.SystemFonts.DefaultFont;
                float y = e.MarginBounds.Top, colW = cols.Count == 0 ? 0 : e.MarginBounds.Width / (float)cols.Count;
                for (int i = 0; i < cols.Count; i++)
                    e.Graphics.DrawString(cols[i].Caption, font, System.Drawing.Brushes.Black, e.MarginBounds.Left + i * colW, y);
                y += font.Height * 1.5f;
                for (; handle < view.RowCount && y + font.Height < e.MarginBounds.Bottom; handle++, y += font.Height)
                    for (int i = 0; i < cols.Count; i++)
                        e.Graphics.DrawString(view.GetRowCellDisplayText(handle, cols[i]), font, System.Drawing.Brushes.Black,
                            new System.Drawing.RectangleF(e.MarginBounds.Left + i * colW, y, colW, font.Height));
                e.HasMorePages = handle < view.RowCount;
            };
            using (var dlg = new PrintPreviewDialog { Document = doc, Width = 900, Height = 700 })
                dlg.ShowDialog(_gridControl?.FindForm());
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal virtual void OnDataSourceChanged() { }
    }

    /// <summary>
    /// Представление с колонками: строки источника данных (DataTable/DataView, ITypedList, IList, IListSource),
    /// дескриптор строки — её позиция после фильтра поиска.
    /// </summary>
    public class ColumnView : BaseView
    {
        readonly GridColumnCollection _columns;
        internal readonly List<GridColumn> VisibleOrder = new List<GridColumn>();
        IList _list;
        IBindingList _bindingList;
        PropertyDescriptorCollection _props;
        readonly List<object> _rows = new List<object>();
        readonly List<int> _shown = new List<int>();
        int _focused = GridControl.InvalidRowHandle;
        string _findText = string.Empty;

        public ColumnView()
        {
            _columns = CreateColumnCollection();
            OptionsBehavior = new ColumnViewOptionsBehavior(this);
            OptionsSelection = new GridOptionsSelection(this);
        }

        public GridColumnCollection Columns => _columns;
        public ColumnViewOptionsBehavior OptionsBehavior { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        internal virtual GridColumnCollection CreateColumnCollection() => new GridColumnCollection(this);
        internal virtual GridColumn CreateColumn() => new GridColumn();

        // ---------- rows ----------

        public int RowCount => _shown.Count;
        /// <summary>
        /// DataRowCount equals RowCount here because this stub has no group rows; in DevExpress,
        /// RowCount also counts group rows.
        /// </summary>
        public int DataRowCount => _shown.Count;
        internal bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < _shown.Count;

        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? _rows[_shown[rowHandle]] : null;
        public object GetFocusedRow() => GetRow(_focused);

        public int FocusedRowHandle
        {
            get => _focused;
            set => SetFocusedRow(value, false);
        }

        public int GetNextVisibleRow(int rowHandle) => rowHandle + 1 < RowCount ? rowHandle + 1 : GridControl.InvalidRowHandle;
        public int GetPrevVisibleRow(int rowHandle) => rowHandle - 1 >= 0 && rowHandle - 1 < RowCount ? rowHandle - 1 : GridControl.InvalidRowHandle;

        public object GetRowCellValue(int rowHandle, string fieldName) => GetValue(GetRow(rowHandle), fieldName);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(_focused, fieldName);

        /// <summary>Записывает значение в строку источника (DataRow, ViewRecord, объект) и обновляет показ.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null) return;
            if (row is DataRowView drv)
            {
                DataColumn dc = drv.Row.Table.Columns[fieldName];
                if (dc == null) return;
                drv.Row[dc] = ConvertValue(value, dc.DataType) ?? DBNull.Value;
            }
            else
            {
                PropertyDescriptor pd = FindDescriptor(row, fieldName);
                if (pd == null) return;
                pd.SetValue(row, ConvertValue(value, pd.PropertyType));
            }
            InvalidateSummaries();
            GridControl?.InvalidateGrid();
        }

        /// <summary>Дескриптор первой строки, в которой поле равно значению, или InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (int h = 0; h < RowCount; h++)
                if (ValuesEqual(GetRowCellValue(h, fieldName), value)) return h;
            return GridControl.InvalidRowHandle;
        }

        /// <summary>Перечитывает строки источника.</summary>
        public void RefreshData() { ReloadRows(true); }

        internal override void OnDataSourceChanged()
        {
            int prev = _focused;
            if (_bindingList != null) _bindingList.ListChanged -= OnListChanged;
            _list = GridControl.ResolveList(GridControl?.DataSource);
            _bindingList = _list as IBindingList;
            if (_bindingList != null) _bindingList.ListChanged += OnListChanged;
            _props = GetListProperties(_list);
            LoadRows();
            if (_columns.Count == 0 && _list != null) PopulateColumns();
            _focused = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            InvalidateSummaries();
            GridControl?.RefreshGrid();
            if (prev != _focused || RowCount > 0)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, _focused));
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) { InvalidateSummaries(); GridControl?.InvalidateGrid(); }
            else if (e.ListChangedType != ListChangedType.PropertyDescriptorAdded && e.ListChangedType != ListChangedType.PropertyDescriptorChanged
                     && e.ListChangedType != ListChangedType.PropertyDescriptorDeleted) ReloadRows(false);
        }

        void ReloadRows(bool reread)
        {
            if (reread && _list == null && GridControl?.DataSource != null) { OnDataSourceChanged(); return; }
            int prev = _focused;
            LoadRows();
            int now = RowCount == 0 ? GridControl.InvalidRowHandle : Math.Min(Math.Max(_focused, 0), RowCount - 1);
            _focused = now;
            InvalidateSummaries();
            GridControl?.RefreshGrid();
            if (prev != now) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        }

        void LoadRows()
        {
            _rows.Clear();
            if (_list != null) foreach (object o in _list) _rows.Add(o);
            ApplyFilter();
        }

        void ApplyFilter()
        {
            _shown.Clear();
            for (int i = 0; i < _rows.Count; i++)
                if (_findText.Length == 0 || RowMatches(_rows[i])) _shown.Add(i);
        }

        bool RowMatches(object row)
        {
            foreach (GridColumn c in GetDisplayColumns())
                if (GetDisplayText(c, GetValue(row, c.FieldName)).IndexOf(_findText, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    return true;
            return false;
        }

        internal void SetFocusedRow(int handle, bool fromGrid)
        {
            if (handle >= RowCount) handle = RowCount - 1;
            if (handle < 0) handle = !fromGrid && RowCount > 0 && _focused >= 0 ? _focused : GridControl.InvalidRowHandle; // в виде со строками фокус не снимается
            if (handle == _focused) return;
            int prev = _focused;
            _focused = handle;
            if (!fromGrid) GridControl?.MoveGridFocus();
            GridControl?.InvalidateGrid();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        // ---------- find panel ----------

        public void ShowFindPanel() { GridControl?.ShowFindPanel(true, _findText); }

        public void HideFindPanel()
        {
            GridControl?.ShowFindPanel(false, string.Empty);
            SetFindText(string.Empty);
        }

        internal void SetFindText(string text)
        {
            text = text ?? string.Empty;
            if (text == _findText) return;
            object focusedRow = GetFocusedRow();
            int prev = _focused;
            _findText = text;
            ApplyFilter();
            int now = focusedRow == null ? -1 : _shown.FindIndex(i => ReferenceEquals(_rows[i], focusedRow));
            if (now < 0) now = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            _focused = now;
            InvalidateSummaries();
            GridControl?.RefreshGrid();
            if (prev != now || !ReferenceEquals(focusedRow, GetFocusedRow()))
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        }

        // ---------- columns ----------

        void PopulateColumns()
        {
            if (_props == null) return;
            foreach (PropertyDescriptor pd in _props)
            {
                if (!pd.IsBrowsable) continue;
                GridColumn c = CreateColumn();
                c.FieldName = pd.Name;
                c.Name = "col" + pd.Name;
                if (!string.IsNullOrEmpty(pd.DisplayName) && pd.DisplayName != pd.Name) c.Caption = pd.DisplayName;
                c.View = this;
                _columns.Items.Add(c);
                VisibleOrder.Add(c);
            }
        }

        /// <summary>Тип значений поля (по дескриптору источника), null если поле неизвестно.</summary>
        internal Type GetFieldType(string fieldName)
        {
            PropertyDescriptor pd = _props?.Find(fieldName, false);
            if (pd != null) return pd.PropertyType;
            object first = _rows.Count > 0 ? _rows[0] : null;
            return first == null ? null : FindDescriptor(first, fieldName)?.PropertyType;
        }

        /// <summary>Колонки в порядке показа.</summary>
        internal virtual IList<GridColumn> GetDisplayColumns() => VisibleOrder;

        internal virtual string GetHeaderText(GridColumn column) => column.Caption;

        internal bool IsColumnVisible(GridColumn column) => VisibleOrder.Contains(column);
        internal int GetVisibleIndex(GridColumn column) => VisibleOrder.IndexOf(column);

        /// <summary>index = -2: показать в конце / скрыть; иначе поставить на позицию index среди видимых.</summary>
        internal void SetColumnVisible(GridColumn column, bool visible, int index)
        {
            int old = VisibleOrder.IndexOf(column);
            if (!visible) { if (old < 0) return; VisibleOrder.RemoveAt(old); }
            else if (index == -2) { if (old >= 0) return; VisibleOrder.Add(column); }
            else
            {
                if (old == index) return;
                if (old >= 0) VisibleOrder.RemoveAt(old);
                VisibleOrder.Insert(Math.Min(index, VisibleOrder.Count), column);
            }
            OnColumnsChanged();
        }

        internal void OnColumnsChanged()
        {
            VisibleOrder.RemoveAll(c => !_columns.Items.Contains(c));
            if (_findText.Length > 0) ApplyFilter();
            InvalidateSummaries();
            GridControl?.RefreshGrid();
        }

        internal void OnColumnChanged(GridColumn column)
        {
            if (IsMain) GridControl.UpdateGridColumn(column);
        }

        internal void BestFitColumn(GridColumn column)
        {
            if (IsMain) GridControl.BestFit(column);
        }

        // ---------- values and texts ----------

        internal object GetValue(object row, string fieldName)
        {
            if (row == null || fieldName == null) return null;
            if (row is DataRowView drv)
            {
                DataColumn dc = drv.Row.Table.Columns[fieldName];
                if (dc == null) return null;
                return drv.Row.RowState == DataRowState.Deleted ? drv.Row[dc, DataRowVersion.Original] : drv.Row[dc];
            }
            PropertyDescriptor pd = FindDescriptor(row, fieldName);
            if (pd != null) return pd.GetValue(row);
            // составное имя поля ("adres.name"): проход по ссылкам
            object cur = row;
            foreach (string part in fieldName.Split('.'))
            {
                if (cur == null || cur is DBNull) return null;
                PropertyDescriptor p = TypeDescriptor.GetProperties(cur).Find(part, false);
                if (p == null) return null;
                cur = p.GetValue(cur);
            }
            return cur;
        }

        PropertyDescriptor FindDescriptor(object row, string fieldName)
        {
            PropertyDescriptor pd = _props?.Find(fieldName, false);
            if (pd != null && (pd.ComponentType == null || pd.ComponentType.IsInstanceOfType(row) || row is ICustomTypeDescriptor)) return pd;
            return TypeDescriptor.GetProperties(row).Find(fieldName, false);
        }

        internal string GetRowCellDisplayText(int rowHandle, GridColumn column)
            => GetDisplayText(column, GetRowCellValue(rowHandle, column.FieldName));

        /// <summary>Текст ячейки: описание элемента ImageComboBox, формат колонки, дата без времени.</summary>
        internal static string GetDisplayText(GridColumn column, object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            ImageComboBoxItem item = FindImageItem(column, value);
            if (item != null) return item.Description ?? string.Empty;
            FormatInfo fi = column.DisplayFormat;
            if (fi.FormatType != FormatType.None && !string.IsNullOrEmpty(fi.FormatString))
            {
                try
                {
                    if (fi.FormatString.Contains("{0")) return string.Format(CultureInfo.CurrentCulture, fi.FormatString, value);
                    if (value is IFormattable f) return f.ToString(fi.FormatString, CultureInfo.CurrentCulture);
                }
                catch (FormatException) { }
            }
            if (value is DateTime d) return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString(CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal static ImageComboBoxItem FindImageItem(GridColumn column, object value)
        {
            return value == null || value is DBNull || !(column.ColumnEdit is RepositoryItemImageComboBox ic) ? null : ic.Items.GetItem(value);
        }

        internal static bool ValuesEqual(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (Equals(a, b)) return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch (Exception) { return false; }
            }
            return false;
        }

        static object ConvertValue(object value, Type type)
        {
            if (value == null || value is DBNull || type == null || type.IsInstanceOfType(value)) return value;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (value is string s && s.Length == 0 && t != typeof(string)) return null;
                TypeConverter tc = TypeDescriptor.GetConverter(t);
                if (tc.CanConvertFrom(value.GetType())) return tc.ConvertFrom(null, CultureInfo.CurrentCulture, value);
                return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            }
            catch (Exception) { return value; }
        }

        static PropertyDescriptorCollection GetListProperties(IList list)
        {
            if (list == null) return null;
            if (list is ITypedList tl) return tl.GetItemProperties(null);
            if (list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
            return ListBindingHelper.GetListItemProperties(list);
        }

        // ---------- summaries ----------

        internal event CustomSummaryEventHandler CustomSummaryCalculateCore;
        Dictionary<GridColumn, string> _summaryTexts;

        internal void InvalidateSummaries() { _summaryTexts = null; GridControl?.InvalidateFooter(); }

        /// <summary>Текст итога колонки в подвале (пусто, если итога нет).</summary>
        internal string GetSummaryText(GridColumn column)
        {
            if (_summaryTexts == null)
            {
                _summaryTexts = new Dictionary<GridColumn, string>();
                foreach (GridColumn c in _columns)
                {
                    GridColumnSummaryItem item = c.Summary.FirstOrDefault(s => s.SummaryType != SummaryItemType.None);
                    if (item == null) continue;
                    object total = CalcSummary(item, c);
                    string fmt = string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat;
                    try { _summaryTexts[c] = string.Format(CultureInfo.CurrentCulture, fmt, total); }
                    catch (FormatException) { _summaryTexts[c] = Convert.ToString(total); }
                }
            }
            return _summaryTexts.TryGetValue(column, out string s2) ? s2 : string.Empty;
        }

        object CalcSummary(GridSummaryItem item, GridColumn column)
        {
            string field = string.IsNullOrEmpty(item.FieldName) ? column.FieldName : item.FieldName;
            if (item.SummaryType == SummaryItemType.Count) return RowCount;
            if (item.SummaryType == SummaryItemType.Custom)
            {
                var e = new CustomSummaryEventArgs(item, CustomSummaryProcess.Start, GridControl.InvalidRowHandle, null, null);
                CustomSummaryCalculateCore?.Invoke(this, e);
                object total = e.TotalValue;
                for (int h = 0; h < RowCount; h++)
                {
                    e = new CustomSummaryEventArgs(item, CustomSummaryProcess.Calculate, h, GetRowCellValue(h, field), total);
                    CustomSummaryCalculateCore?.Invoke(this, e);
                    total = e.TotalValue;
                }
                e = new CustomSummaryEventArgs(item, CustomSummaryProcess.Finalize, GridControl.InvalidRowHandle, null, total);
                CustomSummaryCalculateCore?.Invoke(this, e);
                return e.TotalValue;
            }
            decimal sum = 0, min = decimal.MaxValue, max = decimal.MinValue;
            int n = 0;
            for (int h = 0; h < RowCount; h++)
            {
                object v = GetRowCellValue(h, field);
                if (v == null || v is DBNull) continue;
                decimal d;
                try { d = Convert.ToDecimal(v, CultureInfo.CurrentCulture); } catch (Exception) { continue; }
                sum += d; n++; min = Math.Min(min, d); max = Math.Max(max, d);
            }
            switch (item.SummaryType)
            {
                case SummaryItemType.Sum: return sum;
                case SummaryItemType.Average: return n == 0 ? 0m : sum / n;
                case SummaryItemType.Min: return n == 0 ? (object)null : min;
                case SummaryItemType.Max: return n == 0 ? (object)null : max;
                default: return null;
            }
        }

        // ---------- layout ----------

        /// <summary>Сохраняет порядок, ширину и видимость колонок в XML-файл.</summary>
        public void SaveLayoutToXml(string path)
        {
            // This stub writes its own small XML, with one Column element per column holding
            // FieldName, VisibleIndex, Width and Caption; the DevExpress layout file uses a
            // different, fuller format.
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Layout");
            doc.AppendChild(root);
            foreach (GridColumn c in _columns)
            {
                XmlElement el = doc.CreateElement("Column");
                el.SetAttribute("FieldName", c.FieldName);
                el.SetAttribute("VisibleIndex", c.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                el.SetAttribute("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                el.SetAttribute("Caption", c.Caption ?? string.Empty);
                SaveColumnExtra(c, el);
                root.AppendChild(el);
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            doc.Save(path);
        }

        /// <summary>Восстанавливает раскладку колонок, сохранённую SaveLayoutToXml (по имени поля).</summary>
        public void RestoreLayoutFromXml(string path)
        {
            var doc = new XmlDocument();
            doc.Load(path);
            var order = new List<KeyValuePair<int, GridColumn>>();
            foreach (XmlElement el in doc.DocumentElement.GetElementsByTagName("Column"))
            {
                GridColumn c = _columns[el.GetAttribute("FieldName")];
                if (c == null) continue;
                c.SetWidthSilently(IntAttribute(el, "Width", c.Width));
                if (el.HasAttribute("Caption")) c.Caption = el.GetAttribute("Caption");
                RestoreColumnExtra(c, el);
                order.Add(new KeyValuePair<int, GridColumn>(IntAttribute(el, "VisibleIndex", -1), c));
            }
            foreach (var p in order) VisibleOrder.Remove(p.Value);
            foreach (var p in order.Where(p => p.Key >= 0).OrderBy(p => p.Key))
                VisibleOrder.Insert(Math.Min(p.Key, VisibleOrder.Count), p.Value);
            OnColumnsChanged();
        }

        internal static int IntAttribute(XmlElement element, string name, int defaultValue)
            => int.TryParse(element.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue;

        internal virtual void SaveColumnExtra(GridColumn column, XmlElement element) { }
        internal virtual void RestoreColumnExtra(GridColumn column, XmlElement element) { }

        internal void OnUserResizedColumn(GridColumn column, int width) { column.SetWidthSilently(width); }

        internal void OnUserMovedColumns(IList<GridColumn> displayOrder)
        {
            VisibleOrder.Sort((a, b) => displayOrder.IndexOf(a).CompareTo(displayOrder.IndexOf(b)));
        }
    }

    public class ColumnViewOptionsBehavior
    {
        readonly ColumnView _view;
        bool _editable = true;
        internal ColumnViewOptionsBehavior(ColumnView view) { _view = view; }
        public bool Editable { get => _editable; set { _editable = value; _view.GridControl?.RefreshGrid(); } }
    }

    public class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        readonly ColumnView _view;
        bool _multiSelect, _enableFocusedRow = true;
        internal GridOptionsSelection(ColumnView view) { _view = view; }
        public bool MultiSelect { get => _multiSelect; set { _multiSelect = value; _view.GridControl?.RefreshGrid(); } }
        public bool EnableAppearanceFocusedRow { get => _enableFocusedRow; set { _enableFocusedRow = value; _view.GridControl?.InvalidateGrid(); } }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        /// <summary>
        /// prevFocusedRowHandle is dropped, so unlike DevExpress there is no PrevFocusedRowHandle
        /// property.
        /// </summary>
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>Аргументы вывода ячейки: обработчик может заменить DisplayText.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        /// <summary>
        /// Only DisplayText can be changed here; the DevExpress class also carries the graphics,
        /// bounds, appearance and Handled flag for drawing the cell.
        /// </summary>
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}
