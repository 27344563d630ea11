/*
 * Edits or creates one set_SprZumo row in a reference list whose kind is chosen by a type key. On
 * load with a non-negative id, it reads the row through a fresh XPO session and, for each known
 * key, sets the window title and field labels and fills the code, name and info boxes. Save opens
 * a new session, reloads the row by key or creates one stamped with a new GUID and the type,
 * copies the three boxes into it, saves, stores the resulting Oid and closes. Both steps log
 * failures with their stack trace and show the message, leaving the form open.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Xpo;

namespace DalvoTia {
    public class formEdit_SprZumo : XtraForm {
        /// <summary>
        /// Type key: it picks the title and labels on load and is written into rows created by
        /// Save. An unrecognised key leaves the designer defaults and loads no values.
        /// </summary>
        private string _Type;
        /// <summary>
        /// A value of -1 or below makes Load skip the fetch. After a successful Save it holds the
        /// Oid of the row written.
        /// </summary>
        private int _Id = -1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private TextEdit textName;
        private TextEdit textInfo;
        private LabelControl labelName;
        private LabelControl labelInfo;
        private TextEdit textKod;
        private LabelControl labelKod;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pass -1 as id to start a new entry; the type key should match a case in the load switch.
        /// </summary>
        public formEdit_SprZumo(int id, string type) {
            InitializeComponent();
            _Id = id;
            _Type = type;
        }

        public string Type { get { return _Type; } }
        /// <summary>
        /// Read after the dialog closes to learn which row was saved; after Cancel it still holds
        /// the id passed in.
        /// </summary>
        public int Id { get { return _Id; } }

        private void formEdit_SprZumo_Load(object sender, EventArgs e) {
            try {
                // Each handler uses its own short-lived session, so the object read here is not
                // kept; Save fetches the row again by key.
                using (Session ses = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(SOLRILIAGlobal.connectionData, false)) {
                    if (_Id > -1) {
                        set_SprZumo sp = (set_SprZumo) ses.GetObjectByKey(typeof(set_SprZumo), _Id);
                        // All cases copy the same three fields and differ only in title and info
                        // label, so adding a list kind means adding a case with its own texts.
                        switch (_Type) {
                            case "edizm":
                                this.Text = "Единицы измерения";
                                labelKod.Text = "Код";
                                labelName.Text = "Наименование";
                                labelInfo.Text = "Обозначение";
                                textKod.Text = sp.kod;
                                textName.Text = sp.name;
                                textInfo.Text = sp.info;
                                break;
                            case "katzem":
                                this.Text = "Категории земли";
                                labelKod.Text = "Код";
                                labelName.Text = "Наименование";
                                labelInfo.Text = "Дополнительно";
                                textKod.Text = sp.kod;
                                textName.Text = sp.name;
                                textInfo.Text = sp.info;
                                break;
                            case "prav":
                                this.Text = "Виды права собственности";
                                labelKod.Text = "Код";
                                labelName.Text = "Наименование";
                                labelInfo.Text = "Краткое наименование";
                                textKod.Text = sp.kod;
                                textName.Text = sp.name;
                                textInfo.Text = sp.info;
                                break;
                            case "doc":
                                this.Text = "Документы, удостоверяющие личность";
                                labelKod.Text = "Код";
                                labelName.Text = "Наименование";
                                labelInfo.Text = "Краткое наименование";
                                textKod.Text = sp.kod;
                                textName.Text = sp.name;
                                textInfo.Text = sp.info;
                                break;
                            case "zem":
                                this.Text = "Содержание формы документа";
                                labelKod.Text = "Код";
                                labelName.Text = "Наименование";
                                labelInfo.Text = "Краткое наименование";
                                textKod.Text = sp.kod;
                                textName.Text = sp.name;
                                textInfo.Text = sp.info;
                                break;
                            case "napr":
                                this.Text = "Направления";
                                labelKod.Text = "Код";
                                labelName.Text = "Наименование";
                                labelInfo.Text = "Краткое наименование";
                                textKod.Text = sp.kod;
                                textName.Text = sp.name;
                                textInfo.Text = sp.info;
                                break;
                            case "status":
                                this.Text = "Статусы земельных участков";
                                labelKod.Text = "Код";
                                labelName.Text = "Наименование";
                                labelInfo.Text = "Краткое наименование";
                                textKod.Text = sp.kod;
                                textName.Text = sp.name;
                                textInfo.Text = sp.info;
                                break;
                            case "razr":
                                this.Text = "Виды разрешенного использования";
                                labelKod.Text = "Код";
                                labelName.Text = "Наименование";
                                labelInfo.Text = "Краткое наименование";
                                textKod.Text = sp.kod;
                                textName.Text = sp.name;
                                textInfo.Text = sp.info;
                                break;
                            case "form":
                                this.Text = "Виды форм собственности";
                                labelKod.Text = "Код";
                                labelName.Text = "Наименование";
                                labelInfo.Text = "Краткое наименование";
                                textKod.Text = sp.kod;
                                textName.Text = sp.name;
                                textInfo.Text = sp.info;
                                break;
                        }
                    }
                }
            } catch (Exception ex) {
                // The message and stack trace are logged on separate lines before the message box;
                // the form stays open.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e) {
            try {
                using (Session ses = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(SOLRILIAGlobal.connectionData, false)) {
                    // When no row has key _Id, as for a new entry, the lookup returns null and a
                    // new object is built below.
                    set_SprZumo sp = (set_SprZumo) ses.GetObjectByKey(typeof(set_SprZumo), _Id);
                    // Only new rows get a GUID and the type key; existing rows keep theirs, and
                    // the three text fields below are overwritten in both cases.
                    if (sp == null) sp = new set_SprZumo(ses) { guid = Guid.NewGuid().ToString(), type = _Type };
                    sp.info = textInfo.Text;
                    sp.name = textName.Text;
                    sp.kod = textKod.Text;
                    // Session.Save writes the object straight away, because no explicit
                    // transaction is open on this session.
                    ses.Save(sp);
                    // For a new row the key is assigned during the save, so reading Oid afterwards
                    // gives the new id that Id exposes.
                    _Id = sp.Oid;
                    // Close runs only after a successful save; on an exception the catch keeps the
                    // form open so the user can retry.
                    this.Close();
                }
            } catch (Exception ex) {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout places the code, name and info boxes top to bottom. Cancel is the form's
        /// CancelButton, so it or Esc closes without touching the database.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEdit_SprZumo));
            this.textName = new DevExpress.XtraEditors.TextEdit();
            this.textInfo = new DevExpress.XtraEditors.TextEdit();
            this.labelName = new DevExpress.XtraEditors.LabelControl();
            this.labelInfo = new DevExpress.XtraEditors.LabelControl();
            this.textKod = new DevExpress.XtraEditors.TextEdit();
            this.labelKod = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textKod.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(132, 35);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(229, 20);
            this.textName.TabIndex = 0;
            // 
            // textInfo
            // 
            this.textInfo.Location = new System.Drawing.Point(132, 62);
            this.textInfo.Name = "textInfo";
            this.textInfo.Size = new System.Drawing.Size(229, 20);
            this.textInfo.TabIndex = 1;
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(8, 38);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(73, 13);
            this.labelName.TabIndex = 2;
            this.labelName.Text = "Наименование";
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(8, 65);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(118, 13);
            this.labelInfo.TabIndex = 3;
            this.labelInfo.Text = "Краткое наименование";
            // 
            // textKod
            // 
            this.textKod.Location = new System.Drawing.Point(132, 9);
            this.textKod.Name = "textKod";
            this.textKod.Size = new System.Drawing.Size(229, 20);
            this.textKod.TabIndex = 4;
            // 
            // labelKod
            // 
            this.labelKod.Location = new System.Drawing.Point(8, 12);
            this.labelKod.Name = "labelKod";
            this.labelKod.Size = new System.Drawing.Size(20, 13);
            this.labelKod.TabIndex = 5;
            this.labelKod.Text = "Код";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(284, 89);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(210, 89);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            // 
            // formEdit_SprZumo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(371, 116);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelKod);
            this.Controls.Add(this.textKod);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textInfo);
            this.Controls.Add(this.textName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formEdit_SprZumo";
            this.Text = "Редактирование справочника";
            this.Load += new System.EventHandler(this.formEdit_SprZumo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textKod.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
