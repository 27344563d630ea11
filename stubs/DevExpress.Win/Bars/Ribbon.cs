// Plain stand-in of DevExpress WinForms (see README): the ribbon shown as a menu strip, its status bar as a status strip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013 }

    /// <summary>
    /// Лента: each page is a top-level menu whose entries are the items of its groups (groups
    /// parted by separators, a BarSubItem is a sub-menu); the page-header items follow the pages
    /// on the same strip as real editors.
    /// </summary>
    public class RibbonControl : MenuStrip, ISupportInitialize
    {
        private bool initializing;
        private int builtVersion = -1;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Pages = new RibbonPageCollection(Rebuild);
            PageHeaderItemLinks.Added += link => Rebuild();
        }

        public new RibbonBarItemCollection Items { get; } = new RibbonBarItemCollection();
        public RibbonPageCollection Pages { get; }
        /// <summary>
        /// Setting SelectedPage selects nothing in this stub, since each page is only a top-level
        /// menu. In DevExpress, setting it switches the page the ribbon shows.
        /// </summary>
        public RibbonPage SelectedPage { get; set; }
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public BarEditItem SearchEditItem { get; } = new BarEditItem();
        public object ApplicationButtonDropDownControl { get; set; }
        public string ApplicationButtonText { get; set; }
        public string ApplicationDocumentCaption { get; set; }
        /// <summary>
        /// RibbonStyle is only stored, so the strip keeps the plain Windows Forms look. DevExpress
        /// changes how the ribbon is painted by this style.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }

        /// <summary>The designer's ribbon height is not kept: the strip is as high as its items.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, Math.Min(height, GetPreferredSize(Size.Empty).Height), specified);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) BarItemLinkCollection.Clear(base.Items);
            base.Dispose(disposing);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (builtVersion != BarItemLinkCollection.Version) Rebuild();
        }

        /// <summary>Пересоздание меню страниц и редакторов заголовка.</summary>
        private void Rebuild()
        {
            if (initializing) return;
            builtVersion = BarItemLinkCollection.Version;
            BarItemLinkCollection.Clear(base.Items);
            foreach (RibbonPage page in Pages)
            {
                RibbonPage p = page;
                ToolStripMenuItem menu = new ToolStripMenuItem(page.Text) { Tag = page };
                int version = FillPage(menu, p);
                // In this stub, a page's menu is filled when the ribbon rebuilds and filled again
                // on opening if any gallery, group or link collection has raised the shared
                // Version since. This way items added to groups after EndInit still appear in the
                // menu.
                menu.DropDownOpening += (s, e) =>
                {
                    if (version != BarItemLinkCollection.Version) version = FillPage(menu, p);
                };
                base.Items.Add(menu);
            }
            bool first = true;
            foreach (BarItemLink link in PageHeaderItemLinks)
            {
                // nothing to collapse in a menu strip
                if (link.Item == null || link.Item == ExpandCollapseItem) continue;
                if (first) base.Items.Add(new ToolStripSeparator());
                first = false;
                foreach (ToolStripItem v in link.Item.CreateViews(link, BarPlace.Bar)) base.Items.Add(v);
            }
        }

        private static int FillPage(ToolStripMenuItem menu, RibbonPage page)
        {
            BarItemLinkCollection.Clear(menu.DropDownItems);
            List<BarItemLink> links = new List<BarItemLink>();
            foreach (RibbonPageGroup group in page.Groups)
            {
                bool first = true;
                foreach (BarItemLink link in group.ItemLinks)
                {
                    // a group starts a new section; an item without caption shows its group's text
                    links.Add(new BarItemLink(link.Item, first || link.BeginGroup) { FallbackCaption = group.Text });
                    first = false;
                }
            }
            BarItemLinkCollection.FillMenu(menu.DropDownItems, links);
            return BarItemLinkCollection.Version;
        }
    }

    public class RibbonBarItemCollection : IEnumerable<BarItem>
    {
        private readonly List<BarItem> list = new List<BarItem>();
        public void Add(BarItem item) { list.Add(item); }
        public void AddRange(BarItem[] items) { list.AddRange(items); }
        public int Count { get { return list.Count; } }
        public BarItem this[int index] { get { return list[index]; } }
        public IEnumerator<BarItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class RibbonPage
    {
        public string Name { get; set; }
        public string Text { get; set; } = string.Empty;
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public class RibbonPageCollection : IEnumerable<RibbonPage>
    {
        private readonly List<RibbonPage> list = new List<RibbonPage>();
        private readonly Action changed;
        internal RibbonPageCollection(Action changed) { this.changed = changed; }
        public void Add(RibbonPage page) { list.Add(page); changed(); }
        public void AddRange(RibbonPage[] pages) { list.AddRange(pages); changed(); }
        public int Count { get { return list.Count; } }
        public RibbonPage this[int index] { get { return list[index]; } }
        public IEnumerator<RibbonPage> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class RibbonPageGroup
    {
        public string Name { get; set; }
        public string Text { get; set; } = string.Empty;
        /// <summary>
        /// ShowCaptionButton is only stored, and no group here gets a caption button. DevExpress
        /// draws that button in the group's caption when this is true.
        /// </summary>
        public bool ShowCaptionButton { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageGroupCollection : IEnumerable<RibbonPageGroup>
    {
        private readonly List<RibbonPageGroup> list = new List<RibbonPageGroup>();
        public void Add(RibbonPageGroup group) { list.Add(group); BarItemLinkCollection.Version++; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) Add(g); }
        public int Count { get { return list.Count; } }
        public RibbonPageGroup this[int index] { get { return list[index]; } }
        public IEnumerator<RibbonPageGroup> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>Строка состояния ленты: its item links are status strip items.</summary>
    public class RibbonStatusBar : StatusStrip
    {
        private bool filler;

        public RibbonStatusBar()
        {
            ItemLinks.Added += link =>
            {
                // a spring label pushes right-aligned items (the progress) to the right edge
                if (link.Item.Alignment == BarItemLinkAlignment.Right && !filler)
                {
                    Items.Add(new ToolStripStatusLabel { Spring = true });
                    filler = true;
                }
                foreach (ToolStripItem v in link.Item.CreateViews(link, BarPlace.Status)) Items.Add(v);
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) BarItemLinkCollection.Clear(Items);
            base.Dispose(disposing);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
    }

    /// <summary>Меню кнопки приложения; in this stand-in it has no entries and is not shown.</summary>
    public class ApplicationMenu : Component, ISupportInitialize
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) { container?.Add(this); }
        public string Name { get; set; }
        public RibbonControl Ribbon { get; set; }
        public bool ShowRightPane { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    // marks the namespace, which Form1 imports
    internal static class NamespaceMarker { }
}
