// Plain stand-in of DevExpress WinForms (see README): banded grid views, bands shown as column-header prefixes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Xml;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>Представление с бэндами: колонка видна, если у неё есть видимый бэнд; порядок — бэнд, строка, позиция.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }

        public GridBandCollection Bands { get; }
        public new BandedGridColumnCollection Columns => (BandedGridColumnCollection)base.Columns;
        public int BandPanelRowHeight { get; set; }

        internal override GridColumnCollection CreateColumnCollection() => new BandedGridColumnCollection(this);
        internal override GridColumn CreateColumn() => new BandedGridColumn();

        internal override IList<GridColumn> GetDisplayColumns()
        {
            var bands = Bands.Visible();
            return VisibleOrder.OfType<BandedGridColumn>()
                .Where(c => c.OwnerBand != null && bands.Contains(c.OwnerBand))
                .OrderBy(c => bands.IndexOf(c.OwnerBand)).ThenBy(c => c.RowIndex).ThenBy(c => c.ColIndex)
                .ThenBy(c => VisibleOrder.IndexOf(c))
                .Cast<GridColumn>().ToList();
        }

        /// <summary>
        /// Bands get no header row of their own here. A column whose band has a caption is headed
        /// by that caption, with line breaks turned into spaces, then a colon and the column
        /// caption. For example, band "Totals" and column "Sum" give "Totals: Sum". DevExpress
        /// draws bands as a separate header panel above the columns.
        /// </summary>
        internal override string GetHeaderText(GridColumn column)
        {
            GridBand band = (column as BandedGridColumn)?.OwnerBand;
            if (band == null || string.IsNullOrEmpty(band.Caption)) return column.Caption;
            return band.Caption.Replace(Environment.NewLine, " ").Replace('\n', ' ') + ": " + column.Caption;
        }

        internal override void SaveColumnExtra(GridColumn column, XmlElement element)
        {
            var c = (BandedGridColumn)column;
            element.SetAttribute("Band", (c.OwnerBand == null ? -1 : Bands.IndexOf(c.OwnerBand)).ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("RowIndex", c.RowIndex.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("ColIndex", c.ColIndex.ToString(CultureInfo.InvariantCulture));
        }

        internal override void RestoreColumnExtra(GridColumn column, XmlElement element)
        {
            var c = (BandedGridColumn)column;
            int band = IntAttribute(element, "Band", -1);
            c.OwnerBandCore = band >= 0 && band < Bands.Count ? Bands[band] : null;
            c.RowIndex = IntAttribute(element, "RowIndex", 0);
            c.ColIndex = IntAttribute(element, "ColIndex", 0);
        }
    }

    public class AdvBandedGridView : BandedGridView
    {
        /// <summary>Ставит колонку в строку rowIndex и позицию colIndex внутри её бэнда.</summary>
        public void SetColumnPosition(BandedGridColumn column, int rowIndex, int colIndex)
        {
            if (column == null) return;
            column.RowIndex = rowIndex;
            column.ColIndex = colIndex;
            OnColumnsChanged();
        }
    }

    public class BandedGridColumn : GridColumn
    {
        internal GridBand OwnerBandCore;
        public GridBand OwnerBand { get => OwnerBandCore; set { OwnerBandCore = value; View?.OnColumnsChanged(); } }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        internal BandedGridColumnCollection(ColumnView view) : base(view) { }
        public new BandedGridColumn this[int index] => (BandedGridColumn)base[index];
        public new BandedGridColumn this[string fieldName] => (BandedGridColumn)base[fieldName];
    }

    public class GridBand
    {
        bool _visible = true;
        string _caption;
        int _width = 75;
        internal BandedGridView View;

        /// <summary>
        /// Children gets no view, and GetDisplayColumns checks only the top-level Bands. Nested
        /// bands are therefore never drawn here, and a column owned by one stays hidden, unlike in
        /// DevExpress.
        /// </summary>
        public GridBand() { Children = new GridBandCollection(null); }

        public string Name { get; set; }
        public string Caption { get => _caption; set { _caption = value; View?.OnColumnsChanged(); } }
        public bool Visible { get => _visible; set { _visible = value; View?.OnColumnsChanged(); } }
        public int VisibleIndex { get; set; }
        public int Width { get => _width; set => _width = value; }
        public int MinWidth { get; set; }
        public GridBandCollection Children { get; }
    }

    public class GridBandCollection : IEnumerable<GridBand>, IEnumerable
    {
        readonly BandedGridView _view;
        readonly List<GridBand> _items = new List<GridBand>();
        internal GridBandCollection(BandedGridView view) { _view = view; }

        public int Count => _items.Count;
        public GridBand this[int index] => _items[index];
        public int IndexOf(GridBand band) => _items.IndexOf(band);

        public GridBand Add(GridBand band)
        {
            band.View = _view;
            _items.Add(band);
            _view?.OnColumnsChanged();
            return band;
        }

        public void AddRange(GridBand[] bands) { foreach (GridBand b in bands) Add(b); }

        public void Clear()
        {
            _items.Clear();
            if (_view == null) return;
            foreach (BandedGridColumn c in _view.Columns) c.OwnerBandCore = null;
            _view.OnColumnsChanged();
        }

        internal List<GridBand> Visible() => _items.Where(b => b.Visible).ToList();

        public IEnumerator<GridBand> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}
