/*
 * Handles events of this edit form: it range-checks a percentage editor, opens dialogs to pick an
 * address and a basis document, and writes their results back into the editors and the form's
 * fields. When a cadastral number is entered, it opens a maximized browser form on a cadastral map
 * page, and it shows a history form for the current record. The map button is enabled by the
 * text-changed handler only while the number field is non-empty, and both map handlers re-check
 * that. Dispose releases the designer components before the base form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using static BVVGlobal;

namespace DalvoTia
{
    public partial class formEdit_Imu : formEdit_BaseSpr
    {
        #region События формы

        // Доля в % указана не верно
        private void calcO_DolyaMO_Validated(object sender, EventArgs e)
        {
            // Values outside 0..100 inclusive get a critical error on the editor; 0 and 100 pass,
            // while 100.5 or -1 fail.
            if (calcO_DolyaMO.Value < 0 || calcO_DolyaMO.Value > 100)
            {
                dxErrorProvider1.SetError(calcO_DolyaMO, " Доля в % указана не верно ! (% указываются от 0 до 100)", ErrorType.Critical);
            }
            else
            {
                // An empty string clears an error left by an earlier invalid entry; without this
                // the mark would stay after the value is corrected.
                dxErrorProvider1.SetError(calcO_DolyaMO, string.Empty);
            }
        }

        // Адрес
        private void btnEditND_Adres_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // A null editor value is passed as an empty string, together with the current _Adrguid
            // and _Dom.
            using (formEdit_Kladr frm = new formEdit_Kladr(((ButtonEdit)sender).EditValue == null ? "" : ((ButtonEdit)sender).EditValue.ToString(), _Adrguid, _Dom, ""))
            {
                frm.ShowDialog();

                // On any other result the editor text and the _Adrguid and _Dom fields keep their
                // previous values.
                if (frm.DialogResult == DialogResult.OK)
                {
                    ((ButtonEdit)sender).EditValue = frm.Adres;
                    // _Adrguid and _Dom are replaced together with the text, so the three stay in
                    // step.
                    _Adrguid = frm.Guid;
                    _Dom = frm.House;
                }
            }
        }

        //  Документ осн. возникновения права ИМУЩЕСТВА
        private void btnEditO_DocOsnovanie_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // -1 is passed when no document is selected yet.
            int DocID = -1;

            if (btnEditO_DocOsnovanie.EditValue != null)
                DocID = ((set_Document)btnEditO_DocOsnovanie.EditValue).Oid;

            try
            {
                formEdit_Document frm = new formEdit_Document(DocID, -1, -1);
                frm.ShowDialog();

                if (frm.FlagOK)
                {
                    // Only a confirmed dialog with an Id other than -1 replaces the selected
                    // document; otherwise the editor keeps its value.
                    if (frm.Id != -1)
                    {
                        DocID = frm.Id;
                        btnEditO_DocOsnovanie.EditValue = frm.Document;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with their stack trace at debug level and shown in a message
                // box instead of escaping the event handler.
                _logger.Debug($"{ex.Message}\r\n" +
                    $"                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        // Карта
        private void btnMap_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (txtND_KadastrNumber.Text != string.Empty)
                {
                    int MapMode = 3;

                    // The trimmed cadastral number becomes the search text in the page query; mode
                    // 3 and the untrimmed text go to the browser form.
                    string urlParam = $@"http://pkk5.rosreestr.ru/#x=&y=&z=&text={txtND_KadastrNumber.Text.Trim()}&type=1&app=search&opened=1";
                    formBrowse frm = new formBrowse(MapMode, urlParam, txtND_KadastrNumber.Text);
                    frm.WindowState = FormWindowState.Maximized;
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                _logger.Debug($"{ex.Message}\r\n" +
                    $"                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Whitespace-only text still enables the button, since only the exact empty string
        /// disables it.
        /// </summary>
        private void txtND_KadastrNumber_TextChanged(object sender, EventArgs e)
        {
            if (txtND_KadastrNumber.Text == string.Empty)
            {
                btnMap.Enabled = false;
            }
            else
            {
                btnMap.Enabled = true;
            }
        }

        private void btnMapOld_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtND_KadastrNumber.Text != string.Empty)
                {
                    // Mode 2 uses a fixed page address; the cadastral number reaches the browser
                    // form only as a separate argument.
                    int MapMode = 2;

                    string urlParam = $@"http://maps.rosreestr.ru/PortalOnline/";
                    formBrowse frm = new formBrowse(MapMode, urlParam, txtND_KadastrNumber.Text);
                    frm.WindowState = FormWindowState.Maximized;
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                _logger.Debug($"{ex.Message}\r\n" +
                    $"                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                string KN = txtND_KadastrNumber.EditValue?.ToString();

                if (!string.IsNullOrWhiteSpace(KN))
                {
                }
            }
            catch (Exception ex)
            {
                _logger.Debug($"{ex.Message}\r\n" +
                    $"                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void ParserWorker_OnNewData(object arg1)
        {
        }

        private void SimpleButton1_Click(object sender, EventArgs e)
        {
            // Shown non-modally with the current record's _iId, so this edit form stays usable
            // while the history is open.
            form_ImuHistory frm = new form_ImuHistory(_iId);
            frm.Show();
        }

        #endregion События формы

        #region Описание формы

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer;
            // base.Dispose runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Описание формы
    }
}
