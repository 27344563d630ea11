// Plain stand-in of DevExpress WinForms (see README): GridControl hosting a DataGridView that shows its DataSource through the main view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>Сетка: источник данных, главное представление, редакторы колонок. Показ — DataGridView в режиме VirtualMode.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        readonly DataGridView _grid;
        readonly Panel _findPanel;
        readonly TextBox _findBox;
        readonly FooterPanel _footer;
        object _dataSource;
        BaseView _mainView;
        bool _syncing;

        public GridControl()
        {
            _grid = new AutoWidthGrid
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AllowUserToOrderColumns = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersWidth = 24,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None,
                // Last: the grid's own property setters above lay it out before _grid is assigned.
                LayoutDone = () => FillColumns(null),
            };
            _grid.CellValueNeeded += Grid_CellValueNeeded;
            _grid.CellValuePushed += Grid_CellValuePushed;
            _grid.CellFormatting += Grid_CellFormatting;
            _grid.CellPainting += Grid_CellPainting;
            _grid.CurrentCellChanged += Grid_CurrentCellChanged;
            _grid.CurrentCellDirtyStateChanged += (s, e) => { if (_grid.IsCurrentCellDirty && _grid.CurrentCell is DataGridViewCheckBoxCell) _grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            _grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) View?.RaiseRowClick(e, e.RowIndex); };
            _grid.MouseDoubleClick += (s, e) => _mainView?.RaiseDoubleClick();
            _grid.KeyDown += (s, e) => _mainView?.RaiseKeyDown(e);
            _grid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            _grid.ColumnDisplayIndexChanged += Grid_ColumnDisplayIndexChanged;
            _grid.Scroll += (s, e) => _footer.Invalidate();
            _grid.DataError += (s, e) => e.ThrowException = false;

            _findBox = new TextBox { Dock = DockStyle.Fill };
            _findBox.TextChanged += (s, e) => (_mainView as ColumnView)?.SetFindText(_findBox.Text);
            var findClose = new Button { Text = "×", Dock = DockStyle.Right, Width = 28, FlatStyle = FlatStyle.Flat };
            findClose.Click += (s, e) => (_mainView as ColumnView)?.HideFindPanel();
            _findPanel = new Panel { Dock = DockStyle.Top, Height = 26, Visible = false, Padding = new Padding(4, 2, 4, 2) };
            _findPanel.Controls.Add(_findBox);
            _findPanel.Controls.Add(findClose);
            _findPanel.Controls.Add(new Label { Text = "Найти:", Dock = DockStyle.Left, Width = 50, TextAlign = ContentAlignment.MiddleLeft });

            _footer = new FooterPanel(this) { Dock = DockStyle.Bottom, Height = 22, Visible = false };

            Controls.Add(_findPanel);
            Controls.Add(_footer);
            Controls.Add(_grid);
            _grid.BringToFront();
        }

        /// <summary>Источник: DataTable, DataView, XPView, XPCollection, любой IList/IListSource.</summary>
        [DefaultValue(null)]
        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                _mainView?.OnDataSourceChanged();
            }
        }

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                if (_mainView == value) return;
                _mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    value.OnDataSourceChanged();
                }
                else RefreshGrid();
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridEmbeddedNavigator EmbeddedNavigator { get; } = new GridEmbeddedNavigator();

        /// <summary>
        /// Both calls are empty, so property changes made during initialization refresh the grid at
        /// once; the DevExpress GridControl instead holds its updates between BeginInit and EndInit
        /// and applies them at the end.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        GridView View => _mainView as GridView;

        /// <summary>Список строк источника.</summary>
        internal static IList ResolveList(object source)
        {
            switch (source)
            {
                case null: return null;
                case DataTable t: return t.DefaultView;
                case DataSet ds: return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
                case IList l: return l;
                case IListSource ls: return ls.GetList();
                case IEnumerable en: return en.Cast<object>().ToList();
                default: return new[] { source };
            }
        }

        internal void FocusGrid() { _grid.Focus(); }

        // ---------- DataGridView synchronisation ----------

        /// <summary>Пересоздаёт колонки и строки DataGridView по главному представлению.</summary>
        internal void RefreshGrid()
        {
            _syncing = true;
            try
            {
                var view = _mainView as ColumnView;
                _grid.RowCount = 0;
                _grid.Columns.Clear();
                if (view == null) { _footer.Visible = false; return; }
                _grid.ReadOnly = !view.OptionsBehavior.Editable;
                _grid.MultiSelect = view.OptionsSelection.MultiSelect;
                if (view is GridView gv && !gv.Appearance.Empty.BackColor.IsEmpty) _grid.BackgroundColor = gv.Appearance.Empty.BackColor;
                foreach (GridColumn c in view.Columns) c.GridViewColumn = null;
                foreach (GridColumn c in view.GetDisplayColumns())
                {
                    Type t = view.GetFieldType(c.FieldName);
                    DataGridViewColumn gc = (t == typeof(bool) || t == typeof(bool?)) && c.ColumnEdit == null
                        ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                        : new DataGridViewTextBoxColumn();
                    gc.Tag = c;
                    // Clicking a header never sorts here, unlike the DevExpress grid, which sorts
                    // by a column when its header is clicked unless sorting is turned off in the
                    // view's options.
                    gc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    gc.MinimumWidth = 5;
                    c.GridViewColumn = gc;
                    _grid.Columns.Add(gc);
                    ApplyColumn(c);
                }
                if (_grid.Columns.Count > 0) _grid.RowCount = view.RowCount;
                _footer.Visible = view is GridView g2 && g2.OptionsView.ShowFooter;
                MoveGridFocusCore();
            }
            finally { _syncing = false; }
            FillColumns(null);
            _footer.Invalidate();
        }

        void ApplyColumn(GridColumn c)
        {
            DataGridViewColumn gc = c.GridViewColumn;
            var view = (ColumnView)_mainView;
            gc.HeaderText = view.GetHeaderText(c);
            if (c.OptionsColumn.FixedWidth) gc.Width = c.Width;
            gc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
            HorzAlignment ha = c.AppearanceHeader.TextOptions.HAlignment;
            if (ha != HorzAlignment.Default) gc.HeaderCell.Style.Alignment = ToAlignment(ha);
        }

        internal void UpdateGridColumn(GridColumn c)
        {
            if (c.GridViewColumn == null || c.GridViewColumn.DataGridView != _grid) return;
            _syncing = true;
            try { ApplyColumn(c); } finally { _syncing = false; }
            FillColumns(null);
            _grid.Invalidate();
            _footer.Invalidate();
        }

        internal void BestFit(GridColumn c)
        {
            if (c.GridViewColumn == null || c.GridViewColumn.DataGridView != _grid) return;
            // Mono's GetPreferredWidth does not see the values of a virtual-mode grid: the texts are measured here.
            var view = (ColumnView)_mainView;
            Font cellFont = _grid.DefaultCellStyle.Font ?? _grid.Font, headFont = _grid.ColumnHeadersDefaultCellStyle.Font ?? _grid.Font;
            int w = TextRenderer.MeasureText(view.GetHeaderText(c), headFont).Width + 8;
            for (int h = 0; h < view.RowCount; h++)
                w = Math.Max(w, TextRenderer.MeasureText(view.GetRowCellDisplayText(h, c), cellFont).Width);
            c.Width = Math.Max(w + 8, 20);
        }

        internal void InvalidateGrid() { _grid.Invalidate(); _footer.Invalidate(); }
        internal void InvalidateFooter() { _footer.Invalidate(); }

        internal void MoveGridFocus()
        {
            _syncing = true;
            try { MoveGridFocusCore(); } finally { _syncing = false; }
        }

        void MoveGridFocusCore()
        {
            var view = _mainView as ColumnView;
            int h = view?.FocusedRowHandle ?? InvalidRowHandle;
            if (h < 0 || h >= _grid.RowCount || _grid.Columns.Count == 0)
            {
                _grid.CurrentCell = null;
                _grid.ClearSelection();
                return;
            }
            int col = _grid.CurrentCell != null && _grid.CurrentCell.ColumnIndex < _grid.Columns.Count ? _grid.CurrentCell.ColumnIndex : FirstDisplayedColumnIndex();
            _grid.CurrentCell = _grid.Rows[h].Cells[col];
        }

        int FirstDisplayedColumnIndex()
        {
            DataGridViewColumn first = _grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return first?.Index ?? 0;
        }

        void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing || _grid.CurrentCell == null) return;
            (_mainView as ColumnView)?.SetFocusedRow(_grid.CurrentCell.RowIndex, true);
        }

        void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            _footer.Invalidate();
            if (_syncing || !(e.Column.Tag is GridColumn)) return;
            // The width the user dragged stays; the other columns share the rest, and every width reaches its GridColumn.
            FillColumns(e.Column);
            foreach (DataGridViewColumn gc in _grid.Columns)
                if (gc.Tag is GridColumn c) (_mainView as ColumnView)?.OnUserResizedColumn(c, gc.Width);
        }

        /// <summary>
        /// Растягивает колонки без FixedWidth на ширину сетки пропорционально их Width (как ColumnAutoWidth);
        /// <paramref name="kept"/> сохраняет свою ширину. Режим Fill в Mono возвращает перетащенную ширину назад.
        /// </summary>
        void FillColumns(DataGridViewColumn kept)
        {
            if (_syncing) return;
            var fill = _grid.Columns.Cast<DataGridViewColumn>().Where(gc => gc != kept && gc.Tag is GridColumn c && !c.OptionsColumn.FixedWidth).ToList();
            if (fill.Count == 0) return;
            VScrollBar vertical = _grid.Controls.OfType<VScrollBar>().FirstOrDefault();
            int space = _grid.ClientSize.Width - (_grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0) - (vertical != null && vertical.Visible ? vertical.Width : 0)
                - _grid.Columns.Cast<DataGridViewColumn>().Except(fill).Sum(gc => gc.Width);
            double total = fill.Sum(gc => (double)((GridColumn)gc.Tag).Width), before = 0;
            int done = 0;
            _syncing = true;
            try
            {
                foreach (DataGridViewColumn gc in fill)
                {
                    before += ((GridColumn)gc.Tag).Width;
                    int right = (int)Math.Round(space * before / total);
                    gc.Width = Math.Max(gc.MinimumWidth, right - done);
                    done = right;
                }
            }
            finally { _syncing = false; }
        }

        void Grid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            _footer.Invalidate();
            if (_syncing) return;
            var order = _grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Tag as GridColumn).ToList();
            (_mainView as ColumnView)?.OnUserMovedColumns(order);
        }

        void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var view = _mainView as ColumnView;
            if (view == null || !(_grid.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            object v = view.GetRowCellValue(e.RowIndex, c.FieldName);
            if (_grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) v = v is bool b && b;
            e.Value = v;
        }

        void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var view = _mainView as ColumnView;
            if (view == null || !(_grid.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            view.SetRowCellValue(e.RowIndex, c.FieldName, e.Value);
        }

        void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var view = _mainView as ColumnView;
            if (view == null || e.RowIndex < 0 || !(_grid.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            object value = view.GetRowCellValue(e.RowIndex, c.FieldName);
            var gv = view as GridView;
            if (!(_grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                string text = ColumnView.GetDisplayText(c, value);
                if (gv != null) text = gv.RaiseCustomDrawCell(e.RowIndex, c, value, text);
                e.Value = text;
                e.FormattingApplied = true;
                if (c.AppearanceCell.TextOptions.HAlignment != HorzAlignment.Default)
                    e.CellStyle.Alignment = ToAlignment(c.AppearanceCell.TextOptions.HAlignment);
                else if (c.ColumnEdit == null && (value is decimal || value is double || value is float || value is int || value is long))
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            if (gv == null) return;
            Color back = Color.Empty, fore = Color.Empty;
            Font font = null;
            void Take(AppearanceObject a)
            {
                if (a == null) return;
                if (!a.BackColor.IsEmpty) back = a.BackColor;
                if (!a.ForeColor.IsEmpty) fore = a.ForeColor;
                if (a.Font != null) font = a.Font;
            }
            Take(gv.Appearance.Row);
            if (gv.OptionsView.EnableAppearanceOddRow && e.RowIndex % 2 == 1) Take(gv.Appearance.OddRow);
            Take(c.AppearanceCell);
            Take(gv.RaiseRowStyle(e.RowIndex));
            Take(gv.RaiseRowCellStyle(e.RowIndex, c, value));
            if (!back.IsEmpty) e.CellStyle.BackColor = Color.FromArgb(255, back);
            if (!fore.IsEmpty) e.CellStyle.ForeColor = fore;
            if (font != null) e.CellStyle.Font = font;
            if (!gv.OptionsSelection.EnableAppearanceFocusedRow)
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor.IsEmpty ? _grid.DefaultCellStyle.BackColor : e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor.IsEmpty ? _grid.DefaultCellStyle.ForeColor : e.CellStyle.ForeColor;
                if (_grid.CurrentCell != null && _grid.CurrentCell.RowIndex == e.RowIndex && _grid.CurrentCell.ColumnIndex == e.ColumnIndex
                    && !gv.Appearance.FocusedCell.BackColor.IsEmpty)
                    e.CellStyle.SelectionBackColor = gv.Appearance.FocusedCell.BackColor;
            }
        }

        /// <summary>Колонка с ImageComboBox: картинка элемента перед его описанием.</summary>
        void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(_grid.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            if (!(c.ColumnEdit is RepositoryItemImageComboBox ric)) return;
            ImageComboBoxItem item = ColumnView.FindImageItem(c, (_mainView as ColumnView)?.GetRowCellValue(e.RowIndex, c.FieldName));
            Image img = item == null ? null : ImageCollectionHelper.GetImage(ric.SmallImages, item.ImageIndex);
            if (img == null) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            Rectangle r = e.CellBounds;
            int size = Math.Min(Math.Min(img.Height, r.Height - 2), r.Width - 2);
            bool center = ric.GlyphAlignment == HorzAlignment.Center || r.Width < size + 20;
            int x = center ? r.X + (r.Width - size) / 2 : r.X + 2;
            e.Graphics.DrawImage(img, new Rectangle(x, r.Y + (r.Height - size) / 2, size, size));
            if (!center)
                TextRenderer.DrawText(e.Graphics, e.FormattedValue as string, e.CellStyle.Font,
                    new Rectangle(x + size + 3, r.Y, r.Width - size - 5, r.Height), e.CellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }

        static DataGridViewContentAlignment ToAlignment(HorzAlignment a)
        {
            switch (a)
            {
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        // ---------- hit info, find panel, footer ----------

        internal GridHitInfo CalcHitInfo(GridView view, Point pt)
        {
            var info = new GridHitInfo();
            if (view != _mainView) return info;
            Point p = _grid.PointToClient(PointToScreen(pt));
            DataGridView.HitTestInfo hit = _grid.HitTest(p.X, p.Y);
            if (hit.RowIndex >= 0 && (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader))
            {
                info.RowHandle = hit.RowIndex;
                info.InRow = true;
                info.InRowCell = hit.Type == DataGridViewHitTestType.Cell;
            }
            if (hit.ColumnIndex >= 0) info.Column = _grid.Columns[hit.ColumnIndex].Tag as GridColumn;
            return info;
        }

        internal void ShowFindPanel(bool show, string text)
        {
            _findPanel.Visible = show;
            if (_findBox.Text != text) _findBox.Text = text;
            if (show) _findBox.Focus();
        }

        /// <summary>DataGridView, сообщающий об окончании своей раскладки (Mono не поднимает для него событие Layout).</summary>
        sealed class AutoWidthGrid : DataGridView
        {
            internal Action LayoutDone;
            protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); LayoutDone?.Invoke(); }
        }

        /// <summary>Подвал: итоги колонок под их заголовками.</summary>
        sealed class FooterPanel : Panel
        {
            readonly GridControl _owner;
            public FooterPanel(GridControl owner) { _owner = owner; DoubleBuffered = true; BackColor = SystemColors.Control; }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                var view = _owner._mainView as ColumnView;
                if (view == null) return;
                DataGridView g = _owner._grid;
                foreach (DataGridViewColumn gc in g.Columns)
                {
                    if (!(gc.Tag is GridColumn c) || !gc.Visible) continue;
                    string text = view.GetSummaryText(c);
                    if (text.Length == 0) continue;
                    Rectangle r = g.GetColumnDisplayRectangle(gc.Index, false);
                    if (r.Width <= 0) continue;
                    var cell = new Rectangle(r.X + 1, 2, r.Width - 2, Height - 4);
                    e.Graphics.FillRectangle(SystemBrushes.Window, cell);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, cell);
                    TextRenderer.DrawText(e.Graphics, text, Font, cell, ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Right | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }

    /// <summary>
    /// Only a Margin is kept and no navigator is ever drawn, whereas DevExpress shows its embedded
    /// navigator under the rows when the grid's UseEmbeddedNavigator is set.
    /// </summary>
    public class GridEmbeddedNavigator
    {
        public Padding Margin { get; set; }
    }
}
