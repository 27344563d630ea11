// Plain stand-in of DevExpress WinForms (see README): the summary types of DevExpress.Data the grids use, and markers of namespaces the program only imports.
using System;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public enum CustomSummaryProcess { Start, Calculate, Finalize }

    /// <summary>Аргументы расчёта пользовательского итога (Start, Calculate по строкам, Finalize).</summary>
    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(object item, CustomSummaryProcess process, int rowHandle, object fieldValue, object totalValue)
        {
            Item = item; SummaryProcess = process; RowHandle = rowHandle; TotalValue = totalValue;
        }
        public object Item { get; }
        public CustomSummaryProcess SummaryProcess { get; }
        public int RowHandle { get; }
        public object TotalValue { get; set; }
        public bool IsTotalSummary => true;
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}

namespace DevExpress.Data.Linq.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.XtraVerticalGrid.Rows { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Card { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal static class NamespaceMarker { } }
