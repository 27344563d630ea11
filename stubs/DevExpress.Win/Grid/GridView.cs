// Plain stand-in of DevExpress WinForms (see README): the table view of GridControl, its events, appearances and hit info.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Табличное представление: строки и колонки в DataGridView, стили строк и ячеек, подвал с итогами.</summary>
    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsView = new GridOptionsView(this);
        }

        public GridOptionsView OptionsView { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int DetailHeight { get; set; }
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();

        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowClickEventHandler RowClick;
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public event CustomSummaryEventHandler CustomSummaryCalculate
        {
            add { CustomSummaryCalculateCore += value; InvalidateSummaries(); }
            remove { CustomSummaryCalculateCore -= value; InvalidateSummaries(); }
        }

        /// <summary>Что находится в точке (координаты клиента GridControl).</summary>
        public GridHitInfo CalcHitInfo(Point pt) => GridControl == null ? new GridHitInfo() : GridControl.CalcHitInfo(this, pt);

        internal AppearanceObject RaiseRowStyle(int rowHandle)
        {
            var e = new RowStyleEventArgs(rowHandle);
            RowStyle?.Invoke(this, e);
            return e.Appearance;
        }

        internal AppearanceObject RaiseRowCellStyle(int rowHandle, GridColumn column, object value)
        {
            if (RowCellStyle == null) return null;
            var e = new RowCellStyleEventArgs(rowHandle, column, value);
            RowCellStyle(this, e);
            return e.Appearance;
        }

        /// <summary>
        /// The handler's DisplayText becomes the cell text, with null turned into an empty string;
        /// nothing is painted through this event in this stub, unlike DevExpress, where a
        /// CustomDrawCell handler can draw the cell itself.
        /// </summary>
        internal string RaiseCustomDrawCell(int rowHandle, GridColumn column, object value, string text)
        {
            if (CustomDrawCell == null) return text;
            var e = new RowCellCustomDrawEventArgs(rowHandle, column, value, text);
            CustomDrawCell(this, e);
            return e.DisplayText ?? string.Empty;
        }

        internal void RaiseRowClick(MouseEventArgs m, int rowHandle) => RowClick?.Invoke(this, new RowClickEventArgs(m, rowHandle));
    }

    public class GridOptionsView
    {
        readonly GridView _view;
        bool _showFooter;
        internal GridOptionsView(GridView view) { _view = view; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get => _showFooter; set { _showFooter = value; _view.GridControl?.RefreshGrid(); } }
        public bool EnableAppearanceOddRow { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue)
        {
            RowHandle = rowHandle; Column = column; CellValue = cellValue;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs m, int rowHandle) : base(m.Button, m.Clicks, m.X, m.Y, m.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Результат CalcHitInfo.</summary>
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRowCell { get; internal set; }
        public bool InRow { get; internal set; }
    }
}
