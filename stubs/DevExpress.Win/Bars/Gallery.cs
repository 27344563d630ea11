// Plain stand-in of DevExpress WinForms (see README): the ribbon gallery shown as a sub-menu, and the skin gallery helper.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    /// <summary>Галерея на ленте: a sub-menu of its gallery items; a click raises GalleryItemClick.</summary>
    public class RibbonGalleryBarItem : BarItem
    {
        public InRibbonGallery Gallery { get; } = new InRibbonGallery();

        public event GalleryItemClickEventHandler GalleryItemClick;

        internal override IEnumerable<ToolStripItem> CreateViews(BarItemLink link, BarPlace place)
        {
            ToolStripDropDownItem v = place == BarPlace.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.Text = DisplayText(link);
            foreach (GalleryItemGroup group in Gallery.Groups)
                foreach (GalleryItem item in group.Items)
                {
                    GalleryItem gi = item;
                    v.DropDownItems.Add(gi.Caption, null, (s, e) => GalleryItemClick?.Invoke(this, new GalleryItemClickEventArgs(gi)));
                }
            Track(v, link);
            yield return v;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }

    /// <summary>Галерея: группы элементов и настройки вида, которые задаёт дизайнер.</summary>
    public class InRibbonGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public GalleryAppearances Appearance { get; } = new GalleryAppearances();
        public bool AllowHoverImages { get; set; }
        public bool FixedHoverImageSize { get; set; }
        /// <summary>
        /// ColumnCount, RowCount, ImageSize, the hover-image flags and ItemImageLocation are only
        /// stored in this stub and nothing reads them, because the items are listed as plain
        /// sub-menu captions. DevExpress lays out its gallery grid and item images from these
        /// settings.
        /// </summary>
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ImageSize { get; set; }
        public Locations ItemImageLocation { get; set; }
    }

    public class GalleryAppearances
    {
        public StateAppearances ItemCaptionAppearance { get; } = new StateAppearances();
    }

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class GalleryItem
    {
        public GalleryItem() { }
        public GalleryItem(string caption, object tag) { Caption = caption; Tag = tag; }
        public string Caption { get; set; } = string.Empty;
        public object Tag { get; set; }
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; } = string.Empty;
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }

    public class GalleryItemCollection : IEnumerable<GalleryItem>
    {
        private readonly List<GalleryItem> list = new List<GalleryItem>();
        public void Add(GalleryItem item) { list.Add(item); BarItemLinkCollection.Version++; }
        public void Clear() { list.Clear(); BarItemLinkCollection.Version++; }
        public int Count { get { return list.Count; } }
        public GalleryItem this[int index] { get { return list[index]; } }
        public IEnumerator<GalleryItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class GalleryItemGroupCollection : IEnumerable<GalleryItemGroup>
    {
        private readonly List<GalleryItemGroup> list = new List<GalleryItemGroup>();
        public void Add(GalleryItemGroup group) { list.Add(group); BarItemLinkCollection.Version++; }
        public void Clear() { list.Clear(); BarItemLinkCollection.Version++; }
        public int Count { get { return list.Count; } }
        public GalleryItemGroup this[int index] { get { return list[index]; } }
        public IEnumerator<GalleryItemGroup> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    /// <summary>Заполнение галереи тем.</summary>
    public static class SkinHelper
    {
        /// <summary>
        /// Fills the gallery with the skins this stand-in has: it draws with the plain Windows
        /// Forms look only, so there is one, "Default". A chosen item's Tag is the skin name,
        /// which becomes the default look-and-feel's skin.
        /// </summary>
        public static void InitSkinGallery(RibbonGalleryBarItem galleryItem, bool customSkins)
        {
            galleryItem.Gallery.Groups.Clear();
            GalleryItemGroup group = new GalleryItemGroup { Caption = "Skins" };
            foreach (string skin in new[] { "Default" })
                group.Items.Add(new GalleryItem(skin, skin));
            galleryItem.Gallery.Groups.Add(group);
            galleryItem.GalleryItemClick += (s, e) => UserLookAndFeel.Default.SetSkinStyle(e.Item.Tag as string);
        }
    }
}
