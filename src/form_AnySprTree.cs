using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace DalvoTia
{
    /// <summary>
    /// Выбор записи справочника-дерева (связь kod - parent_kod, напр. ОКОПФ)
    /// </summary>
    public class form_AnySprTree : XtraForm
    {
        private DevExpress.XtraTreeList.TreeList treeListSpr;
        private System.Windows.Forms.Panel panelButtons;
        private SimpleButton btnSelect;
        private SimpleButton btnCancel;

        /// <summary>
        /// Stays -1 unless Set_SprVariant is called before the form loads, because the record type
        /// is resolved only in Load.
        /// </summary>
        private int _iSprVariant = -1;
        /// <summary>
        /// By default only rows with fl_visible = true are shown. Set_Criteria replaces this filter
        /// rather than adding to it.
        /// </summary>
        private CriteriaOperator _Criteria = new BinaryOperator("fl_visible", true);
        private object _Kod;

        private int _iId;
        private bool _FlagOK;

        public int Id
        {
            get { return _iId; }
        }

        public bool FlagOK
        {
            get { return _FlagOK; }
        }

        /// <summary>
        /// id - запись для позиционирования (-1 - нет), kod - код для позиционирования (если id не задан)
        /// </summary>
        public form_AnySprTree(int id = -1, object kod = null)
        {
            InitializeComponent();
            _iId = id;
            _Kod = kod;
            _FlagOK = false;
        }

        public void Set_SprVariant(int iSprVariant) { _iSprVariant = iSprVariant; }
        public void Set_Size(int w) { this.Width = w; }
        public void Set_Criteria(CriteriaOperator criteria) { _Criteria = criteria; }

        private void InitializeComponent()
        {
            this.treeListSpr = new DevExpress.XtraTreeList.TreeList();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnSelect = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.treeListSpr.Dock = DockStyle.Fill;
            this.treeListSpr.Name = "treeListSpr";
            this.treeListSpr.OptionsBehavior.Editable = false;
            this.treeListSpr.DoubleClick += new EventHandler(this.treeListSpr_DoubleClick);
            form_BaseSpr.InitSelectForm(this, this.treeListSpr, this.panelButtons, this.btnSelect, this.btnCancel, this.btnSelect_Click, 420, "form_AnySprTree", " Справочник");
            this.Load += new EventHandler(this.form_AnySprTree_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Строит дерево: корни - записи без родителя (или с неизвестным родителем), дети - по parent_kod
        /// </summary>
        private void form_AnySprTree_Load(object sender, EventArgs e)
        {
            try
            {
                form_BaseSpr.PlaceSelectButtons(panelButtons, btnSelect, btnCancel);
                this.treeListSpr.Columns.Clear();
                this.treeListSpr.Columns.Add();
                this.treeListSpr.Columns[0].Caption = "Наименование";
                this.treeListSpr.Columns[0].VisibleIndex = 0;
                this.treeListSpr.ClearNodes();

                Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
                XPCollection col = new XPCollection(sess, cls_BaseSpr.GetTypeSprVariants(_iSprVariant), _Criteria,
                    new SortProperty("kod", DevExpress.Xpo.DB.SortingDirection.Ascending));

                Dictionary<string, List<object>> children = new Dictionary<string, List<object>>();
                HashSet<string> kods = new HashSet<string>();
                // All codes are gathered in a first pass so that a child read before its parent in
                // kod order is still attached to that parent.
                foreach (object item in col) kods.Add(Kod(item));
                List<object> roots = new List<object>();
                foreach (object item in col)
                {
                    string parent = Convert.ToString(item.GetType().GetField("parent_kod").GetValue(item));
                    // An empty parent code, or one absent from the loaded set (for example,
                    // filtered out by the criteria), makes the record a root, so it shows at the
                    // top level instead of being lost. Records whose parent codes only lead round
                    // in a loop are never reached from a root and are not shown.
                    if (string.IsNullOrEmpty(parent) || !kods.Contains(parent)) roots.Add(item);
                    else
                    {
                        if (!children.ContainsKey(parent)) children[parent] = new List<object>();
                        children[parent].Add(item);
                    }
                }

                TreeListNode focus = null;
                Stack<KeyValuePair<object, int>> stack = new Stack<KeyValuePair<object, int>>();
                // Roots and children are pushed in reverse so they pop in ascending kod order. A
                // parent is always appended before its children, because their AppendNode call
                // needs its node.Id. -1 as the parent means a top-level node.
                for (int i = roots.Count - 1; i >= 0; i--) stack.Push(new KeyValuePair<object, int>(roots[i], -1));
                while (stack.Count > 0)
                {
                    KeyValuePair<object, int> p = stack.Pop();
                    TreeListNode node = this.treeListSpr.AppendNode(new object[] { p.Key }, p.Value, 0, 0, 0);
                    int oid = ((XPObject)p.Key).Oid;
                    // A given id takes precedence over kod, and kod is compared as text. If
                    // several nodes match, the last one appended gets the focus.
                    if ((_iId != -1 && oid == _iId) || (_iId == -1 && _Kod != null && Kod(p.Key) == Convert.ToString(_Kod))) focus = node;
                    List<object> list;
                    if (children.TryGetValue(Kod(p.Key), out list))
                        for (int i = list.Count - 1; i >= 0; i--) stack.Push(new KeyValuePair<object, int>(list[i], node.Id));
                }
                if (focus != null) this.treeListSpr.SetFocusedNode(focus);
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format("{0}\r\n                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private static string Kod(object item)
        {
            return Convert.ToString(item.GetType().GetField("kod").GetValue(item));
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            TreeListNode node = this.treeListSpr.FocusedNode;
            // Without a focused node the form stays open and FlagOK stays false.
            if (node == null) return;
            _iId = ((XPObject)node.GetValue(0)).Oid;
            _FlagOK = true;
            this.Close();
        }

        private void treeListSpr_DoubleClick(object sender, EventArgs e)
        {
            btnSelect_Click(null, null);
        }
    }
}
