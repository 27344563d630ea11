/*
 * Drives the reference-book screens from display templates stored through XPO. Init looks up a
 * set_SprShablonView by variant and version number. It then loads either that template's single
 * set_SprShablonViewEnumeration record or its ordered set_SprShablonViewDetail column rows, and
 * falls back to in-memory defaults for enumeration variants. GetFieldsString, GetCriteria,
 * GetSorting, FillGridView and GetFormEdit read that state, so Init has to run before them.
 * FirstFillSprShablonTables seeds the template tables once per variant. Static helpers open the
 * modal picker, refill ComboBoxEdit, ImageComboBoxEdit and ButtonEdit controls with the chosen
 * record, and build date-range filter criteria.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Reflection.Emit;
// DevExpress 
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;


namespace DalvoTia
{
    /// <summary>
    /// One instance describes one reference book: its variant, entity type, template records, key,
    /// comment and image field names, and its image set. Init fills these fields, and the two
    /// constructors that take arguments call it at once. The parameterless constructor leaves
    /// everything at its defaults until Init is called explicitly.
    /// </summary>
    public class cls_BaseSpr
    {
        /// <summary>
        /// Numbering starts at 101 and the following members count up from there, so EstimatedArea
        /// is 102 and BudgetClassificationCode is 106.
        /// </summary>
        public enum ENUM_SPR { InterestRateRatio = 101, EstimatedArea, TypeOfUse, FrequencyOfCharges, InterestRate, BudgetClassificationCode }
        /// <summary>
        /// Current variant, stored as cls_App.SprVariants and set by Init and by the SprVariant
        /// setter. It chooses the entity type, the edit form, the delete checks and the Group
        /// filter value.
        /// </summary>
        private cls_App.SprVariants _SprVaiant;
        /// <summary>
        /// Entity type cached from GetTypeSprVariants; null when the variant is not mapped there.
        /// </summary>
        private Type _TypeSpr;

        /// <summary>
        /// Display template that Init found for the pair (SprVariant, NumVar). For enumeration
        /// variants with no stored template it is an unsaved default built in memory; otherwise it
        /// is null. GetFieldsString and the non-enumeration path of GetCriteria read it directly,
        /// so those need it set.
        /// </summary>
        private set_SprShablonView _SprShablonView;
        /// <summary>
        /// Column layout for enumeration-style forms. It is either the stored record whose
        /// root_g_id equals the template's g_id, or an in-memory default (Name/FullName, grouped by
        /// Group). Init creates that default for enumeration variants that have neither a stored
        /// record nor detail rows.
        /// </summary>
        private set_SprShablonViewEnumeration _SprShablonViewEnumeration;
        /// <summary>
        /// Per-column settings for non-enumeration forms, loaded sorted by Index so the rows come
        /// out in display order. Stays null when the template is an enumeration form or when no
        /// template was found.
        /// </summary>
        private XPCollection<set_SprShablonViewDetail> _SprShablonViewDetail;


        /// <summary>
        /// Leaves all state unset; call Init before using the instance methods that read the
        /// template.
        /// </summary>
        public cls_BaseSpr()
        {
        }

        /// <summary>
        /// Uses the global thread-safe session, because Init replaces a null session with
        /// SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(). num_var selects the template
        /// version and defaults to 1, the only version FirstFillSprShablonTables creates.
        /// </summary>
        public cls_BaseSpr(int spr_var, int num_var = 1)
        {
            Init(null, spr_var, num_var);
        }

        /// <summary>
        /// Same as the session-less constructor but searches for templates in the given session.
        /// The Boolean result of Init is discarded here.
        /// </summary>
        public cls_BaseSpr(Session sess, int spr_var, int num_var = 1)
        {
            Init(sess, spr_var, num_var);
        }


        /// <summary>
        /// Exposes the variant as an int. The setter casts any int without checking it against the
        /// enum. Setting it does not re-run Init, so the loaded template and type still belong to
        /// the earlier variant.
        /// </summary>
        public int SprVariant
        {
            get { return (int)_SprVaiant; }
            set { _SprVaiant = (cls_App.SprVariants)value; }
        }

        public set_SprShablonView SprShablonView
        {
            get { return _SprShablonView; }
        }

        public set_SprShablonViewEnumeration SprShablonViewEnumeration
        {
            get { return _SprShablonViewEnumeration; }
        }

        /// <summary>
        /// Returns the type cached by Init; null before Init or for variants that
        /// GetTypeSprVariants does not map.
        /// </summary>
        public Type GetTypeSpr()
        {
            return _TypeSpr;
        }

        /// <summary>
        /// Key column name. Init sets it to "Oid" when empty, then to the template's FieldId if
        /// that is non-empty. GetFieldsString puts it first and FillGridView hides its column.
        /// </summary>
        public string FieldId { get; set; }

        /// <summary>
        /// Comment column name. Init defaults it to "FullName", and a non-empty template
        /// FieldComment overrides that, for example "Comment" in the seeded Spr_MOL and
        /// Spr_Kontragent templates.
        /// </summary>
        public string FieldComment { get; set; }

        /// <summary>
        /// Name of the column holding image indexes. Init sets it to the template's FieldImage, or
        /// to "ImageIndex" when an image set exists but no field is named. It becomes an empty
        /// string when there is no image set.
        /// </summary>
        public string FieldImageIndex { get; set; }

        /// <summary>
        /// Images for the image column. A value assigned before Init is kept, and
        /// GetImageCollection is consulted only when this is null. Init clears it for enumeration
        /// forms whose FieldImage is not exactly "ImageIndex".
        /// </summary>
        public ImageCollection ImageCollection { get; set; }

        /// <summary>
        /// Set by Init from IsSprDateRanges for the current variant.
        /// </summary>
        public bool FlagSprDateRange { get; set; }

        /// <summary>
        /// Set by Init from IsSprEnumeration. When true, GetCriteria filters on Group equal to the
        /// variant number, and Init builds an in-memory template if none is stored.
        /// </summary>
        public bool FlagSprEnumeration { get; set; }


        ///<summary>
        /// Ширина формы справочника
        ///</summary>
        public int GetSizeW()
        {
            // A template SizeW of zero or less, or no template at all, falls back to 420. The
            // seeded Spr_MOL template stores 600, so its form is 600 wide.
            return ((_SprShablonView != null && _SprShablonView.SizeW > 0) ? _SprShablonView.SizeW : 420);
        }

        ///<summary>
        /// Высота формы справочника
        ///</summary>
        public int GetSizeH()
        {
            // Same rule for the height, with a default of 480. Seeded Spr_MOL stores SizeH 0 and
            // so gets 480, while Spr_Kontragent stores 700 and gets 700.
            return ((_SprShablonView != null && _SprShablonView.SizeH > 0) ? _SprShablonView.SizeH : 480);
        }

        ///<summary>
        /// Первоначальное заполнение шаблонов
        ///</summary>
        public static void FirstFillSprShablonTables(Session sess)
        {
            // Seeds the template tables, using the global session when sess is null. The first
            // group of six templates is written only when the table holds no set_SprShablonView at
            // all. Each later group checks only for its own SprVariant, so a database that already
            // has templates receives just the missing later ones. First-group variants are not
            // recreated one by one once any template exists. Every template gets a fresh GUID
            // string in g_id, and its child enumeration or detail rows copy that value into
            // root_g_id, which is how Init finds them.
            if (sess == null) sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
            string g_id = string.Empty;
            // если нет ни одного элемента, то проверяем на первоначальное создание таблиц
            if (sess.FindObject<set_SprShablonView>(null) == null)
            {
                // g_id is reused for every template below. Each template must get a new GUID here
                // before its children are built, because the children copy whatever value g_id
                // holds at the moment they are created.
                g_id = System.Guid.NewGuid().ToString();
                // Enumeration-form template for Spr_CategoryKontragent. IsFormEnumeration makes
                // Init load the enumeration record below rather than detail rows, and FieldImage
                // "ImageIndex" keeps the image column. The sort fields are empty, so GetSorting
                // falls back to the record's FieldKod and FieldName. FieldKod is empty, which
                // leaves sorting by Name only.
                set_SprShablonView ecsh1 = new set_SprShablonView(sess)
                {
                    g_id = g_id,
                    Task = Convert.ToInt32(set_SprShablonView.TaskType.ImprovmentForm),
                    SprVariant = (int)cls_App.SprVariants.Spr_CategoryKontragent,    //  категория контрагентов
                    NumVar = 1,
                    Soder = "Категории контрагентов",
                    SprText = "Справочник - Категории контрагентов", 
                    IsFormEnumeration = true,
                    EditButtons = true, 
                    FieldGuid = "g_id",
                    FieldId = "Oid",
                    FieldComment = "FullName",
                    FieldDef = "fl_def",
                    FieldImage = "ImageIndex",
                    SortField1 = string.Empty,
                    SortField2 = string.Empty,
                    SortField3 = string.Empty,
                    SizeW = 0,
                    SizeH = 0
                };
                // The parent is saved before its child record, which refers to it only through the
                // shared g_id string.
                sess.Save(ecsh1);

                // Column layout for the template above: no code column, Name captioned
                // Наименование and FullName captioned Содержание. All four group fields are empty,
                // so GetCriteria adds no group conditions from them for this variant.
                set_SprShablonViewEnumeration ecshe1 = new set_SprShablonViewEnumeration(sess)
                {
                    root_g_id = g_id,
                    FieldKod = string.Empty,
                    FieldKodCaption = string.Empty,
                    FlKodIsInt32 = false,
                    FieldKodMaska = string.Empty,
                    FieldName = "Name",
                    FieldNameCaption = "Наименование",
                    FieldSoder = "FullName",
                    FieldSoderCaption = "Содержание",
                    FieldItog = string.Empty,
                    FieldItogCaption = string.Empty,
                    FieldGroupI1 = string.Empty,
                    FieldGroupI2 = string.Empty,
                    FieldGroupS1 = string.Empty,
                    FieldGroupS2 = string.Empty
                };
                sess.Save(ecshe1);


                // New GUID for the file-type template; the category rows above keep the previous
                // value.
                g_id = System.Guid.NewGuid().ToString();
                // File types are sorted by Extension through SortField1, with Extension shown as
                // the name column and Name as the content column. FieldGuid and FieldDef are
                // empty, so GetFieldsString adds no default-flag column and FillGridView styles
                // none.
                set_SprShablonView ecsh2 = new set_SprShablonView(sess)
                {
                    g_id = g_id,
                    Task = Convert.ToInt32(set_SprShablonView.TaskType.ImprovmentForm),
                    SprVariant = (int)cls_App.SprVariants.Spr_FileType,    //  Типы файлов
                    NumVar = 1,
                    Soder = "Типы файлов",
                    SprText = "Справочник - Типы файлов",
                    IsFormEnumeration = true,
                    EditButtons = true,
                    FieldGuid = string.Empty,
                    FieldId = "Oid",
                    FieldComment = "Name",
                    FieldDef = string.Empty,
                    FieldImage = "ImageIndex",
                    SortField1 = "Extension",
                    SortField2 = string.Empty,
                    SortField3 = string.Empty,
                    SizeW = 0,
                    SizeH = 0
                };
                sess.Save(ecsh2);
                // Enumeration record for file types. Like the category record it has no code
                // column and no group fields.
                set_SprShablonViewEnumeration ecshe2 = new set_SprShablonViewEnumeration(sess)
                {
                    root_g_id = g_id,
                    FieldKod = string.Empty,
                    FieldKodCaption = string.Empty,
                    FlKodIsInt32 = false,
                    FieldKodMaska = string.Empty,
                    FieldName = "Extension",
                    FieldNameCaption = "Расширение",
                    FieldSoder = "Name",
                    FieldSoderCaption = "Наименование",
                    FieldItog = string.Empty,
                    FieldItogCaption = string.Empty,
                    FieldGroupI1 = string.Empty,
                    FieldGroupI2 = string.Empty,
                    FieldGroupS1 = string.Empty,
                    FieldGroupS2 = string.Empty
                };
                sess.Save(ecshe2);


                g_id = System.Guid.NewGuid().ToString();
                // The Bank list uses detail rows instead of an enumeration record, hides edit
                // buttons, and sorts by Gorod then BIK. With these rows GetFieldsString yields
                // "Oid;BIK;Name;Gorod;KSch".
                set_SprShablonView ecsh3 = new set_SprShablonView(sess)
                {
                    g_id = g_id,
                    Task = Convert.ToInt32(set_SprShablonView.TaskType.ImprovmentForm),
                    SprVariant = (int)cls_App.SprVariants.Spr_Bank,    //  Справочник Банки
                    NumVar = 1,
                    Soder = "Банки",
                    SprText = "Справочник - Банки",
                    IsFormEnumeration = false,
                    EditButtons = false,
                    FieldId = "Oid",
                    FieldComment = "Name",
                    FieldImage = string.Empty,
                    SortField1 = "Gorod",
                    SortField2 = "BIK",
                    SortField3 = string.Empty,
                    SizeW = 0,
                    SizeH = 0
                };
                sess.Save(ecsh3);

                // Detail rows start at Index 2. Init sorts them by Index, so BIK, Name, Gorod and
                // KSch appear in that order in the field list and in the grid.
                set_SprShablonViewDetail ecshd3a = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 2,
                    Name = "BIK",
                    Caption = "БИК",
                    Visible = true,
                    Width = 60,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshd3a);
                // Name has no Width, and FillGridView applies only positive widths, so this column
                // keeps the grid's own width.
                set_SprShablonViewDetail ecshd3b = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 3,
                    Name = "Name",
                    Caption = "Наименование",
                    Visible = true,
                    FixedWidth = false,
                    HAlignment = 0
                };
                sess.Save(ecshd3b);
                set_SprShablonViewDetail ecshd3c = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 4,
                    Name = "Gorod",
                    Caption = "Город",
                    Visible = true,
                    Width = 90,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshd3c);
                // KSch is fetched by GetFieldsString like every detail row, but FillGridView hides
                // its column because Visible is false.
                set_SprShablonViewDetail ecshd3d = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 5,
                    Name = "KSch",
                    Caption = "кор.счет",
                    Visible = false,
                    HAlignment = 0
                };
                sess.Save(ecshd3d);


                g_id = System.Guid.NewGuid().ToString();
                // Spr_MOL template: 600 wide, sorted by FIO, with fl_def as the default-flag field
                // and Comment as the comment field.
                set_SprShablonView ecshMOL = new set_SprShablonView(sess)
                {
                    g_id = g_id,
                    Task = Convert.ToInt32(set_SprShablonView.TaskType.ImprovmentForm),
                    SprVariant = (int)cls_App.SprVariants.Spr_MOL,    //  МОЛ
                    NumVar = 1,
                    Soder = "Материально-ответственные лица",
                    SprText = "Справочник - МОЛ",
                    IsFormEnumeration = false,
                    EditButtons = true,
                    FieldGuid = "g_id",
                    FieldId = "Oid",
                    FieldComment = "Comment",
                    FieldDef = "fl_def",
                    FieldImage = string.Empty,
                    SortField1 = "FIO",
                    SortField2 = string.Empty,
                    SortField3 = string.Empty,
                    SizeW = 600,
                    SizeH = 0
                };
                sess.Save(ecshMOL);

                // The fl_def column is a narrow fixed 20-pixel column captioned "v". Its header
                // alignment value 2 is cast to HorzAlignment by FillGridView, because only values
                // above zero are applied.
                set_SprShablonViewDetail ecshdMOLb = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 2,
                    Name = "fl_def",
                    Caption = "v",
                    Visible = true,
                    Width = 20,
                    FixedWidth = true,
                    HAlignment = 2
                };
                sess.Save(ecshdMOLb);
                // GroupMOL.Name, and Dolgnost.Name below, are dotted paths into related objects.
                // They go into the OQL field list and are looked up as grid columns under that
                // full name.
                set_SprShablonViewDetail ecshdMOLc = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 3,
                    Name = "GroupMOL.Name",
                    Caption = "Группа",
                    Visible = true,
                    Width = 90,
                    HAlignment = 0
                };
                sess.Save(ecshdMOLc);
                set_SprShablonViewDetail ecshdMOLd = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 4,
                    Name = "FIO",
                    Caption = "ФИО",
                    Visible = true,
                    Width = 150,
                    FixedWidth = true, 
                    HAlignment = 0
                };
                sess.Save(ecshdMOLd);
                set_SprShablonViewDetail ecshdMOLe = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 5,
                    Name = "Dolgnost.Name",
                    Caption = "Должность",
                    Visible = true,
                    Width = 90,
                    HAlignment = 0
                };
                sess.Save(ecshdMOLe);
                set_SprShablonViewDetail ecshdMOLf = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 6,
                    Name = "Phone",
                    Caption = "Телефон",
                    Visible = true,
                    Width = 90,
                    HAlignment = 0
                };
                sess.Save(ecshdMOLf);
                set_SprShablonViewDetail ecshdMOLg = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 7,
                    Name = "Email",
                    Caption = "E-mail",
                    Visible = true,
                    Width = 90,
                    HAlignment = 0

                };
                sess.Save(ecshdMOLg);
                set_SprShablonViewDetail ecshdMOLh = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 8,
                    Name = "Comment",
                    Caption = "Примечание",
                    Visible = true,
                    Width = 90,
                    HAlignment = 0
                };
                sess.Save(ecshdMOLh);


                g_id = System.Guid.NewGuid().ToString();
                // Subdivisions are sorted by Kod then Name. After the fl_def marker, the detail
                // rows show the code columns FKR, KCSR and KVR at fixed widths.
                set_SprShablonView ecshPodr = new set_SprShablonView(sess)
                {
                    g_id = g_id,
                    Task = Convert.ToInt32(set_SprShablonView.TaskType.ImprovmentForm),
                    SprVariant = (int)cls_App.SprVariants.Spr_Podrazdelenie,    //  Подразделение
                    NumVar = 1,
                    Soder = "Подразделения (Места хранения)",
                    SprText = "Справочник - Подразделения",
                    IsFormEnumeration = false,
                    EditButtons = true,
                    FieldGuid = "g_id",
                    FieldId = "Oid",
                    FieldComment = "Name",
                    FieldDef = "fl_def",
                    FieldImage = string.Empty,
                    SortField1 = "Kod",
                    SortField2 = "Name",
                    SortField3 = string.Empty,
                    SizeW = 600,
                    SizeH = 0
                };
                sess.Save(ecshPodr);

                // Same default-flag column as in the Spr_MOL template, at Index 2 so it comes
                // first among the detail rows.
                set_SprShablonViewDetail ecshdPODRb = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 2,
                    Name = "fl_def",
                    Caption = "v",
                    Visible = true,
                    Width = 20,
                    FixedWidth = true,
                    HAlignment = 2
                };
                sess.Save(ecshdPODRb);
                set_SprShablonViewDetail ecshdPODRc = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 3,
                    Name = "Kod",
                    Caption = "Код",
                    Visible = true,
                    Width = 90,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdPODRc);
                set_SprShablonViewDetail ecshdPODRd = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 4,
                    Name = "Name",
                    Caption = "Наименование",
                    Visible = true,
                    Width = 100,
                    HAlignment = 0
                };
                sess.Save(ecshdPODRd);
                set_SprShablonViewDetail ecshdPODRe = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 5,
                    Name = "FKR",
                    Caption = "ФКР",
                    Visible = true,
                    Width = 50, 
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdPODRe);
                set_SprShablonViewDetail ecshdPODRf = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 6,
                    Name = "KCSR",
                    Caption = "КЦСР",
                    Visible = true,
                    Width = 90,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdPODRf);
                set_SprShablonViewDetail ecshdPODRg = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 7,
                    Name = "KVR",
                    Caption = "КВР",
                    Visible = true,
                    Width = 40,
                    FixedWidth = true, 
                    HAlignment = 0

                };
                sess.Save(ecshdPODRg);


                g_id = System.Guid.NewGuid().ToString();
                // Head organisations: 700 wide and sorted by Name. The comment field is FullName,
                // and there is no default-flag or image field.
                set_SprShablonView ecshOrg = new set_SprShablonView(sess)
                {
                    g_id = g_id,
                    Task = Convert.ToInt32(set_SprShablonView.TaskType.ImprovmentForm),
                    SprVariant = (int)cls_App.SprVariants.Spr_Org,    //  Спаравочник - Головные Организации
                    NumVar = 1,
                    Soder = "Головные Организации",
                    SprText = "Справочник - Головные Организации",
                    IsFormEnumeration = false,
                    EditButtons = true,
                    FieldGuid = "g_id",
                    FieldId = "Oid",
                    FieldComment = "FullName",
                    FieldDef = string.Empty,
                    FieldImage = string.Empty,
                    SortField1 = "Name",
                    SortField2 = "Name",
                    SortField3 = string.Empty,
                    SizeW = 700,
                    SizeH = 0
                };
                sess.Save(ecshOrg);

                // INN and RSch have fixed widths. Name and FullName carry no width and keep the
                // grid's sizing.
                set_SprShablonViewDetail ecshdORGb = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 2,
                    Name = "INN",
                    Caption = "ИНН",
                    Visible = true,
                    Width = 70,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdORGb);
                set_SprShablonViewDetail ecshdORGc = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 3,
                    Name = "RSch",
                    Caption = "р.счет",
                    Visible = true,
                    Width = 90,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdORGc);

                set_SprShablonViewDetail ecshdORGd = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 4,
                    Name = "Name",
                    Caption = "Наименование",
                    Visible = true,
                    HAlignment = 0
                };
                sess.Save(ecshdORGd);
                set_SprShablonViewDetail ecshdORGe = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 5,
                    Name = "FullName",
                    Caption = "Полное наименование",
                    Visible = true,
                    HAlignment = 0

                };
                sess.Save(ecshdORGe);
            }

            // для проверки справочников отдельно на первоначальное создание таблиц
            if (sess.FindObject<set_SprShablonView>(new BinaryOperator("SprVariant", (int)cls_App.SprVariants.Spr_NeDvijImu), false) == null)  // Имущество не движ.
            {
                // Reached only when no Spr_NeDvijImu template exists, independently of the first
                // group. Its detail rows start at Index 1, and every header alignment is 2.
                // FullName is loaded but hidden.
                g_id = System.Guid.NewGuid().ToString();
                set_SprShablonView ecshImu = new set_SprShablonView(sess)
                {
                    g_id = g_id,
                    Task = Convert.ToInt32(set_SprShablonView.TaskType.ImprovmentForm),
                    SprVariant = (int)cls_App.SprVariants.Spr_NeDvijImu,    //  Недвижимое имущество
                    NumVar = 1,
                    Soder = "Имущество балансодержателя",
                    SprText = "Справочник - Имущество балансодержателя",
                    IsFormEnumeration = false,
                    EditButtons = true,
                    FieldGuid = "g_id",
                    FieldId = "Oid",
                    FieldComment = "Name",
                    FieldDef = string.Empty,
                    FieldImage = string.Empty,
                    SortField1 = "Name",
                    SortField2 = "Name",
                    SortField3 = string.Empty,
                    SizeW = 0,
                    SizeH = 0
                };
                sess.Save(ecshImu);

                set_SprShablonViewDetail ecshdImua = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 1,
                    Name = "KadastrNumber",
                    Caption = "Кадастровый номер",
                    Visible = true,
                    HAlignment = 2
                };
                sess.Save(ecshdImua);
                set_SprShablonViewDetail ecshdImub = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 2,
                    Name = "Adres",
                    Caption = "Адрес",
                    Visible = true,
                    HAlignment = 2
                };
                sess.Save(ecshdImub);
                set_SprShablonViewDetail ecshdImuc = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 3,
                    Name = "Name",
                    Caption = "Наименование",
                    Visible = true,
                    HAlignment = 2
                };
                sess.Save(ecshdImuc);
                set_SprShablonViewDetail ecshdImud = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 4,
                    Name = "FullName",
                    Caption = "Полное Наименование",
                    Visible = false,
                    HAlignment = 2
                };
                sess.Save(ecshdImud);
            }

            // для проверки справочников отдельно на первоначальное создание таблиц
            if (sess.FindObject<set_SprShablonView>(new BinaryOperator("SprVariant", (int)cls_App.SprVariants.Spr_Kontragent), false) == null)  // контрагенты
            {
                g_id = System.Guid.NewGuid().ToString();
                // Contractors. FieldImage is the related path CategoryKontragent.ImageIndex, and
                // GetImageCollection gives this variant the contractor-category images. Init
                // therefore sets FieldImageIndex to that path, and FillGridView attaches the image
                // editor to that column. The form is 700 by 700.
                set_SprShablonView ecshKont = new set_SprShablonView(sess)
                {
                    g_id = g_id,
                    Task = Convert.ToInt32(set_SprShablonView.TaskType.ImprovmentForm),
                    SprVariant = (int)cls_App.SprVariants.Spr_Kontragent,    //  контрагенты
                    NumVar = 1,
                    Soder = "Контрагенты",
                    SprText = "Справочник - Контрагенты",
                    IsFormEnumeration = false,
                    EditButtons = true,
                    FieldGuid = "g_id",
                    FieldId = "Oid",
                    FieldComment = "Comment",
                    FieldDef = string.Empty,
                    FieldImage = "CategoryKontragent.ImageIndex",
                    SortField1 = "Name",
                    SortField2 = "Name",
                    SortField3 = string.Empty,
                    SizeW = 700,
                    SizeH = 700
                };
                sess.Save(ecshKont);

                // This row configures the same column that FillGridView restyles after the detail
                // loop. The final image block sets caption "!" and a width of 20 whatever this row
                // says.
                set_SprShablonViewDetail ecshdKonta = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 2,
                    Name = "CategoryKontragent.ImageIndex",
                    Caption = "!",
                    Visible = true,
                    Width = 20, 
                    FixedWidth = true, 
                    HAlignment = 2
                };
                sess.Save(ecshdKonta);
                // The category name is loaded but hidden, so the category shows only as its image.
                set_SprShablonViewDetail ecshdKontb = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 3,
                    Name = "CategoryKontragent.Name",
                    Caption = "Категория",
                    Visible = false,
                    Width = 70, 
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdKontb);

                // The type name comes through the related TypeKontragent object; the width is
                // fixed at 70.
                set_SprShablonViewDetail ecshdKontc = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 4,
                    Name = "TypeKontragent.Name",
                    Caption = "Тип",
                    Visible = true,
                    Width = 70,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdKontc);

                set_SprShablonViewDetail ecshdKontd = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 5,
                    Name = "INN",
                    Caption = "ИНН",
                    Visible = true,
                    Width = 70, 
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdKontd);

                set_SprShablonViewDetail ecshdKonte = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 6,
                    Name = "Name",
                    Caption = "Наименование",
                    Visible = true,
                    Width = 60,
                    FixedWidth = false,
                    HAlignment = 0
                };
                sess.Save(ecshdKonte);

                set_SprShablonViewDetail ecshdKontf = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 7,
                    Name = "FullName",
                    Caption = "Полное наименование",
                    Visible = true,
                    Width = 60,
                    FixedWidth = false,
                    HAlignment = 0

                };
                sess.Save(ecshdKontf);

                set_SprShablonViewDetail ecshdKontg = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 8,
                    Name = "Comment",
                    Caption = "Комментарий",
                    Visible = false,
                    Width = 60,
                    FixedWidth = false,
                    HAlignment = 0

                };
                sess.Save(ecshdKontg);
            }

            // для проверки справочников отдельно на первоначальное создание таблиц
            if (sess.FindObject<set_SprShablonView>(new BinaryOperator("SprVariant", (int)cls_App.SprVariants.Spr_TypesOfPayment), false) == null)  // типы плптежных документов
            {
                g_id = System.Guid.NewGuid().ToString();
                // Payment document types are stored as set_SprEnumeration (see GetTypeSprVariants)
                // but use detail rows, sorted by Index then Name. The variant is not in
                // IsSprEnumeration's list and the template is not an enumeration form, so
                // GetCriteria returns null for it.
                set_SprShablonView ecshTOP = new set_SprShablonView(sess)
                {
                    g_id = g_id,
                    Task = Convert.ToInt32(set_SprShablonView.TaskType.ImprovmentForm),
                    SprVariant = (int)cls_App.SprVariants.Spr_TypesOfPayment,    //  типы плптежных документов
                    NumVar = 1,
                    Soder = "Типы платежных документов",
                    SprText = "Справочник - Типы платежных документов",
                    IsFormEnumeration = false,
                    EditButtons = true,
                    FieldGuid = "g_id",
                    FieldId = "Oid",
                    FieldComment = "Name",
                    FieldDef = string.Empty,
                    FieldImage = string.Empty,
                    SortField1 = "Index",
                    SortField2 = "Name",
                    SortField3 = string.Empty,
                    SizeW = 0,
                    SizeH = 0
                };
                sess.Save(ecshTOP);

                // The detail rows here start at Index 1, with the default-flag marker first, then
                // Name.
                set_SprShablonViewDetail ecshdTOPa = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 1,
                    Name = "fl_def",
                    Caption = "v",
                    Visible = true,
                    Width = 20,
                    FixedWidth = true,
                    HAlignment = 2
                };
                sess.Save(ecshdTOPa);
                set_SprShablonViewDetail ecshdTOPb = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 2,
                    Name = "Name",
                    Caption = "Наименование",
                    Visible = true,
                    HAlignment = 0
                };
                sess.Save(ecshdTOPb);

            }

            // для проверки справочников отдельно на первоначальное создание таблиц
            if (sess.FindObject<set_SprShablonView>(new BinaryOperator("SprVariant", (int)cls_App.SprVariants.Spr_BalanceHolder), false) == null)  //  Справочник - Список Балансодержателей
            {
                g_id = System.Guid.NewGuid().ToString();
                // Balance holders reuse the contractor layout field for field, including the
                // category image path; GetTypeSprVariants maps both variants to set_Kontragent.
                set_SprShablonView ecshSpBal = new set_SprShablonView(sess)
                {
                    g_id = g_id,
                    Task = Convert.ToInt32(set_SprShablonView.TaskType.ImprovmentForm),
                    SprVariant = (int)cls_App.SprVariants.Spr_BalanceHolder,    //  балансодержатели
                    NumVar = 1,
                    Soder = "Балансодержатели",
                    SprText = "Справочник - Балансодержателей",
                    IsFormEnumeration = false,
                    EditButtons = true,
                    FieldGuid = "g_id",
                    FieldId = "Oid",
                    FieldComment = "Comment",
                    FieldDef = string.Empty,
                    FieldImage = "CategoryKontragent.ImageIndex",
                    SortField1 = "Name",
                    SortField2 = "Name",
                    SortField3 = string.Empty,
                    SizeW = 700,
                    SizeH = 700
                };
                sess.Save(ecshSpBal);

                // Identical to the first contractor detail row; only root_g_id differs.
                set_SprShablonViewDetail ecshdSpBala = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 2,
                    Name = "CategoryKontragent.ImageIndex",
                    Caption = "!",
                    Visible = true,
                    Width = 20,
                    FixedWidth = true,
                    HAlignment = 2
                };
                sess.Save(ecshdSpBala);
                set_SprShablonViewDetail ecshdSpBalb = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 3,
                    Name = "CategoryKontragent.Name",
                    Caption = "Категория",
                    Visible = false,
                    Width = 70,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdSpBalb);

                set_SprShablonViewDetail ecshdSpBalc = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 4,
                    Name = "TypeKontragent.Name",
                    Caption = "Тип",
                    Visible = true,
                    Width = 70,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdSpBalc);

                set_SprShablonViewDetail ecshdSpBald = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 5,
                    Name = "INN",
                    Caption = "ИНН",
                    Visible = true,
                    Width = 70,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdSpBald);

                set_SprShablonViewDetail ecshdSpBale = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 6,
                    Name = "Name",
                    Caption = "Наименование",
                    Visible = true,
                    Width = 60,
                    FixedWidth = false,
                    HAlignment = 0
                };
                sess.Save(ecshdSpBale);

                set_SprShablonViewDetail ecshdSpBalf = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 7,
                    Name = "FullName",
                    Caption = "Полное наименование",
                    Visible = true,
                    Width = 60,
                    FixedWidth = false,
                    HAlignment = 0

                };
                sess.Save(ecshdSpBalf);

                set_SprShablonViewDetail ecshdSpBalg = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 8,
                    Name = "Comment",
                    Caption = "Комментарий",
                    Visible = false,
                    Width = 60,
                    FixedWidth = false,
                    HAlignment = 0

                };
                sess.Save(ecshdSpBalg);
            }

            // для проверки справочников отдельно на первоначальное создание таблиц
            if (sess.FindObject<set_SprShablonView>(new BinaryOperator("SprVariant", (int)cls_App.SprVariants.Spr_TagList), false) == null)  //  Справочник - Список Тэгов для печати
            {
                g_id = System.Guid.NewGuid().ToString();
                // Print tag list: 700 wide, sorted by TableName then TagName, with Comment as the
                // comment field and no image or default flag.
                set_SprShablonView ecshSp_TagList = new set_SprShablonView(sess)
                {
                    g_id = g_id,
                    Task = Convert.ToInt32(set_SprShablonView.TaskType.ImprovmentForm),
                    SprVariant = (int)cls_App.SprVariants.Spr_TagList,   
                    NumVar = 1,
                    Soder = "Список Тэгов для печати",
                    SprText = "Справочник - Список Тэгов для печати",
                    IsFormEnumeration = false,
                    EditButtons = true,
                    FieldGuid = "g_id",
                    FieldId = "Oid",
                    FieldComment = "Comment",
                    FieldDef = string.Empty,
                    FieldImage = string.Empty,
                    SortField1 = "TableName",
                    SortField2 = "TagName",
                    SortField3 = string.Empty,
                    SizeW = 700,
                    SizeH = 0
                };
                sess.Save(ecshSp_TagList);

                // TagName and TableFieldName are fixed at 150, and TableName at 70. The Comment
                // row below has no width and is not fixed.
                set_SprShablonViewDetail ecshdSp_TagList_b = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 2,
                    Name = "TagName",
                    Caption = "Тэг",
                    Visible = true,
                    Width = 150,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdSp_TagList_b);
                set_SprShablonViewDetail ecshdSp_TagList_c = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 3,
                    Name = "TableName",
                    Caption = "Таблица",
                    Visible = true,
                    Width = 70,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdSp_TagList_c);

                set_SprShablonViewDetail ecshdSp_TagList_d = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 4,
                    Name = "TableFieldName",
                    Caption = "Поле в таблице",
                    Visible = true,
                    Width = 150,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdSp_TagList_d);

                set_SprShablonViewDetail ecshdSp_TagList_e = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 5,
                    Name = "Comment",
                    Caption = "Описание",
                    Visible = true,
                    FixedWidth = false,
                    HAlignment = 0
                };
                sess.Save(ecshdSp_TagList_e);

                set_SprShablonViewDetail ecshdSp_TagList_f = new set_SprShablonViewDetail(sess)
                {
                    root_g_id = g_id,
                    Index = 6,
                    Name = "FieldType",
                    Caption = "Тип поля",
                    Visible = true,
                    Width = 60,
                    FixedWidth = true,
                    HAlignment = 0
                };
                sess.Save(ecshdSp_TagList_f);
            }

        }


        ///<summary>
        /// Инициализация основных переменных класса
        ///</summary>
        public bool Init(Session sess, int spr_var, int num_var = 1)
        {
            // Loads the template state for one variant. It returns true only when a stored
            // enumeration record or at least one stored detail row was found, and false when it
            // fell back to defaults. Order matters. ImageCollection and the default field names
            // are set before the template lookup so the template can override them.
            // FieldImageIndex is resolved last because the enumeration branch may have replaced or
            // cleared ImageCollection.
            if (sess == null) sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();

            _SprVaiant = (cls_App.SprVariants)spr_var;
            _TypeSpr = GetTypeSprVariants(spr_var);
            bool flog = false;

            // A collection assigned before Init is kept. Otherwise the variant-specific set is
            // used, for example the contractor-category images for Spr_Kontragent and
            // Spr_BalanceHolder.
            if (ImageCollection == null) ImageCollection = GetImageCollection(spr_var);

            // Defaults applied before the template lookup; a template with non-empty values
            // replaces them just below.
            if (FieldId == null || FieldId == string.Empty) FieldId = "Oid";
            if (FieldComment == null || FieldComment == string.Empty) FieldComment = "FullName";

            // Both flags depend on the variant alone and are fixed before the template is read, so
            // no template can change them.
            FlagSprDateRange = IsSprDateRanges(spr_var);
            FlagSprEnumeration = IsSprEnumeration(spr_var);

            // ищем шаблон отображения
            _SprShablonView = sess.FindObject<set_SprShablonView>(new GroupOperator(GroupOperatorType.And, new BinaryOperator("SprVariant", spr_var), new BinaryOperator("NumVar", num_var)));

            // The template is matched on both SprVariant and NumVar, so another version of a form
            // is a separate template row with a different NumVar.
            if (_SprShablonView != null)
            {
                // An empty template value keeps the earlier default. For example, the Spr_Bank
                // template's FieldComment "Name" replaces "FullName".
                if (_SprShablonView.FieldId != null && _SprShablonView.FieldId != string.Empty) FieldId = _SprShablonView.FieldId;
                if (_SprShablonView.FieldComment != null && _SprShablonView.FieldComment != string.Empty) FieldComment = _SprShablonView.FieldComment;

                // In an enumeration form, a single set_SprShablonViewEnumeration row linked by
                // root_g_id supplies the columns, and FieldImage decides the image set.
                if (_SprShablonView.IsFormEnumeration) // форма справочника перечисления
                {
                    //  это перечисляемый справочник
                    _SprShablonViewEnumeration = sess.FindObject<set_SprShablonViewEnumeration>(new BinaryOperator("root_g_id", _SprShablonView.g_id));
                    // Only a found record counts toward the true result. Without one, the default
                    // further down may still be built for enumeration variants.
                    if (_SprShablonViewEnumeration != null)
                    {
                        flog = true;
                    }

                    // по умолчанию - стандартный набор картинок
                    if (_SprShablonView.FieldImage != null && _SprShablonView.FieldImage == "ImageIndex") // стандартный набор картинок
                    {
                        if (ImageCollection == null)
                        {
                            ImageCollection = cls_App.ImgCol.imageCollectionSprEnumeration;
                        }
                    }
                    else
                    {
                        ImageCollection = null;
                    }
                }
                else // не перечисление
                {
                    // In a non-enumeration form, all detail rows linked by root_g_id are loaded,
                    // ascending by Index; that order becomes the column order in GetFieldsString
                    // and FillGridView. An empty collection is still assigned. The later
                    // default-enumeration check therefore sees a detail collection and builds no
                    // default.
                    _SprShablonViewDetail = new XPCollection<set_SprShablonViewDetail>(sess,
                        new BinaryOperator("root_g_id", _SprShablonView.g_id),
                        new SortProperty("Index", DevExpress.Xpo.DB.SortingDirection.Ascending));

                    if (_SprShablonViewDetail != null && _SprShablonViewDetail.Count > 0) flog = true;
                }

            }
            else // если шаблонов НЕТ (отображения)
            {
                // With no stored template, only enumeration variants get a default. It is created
                // in memory here and not saved. Other variants leave _SprShablonView null: the
                // size methods then use 420 by 480, while methods that read the template directly
                // need one.
                if (FlagSprEnumeration)
                {
                    _SprShablonView = new set_SprShablonView();
                    _SprShablonView.FieldGuid = "g_id"; // по умолчанию
                    _SprShablonView.FieldDef = "fl_def"; // по умолчанию
                    _SprShablonView.FieldId = "Oid";  // по умолчанию
                    _SprShablonView.Task = (int)set_SprShablonView.TaskType.Base;
                    _SprShablonView.SprVariant = (int)(cls_App.SprVariants)_SprVaiant;
                    _SprShablonView.NumVar = 1;
                    _SprShablonView.Soder = "Справочник Base";
                    _SprShablonView.SprText = "Справочник Base";
                    _SprShablonView.IsFormEnumeration = true;
                    _SprShablonView.EditButtons = true;
                    _SprShablonView.FieldComment = "FullName";
                    _SprShablonView.SortField1 = string.Empty;
                    _SprShablonView.SortField2 = string.Empty;
                    _SprShablonView.SortField3 = string.Empty;
                    _SprShablonView.SizeW = 0;
                    _SprShablonView.SizeH = 0;
                    // The image field is named only when an image set exists, as for
                    // Spr_EnumTypeKontragent, which GetImageCollection maps to the enumeration
                    // images.
                    if (ImageCollection != null) _SprShablonView.FieldImage = "ImageIndex";
                }
            }


            //  если перечисление, то вообще всегда есть шаблон  _SprShablonViewEnumeration,т.к. поля по умолчанию
            //  есть разница в запросах, если шаблона нет или просто поля _SprShablonViewEnumeration не установлены,
            //  таким образом это разные поля, хотя бы по визуализации.
            //  в запросе и так использовать FieldGuid (если он есть) не получится!!!
            if (FlagSprEnumeration && _SprShablonViewEnumeration == null && _SprShablonViewDetail == null)
            {
                // Built when the variant is an enumeration but neither an enumeration record nor a
                // detail collection was loaded. That covers a missing template and a stored
                // enumeration-form template without its record. FieldGroupI1 is "Group", the
                // column that GetCriteria and FillComboBoxBase filter enumeration variants on.
                _SprShablonViewEnumeration = new set_SprShablonViewEnumeration();
                _SprShablonViewEnumeration.FieldKod = string.Empty;
                _SprShablonViewEnumeration.FieldName = "Name";
                _SprShablonViewEnumeration.FieldNameCaption = "Наименование";
                _SprShablonViewEnumeration.FieldSoder = "FullName";
                _SprShablonViewEnumeration.FieldSoderCaption = "Содержание";
                _SprShablonViewEnumeration.FieldGroupI1 = "Group";   // в любом случае по умолчанию значение заполняется, но только если перечисление - определяем не по картинке, так будет правильней

            }


            if (ImageCollection != null)
            {
                // The template's FieldImage wins. Otherwise "ImageIndex" is written both to the
                // template and to FieldImageIndex. Without an image set the name is empty, which
                // makes GetFieldsString leave the image field out.
                if (_SprShablonView != null && _SprShablonView.FieldImage != null && _SprShablonView.FieldImage != string.Empty) FieldImageIndex = _SprShablonView.FieldImage;
                else
                {
                    if (_SprShablonView != null) _SprShablonView.FieldImage = "ImageIndex";
                    FieldImageIndex = "ImageIndex";
                }
            }
            else FieldImageIndex = string.Empty;



            return flog;
        }
        ///<summary>
        /// для получения стрингового значения полей при работе запроса через OQL
        ///</summary>
        public string GetFieldsString()
        {
            // Builds a semicolon-separated field list for an OQL query, starting with FieldId.
            // Enumeration forms append FieldDef, the image field, FieldKod when set, then
            // FieldName and FieldSoder. Other forms append every detail row's Name in Index order.
            // The seeded Spr_CategoryKontragent template gives
            // "Oid;fl_def;ImageIndex;Name;FullName". It needs _SprShablonView from Init, and for
            // enumeration forms also _SprShablonViewEnumeration.
            string s = string.Empty;

            // включаем поле ключа
            s += FieldId;

            // The branch follows the template flag, not FlagSprEnumeration. Enumeration variants
            // without a stored template take the first branch through the default template that
            // Init built.
            if (_SprShablonView.IsFormEnumeration)
            {
                if (_SprShablonView.FieldDef != null && _SprShablonView.FieldDef != string.Empty)
                {
                    s += ";" + _SprShablonView.FieldDef;
                }
                if (FieldImageIndex != string.Empty)
                {
                    s += ";" + FieldImageIndex;
                }
                if (_SprShablonViewEnumeration.FieldKod != null && _SprShablonViewEnumeration.FieldKod != string.Empty)
                {
                    s += ";" + _SprShablonViewEnumeration.FieldKod;
                }
                // The name and content fields are appended whether or not they are set, so an
                // enumeration record is expected to name both.
                s += ";" + _SprShablonViewEnumeration.FieldName + ";" + _SprShablonViewEnumeration.FieldSoder;
            }
            else
            {
                // A null or empty detail collection leaves only the key field in the list.
                if (_SprShablonViewDetail != null && _SprShablonViewDetail.Count > 0)
                {
                    foreach (set_SprShablonViewDetail item in _SprShablonViewDetail)
                    {
                        s += ";" + item.Name;
                    }
                }
            }
            return s;
        }

        ///<summary>
        /// для получения критерия фильтра данных
        ///</summary>
        public CriteriaOperator GetCriteria()
        {
            // Returns the data filter. Enumeration variants filter on Group equal to the variant
            // number, so Spr_Orientation yields Group = (int)Spr_Orientation. Enumeration-form
            // templates of other variants get an AND of conditions from whichever group fields are
            // set. Every remaining case returns null, meaning no filter.
            CriteriaOperator cop = null;

            // Enumeration variants are handled before the template is consulted, so their
            // template's group fields play no part here.
            if (FlagSprEnumeration)  // справочник-перечисления
                cop = new BinaryOperator("Group", (int)_SprVaiant);
            else
            {
                // проверяем на перечисление - пусть так - если поле _SprShablonView - установлено, значит используем его иначе ищем в табл.
                if (_SprShablonView.IsFormEnumeration)
                {
                    GroupOperator gop = new GroupOperator(GroupOperatorType.And, new CriteriaOperator[1]);

                    // The four optional group fields are compared, in order, against the variant
                    // number, the year of the application's work date, the current user and the
                    // organisation's g_id.
                    if (_SprShablonViewEnumeration.FieldGroupI1 != null && _SprShablonViewEnumeration.FieldGroupI1 != string.Empty) gop.Operands.Add(new BinaryOperator(_SprShablonViewEnumeration.FieldGroupI1, (int)_SprVaiant));
                    if (_SprShablonViewEnumeration.FieldGroupI2 != null && _SprShablonViewEnumeration.FieldGroupI2 != string.Empty) gop.Operands.Add(new BinaryOperator(_SprShablonViewEnumeration.FieldGroupI2, SOLRILIAGlobal.oApp.WorkDate.Year));
                    if (_SprShablonViewEnumeration.FieldGroupS1 != null && _SprShablonViewEnumeration.FieldGroupS1 != string.Empty) gop.Operands.Add(new BinaryOperator(_SprShablonViewEnumeration.FieldGroupS1, SOLRILIAGlobal.oApp.User));
                    if (_SprShablonViewEnumeration.FieldGroupS2 != null && _SprShablonViewEnumeration.FieldGroupS2 != string.Empty) gop.Operands.Add(new BinaryOperator(_SprShablonViewEnumeration.FieldGroupS2, SOLRILIAGlobal.oXpo.Org.g_id));

                    cop = gop;
                }
            }

            return cop;
        }
        ///<summary>
        /// для получения критерия сортировки данных
        ///</summary>
        public SortingCollection GetSorting()
        {
            // Picks the sort order in three tiers. A template with SortField1 set uses SortField1
            // to SortField3 ascending (Spr_Bank: Gorod, then BIK). Otherwise an enumeration-form
            // template sorts by FieldKod, then FieldName. If there is still nothing and the
            // variant is an enumeration, it sorts by Name. Any other case returns null.
            SortingCollection scol = null;

            // Without a template no template order applies, and only the enumeration fallback
            // below can produce one.
            if (_SprShablonView != null)
            {
                // если задано где-то, то пользуемся им
                if (_SprShablonView.SortField1 != null && _SprShablonView.SortField1 != string.Empty)
                {
                    scol = new SortingCollection();
                    if (_SprShablonView.SortField1 != null && _SprShablonView.SortField1 != string.Empty) scol.Add(new SortProperty(_SprShablonView.SortField1, DevExpress.Xpo.DB.SortingDirection.Ascending));
                    if (_SprShablonView.SortField2 != null && _SprShablonView.SortField2 != string.Empty) scol.Add(new SortProperty(_SprShablonView.SortField2, DevExpress.Xpo.DB.SortingDirection.Ascending));
                    if (_SprShablonView.SortField3 != null && _SprShablonView.SortField3 != string.Empty) scol.Add(new SortProperty(_SprShablonView.SortField3, DevExpress.Xpo.DB.SortingDirection.Ascending));
                }
                else
                {
                    // проверяем на перечисление - если поле _SprShablonView - установлено, значит используем его иначе ищем в табл.
                    if (_SprShablonView.IsFormEnumeration)
                    {
                        // The collection is created even if FieldKod and FieldName are both empty,
                        // which stops the Name fallback below from applying.
                        scol = new SortingCollection();
                        if (_SprShablonViewEnumeration.FieldKod != null && _SprShablonViewEnumeration.FieldKod != string.Empty) scol.Add(new SortProperty(_SprShablonViewEnumeration.FieldKod, DevExpress.Xpo.DB.SortingDirection.Ascending));
                        if (_SprShablonViewEnumeration.FieldName != null && _SprShablonViewEnumeration.FieldName != string.Empty) scol.Add(new SortProperty(_SprShablonViewEnumeration.FieldName, DevExpress.Xpo.DB.SortingDirection.Ascending));
                    }
                }
            }

            // Reached for enumeration variants only when no collection was made. That happens when
            // the variant has no template at all, or a stored template that is not an enumeration
            // form and has no SortField1.
            if (scol == null && FlagSprEnumeration)
            {
                scol = new SortingCollection(new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));
            }

            return scol;
        }

        ///<summary>
        /// Заполнение GridView отображения данных
        ///</summary>
        public void FillGridView(GridView grid)
        {
            // Applies the template to a GridView whose columns already exist. Columns are
            // addressed by field name, so every configured name must match a column. The steps run
            // in order: image editor, hidden key, enumeration column styling, detail rows, then
            // the image column header. That last block overrides any detail row for the same
            // column.
            if (ImageCollection != null)
            {
                // Registers an image combo editor whose items are the indexes 0 to Count-1 of
                // ImageCollection, so a cell value n shows image n; with 5 images the items are 0
                // to 4.
                RepositoryItemImageComboBox repImage = grid.GridControl.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                repImage.SmallImages = ImageCollection;

                for (int i = 0; i < ImageCollection.Images.Count; i++) repImage.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(i));
                repImage.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                grid.Columns[FieldImageIndex].ColumnEdit = repImage;
            }

            // The key column stays in the data for selection but is never shown.
            grid.Columns[FieldId].Visible = false;

            // Enumeration styling. The default-flag column becomes a fixed 20-pixel column
            // captioned "v", and the code, name and content columns get widths 30, 60 and 100 with
            // captions from the record.
            if (this._SprShablonViewEnumeration != null)
            {
                if (_SprShablonView.FieldDef != null && _SprShablonView.FieldDef != string.Empty)
                {
                    grid.Columns[_SprShablonView.FieldDef].Caption = "v";
                    grid.Columns[_SprShablonView.FieldDef].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    grid.Columns[_SprShablonView.FieldDef].Width = 20;
                    grid.Columns[_SprShablonView.FieldDef].OptionsColumn.FixedWidth = true;
                }

                if (this._SprShablonViewEnumeration.FieldKod != string.Empty)
                {
                    grid.Columns[this._SprShablonViewEnumeration.FieldKod].Caption = this._SprShablonViewEnumeration.FieldKodCaption;
                    grid.Columns[this._SprShablonViewEnumeration.FieldKod].Width = 30;
                }
                if (this._SprShablonViewEnumeration.FieldName != string.Empty)
                {
                    grid.Columns[this._SprShablonViewEnumeration.FieldName].Caption = this._SprShablonViewEnumeration.FieldNameCaption;
                    grid.Columns[this._SprShablonViewEnumeration.FieldName].Width = 60;
                }
                if (this._SprShablonViewEnumeration.FieldSoder != string.Empty)
                {
                    grid.Columns[this._SprShablonViewEnumeration.FieldSoder].Caption = this._SprShablonViewEnumeration.FieldSoderCaption;
                    grid.Columns[this._SprShablonViewEnumeration.FieldSoder].Width = 100;
                }
            }

            if (_SprShablonViewDetail != null && _SprShablonViewDetail.Count > 0)
            {
                foreach (set_SprShablonViewDetail item in _SprShablonViewDetail)
                {
                    // For each detail row, visibility is always applied. Caption, a positive
                    // width, fixed width and a non-zero alignment are applied only when set, so
                    // zero values keep the grid's defaults.
                    grid.Columns[item.Name].Visible = item.Visible;
                    if (item.Caption != null && item.Caption != string.Empty) grid.Columns[item.Name].Caption = item.Caption;
                    if (item.Width > 0) grid.Columns[item.Name].Width = item.Width;
                    if (item.FixedWidth) grid.Columns[item.Name].OptionsColumn.FixedWidth = true;
                    if (item.HAlignment > 0) grid.Columns[item.Name].AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)item.HAlignment;

                    if (item.FormatType != null && item.FormatType != string.Empty)
                    {
                        // FormatType is accepted when it occurs within "123". It is then converted
                        // to int and cast to the DevExpress FormatType, and FormatString is copied
                        // unchanged.
                        if ("123".Contains(item.FormatType))
                        {
                            int i = Convert.ToInt32(item.FormatType);
                            grid.Columns[item.Name].DisplayFormat.FormatType = (DevExpress.Utils.FormatType)i;
                            grid.Columns[item.Name].DisplayFormat.FormatString = item.FormatString;
                        }
                    }
                }
            }

            if (ImageCollection != null)
            {
                grid.Columns[FieldImageIndex].Caption = "!";
                grid.Columns[FieldImageIndex].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                grid.Columns[FieldImageIndex].Width = 20;
                grid.Columns[FieldImageIndex].OptionsColumn.FixedWidth = true;
            }

        }


        /// <summary>
        /// Enumeration variants are exactly the nine listed. They share the set_SprEnumeration
        /// entity and are told apart by its Group column. Spr_TypesOfPayment also uses
        /// set_SprEnumeration but is not listed, so everything here treats it as an ordinary
        /// reference book.
        /// </summary>
        public static bool IsSprEnumeration(int iSprVariant)
        {
            bool b = false;
            int[] iaSprEnum = { (int)cls_App.SprVariants.Spr_Orientation, (int)cls_App.SprVariants.Spr_Type,
                            (int)cls_App.SprVariants.Spr_EnumTypeKontragent, (int)cls_App.SprVariants.Spr_Division,
                            (int)cls_App.SprVariants.Spr_RegimUseImugestva,(int)cls_App.SprVariants.Spr_EnumOKOPF, (int)cls_App.SprVariants.Spr_SprEnumObjektArendi, (int)cls_App.SprVariants.Spr_SprEnumHarakt, (int)cls_App.SprVariants.Spr_DocFileExtension };

            if (iaSprEnum.Contains(iSprVariant)) b = true;

            return b;
        }
        public static bool IsSprDateRanges(int iSprVariant)
        {
            bool b = false;

            return b;
        }

        ///<summary>
        /// Тип справочника по варианту
        ///</summary>
        public static Type GetTypeSprVariants(int iSprVariant)
        {
            // Maps a variant to its persistent type. Every enumeration variant maps to
            // set_SprEnumeration, and each switch case to its own class, with Spr_Kontragent and
            // Spr_BalanceHolder both mapping to set_Kontragent. Any other variant gives null.
            Type gg = null;

            if (IsSprEnumeration(iSprVariant)) gg = typeof(set_SprEnumeration);
            else
            {
                switch ((cls_App.SprVariants)iSprVariant)
                {
                    case cls_App.SprVariants.Spr_TypesOfPayment: gg = typeof(set_SprEnumeration); break;
                    case cls_App.SprVariants.Spr_Org: gg = typeof(set_Org); break;
                    case cls_App.SprVariants.Spr_User: gg = typeof(set_User); break;
                    case cls_App.SprVariants.Spr_UserGroup: gg = typeof(set_UserGroup); break;
                    case cls_App.SprVariants.Spr_Rule: gg = typeof(set_Rule); break;
                    case cls_App.SprVariants.Spr_Kontragent: gg = typeof(set_Kontragent); break;
                    case cls_App.SprVariants.Spr_BalanceHolder: gg = typeof(set_Kontragent); break;
                    case cls_App.SprVariants.Spr_CategoryKontragent: gg = typeof(set_CategoryKontragent); break;
                    case cls_App.SprVariants.Spr_Bank: gg = typeof(set_SprBank); break;

                    case cls_App.SprVariants.Spr_TypeReestr: gg = typeof(set_TypeReestr); break;

                    case cls_App.SprVariants.Spr_RazdelImu: gg = typeof(set_RazdelImu); break;
                    case cls_App.SprVariants.Spr_PodRazdelImu: gg = typeof(set_PodRazdelImu); break;
                    case cls_App.SprVariants.Spr_MOL: gg = typeof(set_MOL); break;
                    case cls_App.SprVariants.Spr_Podrazdelenie: gg = typeof(set_Podrazdelenie); break;
                    case cls_App.SprVariants.Spr_NeDvijImu: gg = typeof(set_ImuNeDvij); break;

                    case cls_App.SprVariants.Spr_FileType: gg = typeof(set_FileType); break;

                    case cls_App.SprVariants.Spr_OKOPF: gg = typeof(set_SprOKOPF); break;
                    case cls_App.SprVariants.Spr_TagList: gg = typeof(set_TagList); break;
                }
            }

            return gg;
        }


        ///<summary>
        /// ImageCollection по перечислению - нужно для некоторых справочников чтобы отображать их по иным правилам
        ///</summary>
        public static ImageCollection GetImageCollection(int iSprVariant)
        {
            // Variant-specific image sets: Spr_Kontragent, Spr_BalanceHolder and
            // Spr_CategoryKontragent share the contractor-category images. Unlisted variants get
            // null, which leaves no image column unless Init picks the enumeration set for a
            // template whose FieldImage is "ImageIndex".
            ImageCollection imc = null;

            switch ((cls_App.SprVariants)iSprVariant)
            {
                case cls_App.SprVariants.Spr_ContractCategory: imc = cls_App.ImgCol.imageCollectionCategoryDogovor; break;
                case cls_App.SprVariants.Spr_Kontragent: imc = cls_App.ImgCol.imageCollectionCategoryKontragent; break;
                case cls_App.SprVariants.Spr_BalanceHolder: imc = cls_App.ImgCol.imageCollectionCategoryKontragent; break;
                case cls_App.SprVariants.Spr_CategoryKontragent: imc = cls_App.ImgCol.imageCollectionCategoryKontragent; break;
                case cls_App.SprVariants.Spr_FileType: imc = cls_App.ImgCol.imageCollectionFileType; break;
                case cls_App.SprVariants.Spr_EnumTypeKontragent: imc = cls_App.ImgCol.imageCollectionSprEnumeration; break;
            }

            return imc;
        }

        ///<summary>
        /// Форма Редактирования
        ///</summary>
        public formEdit_BaseSpr GetFormEdit(int id = -1, object oPar1 = null, object oPar2 = null, object oPar3 = null)
        {
            // Chooses the edit form for one record; id -1 is passed on to the form for a new
            // record. Enumeration variants, and enumeration-form templates with a loaded record,
            // use the generic enumeration editor, the only form that receives this instance
            // through BaseSpr. Other variants get their own forms, and variants missing from the
            // switch return null.
            formEdit_BaseSpr frm = null;
            if (IsSprEnumeration(SprVariant) || (_SprShablonViewEnumeration != null && _SprShablonView.IsFormEnumeration))  // если это перечечисление - то вызываем стандартную форму редактирования для перечеслений
            {
                frm = new formEdit_BaseSprEnumeration(id);
                frm.BaseSpr = this;
            }
            else
            {
                switch ((cls_App.SprVariants)SprVariant)
                {
                    case cls_App.SprVariants.Spr_MOL: frm = new formEdit_MOL(id); break;
                    case cls_App.SprVariants.Spr_Podrazdelenie: frm = new formEdit_Podrazdelenie(id); break;
                    case cls_App.SprVariants.Spr_NeDvijImu:
                        {
                            // Property records need their section, subsection and balance holder
                            // resolved in a fresh session before the form opens.
                            Session sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
                            set_ImuNeDvij ImuNeDvij = null;
                            set_Kontragent Org = null;
                            set_PodRazdelImu PodrazdelImu = null;
                            set_RazdelImu RazdelImu = null;
                            // For an existing id, the record's balance holder and subsection, and
                            // the subsection's section, are each dereferenced for their Oid, so
                            // all must be set.
                            if (id != -1)
                            {
                                ImuNeDvij = sess.GetObjectByKey<set_ImuNeDvij>(id);
                                Org = sess.GetObjectByKey<set_Kontragent>(ImuNeDvij.Balansoderjatel.Oid);
                                PodrazdelImu = sess.GetObjectByKey<set_PodRazdelImu>(ImuNeDvij.PodRazdelImu.Oid);
                                RazdelImu = sess.GetObjectByKey<set_RazdelImu>(PodrazdelImu.RazdelImu.Oid);
                            }
                            else
                            {
                                // A new record starts in the section and subsection whose keys are
                                // 1. Its balance holder is the contractor whose g_id matches the
                                // base organisation's.
                                set_Org OrgBase = SOLRILIAGlobal.oXpo.GetOrgBySession(sess);
                                RazdelImu = sess.GetObjectByKey<set_RazdelImu>(1);
                                PodrazdelImu = sess.GetObjectByKey<set_PodRazdelImu>(1);
                                Org = sess.FindObject<set_Kontragent>(new BinaryOperator("g_id", OrgBase.g_id));
                            }

                            frm = new formEdit_Imu(id, RazdelImu, PodrazdelImu, Org);
                            break;
                        }
                    case cls_App.SprVariants.Spr_Org: frm = new formEdit_Org(id); break;

                    case cls_App.SprVariants.Spr_Kontragent:
                        {
                            // oPar1 and oPar2 count only when they are boxed bool values; anything
                            // else keeps the defaults. Here the defaults are false and false,
                            // while Spr_BalanceHolder below starts with fl_org true. Both cases
                            // open the same contractor form.
                            bool fl_org = false;        // совмещается с базовой организацией
                            bool fl_balans_holder = false;        // является балансодержателем
                            if (oPar1 != null)
                            {
                                if (oPar1.GetType() == typeof(bool)) fl_org = (bool)oPar1;
                            }
                            if (oPar2 != null)
                            {
                                if (oPar2.GetType() == typeof(bool)) fl_balans_holder = (bool)oPar2;
                            }
                            frm = new formEdit_Kontragent(id, fl_org, fl_balans_holder);
                            break;
                        }
                    case cls_App.SprVariants.Spr_BalanceHolder:
                        {
                            bool fl_org = true;        // совмещается с базовой организацией
                            bool fl_balans_holder = false;        // является балансодержателем

                            if (oPar1 != null)
                            {
                                if (oPar1.GetType() == typeof(bool)) fl_org = (bool)oPar1;
                            }
                            if (oPar2 != null)
                            {
                                if (oPar2.GetType() == typeof(bool)) fl_balans_holder = (bool)oPar2;
                            }

                            frm = new formEdit_Kontragent(id, fl_org, fl_balans_holder);
                            break;
                        }
                    case cls_App.SprVariants.Spr_TagList: frm = new formEdit_TagList(id); break;

                }
            }

            return frm;
        }

        ///<summary>
        /// проверка объекта на возможность удаления  
        ///</summary>
        public bool CheckForDelete(Session sess, int id, bool bMess = true)
        {
            // Returns false, and by default shows a message, when the record with key id is still
            // referenced. Checks run only for the variants in the switch, so every other variant
            // returns true. Within a case the checks stop at the first reference found, and its
            // message is the one shown.
            if (sess == null) sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
            bool b = true;
            string s = string.Empty;

            switch ((cls_App.SprVariants)SprVariant)
            {
                case cls_App.SprVariants.Spr_CategoryKontragent:   // категории контрагентов
                    {
                        // A category is blocked by any contractor that uses it.
                        object o = sess.FindObject<set_Kontragent>(new BinaryOperator("CategoryKontragent.Oid", id));
                        if (o != null) s = "Параметр Категории привязан к Контрагентам." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                        break;
                    }
                case cls_App.SprVariants.Spr_Podrazdelenie:   // подразделения
                    {
                        // A subdivision is blocked by either immovable or movable property placed
                        // in it.
                        object oN = sess.FindObject<set_ImuNeDvij>(new BinaryOperator("Podrazdelenie.Oid", id));
                        object oD = sess.FindObject<set_ImuDvij>(new BinaryOperator("Podrazdelenie.Oid", id));
                        if (oN != null || oD != null) s = "Подразделение используется в Имуществе." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                        break;
                    }
                case cls_App.SprVariants.Spr_MOL:   // материально-ответственные лица
                    {
                        // A responsible person is blocked in the same way, by property of either
                        // kind that names them.
                        object oN = sess.FindObject<set_ImuNeDvij>(new BinaryOperator("MOL.Oid", id));
                        object oD = sess.FindObject<set_ImuDvij>(new BinaryOperator("MOL.Oid", id));
                        if (oN != null || oD != null) s = "Материально-ответственное лицо используется в Имуществе." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                        break;
                    }
                case cls_App.SprVariants.Spr_Org:   // базовые организации
                    {
                        // Checked in order: land plots assigned to the organisation, then
                        // contractors under it.
                        object o = sess.FindObject<set_Zumo>(new BinaryOperator("org.Oid", id)); // если есть хоть один, то не даем удалить
                        if (o != null) s = "На Базовую Организацию разнесены Земельные участки." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                        else
                        {
                            o = sess.FindObject<set_Kontragent>(new BinaryOperator("Org.Oid", id)); // если есть хоть один, то не даем удалить
                            if (o != null) s = "Базовая Организация привязана к некоторым Контрагентам." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                        }
                        break;
                    }
                    
                case cls_App.SprVariants.Spr_Kontragent:   // Контрагенты
                    {
                        // Four checks run in order: contractors with this one as balance holder,
                        // property, organisation property, then reports. Spr_BalanceHolder below
                        // runs the same chain.
                        object o = sess.FindObject<set_Kontragent>(new BinaryOperator("Balansoderjatel.Oid", id)); // если есть хоть один, то не даем удалить
                        if (o != null) s = "Контрагент является Балансодержателем." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                        else
                        {
                            o = sess.FindObject<set_Imu>(new BinaryOperator("Balansoderjatel.Oid", id)); // если есть хоть один, то не даем удалить
                            if (o != null) s = "Контрагент привязан к Имуществу." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                            else
                            {
                                o = sess.FindObject<set_ImuOrg>(new BinaryOperator("Kontragent.Oid", id)); // если есть хоть один, то не даем удалить
                                if (o != null) s = "Имущество ( Организации ) ссылаются на текущего Контрагента." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                                else
                                {
                                    o = sess.FindObject<set_Report>(new BinaryOperator("Balansoderjatel.Oid", id)); // если есть хоть один, то не даем удалить
                                    if (o != null) s = "К текущему Контрагенту привязаны Отчеты." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                                }
                            }
                        }
                        break;
                    }
                    case cls_App.SprVariants.Spr_BalanceHolder:   // Балансодержатели
                    {
                        object o = sess.FindObject<set_Kontragent>(new BinaryOperator("Balansoderjatel.Oid", id)); // если есть хоть один, то не даем удалить
                        if (o != null) s = "Контрагент является Балансодержателем." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                        else
                        {
                            o = sess.FindObject<set_Imu>(new BinaryOperator("Balansoderjatel.Oid", id)); // если есть хоть один, то не даем удалить
                            if (o != null) s = "Контрагент привязан к Имуществу." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                            else
                            {
                                o = sess.FindObject<set_ImuOrg>(new BinaryOperator("Kontragent.Oid", id)); // если есть хоть один, то не даем удалить
                                if (o != null) s = "Имущество ( Организации ) ссылаются на текущего Контрагента." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                                else
                                {
                                    o = sess.FindObject<set_Report>(new BinaryOperator("Balansoderjatel.Oid", id)); // если есть хоть один, то не даем удалить
                                    if (o != null) s = "К текущему Контрагенту привязаны Отчеты." + Environment.NewLine + "Удалить, к сожалению, не получится.";
                                }
                            }
                        }    
                        break;
                    }
            }

            // Any non-empty message means a blocking reference was found.
            if (s != string.Empty)
            {
                b = false;
                // Passing bMess false lets callers test deletability without a dialog.
                if (bMess)
                {
                    XtraMessageBox.Show(s, "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            return b;
        }

        ///<summary>
        /// Вызов справочника на форме form_BaseSpr - основной метод
        ///</summary>
        public static int RunBaseSpr(int iSprVariant, int id = -1, int iVerSpr = 1, CriteriaOperator criteria = null, SortingCollection sort = null,
            ImageCollection image_collection = null, string image_field = "", object oPar1 = null, object oPar2 = null, object oPar3 = null)

        {
            // Shows the picker modally with id preselected. It returns the form's Id only when
            // FlagOK is set; otherwise it returns -1, the value the button handlers below test
            // for.
            int ret_id = -1;
            form_BaseSpr frm = new form_BaseSpr(iSprVariant, id, iVerSpr, criteria, sort, image_collection, image_field, oPar1, oPar2, oPar3);
            frm.ShowDialog();

            if (frm.FlagOK) ret_id = frm.Id;

            return ret_id;
        }

        ///<summary>
        /// Вызов справочника-дерева на форме form_AnySprTree
        ///</summary>
        public static int RunAnySprTree(int iSprVariant, int id = -1, Object kod = null, CriteriaOperator criteria = null)
        {
            // Tree version of the picker. Only Spr_OKOPF gets a custom title and a width of 700;
            // other variants keep the form's defaults.
            int ret_id = -1;

            cls_App.SprVariants se = (cls_App.SprVariants)iSprVariant;

            form_AnySprTree frm = new form_AnySprTree(id, kod);
            frm.Set_SprVariant(iSprVariant);

            switch (se)
            {
                case cls_App.SprVariants.Spr_OKOPF:
                    frm.Text = "Справочник - ОКОПФ";
                    frm.Set_Size(700);
                    break;
            }

            // Criteria are passed to the form only when given; the return value follows the same
            // -1 rule as RunBaseSpr.
            if (criteria != null) frm.Set_Criteria(criteria);

            frm.ShowDialog();

            if (frm.FlagOK) ret_id = frm.Id;

            return ret_id;
        }




        ///<summary>
        /// для определения критерия использования справочника перечеслений по диапазону дат и
        /// если значения date = Mindate, то берем дату конца месяца от текущей даты
        ///</summary>
        public static CriteriaOperator GetCriteriaDateRange(int iSprVariant, DateTime date = new DateTime())
        {
            // Returns the date-range filter only for variants that IsSprDateRanges accepts,
            // otherwise null. The default date is DateTime.MinValue, which the overload turns into
            // the end of the work month.
            CriteriaOperator cop = null;

            if (IsSprDateRanges(iSprVariant)) cop = GetCriteriaDateRange(date);

            return cop;
        }
        ///<summary>
        /// перегрузка
        ///</summary>
        public static CriteriaOperator GetCriteriaDateRange(DateTime date = new DateTime(), string field_date_beg = "date_beg", string field_date_end = "date_end")
        {
            CriteriaOperator cop = null;
            DateTime dt = new DateTime();

            DateTime dtD;
            // MinValue means no date was given. The work date's month start plus one month minus
            // one day gives the last day of that month: a work date on the 10th of April becomes
            // the 30th of April. A supplied date is cut to its date part.
            if (date == DateTime.MinValue)
            {
                dtD = new DateTime(SOLRILIAGlobal.oApp.WorkDate.Year, SOLRILIAGlobal.oApp.WorkDate.Month, 1).AddMonths(1).AddDays(-1).Date;
            }
            else
                dtD = date.Date;

            dt = dtD;

            // Matches rows whose period contains the day: the begin date is on or before it or
            // empty, and the end date is on or after it or empty. Both placeholders receive the
            // same date. The field names are spliced into the text, so they must be valid property
            // names.
            cop = CriteriaOperator.Parse("(GetDate(" + field_date_beg + ")<=? or IsNullOrEmpty(" + field_date_beg + ")) and (GetDate(" + field_date_end + ")>=? or IsNullOrEmpty(" + field_date_end + "))", dt, dt);

            return cop;
        }

        ///<summary>
        /// для определения критерия использования справочника перечислений по диапазону дат (перечисл. до некоторого периода)
        ///</summary>
        public static CriteriaOperator GetCriteriaDateCheckPeriod(DateTime d1, DateTime d2, string field_date_beg = "date_beg", string field_date_end = "date_end")
        {
            // Matches rows whose period touches [d1, d2]. A row qualifies if both bounds are
            // empty, if it lies wholly inside the interval, if it covers d1, or if it covers d2.
            // The placeholders are filled in the order d1, d2, d1, d1, d2, d2.
            CriteriaOperator cop = CriteriaOperator.Parse("((IsNullOrEmpty(" + field_date_beg + ") and IsNullOrEmpty(" + field_date_end + ")) or (GetDate(" + field_date_beg + ")>=? and GetDate(" + field_date_end + ")<=?) or ((GetDate(" + field_date_beg + ")<=? or IsNullOrEmpty(" + field_date_beg + ")) and (GetDate(" + field_date_end + ")>=? or IsNullOrEmpty(" + field_date_end + "))) or ((GetDate(" + field_date_beg + ")<=? or IsNullOrEmpty(" + field_date_beg + ")) and (GetDate(" + field_date_end + ")>=? or IsNullOrEmpty(" + field_date_end + "))))", d1, d2, d1, d1, d2, d2);

            return cop;
        }

        ///<summary>
        /// преобразования коллекции сортировки SortingCollection к массиву SortProperty[]
        ///</summary>
        public static SortProperty[] ConvertSortingCollectionToSortPropertyArray(SortingCollection sort_coll)
        {
            // Returns null for a null or empty collection, so XPCollection gets no sort; otherwise
            // it copies the properties in order.
            SortProperty[] spr = null;

            if (sort_coll != null && sort_coll.Count > 0)
            {
                spr = new SortProperty[sort_coll.Count];
                for (int i = 0; i < sort_coll.Count; i++) spr[i] = sort_coll[i];
            }

            return spr;
        }



        ///<summary>
        /// Заполнение ComboBoxEdit
        ///</summary>
        public static int FillComboBoxBase<T>(Session sess, DevExpress.XtraEditors.ComboBoxEdit combo, int find_oid = -1, int iSprVariant = -1, CriteriaOperator criteria = null, SortingCollection sort = null)
            where T : IXPObject

        {
            // Typed shortcut that passes typeof(T) to the overload below.
            return FillComboBoxBase(sess, typeof(T), combo, find_oid, iSprVariant, criteria, sort);
        }
        ///<summary>
        /// Заполнение ComboBoxEdit - перегрузка
        ///</summary>
        public static int FillComboBoxBase(Session sess, Type type, DevExpress.XtraEditors.ComboBoxEdit combo, int find_oid = -1, int iSprVariant = -1, CriteriaOperator criteria = null, SortingCollection sort = null)

        {
            //SortingCollection - от XPCollection сортировку надо отдавать отдельно, иначе строк не cоблюдается при работе с OQL

            // если это перечисление, вообще шаблон не потребуется - это в отдельном справочнике
            if (criteria == null && type.Name == "set_SprEnumeration") criteria = new BinaryOperator("Group", iSprVariant);

            // Reloads the combo with every object of the type that matches criteria and returns
            // the row to select. A null criteria for set_SprEnumeration becomes Group =
            // iSprVariant. With find_oid -1 the row is the last object whose fl_def reads true;
            // otherwise it is the row whose Oid equals find_oid. With no match the result is 0, as
            // it is for an empty list. For example, rows with fl_def false, true, true return 2.
            int ret_row = 0;
            int fl1 = 0;
            combo.Properties.Items.Clear();

            // The sort goes in as a SortProperty array separate from the criteria; null or empty
            // sorting becomes no sort.
            XPCollection col = new XPCollection(sess, type, criteria, ConvertSortingCollectionToSortPropertyArray(sort));

            foreach (var item in col)
            {
                combo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(item));

                if (find_oid == -1)
                {
                    bool fl = false;

                    try
                    {
                        // fl_def is read by reflection as a property or field. A type without it,
                        // or one holding a non-bool value, counts as false through the catch.
                        fl = (bool)item.GetType().InvokeMember("fl_def", BindingFlags.GetProperty | BindingFlags.GetField, null, item, null);
                    }
                    catch (Exception)
                    {
                        fl = false;
                    }

                    if (fl)
                    {
                        ret_row = fl1;
                    }
                }
                else
                {
                    // Oid must be an int here; this reflective read is not inside a try.
                    int Oid = (int)item.GetType().InvokeMember("Oid", BindingFlags.GetProperty | BindingFlags.GetField, null, item, null);
                    if (find_oid == Oid)
                    {
                        ret_row = fl1;
                    }
                }

                // fl1 counts the rows added, so ret_row equals the combo item index of the match.
                fl1 = fl1 + 1;
            }

            return ret_row;
        }



        ///<summary>
        /// Заполнение ImageComboBoxEdit
        ///</summary>
        public static int FillImageComboBoxBase<T>(Session sess, DevExpress.XtraEditors.ImageComboBoxEdit img_combo, int find_oid = -1, int iSprVariant = -1, CriteriaOperator criteria = null, SortingCollection sort = null)
            where T : IXPObject

        {
            // Typed shortcut that passes typeof(T) to the image overload below.
            return FillImageComboBoxBase(sess, typeof(T), img_combo, find_oid, iSprVariant, criteria, sort);
        }

        ///<summary>
        /// Заполнение ImageComboBoxEdit - перегрузка
        ///</summary>
        public static int FillImageComboBoxBase(Session sess, Type type, DevExpress.XtraEditors.ImageComboBoxEdit img_combo, int find_oid = -1, int iSprVariant = -1, CriteriaOperator criteria = null, SortingCollection sort = null)

        {
            //SortingCollection - от XPCollection сортировку надо отдавать отдельно, иначе строк не cоблюдается при работе с OQL

            // если это перечисление, вообще шаблон не потребуется - это в отдельном справочнике
            if (criteria == null && type.Name == "set_SprEnumeration") criteria = new BinaryOperator("Group", iSprVariant);

            // Same selection rules as FillComboBoxBase. Each item also takes its image from an int
            // ImageIndex member read by reflection. That read is not guarded, so every loaded
            // object must have the member.
            int ret_row = 0;
            int fl1 = 0;
            img_combo.Properties.Items.Clear();

            XPCollection col = new XPCollection(sess, type, criteria, ConvertSortingCollectionToSortPropertyArray(sort));

            foreach (var item in col)
            {
                int ImageIndex = (int)item.GetType().InvokeMember("ImageIndex", BindingFlags.GetProperty | BindingFlags.GetField, null, item, null);
                img_combo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(item, ImageIndex));

                if (find_oid == -1)
                {
                    bool fl = false;

                    try
                    {
                        fl = (bool)item.GetType().InvokeMember("fl_def", BindingFlags.GetProperty | BindingFlags.GetField, null, item, null);
                    }
                    catch (Exception)
                    {
                        fl = false;
                    }

                    if (fl)
                    {
                        ret_row = fl1;
                    }
                }
                else
                {
                    int Oid = (int)item.GetType().InvokeMember("Oid", BindingFlags.GetProperty | BindingFlags.GetField, null, item, null);
                    if (find_oid == Oid)
                    {
                        ret_row = fl1;
                    }
                }

                fl1 = fl1 + 1;
            }

            return ret_row;
        }




        ///<summary>
        /// ComboBoxButtonClickBase - событие нажатия кнопки Выбор у ComboBox
        ///</summary>
        public static void ComboBoxButtonClickBase<T>(Session sess, DevExpress.XtraEditors.ComboBoxEdit combo, int idFormSpr, int DataVariant = 1,
            CriteriaOperator criteria = null, SortingCollection scolCol = null, bool iSprButton = false, ImageCollection imageCollection = null, string __fltr = "",
            object FilterPropertyName = null, object filterPropertyValue = null, object filterSprButtonCriteria = null)

            where T : IXPObject
        {
            // Forwards by position. idFormSpr becomes iSprVariant, DataVariant becomes iVerSpr,
            // scolCol becomes sort, iSprButton becomes flNoFillSet and __fltr becomes image_field.
            // The three filter objects become oPar1 to oPar3.
            ComboBoxButtonClickBase(sess, typeof(T), combo, idFormSpr, DataVariant, criteria, scolCol, iSprButton, imageCollection, __fltr, FilterPropertyName, filterPropertyValue, filterSprButtonCriteria);
        }

        ///<summary>
        /// ComboBoxButtonClickBase - событие нажатия кнопки Выбор у ComboBox по типу
        ///</summary>
        public static void ComboBoxButtonClickBase(Session sess, Type type, DevExpress.XtraEditors.ComboBoxEdit combo, int iSprVariant, int iVerSpr = 1,
            CriteriaOperator criteria = null, SortingCollection sort = null, bool flNoFillSet = false, ImageCollection image_collection = null, string image_field = "",
            object oPar1 = null, object oPar2 = null, object oPar3 = null)

        {
            try
            {
                // The current record's key comes from the selected item, or from EditValue when no
                // item is selected; both are cast to XPObject. With no current value the key stays
                // -1, and RunBaseSpr passes that on as no preselection.
                int id = -1;
                if (combo.EditValue != null)
                {
                    if (combo.SelectedIndex >= 0)
                    {
                        id = ((XPObject)combo.Properties.Items[combo.SelectedIndex]).Oid;
                    }
                    else
                    {
                        id = ((XPObject)combo.EditValue).Oid;
                    }
                }

                int Oid = RunBaseSpr(iSprVariant, id, iVerSpr, criteria, sort, image_collection, image_field, oPar1, oPar2, oPar3);

                // On a choice, unless flNoFillSet is set, the chosen object is fetched by key and
                // the combo is refilled. A record added inside the picker therefore appears in the
                // list.
                if (Oid != -1 && !flNoFillSet)
                {
                    // A null or disconnected session is replaced by the global thread-safe session
                    // before the lookup.
                    if (sess == null || !sess.IsConnected) sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
                    object o1 = sess.GetObjectByKey(type, Oid, true);
                    if (o1 != null)
                    {
                        int ooid = (int)o1.GetType().InvokeMember("Oid", BindingFlags.GetProperty | BindingFlags.GetField, null, o1, null);
                        // The object's Oid goes in as find_oid, so the returned index is that
                        // object's row. If the object falls outside criteria, the index falls back
                        // to 0.
                        combo.SelectedIndex = FillComboBoxBase(sess, type, combo, ooid, iSprVariant, criteria, sort);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged at Debug level with its stack trace and shown in a message
                // box instead of being passed to the caller.
                SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        ///<summary>
        /// ImageComboBoxButtonClickBase - событие нажатия кнопки Выбор у ImageCombobox
        ///</summary>
        public static void ImageComboBoxButtonClickBase<T>(Session sess, DevExpress.XtraEditors.ImageComboBoxEdit img_combo, int iSprVariant, int iVerSpr = 1,
            CriteriaOperator criteria = null, SortingCollection sort = null, bool flNoFillSet = false, ImageCollection image_collection = null, string image_field = "",
            object oPar1 = null, object oPar2 = null, object oPar3 = null)

            where T : IXPObject
        {
            // Typed shortcut that passes typeof(T) to the untyped ImageComboBoxEdit handler below.
            ImageComboBoxButtonClickBase(sess, typeof(T), img_combo, iSprVariant, iVerSpr, criteria, sort, flNoFillSet, image_collection, image_field, oPar1, oPar2, oPar3);
        }
        ///<summary>
        /// ImageComboBoxButtonClickBase - событие нажатия кнопки Выбор у ImageCombobox по типу
        ///</summary>
        public static void ImageComboBoxButtonClickBase(Session sess, Type type, DevExpress.XtraEditors.ImageComboBoxEdit img_combo, int iSprVariant, int iVerSpr = 1,
            CriteriaOperator criteria = null, SortingCollection sort = null, bool flNoFillSet = false, ImageCollection image_collection = null, string image_field = "",
            object oPar1 = null, object oPar2 = null, object oPar3 = null)
        {
            try
            {
                int id = -1;
                if (img_combo.EditValue != null)
                {
                    if (img_combo.SelectedIndex >= 0)
                    {
                        // Items here are ImageComboBoxItem, so the XPObject is taken from the
                        // selected item's Value.
                        id = ((XPObject)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)img_combo.Properties.Items[img_combo.SelectedIndex]).Value).Oid;
                    }
                    else
                    {
                        id = ((XPObject)img_combo.EditValue).Oid;
                    }
                }

                int Oid = RunBaseSpr(iSprVariant, id, iVerSpr, criteria, sort, image_collection, image_field, oPar1, oPar2, oPar3);

                // Same refresh as the ComboBoxEdit version, with the row index coming from
                // FillImageComboBoxBase.
                if (Oid != -1 && !flNoFillSet)
                {
                    if (sess == null || !sess.IsConnected) sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
                    object o1 = sess.GetObjectByKey(type, Oid, true);
                    int ooid = (int)o1.GetType().InvokeMember("Oid", BindingFlags.GetProperty | BindingFlags.GetField, null, o1, null);

                    if (o1 != null)
                    {
                        img_combo.SelectedIndex = FillImageComboBoxBase(sess, type, img_combo, ooid, iSprVariant, criteria, sort);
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


        ///<summary>
        /// ButtonEditButtonClickBase - событие нажатия кнопки Выбор у ButtonEdit<T> 
        ///</summary>
        public static void ButtonEditButtonClickBase<T>(Session sess, DevExpress.XtraEditors.ButtonEdit btnedit, int iSprVariant, int iVerSpr = 1,
            CriteriaOperator criteria = null, SortingCollection sort = null, bool flNoFillSet = false, ImageCollection image_collection = null, string image_field = "",
            object oPar1 = null, object oPar2 = null, object oPar3 = null)

            where T : IXPObject
        {
            // Typed shortcut that passes typeof(T) to the ButtonEdit handler below.
            ButtonEditButtonClickBase(sess, typeof(T), btnedit, iSprVariant, iVerSpr, criteria, sort, flNoFillSet, image_collection, image_field, oPar1, oPar2, oPar3);
        }

        ///<summary>
        /// ButtonEditButtonClickBase - событие нажатия кнопки Выбор у ButtonEdit
        ///</summary>
        public static void ButtonEditButtonClickBase(Session sess, Type type, DevExpress.XtraEditors.ButtonEdit btnedit, int iSprVariant, int iVerSpr = 1,
            CriteriaOperator criteria = null, SortingCollection sort = null, bool flNoFillSet = false, ImageCollection image_collection = null, string image_field = "",
            object oPar1 = null, object oPar2 = null, object oPar3 = null)

        {
            try
            {
                int id = -1;
                if (btnedit.EditValue != null)
                {
                    // The ButtonEdit holds the object itself, so its key is read by reflection
                    // from EditValue, which must expose an int Oid.
                    id = (int)btnedit.EditValue.GetType().InvokeMember("Oid", BindingFlags.GetProperty | BindingFlags.GetField, null, btnedit.EditValue, null);
                }

                int Oid = RunBaseSpr(iSprVariant, id, iVerSpr, criteria, sort, image_collection, image_field, oPar1, oPar2, oPar3);

                if (Oid != -1 && !flNoFillSet)
                {
                    if (sess == null || !sess.IsConnected) sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
                    object o1 = sess.GetObjectByKey(type, Oid, true);
                    if (o1 != null)
                    {
                        // Unlike the combo helpers, this refills no list: the fetched object
                        // becomes EditValue directly.
                        btnedit.EditValue = o1;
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

    } // class cls_BaseSpr
}
