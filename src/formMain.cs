/*
 * Drives the property register window: a tree of sections and groups on the left, the balance
 * holders of the current organisation above, and below them the property cards of the focused
 * holder and tree node, with an optional change-history panel. Focus changes in the tree or the
 * holder grid both lead to gridViewBalansoderjatel_FocusedRowChanged. That method rebuilds the
 * card query for the section, re-creates the card grid's columns only when the section changes,
 * and restores saved layouts. Card edit, delete and move actions finish by calling that same
 * method. A few fields carry state between handlers: _form_load mutes focus events during loading,
 * _iRazdelImu and _FIRST_INIT_gridViewImu track which section's columns are built, and _SelectMode
 * with _SelectedRows drive the multi-row move. Data comes from XPO sessions obtained per handler,
 * while view state goes to local settings and XML layout files.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.IO;
using DalvoTia.Class.XPO.DBExplorer;
using DalvoTia.OutProject;

namespace DalvoTia
{
    public partial class formMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True only while formMain_Load fills the tree and the holder grid. While it is set,
        /// gridViewBalansoderjatel_FocusedRowChanged and treeListRazdelImu_FocusedNodeChanged
        /// return at once, so the focus events raised by binding data do not each rebuild the card
        /// grid; the load finishes with one explicit call instead.
        /// </summary>
        private bool _form_load;
        /// <summary>
        /// Whether the history panel is open. gridViewImu_FocusedRowChanged loads history only
        /// while it is true, and btnViewHistory_Click flips it and hands the new value to the local
        /// setting form_Main_ViewHistory.
        /// </summary>
        private bool _ViewHistory;

        /// <summary>
        /// Set while the select toggle is on; gridViewImu_RowClick records clicked rows only in
        /// this mode.
        /// </summary>
        private bool _SelectMode;

        /// <summary>
        /// Section number (EnumRazdelImu) whose columns are currently built in gridViewImu, or -1
        /// before the first build. It also picks the card grid's layout file and decides whether
        /// RowStyle colours rows by date, since section 2 is skipped.
        /// </summary>
        private int _iRazdelImu;
        /// <summary>
        /// Group number of the focused tree node, or -1 when a section node is focused.
        /// </summary>
        private int _iPodRazdelImu;

        /// <summary>
        /// Row handles of gridViewImu picked in select mode; RowStyle paints them yellow and
        /// btnEditPodRazdel_Click moves them. Handles are grid positions, not card keys, so the
        /// list means whatever rows sit at those positions when it is read.
        /// </summary>
        private List<int> _SelectedRows;

        /// <summary>
        /// When true, the next non-empty load of gridViewImu clears its columns and rebuilds
        /// captions, formats, widths, editors and footer sums for the section. It is set whenever
        /// the focused section differs from _iRazdelImu and cleared after a rebuild, so moving
        /// between groups of one section keeps the user's column setup.
        /// </summary>
        private bool _FIRST_INIT_gridViewImu;
        private bool _FIRST_INIT_gridViewHistory;

        /// <summary>
        /// Starts with no section built (-1) and both rebuild flags raised, so the first focus
        /// change always builds the card grid columns from scratch.
        /// </summary>
        public formMain()
        {
            InitializeComponent();

            _form_load = false;
            _ViewHistory = false;

            _SelectMode = false;

            _iRazdelImu = -1;
            _iPodRazdelImu = -1;

            _FIRST_INIT_gridViewImu = true;
            _FIRST_INIT_gridViewHistory = true;

            _SelectedRows = new List<int>();
        }

        /// <summary>
        /// Callback handed to the MDI parent in formMain_Load. It reloads the tree, which sends
        /// focus back to its first node, and the holder list, each with its own session, then
        /// rebuilds the card grid for whatever holder row is focused afterwards.
        /// </summary>
        private void RefreshForm()
        {
            LoadRazdels();
            LoadBalansoderjatels();

            gridViewBalansoderjatel_FocusedRowChanged(null, null);
        }

        /// <summary>
        /// Registers the refresh callback first; the cast expects the form to be opened as an MDI
        /// child of Form1. Everything after that runs in one try, so a failure while loading is
        /// shown in a message box and logged, and the form stays open.
        /// </summary>
        private void formMain_Load(object sender, EventArgs e)
        {
            ((Form1)this.MdiParent).SetRefreshChildForm(new RefreshChildForm(RefreshForm));

            // Mutes the focus-change handlers until both lists are loaded.
            _form_load = true;

            try
            {
                this.dropDownBtnPrint.ImageList = cls_App.ImgCol.imageCollectionPrintMenu;
                this.dropDownBtnPrint.ImageIndex = 0;
                // The drop-down stays empty until GeneratePrintMenu fills it for the focused
                // section.
                this.dropDownBtnPrint.DropDownControl = null;

                // The tree gets one column, with headers hidden by the designer settings, that
                // displays the persistent object bound to each node.
                this.treeListRazdelImu.Columns.Clear();
                this.treeListRazdelImu.Columns.Add();
                this.treeListRazdelImu.Columns[0].Caption = "Наименование";
                this.treeListRazdelImu.Columns[0].VisibleIndex = 0;

                // One session is passed to both loaders so they share it; each loader opens its
                // own when called without one.
                using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    LoadRazdels(sess);
                    LoadBalansoderjatels(sess);

                    sess.Disconnect();
                }
                
                using (DevExpress.Xpo.Session lcSess = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    // Reads the saved flag and stores its negation, because btnViewHistory_Click
                    // below flips it back. A saved "True" becomes false here and true after the
                    // click, so the panel opens as saved and the same value is written back. The
                    // fallback text passed is "false", which ends with the panel closed.
                    _ViewHistory = !Convert.ToBoolean(SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(lcSess,
                        "form_Main_ViewHistory", "false", false, false));

                    btnViewHistory_Click(null, null);

                    lcSess.Disconnect();
                }

                // Loading is done, so from here focus events rebuild the card grid again; the
                // direct call below builds it once for the row and node focused now.
                _form_load = false;

                gridViewBalansoderjatel_FocusedRowChanged(null, null);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, " Ошибка",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Fills treeListRazdelImu with sections as root nodes sorted by Kod and their groups as
        /// child nodes sorted by Kod, then Index. Each node is bound to its persistent object,
        /// which the focus and edit handlers later read with GetValue(0) and tell apart by type
        /// name.
        /// </summary>
        private void LoadRazdels(DevExpress.Xpo.Session sess = null)
        {
            // A missing or disconnected session is replaced, so RefreshForm can call this with no
            // argument.
            if (sess == null || !sess.IsConnected)
                sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("");

            this.treeListRazdelImu.ClearNodes();

            DevExpress.XtraTreeList.Nodes.TreeListNode tNodeRazdel = null;

            DevExpress.Xpo.XPCollection<set_RazdelImu> xpCollectioRazdelImu =
                new DevExpress.Xpo.XPCollection<set_RazdelImu>(sess,
                            null,
                                 new DevExpress.Xpo.SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)
                            );

            foreach (set_RazdelImu itemRazdelImu in xpCollectioRazdelImu)
            {
                // Parent -1 makes a root node; image indexes 9 and 10 are the closed-section
                // images that NodeCellStyle also sets.
                tNodeRazdel = this.treeListRazdelImu.AppendNode(new object[] { itemRazdelImu }, -1, 9, 10, 0);

                // The group query runs only for sections whose PodRazdels collection is not empty.
                if (itemRazdelImu.PodRazdels.Count > 0)
                {
                    DevExpress.Xpo.XPCollection<set_PodRazdelImu> xpCollectioPodRazdelImu =
                        new DevExpress.Xpo.XPCollection<set_PodRazdelImu>(sess,
                                    new DevExpress.Data.Filtering.BinaryOperator("RazdelImu", itemRazdelImu),
                                         new DevExpress.Xpo.SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending),
                                         new DevExpress.Xpo.SortProperty("Index", DevExpress.Xpo.DB.SortingDirection.Ascending)
                                    );

                    foreach (set_PodRazdelImu itemPodRazdelImu in xpCollectioPodRazdelImu)
                    {
                        // Groups hang under their section node by its Id and use image indexes 12
                        // and 13.
                        this.treeListRazdelImu.AppendNode(new object[] { itemPodRazdelImu }, tNodeRazdel.Id, 12, 13, 0);
                    }
                }
            }

            // Focuses the first section, which raises FocusedNodeChanged; that event is muted
            // while _form_load is set. At least one section must exist, because Nodes[0] is
            // indexed without a check.
            this.treeListRazdelImu.SetFocusedNode(this.treeListRazdelImu.Nodes[0]);
        }

        /// <summary>
        /// Binds the holder grid to an XPView of set_Kontragent rows for the current session's
        /// organisation with FlBalans = true, sorted by category name and then by name. It then
        /// sets captions and fixed widths and finally restores the saved "bal" layout over these
        /// defaults.
        /// </summary>
        public void LoadBalansoderjatels(DevExpress.Xpo.Session sess = null)
        {
            if (sess == null || !sess.IsConnected)
                sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("");

            set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(sess);

            DevExpress.Data.Filtering.CriteriaOperator filter0 = new DevExpress.Data.Filtering.BinaryOperator("Org", org);
            DevExpress.Data.Filtering.CriteriaOperator filter1 = new DevExpress.Data.Filtering.BinaryOperator("FlBalans", true);
            // Both conditions must hold: the holder belongs to this organisation and is flagged as
            // a balance holder.
            DevExpress.Data.Filtering.GroupOperator filter = new DevExpress.Data.Filtering.GroupOperator(DevExpress.Data.Filtering.GroupOperatorType.And, filter0, filter1);

            DevExpress.Xpo.XPView xpView;
            xpView = new DevExpress.Xpo.XPView(sess,
                typeof(set_Kontragent),
                "Oid;CategoryKontragent;CategoryKontragent.Name;TypeKontragent.Name;Name;FullName;Comment", filter);

            if (xpView != null)
            {
                xpView.Sorting = new DevExpress.Xpo.SortingCollection(
                    new DevExpress.Xpo.SortProperty("CategoryKontragent.Name", DevExpress.Xpo.DB.SortingDirection.Ascending),
                    new DevExpress.Xpo.SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));

                this.gridControlBalansoderjatel.DataSource = xpView;

                // The category column holds the category's Oid. This editor maps each Oid to the
                // category name and its image from imageCollectionCategoryKontragent, so the
                // narrow "!" column shows just an icon.
                DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ric = this.gridControlBalansoderjatel.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
                ric.SmallImages = cls_App.ImgCol.imageCollectionCategoryKontragent;
                DevExpress.Xpo.XPCollection<set_CategoryKontragent> xpCollectionCategoryKontragents = new DevExpress.Xpo.XPCollection<set_CategoryKontragent>(sess);
                foreach (set_CategoryKontragent item in xpCollectionCategoryKontragents)
                    ric.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(item.Name, item.Oid, item.ImageIndex));
                ric.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;

                this.gridViewBalansoderjatel.Columns["CategoryKontragent"].ColumnEdit = ric;

                this.gridViewBalansoderjatel.Columns["Oid"].Visible = false;

                this.gridViewBalansoderjatel.Columns["CategoryKontragent"].Caption = "!";
                this.gridViewBalansoderjatel.Columns["CategoryKontragent"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridViewBalansoderjatel.Columns["CategoryKontragent.Name"].Caption = "Категория";
                this.gridViewBalansoderjatel.Columns["TypeKontragent.Name"].Caption = "Тип";
                this.gridViewBalansoderjatel.Columns["Name"].Caption = "Наименование";
                this.gridViewBalansoderjatel.Columns["FullName"].Caption = "Полное наименование";
                this.gridViewBalansoderjatel.Columns["Comment"].Caption = "Комментарий";

                this.gridViewBalansoderjatel.Columns["CategoryKontragent"].Width = 10;
                this.gridViewBalansoderjatel.Columns["CategoryKontragent.Name"].Width = 90;
                this.gridViewBalansoderjatel.Columns["TypeKontragent.Name"].Width = 90;

                this.gridViewBalansoderjatel.Columns["CategoryKontragent"].OptionsColumn.FixedWidth = true;
                this.gridViewBalansoderjatel.Columns["CategoryKontragent.Name"].OptionsColumn.FixedWidth = true;
                this.gridViewBalansoderjatel.Columns["TypeKontragent.Name"].OptionsColumn.FixedWidth = true;

                // Restoring after the defaults lets a saved template override captions, widths and
                // visibility.
                ShablonLayoutOnXml("restore", "bal");
            }
        }

        /// <summary>
        /// Section nodes (level 0) are drawn bold and switch icons with their state: image 11 when
        /// expanded, and 9, or 10 when selected, when collapsed. Group nodes keep the images set in
        /// LoadRazdels.
        /// </summary>
        private void treeListRazdelImu_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);

                if (e.Node.Expanded)
                {
                    e.Node.ImageIndex = 11;
                    e.Node.SelectImageIndex = 11;
                }
                else
                {
                    e.Node.ImageIndex = 9;
                    e.Node.SelectImageIndex = 10;
                }
            }
        }

        private void treeListRazdelImu_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// -1 opens the editor for a new holder.
        /// </summary>
        private void btnBalansoderjatelNew_Click(object sender, EventArgs e)
        {
            EditBalansoderjatel();
        }

        private void btnBalansoderjatelEdit_Click(object sender, EventArgs e)
        {
            // Nothing happens when no data row is focused, for example in an empty grid, where the
            // handle is negative.
            int rowHandle = this.gridViewBalansoderjatel.FocusedRowHandle;
            if (rowHandle < 0)
                return;

            int Oid = Convert.ToInt32(this.gridViewBalansoderjatel.GetRowCellValue(rowHandle, "Oid"));
            EditBalansoderjatel(Oid);
        }

        /// <summary>
        /// Opens formEdit_Kontragent modally with FlBalans = true, the flag the holder list filters
        /// on. After OK with a real Id, it reloads the list and refocuses that row by Oid; a holder
        /// saved as Oid 42 ends up focused wherever sorting placed it. Cancel or an Id of -1 leaves
        /// the grid untouched.
        /// </summary>
        private void EditBalansoderjatel(int id = -1)
        {
            try
            {
                formEdit_Kontragent frmEdit = new formEdit_Kontragent(id) { FlBalans = true };

                frmEdit.ShowDialog();

                if (frmEdit.FlagOK)
                {
                    if (frmEdit.Id != -1)
                    {
                        id = frmEdit.Id;
                        LoadBalansoderjatels();

                        this.gridViewBalansoderjatel.FocusedRowHandle =
                            this.gridViewBalansoderjatel.LocateByValue("Oid", id);
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the focused holder after a Yes/No prompt whose default button is No (Button2),
        /// then reloads the list. If the key no longer resolves to an object, nothing is deleted.
        /// </summary>
        private void btnBalansoderjatelDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int rowHandle = this.gridViewBalansoderjatel.FocusedRowHandle;
                if (rowHandle < 0)
                    return;

                int Oid = Convert.ToInt32(this.gridViewBalansoderjatel.GetRowCellValue(rowHandle, "Oid"));
                string nameObj = (string)this.gridViewBalansoderjatel.GetRowCellValue(rowHandle, "Name");

                if (DevExpress.XtraEditors.XtraMessageBox.Show("Действительно удалить Балансодержателя: \"" + nameObj + "\"",
                   " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                    {
                        bool fDelete = true;

                        set_Kontragent obj = sess.GetObjectByKey<set_Kontragent>(Oid);
                        if (obj != null)
                        {
                            if (fDelete)
                            {
                                obj.Delete();
                                LoadBalansoderjatels();
                            }
                        }

                        sess.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Double-click opens the editor only when the hit test at the current mouse position lands
        /// on a row or cell, so double-clicks on headers or empty space do nothing.
        /// </summary>
        private void gridViewBalansoderjatel_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = gv.CalcHitInfo(gv.GridControl.PointToClient(Control.MousePosition));
            if (hi.InRow || hi.InRowCell)
            {
                btnBalansoderjatelEdit_Click(null, null);
            }
        }

        /// <summary>
        /// Rebuilds the card grid for the focused holder and tree node. The node's section picks
        /// the card class: set_ImuNeDvij for 0, set_ImuDvij for 1 and set_ImuOrg for 2. With the
        /// class come the field list, the print menu and whether CenaAmort exists; a group node
        /// also adds a filter on the group's Oid.
        /// </summary>
        private void gridViewBalansoderjatel_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (_form_load)
                return;

            // The grid is emptied before any early return, so with no holder row or no tree node
            // it stays blank rather than showing the previous holder's cards.
            gridControlImu.DataSource = null;

            int Oid = -1;

            int rowHandle = this.gridViewBalansoderjatel.FocusedRowHandle;
            // The holder grid is bound to an XPView, so its rows are ViewRecord objects indexed by
            // property name.
            if (rowHandle >= 0 && this.gridViewBalansoderjatel.GetRow(rowHandle) != null)
                Oid = (int)((DevExpress.Xpo.ViewRecord)this.gridViewBalansoderjatel.GetRow(rowHandle))["Oid"];
            else
                return;

            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode vTreeListNode = this.treeListRazdelImu.FocusedNode;
                if (vTreeListNode == null)
                    return;

                using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    DevExpress.Data.Filtering.CriteriaOperator filter4 = null;

                    // The second argument makes XPO read the holder from the database rather than
                    // from the session cache.
                    set_Kontragent objKontragent = sess.GetObjectByKey<set_Kontragent>(Oid, true);
                    var filter1 = new DevExpress.Data.Filtering.BinaryOperator("Balansoderjatel", objKontragent);

                    int RazdelImu = -1;
                    int PodRazdelImu = -1;

                    // The node's bound object is told apart by its type name. A section node gives
                    // its own section number and no group (-1); a group node gives its parent
                    // section's number plus its own group number. Any other object leaves both at
                    // -1, which matches no case below.
                    if (((DevExpress.Xpo.XPBaseObject)vTreeListNode.GetValue(0)).GetType().Name == "set_RazdelImu")
                    {
                        RazdelImu = ((set_RazdelImu)vTreeListNode.GetValue(0)).EnumRazdelImu;

                        PodRazdelImu = -1;
                    }

                    if (((DevExpress.Xpo.XPBaseObject)vTreeListNode.GetValue(0)).GetType().Name == "set_PodRazdelImu")
                    {
                        RazdelImu = ((set_PodRazdelImu)vTreeListNode.GetValue(0)).RazdelImu.EnumRazdelImu;

                        PodRazdelImu = ((set_PodRazdelImu)vTreeListNode.GetValue(0)).EnumPodRazdelImu;
                    }

                    // Only a change of section forces a full column rebuild; switching between
                    // groups of the same section keeps the existing columns.
                    if (_iRazdelImu != RazdelImu)
                    {
                        _FIRST_INIT_gridViewImu = true;

                        _iRazdelImu = RazdelImu;
                    }
                    
                    _iPodRazdelImu = PodRazdelImu;

                    // A section node adds no group filter. The section itself is narrowed by the
                    // card class chosen for the XPView below, since each section has its own
                    // persistent class.
                    if (PodRazdelImu != -1)
                        filter4 = new DevExpress.Data.Filtering.BinaryOperator("PodRazdelImu.Oid", ((set_PodRazdelImu)vTreeListNode.GetValue(0)).Oid);

                    // The print drop-down is rebuilt for the section with menu number section + 1
                    // (0 gives 1, 1 gives 2, 2 gives 3), and its clicks go to
                    // bar_button_print_ItemClick.
                    switch (RazdelImu)
                    {
                        case 0:
                            cls_PrintSettings.GeneratePrintMenu(
                                                                sess, this, this.dropDownBtnPrint, 1,
                                                                new cls_PrintSettings.bar_btn_item_click(bar_button_print_ItemClick)
                                                                );
                            break;
                        case 1:
                            cls_PrintSettings.GeneratePrintMenu(
                                                                sess, this, this.dropDownBtnPrint, 2,
                                                                new cls_PrintSettings.bar_btn_item_click(bar_button_print_ItemClick)
                                                                );
                            break;
                        case 2:
                            cls_PrintSettings.GeneratePrintMenu(
                                                                sess, this, this.dropDownBtnPrint, 3,
                                                                new cls_PrintSettings.bar_btn_item_click(bar_button_print_ItemClick)
                                                                );
                            break;
                    }

                    DevExpress.Data.Filtering.CriteriaOperator filter5 = null;

                    // filter4 is null for a section node, and filter5 is always null here.
                    DevExpress.Data.Filtering.GroupOperator filter = new DevExpress.Data.Filtering.GroupOperator(DevExpress.Data.Filtering.GroupOperatorType.And, filter1, filter4, filter5);

                    DevExpress.Xpo.XPView xpView = null;
                    // Each section reads its own card class with its own field list. Sections 0
                    // and 1 add CenaAmort, computed in the query as CenaBalans - CenaOstat; a
                    // balance of 1000.00 and a residual of 400.00 give 600.00. Section 2 has no
                    // CenaAmort, and any other section number matches no case, which leaves xpView
                    // null.
                    switch (RazdelImu)
                    {
                        case 0:
                            xpView = new DevExpress.Xpo.XPView(sess,
                                typeof(set_ImuNeDvij),
                                     "Oid;exist;PodRazdelImu.Name;TypeReestr;TypeReestr.Name;Name;FullName;DateReestrIn;DateReestrOut;NumReestr;Depreciation;InventNumber;KadastrNumber;MOL.FIO;Podrazdelenie.Name;DateVvoda;SrokIspolz;DateIspolz;Comment;CenaKadastr;CenaBalans;CenaOstat;Area;Adres;PravoIspolz.Name;DataRegUsticia;Obremenenie", filter
                            );
                            xpView.AddProperty("CenaAmort", "(CenaBalans-CenaOstat)");
                            break;
                        case 1:
                            xpView = new DevExpress.Xpo.XPView(sess,
                                typeof(set_ImuDvij),
                                     "Oid;exist;PodRazdelImu.Name;TypeReestr;TypeReestr.Name;Name;FullName;DateReestrIn;DateReestrOut;NumReestr;Depreciation;InventNumber;Kolvo;MOL.FIO;Podrazdelenie.Name;DateVvoda;DateIzgotov;SrokIspolz;DateIspolz;Comment;CenaKadastr;CenaBalans;CenaOstat;Marka;Pasport;Obremenenie", filter
                            );
                            xpView.AddProperty("CenaAmort", "(CenaBalans-CenaOstat)");
                            break;
                        case 2:
                            xpView = new DevExpress.Xpo.XPView(sess,
                                typeof(set_ImuOrg),
                                     "Oid;exist;PodRazdelImu.Name;TypeReestr;TypeReestr.Name;Name;FullName;DateReestrIn;DateReestrOut;NumReestr;Depreciation;Comment;CenaKadastr;CenaBalans;CenaOstat;DolyaMO;Chislennost;UstFond;Kontragent.Name;Obremenenie", filter
                            );
                            break;
                    }

                    // Nothing is bound when the query is empty, so the grid stays blank and the
                    // rebuild flag stays raised for the next non-empty load.
                    if (xpView != null && xpView.Count > 0)
                    {
                        // With no columns left, binding makes the grid generate a fresh column set
                        // from the new XPView. Without a rebuild, the old columns keep the user's
                        // widths and order and are simply rebound.
                        if (_FIRST_INIT_gridViewImu)
                        {
                            this.gridViewImu.Columns.Clear();
                        }

                        this.gridControlImu.DataSource = xpView;

                        if (_FIRST_INIT_gridViewImu)
                        {
                            // TypeReestr holds the register type's Oid; this editor shows the
                            // matching name and image from imageCollectionTypeReestr in the narrow
                            // "!" column.
                            DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ric = this.gridControlImu.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
                            ric.SmallImages = cls_App.ImgCol.imageCollectionTypeReestr;
                            DevExpress.Xpo.XPCollection<set_TypeReestr> xpCollectionTypeReestrs = new DevExpress.Xpo.XPCollection<set_TypeReestr>(sess);
                            foreach (set_TypeReestr item in xpCollectionTypeReestrs)
                                ric.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(item.Name, item.Oid, item.ImageIndex));
                            ric.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;

                            this.gridViewImu.Columns["TypeReestr"].ColumnEdit = ric;

                            // Hidden columns still give their values to GetRowCellValue, which the
                            // edit, delete, move and print handlers use to read Oid.
                            this.gridViewImu.Columns["Oid"].Visible = false;
                            this.gridViewImu.Columns["exist"].Visible = false;
                            this.gridViewImu.Columns["TypeReestr.Name"].Visible = false;
                            this.gridViewImu.Columns["FullName"].Visible = false;
                            this.gridViewImu.Columns["NumReestr"].Visible = false;
                            this.gridViewImu.Columns["Obremenenie"].Visible = false;

                            this.gridViewImu.Columns["TypeReestr"].Caption = "!";
                            this.gridViewImu.Columns["TypeReestr"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                            this.gridViewImu.Columns["PodRazdelImu.Name"].Caption = "Группа";
                            this.gridViewImu.Columns["TypeReestr.Name"].Caption = "Тип Реестра";
                            this.gridViewImu.Columns["Name"].Caption = "Наименование";
                            this.gridViewImu.Columns["FullName"].Caption = "Полное наименование";
                            this.gridViewImu.Columns["DateReestrIn"].Caption = "Дата рег-ции в Реестре";
                            this.gridViewImu.Columns["DateReestrOut"].Caption = "Дата выб-тия из Реестра";
                            this.gridViewImu.Columns["NumReestr"].Caption = "Реестровый номер";
                            this.gridViewImu.Columns["Comment"].Caption = "Комментарий";
                            this.gridViewImu.Columns["CenaKadastr"].Caption = "Кадастровая ст-ть";
                            this.gridViewImu.Columns["CenaBalans"].Caption = "Балансовая ст-ть";
                            this.gridViewImu.Columns["CenaOstat"].Caption = "Остаточная ст-ть";
                            this.gridViewImu.Columns["Obremenenie"].Caption = "Обременение";
                            this.gridViewImu.Columns["Depreciation"].Caption = "Амортизация";

                            // Register dates show two-digit years (dd.MM.yy), and money columns
                            // show two decimals with group separators (n2).
                            this.gridViewImu.Columns["DateReestrIn"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                            this.gridViewImu.Columns["DateReestrIn"].DisplayFormat.FormatString = "dd.MM.yy";
                            this.gridViewImu.Columns["DateReestrOut"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                            this.gridViewImu.Columns["DateReestrOut"].DisplayFormat.FormatString = "dd.MM.yy";
                            this.gridViewImu.Columns["CenaKadastr"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            this.gridViewImu.Columns["CenaKadastr"].DisplayFormat.FormatString = "n2";
                            this.gridViewImu.Columns["CenaBalans"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            this.gridViewImu.Columns["CenaBalans"].DisplayFormat.FormatString = "n2";
                            this.gridViewImu.Columns["CenaOstat"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            this.gridViewImu.Columns["CenaOstat"].DisplayFormat.FormatString = "n2";
                            this.gridViewImu.Columns["Depreciation"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            this.gridViewImu.Columns["Depreciation"].DisplayFormat.FormatString = "n2";


                            this.gridViewImu.Columns["TypeReestr"].Width = 10;
                            this.gridViewImu.Columns["PodRazdelImu.Name"].Width = 80;
                            this.gridViewImu.Columns["DateReestrIn"].Width = 65;
                            this.gridViewImu.Columns["DateReestrOut"].Width = 65;
                            this.gridViewImu.Columns["CenaKadastr"].Width = 90;
                            this.gridViewImu.Columns["CenaBalans"].Width = 90;
                            this.gridViewImu.Columns["CenaOstat"].Width = 90;


                            this.gridViewImu.Columns["TypeReestr"].OptionsColumn.FixedWidth = true;
                            this.gridViewImu.Columns["PodRazdelImu.Name"].OptionsColumn.FixedWidth = true;
                            this.gridViewImu.Columns["DateReestrIn"].OptionsColumn.FixedWidth = true;
                            this.gridViewImu.Columns["DateReestrOut"].OptionsColumn.FixedWidth = true;
                            this.gridViewImu.Columns["CenaKadastr"].OptionsColumn.FixedWidth = true;
                            this.gridViewImu.Columns["CenaBalans"].OptionsColumn.FixedWidth = true;
                            this.gridViewImu.Columns["CenaOstat"].OptionsColumn.FixedWidth = true;

                            // Section-specific columns come next. Each case touches only fields
                            // its card class's view requested above, so any column name used here
                            // must appear in the same section's field list.
                            switch (RazdelImu)
                            {
                                case 0:
                                    for(int i = 0; i < this.gridViewImu.RowCount; i++)
                                        if (this.gridViewImu.GetRowCellValue(i, "DateIspolz") == null)
                                            this.gridViewImu.SetRowCellValue(i, "DateIspolz", String.Empty);

                                    this.gridViewImu.Columns["InventNumber"].Visible = false;
                                    this.gridViewImu.Columns["CenaAmort"].Visible = false;
                                    this.gridViewImu.Columns["DataRegUsticia"].Visible = false;
                                    this.gridViewImu.Columns["PravoIspolz.Name"].Visible = false;
                                    this.gridViewImu.Columns["SrokIspolz"].Visible = false;

                                    this.gridViewImu.Columns["InventNumber"].Caption = "Инвентарный номер";
                                    this.gridViewImu.Columns["KadastrNumber"].Caption = "Кадастровый номер";
                                    this.gridViewImu.Columns["DateVvoda"].Caption = "Дата поступления";
                                    this.gridViewImu.Columns["MOL.FIO"].Caption = "МОЛ";
                                    this.gridViewImu.Columns["Podrazdelenie.Name"].Caption = "Подразделение";
                                    this.gridViewImu.Columns["CenaAmort"].Caption = "Амортизация начисленная";
                                    this.gridViewImu.Columns["Area"].Caption = "Площадь";
                                    this.gridViewImu.Columns["Adres"].Caption = "Адрес";
                                    this.gridViewImu.Columns["SrokIspolz"].Caption = "Срок службы";
                                    this.gridViewImu.Columns["DateIspolz"].Caption = "Дата окончания срока службы";
                                    this.gridViewImu.Columns["DataRegUsticia"].Caption = "Дата регистрации в органах Юстиции";
                                    this.gridViewImu.Columns["PravoIspolz.Name"].Caption = "Право использования";

                                    this.gridViewImu.Columns["DateVvoda"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                                    this.gridViewImu.Columns["DateVvoda"].DisplayFormat.FormatString = "dd.MM.yyyy";
                                    this.gridViewImu.Columns["CenaAmort"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                    this.gridViewImu.Columns["CenaAmort"].DisplayFormat.FormatString = "n2";
                                    this.gridViewImu.Columns["DateIspolz"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                                    this.gridViewImu.Columns["DateIspolz"].DisplayFormat.FormatString = "dd.MM.yyyy";
                                    this.gridViewImu.Columns["DataRegUsticia"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                                    this.gridViewImu.Columns["DataRegUsticia"].DisplayFormat.FormatString = "dd.MM.yyyy";
                                    this.gridViewImu.Columns["Area"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                    this.gridViewImu.Columns["Area"].DisplayFormat.FormatString = "n2";

                                    this.gridViewImu.Columns["InventNumber"].Width = 100;
                                    this.gridViewImu.Columns["KadastrNumber"].Width = 110;
                                    this.gridViewImu.Columns["DateVvoda"].Width = 65;
                                    this.gridViewImu.Columns["CenaAmort"].Width = 90;
                                    this.gridViewImu.Columns["DateIspolz"].Width = 65;
                                    this.gridViewImu.Columns["DataRegUsticia"].Width = 65;
                                    this.gridViewImu.Columns["Area"].Width = 65;
                                    this.gridViewImu.Columns["Adres"].Width = 150;

                                    this.gridViewImu.Columns["InventNumber"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["KadastrNumber"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["DateVvoda"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["CenaAmort"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["DateIspolz"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["DataRegUsticia"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["Area"].OptionsColumn.FixedWidth = true;
                                    break;
                                case 1:
                                    this.gridViewImu.Columns["CenaAmort"].Visible = false;
                                    this.gridViewImu.Columns["Marka"].Visible = false;
                                    this.gridViewImu.Columns["Pasport"].Visible = false;
                                    this.gridViewImu.Columns["DateIzgotov"].Visible = false;
                                    this.gridViewImu.Columns["SrokIspolz"].Visible = false;

                                    this.gridViewImu.Columns["InventNumber"].Caption = "Инвентарный номер";
                                    this.gridViewImu.Columns["DateVvoda"].Caption = "Дата поступления";
                                    this.gridViewImu.Columns["Kolvo"].Caption = "Количество";
                                    this.gridViewImu.Columns["MOL.FIO"].Caption = "МОЛ";
                                    this.gridViewImu.Columns["Podrazdelenie.Name"].Caption = "Подразделение";
                                    this.gridViewImu.Columns["CenaAmort"].Caption = "Амортизация начисленная";
                                    this.gridViewImu.Columns["DateIzgotov"].Caption = "Дата изготовления";
                                    this.gridViewImu.Columns["SrokIspolz"].Caption = "Срок службы";
                                    this.gridViewImu.Columns["DateIspolz"].Caption = "Дата окончания срока службы";
                                    this.gridViewImu.Columns["Marka"].Caption = "Марка";
                                    this.gridViewImu.Columns["Pasport"].Caption = "Паспорт";

                                    this.gridViewImu.Columns["Kolvo"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                    this.gridViewImu.Columns["Kolvo"].DisplayFormat.FormatString = "n0";
                                    this.gridViewImu.Columns["DateVvoda"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                                    this.gridViewImu.Columns["DateVvoda"].DisplayFormat.FormatString = "dd.MM.yyyy";
                                    this.gridViewImu.Columns["CenaAmort"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                    this.gridViewImu.Columns["CenaAmort"].DisplayFormat.FormatString = "n2";
                                    this.gridViewImu.Columns["DateIspolz"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                                    this.gridViewImu.Columns["DateIspolz"].DisplayFormat.FormatString = "dd.MM.yyyy";
                                    this.gridViewImu.Columns["DateIzgotov"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                                    this.gridViewImu.Columns["DateIzgotov"].DisplayFormat.FormatString = "dd.MM.yyyy";

                                    this.gridViewImu.Columns["InventNumber"].Width = 100;
                                    this.gridViewImu.Columns["Kolvo"].Width = 50;
                                    this.gridViewImu.Columns["DateVvoda"].Width = 65;
                                    this.gridViewImu.Columns["CenaAmort"].Width = 90;
                                    this.gridViewImu.Columns["DateIspolz"].Width = 65;
                                    this.gridViewImu.Columns["DateIzgotov"].Width = 65;

                                    this.gridViewImu.Columns["InventNumber"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["Kolvo"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["DateVvoda"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["CenaAmort"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["DateIspolz"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["DateIzgotov"].OptionsColumn.FixedWidth = true;
                                    break;
                                case 2:
                                    this.gridViewImu.Columns["DolyaMO"].Caption = "Доля принадлежащая МО в уставном капитале";
                                    this.gridViewImu.Columns["Chislennost"].Caption = "Среднесписочная численность";
                                    this.gridViewImu.Columns["UstFond"].Caption = "Размер уставного фонда";
                                    this.gridViewImu.Columns["Kontragent.Name"].Caption = "Контрагент";

                                    this.gridViewImu.Columns["DolyaMO"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                    // The share shows two decimals and a percent sign, so 25.5
                                    // appears as 25.50%.
                                    this.gridViewImu.Columns["DolyaMO"].DisplayFormat.FormatString = "{0:n2}%";
                                    this.gridViewImu.Columns["Chislennost"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                    this.gridViewImu.Columns["Chislennost"].DisplayFormat.FormatString = "n0";
                                    this.gridViewImu.Columns["UstFond"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                    this.gridViewImu.Columns["UstFond"].DisplayFormat.FormatString = "n2";

                                    this.gridViewImu.Columns["DolyaMO"].Width = 60;
                                    this.gridViewImu.Columns["Chislennost"].Width = 50;
                                    this.gridViewImu.Columns["UstFond"].Width = 90;

                                    this.gridViewImu.Columns["DolyaMO"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["Chislennost"].OptionsColumn.FixedWidth = true;
                                    this.gridViewImu.Columns["UstFond"].OptionsColumn.FixedWidth = true;
                                    break;
                            }

                            // The footer shows a card count under Name and totals for the money
                            // columns.
                            this.gridViewImu.OptionsView.ShowFooter = true;
                            this.gridViewImu.Columns["Name"].Summary.Add(DevExpress.Data.SummaryItemType.Count, "Oid", "Кол: {0}");
                            this.gridViewImu.Columns["CenaKadastr"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "CenaKadastr", "{0:n2}");
                            this.gridViewImu.Columns["CenaBalans"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "CenaBalans", "{0:n2}");
                            // The CenaBalans footer is switched to a custom summary, so its total
                            // comes from GridViewImu_CustomSummaryCalculate rather than a plain
                            // sum.
                            this.gridViewImu.Columns["CenaBalans"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                            this.gridViewImu.Columns["CenaOstat"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "CenaOstat", "{0:n2}");
                            // Section 2 cards have no CenaAmort column, so no total is added for
                            // it there.
                            if (RazdelImu != 2)
                            {
                                this.gridViewImu.Columns["CenaAmort"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "CenaAmort", "{0:n2}");
                            }

                            // Marks the columns as built for the section now in _iRazdelImu.
                            _FIRST_INIT_gridViewImu = false;

                            _FIRST_INIT_gridViewHistory = true;

                            // Saved layouts are restored last so templates override the defaults
                            // set above; the card layout comes from the current section's file.
                            ShablonLayoutOnXml("restore", "imu");
                            ShablonLayoutOnXml("restore", "his");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Toggles the history panel, passes the new state to the settings and adjusts the button.
        /// Opening shows the panel, stops the card panel from filling the split container and loads
        /// the focused card's history at once. Closing hides the panel and lets the card panel fill
        /// the area again.
        /// </summary>
        private void btnViewHistory_Click(object sender, EventArgs e)
        {
            try
            {
                this._ViewHistory = !_ViewHistory;

                // Called with no session and both flags true, passing the new state under the key
                // that formMain_Load reads with its flags false.
                SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(null,
                    "form_Main_ViewHistory", _ViewHistory.ToString(), true, true);

                if (this._ViewHistory)
                {
                    btnViewHistory.ToolTip = "Закрыть Историю";
                    btnViewHistory.ImageIndex = 19;

                    splitContainerControl3.Panel2.Visible = true;
                    splitContainerControl3.Panel1.Dock = DockStyle.None;
                    gridViewImu_FocusedRowChanged(null, null);
                }
                else
                {
                    btnViewHistory.ToolTip = "Открыть Историю";
                    btnViewHistory.ImageIndex = 18;

                    splitContainerControl3.Panel2.Visible = false;
                    splitContainerControl3.Panel1.Dock = DockStyle.Fill;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same hit-test rule as for the holder grid: only a double-click on a card row opens its
        /// editor.
        /// </summary>
        private void gridViewImu_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = gv.CalcHitInfo(gv.GridControl.PointToClient(Control.MousePosition));
            if (hi.InRow || hi.InRowCell)
            {
                btnControlImuEdit_Click(null, null);
            }
        }

        /// <summary>
        /// Runs only while the history panel is shown; it shows the history rows of the focused
        /// card.
        /// </summary>
        private void gridViewImu_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (!_ViewHistory)
                return;

            // Emptied first so an early return leaves no history of the previously focused card.
            this.gridControlHistory.DataSource = null;

            int Oid = -1;

            int rowHandle = this.gridViewImu.FocusedRowHandle;
            if (rowHandle >= 0 && this.gridViewImu.GetRow(rowHandle) != null)
                Oid = (int)((DevExpress.Xpo.ViewRecord)this.gridViewImu.GetRow(rowHandle))["Oid"];
            else
                return;

            try
            {
                using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    // Binds the set_ImuHistory rows whose imu link has this Oid, showing date,
                    // user, field name and caption.
                    this.gridControlHistory.DataSource = new DevExpress.Xpo.XPView(sess, typeof(set_ImuHistory), "date;user;fieldname;caption", new DevExpress.Data.Filtering.BinaryOperator("imu.Oid", Oid));
                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Focusing another section or group reloads the card grid for the focused holder; this is
        /// muted while the form loads.
        /// </summary>
        private void treeListRazdelImu_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (_form_load) return;
            gridViewBalansoderjatel_FocusedRowChanged(null, null);
        }

        /// <summary>
        /// -1 asks formEdit_Imu for a new card.
        /// </summary>
        private void btnControlImuNew_Click(object sender, EventArgs e)
        {
            EditImu();
        }

        private void btnControlImuEdit_Click(object sender, EventArgs e)
        {
            // Reads Oid from the focused card row; with no row, no editor opens.
            int rowHandle = this.gridViewImu.FocusedRowHandle;
            if (rowHandle < 0)
                return;

            int Oid = Convert.ToInt32(this.gridViewImu.GetRowCellValue(rowHandle, "Oid"));
            EditImu(Oid);
        }

        /// <summary>
        /// Opens formEdit_Imu with the section and group of the focused tree node and the holder of
        /// the focused holder row; a section node passes no group. After the dialog closes,
        /// whatever the result, the card grid is reloaded and focus moves to the card with the Id
        /// the dialog reports. A newly saved card with Id 57, for example, is located by Oid and
        /// focused.
        /// </summary>
        private void EditImu(int id = -1)
        {
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode vTreeListNode = this.treeListRazdelImu.FocusedNode;

                set_RazdelImu objRazdelImu = null;
                set_PodRazdelImu objPodRazdelImu = null;

                // The holder is looked up by the Oid cell of the focused holder row, in a session
                // separate from the one behind the tree's objects.
                set_Kontragent objBalansoderjatel = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("").
                    GetObjectByKey<set_Kontragent>(this.gridViewBalansoderjatel.GetRowCellValue(this.gridViewBalansoderjatel.FocusedRowHandle, "Oid"));

                if (((DevExpress.Xpo.XPBaseObject)vTreeListNode.GetValue(0)).GetType().Name == "set_RazdelImu")
                {
                    objRazdelImu = (set_RazdelImu)vTreeListNode.GetValue(0);
                }

                if (((DevExpress.Xpo.XPBaseObject)vTreeListNode.GetValue(0)).GetType().Name == "set_PodRazdelImu")
                {
                    objRazdelImu = ((set_PodRazdelImu)vTreeListNode.GetValue(0)).RazdelImu;
                    objPodRazdelImu = (set_PodRazdelImu)vTreeListNode.GetValue(0);
                }

                // Same section bookkeeping as in gridViewBalansoderjatel_FocusedRowChanged, so a
                // section change here also triggers a column rebuild on the reload below.
                if (_iRazdelImu != objRazdelImu.EnumRazdelImu)
                {
                    _FIRST_INIT_gridViewImu = true;

                    _iRazdelImu = objRazdelImu.EnumRazdelImu;
                }

                formEdit_Imu frmEdit = new formEdit_Imu(id, objRazdelImu, objPodRazdelImu, objBalansoderjatel);
                frmEdit.ShowDialog();

                // Id is read whether or not the user confirmed. Cancelling still refocuses the
                // card that was open, or leaves no row focused when LocateByValue finds none.
                id = frmEdit.Id;

                gridViewBalansoderjatel_FocusedRowChanged(null, null);

                this.gridViewImu.FocusedRowHandle =
                    this.gridViewImu.LocateByValue("Oid", id);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the focused card after a Yes/No prompt that defaults to No. The card is fetched
        /// as the class of the focused node's section, deleted, and the grid reloaded; a section
        /// number outside 0 to 2 deletes nothing.
        /// </summary>
        private void btnControlImuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int rowHandle = this.gridViewImu.FocusedRowHandle;
                if (rowHandle < 0)
                    return;

                int Oid = Convert.ToInt32(this.gridViewImu.GetRowCellValue(rowHandle, "Oid"));
                string nameObj = (string)this.gridViewImu.GetRowCellValue(rowHandle, "Name");

                if (DevExpress.XtraEditors.XtraMessageBox.Show("Действительно удалить Имущество: \"" + nameObj + "\"",
                   " Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode vTreeListNode = this.treeListRazdelImu.FocusedNode;

                        int RazdelImu = -1;
                        int PodRazdelImu = -1;

                        if (((DevExpress.Xpo.XPBaseObject)vTreeListNode.GetValue(0)).GetType().Name == "set_RazdelImu")
                        {
                            RazdelImu = ((set_RazdelImu)vTreeListNode.GetValue(0)).EnumRazdelImu;

                            PodRazdelImu = -1;
                        }

                        if (((DevExpress.Xpo.XPBaseObject)vTreeListNode.GetValue(0)).GetType().Name == "set_PodRazdelImu")
                        {
                            RazdelImu = ((set_PodRazdelImu)vTreeListNode.GetValue(0)).RazdelImu.EnumRazdelImu;

                            PodRazdelImu = ((set_PodRazdelImu)vTreeListNode.GetValue(0)).EnumPodRazdelImu;
                        }

                        // Keeps _iRazdelImu in step with the tree, so the reload after the delete
                        // rebuilds the columns if the section changed.
                        if (_iRazdelImu != RazdelImu)
                        {
                            _FIRST_INIT_gridViewImu = true;

                            _iRazdelImu = RazdelImu;
                        }

                        switch (RazdelImu)
                        {
                            case 0:
                                set_ImuNeDvij obj = sess.GetObjectByKey<set_ImuNeDvij>(Oid);
                                obj.Delete();
                                gridViewBalansoderjatel_FocusedRowChanged(null, null);
                                break;
                            case 1:
                                set_ImuDvij obj1 = sess.GetObjectByKey<set_ImuDvij>(Oid);
                                obj1.Delete();
                                gridViewBalansoderjatel_FocusedRowChanged(null, null);
                                break;
                            case 2:
                                set_ImuOrg obj2 = sess.GetObjectByKey<set_ImuOrg>(Oid);
                                obj2.Delete();
                                gridViewBalansoderjatel_FocusedRowChanged(null, null);
                                break;
                        }

                        sess.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Blanks the text of cells whose value is a zero Double or Decimal, or DateTime.MinValue,
        /// so unset money fields and empty dates draw as empty cells. The stored value is not
        /// changed, and null values draw as usual.
        /// </summary>
        private void gridViewImu_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue == null)
                return;

            if (e.CellValue.GetType().Name == "Double" && (double)e.CellValue == 0 ||
                e.CellValue.GetType().Name == "Decimal" && (decimal)e.CellValue == 0 ||
                e.CellValue.GetType().Name == "DateTime" && (DateTime)e.CellValue == DateTime.MinValue)
                e.DisplayText = "";
        }

        private void chkbtnFind_CheckedChanged(object sender, EventArgs e)
        {
            // Any change of the toggle, on or off, calls ShowFindPanel; nothing here hides the
            // panel.
            this.gridViewImu.ShowFindPanel();
        }

        private void btnShablonSave_Click(object sender, EventArgs e)
        {
            // Saves all three grid layouts; the card grid's layout goes to the file of the section
            // currently built.
            ShablonLayoutOnXml("save", "bal");
            ShablonLayoutOnXml("save", "imu");
            ShablonLayoutOnXml("save", "his");
        }

        /// <summary>
        /// Saves or restores one grid's layout as XML in the tmp folder under the application's
        /// startup path. The key picks the view ("bal", "imu" or "his") and the file name. Only
        /// "imu" gets the section as a suffix, so each section keeps its own card layout: section 1
        /// uses shablon_Main_imu_1.xml. Any action other than "save" restores.
        /// </summary>
        private void ShablonLayoutOnXml(string sAction, string sTable)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = null;
                switch (sTable)
                {
                    case "bal":
                        view = this.gridViewBalansoderjatel;
                        break;
                    case "imu":
                        view = this.gridViewImu;
                        break;
                    case "his":
                        view = this.gridViewHistory;
                        break;
                }

                string sTable1 = sTable;
                if (sTable == "imu")
                    sTable1 = sTable1 + "_" + _iRazdelImu.ToString();

                string nameShablon = Application.StartupPath + "\\tmp\\shablon_Main_" + sTable1 + ".xml";

                if (sAction == "save")
                {
                    view.SaveLayoutToXml(nameShablon);
                }
                else
                {
                    // When no layout file exists but a copy with the "~~" suffix does, that copy
                    // becomes the file before restoring. With neither file present, the grid keeps
                    // its defaults.
                    if (!File.Exists(nameShablon))
                    {
                        if (File.Exists(nameShablon + "~~"))
                        {
                            File.Copy(nameShablon + "~~", nameShablon);
                            System.Threading.Thread.Sleep(1000);
                        }
                    }

                    if (File.Exists(nameShablon))
                        view.RestoreLayoutFromXml(nameShablon);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// On a resize, the saved splitter position is scaled by the ratio of the current height to
        /// the saved height. For example, position 199 saved at height 630, with the container now
        /// 900 high, gives 900 × 199 / 630 = 284.3, rounded to 284. The result is clamped to at
        /// least 70 and at most the saved height minus 124. The upper clamp runs last, so it wins
        /// when the saved height is below 194.
        /// </summary>
        private void splitContainerControl2_SizeChanged(object sender, EventArgs e)
        {
            using (DevExpress.Xpo.Session lcSess = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
            {
                // The current position and height are passed as fallbacks, so with nothing saved
                // the positions match and no rescaling happens.
                int SplitterPosition = Convert.ToInt32(SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(lcSess,
                                      "form_Main_splitCont_position", splitContainerControl2.SplitterPosition.ToString(), false, false));
                int Height = Convert.ToInt32(SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(lcSess,
                                      "form_Main_splitCont_height", splitContainerControl2.Height.ToString(), false, false));

                if (SplitterPosition != splitContainerControl2.SplitterPosition)
                {
                    SplitterPosition = Convert.ToInt32(splitContainerControl2.Height * (Convert.ToDouble(SplitterPosition) / Convert.ToDouble(Height)));

                    if (SplitterPosition < 70)
                        SplitterPosition = 70;

                    if (SplitterPosition > (Height - 124))
                        SplitterPosition = Height - 124;

                    // Setting the position raises SplitterPositionChanged, which stores this
                    // position together with the current height as the new baseline.
                    splitContainerControl2.SplitterPosition = SplitterPosition;
                }

                lcSess.Disconnect();
            }
        }

        /// <summary>
        /// Every splitter move stores the position and the container height of that moment, the
        /// pair that SizeChanged later scales from.
        /// </summary>
        private void splitContainerControl2_SplitterPositionChanged(object sender, EventArgs e)
        {
            using (DevExpress.Xpo.Session lcSess = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
            {
                SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(lcSess,
                                  "form_Main_splitCont_position", splitContainerControl2.SplitterPosition.ToString(), true, true);
                SOLRILIAGlobal.oFuncXpo.Get_LocalSettings_Param(lcSess,
                                  "form_Main_splitCont_height", splitContainerControl2.Height.ToString(), true, true);
            }
        }

        /// <summary>
        /// For sections other than 2, colours card rows by comparing register dates with the
        /// application's work date. Entry before the work date with a set exit date also before it
        /// gives a salmon-to-seashell row. Entry after the work date with no exit, or a later one,
        /// gives a green-to-cyan row. Rows in the select list then get a yellow background.
        /// </summary>
        private void gridViewImu_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView gv = sender as DevExpress.XtraGrid.Views.Grid.GridView;

                if (e.RowHandle >= 0)
                {
                    if (_iRazdelImu != 2)
                    {
                        // A null date is treated as DateTime.MinValue, which counts as before any
                        // work date for entry and as "not set" for exit.
                        DateTime dat_vvoda =
                            gv.GetRowCellValue(e.RowHandle, "DateReestrIn") == null ? DateTime.MinValue :
                            (DateTime)gv.GetRowCellValue(e.RowHandle, "DateReestrIn");

                        DateTime dat_vybyt =
                            gv.GetRowCellValue(e.RowHandle, "DateReestrOut") == null ? DateTime.MinValue :
                            (DateTime)gv.GetRowCellValue(e.RowHandle, "DateReestrOut");

                        DateTime curr_date = SOLRILIAGlobal.oApp.WorkDate;

                        // Rows matching neither rule keep the default look, such as a card
                        // registered before the work date that has not exited, or one registered
                        // exactly on it.
                        if (dat_vvoda < curr_date && dat_vybyt != DateTime.MinValue && dat_vybyt < curr_date)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Salmon;
                            e.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
                        }

                        if (dat_vvoda > curr_date && (dat_vybyt == DateTime.MinValue || dat_vybyt > curr_date))
                        {
                            e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#a8ff78");
                            e.Appearance.BackColor2 = System.Drawing.ColorTranslator.FromHtml("#78ffd6");
                        }
                    }

                    // Applied last, so a selected row shows yellow whatever its date colour; only
                    // BackColor is replaced, and a BackColor2 from a date rule stays.
                    if (_SelectedRows.Contains(e.RowHandle))
                        e.Appearance.BackColor = System.Drawing.Color.Yellow;
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// A print menu click stores the chosen item in the drop-down button (its Tag, caption and
        /// image) and prints right away. Later clicks on the button itself print with the same
        /// item.
        /// </summary>
        private void bar_button_print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The item's Tag is read back as the set_PrintMenu key in dropDownBtnPrint_Click.
            dropDownBtnPrint.Tag = e.Item.Tag;
            dropDownBtnPrint.Text = e.Item.Caption;

            this.dropDownBtnPrint.ImageIndex = e.Item.ImageIndex;

            dropDownBtnPrint_Click(null, null);
        }

        /// <summary>
        /// Prints the focused card with the print form chosen in the drop-down, once CheckLicense
        /// passes for "License RMI". The card is added as its section's class and the whole card
        /// grid as table 1. The output goes to Word when the print settings have no Excel exporter,
        /// and to Excel otherwise.
        /// </summary>
        private void dropDownBtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    if (SOLRILIAGlobal.oFuncXpo.CheckLicense(sess, "License RMI", true))
                    {
                        int rowHandle = this.gridViewImu.FocusedRowHandle;
                        if (rowHandle >= 0)
                        {
                            int IdImu = Convert.ToInt32(this.gridViewImu.GetRowCellValue(rowHandle, "Oid"));
                            int IdPrintMenu = Convert.ToInt32(this.dropDownBtnPrint.Tag);

                            // A missing card or print menu entry stops with a message before
                            // anything is exported.
                            set_Imu objImu = sess.GetObjectByKey<set_Imu>(IdImu);
                            if (objImu == null)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show("Объект Имущества не выбран !", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return;
                            }

                            set_PrintMenu itemPrintMenu = sess.GetObjectByKey<set_PrintMenu>(IdPrintMenu);
                            if (itemPrintMenu == null)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show("Печатная форма Карточки не определена !" + Environment.NewLine + "Выберите форму в Настройках печатных форм.", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return;
                            }

                            cls_PrintSettings prov = null;

                            prov = new cls_PrintSettings(itemPrintMenu);

                            // The cast follows the section of the card's own group, not the
                            // focused tree node.
                            switch (objImu.PodRazdelImu.RazdelImu.EnumRazdelImu)
                            {
                                case 0:
                                    prov.AddObject((set_ImuNeDvij)objImu);
                                    break;
                                case 1:
                                    prov.AddObject((set_ImuDvij)objImu);
                                    break;
                                case 2:
                                    prov.AddObject((set_ImuOrg)objImu);
                                    break;
                            }

                            System.Data.DataTable dtView = null;
                            // The grid source is converted to a DataTable unless it already is
                            // one, so the printed table holds the rows of the current card query.
                            if (this.gridControlImu.DataSource.GetType().Name == "DataTable")
                                dtView = (System.Data.DataTable)this.gridControlImu.DataSource;
                            else
                                dtView = SOLRILIAGlobal.oXpo.XPViewToDataTable((DevExpress.Xpo.XPView)this.gridControlImu.DataSource);

                            prov.AddTable(sess, 1, dtView);

                            prov.CreatePrintProgram(0);

                            System.Data.DataSet dataSet = prov.FillTegParameters();

                            if (prov.Excel == null)
                                prov.Word.ExportToWord(dataSet, "", "", true, false);
                            else
                                prov.Excel.ExportTablesToExcel(dataSet, false, false);
                        }
                    }

                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Bulk update over the whole database. Every set_ImuNeDvij whose Name contains
        /// "Автомобильная дорога" moves to the group with key 3. Then every set_Imu gets NumReestr
        /// renumbered from 1 in collection order, so three cards read in that order get "1", "2"
        /// and "3". Both collections are saved; the grid is not reloaded here.
        /// </summary>
        private void btnEditImu_Click(object sender, EventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    DevExpress.Xpo.XPCollection xpCollectionImuNedvij =
                        new DevExpress.Xpo.XPCollection(sess, typeof(set_ImuNeDvij));

                    foreach (set_ImuNeDvij item in xpCollectionImuNedvij)
                        if (item.Name.Contains("Автомобильная дорога"))
                            item.PodRazdelImu = sess.GetObjectByKey<set_PodRazdelImu>(3);

                    sess.Save(xpCollectionImuNedvij);

                    DevExpress.Xpo.XPCollection xpCollectionImu =
                        new DevExpress.Xpo.XPCollection(sess, typeof(set_Imu));

                    int i = 0;
                    foreach (set_Imu item in xpCollectionImu)
                    {
                        i++;
                        item.NumReestr = i.ToString();
                    }

                    sess.Save(xpCollectionImu);
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Toggles select mode. The selection list is reset either way, and the move button and its
        /// three combos switch visibility. Entering the mode fills the combos. The focus nudge at
        /// the end redraws rows after the reset.
        /// </summary>
        private void btnSelect_CheckedChanged(object sender, EventArgs e)
        {
            _SelectMode = !_SelectMode;
            _SelectedRows = new List<int>();

            btnEditPodRazdel.Visible = !btnEditPodRazdel.Visible;
            cmbImu.Visible = !cmbImu.Visible;
            comboEditPodRazdel.Visible = !comboEditPodRazdel.Visible;
            cmbBalansoderjatel.Visible = !cmbBalansoderjatel.Visible;
            
            var session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("");
            if (_SelectMode)
            {
                cmbImu.Properties.Items.Clear();

                var xpCollectionRazdelImu = new DevExpress.Xpo.XPCollection<set_RazdelImu>(session);
                foreach (var razdelImu in xpCollectionRazdelImu)
                {
                    cmbImu.Properties.Items.Add(razdelImu.Name);
                }
                // Selecting the first section raises cmbImu_SelectedIndexChanged, which fills the
                // group combo for it.
                cmbImu.SelectedIndex = 0;

                cmbBalansoderjatel.Properties.Items.Clear();

                // All contragents are listed here, not only flagged balance holders. The one whose
                // Name equals the focused holder row's Name is preselected; with duplicate names,
                // the last match wins.
                var balansoderjatels = new DevExpress.Xpo.XPCollection<set_Kontragent>(session);
                foreach (var balansoderjatel in balansoderjatels)
                {
                    cmbBalansoderjatel.Properties.Items.Add(balansoderjatel.Name);
                    if (balansoderjatel.Name == gridViewBalansoderjatel.GetFocusedRowCellValue("Name")?.ToString())
                        cmbBalansoderjatel.SelectedIndex = cmbBalansoderjatel.Properties.Items.Count - 1;
                }
            }
            
            this.RefreshSelection();
        }

        /// <summary>
        /// Each read calls GetSessionThreadSafeDataLayer again. cmbImu_SelectedIndexChanged uses
        /// this property, while btnSelect_CheckedChanged and btnEditPodRazdel_Click declare locals
        /// of the same name that hide it.
        /// </summary>
        DevExpress.Xpo.Session session
        {
            get => SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("");
        }        

        /// <summary>
        /// Fills the group combo with the set_PodRazdelImu objects of the chosen section, found in
        /// the database by the section's Name, and selects the first group. Each of the three known
        /// names maps to its section; any other text leaves the criteria null, which lists every
        /// group.
        /// </summary>
        private async void cmbImu_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboEditPodRazdel.Properties.Items.Clear();
            DevExpress.Data.Filtering.CriteriaOperator criteriaOperator = null;

            if (cmbImu.SelectedItem.Equals("Движимое имущество"))
            {
                var razdelImu = await session.FindObjectAsync<set_RazdelImu>(new DevExpress.Data.Filtering.BinaryOperator("Name", "Движимое имущество"));
                criteriaOperator = new DevExpress.Data.Filtering.BinaryOperator("RazdelImu.Oid", razdelImu.Oid);
            }
            else if (cmbImu.SelectedItem.Equals("Недвижимое имущество"))
            {
                var razdelImu = await session.FindObjectAsync<set_RazdelImu>(new DevExpress.Data.Filtering.BinaryOperator("Name", "Недвижимое имущество"));
                criteriaOperator = new DevExpress.Data.Filtering.BinaryOperator("RazdelImu.Oid", razdelImu.Oid);
            }
            else if (cmbImu.SelectedItem.Equals("Организации"))
            {
                var razdelImu = await session.FindObjectAsync<set_RazdelImu>(new DevExpress.Data.Filtering.BinaryOperator("Name", "Организации"));
                criteriaOperator = new DevExpress.Data.Filtering.BinaryOperator("RazdelImu.Oid", razdelImu.Oid);
            }

            var xpCollectioPodRazdelImu = new DevExpress.Xpo.XPCollection<set_PodRazdelImu>(session, criteriaOperator);
            // The combo holds the group objects themselves, which btnEditPodRazdel_Click casts
            // back to read their Oid.
            comboEditPodRazdel.Properties.Items.AddRange(xpCollectioPodRazdelImu);
            comboEditPodRazdel.SelectedIndex = 0;
        }

        /// <summary>
        /// In select mode, a click adds the row handle to the selection, or removes it if it is
        /// already there; the else belongs to the inner test. The focus nudge runs after every
        /// click, in select mode or not.
        /// </summary>
        private void gridViewImu_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (_SelectMode)
            if (_SelectedRows.Contains(e.RowHandle))
                _SelectedRows.Remove(e.RowHandle);
            else
                _SelectedRows.Add(e.RowHandle);

            this.RefreshSelection();
        }

        /// <summary>
        /// Moves focus one row away and back, leaving it where it was while raising focus change
        /// events and redrawing the rows passed. Row 0 goes to 1 and back; any other row, such as
        /// 5, goes to 4 and back. Each step also runs gridViewImu_FocusedRowChanged.
        /// </summary>
        private void RefreshSelection()
        {
            if (gridViewImu.FocusedRowHandle == 0)
            {
                gridViewImu.FocusedRowHandle += 1;   
                gridViewImu.FocusedRowHandle -= 1;   
            }
            else
            {
                gridViewImu.FocusedRowHandle -= 1;   
                gridViewImu.FocusedRowHandle += 1;   
            }            
        }

        /// <summary>
        /// Moves each selected row into the chosen group and holder; into another section by deleting
        /// the old card and creating a new object of the target type that copies the common fields
        /// and document links (section-specific fields are not copied).
        /// </summary>
        private async void btnEditPodRazdel_Click(object sender, EventArgs e)
        {
            // This local hides the session property; every lookup, copy and delete in this click
            // uses it.
            DevExpress.Xpo.Session session = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("");
            if (_SelectedRows != null && _SelectedRows.Count > 0)
            {
                // Walks the selection from its last entry back to the first.
                for (int i = _SelectedRows.Count - 1; i >= 0; i--)
                {
                    // The Oid is read by row handle while the grid still shows the rows that were
                    // clicked; the grid is reloaded only after the loop.
                    string imuOid = gridViewImu.GetRowCellValue(_SelectedRows[i], "Oid")?.ToString();

                    // The target group is fetched by the Oid of the group object currently
                    // selected in the combo.
                    var subsection = await session.GetObjectByKeyAsync<set_PodRazdelImu>( (comboEditPodRazdel.SelectedItem as set_PodRazdelImu)?.Oid);

                    // The target holder is the contragent whose Name matches the text in
                    // cmbBalansoderjatel.
                    var ob = session.FindObject<set_Kontragent>(new DevExpress.Data.Filtering.BinaryOperator("Name", cmbBalansoderjatel.Text));

                    // Rows without a numeric Oid are skipped.
                    if (Int32.TryParse(imuOid, out var id))
                    {
                        var imu = await session.GetObjectByKeyAsync<set_Imu>(id);
                        // A move within the same section keeps the card with all its fields.
                        if (imu.GetType().Name == (cmbImu.SelectedItem.Equals("Движимое имущество") ? "set_ImuDvij" : cmbImu.SelectedItem.Equals("Недвижимое имущество") ? "set_ImuNeDvij" : "set_ImuOrg"))
                        { imu.PodRazdelImu = subsection; imu.Balansoderjatel = ob; imu.Save(); continue; }
                        // The new object's type is chosen only from the section name shown in
                        // cmbImu; any other text creates nothing, and the old card is still deleted below.
                        if (cmbImu.SelectedItem.Equals("Движимое имущество"))
                        {
                            var setImuDvij = new set_ImuDvij(session)
                            {
                                Balansoderjatel = ob,
                                CenaBalans = imu.CenaBalans,
                                Svedeniya = imu.Svedeniya,
                                CenaKadastr = imu.CenaKadastr,
                                OsnovaniePriobr = imu.OsnovaniePriobr,
                                TypeReestr = imu.TypeReestr,
                                UnitCost = imu.UnitCost,
                                old_kod = imu.old_kod,
                                Name = imu.Name,
                                NumReestr = imu.NumReestr,
                                CenaOstat = imu.CenaOstat,
                                Comment = imu.Comment,
                                old_id = imu.old_id,
                                import = imu.import,
                                exist = imu.exist,
                                g_id = imu.g_id,
                                FullName = imu.FullName,
                                DateReestrIn = imu.DateReestrIn,
                                Obremenenie = imu.Obremenenie,
                                Depreciation = imu.Depreciation,
                                DateReestrOut = imu.DateReestrOut,
                                date_create = imu.date_create,
                                date_update = imu.date_update,
                                PodRazdelImu = subsection
                            };

                            setImuDvij.DocumentsImuChange.AddRange(imu.DocumentsImuChange);
                            setImuDvij.DocumentsImuOut.AddRange(imu.DocumentsImuOut);
                            setImuDvij.DocumentsImuIn.AddRange(imu.DocumentsImuIn);
                            setImuDvij.Save();
                        }
                        else if (cmbImu.SelectedItem.Equals("Недвижимое имущество"))
                        {
                            var setImuNeDvij = new set_ImuNeDvij(session)
                            {
                                Balansoderjatel = ob,
                                CenaBalans = imu.CenaBalans,
                                Svedeniya = imu.Svedeniya,
                                CenaKadastr = imu.CenaKadastr,
                                OsnovaniePriobr = imu.OsnovaniePriobr,
                                TypeReestr = imu.TypeReestr,
                                UnitCost = imu.UnitCost,
                                old_kod = imu.old_kod,
                                Name = imu.Name,
                                NumReestr = imu.NumReestr,
                                CenaOstat = imu.CenaOstat,
                                Comment = imu.Comment,
                                old_id = imu.old_id,
                                import = imu.import,
                                exist = imu.exist,
                                g_id = imu.g_id,
                                FullName = imu.FullName,
                                DateReestrIn = imu.DateReestrIn,
                                Obremenenie = imu.Obremenenie,
                                Depreciation = imu.Depreciation,
                                DateReestrOut = imu.DateReestrOut,
                                date_create = imu.date_create,
                                date_update = imu.date_update,
                                PodRazdelImu = subsection
                            };

                            setImuNeDvij.DocumentsImuChange.AddRange(imu.DocumentsImuChange);
                            setImuNeDvij.DocumentsImuOut.AddRange(imu.DocumentsImuOut);
                            setImuNeDvij.DocumentsImuIn.AddRange(imu.DocumentsImuIn);
                            setImuNeDvij.Save();
                        }
                        else if(cmbImu.SelectedItem.Equals("Организации"))
                        {
                            var setImuOrg = new set_ImuOrg(session)
                            {
                                Balansoderjatel = ob,
                                CenaBalans = imu.CenaBalans,
                                Svedeniya = imu.Svedeniya,
                                CenaKadastr = imu.CenaKadastr,
                                OsnovaniePriobr = imu.OsnovaniePriobr,
                                TypeReestr = imu.TypeReestr,
                                UnitCost = imu.UnitCost,
                                old_kod = imu.old_kod,
                                Name = imu.Name,
                                NumReestr = imu.NumReestr,
                                CenaOstat = imu.CenaOstat,
                                Comment = imu.Comment,
                                old_id = imu.old_id,
                                import = imu.import,
                                exist = imu.exist,
                                g_id = imu.g_id,
                                FullName = imu.FullName,
                                DateReestrIn = imu.DateReestrIn,
                                Obremenenie = imu.Obremenenie,
                                Depreciation = imu.Depreciation,
                                DateReestrOut = imu.DateReestrOut,
                                date_create = imu.date_create,
                                date_update = imu.date_update,
                                PodRazdelImu = subsection
                            };

                            setImuOrg.DocumentsImuChange.AddRange(imu.DocumentsImuChange);
                            setImuOrg.DocumentsImuOut.AddRange(imu.DocumentsImuOut);
                            setImuOrg.DocumentsImuIn.AddRange(imu.DocumentsImuIn);
                            setImuOrg.Save();
                        }

                        // The old card is deleted once its copy is saved with the document links,
                        // which the delete would otherwise drop.
                        if (imu is set_ImuOrg organization)
                        {
                            organization.Delete();
                        }
                        else if (imu is set_ImuDvij personalEstate)
                        {
                            personalEstate.Delete();
                        }
                        else if (imu is set_ImuNeDvij realEstate)
                        {
                            realEstate.Delete();
                        }
                    }
                }
            }

            // After all rows are handled, the selection is emptied and the card grid reloaded for
            // the focused holder and node.
            _SelectedRows.Clear();
            gridViewBalansoderjatel_FocusedRowChanged(null, null);

        }

        /// <summary>
        /// Custom total for the CenaBalans footer. It starts at 0 and adds a row's balance only
        /// when the card was registered before the work date and has no exit date, or one after it.
        /// Rows of 1000.00 (active), 250.00 (exited before the work date) and 80.00 (registered
        /// after it) give 1000.00. A null entry date counts as registered.
        /// </summary>
        private void GridViewImu_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            // Cast the sender object to the GridView class.
            DevExpress.XtraGrid.Views.Grid.GridView grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if(e.IsTotalSummary && (e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "CenaBalans")
            {
                DevExpress.XtraGrid.GridSummaryItem item = e.Item as DevExpress.XtraGrid.GridSummaryItem;
                if (item.FieldName == "CenaBalans")
                {
                    if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
                        e.TotalValue = 0;

                    if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
                    {
                        DateTime dat_vvoda =
                            gridViewImu.GetRowCellValue(e.RowHandle, "DateReestrIn") == null ? DateTime.MinValue :
                            (DateTime)gridViewImu.GetRowCellValue(e.RowHandle, "DateReestrIn");

                        DateTime dat_vybyt =
                            gridViewImu.GetRowCellValue(e.RowHandle, "DateReestrOut") == null ? DateTime.MinValue :
                            (DateTime)gridViewImu.GetRowCellValue(e.RowHandle, "DateReestrOut");

                        DateTime curr_date = SOLRILIAGlobal.oApp.WorkDate;

                        if (dat_vvoda < curr_date && (dat_vybyt == DateTime.MinValue || dat_vybyt > curr_date))
                            e.TotalValue = Convert.ToDecimal(e.TotalValue) + (decimal)gridViewImu.GetRowCellValue(e.RowHandle, "CenaBalans");
                    }
                }
            }
        } 

        /// <summary>
        /// Fills an Excel card template for the focused card once the license check passes. Section
        /// 0 uses "Карточка недвижимого имущества.xlt" and section 1 uses "Карточка движимого
        /// имущества.xlt". Common tags and holder tags are filled first, then section-specific
        /// ones, and the workbook is exported.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                using (DevExpress.Xpo.Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    if (SOLRILIAGlobal.oFuncXpo.CheckLicense(sess, "License RMI", true))
                    {
                        int rowHandle = this.gridViewImu.FocusedRowHandle;
                        if (rowHandle >= 0)
                        {
                            int IdImu = Convert.ToInt32(this.gridViewImu.GetRowCellValue(rowHandle, "Oid"));

                            set_Imu objImu = sess.GetObjectByKey<set_Imu>(IdImu);
                            if (objImu == null)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show("Объект Имущества не выбран !", " Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return;
                            }

                            cls_MSExcel_VFP cls_MSExcel = null;
                            string sTemplateFile = "";
                            cls_AppParam appParam = new cls_AppParam();

                            switch (objImu.PodRazdelImu.RazdelImu.EnumRazdelImu)
                            {
                                case 0:
                                    sTemplateFile = "Карточка недвижимого имущества.xlt";
                                    break;
                                case 1:
                                    sTemplateFile = "Карточка движимого имущества.xlt";
                                    break;
                            }

                            // The output name is the current date and time with dots and colons
                            // turned into underscores, followed by the template name cut at its
                            // last dot; "Карточка движимого имущества.xlt" contributes "Карточка
                            // движимого имущества".
                            cls_MSExcel = new cls_MSExcel_VFP(sTemplateFile, SOLRILIAGlobal.oApp.WorkDate,
                                SOLRILIAGlobal.oApp.AppParam.TemplatesDir, SOLRILIAGlobal.oApp.AppParam.OutDir,
                                DateTime.Now.ToShortDateString().Replace(".","_") + "_" +
                                DateTime.Now.ToShortTimeString().Replace(":", "_") + " " +
                                sTemplateFile.Substring(0, sTemplateFile.LastIndexOf('.')));
                            
                            cls_MSExcel.Set_Teg_Param("<FieldImuTypeReestrName>", objImu.TypeReestr.Name);
                            cls_MSExcel.Set_Teg_Param("<FieldImuFullName>", objImu.FullName);
                            cls_MSExcel.Set_Teg_Param("<FieldImuCenaBalans>", objImu.CenaBalans);
                            cls_MSExcel.Set_Teg_Param("<FieldImuCenaKadastr>", objImu.CenaKadastr);
                            // Null or MinValue dates become empty text.
                            cls_MSExcel.Set_Teg_Param("<FieldImuDateReestrIn>", objImu.DateReestrIn != null && objImu.DateReestrIn != DateTime.MinValue ? objImu.DateReestrIn.Value.ToShortDateString() : "");
                            cls_MSExcel.Set_Teg_Param("<FieldImuDateReestrOut>", objImu.DateReestrOut != null && objImu.DateReestrOut != DateTime.MinValue ? objImu.DateReestrOut.Value.ToShortDateString() : "");
                            cls_MSExcel.Set_Teg_Param("<FieldImuSvedeniya>", objImu.Svedeniya);
                            cls_MSExcel.Set_Teg_Param("<FieldImuObremenenie>", objImu.Obremenenie);
                            cls_MSExcel.Set_Teg_Param("<FieldImuCenaOstat>", objImu.CenaOstat);
                            cls_MSExcel.Set_Teg_Param("<FieldImuComment>", objImu.Comment);

                            // Holder tags are filled only when the card has a holder.
                            if (objImu.Balansoderjatel != null)
                            {
                                cls_MSExcel.Set_Teg_Param("<FieldImuBalansoderjatelFullName>", objImu.Balansoderjatel.FullName);
                                cls_MSExcel.Set_Teg_Param("<FieldImuBalansoderjatelOKOPF>", objImu.Balansoderjatel.KodOKOPF);
                                cls_MSExcel.Set_Teg_Param("<FieldImuBalansoderjatelAdresU>", objImu.Balansoderjatel.AdresU);
                                cls_MSExcel.Set_Teg_Param("<FieldImuBalansoderjatelRegNum>", objImu.Balansoderjatel.RegNum);
                                cls_MSExcel.Set_Teg_Param("<FieldImuBalansoderjatelRegTime>", objImu.Balansoderjatel.RegTime != DateTime.MinValue ? objImu.Balansoderjatel.RegTime.ToShortDateString() : "");
                            }

                            switch (objImu.PodRazdelImu.RazdelImu.EnumRazdelImu)
                            {
                                case 0:
                                    cls_MSExcel.Set_Teg_Param("<FieldImuNeDvijAdres>", ((set_ImuNeDvij)objImu).Adres);
                                    cls_MSExcel.Set_Teg_Param("<FieldImuNeDvijKadastrNumber>", ((set_ImuNeDvij)objImu).KadastrNumber);
                                    break;
                                case 1:
                                    cls_MSExcel.Set_Teg_Param("<FieldImuDvijDateIzgotov>", ((set_ImuDvij)objImu).DateIzgotov == DateTime.MinValue ? "" : ((set_ImuDvij)objImu).DateIzgotov.ToShortDateString());
                                    cls_MSExcel.Set_Teg_Param("<FieldImuDvijInventNumber>", ((set_ImuDvij)objImu).InventNumber);
                                    cls_MSExcel.Set_Teg_Param("<FieldImuDvijMarka>", ((set_ImuDvij)objImu).Marka);
                                    cls_MSExcel.Set_Teg_Param("<FieldImuDvijPasport>", ((set_ImuDvij)objImu).Pasport);
                                    cls_MSExcel.Set_Teg_Param("<FieldImuDvijMOLFIO>", ((set_ImuDvij)objImu).MOL == null ? "" : ((set_ImuDvij)objImu).MOL.FIO);
                                    cls_MSExcel.Set_Teg_Param("<FieldImuDvijPodrazdelenieName>", ((set_ImuDvij)objImu).Podrazdelenie == null ? "" : ((set_ImuDvij)objImu).Podrazdelenie.Name);

                                    sTemplateFile = "Карточка движимого имущества.xlt";
                                    break;
                            }

                            cls_MSExcel.ExportTablesToExcel(null, true, false);
                        }
                    }

                    sess.Disconnect();
                }
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        } 

        /// <summary>
        /// On closing, only the card grid layout is saved, into the file of the section built at
        /// that moment; holder and history layouts are saved only by the save button.
        /// </summary>
        private void formMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShablonLayoutOnXml("save", "imu");
        }
    }
}
