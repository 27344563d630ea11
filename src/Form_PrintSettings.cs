/*
 * Maintains print configuration in a modal window with four grids: field sets (set_PrintSettings),
 * the fields of the focused set, the print forms (set_PrintMenu) built on that set, and the fields
 * of one of up to three tables of the focused print form, picked through tabs. Focus drives
 * loading from top to bottom. A newly focused set reloads its fields and print forms.
 * gridViewPrintMenu_FocusedRowChanged then enables the tabs for the tables that form has, and
 * xtraTabControlTables_SelectedPageChanged fills the table-field grid. Add and edit open separate
 * editor dialogs, while delete and reorder work through short-lived XPO sessions; each change
 * reloads the affected grid and refocuses a row by its Oid, because row handles change on reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;

namespace DalvoTia
{
    /// <summary>
    /// Keeps no data of its own besides the controls: every grid is bound to an XPView read from
    /// the XPO data layer on demand, and the grids' focused rows are the only selection state the
    /// handlers share.
    /// </summary>
    public class form_PrintSettings : XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton btnPrintSettingsDelete;
        private DevExpress.XtraEditors.SimpleButton btnPrintSettingsEdit;
        private DevExpress.XtraEditors.SimpleButton btnPrintSettingsAdd;
        private DevExpress.XtraEditors.SimpleButton btnPrintSettingsFieldsDelete;
        private DevExpress.XtraEditors.SimpleButton btnPrintSettingsFieldsEdit;
        private DevExpress.XtraEditors.SimpleButton btnPrintSettingsFieldsAdd;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraGrid.GridControl gridControlPrintSettingsFields;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPrintSettingsFields;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraGrid.GridControl gridControlPrintSettings;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPrintSettings;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnPrintMenuDelete;
        private DevExpress.XtraEditors.SimpleButton btnPrintMenuEdit;
        private DevExpress.XtraEditors.SimpleButton btnPrintMenuAdd;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControlPrintMenu;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPrintMenu;
        /// <summary>
        /// The three pages only act as a selector: the control is 23 pixels high and its pages are
        /// empty, so the single table-field grid below it shows whichever table the selected page
        /// index picks.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControlTables;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTable1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTable2;
        /// <summary>
        /// Shared by all three table tabs; its data source is replaced on every tab change or
        /// print-form focus change.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlTablePrintSettingsFields;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTablePrintSettingsFields;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTable3;
        private DevExpress.XtraEditors.SimpleButton btnTablePrintSettingsFieldsDelete;
        private DevExpress.XtraEditors.SimpleButton btnTablePrintSettingsFieldsEdit;
        private DevExpress.XtraEditors.SimpleButton btnTablePrintSettingsFieldsAdd;
        private DevExpress.XtraEditors.SimpleButton btnTableFieldUp;
        private DevExpress.XtraEditors.SimpleButton btnTableFieldDown;
        /// <summary>
        /// Container for designer components such as imageCollection1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public form_PrintSettings(int iId = -1)
        {
            InitializeComponent();
        }

        private void form_PrintSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // Places the window about 300 pixels left of and 100 pixels above the mouse
                // pointer, passing the form size along; StartPosition is Manual, so this Location
                // is used.
                this.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 300, Cursor.Position.Y - 100, this.Width, this.Height);

                // Runs first so the table-field grid gets its column layout (hidden Oid and
                // NumPosition, captions, widths); xtraTabControlTables_SelectedPageChanged later
                // replaces only the data source and sets no column properties.
                LoadTablePrintSettingsFields();
                // Loads the field-set list; the dependent grids fill from
                // gridViewPrintSettings_FocusedRowChanged when that list's focused row changes.
                LoadPrintSettings();
            }
            catch (Exception ex)
            {
                // A load failure is logged with its stack trace and shown in a message box; the
                // form still opens with whichever grids were already bound.
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebinds the field-set grid. It reuses the caller's session while that session is still
        /// connected, which the delete handler relies on by passing its own session; otherwise it
        /// asks the data layer for a new one.
        /// </summary>
        private void LoadPrintSettings(Session sess = null)
        {
            if (sess == null || !sess.IsConnected)
                sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("");

            // The property list is semicolon-separated, and each entry becomes a grid column keyed
            // by that same string below.
            XPView view = new XPView(sess, typeof(set_PrintSettings), "Oid;Kod;Name");
            if (view != null)
            {
                // Rows sort by Kod, and by Name among equal Kod values.
                view.Sorting.Add(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending));
                view.Sorting.Add(new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));

                gridControlPrintSettings.DataSource = view;

                // Oid stays in the view, hidden, because edit, delete and refocus read it by field
                // name.
                gridViewPrintSettings.Columns["Oid"].Visible = false;
                gridViewPrintSettings.Columns["Kod"].Caption = "Код";
                gridViewPrintSettings.Columns["Name"].Caption = "Наименование";
                
                gridViewPrintSettings.Columns["Kod"].Width = 30;
                gridViewPrintSettings.Columns["Name"].Width = 100;

                // FixedWidth holds the Kod column at its 30-pixel width while the view sizes the
                // other columns.
                gridViewPrintSettings.Columns["Kod"].OptionsColumn.FixedWidth = true;
            }
        }

        /// <summary>
        /// Sets up the table-field grid's columns once, at load, by binding a view filtered on
        /// table-settings key -1.
        /// </summary>
        private void LoadTablePrintSettingsFields()
        {
            int tableId = -1;
            // tableId is the constant -1 here; xtraTabControlTables_SelectedPageChanged supplies
            // the real key later.
            XPView view = new XPView(SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""), typeof(set_TablePrintSettingsFields), "Oid;NumPosition;Tag.TagName;FormatName;FormatValue", new BinaryOperator("TablePrintSettings.Oid", tableId));
            if (view != null)
            {
                // NumPosition is hidden but must stay in the view, because
                // btnTableFieldUpDownClick reads it, and this ascending order is what the up and
                // down buttons change.
                view.Sorting.Add(new SortProperty("NumPosition", DevExpress.Xpo.DB.SortingDirection.Ascending));

                gridControlTablePrintSettingsFields.DataSource = view;

                gridViewTablePrintSettingsFields.Columns["Oid"].Visible = false;
                gridViewTablePrintSettingsFields.Columns["NumPosition"].Visible = false;
                gridViewTablePrintSettingsFields.Columns["Tag.TagName"].Caption = "Тэг";
                gridViewTablePrintSettingsFields.Columns["FormatName"].Caption = "Формат";
                gridViewTablePrintSettingsFields.Columns["FormatValue"].Caption = "Значение формата";

                gridViewTablePrintSettingsFields.Columns["NumPosition"].Width = 40;
                gridViewTablePrintSettingsFields.Columns["Tag.TagName"].Width = 200;
                gridViewTablePrintSettingsFields.Columns["FormatName"].Width = 100;
                gridViewTablePrintSettingsFields.Columns["FormatValue"].Width = 100;

                gridViewTablePrintSettingsFields.Columns["NumPosition"].OptionsColumn.FixedWidth = true;
            }
        }

        /// <summary>
        /// The grid is cleared first, so it shows nothing when no field set is focused and the
        /// method returns early.
        /// </summary>
        private void gridViewPrintSettings_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            gridControlPrintSettingsFields.DataSource = null;

            int parentId = -1;

            int focusedRowhandle = gridViewPrintSettings.FocusedRowHandle;
            // A negative handle or a null row means no data row is focused, for example on an
            // empty list, and then nothing more loads.
            if ((focusedRowhandle >= 0) && (gridViewPrintSettings.GetRow(focusedRowhandle) != null))
                parentId = (int)((ViewRecord)gridViewPrintSettings.GetRow(focusedRowhandle))["Oid"];
            else
                return;

            try
            {
                // One session serves both views and is disconnected at the end; the views stay
                // assigned to their grids after that.
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    // Fields of the focused set, matched through their PrintSettings reference and
                    // sorted by tag name, then by VarName.
                    XPView view = new XPView(sess, typeof(set_PrintSettingsFields), "Oid;Tag.TagName;VarName;FormatName;FormatValue", new BinaryOperator("PrintSettings.Oid", parentId));
                    if (view != null)
                    {
                        view.Sorting.Add(new SortProperty("Tag.TagName", DevExpress.Xpo.DB.SortingDirection.Ascending));
                        view.Sorting.Add(new SortProperty("VarName", DevExpress.Xpo.DB.SortingDirection.Ascending));

                        gridControlPrintSettingsFields.DataSource = view;

                        gridViewPrintSettingsFields.Columns["Oid"].Visible = false;
                        gridViewPrintSettingsFields.Columns["Tag.TagName"].Caption = "Тэг";
                        gridViewPrintSettingsFields.Columns["VarName"].Caption = "в Excel";
                        gridViewPrintSettingsFields.Columns["FormatName"].Caption = "Формат";
                        gridViewPrintSettingsFields.Columns["FormatValue"].Caption = "Значение формата";

                        gridViewPrintSettingsFields.Columns["Tag.TagName"].Width = 200;
                        gridViewPrintSettingsFields.Columns["VarName"].Width = 100;
                        gridViewPrintSettingsFields.Columns["FormatName"].Width = 100;
                        gridViewPrintSettingsFields.Columns["FormatValue"].Width = 100;
                    }

                    // Print forms built on the focused set, with the names of their print place
                    // and of up to three tables; the grid keys these columns by the same dotted
                    // paths.
                    XPView xv = new XPView(sess, typeof(set_PrintMenu),
                        "Oid;Name;Template;PrintPlace.Name;TablePrintSettings1.Name;TablePrintSettings2.Name;TablePrintSettings3.Name;fl_def;fl_visible"
                        ,
                        new BinaryOperator("PrintSettings.Oid", parentId));
                    if (xv != null)
                    {
                        xv.Sorting.Add(new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));

                        gridControlPrintMenu.DataSource = xv;

                        gridViewPrintMenu.Columns["Oid"].Visible = false;
                        gridViewPrintMenu.Columns["Name"].Caption = "Наименование";
                        gridViewPrintMenu.Columns["Template"].Caption = "Шаблон";
                        gridViewPrintMenu.Columns["PrintPlace.Name"].Caption = "Место печати";
                        gridViewPrintMenu.Columns["TablePrintSettings1.Name"].Caption = "Таблица 1";
                        gridViewPrintMenu.Columns["TablePrintSettings2.Name"].Caption = "Таблица 2";
                        gridViewPrintMenu.Columns["TablePrintSettings3.Name"].Caption = "Таблица 3";

                        gridViewPrintMenu.Columns["Name"].Width = 150;
                        gridViewPrintMenu.Columns["Template"].Width = 150;
                        gridViewPrintMenu.Columns["PrintPlace.Name"].Width = 100;
                        gridViewPrintMenu.Columns["TablePrintSettings1.Name"].Width = 100;
                        gridViewPrintMenu.Columns["TablePrintSettings2.Name"].Width = 100;
                        gridViewPrintMenu.Columns["TablePrintSettings3.Name"].Width = 100;
                        // fl_def and fl_visible get narrow fixed widths of 10 pixels each.
                        gridViewPrintMenu.Columns["fl_def"].Width = 10;
                        gridViewPrintMenu.Columns["fl_visible"].Width = 10;

                        gridViewPrintMenu.Columns["TablePrintSettings1.Name"].OptionsColumn.FixedWidth = true;
                        gridViewPrintMenu.Columns["TablePrintSettings2.Name"].OptionsColumn.FixedWidth = true;
                        gridViewPrintMenu.Columns["TablePrintSettings3.Name"].OptionsColumn.FixedWidth = true;
                        gridViewPrintMenu.Columns["fl_def"].OptionsColumn.FixedWidth = true;
                        gridViewPrintMenu.Columns["fl_visible"].OptionsColumn.FixedWidth = true;

                    }

                    sess.Disconnect();
                }

                // The print-form grid now has a new data source, so this syncs the table tabs and
                // the table-field grid with the print-form row now focused, or clears them when
                // there is none.
                gridViewPrintMenu_FocusedRowChanged(null, null);

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }


        }

        private void btnPrintSettingsAdd_Click(object sender, EventArgs e)
        {
            EditPrintSettings();
        }

        private void btnPrintSettingsEdit_Click(object sender, EventArgs e)
        {
            // Edit works on the focused field set; with no row focused (handle below 0) the button
            // does nothing.
            int focusedRowhandle = gridViewPrintSettings.FocusedRowHandle;
            if (focusedRowhandle < 0)
                return;

            // The key comes from the hidden Oid column.
            int id = (int)gridViewPrintSettings.GetRowCellValue(focusedRowhandle, "Oid");

            EditPrintSettings(id);
        }

        /// <summary>
        /// Add passes the default -1 and Edit passes the focused row's Oid. After the dialog
        /// returns OK, the method reloads the list and focuses the saved record.
        /// </summary>
        private void EditPrintSettings(int id = -1)
        {
            try
            {
                formEdit_PrintSettings fPrintSettings = new formEdit_PrintSettings(id);
                fPrintSettings.ShowDialog();

                // Reloads only when the dialog reports OK and returns a key; Id is read back
                // because Add passed -1.
                if (fPrintSettings.FlagOK && fPrintSettings.Id != -1)
                {
                    id = fPrintSettings.Id;

                    LoadPrintSettings();
                    // LocateByValue maps the key to its row handle in the reloaded view, since
                    // handles are positions and change on reload.
                    gridViewPrintSettings.FocusedRowHandle = gridViewPrintSettings.LocateByValue("Oid", id);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnPrintSettingsDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int focusedRowhandle = gridViewPrintSettings.FocusedRowHandle;
                if (focusedRowhandle < 0)
                    return;

                int id = (int)gridViewPrintSettings.GetRowCellValue(focusedRowhandle, "Oid");
                // The name is used only in the confirmation text.
                string name = (string)gridViewPrintSettings.GetRowCellValue(focusedRowhandle, "Name");

                // Button2 makes No the default, so pressing Enter does not delete.
                if (XtraMessageBox.Show("Действительно удалить Набор полей: \"" + name + "\"", " Сообщение", System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                    {
                        // Deletion is refused while any print form still references this set;
                        // FindObject returns one such form, and that is enough to block it.
                        set_PrintMenu pMenu = sess.FindObject<set_PrintMenu>(new BinaryOperator("PrintSettings.Oid", id));
                        if (pMenu != null)
                        {
                            XtraMessageBox.Show("На данном наборе основаны некоторые печатные формы !\r\nЕсли он не нужен - сначала удалите ссылающиеся на него формы печати !", " Сообщение", System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Warning);

                            return;
                        }

                        set_PrintSettings pSettings = sess.GetObjectByKey<set_PrintSettings>(id);
                        if (pSettings != null)
                        {
                            // Fields are deleted first, one at a time from index 0. The loop ends
                            // only because each Delete removes the item from PrintSettingsFields,
                            // so Count drops.
                            if (pSettings.PrintSettingsFields.Count > 0)
                                while (pSettings.PrintSettingsFields.Count > 0)
                                {
                                    set_PrintSettingsFields pSettingsFields = pSettings.PrintSettingsFields[0];
                                    pSettingsFields.Delete();
                                }

                            // The set itself is deleted only after all its fields.
                            pSettings.Delete();

                            // The row to focus is chosen before reloading, because handles are
                            // valid only for the current view: the next row if there is one, else
                            // the previous one. Example: rows A, B, C sit at handles 0, 1, 2.
                            // Deleting B keeps C's Oid, and after the reload C is found at handle
                            // 1. Deleting C, the last row, falls back to B.
                            int focusedRowHandleNext = gridViewPrintSettings.GetNextVisibleRow(gridViewPrintSettings.FocusedRowHandle);
                            int focusedRowHandlePrev = gridViewPrintSettings.GetPrevVisibleRow(gridViewPrintSettings.FocusedRowHandle);
                            int idNewCursor = -1;
                            if (focusedRowHandleNext >= 0)
                                idNewCursor = (int)gridViewPrintSettings.GetRowCellValue(focusedRowHandleNext, "Oid");
                            else
                                if (focusedRowHandlePrev >= 0)
                                idNewCursor = (int)gridViewPrintSettings.GetRowCellValue(focusedRowHandlePrev, "Oid");

                            // Passes this session, still connected here, so LoadPrintSettings does
                            // not open another one.
                            LoadPrintSettings(sess);
                            // idNewCursor stays -1 when the deleted row was the only one, and
                            // focus is then left to the grid.
                            if (idNewCursor >= 0)
                                gridViewPrintSettings.FocusedRowHandle = gridViewPrintSettings.LocateByValue("Oid", idNewCursor);
                        }

                        sess.Disconnect();
                    }
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnPrintSettingsFieldsAdd_Click(object sender, EventArgs e)
        {
            EditPrintSettingsFields();
        }

        private void btnPrintSettingsFieldsEdit_Click(object sender, EventArgs e)
        {
            int focusedRowhandle = gridViewPrintSettingsFields.FocusedRowHandle;
            if (focusedRowhandle < 0)
                return;

            int id = (int)gridViewPrintSettingsFields.GetRowCellValue(focusedRowhandle, "Oid");
            EditPrintSettingsFields(id);
        }

        /// <summary>
        /// Adds or edits a field of the focused field set, passing that set's Oid as the parent
        /// key; with no set focused, nothing opens.
        /// </summary>
        private void EditPrintSettingsFields(int id = -1)
        {
            try
            {
                int focusedRowhandle = gridViewPrintSettings.FocusedRowHandle;
                if (focusedRowhandle < 0)
                    return;

                int ParentId = (int)gridViewPrintSettings.GetRowCellValue(focusedRowhandle, "Oid");

                formEdit_PrintSettingsFields fPrintSettingsFields = new formEdit_PrintSettingsFields(ParentId, id);
                fPrintSettingsFields.ShowDialog();

                if (fPrintSettingsFields.FlagOK && fPrintSettingsFields.Id != -1)
                {

                    id = fPrintSettingsFields.Id;
                    // Reloads both the fields and the print forms of the focused set, then focuses
                    // the saved field by Oid.
                    gridViewPrintSettings_FocusedRowChanged(null, null);
                    gridViewPrintSettingsFields.FocusedRowHandle = gridViewPrintSettingsFields.LocateByValue("Oid", id);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnPrintSettingsFieldsDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int focusedRowhandle = gridViewPrintSettingsFields.FocusedRowHandle;
                if (focusedRowhandle < 0)
                    return;

                int id = (int)gridViewPrintSettingsFields.GetRowCellValue(focusedRowhandle, "Oid");
                // The confirmation shows the field's tag name.
                string name = (string)gridViewPrintSettingsFields.GetRowCellValue(focusedRowhandle, "Tag.TagName");

                // Follows the same confirm, delete and refocus steps as for field sets, without a
                // reference check.
                if (XtraMessageBox.Show("Действительно удалить Поле Формы: \"" + name + "\"", " Сообщение", System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {

                    using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                    {
                        set_PrintSettingsFields field = sess.GetObjectByKey<set_PrintSettingsFields>(id);
                        if (field != null)
                        {
                            field.Delete();

                            int focusedRowHandleNext = gridViewPrintSettingsFields.GetNextVisibleRow(gridViewPrintSettingsFields.FocusedRowHandle);
                            int focusedRowHandlePrev = gridViewPrintSettingsFields.GetPrevVisibleRow(gridViewPrintSettingsFields.FocusedRowHandle);
                            int idNewCursor = -1;
                            if (focusedRowHandleNext >= 0)
                                idNewCursor = (int)gridViewPrintSettingsFields.GetRowCellValue(focusedRowHandleNext, "Oid");
                            else
                                if (focusedRowHandlePrev >= 0)
                                idNewCursor = (int)gridViewPrintSettingsFields.GetRowCellValue(focusedRowHandlePrev, "Oid");

                            // Reloading through the field-set focus handler refreshes the
                            // print-form grid too, not only the fields.
                            gridViewPrintSettings_FocusedRowChanged(null, null);
                            if (idNewCursor >= 0)
                                gridViewPrintSettingsFields.FocusedRowHandle = gridViewPrintSettingsFields.LocateByValue("Oid", idNewCursor);
                        }

                        sess.Disconnect();
                    }
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnPrintMenuAdd_Click(object sender, EventArgs e)
        {
            EditPrintMenu();
        }

        private void btnPrintMenuEdit_Click(object sender, EventArgs e)
        {
            int focusedRowhandle = gridViewPrintMenu.FocusedRowHandle;
            if (focusedRowhandle < 0)
                return;

            int id = (int)gridViewPrintMenu.GetRowCellValue(focusedRowhandle, "Oid");
            EditPrintMenu(id);
        }

        /// <summary>
        /// Print forms belong to the focused field set, whose Oid becomes the editor's parent key;
        /// with no set focused, nothing opens.
        /// </summary>
        private void EditPrintMenu(int id = -1)
        {
            try
            {
                int focusedRowhandle = gridViewPrintSettings.FocusedRowHandle;
                if (focusedRowhandle < 0)
                    return;

                int ParentId = (int)gridViewPrintSettings.GetRowCellValue(focusedRowhandle, "Oid");

                formEdit_PrintMenu fPrintMenu = new formEdit_PrintMenu(ParentId, id);
                fPrintMenu.ShowDialog();

                if (fPrintMenu.FlagOK && fPrintMenu.Id != -1)
                {
                    id = fPrintMenu.Id;
                    
                    // Rebuilds the fields and print-form grids of the focused set before the saved
                    // print form is located by Oid.
                    gridViewPrintSettings_FocusedRowChanged(null, null);
                    gridViewPrintMenu.FocusedRowHandle = gridViewPrintMenu.LocateByValue("Oid", id);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnPrintMenuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int focusedRowhandle = gridViewPrintMenu.FocusedRowHandle;
                if (focusedRowhandle < 0)
                    return;

                int id = (int)gridViewPrintMenu.GetRowCellValue(focusedRowhandle, "Oid");
                string name = (string)gridViewPrintMenu.GetRowCellValue(focusedRowhandle, "Name");

                // Deletes a print form after confirmation, with No as the default button.
                if (XtraMessageBox.Show("Действительно удалить Печатную Форму: \"" + name + "\"", " Сообщение", System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {

                    using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                    {
                        set_PrintMenu pMenu = sess.GetObjectByKey<set_PrintMenu>(id);
                        if (pMenu != null)
                        {
                            pMenu.Delete();

                            int focusedRowHandleNext = gridViewPrintMenu.GetNextVisibleRow(gridViewPrintMenu.FocusedRowHandle);
                            int focusedRowHandlePrev = gridViewPrintMenu.GetPrevVisibleRow(gridViewPrintMenu.FocusedRowHandle);
                            int idNewCursor = -1;
                            if (focusedRowHandleNext >= 0)
                                idNewCursor = (int)gridViewPrintMenu.GetRowCellValue(focusedRowHandleNext, "Oid");
                            else
                                if (focusedRowHandlePrev >= 0)
                                idNewCursor = (int)gridViewPrintMenu.GetRowCellValue(focusedRowHandlePrev, "Oid");

                            // Reloading through the field-set handler also resets the table tabs
                            // and the table-field grid for the print form focused afterwards.
                            gridViewPrintSettings_FocusedRowChanged(null, null);
                            if (idNewCursor >= 0)
                                gridViewPrintMenu.FocusedRowHandle = gridViewPrintMenu.LocateByValue("Oid", idNewCursor);
                        }

                        sess.Disconnect();
                    }
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the editor only when the double click lands on a data row or cell; clicks on
        /// headers or on empty space are ignored.
        /// </summary>
        private void gridViewPrintSettings_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            // The hit test needs the grid control's client coordinates, so the screen position of
            // the cursor is converted first.
            GridHitInfo info = gv.CalcHitInfo(gv.GridControl.PointToClient(Cursor.Position));

            if (info.InRow || info.InRowCell)
            {
                btnPrintSettingsEdit_Click(null, null);
            }
        }

        private void gridViewPrintSettingsFields_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            GridHitInfo info = gv.CalcHitInfo(gv.GridControl.PointToClient(Cursor.Position));

            if (info.InRow || info.InRowCell)
            {
                btnPrintSettingsFieldsEdit_Click(null, null);
            }
        }

        private void gridViewPrintMenu_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            GridHitInfo info = gv.CalcHitInfo(gv.GridControl.PointToClient(Cursor.Position));

            if (info.InRow || info.InRowCell)
            {
                btnPrintMenuEdit_Click(null, null);
            }
        }

        private void btnTablePrintSettingsFieldsAdd_Click(object sender, EventArgs e)
        {
            EditTablePrintSettingsFields();
        }

        private void btnTablePrintSettingsFieldsEdit_Click(object sender, EventArgs e)
        {
            int focusedRowhandle = gridViewTablePrintSettingsFields.FocusedRowHandle;
            if (focusedRowhandle < 0)
                return;

            int id = (int)gridViewTablePrintSettingsFields.GetRowCellValue(focusedRowhandle, "Oid");
            EditTablePrintSettingsFields(id);
        }

        /// <summary>
        /// Adds or edits a field of the table behind the selected tab of the focused print form.
        /// </summary>
        private void EditTablePrintSettingsFields(int id = -1)
        {
            try
            {
                int focusedRowhandle = gridViewPrintMenu.FocusedRowHandle;
                if (focusedRowhandle < 0)
                    return;

                int ParentId = (int)gridViewPrintMenu.GetRowCellValue(focusedRowhandle, "Oid");
                // Reads the print form again from the data layer to get its table references,
                // since the grid row holds only their names.
                set_PrintMenu menu = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("").GetObjectByKey<set_PrintMenu>(ParentId);
                if (menu != null)
                {
                    // A disabled page means the form has no table in that slot, and nothing opens.
                    // gridViewPrintMenu_FocusedRowChanged enables a page only for a non-null
                    // TablePrintSettings1, 2 or 3, and the Oid reads below depend on that.
                    if (xtraTabControlTables.SelectedTabPage.PageEnabled)
                    {
                        int childId = -1;
                        // Page index 0, 1 or 2 selects TablePrintSettings1, 2 or 3; childId is
                        // that table's key and becomes the editor's parent.
                        switch (xtraTabControlTables.SelectedTabPageIndex)
                        {
                            case 0:
                                childId = menu.TablePrintSettings1.Oid;
                                break;
                            case 1:
                                childId = menu.TablePrintSettings2.Oid;
                                break;
                            case 2:
                                childId = menu.TablePrintSettings3.Oid;
                                break;
                        }

                        formEdit_TablePrintSettingsFields fTablePrintSettingsFields = new formEdit_TablePrintSettingsFields(childId, id);
                        fTablePrintSettingsFields.ShowDialog();

                        if (fTablePrintSettingsFields.FlagOK && fTablePrintSettingsFields.Id != -1)
                        {
                            id = fTablePrintSettingsFields.Id;

                            // Rebinds the table-field grid for the same tab, then refocuses the
                            // saved field.
                            xtraTabControlTables_SelectedPageChanged(null, null);
                            gridViewTablePrintSettingsFields.FocusedRowHandle = gridViewTablePrintSettingsFields.LocateByValue("Oid", id);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnTablePrintSettingsFieldsDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int focusedRowhandle = gridViewTablePrintSettingsFields.FocusedRowHandle;
                if (focusedRowhandle < 0)
                    return;

                int id = (int)gridViewTablePrintSettingsFields.GetRowCellValue(focusedRowhandle, "Oid");
                // The confirmation shows the field's tag name.
                string name = (string)gridViewTablePrintSettingsFields.GetRowCellValue(focusedRowhandle, "Tag.TagName");

                if (XtraMessageBox.Show("Действительно удалить Табличное Поле: \"" + name + "\"", " Сообщение", System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                    {
                        set_TablePrintSettingsFields field = sess.GetObjectByKey<set_TablePrintSettingsFields>(id);
                        if (field != null)
                        {
                            field.Delete();

                            int focusedRowHandleNext = gridViewTablePrintSettingsFields.GetNextVisibleRow(gridViewTablePrintSettingsFields.FocusedRowHandle);
                            int focusedRowHandlePrev = gridViewTablePrintSettingsFields.GetPrevVisibleRow(gridViewTablePrintSettingsFields.FocusedRowHandle);
                            int idNewCursor = -1;
                            if (focusedRowHandleNext >= 0)
                                idNewCursor = (int)gridViewTablePrintSettingsFields.GetRowCellValue(focusedRowHandleNext, "Oid");
                            else
                                if (focusedRowHandlePrev >= 0)
                                idNewCursor = (int)gridViewTablePrintSettingsFields.GetRowCellValue(focusedRowHandlePrev, "Oid");

                            // Only the table-field grid is rebound; the upper grids are left as
                            // they are.
                            xtraTabControlTables_SelectedPageChanged(null, null);
                            if (idNewCursor >= 0)
                                gridViewTablePrintSettingsFields.FocusedRowHandle = gridViewTablePrintSettingsFields.LocateByValue("Oid", idNewCursor);
                        }

                        sess.Disconnect();
                    }
                }

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enables a table tab only when the menu has that table, then reloads the table-fields
        /// grid. When no menu row is focused, for example when the menu list is empty, it disables
        /// the tabs, clears the grid and returns early.
        /// </summary>
        private void gridViewPrintMenu_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            int id = -1;

            int focusedRowhandle = gridViewPrintMenu.FocusedRowHandle;
            if ((focusedRowhandle >= 0) && (gridViewPrintMenu.GetRow(focusedRowhandle) != null))
                id = (int)((ViewRecord)gridViewPrintMenu.GetRow(focusedRowhandle))["Oid"];
            else
            {
                xtraTabPageTable1.PageEnabled = false;
                xtraTabPageTable2.PageEnabled = false;
                xtraTabPageTable3.PageEnabled = false;
                xtraTabControlTables_SelectedPageChanged(null, null);
                return;
            }

            try
            {
                // Loads the print form to learn which table slots are set, then sets each page's
                // PageEnabled to whether its TablePrintSettings reference is non-null.
                set_PrintMenu pmenu = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("").GetObjectByKey<set_PrintMenu>(id);
                if (pmenu != null)
                {
                    if (pmenu.TablePrintSettings1 != null)
                        xtraTabPageTable1.PageEnabled = true;
                    else
                        xtraTabPageTable1.PageEnabled = false;

                    if (pmenu.TablePrintSettings2 != null)
                        xtraTabPageTable2.PageEnabled = true;
                    else
                        xtraTabPageTable2.PageEnabled = false;

                    if (pmenu.TablePrintSettings3 != null)
                        xtraTabPageTable3.PageEnabled = true;
                    else
                        xtraTabPageTable3.PageEnabled = false;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }

            // Runs even after an exception, so the table grid is rebound for the current tab
            // either way.
            xtraTabControlTables_SelectedPageChanged(null, null);
        }

        /// <summary>
        /// Rebinds the table-field grid to the fields of the table behind the selected page, for
        /// the focused print form.
        /// </summary>
        private void xtraTabControlTables_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // The grid is cleared first, so it stays empty when no print form is focused.
            gridControlTablePrintSettingsFields.DataSource = null;

            int id = -1;

            int focusedRowhandle = gridViewPrintMenu.FocusedRowHandle;
            if ((focusedRowhandle >= 0) && (gridViewPrintMenu.GetRow(focusedRowhandle) != null))
                id = (int)((ViewRecord)gridViewPrintMenu.GetRow(focusedRowhandle))["Oid"];
            else
                return;

            try
            {
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    // parentId stays -1 when the page is missing or disabled, the form is not
                    // found, or its slot is empty; the view is still bound, filtered on -1.
                    int parentId = -1;
                    if ((xtraTabControlTables.SelectedTabPage != null) && (xtraTabControlTables.SelectedTabPage.PageEnabled))
                    {
                        set_PrintMenu menu = sess.GetObjectByKey<set_PrintMenu>(id);
                        if (menu != null)
                        {
                            // Indexes follow the order the pages were added: 0 is Table 1, 1 is
                            // Table 2, 2 is Table 3.
                            switch (xtraTabControlTables.SelectedTabPageIndex)
                            {
                                case 0:
                                    if (menu.TablePrintSettings1 != null)
                                        parentId = menu.TablePrintSettings1.Oid;
                                    break;
                                case 1:
                                    if (menu.TablePrintSettings2 != null)
                                        parentId = menu.TablePrintSettings2.Oid;
                                    break;
                                case 2:
                                    if (menu.TablePrintSettings3 != null)
                                        parentId = menu.TablePrintSettings3.Oid;
                                    break;
                            }
                        }
                    }

                    XPView view = new XPView(sess, typeof(set_TablePrintSettingsFields), "Oid;NumPosition;Tag.TagName;FormatName;FormatValue", new BinaryOperator("TablePrintSettings.Oid", parentId));
                    if (view != null)
                    {
                        // Ascending NumPosition is the display order that the up and down buttons
                        // depend on.
                        view.Sorting.Add(new SortProperty("NumPosition", DevExpress.Xpo.DB.SortingDirection.Ascending));

                        gridControlTablePrintSettingsFields.DataSource = view;
                    }
                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void gridViewTablePrintSettingsFields_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            GridHitInfo info = gv.CalcHitInfo(gv.GridControl.PointToClient(Cursor.Position));

            // Opens the table-field editor only when the double click hits a data row or cell.
            if (info.InRow || info.InRowCell)
            {
                btnTablePrintSettingsFieldsEdit_Click(null, null);
            }
        }

        private void btnTableFieldUp_Click(object sender, EventArgs e)
        {
            btnTableFieldUpDownClick();
        }

        private void btnTableFieldDown_Click(object sender, EventArgs e)
        {
            btnTableFieldUpDownClick(true);
        }

        /// <summary>
        /// Moves the focused table field one row up, or down when fl_down is true, by swapping
        /// NumPosition with its neighbor in the grid's current order. Example: the focused field is
        /// at position 3 and the previous row at 2; pressing up gives the focused field 2 and the
        /// other field 3, and after the reload the moved field is refocused one row higher. On the
        /// first row for up, or the last row for down, there is no neighbor and nothing changes.
        /// </summary>
        private void btnTableFieldUpDownClick(bool fl_down = false)
        {
            int focusedRowhandle = gridViewTablePrintSettingsFields.FocusedRowHandle;
            if (focusedRowhandle < 0)
                return;

            int id = (int)gridViewTablePrintSettingsFields.GetRowCellValue(focusedRowhandle, "Oid");
            // NumPosition has to be in the view even though it is hidden, because the cast here
            // reads it from the row.
            int num = (int)gridViewTablePrintSettingsFields.GetRowCellValue(focusedRowhandle, "NumPosition");

            int id2 = -1;
            int num2 = -1;

            int focusedRowHandle2 = -1;
            if (fl_down)
                focusedRowHandle2 = gridViewTablePrintSettingsFields.GetNextVisibleRow(gridViewTablePrintSettingsFields.FocusedRowHandle);
            else
                focusedRowHandle2 = gridViewTablePrintSettingsFields.GetPrevVisibleRow(gridViewTablePrintSettingsFields.FocusedRowHandle);

            if (focusedRowHandle2 >= 0)
            {
                id2 = (int)gridViewTablePrintSettingsFields.GetRowCellValue(focusedRowHandle2, "Oid");
                num2 = (int)gridViewTablePrintSettingsFields.GetRowCellValue(focusedRowHandle2, "NumPosition");

                // Both fields are loaded and saved through one session.
                using (Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    set_TablePrintSettingsFields field = sess.GetObjectByKey<set_TablePrintSettingsFields>(id);
                    set_TablePrintSettingsFields field2 = sess.GetObjectByKey<set_TablePrintSettingsFields>(id2);

                    if ((field != null) && (field2 != null))
                    {
                        // When both positions are equal, the swap leaves them equal and the
                        // displayed order stays the same.
                        field.NumPosition = num2;
                        field2.NumPosition = num;

                        field.Save();
                        field2.Save();

                        // Rebinds the grid so the new order shows, then refocuses the moved field
                        // by Oid.
                        xtraTabControlTables_SelectedPageChanged(null, null);
                        gridViewTablePrintSettingsFields.FocusedRowHandle = gridViewTablePrintSettingsFields.LocateByValue("Oid", id);
                    }

                    sess.Disconnect();
                }
            }
        }

        /// <summary>
        /// Releases components, which owns imageCollection1, before the base form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that builds and places the controls and wires every event handler used
        /// above. Button ImageIndex values point into imageCollection1: 1 plus, 2 pencil, 3 minus,
        /// 4 and 5 the up and down arrows. btnCancel carries DialogResult Cancel, which closes the
        /// form when it is shown as a dialog, although its caption reads OK. The tab control is
        /// only 23 pixels high, so the table-field grid is a separate control placed under it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_PrintSettings));
            this.btnPrintSettingsDelete = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnPrintSettingsEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintSettingsAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintSettingsFieldsDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintSettingsFieldsEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintSettingsFieldsAdd = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.gridControlPrintSettingsFields = new DevExpress.XtraGrid.GridControl();
            this.gridViewPrintSettingsFields = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.gridControlPrintSettings = new DevExpress.XtraGrid.GridControl();
            this.gridViewPrintSettings = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintMenuDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintMenuEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintMenuAdd = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControlPrintMenu = new DevExpress.XtraGrid.GridControl();
            this.gridViewPrintMenu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabControlTables = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageTable1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageTable2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageTable3 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlTablePrintSettingsFields = new DevExpress.XtraGrid.GridControl();
            this.gridViewTablePrintSettingsFields = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnTablePrintSettingsFieldsDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnTablePrintSettingsFieldsEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnTablePrintSettingsFieldsAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnTableFieldUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnTableFieldDown = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPrintSettingsFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrintSettingsFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPrintSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrintSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPrintMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrintMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlTables)).BeginInit();
            this.xtraTabControlTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTablePrintSettingsFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTablePrintSettingsFields)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrintSettingsDelete
            // 
            this.btnPrintSettingsDelete.ImageIndex = 3;
            this.btnPrintSettingsDelete.ImageList = this.imageCollection1;
            this.btnPrintSettingsDelete.Location = new System.Drawing.Point(342, 9);
            this.btnPrintSettingsDelete.Name = "btnPrintSettingsDelete";
            this.btnPrintSettingsDelete.Size = new System.Drawing.Size(24, 22);
            this.btnPrintSettingsDelete.TabIndex = 26;
            this.btnPrintSettingsDelete.Text = "Удалить Форму";
            this.btnPrintSettingsDelete.Click += new System.EventHandler(this.btnPrintSettingsDelete_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "printer.png");
            this.imageCollection1.Images.SetKeyName(1, "clipboard--plus.png");
            this.imageCollection1.Images.SetKeyName(2, "clipboard--pencil.png");
            this.imageCollection1.Images.SetKeyName(3, "clipboard--minus.png");
            this.imageCollection1.Images.SetKeyName(4, "arrow-090-medium.png");
            this.imageCollection1.Images.SetKeyName(5, "arrow-270-medium.png");
            // 
            // btnPrintSettingsEdit
            // 
            this.btnPrintSettingsEdit.ImageIndex = 2;
            this.btnPrintSettingsEdit.ImageList = this.imageCollection1;
            this.btnPrintSettingsEdit.Location = new System.Drawing.Point(317, 9);
            this.btnPrintSettingsEdit.Name = "btnPrintSettingsEdit";
            this.btnPrintSettingsEdit.Size = new System.Drawing.Size(24, 22);
            this.btnPrintSettingsEdit.TabIndex = 25;
            this.btnPrintSettingsEdit.Text = "Редактировать Форму";
            this.btnPrintSettingsEdit.Click += new System.EventHandler(this.btnPrintSettingsEdit_Click);
            // 
            // btnPrintSettingsAdd
            // 
            this.btnPrintSettingsAdd.ImageIndex = 1;
            this.btnPrintSettingsAdd.ImageList = this.imageCollection1;
            this.btnPrintSettingsAdd.Location = new System.Drawing.Point(292, 9);
            this.btnPrintSettingsAdd.Name = "btnPrintSettingsAdd";
            this.btnPrintSettingsAdd.Size = new System.Drawing.Size(24, 22);
            this.btnPrintSettingsAdd.TabIndex = 24;
            this.btnPrintSettingsAdd.Text = "Добавить Форму";
            this.btnPrintSettingsAdd.Click += new System.EventHandler(this.btnPrintSettingsAdd_Click);
            // 
            // btnPrintSettingsFieldsDelete
            // 
            this.btnPrintSettingsFieldsDelete.ImageIndex = 3;
            this.btnPrintSettingsFieldsDelete.ImageList = this.imageCollection1;
            this.btnPrintSettingsFieldsDelete.Location = new System.Drawing.Point(342, 192);
            this.btnPrintSettingsFieldsDelete.Name = "btnPrintSettingsFieldsDelete";
            this.btnPrintSettingsFieldsDelete.Size = new System.Drawing.Size(24, 22);
            this.btnPrintSettingsFieldsDelete.TabIndex = 23;
            this.btnPrintSettingsFieldsDelete.Text = "Удалить Поле";
            this.btnPrintSettingsFieldsDelete.Click += new System.EventHandler(this.btnPrintSettingsFieldsDelete_Click);
            // 
            // btnPrintSettingsFieldsEdit
            // 
            this.btnPrintSettingsFieldsEdit.ImageIndex = 2;
            this.btnPrintSettingsFieldsEdit.ImageList = this.imageCollection1;
            this.btnPrintSettingsFieldsEdit.Location = new System.Drawing.Point(317, 192);
            this.btnPrintSettingsFieldsEdit.Name = "btnPrintSettingsFieldsEdit";
            this.btnPrintSettingsFieldsEdit.Size = new System.Drawing.Size(24, 22);
            this.btnPrintSettingsFieldsEdit.TabIndex = 22;
            this.btnPrintSettingsFieldsEdit.Text = "Редактировать Поле";
            this.btnPrintSettingsFieldsEdit.Click += new System.EventHandler(this.btnPrintSettingsFieldsEdit_Click);
            // 
            // btnPrintSettingsFieldsAdd
            // 
            this.btnPrintSettingsFieldsAdd.ImageIndex = 1;
            this.btnPrintSettingsFieldsAdd.ImageList = this.imageCollection1;
            this.btnPrintSettingsFieldsAdd.Location = new System.Drawing.Point(292, 192);
            this.btnPrintSettingsFieldsAdd.Name = "btnPrintSettingsFieldsAdd";
            this.btnPrintSettingsFieldsAdd.Size = new System.Drawing.Size(24, 22);
            this.btnPrintSettingsFieldsAdd.TabIndex = 21;
            this.btnPrintSettingsFieldsAdd.Text = "Добавить Поле";
            this.btnPrintSettingsFieldsAdd.Click += new System.EventHandler(this.btnPrintSettingsFieldsAdd_Click);
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl23.Location = new System.Drawing.Point(3, 196);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(102, 13);
            this.labelControl23.TabIndex = 20;
            this.labelControl23.Text = "Настройки Полей:";
            // 
            // gridControlPrintSettingsFields
            // 
            this.gridControlPrintSettingsFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridControlPrintSettingsFields.Location = new System.Drawing.Point(2, 215);
            this.gridControlPrintSettingsFields.MainView = this.gridViewPrintSettingsFields;
            this.gridControlPrintSettingsFields.Name = "gridControlPrintSettingsFields";
            this.gridControlPrintSettingsFields.Size = new System.Drawing.Size(364, 362);
            this.gridControlPrintSettingsFields.TabIndex = 19;
            this.gridControlPrintSettingsFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPrintSettingsFields});
            // 
            // gridViewPrintSettingsFields
            // 
            this.gridViewPrintSettingsFields.GridControl = this.gridControlPrintSettingsFields;
            this.gridViewPrintSettingsFields.Name = "gridViewPrintSettingsFields";
            this.gridViewPrintSettingsFields.OptionsBehavior.Editable = false;
            this.gridViewPrintSettingsFields.OptionsView.ShowGroupPanel = false;
            this.gridViewPrintSettingsFields.DoubleClick += new System.EventHandler(this.gridViewPrintSettingsFields_DoubleClick);
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl22.Location = new System.Drawing.Point(3, 13);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(131, 13);
            this.labelControl22.TabIndex = 18;
            this.labelControl22.Text = "Наборы Полей печати:";
            // 
            // gridControlPrintSettings
            // 
            this.gridControlPrintSettings.Location = new System.Drawing.Point(2, 32);
            this.gridControlPrintSettings.MainView = this.gridViewPrintSettings;
            this.gridControlPrintSettings.Name = "gridControlPrintSettings";
            this.gridControlPrintSettings.Size = new System.Drawing.Size(364, 152);
            this.gridControlPrintSettings.TabIndex = 17;
            this.gridControlPrintSettings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPrintSettings});
            // 
            // gridViewPrintSettings
            // 
            this.gridViewPrintSettings.GridControl = this.gridControlPrintSettings;
            this.gridViewPrintSettings.Name = "gridViewPrintSettings";
            this.gridViewPrintSettings.OptionsBehavior.Editable = false;
            this.gridViewPrintSettings.OptionsView.ShowGroupPanel = false;
            this.gridViewPrintSettings.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewPrintSettings_FocusedRowChanged);
            this.gridViewPrintSettings.DoubleClick += new System.EventHandler(this.gridViewPrintSettings_DoubleClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(886, 583);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "OK";
            // 
            // btnPrintMenuDelete
            // 
            this.btnPrintMenuDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintMenuDelete.ImageIndex = 3;
            this.btnPrintMenuDelete.ImageList = this.imageCollection1;
            this.btnPrintMenuDelete.Location = new System.Drawing.Point(937, 9);
            this.btnPrintMenuDelete.Name = "btnPrintMenuDelete";
            this.btnPrintMenuDelete.Size = new System.Drawing.Size(24, 22);
            this.btnPrintMenuDelete.TabIndex = 32;
            this.btnPrintMenuDelete.Text = "Удалить Форму";
            this.btnPrintMenuDelete.Click += new System.EventHandler(this.btnPrintMenuDelete_Click);
            // 
            // btnPrintMenuEdit
            // 
            this.btnPrintMenuEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintMenuEdit.ImageIndex = 2;
            this.btnPrintMenuEdit.ImageList = this.imageCollection1;
            this.btnPrintMenuEdit.Location = new System.Drawing.Point(912, 9);
            this.btnPrintMenuEdit.Name = "btnPrintMenuEdit";
            this.btnPrintMenuEdit.Size = new System.Drawing.Size(24, 22);
            this.btnPrintMenuEdit.TabIndex = 31;
            this.btnPrintMenuEdit.Text = "Редактировать Форму";
            this.btnPrintMenuEdit.Click += new System.EventHandler(this.btnPrintMenuEdit_Click);
            // 
            // btnPrintMenuAdd
            // 
            this.btnPrintMenuAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintMenuAdd.ImageIndex = 1;
            this.btnPrintMenuAdd.ImageList = this.imageCollection1;
            this.btnPrintMenuAdd.Location = new System.Drawing.Point(887, 9);
            this.btnPrintMenuAdd.Name = "btnPrintMenuAdd";
            this.btnPrintMenuAdd.Size = new System.Drawing.Size(24, 22);
            this.btnPrintMenuAdd.TabIndex = 30;
            this.btnPrintMenuAdd.Text = "Добавить Форму";
            this.btnPrintMenuAdd.Click += new System.EventHandler(this.btnPrintMenuAdd_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Location = new System.Drawing.Point(391, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(157, 13);
            this.labelControl1.TabIndex = 29;
            this.labelControl1.Text = "Варианты печатных Форм:";
            // 
            // gridControlPrintMenu
            // 
            this.gridControlPrintMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlPrintMenu.Location = new System.Drawing.Point(390, 32);
            this.gridControlPrintMenu.MainView = this.gridViewPrintMenu;
            this.gridControlPrintMenu.Name = "gridControlPrintMenu";
            this.gridControlPrintMenu.Size = new System.Drawing.Size(571, 152);
            this.gridControlPrintMenu.TabIndex = 28;
            this.gridControlPrintMenu.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPrintMenu});
            // 
            // gridViewPrintMenu
            // 
            this.gridViewPrintMenu.GridControl = this.gridControlPrintMenu;
            this.gridViewPrintMenu.Name = "gridViewPrintMenu";
            this.gridViewPrintMenu.OptionsBehavior.Editable = false;
            this.gridViewPrintMenu.OptionsView.ShowGroupPanel = false;
            this.gridViewPrintMenu.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewPrintMenu_FocusedRowChanged);
            this.gridViewPrintMenu.DoubleClick += new System.EventHandler(this.gridViewPrintMenu_DoubleClick);
            // 
            // xtraTabControlTables
            // 
            this.xtraTabControlTables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControlTables.Location = new System.Drawing.Point(390, 192);
            this.xtraTabControlTables.Name = "xtraTabControlTables";
            this.xtraTabControlTables.SelectedTabPage = this.xtraTabPageTable1;
            this.xtraTabControlTables.Size = new System.Drawing.Size(573, 23);
            this.xtraTabControlTables.TabIndex = 33;
            this.xtraTabControlTables.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageTable1,
            this.xtraTabPageTable2,
            this.xtraTabPageTable3});
            this.xtraTabControlTables.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlTables_SelectedPageChanged);
            // 
            // xtraTabPageTable1
            // 
            this.xtraTabPageTable1.Name = "xtraTabPageTable1";
            this.xtraTabPageTable1.Size = new System.Drawing.Size(567, 0);
            this.xtraTabPageTable1.Text = "Таблица 1";
            // 
            // xtraTabPageTable2
            // 
            this.xtraTabPageTable2.Name = "xtraTabPageTable2";
            this.xtraTabPageTable2.Size = new System.Drawing.Size(567, 0);
            this.xtraTabPageTable2.Text = "Таблица 2";
            // 
            // xtraTabPageTable3
            // 
            this.xtraTabPageTable3.Name = "xtraTabPageTable3";
            this.xtraTabPageTable3.Size = new System.Drawing.Size(567, 0);
            this.xtraTabPageTable3.Text = "Таблица 3";
            // 
            // gridControlTablePrintSettingsFields
            // 
            this.gridControlTablePrintSettingsFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlTablePrintSettingsFields.Location = new System.Drawing.Point(390, 214);
            this.gridControlTablePrintSettingsFields.MainView = this.gridViewTablePrintSettingsFields;
            this.gridControlTablePrintSettingsFields.Name = "gridControlTablePrintSettingsFields";
            this.gridControlTablePrintSettingsFields.Size = new System.Drawing.Size(571, 363);
            this.gridControlTablePrintSettingsFields.TabIndex = 34;
            this.gridControlTablePrintSettingsFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTablePrintSettingsFields});
            // 
            // gridViewTablePrintSettingsFields
            // 
            this.gridViewTablePrintSettingsFields.GridControl = this.gridControlTablePrintSettingsFields;
            this.gridViewTablePrintSettingsFields.Name = "gridViewTablePrintSettingsFields";
            this.gridViewTablePrintSettingsFields.OptionsBehavior.Editable = false;
            this.gridViewTablePrintSettingsFields.OptionsView.ShowGroupPanel = false;
            this.gridViewTablePrintSettingsFields.DoubleClick += new System.EventHandler(this.gridViewTablePrintSettingsFields_DoubleClick);
            // 
            // btnTablePrintSettingsFieldsDelete
            // 
            this.btnTablePrintSettingsFieldsDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTablePrintSettingsFieldsDelete.ImageIndex = 3;
            this.btnTablePrintSettingsFieldsDelete.ImageList = this.imageCollection1;
            this.btnTablePrintSettingsFieldsDelete.Location = new System.Drawing.Point(937, 191);
            this.btnTablePrintSettingsFieldsDelete.Name = "btnTablePrintSettingsFieldsDelete";
            this.btnTablePrintSettingsFieldsDelete.Size = new System.Drawing.Size(24, 22);
            this.btnTablePrintSettingsFieldsDelete.TabIndex = 37;
            this.btnTablePrintSettingsFieldsDelete.Text = "Удалить Поле";
            this.btnTablePrintSettingsFieldsDelete.Click += new System.EventHandler(this.btnTablePrintSettingsFieldsDelete_Click);
            // 
            // btnTablePrintSettingsFieldsEdit
            // 
            this.btnTablePrintSettingsFieldsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTablePrintSettingsFieldsEdit.ImageIndex = 2;
            this.btnTablePrintSettingsFieldsEdit.ImageList = this.imageCollection1;
            this.btnTablePrintSettingsFieldsEdit.Location = new System.Drawing.Point(912, 191);
            this.btnTablePrintSettingsFieldsEdit.Name = "btnTablePrintSettingsFieldsEdit";
            this.btnTablePrintSettingsFieldsEdit.Size = new System.Drawing.Size(24, 22);
            this.btnTablePrintSettingsFieldsEdit.TabIndex = 36;
            this.btnTablePrintSettingsFieldsEdit.Text = "Редактировать Поле";
            this.btnTablePrintSettingsFieldsEdit.Click += new System.EventHandler(this.btnTablePrintSettingsFieldsEdit_Click);
            // 
            // btnTablePrintSettingsFieldsAdd
            // 
            this.btnTablePrintSettingsFieldsAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTablePrintSettingsFieldsAdd.ImageIndex = 1;
            this.btnTablePrintSettingsFieldsAdd.ImageList = this.imageCollection1;
            this.btnTablePrintSettingsFieldsAdd.Location = new System.Drawing.Point(887, 191);
            this.btnTablePrintSettingsFieldsAdd.Name = "btnTablePrintSettingsFieldsAdd";
            this.btnTablePrintSettingsFieldsAdd.Size = new System.Drawing.Size(24, 22);
            this.btnTablePrintSettingsFieldsAdd.TabIndex = 35;
            this.btnTablePrintSettingsFieldsAdd.Text = "Добавить Поле";
            this.btnTablePrintSettingsFieldsAdd.Click += new System.EventHandler(this.btnTablePrintSettingsFieldsAdd_Click);
            // 
            // btnTableFieldUp
            // 
            this.btnTableFieldUp.ImageIndex = 4;
            this.btnTableFieldUp.ImageList = this.imageCollection1;
            this.btnTableFieldUp.Location = new System.Drawing.Point(675, 191);
            this.btnTableFieldUp.Name = "btnTableFieldUp";
            this.btnTableFieldUp.Size = new System.Drawing.Size(24, 22);
            this.btnTableFieldUp.TabIndex = 38;
            this.btnTableFieldUp.Text = "Добавить Форму";
            this.btnTableFieldUp.Click += new System.EventHandler(this.btnTableFieldUp_Click);
            // 
            // btnTableFieldDown
            // 
            this.btnTableFieldDown.ImageIndex = 5;
            this.btnTableFieldDown.ImageList = this.imageCollection1;
            this.btnTableFieldDown.Location = new System.Drawing.Point(700, 191);
            this.btnTableFieldDown.Name = "btnTableFieldDown";
            this.btnTableFieldDown.Size = new System.Drawing.Size(24, 22);
            this.btnTableFieldDown.TabIndex = 39;
            this.btnTableFieldDown.Text = "Добавить Форму";
            this.btnTableFieldDown.Click += new System.EventHandler(this.btnTableFieldDown_Click);
            // 
            // form_PrintSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 607);
            this.Controls.Add(this.btnTableFieldDown);
            this.Controls.Add(this.btnTableFieldUp);
            this.Controls.Add(this.btnTablePrintSettingsFieldsDelete);
            this.Controls.Add(this.btnTablePrintSettingsFieldsEdit);
            this.Controls.Add(this.btnTablePrintSettingsFieldsAdd);
            this.Controls.Add(this.gridControlTablePrintSettingsFields);
            this.Controls.Add(this.xtraTabControlTables);
            this.Controls.Add(this.btnPrintMenuDelete);
            this.Controls.Add(this.btnPrintMenuEdit);
            this.Controls.Add(this.btnPrintMenuAdd);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gridControlPrintMenu);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrintSettingsDelete);
            this.Controls.Add(this.btnPrintSettingsEdit);
            this.Controls.Add(this.btnPrintSettingsAdd);
            this.Controls.Add(this.btnPrintSettingsFieldsDelete);
            this.Controls.Add(this.btnPrintSettingsFieldsEdit);
            this.Controls.Add(this.btnPrintSettingsFieldsAdd);
            this.Controls.Add(this.labelControl23);
            this.Controls.Add(this.gridControlPrintSettingsFields);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.gridControlPrintSettings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "form_PrintSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Настройки печатных форм";
            this.Load += new System.EventHandler(this.form_PrintSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPrintSettingsFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrintSettingsFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPrintSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrintSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPrintMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrintMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlTables)).EndInit();
            this.xtraTabControlTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTablePrintSettingsFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTablePrintSettingsFields)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
