/*
 * Edits one document record: either one tied to a property card, created as the in, change or out
 * subclass according to iDocVariant, or a standalone document for any other variant. Load opens
 * the session kept in sess, which the type-combo button and the save handler also use, so Load has
 * to run before either of them. A file picked through the button editor is read into memory at
 * once, and save copies it to the document only when one was attached in this dialog. After a
 * successful save, Id, Document and FlagOK expose the result and the dialog closes with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Документ: карточки имущества (iDocVariant 0 - поступления, 1 - изменения, 2 - выбытия,
    /// ownerId - Oid карточки) или самостоятельный (iDocVariant -1, документ-основание организации)
    /// </summary>
    public partial class formEdit_Document : XtraForm
    {
        private int _iId;
        private int _OwnerId;
        private int _iDocVariant;
        private bool _FlagOK;
        private set_Document _Document;
        /// <summary>
        /// Opened in Load and kept for the dialog's lifetime; objects assigned to doc have to
        /// belong to this session.
        /// </summary>
        private Session sess;

        // Прикрепленный файл: содержимое и полный путь выбранного файла
        private byte[] _File;
        /// <summary>
        /// _File stays null until AttachFile runs, and a null _File tells save to leave the stored
        /// file members as they are.
        /// </summary>
        private string _FilePath;

        public formEdit_Document(int id = -1, int ownerId = -1, int iDocVariant = -1)
        {
            InitializeComponent();
            _iId = id;
            _OwnerId = ownerId;
            _iDocVariant = iDocVariant;
            _FlagOK = false;
        }

        public bool FlagOK => _FlagOK;

        public int Id => _iId;

        /// <summary>
        /// Сохраненный документ
        /// </summary>
        public set_Document Document => _Document;

        private void formEdit_Document_Load(object sender, EventArgs e)
        {
            try
            {
                sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();

                set_Document doc = _iId == -1 ? null : sess.GetObjectByKey<set_Document>(_iId);

                // Тип документа: перечисление справочника "Тип"; новому документу - тип по умолчанию
                int iType = cls_BaseSpr.FillComboBoxBase<set_SprEnumeration>(sess, cmbTypeDocument,
                    doc?.TypeDocument?.Oid ?? -1, (int)cls_App.SprVariants.Spr_Type);
                // The combo is left with no selection when an existing document has no type or
                // when the list is empty; otherwise the index returned by FillComboBoxBase is
                // selected.
                cmbTypeDocument.SelectedIndex = (doc != null && doc.TypeDocument == null) ||
                    cmbTypeDocument.Properties.Items.Count == 0 ? -1 : iType;

                if (doc != null)
                {
                    // DateTime.MinValue is treated as no date, so the date editor stays empty
                    // instead of showing that value.
                    if (doc.Date != DateTime.MinValue)
                        dateDate.DateTime = doc.Date;
                    txtNumber.Text = doc.Number;
                    txtName.Text = doc.Name;
                    chkFlMain.Checked = doc.FlMain;
                    btnEditFile.EditValue = doc.FileName;
                    memoComment.Text = doc.Comment;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($"{ex.Message}\r\n                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void cmbTypeDocument_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 0 is the drop-down button added in the designer; only the second button opens
            // the reference.
            if (e.Button.Index == 1)
                cls_BaseSpr.ComboBoxButtonClickBase<set_SprEnumeration>(sess, cmbTypeDocument, (int)cls_App.SprVariants.Spr_Type);
        }

        private void btnEditFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog() { Title = "Файл документа" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    AttachFile(dlg.FileName);
            }
        }

        /// <summary>
        /// Прикрепляет файл к документу: содержимое читается сразу, тип файла - по расширению
        /// </summary>
        public void AttachFile(string fileName)
        {
            // The read comes first, so if it throws, _FilePath and the editor keep their previous
            // values.
            _File = File.ReadAllBytes(fileName);
            _FilePath = fileName;
            btnEditFile.EditValue = Path.GetFileName(fileName);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                set_Document doc;
                if (_iId == -1)
                {
                    set_Imu owner = _OwnerId == -1 ? null : sess.GetObjectByKey<set_Imu>(_OwnerId);
                    // Variants 0, 1 and 2 create the property-card subclasses linked to owner,
                    // which is null when ownerId is -1; any other value, including -1, creates a
                    // plain set_Document.
                    switch (_iDocVariant)
                    {
                        case 0:
                            doc = new set_DocumentImuIn(sess) { Imu = owner };
                            break;
                        case 1:
                            doc = new set_DocumentImuChange(sess) { Imu = owner };
                            break;
                        case 2:
                            doc = new set_DocumentImuOut(sess) { Imu = owner };
                            break;
                        default:
                            doc = new set_Document(sess);
                            break;
                    }
                    doc.g_id = Guid.NewGuid().ToString();
                }
                else
                    doc = sess.GetObjectByKey<set_Document>(_iId);

                doc.Date = dateDate.DateTime;
                doc.Number = txtNumber.Text;
                doc.Name = txtName.Text;
                doc.FlMain = chkFlMain.Checked;
                doc.Comment = memoComment.Text;
                // The chosen type is fetched again by Oid from sess, so the reference belongs to
                // the session that saves doc; no selection clears the type.
                doc.TypeDocument = cmbTypeDocument.EditValue is set_SprEnumeration type ?
                    sess.GetObjectByKey<set_SprEnumeration>(type.Oid) : null;

                if (_File != null)
                {
                    doc.File = _File;
                    doc.Path = _FilePath;
                    doc.FileName = Path.GetFileName(_FilePath);
                    // The file type is matched on the lower-case extension without its dot, so for
                    // C:\scans\Act.PDF the lookup value is "pdf"; no match leaves FileType null.
                    doc.FileType = sess.FindObject<set_FileType>(new BinaryOperator("Extension",
                        Path.GetExtension(_FilePath).TrimStart('.').ToLower()));
                }

                doc.Save();

                // Taken after Save, so a new document exposes its assigned Oid through Id and the
                // object through Document.
                _iId = doc.Oid;
                _Document = doc;
                _FlagOK = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug($"{ex.Message}\r\n                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
