// Plain stand-in of DevExpress WinForms (see README): DevExpress.XtraTab on TabControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The prevPage argument is ignored and these arguments have no PrevPage property, unlike
        /// DevExpress, whose TabPageChangedEventArgs also reports the previously selected page as
        /// PrevPage.
        /// </summary>
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>Вкладки; скрытая (PageVisible = false) вкладка снимается с TabControl и возвращается на своё место.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        readonly List<XtraTabPage> allPages = new List<XtraTabPage>();
        XtraTabPage lastPage;
        int hiding;
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && TabPages.Contains(value)) SelectedTab = value; }
        }
        public int SelectedTabPageIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage p && !allPages.Contains(p))
            {
                allPages.Add(p);
                p.Owner = this;
                if (!p.PageVisible) BeginInvokeOrNow(() => UpdatePage(p));
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (hiding == 0 && e.Control is XtraTabPage p) { allPages.Remove(p); p.Owner = null; }
        }

        void BeginInvokeOrNow(Action a) { if (IsHandleCreated) BeginInvoke(a); else a(); }

        /// <summary>Показывает или снимает вкладку по её PageVisible.</summary>
        internal void UpdatePage(XtraTabPage page)
        {
            hiding++;
            try
            {
                bool shown = TabPages.Contains(page);
                if (!page.PageVisible && shown) TabPages.Remove(page);
                else if (page.PageVisible && !shown)
                {
                    int pos = 0;
                    foreach (var p in allPages) { if (p == page) break; if (TabPages.Contains(p)) pos++; }
                    TabPages.Insert(pos, page);
                }
            }
            finally { hiding--; }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.TabPage is XtraTabPage p && !p.PageEnabled) e.Cancel = true;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var prev = lastPage;
            lastPage = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, lastPage));
        }

        public void BeginInit() { }
        public void EndInit() { lastPage = SelectedTabPage; }
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true, pageEnabled = true;
        internal XtraTabControl Owner;

        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public bool PageVisible
        {
            get { return pageVisible; }
            set { if (pageVisible == value) return; pageVisible = value; Owner?.UpdatePage(this); }
        }
        public bool PageEnabled
        {
            get { return pageEnabled; }
            set { pageEnabled = value; foreach (Control c in Controls) c.Enabled = value; }
        }
    }
}
