// Plain stand-in of DevExpress WinForms (see README): DevExpress.XtraEditors.Controls (buttons, items, event args).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, Delete, OK, Close, Right, Left, Up, Down, Plus, Minus, Redo, Undo, Search, Clear, Separator }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
        public ImageLocation Location { get; set; }
    }

    /// <summary>Кнопка редактора (ButtonEdit, ComboBoxEdit...).</summary>
    public class EditorButton
    {
        ButtonPredefines kind;
        string caption = "";
        bool enabled = true, visible = true;
        int width = -1;
        internal EditorButtonCollection Collection;
        internal event EventHandler Changed;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { this.kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
        {
            // Only kind, caption, width, enabled, visible, image options, appearance, tool tip and
            // tag are kept. In this stub isLeft, shortcut, the hovered, pressed and disabled
            // appearances, superTip and toolTipAnchor are ignored, while DevExpress stores each of
            // them on the button.
            this.kind = kind; this.caption = caption ?? ""; this.width = width; this.enabled = enabled; this.visible = visible;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            if (appearance != null) Appearance = appearance;
            ToolTip = toolTip; Tag = tag;
        }

        public ButtonPredefines Kind { get { return kind; } set { kind = value; OnChanged(); } }
        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
        public int Width { get { return width; } set { width = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public SerializableAppearanceObject Appearance { get; set; } = new SerializableAppearanceObject();
        /// <summary>Позиция кнопки в коллекции Buttons.</summary>
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }

        /// <summary>Надпись на кнопке-заменителе.</summary>
        public string DisplayText
        {
            get
            {
                // Without a caption, the stub shows a text character chosen by the button kind in
                // place of the skinned glyph image that DevExpress draws.
                if (!string.IsNullOrEmpty(caption)) return caption;
                switch (kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "▼";
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "✕";
                    case ButtonPredefines.OK: return "✓";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "−";
                    case ButtonPredefines.Up: return "▲";
                    case ButtonPredefines.Left: return "◄";
                    case ButtonPredefines.Right: return "►";
                    case ButtonPredefines.Search: return "?";
                    default: return "…";
                }
            }
        }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class EditorButtonCollection : IEnumerable
    {
        readonly List<EditorButton> list = new List<EditorButton>();
        public event EventHandler CollectionChanged;

        public int Count { get { return list.Count; } }
        public EditorButton this[int index] { get { return list[index]; } }
        public int IndexOf(EditorButton b) { return list.IndexOf(b); }
        public int Add(EditorButton b) { Attach(b); list.Add(b); OnChanged(); return list.Count - 1; }
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) { Attach(b); list.Add(b); } OnChanged(); }
        public void Insert(int index, EditorButton b) { Attach(b); list.Insert(index, b); OnChanged(); }
        public void Remove(EditorButton b) { if (list.Remove(b)) { b.Changed -= ItemChanged; OnChanged(); } }
        public void RemoveAt(int index) { Remove(list[index]); }
        public void Clear() { foreach (var b in list) b.Changed -= ItemChanged; list.Clear(); OnChanged(); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

        void Attach(EditorButton b) { b.Collection = this; b.Changed += ItemChanged; }
        void ItemChanged(object sender, EventArgs e) { OnChanged(); }
        void OnChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object link) { EditValue = link; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    /// <summary>Элемент ComboBoxEdit; в Items хранится его Value.</summary>
    public class ComboBoxItem
    {
        public ComboBoxItem() { }
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Value == null ? "" : Value.ToString(); }
    }

    /// <summary>Элементы ComboBoxEdit: объекты; ComboBoxItem(obj) хранится и читается как obj.</summary>
    public class ComboBoxItemCollection : IList
    {
        protected readonly List<object> list = new List<object>();
        public event EventHandler CollectionChanged;

        protected virtual object Normalize(object item)
        {
            // The exact type check means a subclass such as ImageComboBoxItem is stored whole
            // rather than unwrapped to its Value. ImageComboBoxItemCollection overrides this
            // method to wrap every non-null value in an ImageComboBoxItem.
            return item != null && item.GetType() == typeof(ComboBoxItem) ? ((ComboBoxItem)item).Value : item;
        }

        public int Count { get { return list.Count; } }
        public object this[int index] { get { return list[index]; } set { list[index] = Normalize(value); OnChanged(); } }
        public int Add(object item) { list.Add(Normalize(item)); OnChanged(); return list.Count - 1; }
        public void AddRange(IEnumerable items)
        {
            if (items == null) return;
            foreach (object o in items) list.Add(Normalize(o));
            OnChanged();
        }
        public void Insert(int index, object item) { list.Insert(index, Normalize(item)); OnChanged(); }
        public void Remove(object item) { if (list.Remove(Normalize(item))) OnChanged(); }
        public void RemoveAt(int index) { list.RemoveAt(index); OnChanged(); }
        public void Clear() { list.Clear(); OnChanged(); }
        public bool Contains(object item) { return IndexOf(item) >= 0; }
        public virtual int IndexOf(object item)
        {
            item = Normalize(item);
            for (int i = 0; i < list.Count; i++) if (Equals(list[i], item)) return i;
            return -1;
        }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

        protected void OnChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }

        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        object ICollection.SyncRoot { get { return list; } }
        bool ICollection.IsSynchronized { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
    }

    /// <summary>Элемент ImageComboBoxEdit: текст, значение (EditValue) и индекс картинки.</summary>
    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) : this(value == null ? "" : value.ToString(), value, -1) { }
        public ImageComboBoxItem(object value, int imageIndex) : this(value == null ? "" : value.ToString(), value, imageIndex) { }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description; Value = value; ImageIndex = imageIndex;
        }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() { return Description ?? base.ToString(); }
    }

    /// <summary>Элементы ImageComboBoxEdit (хранятся как ImageComboBoxItem).</summary>
    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        protected override object Normalize(object item)
        {
            return item == null || item is ImageComboBoxItem ? item : new ImageComboBoxItem(item);
        }
        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)list[index]; } set { base[index] = value; } }
        public void AddRange(ImageComboBoxItem[] items) { base.AddRange(items); }
        /// <summary>Элемент, значение которого равно value.</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            int i = IndexOfValue(value);
            return i < 0 ? null : this[i];
        }
        public int IndexOfValue(object value)
        {
            for (int i = 0; i < list.Count; i++) if (ValueEquals(((ImageComboBoxItem)list[i]).Value, value)) return i;
            return -1;
        }
        public override int IndexOf(object item)
        {
            if (item is ImageComboBoxItem) return list.IndexOf(item);
            return IndexOfValue(item);
        }

        internal static bool ValueEquals(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch { return false; }
            }
            return false;
        }
    }

    /// <summary>Вариант RadioGroup.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() { return Description; }
    }

    public class RadioGroupItemCollection : IEnumerable
    {
        readonly List<RadioGroupItem> list = new List<RadioGroupItem>();
        public event EventHandler CollectionChanged;
        public int Count { get { return list.Count; } }
        public RadioGroupItem this[int index] { get { return list[index]; } }
        public int Add(RadioGroupItem item) { list.Add(item); OnChanged(); return list.Count - 1; }
        public void AddRange(RadioGroupItem[] items) { list.AddRange(items); OnChanged(); }
        public void Clear() { list.Clear(); OnChanged(); }
        public int IndexOf(RadioGroupItem item) { return list.IndexOf(item); }
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < list.Count; i++) if (Equals(list[i].Value, value)) return i;
            return -1;
        }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        void OnChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
}
