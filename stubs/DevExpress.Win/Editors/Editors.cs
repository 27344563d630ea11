// Plain stand-in of DevExpress WinForms (see README): value editors (TextEdit, ButtonEdit, ComboBoxEdit, DateEdit ...).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Основа редакторов: значение EditValue, свойства Properties.</summary>
    public class BaseEdit : Control, ISupportInitialize
    {
        static readonly ToolTip toolTips = new ToolTip();
        readonly RepositoryItem properties;
        protected object editValue;
        string toolTip;
        public event EventHandler EditValueChanged;

        public BaseEdit() : this(null) { }
        protected BaseEdit(RepositoryItem item)
        {
            properties = item ?? CreateProperties();
            properties.PropertiesChanged += (s, e) => { if (!IsDisposed) OnPropertiesChanged(); };
            properties.Appearance.Changed += (s, e) => { if (!IsDisposed) OnPropertiesChanged(); };
            SetStyle(ControlStyles.Selectable | ControlStyles.ContainerControl, true);
        }

        protected virtual RepositoryItem CreateProperties() { return new RepositoryItem(); }
        protected virtual void OnPropertiesChanged() { }
        public RepositoryItem Properties { get { return properties; } }

        /// <summary>Значение редактора.</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value) && (value == null || editValue == null || value.GetType() == editValue.GetType())) return;
                editValue = value;
                UpdateDisplay();
                OnEditValueChanged();
            }
        }

        /// <summary>Значение изменено пользователем (без перерисовки текста).</summary>
        protected void SetEditValueFromUser(object value)
        {
            if (Equals(editValue, value)) return;
            editValue = value;
            IsModified = true;
            OnEditValueChanged();
        }

        protected virtual void UpdateDisplay() { }
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        public bool IsModified { get; set; }
        public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }
        public string ToolTip { get { return toolTip; } set { toolTip = value; toolTips.SetToolTip(this, value); } }
        /// <summary>
        /// ShowToolTips is stored but never read in this stub, so a ToolTip set above is shown even
        /// when it is false, whereas DevExpress shows no tooltip for the editor when ShowToolTips
        /// is false.
        /// </summary>
        public bool ShowToolTips { get; set; } = true;

        public virtual void BeginInit() { }
        public virtual void EndInit() { OnPropertiesChanged(); }
        protected override Size DefaultSize { get { return new Size(100, 20); } }

        /// <summary>Передаёт события клавиатуры и мыши вложенного элемента редактору.</summary>
        protected void Forward(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
        }
    }

    /// <summary>Поле ввода редактора (TextBox).</summary>
    public class TextBoxMaskBox : TextBox
    {
        public int MaskBoxSelectionStart { get { return SelectionStart; } set { SelectionStart = value; } }
        public int MaskBoxSelectionLength { get { return SelectionLength; } set { SelectionLength = value; } }
    }

    /// <summary>Текстовый редактор: EditValue ⇄ Text.</summary>
    public class TextEdit : BaseEdit
    {
        protected readonly TextBoxMaskBox box = new TextBoxMaskBox();
        protected int updating;

        public TextEdit() : this(null) { }
        public TextEdit(RepositoryItem item) : base(item)
        {
            box.TextChanged += Box_TextChanged;
            box.Leave += (s, e) => { if (FormatOnLeave) UpdateDisplay(); };
            Forward(box);
            Controls.Add(box);
            OnPropertiesChanged();
        }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        public TextBoxMaskBox MaskBox { get { return box; } }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value ?? ""; }
        }


        /// <summary>Текст редактора для значения.</summary>
        protected virtual string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            return Properties.DisplayFormat.IsEmpty ? value.ToString() : Properties.DisplayFormat.GetDisplayText(value);
        }
        /// <summary>Значение для введённого текста.</summary>
        protected virtual object ParseText(string text) { return text; }
        protected virtual bool FormatOnLeave { get { return false; } }

        protected override void UpdateDisplay()
        {
            updating++;
            try { box.Text = FormatValue(editValue); }
            finally { updating--; }
        }

        void Box_TextChanged(object sender, EventArgs e)
        {
            if (updating == 0) SetEditValueFromUser(ParseText(box.Text));
            OnTextChanged(e);
        }

        protected virtual bool TextReadOnly { get { return Properties.ReadOnly; } }

        protected override void OnPropertiesChanged()
        {
            if (box == null) return;
            box.ReadOnly = TextReadOnly;
            if (box.ReadOnly && !Properties.ReadOnly) box.BackColor = SystemColors.Window;
            else if (!box.ReadOnly) box.ResetBackColor();
            // Properties.Mask is not applied to the text box in this stub, so typed input is not
            // limited by any edit mask as it is in DevExpress; only CalcEdit reads the mask, and
            // only as a display format.
            box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            if (Properties.PasswordChar != '\0') box.PasswordChar = Properties.PasswordChar;
            box.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
            box.CharacterCasing = Properties.CharacterCasing;
            Properties.Appearance.ApplyTo(box);
            PerformLayout();
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (box.Visible) box.Focus(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); box.Enabled = Enabled; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutBox(new Rectangle(0, 0, ClientSize.Width, ClientSize.Height));
        }
        protected virtual void LayoutBox(Rectangle r)
        {
            if (box.Multiline) box.Bounds = r;
            else box.SetBounds(r.X, r.Y + Math.Max(0, (r.Height - box.Height) / 2), r.Width, box.Height);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : this(null) { }
        public MemoEdit(RepositoryItem item) : base(item)
        {
            box.Multiline = true;
            OnPropertiesChanged();
        }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        public string[] Lines { get { return box.Lines; } set { box.Lines = value; } }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box == null) return;
            box.ScrollBars = Properties.ScrollBars;
            box.WordWrap = Properties.WordWrap;
            box.AcceptsReturn = Properties.AcceptsReturn;
            box.AcceptsTab = Properties.AcceptsTab;
        }
        protected override Size DefaultSize { get { return new Size(100, 96); } }
    }

    /// <summary>Текстовый редактор с кнопками; нажатие кнопки i даёт ButtonClick с e.Button.Index == i.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly List<Button> buttons = new List<Button>();
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        public ButtonEdit() : this(null) { }
        public ButtonEdit(RepositoryItem item) : base(item)
        {
            Properties.ButtonsChanged += (s, e) => { if (!IsDisposed) RebuildButtons(); };
            RebuildButtons();
        }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override bool TextReadOnly { get { return base.TextReadOnly || Properties.TextEditStyle != TextEditStyles.Standard; } }

        /// <summary>Нажатие кнопки редактора (как по щелчку мышью).</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !Enabled) return;
            OnClickButton(button);
        }

        protected virtual void OnClickButton(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            Properties.RaiseButtonPressed(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box == null) return;
            box.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            PerformLayout();
        }

        void RebuildButtons()
        {
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            foreach (EditorButton eb in Properties.Buttons)
            {
                var b = new EditorButtonControl
                {
                    Text = eb.Caption, Tag = eb, TabStop = false, Visible = eb.Visible, Enabled = eb.Enabled,
                    Image = ImageCollectionHelper.GetImage(eb.ImageOptions.ImageList, eb.ImageOptions.ImageIndex) ?? eb.ImageOptions.Image,
                    FlatStyle = FlatStyle.Standard, Padding = Padding.Empty, Margin = Padding.Empty
                };
                if (b.Image != null) b.Text = "";
                b.Click += (s, e) => { if (!Properties.ReadOnly || !IsPopupButton(eb)) PerformClick(eb); };
                buttons.Add(b);
                Controls.Add(b);
            }
            box.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            PerformLayout();
        }

        protected virtual bool IsPopupButton(EditorButton b) { return false; }

        protected override void LayoutBox(Rectangle r)
        {
            int h = r.Height, x = r.Right;
            var visible = buttons.FindAll(b => ((EditorButton)b.Tag).Visible);
            int fill = Properties.TextEditStyle == TextEditStyles.HideTextEditor && visible.Count > 0 ? r.Width - (visible.Count - 1) * Math.Max(h, 18) : 0;
            for (int i = visible.Count - 1; i >= 0; i--)
            {
                var eb = (EditorButton)visible[i].Tag;
                int w = i == 0 && fill > 0 ? fill : (eb.Width > 0 ? eb.Width : Math.Max(h, 18));
                x -= w;
                visible[i].SetBounds(x, r.Y, w, h);
            }
            base.LayoutBox(new Rectangle(r.X, r.Y, Math.Max(0, x - r.X), r.Height));
        }
    }

    /// <summary>Кнопка редактора: рисует знак своего вида (стрелка, многоточие, крест...).</summary>
    internal class EditorButtonControl : Button
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var eb = Tag as EditorButton;
            if (eb == null || Image != null || !string.IsNullOrEmpty(Text)) return;
            var g = e.Graphics;
            Brush br = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
            int cx = Width / 2, cy = Height / 2;
            switch (eb.Kind)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down:
                    g.FillPolygon(br, new[] { new Point(cx - 4, cy - 2), new Point(cx + 5, cy - 2), new Point(cx, cy + 3) }); break;
                case ButtonPredefines.Up:
                    g.FillPolygon(br, new[] { new Point(cx - 4, cy + 2), new Point(cx + 5, cy + 2), new Point(cx, cy - 3) }); break;
                case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear:
                    using (var pen = new Pen(br, 2)) { g.DrawLine(pen, cx - 3, cy - 3, cx + 3, cy + 3); g.DrawLine(pen, cx - 3, cy + 3, cx + 3, cy - 3); }
                    break;
                case ButtonPredefines.Plus: case ButtonPredefines.Minus:
                    g.FillRectangle(br, cx - 4, cy - 1, 9, 2);
                    if (eb.Kind == ButtonPredefines.Plus) g.FillRectangle(br, cx - 1, cy - 4, 2, 9);
                    break;
                // Every kind not listed above falls into this branch and is drawn as three dots,
                // whereas DevExpress draws a distinct glyph for each predefined kind.
                default:
                    for (int i = -1; i <= 1; i++) g.FillRectangle(br, cx + i * 4 - 1, cy + 2, 2, 2);
                    break;
            }
        }
    }

    public class HyperLinkEdit : ButtonEdit
    {
        public event OpenLinkEventHandler OpenLink;
        public HyperLinkEdit() : this(null) { }
        public HyperLinkEdit(RepositoryItem item) : base(item)
        {
            box.ForeColor = Color.Blue;
            box.Font = new Font(box.Font, FontStyle.Underline);
            box.DoubleClick += (s, e) => ShowBrowser();
        }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemHyperLinkEdit(); }
        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

        /// <summary>Открывает ссылку: OpenLink, затем (если не Handled) системный обработчик.</summary>
        public void ShowBrowser()
        {
            if (EditValue == null || EditValue.ToString().Trim() == "") return;
            var e = new OpenLinkEventArgs(EditValue);
            OpenLink?.Invoke(this, e);
            Properties.RaiseOpenLink(this, e);
            if (e.Handled || e.EditValue == null) return;
            try { System.Diagnostics.Process.Start(e.EditValue.ToString()); }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message); }
        }
    }

    /// <summary>Выпадающий список объектов: EditValue — выбранный элемент Items.</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        int lastIndex = -1;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public ComboBoxEdit() : this(null) { }
        public ComboBoxEdit(RepositoryItem item) : base(item)
        {
            box.Click += (s, e) => { if (Properties.TextEditStyle != TextEditStyles.Standard && !Properties.ReadOnly) ShowPopup(); };
            box.KeyDown += Box_KeyDown;
            Properties.ItemsChanged += (s, e) => { if (!IsDisposed) { lastIndex = SelectedIndex; UpdateDisplay(); } };
        }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        protected virtual int IndexOfValue(object value)
        {
            if (value == null) return -1;
            return Properties.Items.IndexOf(value);
        }
        protected virtual object ValueAt(int index) { return Properties.Items[index]; }
        protected virtual string ItemText(int index) { object o = Properties.Items[index]; return o == null ? "" : o.ToString(); }
        protected virtual Image ItemImage(int index) { return null; }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return IndexOfValue(editValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? ValueAt(value) : null; }
        }

        [Browsable(false)]
        public virtual object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : editValue; }
            set { int i = IndexOfItem(value); if (i >= 0) SelectedIndex = i; else EditValue = value; }
        }
        protected virtual int IndexOfItem(object item) { return Properties.Items.IndexOf(item); }

        protected override string FormatValue(object value)
        {
            int i = IndexOfValue(value);
            return i >= 0 ? ItemText(i) : base.FormatValue(value);
        }

        protected override object ParseText(string text)
        {
            for (int i = 0; i < Properties.Items.Count; i++) if (ItemText(i) == text) return ValueAt(i);
            return text;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i != lastIndex)
            {
                lastIndex = i;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        protected override bool IsPopupButton(EditorButton b) { return b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown; }

        protected override void OnClickButton(EditorButton button)
        {
            if (IsPopupButton(button)) ShowPopup();
            else base.OnClickButton(button);
        }

        void Box_KeyDown(object sender, KeyEventArgs e)
        {
            if (Properties.ReadOnly) return;
            int n = Properties.Items.Count;
            if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4) { ShowPopup(); e.Handled = true; }
            else if (e.KeyCode == Keys.Down && n > 0) { SelectedIndex = Math.Min(n - 1, SelectedIndex + 1); e.Handled = true; }
            else if (e.KeyCode == Keys.Up && n > 0) { SelectedIndex = Math.Max(0, SelectedIndex - 1); e.Handled = true; }
        }

        /// <summary>Показывает список элементов под редактором.</summary>
        public virtual void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            // The drop-down here is a WinForms context menu with one item per entry, whereas
            // DevExpress opens its own popup list window under the editor.
            var menu = new ContextMenuStrip { ShowImageMargin = true, ShowCheckMargin = false };
            int current = SelectedIndex;
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var mi = new ToolStripMenuItem(ItemText(i), ItemImage(i)) { Checked = i == current };
                mi.Click += (s, e) => { SelectedIndex = index; IsModified = true; };
                menu.Items.Add(mi);
            }
            if (menu.Items.Count == 0) { menu.Dispose(); return; }
            menu.MinimumSize = new Size(Width, 0);
            menu.Closed += (s, e) => BeginInvoke((Action)menu.Dispose);
            menu.Show(this, new Point(0, Height));
        }
    }

    /// <summary>Список с картинками: EditValue — Value выбранного ImageComboBoxItem.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() : this(null) { }
        public ImageComboBoxEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        protected override int IndexOfValue(object value) { return Properties.Items.IndexOfValue(value); }
        protected override object ValueAt(int index) { return Properties.Items[index].Value; }
        protected override string ItemText(int index) { return Properties.Items[index].Description ?? ""; }
        protected override Image ItemImage(int index) { return ImageCollectionHelper.GetImage(Properties.SmallImages, Properties.Items[index].ImageIndex); }
        protected override int IndexOfItem(object item) { return Properties.Items.IndexOf(item); }
        public new ImageComboBoxItem SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set { SelectedIndex = value == null ? -1 : Properties.Items.IndexOf(value); }
        }
    }

    /// <summary>Редактор даты: EditValue — DateTime или null.</summary>
    public class DateEdit : ButtonEdit
    {
        public DateEdit() : this(null) { }
        public DateEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        /// <summary>Строка приводится к дате (пустая — нет даты).</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is string str) value = ParseDate(str);
                else if (value is DateTime d && d == DateTime.MinValue) value = null;
                base.EditValue = value;
            }
        }

        object ParseDate(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime d;
            text = text.Trim();
            if (DateTime.TryParseExact(text, Properties.DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(text, CultureInfo.GetCultureInfo("ru-RU"), DateTimeStyles.None, out d)) return d;
            return null;
        }

        [Browsable(false)]
        public DateTime DateTime
        {
            get { return editValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override bool FormatOnLeave { get { return true; } }
        protected override string FormatValue(object value)
        {
            if (value is DateTime d) return d == DateTime.MinValue ? "" : d.ToString(Properties.DateFormat);
            return base.FormatValue(value);
        }
        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            return ParseDate(text) ?? editValue;
        }

        protected override bool IsPopupButton(EditorButton b) { return b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown; }
        protected override void OnClickButton(EditorButton button)
        {
            if (IsPopupButton(button)) ShowPopup();
            else base.OnClickButton(button);
        }

        /// <summary>Календарь под редактором.</summary>
        public void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            // The popup is a plain WinForms MonthCalendar that closes on the first picked date,
            // whereas DevExpress opens its own calendar popup.
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (editValue is DateTime d && d != DateTime.MinValue) cal.SetDate(d);
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(cal) { Padding = Padding.Empty, Margin = Padding.Empty });
            cal.DateSelected += (s, e) => { DateTime = e.Start.Date; IsModified = true; drop.Close(); };
            drop.Closed += (s, e) => BeginInvoke((Action)drop.Dispose);
            drop.Show(this, new Point(0, Height));
        }
    }

    /// <summary>Числовой редактор: Value — decimal.</summary>
    public class CalcEdit : ButtonEdit
    {
        public CalcEdit() : this(null) { }
        public CalcEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemCalcEdit(); }
        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }

        [Browsable(false)]
        public decimal Value
        {
            get
            {
                if (editValue == null || editValue is DBNull) return 0m;
                try { return editValue is string s ? ParseDecimal(s) ?? 0m : Convert.ToDecimal(editValue); }
                catch (Exception) { return 0m; }
            }
            set { EditValue = value; }
        }

        protected override bool FormatOnLeave { get { return true; } }
        protected override string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            string f = Properties.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(f) && Properties.Mask.UseMaskAsDisplayFormat) f = Properties.Mask.EditMask;
            if (!string.IsNullOrEmpty(f) && value is IFormattable fm)
            {
                try { return f.Contains("{") ? string.Format(f, value) : fm.ToString(f, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            decimal? d = ParseDecimal(text);
            return d.HasValue ? (object)d.Value : editValue;
        }

        static decimal? ParseDecimal(string text)
        {
            decimal d;
            string t = text.Trim().Replace(" ", "").Replace("\u00a0", "");
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // одна точка или запятая — десятичный разделитель
            if (t.Split('.', ',').Length == 2 && decimal.TryParse(t.Replace(".", sep).Replace(",", sep), NumberStyles.Number, CultureInfo.CurrentCulture, out d)) return d;
            if (decimal.TryParse(t, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return d;
            return null;
        }
        protected override bool IsPopupButton(EditorButton b) { return b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown; }
        protected override void OnClickButton(EditorButton button)
        {
            // The drop-down button only focuses the text and selects it here, whereas DevExpress
            // opens a calculator popup for this editor.
            if (IsPopupButton(button)) { box.Focus(); box.SelectAll(); }
            else base.OnClickButton(button);
        }
    }

    /// <summary>Флажок: EditValue — ValueChecked/ValueUnchecked (true/false).</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox check = new CheckBox();
        int updating;
        public event EventHandler CheckedChanged;

        public CheckEdit() : this(null) { }
        public CheckEdit(RepositoryItem item) : base(item)
        {
            check.Dock = DockStyle.Fill;
            check.CheckedChanged += (s, e) =>
            {
                if (updating == 0) SetEditValueFromUser(check.Checked ? Properties.ValueChecked : Properties.ValueUnchecked);
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            };
            Forward(check);
            Controls.Add(check);
            editValue = Properties.ValueUnchecked;
            OnPropertiesChanged();
        }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public bool Checked { get { return check.Checked; } set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; } }
        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }

        protected override void UpdateDisplay()
        {
            updating++;
            try
            {
                // Only two states are shown: null or any value not counted as checked leaves the
                // box unchecked, whereas DevExpress can show an indeterminate (grayed) state for
                // such values when the editor allows it.
                check.Checked = Equals(editValue, Properties.ValueChecked) || (editValue is bool b && b)
                    || (editValue is IConvertible && !(editValue is string) && !(editValue is bool) && Convert.ToDecimal(editValue) != 0);
            }
            finally { updating--; }
        }

        protected override void OnPropertiesChanged()
        {
            if (check == null) return;
            check.Text = Properties.Caption;
            check.AutoCheck = !Properties.ReadOnly;
            Properties.Appearance.ApplyTo(check);
        }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); check.Focus(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); check.Enabled = Enabled; }
    }

    /// <summary>Группа переключателей: SelectedIndex, EditValue — Value выбранного варианта.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly List<RadioButton> radios = new List<RadioButton>();
        int selectedIndex = -1, updating;
        public event EventHandler SelectedIndexChanged;

        public RadioGroup() : this(null) { }
        public RadioGroup(RepositoryItem item) : base(item)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            OnPropertiesChanged();
        }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemRadioGroup(); }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                if (value == selectedIndex) return;
                selectedIndex = value;
                base.EditValue = value >= 0 ? Properties.Items[value].Value : null;
                UpdateDisplay();
                RaiseSelectedIndexChanged();
            }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                int i = Properties.Items.GetItemIndexByValue(value);
                if (i >= 0 && i != selectedIndex) SelectedIndex = i;
                else base.EditValue = value;
            }
        }

        void RaiseSelectedIndexChanged()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay()
        {
            updating++;
            try { for (int i = 0; i < radios.Count; i++) radios[i].Checked = i == selectedIndex; }
            finally { updating--; }
        }

        protected override void OnPropertiesChanged()
        {
            if (radios == null) return;
            foreach (var r in radios) { Controls.Remove(r); r.Dispose(); }
            radios.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var it = Properties.Items[i];
                var r = new RadioButton { Text = it.Description, Enabled = it.Enabled, AutoCheck = !Properties.ReadOnly, Checked = i == selectedIndex };
                r.CheckedChanged += (s, e) =>
                {
                    if (updating > 0 || !r.Checked || selectedIndex == index) return;
                    selectedIndex = index;
                    SetEditValueFromUser(it.Value);
                    RaiseSelectedIndexChanged();
                };
                Forward(r);
                radios.Add(r);
                Controls.Add(r);
            }
            if (!Properties.Appearance.BackColor.IsEmpty) BackColor = Properties.Appearance.BackColor;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int n = radios.Count;
            if (n == 0) return;
            int cols = Properties.Columns > 0 ? Properties.Columns : (Width >= Height * 2 ? n : 1);
            int rows = (n + cols - 1) / cols;
            int w = Math.Max(1, (ClientSize.Width - 4) / cols), h = Math.Max(1, (ClientSize.Height - 4) / rows);
            for (int i = 0; i < n; i++) radios[i].SetBounds(2 + (i % cols) * w, 2 + (i / cols) * h, w, h);
        }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); foreach (var r in radios) r.Enabled = Enabled; }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (radios.Count > 0) radios[Math.Max(0, selectedIndex)].Focus();
        }
    }

    /// <summary>Полоса прогресса (ProgressBar); Minimum/Maximum/Step из Properties, EditValue — позиция.</summary>
    public class ProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };
        public ProgressBarControl() : this(null) { }
        public ProgressBarControl(RepositoryItem item) : base(item)
        {
            Controls.Add(bar);
            editValue = 0;
            OnPropertiesChanged();
        }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemProgressBar(); }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
        public int Position { get { return bar.Value; } set { EditValue = value; } }
        public void PerformStep() { Position = bar.Value + Properties.Step; }

        protected override void UpdateDisplay()
        {
            int v = 0;
            try { if (editValue != null && !(editValue is DBNull)) v = Convert.ToInt32(editValue); } catch (Exception) { }
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, v));
        }
        protected override void OnPropertiesChanged()
        {
            if (bar == null) return;
            bar.Minimum = 0;
            bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            bar.Minimum = Properties.Minimum;
            bar.Step = Properties.Step;
            UpdateDisplay();
        }
        protected override Size DefaultSize { get { return new Size(100, 18); } }
    }
}
