// Plain stand-in of DevExpress WinForms (see README): a bar edit item hosting a real editor in a tool strip.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Редактор на ленте/в строке состояния: a combo (RepositoryItemComboBox), a date
    /// (RepositoryItemDateEdit) or a progress bar (RepositoryItemProgressBar) hosted in the strip.
    /// Choosing a value sets EditValue and raises EditValueChanged; the other buttons of the
    /// repository item raise its ButtonClick with their Index.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private bool syncing;
        private readonly List<KeyValuePair<ToolStripItem, Action>> editors = new List<KeyValuePair<ToolStripItem, Action>>();

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public HorzAlignment CaptionAlignment { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        public override void Reset() { EditValue = null; }

        private void ShowValue()
        {
            foreach (KeyValuePair<ToolStripItem, Action> e in editors.ToArray()) e.Value();
            Repaint();
        }

        /// <summary>The strips repaint at once, so progress shows during long work on the UI thread.</summary>
        private void Repaint()
        {
            foreach (ToolStripItem v in Views)
                if (v.Owner != null && v.Owner.IsHandleCreated && v.Owner.Visible) v.Owner.Update();
        }

        internal override IEnumerable<ToolStripItem> CreateViews(BarItemLink link, BarPlace place)
        {
            List<ToolStripItem> list = new List<ToolStripItem>();
            ToolStripItem label = place == BarPlace.Status ? new ToolStripStatusLabel() : new ToolStripLabel();
            Track(label, link);
            list.Add(label);
            ToolStripItem editor = CreateEditor(place);
            if (editor != null)
            {
                Track(editor, null);
                list.Add(editor);
            }
            RepositoryItemButtonEdit buttons = Edit as RepositoryItemButtonEdit;
            if (buttons != null)
                foreach (EditorButton b in buttons.Buttons)
                {
                    // the drop-down button is the editor's own arrow
                    if (!b.Visible || b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown) continue;
                    EditorButton button = b;
                    ToolStripButton v = new ToolStripButton(b.DisplayText);
                    // The handler gets the tool strip item as sender, or this bar item when there
                    // is no editor, unlike DevExpress, which passes the editor control.
                    v.Click += (s, e) => buttons.RaiseButtonClick(editor ?? (object)this, new ButtonPressedEventArgs(button));
                    Track(v, null);
                    list.Add(v);
                }
            UpdateViews();
            return list;
        }

        private ToolStripItem CreateEditor(BarPlace place)
        {
            // in a drop-down menu the editor is wide enough to show a date and time
            int width = place == BarPlace.Menu ? Math.Max(EditWidth, 180) : EditWidth;
            ToolStripItem host = null;
            Action show = null;
            if (Edit is RepositoryItemProgressBar)
            {
                RepositoryItemProgressBar ri = (RepositoryItemProgressBar)Edit;
                ToolStripProgressBar pb = new ToolStripProgressBar { AutoSize = false, Width = width };
                show = () =>
                {
                    pb.Minimum = Math.Min(ri.Minimum, ri.Maximum);
                    pb.Maximum = Math.Max(ri.Minimum, ri.Maximum);
                    int v = editValue == null ? pb.Minimum : Convert.ToInt32(editValue);
                    pb.Value = Math.Max(pb.Minimum, Math.Min(pb.Maximum, v));
                };
                host = pb;
            }
            else if (Edit is RepositoryItemComboBox)
            {
                RepositoryItemComboBox ri = (RepositoryItemComboBox)Edit;
                ToolStripComboBox cb = new ToolStripComboBox { AutoSize = false, Width = width };
                cb.DropDownStyle = ri.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                show = () =>
                {
                    syncing = true;
                    try
                    {
                        cb.Items.Clear();
                        foreach (object o in ri.Items) cb.Items.Add(o);
                        int index = -1;
                        for (int i = 0; i < cb.Items.Count && index < 0; i++)
                            if (Equals(ValueOf(cb.Items[i]), editValue)) index = i;
                        // an equal value from another session shows by its text
                        for (int i = 0; i < cb.Items.Count && index < 0 && editValue != null; i++)
                            if (Equals(cb.Items[i].ToString(), editValue.ToString())) index = i;
                        cb.SelectedIndex = index;
                        if (index < 0 && cb.DropDownStyle == ComboBoxStyle.DropDown) cb.Text = editValue == null ? "" : editValue.ToString();
                    }
                    finally { syncing = false; }
                };
                cb.DropDown += (s, e) =>
                {
                    show();
                    if (ri.Buttons.Count > 0 && ri.Buttons[0].Kind == ButtonPredefines.Combo)
                        ri.RaiseButtonClick(cb, new ButtonPressedEventArgs(ri.Buttons[0]));
                };
                cb.SelectedIndexChanged += (s, e) =>
                {
                    if (!syncing && cb.SelectedIndex >= 0) EditValue = ValueOf(cb.SelectedItem);
                };
                cb.Leave += (s, e) =>
                {
                    // typed text of an editable combo becomes the value
                    if (!syncing && cb.DropDownStyle == ComboBoxStyle.DropDown && cb.SelectedIndex < 0)
                        EditValue = cb.Text.Length == 0 ? null : cb.Text;
                };
                host = cb;
            }
            else if (Edit is RepositoryItemDateEdit)
            {
                DateTimePicker dtp = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = width };
                ToolStripControlHost h = new ToolStripControlHost(dtp) { AutoSize = false, Width = width };
                show = () =>
                {
                    if (!(editValue is DateTime)) return;
                    DateTime d = (DateTime)editValue;
                    if (d < dtp.MinDate) d = dtp.MinDate;
                    if (d > dtp.MaxDate) d = dtp.MaxDate;
                    syncing = true;
                    try { dtp.Value = d; }
                    finally { syncing = false; }
                };
                dtp.ValueChanged += (s, e) => { if (!syncing) EditValue = dtp.Value.Date; };
                host = h;
            }
            // Only progress bar, combo box and date edit items get an editor here; any other
            // repository item shows just its caption and buttons, unlike DevExpress, where
            // BarEditItem hosts the editor of whatever item Edit holds.
            if (host == null) return null;
            KeyValuePair<ToolStripItem, Action> entry = new KeyValuePair<ToolStripItem, Action>(host, show);
            editors.Add(entry);
            // changed items or limits of the repository item show at once
            RepositoryItem edit = Edit;
            EventHandler changed = (s, e) => show();
            edit.PropertiesChanged += changed;
            RepositoryItemComboBox combo = edit as RepositoryItemComboBox;
            if (combo != null) combo.ItemsChanged += changed;
            host.Disposed += (s, e) =>
            {
                editors.Remove(entry);
                edit.PropertiesChanged -= changed;
                if (combo != null) combo.ItemsChanged -= changed;
            };
            show();
            return host;
        }

        private static object ValueOf(object item)
        {
            ComboBoxItem ci = item as ComboBoxItem;
            return ci != null ? ci.Value : item;
        }

        protected override void UpdateViews()
        {
            base.UpdateViews();
            // the caption label shows only when there is a caption
            foreach (ToolStripItem v in Views)
                if (v is ToolStripLabel && v.Tag is BarItemLink) v.Available = IsVisible && Caption.Length > 0;
            Repaint();
        }
    }
}
