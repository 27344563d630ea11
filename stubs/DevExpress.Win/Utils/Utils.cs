// Plain stand-in of DevExpress WinForms (see README): DevExpress.Utils helpers (appearance, formats, image collections).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum Locations { Default, Left, Top, Right, Bottom }

    /// <summary>Формат вывода значения (FormatType + FormatString).</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public bool IsEmpty { get { return FormatType == FormatType.None && string.IsNullOrEmpty(FormatString); } }

        /// <summary>Текст значения по формату; без формата — ToString().</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (!string.IsNullOrEmpty(FormatString))
            {
                try
                {
                    if (FormatString.Contains("{")) return string.Format(FormatString, value);
                    if (value is IFormattable f) return f.ToString(FormatString, CultureInfo.CurrentCulture);
                }
                catch (FormatException) { }
            }
            return value.ToString();
        }
    }

    /// <summary>Клавиатурное сокращение.</summary>
    public class KeyShortcut
    {
        public KeyShortcut() : this(Keys.None) { }
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
        public override string ToString() { return Key == Keys.None ? "" : Key.ToString(); }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Оформление (цвета, шрифт, выравнивание); владелец применяет его через Changed.</summary>
    public class AppearanceObject
    {
        Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty;
        Font font;
        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; OnChanged(); } }

        /// <summary>Переносит заданные цвета и шрифт на элемент управления.</summary>
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            if (!backColor.IsEmpty) c.BackColor = backColor;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (font != null) c.Font = font;
        }

        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>Набор изображений дизайнера; ImageStream из ресурсов — пустой заменитель.</summary>
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer() { }
    }

    /// <summary>Список изображений с ключами (Images.SetKeyName).</summary>
    public class ImageCollectionImages : System.Collections.IEnumerable
    {
        readonly List<Image> images = new List<Image>();
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public int Count { get { return images.Count; } }
        public Image this[int index] { get { return index >= 0 && index < images.Count ? images[index] : null; } }
        public void Add(Image image) { images.Add(image); }
        /// <summary>Имя изображения; при пустом заменителе ImageStream изображений нет, имя просто запоминается.</summary>
        public void SetKeyName(int index, string name) { keys[index] = name; }
        public System.Collections.IEnumerator GetEnumerator() { return images.GetEnumerator(); }
    }

    /// <summary>Коллекция изображений (ImageList редакторов и кнопок).</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        ImageCollectionStreamer stream;
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>
        /// Setting ImageStream only stores the streamer and puts no images into Images, unlike
        /// DevExpress, where the designer-serialized stream is loaded into the collection. So a
        /// collection filled only through ImageStream stays empty here, and GetImage or ToImageList
        /// find nothing in it.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get { return stream; } set { stream = value; } }

        /// <summary>ImageList WinForms с теми же изображениями (для кнопок и вкладок).</summary>
        public ImageList ToImageList()
        {
            var il = new ImageList { ImageSize = ImageSize, ColorDepth = ColorDepth.Depth32Bit };
            foreach (Image i in Images) if (i != null) il.Images.Add(i);
            return il;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Изображение из ImageList (ImageCollection, ImageList) по индексу.</summary>
    public static class ImageCollectionHelper
    {
        public static Image GetImage(object images, int index)
        {
            if (index < 0) return null;
            if (images is ImageCollection ic) return ic.Images[index];
            if (images is ImageList il && index < il.Images.Count) return il.Images[index];
            return null;
        }
    }
}
