/*
 * Edits one set_TagList record: a print-form tag mapped to a table, a table field, a field type
 * and a comment. It uses the row, load and save helpers of formEdit_BaseSpr. The Load handler
 * copies the stored fields into the editors, and the save handler copies them back inside the
 * SaveRecord callback.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Редактирование тэга печатных форм (set_TagList)
    /// </summary>
    public class formEdit_TagList : formEdit_BaseSpr
    {
        private TextEdit txtTagName;
        private TextEdit txtTableName;
        private TextEdit txtTableFieldName;
        private TextEdit txtFieldType;
        private MemoEdit memoComment;

        /// <summary>
        /// id = -1 - новая запись
        /// </summary>
        public formEdit_TagList(int id = -1)
        {
            _iId = id;
            _FlagOK = false;
            this.Text = " Тэг";
            this.ClientSize = new System.Drawing.Size(500, 200);
            txtTagName = AddRow("Тэг", new TextEdit());
            txtTableName = AddRow("Таблица", new TextEdit());
            txtTableFieldName = AddRow("Поле таблицы", new TextEdit());
            txtFieldType = AddRow("Тип поля", new TextEdit());
            // The comment memo is the only row given the extra argument 60 in its AddRow call.
            memoComment = AddRow("Комментарий", new MemoEdit(), 60);
            AddSaveCancel(btnSave_Click);
            this.Load += formEdit_TagList_Load;
        }

        private void formEdit_TagList_Load(object sender, EventArgs e)
        {
            LoadRecord<set_TagList>(o =>
            {
                txtTagName.Text = o.TagName;
                txtTableName.Text = o.TableName;
                txtTableFieldName.Text = o.TableFieldName;
                txtFieldType.Text = o.FieldType;
                memoComment.Text = o.Comment;
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The tag editor and its caption are what SaveRecord receives here. The factory only
            // creates the object in the given session and, unlike set_Podrazdelenie, sets no guid.
            SaveRecord(txtTagName, "Тэг", sess => new set_TagList(sess), (sess, o) =>
            {
                o.TagName = txtTagName.Text;
                o.TableName = txtTableName.Text;
                o.TableFieldName = txtTableFieldName.Text;
                o.FieldType = txtFieldType.Text;
                o.Comment = memoComment.Text;
            });
        }
    }
}
