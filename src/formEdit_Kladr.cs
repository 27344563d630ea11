/*
 * Lets the user pick an address by walking a tree of set_Kladr entries, where each entry's parent
 * column links it to the level above, and by typing house and flat numbers. Load lists one level:
 * either the children of the default region or the level holding a passed-in entry. Row clicks
 * step down into children, and the back button steps up a level. Each move stores the current
 * entry's guid in _ParentGuid and rebuilds the address text from it and the house and flat boxes.
 * Save copies the boxes into fields the caller reads through the properties once DialogResult is
 * OK.
 */
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;


namespace DalvoTia
{
    public partial class formEdit_Kladr : XtraForm
    {
        /// <summary>
        /// Guid of the current entry, which drives the address text, the level navigation lists and
        /// the Guid property; it changes as the user navigates, so Guid reports the last selection
        /// even after Cancel.
        /// </summary>
        private String _ParentGuid;
        private String _House;
        private String _Flat;
        private String _Adres;
        private XPView _xpView;
        /// <summary>
        /// Used only to call GetAdres; Load and btnBack_Click declare locals of the same name that
        /// hide it.
        /// </summary>
        private DalvoTia.set_Kladr _Kladr;
        private DalvoTia.set_Regions _Region;

        public formEdit_Kladr(String adres = "", String guid = "", String house = "", String flat = "")
        {
            InitializeComponent();
            _Kladr = new set_Kladr();
            _ParentGuid = guid;
            _Adres = adres;
            _House = house;
            _Flat = flat;
            // Closing the form any way other than Save reports Cancel.
            this.DialogResult = DialogResult.Cancel;
            return;
        }

        /// <summary>
        /// Adres, House and Flat keep the constructor's values until Save copies the edits into
        /// them.
        /// </summary>
        public String Adres
        {
            get { return _Adres; }
        }

        public String Guid
        {
            get { return _ParentGuid; }
        }

        public String House
        {
            get { return _House; }
        }

        public String Flat
        {
            get { return _Flat; }
        }

