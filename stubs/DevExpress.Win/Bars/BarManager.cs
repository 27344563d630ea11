// Plain stand-in of DevExpress WinForms (see README): bar manager and popup menu on a ContextMenuStrip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Менеджер панелей: держит форму и картинки; панелей в этой замене нет.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public Control Form { get; set; }
        public object Images { get; set; }
        public int MaxItemId { get; set; }
        public BarDockControls DockControls { get; } = new BarDockControls();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Место стыковки панелей (пустая полоса).</summary>
    public class BarDockControl : Control { }

    public class BarDockControls : IEnumerable<BarDockControl>
    {
        private readonly List<BarDockControl> list = new List<BarDockControl>();
        public void Add(BarDockControl control) { list.Add(control); }
        public int Count { get { return list.Count; } }
        public IEnumerator<BarDockControl> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>
    /// Всплывающее меню: a ContextMenuStrip whose entries are its ItemLinks; a click on an entry
    /// raises the item's ItemClick.
    /// </summary>
    public class PopupMenu : ContextMenuStrip
    {
        public PopupMenu() { ItemLinks.Added += AddView; }
        public PopupMenu(BarManager manager) : this() { }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        protected override void Dispose(bool disposing)
        {
            if (disposing) BarItemLinkCollection.Clear(Items);
            base.Dispose(disposing);
        }

        private void AddView(BarItemLink link)
        {
            if (link.BeginGroup && Items.Count > 0) Items.Add(new ToolStripSeparator());
            BarItemLinkCollection.FillMenu(Items, new[] { link });
        }
    }
}
