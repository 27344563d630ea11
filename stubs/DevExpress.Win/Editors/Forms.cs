// Plain stand-in of DevExpress WinForms (see README): forms, message box, labels, buttons, panels, splitter, error provider.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    /// <summary>Окно сообщения на MessageBox.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>Надпись; Appearance переносится на Label.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// In this stub Default and Horizontal both just switch AutoSize on, and None and Vertical
        /// both switch it off, so the getter can only return Default or None. DevExpress keeps the
        /// mode that was set, and there Vertical keeps the width and grows the height to wrap the
        /// text.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; }
            set { AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; }
        }
    }

    public class SimpleButtonImageOptions
    {
        internal event EventHandler Changed;
        Image image; object imageList; int imageIndex = -1; ImageLocation location;
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public object ImageList { get { return imageList; } set { imageList = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageLocation Location { get { return location; } set { location = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>Кнопка; картинка по ImageList/ImageIndex (ImageCollection или ImageList).</summary>
    public class SimpleButton : Button
    {
        static readonly ToolTip toolTips = new ToolTip();
        string toolTip;

        public SimpleButton()
        {
            ImageOptions.Changed += (s, e) => ApplyImage();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new object ImageList { get { return ImageOptions.ImageList; } set { ImageOptions.ImageList = value; } }
        public new int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        public new Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public ImageLocation ImageLocation { get { return ImageOptions.Location; } set { ImageOptions.Location = value; } }
        public string ToolTip { get { return toolTip; } set { toolTip = value; toolTips.SetToolTip(this, value); } }

        void ApplyImage()
        {
            Image img = ImageOptions.Image ?? ImageCollectionHelper.GetImage(ImageOptions.ImageList, ImageOptions.ImageIndex);
            base.Image = img;
            switch (ImageOptions.Location)
            {
                case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; break;
                case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; break;
                case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; break;
                // Only these three locations are mapped. Any other value falls back to the middle
                // left here, while DevExpress places the image at the location given.
                default: ImageAlign = ContentAlignment.MiddleLeft; break;
            }
            TextImageRelation = img != null && !string.IsNullOrEmpty(Text) ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
        }
    }

    /// <summary>Кнопка-переключатель: щелчок меняет Checked.</summary>
    public class CheckButton : SimpleButton
    {
        bool isChecked;
        public event EventHandler CheckedChanged;
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value) BackColor = SystemColors.ControlDark; else { BackColor = SystemColors.Control; UseVisualStyleBackColor = true; }
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }
    }

    /// <summary>Кнопка с выпадающим меню (стрелка справа открывает DropDownControl).</summary>
    public class DropDownButton : SimpleButton
    {
        const int ArrowWidth = 16;
        int lastMouseX = -1;
        public object DropDownControl { get; set; }

        protected override void OnMouseUp(MouseEventArgs e) { lastMouseX = e.X; base.OnMouseUp(e); }
        protected override void OnClick(EventArgs e)
        {
            bool arrow = lastMouseX >= Width - ArrowWidth;
            lastMouseX = -1;
            if (arrow && DropDownControl != null) ShowDropDown();
            else base.OnClick(e);
        }
        /// <summary>Открывает меню под кнопкой.</summary>
        public void ShowDropDown()
        {
            var p = new Point(0, Height);
            // Only a ContextMenuStrip is opened in this stub. Any other DropDownControl object,
            // such as a DevExpress PopupMenu, is ignored, so a click on the arrow then shows
            // nothing and raises no Click either.
            if (DropDownControl is ContextMenuStrip cm) cm.Show(this, p);
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - ArrowWidth, y = Height / 2 - 2;
            pevent.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
            pevent.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText,
                new[] { new Point(x + 4, y), new Point(x + 12, y), new Point(x + 8, y + 4) });
        }
    }

    /// <summary>Панель (BorderStyles DevExpress).</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;
        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>Две панели с разделителем; Horizontal — панели рядом; SplitterPosition — размер закреплённой панели.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        int position = 100;
        bool horizontal = true, initializing;
        public event EventHandler SplitterPositionChanged;

        public SplitContainerControl()
        {
            Orientation = Orientation.Vertical;
            // панели размещает сам контейнер: Dock, заданный панели, ничего не меняет
            foreach (SplitterPanel panel in new[] { Panel1, Panel2 })
                panel.DockChanged += (s, e) => panel.Dock = DockStyle.None;      // сеттер Dock сам перекладывает контейнер
            SplitterMoved += (s, e) =>
            {
                if (initializing) return;
                int p = CurrentPosition();
                if (p == position) return;
                position = p;
                SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>true — панели слева и справа; false — сверху и снизу.</summary>
        public bool Horizontal
        {
            get { return horizontal; }
            set { horizontal = value; Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPosition(); }
        }
        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1
                    : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
                ApplyPosition();
            }
        }
        public int SplitterPosition
        {
            get { return position; }
            set { if (position == value) return; position = value; ApplyPosition(); SplitterPositionChanged?.Invoke(this, EventArgs.Empty); }
        }

        int Extent { get { return horizontal ? ClientSize.Width : ClientSize.Height; } }
        int CurrentPosition() { return fixedPanel == SplitFixedPanel.Panel2 ? Extent - SplitterDistance - SplitterWidth : SplitterDistance; }

        void ApplyPosition()
        {
            int extent = Extent;
            if (extent <= SplitterWidth + 2 || position <= 0) return;
            int d = fixedPanel == SplitFixedPanel.Panel2 ? extent - position - SplitterWidth : position;
            d = Math.Max(Panel1MinSize, Math.Min(extent - SplitterWidth - Panel2MinSize, d));
            if (d < 0) return;
            initializing = true;
            try { if (SplitterDistance != d) SplitterDistance = d; }
            catch (Exception) { }
            finally { initializing = false; }
        }

        /// <summary>Скрытая панель (PanelN.Visible = false) сворачивается, показанная — разворачивается.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            bool own1 = OwnVisible(Panel1), own2 = OwnVisible(Panel2);
            if (!own2 && own1 && !Panel2Collapsed) Panel2Collapsed = true;
            else if (own2 && Panel2Collapsed) Panel2Collapsed = false;
            if (!own1 && own2 && !Panel1Collapsed) Panel1Collapsed = true;
            else if (own1 && Panel1Collapsed) Panel1Collapsed = false;
            base.OnLayout(e);
        }

        static readonly System.Reflection.FieldInfo monoVisible = typeof(Control).GetField("is_visible", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        static readonly System.Reflection.MethodInfo netGetState = typeof(Control).GetMethod("GetState", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(int) }, null);
        /// <summary>Собственная видимость элемента (без учёта родителей).</summary>
        static bool OwnVisible(Control c)
        {
            if (monoVisible != null) return (bool)monoVisible.GetValue(c);
            if (netGetState != null) return (bool)netGetState.Invoke(c, new object[] { 2 });
            return c.Visible;
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplyPosition(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyPosition(); }
        public void BeginInit() { }
        public void EndInit() { ApplyPosition(); }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical }

    /// <summary>Значок ошибки у элемента (ErrorProvider).</summary>
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : base(container) { }
        /// <summary>
        /// The errorType argument is ignored here, so every type shows the standard WinForms error
        /// icon. DevExpress draws distinct icons for Information, Warning and Critical.
        /// </summary>
        public void SetError(Control control, string errorText, ErrorType errorType) { SetError(control, errorText); }
    }
}