        private void formEdit_Kladr_Load(object sender, EventArgs e)
        {
            try
            {
                using (var uow = SOLRILIAGlobal.oXpo.Get_SessionLocal())
                {
                    _Region = (DalvoTia.set_Regions)(uow.FindObject(typeof(DalvoTia.set_Regions),
               new BinaryOperator("bydefault", true), false));
                    String listParent;
                    if (_ParentGuid == string.Empty || _ParentGuid == null)
                    {
                        // With no guid given, the view starts at the children of the default
                        // region.
                        _ParentGuid = _Region.aoguid;
                        listParent = _ParentGuid;
                    }
                    else
                    {
                        // Setting these edits may rebuild the memo through
                        // textEdit1_EditValueChanged; the memo is set to the passed-in address
                        // further down, so that text is what the user first sees.
                        textHouse.EditValue = _House;
                        textFlat.EditValue = _Flat;
                        DalvoTia.set_Kladr _Kladr = (DalvoTia.set_Kladr)(uow.FindObject(typeof(DalvoTia.set_Kladr),
                   new BinaryOperator("guid", _ParentGuid), false));
                        // List the entry's parent level, which holds the saved entry. _ParentGuid
                        // keeps the saved entry. If the guid is not found, the listed parent is null.
                        listParent = _Kladr?.parent;
                    }
                    // Only rows whose parent equals listParent are shown, one tree level at a
                    // time; guid, lvl and parent stay in the view for navigation but are hidden.
                    _xpView = new XPView(uow, typeof(DalvoTia.set_Kladr), "guid; name; lvl; parent",
                  new BinaryOperator("parent", listParent));
                    gridControlKladr.DataSource = _xpView;
                    gridViewKladr.Columns["guid"].Visible = false;
                    gridViewKladr.Columns["lvl"].Visible = false;
                    gridViewKladr.Columns["parent"].Visible = false;
                    gridViewKladr.Columns["name"].Caption = string.Empty;
                    memoAdres.Text = _Adres;
                    uow.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with its stack trace and shown in a message box, and the
                // grid is still focused afterwards.
                SOLRILIAGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
            gridViewKladr.Focus();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            using (var uow = SOLRILIAGlobal.oXpo.Get_SessionLocal())
            {
                // Steps up one level: if the focused row's parent is C and C's parent is R,
                // _ParentGuid becomes R and the grid lists R's children, the level that contains
                // C. With no focused row or a blank parent nothing changes.
                _ParentGuid = (String)gridViewKladr.GetFocusedRowCellValue("parent");
                if (!string.IsNullOrWhiteSpace(_ParentGuid))
                {
                    DalvoTia.set_Kladr _Kladr = (DalvoTia.set_Kladr)(uow.FindObject(typeof(DalvoTia.set_Kladr),
                   new BinaryOperator("guid", _ParentGuid), false));
                    _ParentGuid = _Kladr.parent;
                    textEdit1_EditValueChanged(null, null);
                    _xpView = new XPView(uow, typeof(DalvoTia.set_Kladr), "lvl; guid; name; parent",
                  new BinaryOperator("parent", _ParentGuid));
                    gridControlKladr.DataSource = _xpView;
                    gridViewKladr.Columns["guid"].Visible = false;
                    gridViewKladr.Columns["lvl"].Visible = false;
                    gridViewKladr.Columns["parent"].Visible = false;

                    uow.Disconnect();

                }
            }
        }

        private void textEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Exactly one of the four branches matches; for example house 5 and an empty flat give
            // the entry's address followed by ", д 5".
            if (textHouse.Text != string.Empty & textFlat.Text != string.Empty)
                memoAdres.Text = _Kladr.GetAdres(_ParentGuid, String.Empty, null) + ", д " + textHouse.Text + ", кв " + textFlat.Text;
            if (textHouse.Text != string.Empty & textFlat.Text == string.Empty)
                memoAdres.Text = _Kladr.GetAdres(_ParentGuid, String.Empty, null) + ", д " + textHouse.Text;
            if (textHouse.Text == string.Empty & textFlat.Text != string.Empty)
                memoAdres.Text = _Kladr.GetAdres(_ParentGuid, "", null) + ", кв " + textFlat.Text;
            if (textHouse.Text == string.Empty & textFlat.Text == string.Empty)
                memoAdres.Text = _Kladr.GetAdres(_ParentGuid, "", null);
        }


        private void gridView1_RowClick(object sender, RowClickEventArgs e)
        {
            using (var uow = SOLRILIAGlobal.oXpo.Get_SessionLocal())
            {
                // The clicked entry becomes current even when it has no children.
                _ParentGuid = (String)gridViewKladr.GetFocusedRowCellValue("guid");
                textEdit1_EditValueChanged(null, null);
                _xpView = new XPView(uow, typeof(DalvoTia.set_Kladr), "lvl; guid; name; parent",
              new BinaryOperator("parent", _ParentGuid));
                // A leaf entry has no children, so the grid keeps the current level and the user
                // can still pick a sibling.
                if (_xpView.Count != 0)
                {
                    gridControlKladr.DataSource = _xpView;
                    gridViewKladr.Columns["guid"].Visible = false;
                    gridViewKladr.Columns["lvl"].Visible = false;
                    gridViewKladr.Columns["parent"].Visible = false;
                }
                uow.Disconnect();
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            _House = textHouse.Text;
            _Flat = textFlat.Text;
            _Adres = memoAdres.Text;
            // _ParentGuid, which the address text follows, is saved. On reopening, Load lists that
            // entry's level.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void chkbtnFind_CheckedChanged(object sender, EventArgs e)
        {
            // Both checking and unchecking the button call ShowFindPanel.
            gridViewKladr.ShowFindPanel();
        }
    }
}
