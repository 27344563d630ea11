/*
 * Base edit form for one reference-book record. Derived forms stack caption and editor rows with
 * AddRow, then call AddSaveCancel, which sizes the form and adds the buttons. LoadRecord copies
 * the stored record into the editors when _iId points at one. SaveRecord checks one required
 * editor, fetches or creates the object in a new session, fills and saves it, then stores its Oid
 * and the success flag that callers read through Id and FlagOK. GetMember and SetMember read and
 * write members by name through reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Базовая форма редактирования записи справочника
    /// </summary>
    public class formEdit_BaseSpr : XtraForm
    {
        /// <summary>
        /// -1 means no stored record, so LoadRecord does nothing and SaveRecord creates an object.
        /// After a save it holds the saved Oid, so a second save updates that record.
        /// </summary>
        protected int _iId = -1;
        protected bool _FlagOK = false;

        public formEdit_BaseSpr()
        {
        }

        /// <summary>
        /// Oid записи (-1 - новая, не сохранена)
        /// </summary>
        public int Id
        {
            get { return _iId; }
        }

        /// <summary>
        /// Запись сохранена
        /// </summary>
        public bool FlagOK
        {
            get { return _FlagOK; }
        }

        /// <summary>
        /// Справочник, из которого вызвана форма
        /// </summary>
        public cls_BaseSpr BaseSpr { get; set; }

        #region Простая раскладка полей (для форм справочников)

        /// <summary>
        /// Top of the next row: it starts at 12 and grows by each row's height plus a 6 px gap, so
        /// two default rows move it to 12 + 26 + 26 = 64.
        /// </summary>
        private int _iRowTop = 12;

        /// <summary>
        /// Добавляет строку "подпись: редактор" под предыдущей
        /// </summary>
        protected T AddRow<T>(string caption, T editor, int height = 20) where T : Control
        {
            LabelControl lbl = new LabelControl() { Text = caption + ":", Location = new System.Drawing.Point(8, _iRowTop + 3), AutoSize = true };
            editor.Location = new System.Drawing.Point(150, _iRowTop);
            // The editor runs from x = 150 to 10 px short of the current client width, and the
            // anchor keeps that right margin when the form widens.
            editor.Size = new System.Drawing.Size(this.ClientSize.Width - 160, height);
            editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(lbl);
            this.Controls.Add(editor);
            _iRowTop += height + 6;
            return editor;
        }

        /// <summary>
        /// Кнопки Сохранить/Отмена внизу формы; высота формы по числу строк
        /// </summary>
        protected void AddSaveCancel(EventHandler save_click)
        {
            // AddSaveCancel must come after the last AddRow, because the height and button
            // positions come from the current _iRowTop. With _iRowTop at 64, the client height
            // becomes 104 and the buttons sit at y = 72, leaving 9 px below them.
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, _iRowTop + 40);
            SimpleButton btnCancel = new SimpleButton() { Text = "Отмена", DialogResult = DialogResult.Cancel, Size = new System.Drawing.Size(75, 23) };
            SimpleButton btnSave = new SimpleButton() { Text = "Сохранить", Size = new System.Drawing.Size(75, 23) };
            // Save ends 8 px from the right edge and Cancel ends 6 px before Save.
            btnSave.Location = new System.Drawing.Point(this.ClientSize.Width - 83, _iRowTop + 8);
            btnCancel.Location = new System.Drawing.Point(this.ClientSize.Width - 164, _iRowTop + 8);
            btnSave.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Save has no DialogResult, so a click only runs the handler and closing is left to
            // it. Enter presses Save and Esc presses Cancel.
            btnSave.Click += save_click;
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnSave);
            this.AcceptButton = btnSave;
            this.CancelButton = btnCancel;
            SetDialogStyle();
        }

        /// <summary>
        /// Рамка диалога; задается до создания окна (Mono пересоздает окно при смене рамки)
        /// </summary>
        protected void SetDialogStyle()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Значение поля или свойства объекта по имени (null, если такого нет)
        /// </summary>
        protected static object GetMember(object obj, string name)
        {
            if (obj == null || string.IsNullOrEmpty(name)) return null;
            // Only public members are found, and a field is tried before a property of the same
            // name.
            FieldInfo fi = obj.GetType().GetField(name);
            if (fi != null) return fi.GetValue(obj);
            PropertyInfo pi = obj.GetType().GetProperty(name);
            return pi != null ? pi.GetValue(obj, null) : null;
        }

        /// <summary>
        /// Запись значения в поле или свойство объекта с приведением к его типу
        /// </summary>
        protected static void SetMember(object obj, string name, object value)
        {
            if (obj == null || string.IsNullOrEmpty(name)) return;
            FieldInfo fi = obj.GetType().GetField(name);
            PropertyInfo pi = fi == null ? obj.GetType().GetProperty(name) : null;
            Type t = fi != null ? fi.FieldType : (pi != null ? pi.PropertyType : null);
            if (t == null) return;
            // Null is stored as is. An empty string for a non-string target becomes that type's
            // default instance, for example 0 for int. Other values go through Convert.ChangeType,
            // so "12" becomes 12 for an int field, and text that cannot convert throws.
            if (value != null && !t.IsInstanceOfType(value))
                value = (value is string && (string)value == string.Empty && t != typeof(string)) ? Activator.CreateInstance(t) : Convert.ChangeType(value, t);
            if (fi != null) fi.SetValue(obj, value);
            else pi.SetValue(obj, value, null);
        }

        /// <summary>
        /// Загрузка записи _iId (если она уже есть) в поля формы
        /// </summary>
        protected void LoadRecord<T>(Action<T> fill) where T : XPObject
        {
            try
            {
                // A new record returns before any session is opened.
                if (_iId == -1) return;
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    T o = sess.GetObjectByKey<T>(_iId);
                    // fill must copy values into the editors here, while the object's session is
                    // still open.
                    if (o != null) fill(o);
                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown, and the form stays open with whatever was filled so
                // far.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Проверка обязательного поля, запись (новой или _iId) и закрытие формы после сохранения
        /// </summary>
        protected void SaveRecord<T>(BaseEdit required, string requiredCaption, Func<Session, T> create, Action<Session, T> fill) where T : XPObject
        {
            // Only the Text of one editor is checked, so a value of spaces passes.
            if (required.Text == string.Empty)
            {
                XtraMessageBox.Show("Задайте " + requiredCaption + " !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                required.Focus();
                return;
            }
            try
            {
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer())
                {
                    // For an existing record, a key that is no longer stored gives null and
                    // o.Save() throws into the catch below.
                    T o = (_iId != -1) ? sess.GetObjectByKey<T>(_iId) : create(sess);
                    fill(sess, o);
                    o.Save();
                    // The new Oid is known only after Save. Keeping it makes a repeated save edit
                    // this record instead of adding another.
                    _iId = o.Oid;
                    _FlagOK = true;
                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
            // The form closes outside the session, once _FlagOK is set; the caller then reads Id
            // and FlagOK.
            if (_FlagOK) this.Close();
        }

        #endregion
    }
}
