// Plain stand-in of DevExpress WinForms (see README): bar items shown as System.Windows.Forms tool strip items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; }
        public BarItem Item { get; }
    }

    /// <summary>Изображения элемента (индексы в коллекциях ленты или сами картинки).</summary>
    public class BarItemImageOptions
    {
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
    }

    /// <summary>Where a link is shown: inside a drop-down menu, on a tool/menu strip, on the status bar.</summary>
    internal enum BarPlace { Menu, Bar, Status }

    /// <summary>
    /// Команда ленты/меню. Each place that links it gets its own tool strip items (views);
    /// Caption and Visibility changes reach all of them.
    /// </summary>
    public class BarItem : Component
    {
        private string caption = string.Empty;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; UpdateViews(); LayoutOwners(); }
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public int ImageIndex
        {
            get { return ImageOptions.ImageIndex; }
            set { ImageOptions.ImageIndex = value; }
        }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; UpdateViews(); LayoutOwners(); }
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Возврат элемента в исходное состояние.</summary>
        public virtual void Reset() { }

        internal void RaiseItemClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        internal bool IsVisible { get { return visibility != BarItemVisibility.Never; } }

        /// <summary>Caption shown for a link; an item without caption shows the text its container gives.</summary>
        internal static string DisplayText(BarItemLink link)
        {
            string c = link.Item.Caption;
            if (c.Trim().Length == 0 && !string.IsNullOrEmpty(link.FallbackCaption)) return link.FallbackCaption;
            return c;
        }

        /// <summary>Создание элементов tool strip для одного места показа.</summary>
        internal virtual IEnumerable<ToolStripItem> CreateViews(BarItemLink link, BarPlace place)
        {
            ToolStripItem v;
            if (place == BarPlace.Menu) v = new ToolStripMenuItem();
            else v = new ToolStripButton();
            v.Text = DisplayText(link);
            if (ImageOptions.Image != null) v.Image = ImageOptions.Image;
            v.Click += (s, e) => RaiseItemClick(link);
            Track(v, link);
            yield return v;
        }

        protected internal void Track(ToolStripItem v, BarItemLink link)
        {
            v.Tag = link;
            SetAvailable(v);
            views.Add(v);
            v.Disposed += (s, e) => views.Remove(v);
        }

        internal IEnumerable<ToolStripItem> Views { get { return views.ToArray(); } }

        protected virtual void UpdateViews()
        {
            foreach (ToolStripItem v in Views)
            {
                BarItemLink link = v.Tag as BarItemLink;
                if (link != null) v.Text = DisplayText(link);
                SetAvailable(v);
            }
        }

        /// <summary>Shows or hides a view; Mono leaves the control of a hidden host item drawn, so it is hidden too.</summary>
        private void SetAvailable(ToolStripItem v)
        {
            v.Available = IsVisible;
            ToolStripControlHost host = v as ToolStripControlHost;
            if (host != null && host.Control != null) host.Control.Visible = IsVisible;
        }

        /// <summary>Lays the strips out again (Mono does not when an item is shown or hidden).</summary>
        protected void LayoutOwners()
        {
            foreach (ToolStripItem v in Views)
                if (v.Owner != null) v.Owner.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (ToolStripItem v in Views) v.Dispose();
            base.Dispose(disposing);
        }
    }

    public class BarButtonItem : BarItem { }

    /// <summary>Надпись (в строке состояния — ToolStripStatusLabel).</summary>
    public class BarStaticItem : BarItem
    {
        internal override IEnumerable<ToolStripItem> CreateViews(BarItemLink link, BarPlace place)
        {
            ToolStripItem v = place == BarPlace.Status ? new ToolStripStatusLabel() : new ToolStripLabel();
            v.Text = DisplayText(link);
            v.Click += (s, e) => RaiseItemClick(link);
            Track(v, link);
            yield return v;
        }
    }

    /// <summary>Подменю: его ссылки (LinksPersistInfo) — пункты выпадающего списка.</summary>
    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override IEnumerable<ToolStripItem> CreateViews(BarItemLink link, BarPlace place)
        {
            ToolStripDropDownItem v = place == BarPlace.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.Text = DisplayText(link);
            if (ImageOptions.Image != null) v.Image = ImageOptions.Image;
            List<BarItemLink> links = new List<BarItemLink>();
            foreach (LinkPersistInfo info in LinksPersistInfo)
                links.Add(new BarItemLink(info.Item, info.BeginGroup));
            BarItemLinkCollection.FillMenu(v.DropDownItems, links);
            Track(v, link);
            yield return v;
        }
    }

    /// <summary>Ссылка на элемент в контейнере (группа ленты, меню, строка состояния).</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        internal string FallbackCaption { get; set; }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        /// <summary>Raised after a link is added, so the owner can show it at once.</summary>
        internal event Action<BarItemLink> Added;
        /// <summary>Counts changes of all link collections (menus rebuild when it moves).</summary>
        internal static int Version;

        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = new BarItemLink(item, beginGroup);
            links.Add(link);
            Version++;
            Added?.Invoke(link);
            return link;
        }
        public int Count { get { return links.Count; } }
        public BarItemLink this[int index] { get { return links[index]; } }
        public IEnumerator<BarItemLink> GetEnumerator() { return links.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return links.GetEnumerator(); }

        /// <summary>
        /// Removes and disposes the items with their sub-menus (Mono's finalizer of a hosted
        /// control that was never disposed fails, so nothing is left to it).
        /// </summary>
        internal static void Clear(ToolStripItemCollection items)
        {
            ToolStripItem[] old = new ToolStripItem[items.Count];
            items.CopyTo(old, 0);
            items.Clear();
            foreach (ToolStripItem v in old)
            {
                ToolStripDropDownItem d = v as ToolStripDropDownItem;
                if (d != null && d.HasDropDownItems) Clear(d.DropDownItems);
                v.Dispose();
            }
        }

        /// <summary>Пункты меню по ссылкам; BeginGroup ставит разделитель.</summary>
        internal static void FillMenu(ToolStripItemCollection target, IEnumerable<BarItemLink> links)
        {
            bool first = true;
            foreach (BarItemLink link in links)
            {
                if (link.Item == null) continue;
                if (link.BeginGroup && !first) target.Add(new ToolStripSeparator());
                foreach (ToolStripItem v in link.Item.CreateViews(link, BarPlace.Menu)) target.Add(v);
                first = false;
            }
        }
    }

    /// <summary>Сохраняемая дизайнером ссылка подменю.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class LinksInfo : IEnumerable<LinkPersistInfo>
    {
        private readonly List<LinkPersistInfo> list = new List<LinkPersistInfo>();
        public void Add(LinkPersistInfo info) { list.Add(info); BarItemLinkCollection.Version++; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (LinkPersistInfo i in infos) Add(i); }
        public int Count { get { return list.Count; } }
        public IEnumerator<LinkPersistInfo> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
