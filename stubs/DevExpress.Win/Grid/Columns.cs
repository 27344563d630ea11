// Plain stand-in of DevExpress WinForms (see README): grid columns and summary items, shown through the grid's DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>Колонка представления: поле источника, заголовок, видимость, ширина, формат, редактор, итоги.</summary>
    public class GridColumn
    {
        string _caption, _fieldName = string.Empty;
        int _width = 75;
        RepositoryItem _columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            Summary = new GridColumnSummaryItemCollection(this);
        }

        public ColumnView View { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get => _fieldName; set { _fieldName = value ?? string.Empty; Changed(); } }
        public string Caption { get => _caption ?? _fieldName; set { _caption = value; Changed(); } }
        public int Width { get => _width; set { _width = Math.Max(1, value); Changed(); } }
        public RepositoryItem ColumnEdit { get => _columnEdit; set { _columnEdit = value; Changed(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; }
        public GridColumnSummaryItemCollection Summary { get; }

        /// <summary>Первый итог колонки (создаётся пустым, если итогов нет).</summary>
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem(SummaryItemType.None, FieldName, string.Empty));
                return Summary[0];
            }
        }

        public bool Visible
        {
            get => View != null && View.IsColumnVisible(this);
            set { if (View != null) View.SetColumnVisible(this, value, -2); }
        }

        public int VisibleIndex
        {
            get => View == null ? -1 : View.GetVisibleIndex(this);
            set { if (View != null) View.SetColumnVisible(this, value >= 0, value); }
        }

        /// <summary>Подбирает ширину по содержимому.</summary>
        public void BestFit() { View?.BestFitColumn(this); }

        internal System.Windows.Forms.DataGridViewColumn GridViewColumn;
        internal void Changed() { View?.OnColumnChanged(this); }
        internal void SetWidthSilently(int w) { _width = Math.Max(1, w); }

        public override string ToString() => Caption;
    }

    public class OptionsColumn
    {
        readonly GridColumn _column;
        bool _fixedWidth, _allowEdit = true, _readOnly;
        internal OptionsColumn(GridColumn column) { _column = column; }
        public bool FixedWidth { get => _fixedWidth; set { _fixedWidth = value; _column.Changed(); } }
        public bool AllowEdit { get => _allowEdit; set { _allowEdit = value; _column.Changed(); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; _column.Changed(); } }
    }

    /// <summary>Колонки представления; индексатор по имени поля возвращает null, если такой колонки нет.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>, IEnumerable
    {
        readonly ColumnView _view;
        internal readonly List<GridColumn> Items = new List<GridColumn>();
        internal GridColumnCollection(ColumnView view) { _view = view; }

        public int Count => Items.Count;
        public GridColumn this[int index] => Items[index];
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in Items)
                if (string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)) return c;
            return null;
        }

        public GridColumn Add(GridColumn column)
        {
            column.View = _view;
            Items.Add(column);
            _view.OnColumnsChanged();
            return column;
        }

        public void Clear()
        {
            foreach (GridColumn c in Items) c.View = null;
            Items.Clear();
            _view.OnColumnsChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>Итог: тип, поле, формат вывода ("{0:n2}", "Кол: {0}").</summary>
    public class GridSummaryItem
    {
        SummaryItemType _type;
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            _type = summaryType; FieldName = fieldName; DisplayFormat = displayFormat;
        }
        public SummaryItemType SummaryType { get => _type; set { _type = value; Owner?.View?.InvalidateSummaries(); } }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        internal GridColumn Owner;
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { }
    }

    public class GridColumnSummaryItemCollection : IEnumerable<GridColumnSummaryItem>, IEnumerable
    {
        readonly GridColumn _column;
        readonly List<GridColumnSummaryItem> _items = new List<GridColumnSummaryItem>();
        internal GridColumnSummaryItemCollection(GridColumn column) { _column = column; }

        public int Count => _items.Count;
        public GridColumnSummaryItem this[int index] => _items[index];

        public GridColumnSummaryItem Add(SummaryItemType summaryType, string fieldName, string displayFormat)
            => Add(new GridColumnSummaryItem(summaryType, fieldName, displayFormat));

        public GridColumnSummaryItem Add(GridColumnSummaryItem item)
        {
            item.Owner = _column;
            _items.Add(item);
            _column.View?.InvalidateSummaries();
            return item;
        }

        public void Clear() { _items.Clear(); _column.View?.InvalidateSummaries(); }

        public IEnumerator<GridColumnSummaryItem> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    /// <summary>Групповые итоги: группировки в заменителе нет, коллекция только хранит элементы.</summary>
    public class GridGroupSummaryItemCollection : List<GridSummaryItem> { }
}
