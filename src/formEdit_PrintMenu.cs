/*
 * Creates or edits one set_PrintMenu record that belongs to a print-settings set, reading and
 * writing it through XPO sessions. On load it fills the print-place combo, then either copies an
 * existing record's fields into the controls or, when the id is -1, sets defaults for a new
 * record. Save requires a template, writes the controls back into a new or loaded object, clears
 * fl_def on another record with the same print place when this one is marked default, and stores
 * the resulting Oid. The three table editors share one handler that clears a link or picks one
 * through a selection form. Callers read FlagOK and Id after the dialog closes.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Xpo;
using System;
using System.Windows.Forms;
using System.IO;

namespace DalvoTia
{
    /// <summary>
    /// Форма редактирования
    /// </summary>
    public partial class formEdit_PrintMenu : XtraForm
    {
        #region Поля

        private bool _FlagOK; // флаг нажатия ОК
        /// <summary>
        /// Starts as -1 for a new record; after a successful save it holds the saved object's Oid,
        /// so Id then returns the new key.
        /// </summary>
        private int _iId; // ID - если -1 - то новая запись
        private int _iIdPrintSettings; // ID набора полей печати
        #endregion

        #region Конструкторы
        //---------------------------------------------------------------------
        public formEdit_PrintMenu(int iIdPrintSettings, int iId = -1)
        {
            InitializeComponent();
            _iIdPrintSettings = iIdPrintSettings;
            _iId = iId;

            // Stays false unless btnSave_Click reaches the end of its try block, which lets the
            // caller tell a real save from a cancel or a failure.
            _FlagOK = false;
        }
        #endregion

        #region Методы
        /// <summary>
        /// Флаг нажатия ОК
        /// </summary>
        public bool FlagOK
        {
            get { return _FlagOK; }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get { return _iId; }
        }
        //---------------------------------------------------------------------
        private void formEdit_PrintMenu_Load(object sender, EventArgs e)
        {
            try
            {
                // Puts the form about 100 pixels up and left of the cursor; this takes effect
                // because the designer sets StartPosition to Manual.
                this.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 100, Cursor.Position.Y - 100, this.Width, this.Height);
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    set_PrintSettings objPrintSettings = session.GetObjectByKey<set_PrintSettings>(_iIdPrintSettings);
                    if (objPrintSettings != null)
                        txtPrintSettings.Text = objPrintSettings.Name;
                    int iIndex = 0;
                    // The returned index is used only as the initial selection for a new record.
                    iIndex = cls_BaseSpr.FillComboBoxBase<set_PrintPlace>(session, cmbPrintPlace);
                    if (_iId != -1)
                    {
                        set_PrintMenu objPrintMenu = session.GetObjectByKey<set_PrintMenu>(_iId);
                        if (objPrintMenu != null)
                        {
                            txtName.Text = objPrintMenu.Name;
                            btnEditTemplate.EditValue = objPrintMenu.Template;
                            // Finds the combo item that matches the stored print place.
                            cmbPrintPlace.SelectedIndex = SOLRILIAGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(cmbPrintPlace.Properties.Items, objPrintMenu.PrintPlace, 29);
                            chkFlDefault.EditValue = objPrintMenu.fl_def;
                            chkFlVisible.EditValue = objPrintMenu.fl_visible;
                            
                            // These editors hold set_TablePrintSettings objects, not ids; save
                            // reads their Oid and fetches them again in its own session.
                            btnEditTable1.EditValue = objPrintMenu.TablePrintSettings1;
                            btnEditTable2.EditValue = objPrintMenu.TablePrintSettings2;
                            btnEditTable3.EditValue = objPrintMenu.TablePrintSettings3;
                        }
                    }
                    else
                    {
                        // The check boxes get explicit false values because save casts their
                        // EditValue to bool, and unboxing null to bool would throw.
                        chkFlDefault.EditValue = false;
                        chkFlVisible.EditValue = false;
                        // An empty template means save is refused until a file is chosen.
                        btnEditTemplate.EditValue = string.Empty;
                        cmbPrintPlace.SelectedIndex = iIndex;
                    }
                    session.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A template is required; leaving it empty keeps the dialog open with focus on the
            // picker.
            if (btnEditTemplate.EditValue == null || ((string)btnEditTemplate.EditValue) == string.Empty)
            {
                XtraMessageBox.Show(@"Выберите Шаблон !?!", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnEditTemplate.Focus();
                return;
            }

            try
            {
                using (Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false))
                {
                    set_PrintMenu objPrintMenu;
                    if (_iId == -1)
                    {
                        set_PrintSettings objPrintSettings = session.GetObjectByKey<set_PrintSettings>(_iIdPrintSettings);
                        // A new record is tied to the print-settings set whose id was passed to
                        // the constructor.
                        objPrintMenu = new set_PrintMenu(session) { PrintSettings = objPrintSettings };
                    }
                    else
                        objPrintMenu = session.GetObjectByKey<set_PrintMenu>(_iId);
                    if (objPrintMenu != null)
                    {
                        objPrintMenu.Name = txtName.Text;
                        objPrintMenu.Template = (string)btnEditTemplate.EditValue;
                        if (cmbPrintPlace.EditValue != null)
                        {
                            // An empty-string selection clears the print place.
                            if (cmbPrintPlace.EditValue.ToString() == string.Empty)
                                objPrintMenu.PrintPlace = null;
                            else
                            {
                                // The combo item came from the session opened in Load, so the
                                // place is read again by Oid and assigned from this session.
                                set_PrintPlace objPrintPlace = session.GetObjectByKey<set_PrintPlace>(((set_PrintPlace)cmbPrintPlace.EditValue).Oid);
                                if (objPrintPlace != null)
                                {
                                    objPrintMenu.PrintPlace = objPrintPlace;

                                    // Keeps one default per print place: it finds another record
                                    // with the same place and fl_def set, excluding this record by
                                    // Oid, and clears its flag. For a new record _iId is -1, so
                                    // nothing is excluded. FindObject returns a single match, so
                                    // only one other default is cleared.
                                    if ((bool)chkFlDefault.EditValue)
                                    {
                                        set_PrintMenu objPrintMenuGlobalFlDef = session.FindObject<set_PrintMenu>(
                                            new GroupOperator(GroupOperatorType.And,
                                              new BinaryOperator("PrintPlace.Oid", objPrintPlace.Oid),
                                              new BinaryOperator("fl_def", true),
                                              new BinaryOperator("Oid", _iId, BinaryOperatorType.NotEqual)));
                                        if (objPrintMenuGlobalFlDef != null)
                                        {
                                            objPrintMenuGlobalFlDef.fl_def = false;
                                            objPrintMenuGlobalFlDef.Save();
                                        }
                                    }
                                }
                            }
                        }
                        objPrintMenu.ImageIndex = 0;
                        // These casts rely on the check boxes holding bools, which Load guarantees
                        // for new records.
                        objPrintMenu.fl_def = (bool)chkFlDefault.EditValue;
                        objPrintMenu.fl_visible = (bool)chkFlVisible.EditValue;

                        // A null editor removes the link; otherwise the chosen object is fetched
                        // again by Oid in this session.
                        if (btnEditTable1.EditValue != null)
                            objPrintMenu.TablePrintSettings1 = session.GetObjectByKey<set_TablePrintSettings>(((set_TablePrintSettings)btnEditTable1.EditValue).Oid);
                        else
                            objPrintMenu.TablePrintSettings1 = null;
                        if (btnEditTable2.EditValue != null)
                            objPrintMenu.TablePrintSettings2 = session.GetObjectByKey<set_TablePrintSettings>(((set_TablePrintSettings)btnEditTable2.EditValue).Oid);
                        else
                            objPrintMenu.TablePrintSettings2 = null;
                        if (btnEditTable3.EditValue != null)
                            objPrintMenu.TablePrintSettings3 = session.GetObjectByKey<set_TablePrintSettings>(((set_TablePrintSettings)btnEditTable3.EditValue).Oid);
                        else
                            objPrintMenu.TablePrintSettings3 = null;

                        objPrintMenu.Save();
                        // Read back after Save so a newly created record's key reaches the caller
                        // through Id.
                        _iId = objPrintMenu.Oid;
                    }
                    session.Disconnect();
                }
                _FlagOK = true;
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }

            // The form closes whether saving succeeded or failed; FlagOK shows which.
            Close();
        }

        private void btnEditTemplate_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                string strFileName_dot = string.Empty;
                string strFilePath_dot = string.Empty;

                // Prefills the dialog with the current template name so it opens on that file.
                if (btnEditTemplate.EditValue != null && ((string)btnEditTemplate.EditValue) != string.Empty)
                    strFileName_dot = ((string)btnEditTemplate.EditValue);

                OpenFileDialog ofd = new OpenFileDialog()
                {
                    Filter = @"Шаблон (*.xlt; *.dot) | *.xlt; *.dot",
                    Title = "Выберите Шаблон",
                    DefaultExt = "xlt",
                    InitialDirectory = SOLRILIAGlobal.oApp.AppParam.TemplatesDir,
                    FileName = strFileName_dot
                };
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    strFilePath_dot = ofd.FileName;
                    if (File.Exists(strFilePath_dot))
                    {
                        // Only the file name is kept, not the folder; for example, picking a file
                        // at C:\T\act.xlt stores "act.xlt".
                        btnEditTemplate.EditValue = Path.GetFileName(strFilePath_dot);
                    }
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }

        }

        private void btnEditTable1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            EditTableButtonClick((ButtonEdit)sender, e.Button.Index);
        }

        private void btnEditTable2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            EditTableButtonClick((ButtonEdit)sender, e.Button.Index);
        }

        private void btnEditTable3_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            EditTableButtonClick((ButtonEdit)sender, e.Button.Index);
        }

        /// <summary>
        /// button_index follows the order the designer adds the buttons: the Delete button is 0 and
        /// the plain ellipsis button is 1.
        /// </summary>
        private void EditTableButtonClick(ButtonEdit btnEdit, int button_index)
        {
            switch (button_index)
            {
                case 0: // Стереть
                    // No is the default button, so pressing Enter does not erase the link.
                    if (XtraMessageBox.Show(@"Стереть ?", " Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        btnEdit.EditValue = null;
                    }
                    break;
                case 1: // Выбор
                    // -1 tells the selection form that nothing is selected yet; otherwise it gets
                    // the Oid of the current object.
                    int iCurrent = -1;
                    if (btnEdit.EditValue != null) 
                        iCurrent = ((set_TablePrintSettings)btnEdit.EditValue).Oid;
                    form_AnySelect f = new form_AnySelect(iCurrent);
                    f.Set_Type(typeof(set_TablePrintSettings));
                    f.Set_SelectFields(@"Oid;Kod;Name;Comment");
                    f.Set_FieldId("Oid");
                    f.Set_FieldComment("Comment");
                    f.Set_Size(900, 660);
                    f.Set_Sorting(new SortingCollection(new SortProperty[] { new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending) }));
                    f.Set_EditFormVariant(2);
                    f.ShowDialog();
                    if (f.FlagOK)
                    {
                        if (f.Id != -1)
                            btnEdit.EditValue = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false).GetObjectByKey<set_TablePrintSettings>(f.Id, true);
                    }
                    break;
            }
        }
        #endregion
    }
}
