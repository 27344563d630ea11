// Plain stand-in of DevExpress WinForms (see README): repository items (editor properties) and DevExpress.XtraEditors.Mask.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Свойства редактора; общие для редактора на форме, колонки сетки и элемента ленты.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        public event EventHandler PropertiesChanged;
        public event EventHandler EditValueChanged;

        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public BorderStyles BorderStyle { get; set; }

        /// <summary>
        /// BeginInit does nothing in this stub. Setters such as ReadOnly or MaxLength therefore
        /// raise PropertiesChanged at once, even inside a BeginInit/EndInit pair, and EndInit then
        /// raises it once more. DevExpress holds these notifications until EndInit.
        /// </summary>
        public virtual void BeginInit() { }
        public virtual void EndInit() { OnPropertiesChanged(); }

        protected internal void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }
        protected internal void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get; set; }
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => { ButtonsChanged?.Invoke(this, EventArgs.Empty); OnPropertiesChanged(); };
        }
        /// <summary>Состав или вид кнопок изменён.</summary>
        public event EventHandler ButtonsChanged;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }

        protected internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
        protected internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public event OpenLinkEventHandler OpenLink;
        protected internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) { OpenLink?.Invoke(sender, e); }
    }

    /// <summary>Свойства ComboBoxEdit: Items хранят объекты.</summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public RepositoryItemComboBox()
        {
            Items = CreateItems();
            Items.CollectionChanged += (s, e) => ItemsChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>Состав Items изменён.</summary>
        public event EventHandler ItemsChanged;
        protected virtual ComboBoxItemCollection CreateItems() { return new ComboBoxItemCollection(); }
        public ComboBoxItemCollection Items { get; private set; }
        public int DropDownRows { get; set; } = 7;

        protected internal void RaiseSelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIndexChanged?.Invoke(sender, e);
            SelectedValueChanged?.Invoke(sender, e);
        }
    }

    /// <summary>Свойства ImageComboBoxEdit: EditValue — Value выбранного элемента.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        protected override ComboBoxItemCollection CreateItems() { return new ImageComboBoxItemCollection(); }
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        public object SmallImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    /// <summary>Свойства DateEdit (формат по умолчанию dd.MM.yyyy).</summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();

        /// <summary>Формат показа даты.</summary>
        public string DateFormat
        {
            get
            {
                if (!string.IsNullOrEmpty(DisplayFormat.FormatString)) return DisplayFormat.FormatString;
                if (!string.IsNullOrEmpty(Mask.EditMask) && Mask.EditMask.Length > 1) return Mask.EditMask;
                return "dd.MM.yyyy";
            }
        }
    }

    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public event EventHandler SelectedIndexChanged;
        protected internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { SelectedIndexChanged?.Invoke(sender, e); }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100, step = 10;
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public int Step { get { return step; } set { step = value; OnPropertiesChanged(); } }
        public bool ShowTitle { get; set; }
    }

    /// <summary>Набор свойств редакторов сетки или ленты.</summary>
    public class RepositoryItemCollection : IEnumerable
    {
        readonly List<RepositoryItem> list = new List<RepositoryItem>();
        public int Count { get { return list.Count; } }
        public RepositoryItem this[int index] { get { return list[index]; } }
        public RepositoryItem this[string name] { get { return list.Find(r => r.Name == name); } }
        public int Add(RepositoryItem item) { list.Add(item); return list.Count - 1; }
        public void AddRange(RepositoryItem[] items) { list.AddRange(items); }
        public void Remove(RepositoryItem item) { list.Remove(item); }
        public void Clear() { list.Clear(); }
        public bool Contains(RepositoryItem item) { return list.Contains(item); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

        /// <summary>Новые свойства редактора по его имени ("ImageComboBoxEdit", "ComboBoxEdit"...).</summary>
        public RepositoryItem Add(string editorName)
        {
            RepositoryItem item = CreateRepositoryItem(editorName);
            if (item == null) return null;
            Add(item);
            return item;
        }

        /// <summary>
        /// Only the names listed here are known. Any other editor name DevExpress registers, such
        /// as SpinEdit or LookUpEdit, gives null in this stub, and the Add overload above then adds
        /// nothing to the list.
        /// </summary>
        public static RepositoryItem CreateRepositoryItem(string editorName)
        {
            switch (editorName)
            {
                case "TextEdit": return new RepositoryItemTextEdit();
                case "MemoEdit": return new RepositoryItemMemoEdit();
                case "ButtonEdit": return new RepositoryItemButtonEdit();
                case "HyperLinkEdit": return new RepositoryItemHyperLinkEdit();
                case "ComboBoxEdit": return new RepositoryItemComboBox();
                case "ImageComboBoxEdit": return new RepositoryItemImageComboBox();
                case "DateEdit": return new RepositoryItemDateEdit();
                case "TimeEdit": return new RepositoryItemTimeEdit();
                case "CalcEdit": return new RepositoryItemCalcEdit();
                case "CheckEdit": return new RepositoryItemCheckEdit();
                case "RadioGroup": return new RepositoryItemRadioGroup();
                case "ProgressBar": case "ProgressBarControl": return new RepositoryItemProgressBar();
                default: return null;
            }
        }
    }
}
