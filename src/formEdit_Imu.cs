/*
 * Loads one property record into an edit form, as real estate (set_ImuNeDvij), movable property
 * (set_ImuDvij) or an organization stake (set_ImuOrg), picked by the section passed in or by the
 * parent of the passed subsection. The constructor stores the section, subsection and balance
 * holder and gets the form's session. The Load handler then does all lookups and reads through
 * that one session. It hides the tabs of the other two kinds, fills the lookup combo boxes and
 * computes the next register number. It then copies an existing record into the editors when _iId
 * is not -1, or preselects defaults for a new item, and any exception on the way is logged and
 * shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using BaseVirtualVisitClassLibrary;
using BaseFormsVirtualClassLibrary;
using DevExpress.XtraGrid;

namespace DalvoTia
{
    public partial class formEdit_Imu : formEdit_BaseSpr
    {
        #region Components
        /// <summary>
        /// Session used for every combo fill, key lookup and scalar query in formEdit_Imu_Load; it
        /// has no setter, so it is fixed once the constructor has run.
        /// </summary>
        private Session Session { get; }
        /// <summary>
        /// Section of the property being edited. Load switches on its EnumRazdelImu and filters
        /// subsections by its Oid, so it must be non-null by the time the form loads.
        /// </summary>
        private set_RazdelImu _Razdel;
        /// <summary>
        /// Subsection passed by the caller. For a new item it decides the preselected subsection;
        /// when no section is passed, its RazdelImu also supplies _Razdel.
        /// </summary>
        private set_PodRazdelImu _Podrazdel;
        /// <summary>
        /// Balance holder passed by the caller. Only its Oid is used in Load, to find the matching
        /// object in Session for the balance holder combo.
        /// </summary>
        private set_Kontragent _Balansoderjatel;
        /// <summary>
        /// Numeric section code cached from _Razdel in the constructor, or -1 when no section is
        /// known; exposed through iRazdelImu.
        /// </summary>
        private int _iRazdelImu;
        /// <summary>
        /// Address identifier taken from a loaded real-estate record, with null stored as an empty
        /// string; other sections never set it.
        /// </summary>
        private string _Adrguid;
        /// <summary>
        /// House value taken from a loaded real-estate record, with null stored as an empty string,
        /// like _Adrguid.
        /// </summary>
        private string _Dom;
        #endregion
        /// <summary>
        /// Если вызывается не из списка конкретного имущества, то это свойство id записи
        /// </summary>
        public set_ImuNeDvij RentalObject { get; set; }
        /// <summary>
        /// One flag per documents grid (incoming, change, outgoing), each starting as true before
        /// any first initialization of that grid.
        /// </summary>
        private bool _FIRST_INIT_gridViewDocImuIn = true;
        private bool _FIRST_INIT_gridViewDocImuChange = true;
        private bool _FIRST_INIT_gridViewDocImuOut = true;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGeneral;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTypeReestr;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPodRazdelImu;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.CalcEdit calcCenaOstat;
        private DevExpress.XtraEditors.CalcEdit calcCenaBalans;
        private DevExpress.XtraEditors.CalcEdit calcCenaKadastr;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.DateEdit dateDateReestrIn;
        private DevExpress.XtraEditors.MemoEdit memoComment;
        private DevExpress.XtraEditors.TextEdit txtNumReestr;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl lblComment;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNeDvij;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDocuments;
        private DevExpress.XtraEditors.SimpleButton btnDocImuChangeDelete;
        private DevExpress.XtraEditors.SimpleButton btnDocImuChangeEdit;
        private DevExpress.XtraEditors.SimpleButton btnDocImuChangeAdd;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraGrid.GridControl gridControlDocImuOut;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDocImuOut;
        private DevExpress.XtraGrid.GridControl gridControlDocImuChange;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDocImuChange;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraGrid.GridControl gridControlDocImuIn;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDocImuIn;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit cmbND_Podrazdelenie;
        private DevExpress.XtraEditors.ComboBoxEdit cmbND_MOL;
        private DevExpress.XtraEditors.ComboBoxEdit cmbND_PravoIspolz;
        private DevExpress.XtraEditors.CalcEdit calcND_Area;
        private DevExpress.XtraEditors.CalcEdit calcND_SrokIspolz;
        private DevExpress.XtraEditors.DateEdit dateND_DataRegUsticia;
        private DevExpress.XtraEditors.DateEdit dateND_DateVvoda;
        private DevExpress.XtraEditors.DateEdit dateND_DateIspolz;
        private DevExpress.XtraEditors.TextEdit txtND_InventNumber;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton btnDocImuOutDelete;
        private DevExpress.XtraEditors.SimpleButton btnDocImuOutEdit;
        private DevExpress.XtraEditors.SimpleButton btnDocImuOutAdd;
        private DevExpress.XtraEditors.SimpleButton btnDocImuInDelete;
        private DevExpress.XtraEditors.SimpleButton btnDocImuInEdit;
        private DevExpress.XtraEditors.SimpleButton btnDocImuInAdd;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBalansoderjatel;
        private DevExpress.XtraEditors.MemoEdit memoFullName;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDvij;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageOrg;
        private DevExpress.XtraEditors.ComboBoxEdit cmbD_Podrazdelenie;
        private DevExpress.XtraEditors.ComboBoxEdit cmbD_MOL;
        private DevExpress.XtraEditors.CalcEdit calcD_Kolvo;
        private DevExpress.XtraEditors.CalcEdit calcD_SrokIspolz;
        private DevExpress.XtraEditors.DateEdit dateD_DateVvoda;
        private DevExpress.XtraEditors.DateEdit dateD_DateIspolz;
        private DevExpress.XtraEditors.TextEdit txtD_InventNumber;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.ComboBoxEdit cmbO_Kontragent;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.CalcEdit calcO_UstFond;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.CalcEdit calcO_Chislennost;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.CalcEdit calcO_DolyaMO;
        private DevExpress.XtraEditors.DateEdit dateD_DateIzgotov;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.TextEdit txtD_Marka;
        private DevExpress.XtraEditors.TextEdit txtD_Pasport;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.DateEdit dateDateReestrOut;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtSvedeniya;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit txtObremenenie;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit txtOsnovaniePriobr;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.TextEdit txtO_RegNum;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.TextEdit txtO_Adres;
        private DevExpress.XtraEditors.ButtonEdit btnEditND_Adres;
        private DevExpress.XtraEditors.ButtonEdit btnEditO_DocOsnovanie;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.TextEdit txtO_OPF;
        private DevExpress.XtraEditors.DateEdit dateO_RegTime;
        private SimpleButton btnMap;
        //private IContainer components = null;
        public DevExpress.XtraEditors.TextEdit txtND_KadastrNumber;
        private SimpleButton btnMapOld;
        private DateEdit dateND_DateIzgotov;
        private LabelControl labelControl48;
        private CalcEdit calcEditUnitCost;
        private LabelControl lblUnitCost;
        private SimpleButton btnUpdate;
        private CalcEdit calcDepreciation;
        private LabelControl lblDepreciation;
        private SimpleButton simpleButton1;
        private TextEdit txtOKOF;
        private LabelControl labelControl49;

        #region Constructor
        /// <summary>
        /// Every parameter is optional. iId -1 means a new item, and any other value is the key
        /// looked up in Session during Load. The section may be omitted when a subsection is given,
        /// but at least one of the two must be present for Load to work.
        /// </summary>
        public formEdit_Imu(int iId = -1,
            set_RazdelImu razdel = null,
            set_PodRazdelImu  podrazdel = null,
            set_Kontragent    balansoderjatel = null)
        {
            // Creates the designer controls first; the assignments below only store data that
            // formEdit_Imu_Load reads later, once the form is shown.
            InitializeComponent();
            _iId = iId;       // Инициализация ID текущего объекта (если есть)
            _FlagOK = false;  /// Если закроется по этой кнопке, действия не будет
            _Razdel = razdel;
            _Podrazdel = podrazdel;
            // Проверяем, что передали  ID конкретного раздела
            if (_Razdel == null && _Podrazdel != null)
            {
                // A subsection alone is enough: its parent section becomes _Razdel, so Load can
                // still choose tabs and filter the subsection list. An explicitly passed section
                // is never replaced.
                _Razdel = _Podrazdel.RazdelImu;
            }

            // Example: razdel null and podrazdel null gives -1; a passed section gives its
            // EnumRazdelImu. Load itself reads _Razdel, not this cached value.
            _iRazdelImu = (_Razdel == null) ? -1 : _Razdel.EnumRazdelImu;

            _Balansoderjatel = balansoderjatel;

            // Session has no setter, so its value is fixed here. Load later maps the passed
            // balance holder into this session by key rather than using the passed object
            // directly.
            if (balansoderjatel?.Session == null)
            {
                Session = (balansoderjatel?.Session ??
                          BVVGlobal.oXpo.GetSessionThreadSafeDataLayer("", false));
            }
            else
            {
                Session = BVVGlobal.oXpo.GetSessionThreadSafeDataLayer("", false);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting this only changes the cached number. formEdit_Imu_Load switches on
        /// _Razdel.EnumRazdelImu, so a new value here does not change which tabs or record type the
        /// form loads.
        /// </summary>
        public int iRazdelImu
        {
            get { return _iRazdelImu; }
            set { _iRazdelImu = value; }
        }
        #endregion

        #region Events

        // Загрузка формы
        private void formEdit_Imu_Load(object sender, EventArgs e)
        {
            // Позиция относительно курсора
            Location = cls_App.GetStartPositionPoint(System.Windows.Forms.Cursor.Position.X - 50, System.Windows.Forms.Cursor.Position.Y - 50, Width, Height);
            // _Razdel is dereferenced immediately. If the form was built with neither a section
            // nor a subsection, the NullReferenceException goes to the catch below, which logs it
            // and shows its message, and nothing after that point is filled.
            try
            {
                // Прячем не используемые вкладки
                switch (_Razdel.EnumRazdelImu)
                {
                    // Each known section keeps its own tab and hides the other two; a section code
                    // outside these three cases leaves all tabs visible.
                    case (int)ELocalImu.Nedvij:
                        xtraTabPageDvij.PageVisible = false;
                        xtraTabPageOrg.PageVisible = false;
                        break;
                    case (int)ELocalImu.Dvij:
                        xtraTabPageNeDvij.PageVisible = false;
                        xtraTabPageOrg.PageVisible = false;
                        break;
                    case (int)ELocalImu.Org:
                        xtraTabPageNeDvij.PageVisible = false;
                        xtraTabPageDvij.PageVisible = false;
                        break;
                }
                // Заполняем комбобокс балансодержателей
                cls_BaseSpr.FillComboBoxBase<set_Kontragent>(Session,
                    cmbBalansoderjatel, -1, -1, CriteriaOperator.Parse("FlBalans = ?", true));

                // Preselects the balance holder passed in. The combo was filled from Session, and
                // the passed object may belong to another session, so its copy from Session is used.
                if (_Balansoderjatel != null)
                {
                    cmbBalansoderjatel.EditValue = Session.GetObjectByKey<set_Kontragent>(_Balansoderjatel.Oid);
                }

                /// Начинаем заполнять комбобоксы
                int iTypeReestr = 0;
                // The balance holder combo above lists counterparties with FlBalans true, while
                // the organization counterparty combo below lists those with FlBalans false, so
                // one counterparty can appear in only one of the two lists.
                int iMOL = 0;
                int iOtdel = 0;
                int iND_PravoIspolz = 0;
                int iO_Kontragent = 0;

                // Тип реестра
                iTypeReestr = cls_BaseSpr.FillComboBoxBase<set_TypeReestr>(Session,
                    cmbTypeReestr,
                    -1);
                
                // Для недвижимости
                iND_PravoIspolz = cls_BaseSpr.FillComboBoxBase<set_SprEnumeration>(Session,
                    cmbND_PravoIspolz,
                    -1, (int)ESprGroup.PravoIspolSobstv); // Собственность

                // Для организации
                iO_Kontragent = cls_BaseSpr.FillComboBoxBase<set_Kontragent>(Session,
                    cmbO_Kontragent,
                    -1, -1, CriteriaOperator.Parse("FlBalans = ?", false));
                /*
                * Заполняем комбобоксы, в зависимости от раздела (движимое, недвижимое, организации)
                **/
                switch (_Razdel.EnumRazdelImu)
                {
                    // Only real estate and movable property have MOL and subdivision combos, each
                    // section with its own pair of controls. Org and any other code fill neither
                    // pair.
                    case (int)ELocalImu.Nedvij:     // недвижимое имущество

                        iMOL = cls_BaseSpr.FillComboBoxBase<set_MOL>(Session,
                           cmbND_MOL,
                           -1, -1);

                        iOtdel = cls_BaseSpr.FillComboBoxBase<set_Podrazdelenie>(Session,
                           cmbND_Podrazdelenie,
                           -1, -1);
                        break;
                    case (int)ELocalImu.Dvij:       // движимое имущество

                        iMOL = cls_BaseSpr.FillComboBoxBase<set_MOL>(Session,
                           cmbD_MOL,
                           -1, -1);

                        iOtdel = cls_BaseSpr.FillComboBoxBase<set_Podrazdelenie>(Session,
                           cmbD_Podrazdelenie,
                           -1, -1);
                        break;
                    default:
                        break;
                }
                // Добавляем подгруппы
                // Заполняем комбобокс справочника подгруппами
                int iindex_podrazdelimu = cls_BaseSpr.FillComboBoxBase<set_PodRazdelImu>(Session,
                    cmbPodRazdelImu,
                    -1, -1, new BinaryOperator("RazdelImu.Oid", _Razdel.Oid),
                    new SortingCollection(new SortProperty("Index", DevExpress.Xpo.DB.SortingDirection.Ascending))); // Предварительный выбор

                /* Заполнение основных данных */

                // Вычисляем следующий свободный номер объекта имущества
                object objMaxNumReestr = Session.ExecuteScalar("select max(cast(NumReestr as int)) from set_Imu");
                // Default register number when the query returns null or DBNull, as SQL MAX does
                // when no row has a NumReestr. It is computed on every load but written to
                // txtNumReestr only for a new item.
                int iNewNumReestr = 1;
                
                // Otherwise the number is the largest numeric NumReestr plus one; for example, a
                // maximum of 41 gives 42.
                if (objMaxNumReestr != null && objMaxNumReestr != DBNull.Value)
                      iNewNumReestr = Convert.ToInt32(objMaxNumReestr) + 1;
                
                
                // Если элемент существующий, то заполняем его значения
                if (_iId != -1)
                {
                    // Existing item: the record class read by key matches the section. A section
                    // code outside the three cases reads nothing, but the document grids below are
                    // still filled.
                    switch (_Razdel.EnumRazdelImu)
                    {
                        case (int)ELocalImu.Nedvij:     // недвижимое имущество

                            // GetObjectByKey gives null when no row has this key; the editors then
                            // keep their empty state, with no error shown.
                            set_ImuNeDvij oImuNeDvijCurrent = Session.GetObjectByKey<set_ImuNeDvij>(_iId);

                            if (oImuNeDvijCurrent != null)
                            {
                                txtName.Text = oImuNeDvijCurrent.Name;
                                memoFullName.Text = oImuNeDvijCurrent.FullName;

                                // For real estate both null and DateTime.MinValue count as no
                                // date, leaving the date editor empty instead of showing the
                                // minimum date.
                                if (!(bool)(oImuNeDvijCurrent.DateReestrIn == null || oImuNeDvijCurrent.DateReestrIn == DateTime.MinValue))
                                    dateDateReestrIn.DateTime = Convert.ToDateTime(oImuNeDvijCurrent.DateReestrIn);

                                if (!(bool)(oImuNeDvijCurrent.DateReestrOut == null || oImuNeDvijCurrent.DateReestrOut == DateTime.MinValue))
                                    dateDateReestrOut.DateTime = Convert.ToDateTime(oImuNeDvijCurrent.DateReestrOut);

                                txtNumReestr.Text = oImuNeDvijCurrent.NumReestr;
                                txtOKOF.Text = oImuNeDvijCurrent.OKOF;
                                memoComment.Text = oImuNeDvijCurrent.Comment;
                                calcCenaKadastr.Value = oImuNeDvijCurrent.CenaKadastr;
                                calcCenaBalans.Value = oImuNeDvijCurrent.CenaBalans;
                                calcCenaOstat.Value = oImuNeDvijCurrent.CenaOstat;
                                calcEditUnitCost.Value = oImuNeDvijCurrent.UnitCost;
                                txtND_InventNumber.Text = oImuNeDvijCurrent.InventNumber;
                                txtND_KadastrNumber.Text = oImuNeDvijCurrent.KadastrNumber;
                                if (!(oImuNeDvijCurrent.DataRegUsticia == null || oImuNeDvijCurrent.DataRegUsticia == DateTime.MinValue))
                                    dateND_DataRegUsticia.DateTime = Convert.ToDateTime(oImuNeDvijCurrent.DataRegUsticia);
                                // DateTime.MinValue marks an unset date here, so the editor is
                                // left blank for it. The same test is used for the other plain
                                // dates of all three sections.
                                if (oImuNeDvijCurrent.DateVvoda != DateTime.MinValue)
                                    dateND_DateVvoda.DateTime = oImuNeDvijCurrent.DateVvoda;
                                if (oImuNeDvijCurrent.DateIzgotov != DateTime.MinValue)
                                    dateND_DateIzgotov.DateTime = oImuNeDvijCurrent.DateIzgotov;
                                calcND_SrokIspolz.Value = oImuNeDvijCurrent.SrokIspolz;
                                if (oImuNeDvijCurrent.DateIspolz != DateTime.MinValue)
                                    dateND_DateIspolz.DateTime = oImuNeDvijCurrent.DateIspolz;
                                calcND_Area.Value = oImuNeDvijCurrent.Area;

                                // Заполняем комбобоксы
                                cmbTypeReestr.SelectedIndex = BVVGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(cmbTypeReestr.Properties.Items, oImuNeDvijCurrent.TypeReestr, (int)ESprGroup.TypeReestr, false);
                                // Each combo is positioned by the index found in its items for the
                                // referenced object, using the group code of that lookup. The
                                // combos were filled from Session in the steps above, so this must
                                // run after them.
                                cmbND_MOL.SelectedIndex = BVVGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(cmbND_MOL.Properties.Items, oImuNeDvijCurrent.MOL, (int)ESprGroup.MOL, false);
                                cmbND_Podrazdelenie.SelectedIndex = BVVGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(cmbND_Podrazdelenie.Properties.Items, oImuNeDvijCurrent.Podrazdelenie, (int)ESprGroup.Otdel, false);
                                cmbND_PravoIspolz.SelectedIndex = BVVGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(cmbND_PravoIspolz.Properties.Items, oImuNeDvijCurrent.PravoIspolz, (int)ESprGroup.PravoIspolSobstv, false);
                                // Selection is by the object itself, not by index, so it matches
                                // only if the record's subsection is the same instance as an item
                                // filled from Session.
                                cmbPodRazdelImu.SelectedItem = oImuNeDvijCurrent.PodRazdelImu;
                                btnEditND_Adres.EditValue = oImuNeDvijCurrent.Adres;
                                calcDepreciation.EditValue = oImuNeDvijCurrent.Depreciation;

                                this.txtSvedeniya.Text = oImuNeDvijCurrent.Svedeniya;
                                this.txtObremenenie.Text = oImuNeDvijCurrent.Obremenenie;
                                this.txtOsnovaniePriobr.Text = oImuNeDvijCurrent.OsnovaniePriobr;
                                // Only real estate carries the address identifier and house; null
                                // is stored as an empty string.
                                this._Adrguid = oImuNeDvijCurrent.Guid == null ? string.Empty : oImuNeDvijCurrent.Guid;
                                this._Dom = oImuNeDvijCurrent.Dom == null ? string.Empty : oImuNeDvijCurrent.Dom;
                            }
                            break;
                        case (int)ELocalImu.Dvij:       // движимое имущество

                            // Movable property is read the same way, as set_ImuDvij, under the
                            // same key.
                            set_ImuDvij oImuDvijCurrent = Session.GetObjectByKey<set_ImuDvij>(_iId);

                            if (oImuDvijCurrent != null)
                            {
                                txtName.Text = oImuDvijCurrent.Name;
                                memoFullName.Text = oImuDvijCurrent.FullName;

                                // Unlike real estate, only null is tested for the register dates
                                // here, so a stored DateTime.MinValue would be shown as that date.
                                if (oImuDvijCurrent.DateReestrIn != null)
                                    dateDateReestrIn.DateTime = Convert.ToDateTime(oImuDvijCurrent.DateReestrIn);

                                if (oImuDvijCurrent.DateReestrOut != null)
                                    dateDateReestrOut.DateTime = Convert.ToDateTime(oImuDvijCurrent.DateReestrOut);

                                // DateTime.MinValue again means no date; manufacture,
                                // commissioning and use dates stay blank for it.
                                if (oImuDvijCurrent.DateIzgotov != DateTime.MinValue)
                                    dateD_DateIzgotov.DateTime = oImuDvijCurrent.DateIzgotov;
                                if (oImuDvijCurrent.DateVvoda != DateTime.MinValue)
                                    dateD_DateVvoda.DateTime = oImuDvijCurrent.DateVvoda;
                                if (oImuDvijCurrent.DateIspolz != DateTime.MinValue)
                                    dateD_DateIspolz.DateTime = oImuDvijCurrent.DateIspolz;

                                txtNumReestr.Text = oImuDvijCurrent.NumReestr;
                                txtOKOF.Text = oImuDvijCurrent.OKOF;
                                memoComment.Text = oImuDvijCurrent.Comment;
                                txtD_InventNumber.Text = oImuDvijCurrent.InventNumber;
                                txtD_Marka.Text = oImuDvijCurrent.Marka;
                                txtD_Pasport.Text = oImuDvijCurrent.Pasport;
                                calcCenaKadastr.Value = oImuDvijCurrent.CenaKadastr;
                                calcCenaBalans.Value = oImuDvijCurrent.CenaBalans;
                                calcCenaOstat.Value = oImuDvijCurrent.CenaOstat;
                                calcD_Kolvo.Value = oImuDvijCurrent.Kolvo;
                                calcD_SrokIspolz.Value = oImuDvijCurrent.SrokIspolz;
                                calcEditUnitCost.Value = oImuDvijCurrent.UnitCost;

                                // Заполняем комбобоксы
                                cmbTypeReestr.SelectedIndex = BVVGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(cmbTypeReestr.Properties.Items, oImuDvijCurrent.TypeReestr, (int)ESprGroup.TypeReestr, false);
                                // Movable property uses its own MOL and subdivision combos
                                // (cmbD_*), filled in the section switch above.
                                cmbD_MOL.SelectedIndex = BVVGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(cmbD_MOL.Properties.Items, oImuDvijCurrent.MOL, (int)ESprGroup.MOL, false);
                                cmbD_Podrazdelenie.SelectedIndex = BVVGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(cmbD_Podrazdelenie.Properties.Items, oImuDvijCurrent.Podrazdelenie, (int)ESprGroup.Otdel, false);

                                this.txtSvedeniya.Text = oImuDvijCurrent.Svedeniya;
                                this.txtObremenenie.Text = oImuDvijCurrent.Obremenenie;
                                this.txtOsnovaniePriobr.Text = oImuDvijCurrent.OsnovaniePriobr;
                                cmbPodRazdelImu.SelectedItem = oImuDvijCurrent.PodRazdelImu;
                                calcDepreciation.EditValue = oImuDvijCurrent.Depreciation;
                                }
                            break;
                        case (int)ELocalImu.Org:       // организации

                            // Organization stake, read as set_ImuOrg under the same key.
                            set_ImuOrg oImuOrgCurrent = Session.GetObjectByKey<set_ImuOrg>(_iId);
                            
                            if (oImuOrgCurrent != null)
                            {
                                txtName.Text = oImuOrgCurrent.Name;
                                memoFullName.Text = oImuOrgCurrent.FullName;
                                txtNumReestr.Text = oImuOrgCurrent.NumReestr;
                                txtOKOF.Text = oImuOrgCurrent.OKOF;
                                memoComment.Text = oImuOrgCurrent.Comment;


                                // As for movable property, only null counts as no date for the
                                // register dates.
                                if (oImuOrgCurrent.DateReestrIn != null)
                                    dateDateReestrIn.DateTime = Convert.ToDateTime(oImuOrgCurrent.DateReestrIn);

                                if (oImuOrgCurrent.DateReestrOut != null)
                                    dateDateReestrOut.DateTime = Convert.ToDateTime(oImuOrgCurrent.DateReestrOut);

                                calcCenaKadastr.Value = oImuOrgCurrent.CenaKadastr;
                                calcCenaBalans.Value = oImuOrgCurrent.CenaBalans;
                                calcCenaOstat.Value = oImuOrgCurrent.CenaOstat;
                                calcO_Chislennost.Value = oImuOrgCurrent.Chislennost;
                                // CalcEdit.Value is decimal, so the organization's share and
                                // charter fund are converted explicitly.
                                calcO_DolyaMO.Value = (decimal)oImuOrgCurrent.DolyaMO;
                                calcO_UstFond.Value = (decimal)oImuOrgCurrent.UstFond;
                                calcEditUnitCost.Value = oImuOrgCurrent.UnitCost;
                                this.txtSvedeniya.Text = oImuOrgCurrent.Svedeniya;
                                this.txtObremenenie.Text = oImuOrgCurrent.Obremenenie;
                                this.txtOsnovaniePriobr.Text = oImuOrgCurrent.OsnovaniePriobr;

                                // Необходимо, т.к. возможно не сработает событие изменения
                                calcO_DolyaMO_Validated(null, null);

                                // Заполнить комбобоксы
                                cmbTypeReestr.SelectedIndex = BVVGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(cmbTypeReestr.Properties.Items, oImuOrgCurrent.TypeReestr, (int)ESprGroup.TypeReestr, false);
                                // The counterparty is looked up in the FlBalans false list filled
                                // earlier, not in the balance holder list.
                                cmbO_Kontragent.SelectedIndex = BVVGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(cmbO_Kontragent.Properties.Items, oImuOrgCurrent.Kontragent, (int)ESprGroup.Kontragent, false);
                                cmbPodRazdelImu.SelectedItem = oImuOrgCurrent.PodRazdelImu;
                                txtO_OPF.Text = oImuOrgCurrent.OPF;
                                txtO_Adres.Text = oImuOrgCurrent.Adres;
                                txtO_RegNum.Text = oImuOrgCurrent.RegNum;

                                // An unset registration date is stored as DateTime.MinValue and
                                // leaves the editor blank.
                                if (oImuOrgCurrent.RegTime != DateTime.MinValue)
                                    dateO_RegTime.DateTime = oImuOrgCurrent.RegTime;

                                btnEditO_DocOsnovanie.EditValue = oImuOrgCurrent.DocOsnovanie;

                                calcDepreciation.EditValue = oImuOrgCurrent.Depreciation;
                            }
                            break;
                        default:
                            break;
                    }
                    // Для всех разделов
                    FillGridsDocuments(Session, (int)ELocalImu.Nedvij);
                    FillGridsDocuments(Session, (int)ELocalImu.Dvij);
                    FillGridsDocuments(Session, (int)ELocalImu.Org);

                }
                else
                {
                    // Новый элемент                    
                    cmbTypeReestr.SelectedIndex = iTypeReestr;
                    // The next free number computed above, as text; the user can still edit it
                    // before saving.
                    txtNumReestr.Text = iNewNumReestr.ToString();

                    // With no subsection passed, the default is the index returned when the
                    // subsection combo was filled, which was sorted by Index ascending.
                    if (_Podrazdel == null)
                    {
                        cmbPodRazdelImu.SelectedIndex = iindex_podrazdelimu;    
                    }
                    else
                    {
                        // Otherwise the passed subsection is located among the combo items by its
                        // identifier and selected.
                        cmbPodRazdelImu.SelectedIndex = BVVGlobal.oFuncXpo.Get_Index_of_Oid_or_g_id(cmbPodRazdelImu.Properties.Items, _Podrazdel, (int)ESprGroup.PodRazdelImu, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Message and stack trace go to the debug log, then the message is shown. The form
                // stays open with whatever was filled before the failing step.
                BVVGlobal._logger.Debug($@"{ex.Message}
                         {ex.StackTrace}");
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
