/*
 * Builds the values for printed forms and fills Excel or Word templates with them.
 * FirstFillSettingTables seeds the tag, format, print-place and default card records. A
 * cls_PrintSettings instance is then built from a print menu or from settings, and
 * CreatePrintProgram opens the Excel or Word helper for the template. The caller hands over the
 * source records with AddObject and the row tables with AddTable, then calls FillTegParameters,
 * which writes each configured tag into the open program and returns the collected tables.
 * GeneratePrintMenu builds the drop-down of menus for one print place, and FormatTest previews a
 * format string.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using System.Data;

using DevExpress.XtraEditors;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using DevExpress.XtraBars;






namespace DalvoTia
{
    /// <summary>
    /// Holds one print job's state: the settings records that choose tags and columns, the template
    /// name, the Excel or Word helper, the source objects the tag values come from, and up to three
    /// row tables. The static members work on the database or the UI alone and use none of this
    /// state.
    /// </summary>
    class cls_PrintSettings
    {
        /// <summary>
        /// The numeric value of each member is stored as an int in set_PrintPlace.EnumPrintPlace
        /// and matched against it in GeneratePrintMenu and FirstFillSettingTables. Reordering or
        /// inserting members changes those numbers and breaks the link to records already saved.
        /// </summary>
        public enum EnumPrintPlace
        {
            Free,
            CardNedvijImu,
            CardDvijImu,
            CardOrgImu
        }
        /// <summary>
        /// Has the same signature as DevExpress ItemClickEventHandler, so GeneratePrintMenu can
        /// wrap a method of this type in that handler when it wires menu items.
        /// </summary>
        public delegate void bar_btn_item_click(object sender, DevExpress.XtraBars.ItemClickEventArgs e);


        /// <summary>
        /// Header settings whose PrintSettingsFields list the tags that FillTegParameters writes.
        /// Every constructor sets it, to null in the parameterless one, and FillTegParameters reads
        /// its list without a null check.
        /// </summary>
        private set_PrintSettings _PrintSettings;
        /// <summary>
        /// Column settings for row table 1. When null, AddTable keeps the caller's table as given;
        /// when set, the table is rebuilt into Field-numbered columns.
        /// </summary>
        private set_TablePrintSettings _TablePrintSettings1;
        private set_TablePrintSettings _TablePrintSettings2;
        private set_TablePrintSettings _TablePrintSettings3;

        /// <summary>
        /// File name of the template. CreatePrintProgram checks its extension and passes it to the
        /// Excel or Word helper, so it must be set before that call.
        /// </summary>
        private string _TemplateName;


        /// <summary>
        /// Row tables for slots 1 to 3, set only by AddTable. FillTegParameters puts them into its
        /// DataSet in this order and fills any slot still null with an empty table.
        /// </summary>
        private DataTable _DataTable1 = null;
        private DataTable _DataTable2 = null;
        private DataTable _DataTable3 = null;

        /// <summary>
        /// At most one of these two helpers is created by each CreatePrintProgram call.
        /// FillTegParameters writes tags to whichever of them is not null.
        /// </summary>
        private DalvoTia.OutProject.cls_MSExcel_VFP _excel = null;
        private DalvoTia.OutProject.cls_MSWord _word = null;

        /// <summary>
        /// Shared reference to whichever of the three more specific objects was added last. It
        /// serves the tags whose TableName is Imu and the computed Amort and Iznos values.
        /// </summary>
        private set_Imu _Imu = null;
        private set_ImuNeDvij _ImuNeDvij = null;
        private set_ImuDvij _ImuDvij = null;
        private set_ImuOrg _ImuOrg = null;

        /// <summary>
        /// Filled by AddObject(set_Kontragent) and looked up by the table name Balansoderjatel in
        /// GetTegParamValue.
        /// </summary>
        private set_Kontragent _Balansoderjatel = null;

        /// <summary>
        /// Source for tags whose TableName is Org. It is set only by AddObject(set_Org).
        /// </summary>
        private set_Org _Org = null;






        /// <summary>
        /// Leaves every settings reference null and the template empty. SetPrintSettings and
        /// SetTemplateName must be called before CreatePrintProgram and FillTegParameters.
        /// </summary>
        public cls_PrintSettings()
        {
            _PrintSettings = null;
            _TablePrintSettings1 = null;
            _TablePrintSettings2 = null;
            _TablePrintSettings3 = null;
            _TemplateName = String.Empty;
        }

        /// <summary>
        /// Takes the header settings, the three table settings and the template from one print menu
        /// record, which is the same record a menu item identifies by its Oid in GeneratePrintMenu.
        /// </summary>
        public cls_PrintSettings(set_PrintMenu menu)
        {
            _PrintSettings = menu.PrintSettings;
            _TablePrintSettings1 = menu.TablePrintSettings1;
            _TablePrintSettings2 = menu.TablePrintSettings2;
            _TablePrintSettings3 = menu.TablePrintSettings3;
            _TemplateName = menu.Template;
        }

        /// <summary>
        /// Any of the table settings may be left null; AddTable then stores the caller's table for
        /// that slot as given.
        /// </summary>
        public cls_PrintSettings(set_PrintSettings ps, string template_name = "", set_TablePrintSettings tps1 = null, set_TablePrintSettings tps2 = null, set_TablePrintSettings tps3 = null)
        {
            _PrintSettings = ps;
            _TablePrintSettings1 = tps1;
            _TablePrintSettings2 = tps2;
            _TablePrintSettings3 = tps3;
            _TemplateName = template_name;
        }



        /// <summary>
        /// Adds the first settings records and can be run more than once: each group is added only
        /// when a marker record for it is missing. When sess is null, a thread-safe session from
        /// the global XPO helper is used. The tag group has to come before the card groups, because
        /// the card fields find their tags by TagName.
        /// </summary>
        public static void FirstFillSettingTables(Session sess)
        {
            // Every record below is created in this session and saved one by one.
            if (sess == null) sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();

            // таблица тегов
            if (sess.FindObject<set_TagList>(null) == null)
            {
                // This whole block runs only when the tag table has no rows at all (the criteria
                // is null). A database that holds even one tag gets none of these added later.
                // TableName tells GetTegParamValue which added object to read, and TableFieldName
                // gives the member path on that object, where dots step into referenced objects.
                // FieldType is left empty, so GetTagType falls back to its name lists.
                new set_TagList(sess) { TagName = "<FieldCurrentOrgName>", Comment = "Наименование текущей Организации", TableFieldName = "Name", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgFullName>", Comment = "Полное наименование текущей Организации", TableFieldName = "FullName", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgINN>", Comment = "ИНН текущей Организации", TableFieldName = "INN", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgKPP>", Comment = "КПП текущей Организации", TableFieldName = "KPP", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgOKTMO>", Comment = "ОКТМО текущей Организации", TableFieldName = "OKTMO", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgAdresU>", Comment = "Юридический Адрес текущей Организации", TableFieldName = "AdresU", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgAdresP>", Comment = "Почтовый Адрес текущей Организации", TableFieldName = "AdresP", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgPhone>", Comment = "Телефон текущей Организации", TableFieldName = "Phone", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgRukDolg>", Comment = "Должность Руководителя текущей Организации", TableFieldName = "RukDolg", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgRukFIO>", Comment = "ФИО Руководителя текущей Организации", TableFieldName = "RukFIO", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgGbDolg>", Comment = "Должность Г.Бух. текущей Организации", TableFieldName = "GbDolg", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgGbFIO>", Comment = "ФИО Г.Бух. текущей Организации", TableFieldName = "GbFIO", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgRSch>", Comment = "Расчетный счет текущей Организации", TableFieldName = "RSch", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgBankBIK>", Comment = "БИК Банка текущей Организации", TableFieldName = "Bank.BIK", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgBankGorod>", Comment = "Город Банка текущей Организации", TableFieldName = "Bank.Gorod", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgBankOKPO>", Comment = "ОКПО Банка текущей Организации", TableFieldName = "Bank.OKPO", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgBankKSch>", Comment = "кор.счет Банка текущей Организации", TableFieldName = "Bank.KSch", TableName = "Org", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldCurrentOrgBankName>", Comment = "Наименование Банка текущей Организации", TableFieldName = "Bank.Name", TableName = "Org", FieldType = String.Empty }.Save();

                // Tags of the Imu table are read from _Imu, so they work for whichever specific
                // object was added through AddObject.
                new set_TagList(sess) { TagName = "<FieldImuName>", Comment = "Наименование Имущества", TableFieldName = "Name", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuFullName>", Comment = "Полное наименование Имущества", TableFieldName = "FullName", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDateReestrIn>", Comment = "Дата регистрации Имущества в Реестре", TableFieldName = "DateReestrIn", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDateReestrOut>", Comment = "Дата выбытия Имущества из Реестра", TableFieldName = "DateReestrOut", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNumReestr>", Comment = "Реестровый Номер Имущества", TableFieldName = "NumReestr", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuComment>", Comment = "Комментарий Имущества", TableFieldName = "Comment", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuSvedeniya>", Comment = "Сведения о зарегестрированных правах на Имущество", TableFieldName = "Svedeniya", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuObremenenie>", Comment = "Обременение наложенное на Имущество", TableFieldName = "Obremenenie", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOsnovaniePriobr>", Comment = "Основание приобретения Имущества", TableFieldName = "OsnovaniePriobr", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuCenaKadastr>", Comment = "Кадастровая стоимость Имущества", TableFieldName = "CenaKadastr", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuCenaBalans>", Comment = "Балансовая стоимость Имущества", TableFieldName = "CenaBalans", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuCenaOstat>", Comment = "Остаточная стоимость Имущества", TableFieldName = "CenaOstat", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuAmort>", Comment = "Амортизация Имущества", TableFieldName = "Amort", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuIznos>", Comment = "Износ Имущества", TableFieldName = "Iznos", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuPodRazdelKod>", Comment = "Код ПодРаздела Имущества", TableFieldName = "PodRazdelImu.Kod", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuPodRazdelName>", Comment = "Наименование ПодРаздела Имущества", TableFieldName = "PodRazdelImu.Name", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuPodRazdelFullName>", Comment = "Полное наименование ПодРаздела Имущества", TableFieldName = "PodRazdelImu.FullName", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuPodRazdelSch>", Comment = "Бухгалтерский счет учета Имущества", TableFieldName = "PodRazdelImu.Sch", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuRazdelKod>", Comment = "Код Раздела Имущества", TableFieldName = "PodRazdelImu.RazdelImu.Kod", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuRazdelName>", Comment = "Наименование Раздела Имущества", TableFieldName = "PodRazdelImu.RazdelImu.Name", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuRazdelFullName>", Comment = "Полное наименование Раздела Имущества", TableFieldName = "PodRazdelImu.RazdelImu.FullName", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuTypeReestrKod>", Comment = "Код Типа реестра Имущества", TableFieldName = "TypeReestr.Kod", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuTypeReestrName>", Comment = "Наименование Типа реестра Имущества", TableFieldName = "TypeReestr.Name", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuTypeReestrFullName>", Comment = "Полное наименование Типа реестра Имущества", TableFieldName = "TypeReestr.FullName", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelName>", Comment = "Наименование Балансодержателя Имущества", TableFieldName = "Balansoderjatel.Name", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelFullName>", Comment = "Полное наименование Балансодержателя Имущества", TableFieldName = "Balansoderjatel.FullName", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelINN>", Comment = "ИНН Балансодержателя Имущества", TableFieldName = "Balansoderjatel.INN", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelKPP>", Comment = "КПП Балансодержателя Имущества", TableFieldName = "Balansoderjatel.KPP", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelAdresU>", Comment = "Юридический адрес Балансодержателя Имущества", TableFieldName = "Balansoderjatel.AdresU", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelAdresP>", Comment = "Почтовый адрес Балансодержателя Имущества", TableFieldName = "Balansoderjatel.AdresP", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelPhone>", Comment = "Телефон Балансодержателя Имущества", TableFieldName = "Balansoderjatel.Phone", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelEmail>", Comment = "Е-майл Балансодержателя Имущества", TableFieldName = "Balansoderjatel.Email", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelRukDolg>", Comment = "Должность Руководителя Балансодержателя Имущества", TableFieldName = "Balansoderjatel.RukDolg", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelRukFIO>", Comment = "ФИО Руководителя Балансодержателя Имущества", TableFieldName = "Balansoderjatel.RukFIO", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelGbDolg>", Comment = "Должность Г.Бух. Балансодержателя Имущества", TableFieldName = "Balansoderjatel.GbDolg", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelGbFIO>", Comment = "ФИО Г.Бух. Балансодержателя Имущества", TableFieldName = "Balansoderjatel.GbFIO", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelOKOPF>", Comment = "ОКОПФ Балансодержателя Имущества", TableFieldName = "Balansoderjatel.KodOKOPF", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelRegNum>", Comment = "Номер государственной регистрации (ОГРН) Балансодержателя Имущества", TableFieldName = "Balansoderjatel.RegNum", TableName = "Imu", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuBalansoderjatelRegTime>", Comment = "Дата государственной регистрации Балансодержателя Имущества", TableFieldName = "Balansoderjatel.RegTime", TableName = "Imu", FieldType = String.Empty }.Save();
                // From here on, tags name the specific tables ImuNeDvij, ImuDvij and ImuOrg. They
                // resolve only when the matching AddObject overload has been called.
                new set_TagList(sess) { TagName = "<FieldImuNeDvijArea>", Comment = "Площадь НеДвижимого Имущества", TableFieldName = "Area", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijAdres>", Comment = "Адрес (местоположение) НеДвижимого Имущества", TableFieldName = "Adres", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijDom>", Comment = "Номер дома НеДвижимого Имущества", TableFieldName = "Dom", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijInventNumber>", Comment = "Инвентарный номер НеДвижимого Имущества", TableFieldName = "InventNumber", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijKadastrNumber>", Comment = "Кадастровый номер НеДвижимого Имущества", TableFieldName = "KadastrNumber", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijDateIzgotov>", Comment = "Дата постройки НеДвижимого Имущества", TableFieldName = "DateIzgotov", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijDateVvoda>", Comment = "Дата ввода в экплуатацию НеДвижимого Имущества", TableFieldName = "DateVvoda", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijSrokIspolz>", Comment = "Срок службы НеДвижимого Имущества", TableFieldName = "SrokIspolz", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijDateIspolz>", Comment = "Дата окончания срока службы НеДвижимого Имущества", TableFieldName = "DateIspolz", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijDataRegUsticia>", Comment = "Дата регистрации в органах Юстиции НеДвижимого Имущества", TableFieldName = "DataRegUsticia", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijMOLFIO>", Comment = "МОЛ (материально ответственное лицо) НеДвижимого Имущества", TableFieldName = "MOL.FIO", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijPodrazdelenieName>", Comment = "Подразделение (место хранения) НеДвижимого Имущества", TableFieldName = "Podrazdelenie.Name", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuNeDvijPravoIspolz>", Comment = "Право использования НеДвижимого Имущества", TableFieldName = "PravoIspolz.Name", TableName = "ImuNeDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDvijInventNumber>", Comment = "Инвентарный номер Движимого Имущества", TableFieldName = "InventNumber", TableName = "ImuDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDvijDateIzgotov>", Comment = "Дата изготовления Движимого Имущества", TableFieldName = "DateIzgotov", TableName = "ImuDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDvijDateVvoda>", Comment = "Дата ввода в экплуатацию Движимого Имущества", TableFieldName = "DateVvoda", TableName = "ImuDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDvijSrokIspolz>", Comment = "Срок службы Движимого Имущества", TableFieldName = "SrokIspolz", TableName = "ImuDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDvijDateIspolz>", Comment = "Дата окончания срока службы Движимого Имущества", TableFieldName = "DateIspolz", TableName = "ImuDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDvijKolvo>", Comment = "Количество Движимого Имущества", TableFieldName = "Kolvo", TableName = "ImuDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDvijAdres>", Comment = "Адрес (местоположение) Движимого Имущества", TableFieldName = "Adres", TableName = "ImuDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDvijMarka>", Comment = "Марка Движимого Имущества", TableFieldName = "Marka", TableName = "ImuDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDvijPasport>", Comment = "Паспорт Движимого Имущества", TableFieldName = "Pasport", TableName = "ImuDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDvijMOLFIO>", Comment = "МОЛ (материально ответственное лицо) Движимого Имущества", TableFieldName = "MOL.FIO", TableName = "ImuDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuDvijPodrazdelenieName>", Comment = "Подразделение (место хранения) Движимого Имущества", TableFieldName = "Podrazdelenie.Name", TableName = "ImuDvij", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgDolyaMO>", Comment = "Доля принадлежащая МО в уставном капитале Имущества (Организации)", TableFieldName = "DolyaMO", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgChislennost>", Comment = "Среднесписочная численность Имущества (Организации)", TableFieldName = "Chislennost", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgUstFond>", Comment = "Размер уставного фонда Имущества (Организации)", TableFieldName = "UstFond", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgOPF>", Comment = "Организационно-правовая форма Имущества (Организации)", TableFieldName = "OPF", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgAdres>", Comment = "Адрес (местоположение) Имущества (Организации)", TableFieldName = "Adres", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgRegNum>", Comment = "Номер государственной регистрации (ОГРН) Имущества (Организации)", TableFieldName = "RegNum", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgRegTime>", Comment = "Дата государственной регистрации Имущества (Организации)", TableFieldName = "RegTime", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgDocOsnovanie>", Comment = "Документ-основание создания юридического лица Имущества (Организации)", TableFieldName = "DocOsnovanie.Name", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentName>", Comment = "Наименование Контрагента Имущества (Организации)", TableFieldName = "Kontragent.Name", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentFullName>", Comment = "Полное наименование Контрагента Имущества (Организации)", TableFieldName = "Kontragent.FullName", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentINN>", Comment = "ИНН Контрагента Имущества (Организации)", TableFieldName = "Kontragent.INN", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentKPP>", Comment = "КПП Контрагента Имущества (Организации)", TableFieldName = "Kontragent.KPP", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentAdresU>", Comment = "Юридический адрес Контрагента Имущества (Организации)", TableFieldName = "Kontragent.AdresU", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentAdresP>", Comment = "Почтовый адрес Контрагента Имущества (Организации)", TableFieldName = "Kontragent.AdresP", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentPhone>", Comment = "Телефон Контрагента Имущества (Организации)", TableFieldName = "Kontragent.Phone", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentEmail>", Comment = "Е-майл Контрагента Имущества (Организации)", TableFieldName = "Kontragent.Email", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentRukDolg>", Comment = "Должность Руководителя Контрагента Имущества (Организации)", TableFieldName = "Kontragent.RukDolg", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentRukFIO>", Comment = "ФИО Руководителя Контрагента Имущества (Организации)", TableFieldName = "Kontragent.RukFIO", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentGbDolg>", Comment = "Должность Г.Бух. Контрагента Имущества (Организации)", TableFieldName = "Kontragent.GbDolg", TableName = "ImuOrg", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldImuOrgKontragentGbFIO>", Comment = "ФИО Г.Бух. Контрагента Имущества (Организации)", TableFieldName = "Kontragent.GbFIO", TableName = "ImuOrg", FieldType = String.Empty }.Save();

                // Tags for the Balansoderjatel table are read from the set_Kontragent passed to
                // AddObject, not from the Imu record's own Balansoderjatel path used above.
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelName>", Comment = "Наименование Балансодержателя", TableFieldName = "Name", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelFullName>", Comment = "Полное наименование Балансодержателя", TableFieldName = "FullName", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelINN>", Comment = "ИНН Балансодержателя", TableFieldName = "INN", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelKPP>", Comment = "КПП Балансодержателя", TableFieldName = "KPP", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelAdresU>", Comment = "Юридический адрес Балансодержателя", TableFieldName = "AdresU", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelAdresP>", Comment = "Почтовый адрес Балансодержателя", TableFieldName = "AdresP", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelPhone>", Comment = "Телефон Балансодержателя", TableFieldName = "Phone", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelEmail>", Comment = "Е-майл Балансодержателя", TableFieldName = "Email", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelRukDolg>", Comment = "Должность Руководителя Балансодержателя", TableFieldName = "RukDolg", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelRukFIO>", Comment = "ФИО Руководителя Балансодержателя", TableFieldName = "RukFIO", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelGbDolg>", Comment = "Должность Г.Бух. Балансодержателя", TableFieldName = "GbDolg", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelGbFIO>", Comment = "ФИО Г.Бух. Балансодержателя", TableFieldName = "GbFIO", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelComment>", Comment = "Комментарий о Балансодержателе", TableFieldName = "Comment", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelRSch>", Comment = "Расчетный счет Балансодержателя", TableFieldName = "RSch", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelOKOPF>", Comment = "ОКОПФ Балансодержателя", TableFieldName = "KodOKOPF", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelRegNum>", Comment = "Номер государственной регистрации (ОГРН) Балансодержателя", TableFieldName = "RegNum", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelRegTime>", Comment = "Дата государственной регистрации Балансодержателя", TableFieldName = "RegTime", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelBankBIK>", Comment = "БИК Банка Балансодержателя", TableFieldName = "Bank.BIK", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelBankGorod>", Comment = "Город Банка Балансодержателя", TableFieldName = "Bank.Gorod", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelBankOKPO>", Comment = "ОКПО Банка Балансодержателя", TableFieldName = "Bank.OKPO", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelBankKSch>", Comment = "кор.счет Банка Балансодержателя", TableFieldName = "Bank.KSch", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
                new set_TagList(sess) { TagName = "<FieldBalansoderjatelBankName>", Comment = "Наименование Банка Балансодержателя", TableFieldName = "Bank.Name", TableName = "Balansoderjatel", FieldType = String.Empty }.Save();
            }
            // Service tags are checked on their own, by the dash tag, so they are added even to a
            // database whose tag table was filled earlier. They carry no TableName or
            // TableFieldName. In table rows, GetTableFieldNameOnTagName maps them to a fixed
            // literal.
            if (sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<->")) == null)
            {
                // Dash, space and zero tags. FillDataTableOnTablePrintSettings writes "-", " " and
                // "0" for them.
                new set_TagList(sess) { TagName = "<->", Comment = "Тире" }.Save();
                new set_TagList(sess) { TagName = "< >", Comment = "Пробел" }.Save();
                new set_TagList(sess) { TagName = "<0>", Comment = "Ноль" }.Save();
            }

            // таблица форматов
            if (sess.FindObject<set_FormatList>(new BinaryOperator("FormatName", "Date1")) == null)
            {
                // These three names are the only FormatName values that GetFormattingValue and
                // FormatTest recognise. Each applies only to values of the type it names.
                new set_FormatList(sess) { FormatName = "Date1", Comment = "Дата (Форматирование Date.ToString(\"FormatValue\"))" }.Save();
                new set_FormatList(sess) { FormatName = "Double1", Comment = "Число (Форматирование Double.ToString(\"FormatValue\"))" }.Save();
                new set_FormatList(sess) { FormatName = "Decimal1", Comment = "Число (Форматирование Decimal.ToString(\"FormatValue\"))" }.Save();
            }

            // таблица мест печати
            if (sess.FindObject<set_PrintPlace>(new BinaryOperator("EnumPrintPlace", (int)cls_PrintSettings.EnumPrintPlace.Free)) == null)
            {
                // The Free place has no default settings or menu; only its place record is
                // created.
                new set_PrintPlace(sess)
                {
                    Name = "Отчеты",
                    EnumPrintPlace = (int)cls_PrintSettings.EnumPrintPlace.Free
                }.Save();
            }
            // The nedvij card place gets its place record, a settings record listing the card's
            // tags, and a default visible menu item that links both to an .xlt template. All three
            // are created only when no place with this enum value exists.
            if (sess.FindObject<set_PrintPlace>(new BinaryOperator("EnumPrintPlace", (int)cls_PrintSettings.EnumPrintPlace.CardNedvijImu)) == null)
            {
                set_PrintPlace sppl = null;
                // Saved before the menu below, which refers to it through PrintPlace.
                sppl = new set_PrintPlace(sess)
                {
                    Name = "Карточки Недвижимого Имущества",
                    EnumPrintPlace = (int)cls_PrintSettings.EnumPrintPlace.CardNedvijImu
                };
                sppl.Save();

                set_PrintSettings spst = null;
                // The field list below fixes which tags FillTegParameters writes for this card.
                // Each Tag comes from a lookup by TagName and is null if that tag row is missing;
                // FillTegParameters then writes it under an empty name.
                spst = new set_PrintSettings(sess)
                {
                    Name = "Карточка недвижимого имущества"
                };
                // VarName is left empty, so FillTegParameters uses the tag's own TagName as the
                // template variable. Empty format fields mean the value is written unformatted.
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuTypeReestrName>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuFullName>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuCenaBalans>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuCenaKadastr>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuDateReestrIn>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuDateReestrOut>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuSvedeniya>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuObremenenie>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuNeDvijAdres>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuNeDvijKadastrNumber>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuBalansoderjatelFullName>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuBalansoderjatelAdresU>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuBalansoderjatelOKOPF>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuBalansoderjatelRegNum>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuBalansoderjatelRegTime>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.Save();

                set_PrintMenu spm = null;
                // fl_visible makes GeneratePrintMenu list this item. fl_def makes it the button's
                // default text and tag. The .xlt extension sends CreatePrintProgram's automatic
                // choice to Excel.
                spm = new set_PrintMenu(sess)
                {
                    Name = "Карточка недвижимого имущества v1",
                    PrintPlace = sppl,
                    PrintSettings = spst,
                    Template = "Карточка недвижимого имущества.xlt",
                    ImageIndex = 0,
                    fl_visible = true,
                    fl_def = true
                };
                spm.Save();
            }
            // Same three-record pattern as the nedvij card, with the dvij tags and its own
            // template and place value.
            if (sess.FindObject<set_PrintPlace>(new BinaryOperator("EnumPrintPlace", (int)cls_PrintSettings.EnumPrintPlace.CardDvijImu)) == null)
            {
                set_PrintPlace sppl = null;
                sppl = new set_PrintPlace(sess)
                {
                    Name = "Карточки Движимого Имущества",
                    EnumPrintPlace = (int)cls_PrintSettings.EnumPrintPlace.CardDvijImu
                };
                sppl.Save();

                set_PrintSettings spst = null;
                spst = new set_PrintSettings(sess)
                {
                    Name = "Карточка движимого имущества"
                };
                // The list differs from the nedvij card: it adds residual value, comment and the
                // dvij-specific tags, and drops the address and cadastral number.
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuTypeReestrName>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuFullName>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuCenaBalans>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuCenaOstat>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuComment>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuDateReestrIn>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuDateReestrOut>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuSvedeniya>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuObremenenie>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuDvijDateIzgotov>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuDvijInventNumber>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuDvijMarka>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuDvijPasport>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuDvijMOLFIO>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuDvijPodrazdelenieName>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuBalansoderjatelFullName>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuBalansoderjatelAdresU>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuBalansoderjatelOKOPF>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuBalansoderjatelRegNum>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.PrintSettingsFields.Add(new set_PrintSettingsFields(sess) { Tag = sess.FindObject<set_TagList>(new BinaryOperator("TagName", "<FieldImuBalansoderjatelRegTime>")), VarName = String.Empty, FormatName = String.Empty, FormatValue = String.Empty });
                spst.Save();

                set_PrintMenu spm = null;
                // This is also marked fl_def, but under its own place, so it does not compete with
                // the nedvij default in GeneratePrintMenu.
                spm = new set_PrintMenu(sess)
                {
                    Name = "Карточка движимого имущества v1",
                    PrintPlace = sppl,
                    PrintSettings = spst,
                    Template = "Карточка движимого имущества.xlt",
                    ImageIndex = 0,
                    fl_visible = true,
                    fl_def = true
                };
                spm.Save();
            }
            if (sess.FindObject<set_PrintPlace>(new BinaryOperator("EnumPrintPlace", (int)cls_PrintSettings.EnumPrintPlace.CardOrgImu)) == null)
            {
            }
        }


        // функции настройки формирования печатных форм
        public void SetTemplateName(string template_name)
        {
            // Only stores the name. It has no effect on a helper that CreatePrintProgram has
            // already created.
            _TemplateName = template_name;
        }

        /// <summary>
        /// Replaces the header settings that FillTegParameters walks. The table settings and the
        /// template are left unchanged.
        /// </summary>
        public void SetPrintSettings(set_PrintSettings ps)
        {
            _PrintSettings = ps;
        }

        /// <summary>
        /// Sets both through the same members used separately, so either call order gives the same
        /// state.
        /// </summary>
        public void SetPrintSettings(set_PrintSettings ps, string template_name)
        {
            _PrintSettings = ps;
            SetTemplateName(template_name);
        }

        // запуск программы формирования печатной формы
        public void CreatePrintProgram(int i_pp = 0)
        {
            // Excel is the default: only i_pp 2, or i_pp 0 with a Word extension, selects Word.
            // Any other i_pp value also ends in Excel.
            bool fl_excel_program = true;
            switch (i_pp)
            {
                // Only these three exact extensions choose Word. Path.GetExtension keeps the file
                // name's case, so ".DOC" does not match, and .dot, .xlt, .xls and any other
                // extension go to Excel.
                case 0: // определение программы для формирования печатной формы по расширению файла шаблона
                    if (Path.GetExtension(_TemplateName) == ".dot" || Path.GetExtension(_TemplateName) == ".doc" || Path.GetExtension(_TemplateName) == ".docx")
                        fl_excel_program = false;
                    break;
                case 1: // Excel
                    break;
                case 2: // Word
                    fl_excel_program = false;
                    break;
            }

            // Both helpers take the template and output folders from the global application
            // parameters. Excel also gets the current time. Neither field is cleared first, so
            // after a second call with the other choice both helpers are set, and
            // FillTegParameters writes to both.
            if (fl_excel_program)
                _excel = new DalvoTia.OutProject.cls_MSExcel_VFP(_TemplateName, DateTime.Now, SOLRILIAGlobal.oApp.AppParam.TemplatesDir, SOLRILIAGlobal.oApp.AppParam.OutDir);
            else
                _word = new DalvoTia.OutProject.cls_MSWord(_TemplateName, SOLRILIAGlobal.oApp.AppParam.TemplatesDir, SOLRILIAGlobal.oApp.AppParam.OutDir, false);
        }

        /// <summary>
        /// Lets the caller use the Excel helper after the tags are filled, or supply one directly
        /// instead of calling CreatePrintProgram. It is null when Word was chosen.
        /// </summary>
        public DalvoTia.OutProject.cls_MSExcel_VFP Excel
        {
            get { return _excel; }
            set { _excel = value; }
        }

        /// <summary>
        /// Counterpart of Excel for the Word helper. FillTegParameters writes to it only when it is
        /// not null.
        /// </summary>
        public DalvoTia.OutProject.cls_MSWord Word
        {
            get { return _word; }
            set { _word = value; }
        }

        // добавление объектов с инф-ей
        public void AddObject(set_ImuNeDvij o_o) { _ImuNeDvij = o_o; _Imu = o_o; }

        /// <summary>
        /// Sets the specific dvij field and the shared _Imu, which must therefore be compatible
        /// with set_Imu. An earlier nedvij or org object stays in its own field, so its tags can
        /// still resolve.
        /// </summary>
        public void AddObject(set_ImuDvij o_o) { _ImuDvij = o_o; _Imu = o_o; }
        
        /// <summary>
        /// Same pattern for the org kind of Imu: it feeds both the ImuOrg and the Imu tags.
        /// </summary>
        public void AddObject(set_ImuOrg o_o) { _ImuOrg = o_o; _Imu = o_o; }

        /// <summary>
        /// A set_Kontragent is stored as the balance holder, the source for tags with TableName
        /// Balansoderjatel.
        /// </summary>
        public void AddObject(set_Kontragent o_o) { _Balansoderjatel = o_o; }

        /// <summary>
        /// Only one organisation is held; a later call replaces it.
        /// </summary>
        public void AddObject(set_Org o_o) { _Org = o_o; }

        // добавление таблиц с инф-ей
        public void AddTable(Session sess, Int32 num_table, System.Data.DataTable dt)
        {
            // A null table leaves the slot unchanged, so a table added earlier for the same number
            // is kept.
            if (dt == null) return;
            // Numbers other than 1, 2 and 3 are ignored. Each slot follows the same rule: no
            // settings stores the caller's table as given, and settings with fields store a new
            // table rebuilt from it.
            switch (num_table)
            {
                case 1:
                    // The table itself is stored, not a copy, so later changes by the caller show
                    // in the DataSet returned by FillTegParameters.
                    if (_TablePrintSettings1 == null) _DataTable1 = dt;
                    else
                    {
                        // если настройки таблицы есть, то заполняем таблицу по настройкам
                        if (_TablePrintSettings1.TablePrintSettingsFields.Count > 0)
                            _DataTable1 = FillDataTableOnTablePrintSettings(sess, _TablePrintSettings1, dt);
                    }
                    break;
                case 2:
                    if (_TablePrintSettings2 == null) _DataTable2 = dt;
                    else
                    {
                        // если настройки таблицы есть, то заполняем таблицу по настройкам
                        if (_TablePrintSettings2.TablePrintSettingsFields.Count > 0)
                            _DataTable2 = FillDataTableOnTablePrintSettings(sess, _TablePrintSettings2, dt);
                    }
                    break;
                case 3:
                    if (_TablePrintSettings3 == null) _DataTable3 = dt;
                    else
                    {
                        // если настройки таблицы есть, то заполняем таблицу по настройкам
                        if (_TablePrintSettings3.TablePrintSettingsFields.Count > 0)
                            _DataTable3 = FillDataTableOnTablePrintSettings(sess, _TablePrintSettings3, dt);
                    }
                    break;
            }
        }

        // формируем структуру таблицы с полями, определяемая настройкой таблицы печати
        private System.Data.DataTable GetStructureDataTableOnTablePrintSettings(Session sess, set_TablePrintSettings tps)
        {
            // The new table has one column per settings field and no rows.
            // FillDataTableOnTablePrintSettings adds the rows.
            DataTable dt = new DataTable();

            // The fields are loaded by a query on the settings Oid and sorted by NumPosition, so
            // the columns appear in ascending position order whatever order the collection holds
            // them in.
            XPCollection<set_TablePrintSettingsFields> lstTPSF = new XPCollection<set_TablePrintSettingsFields>(sess,
                    new BinaryOperator("TablePrintSettings", tps.Oid), new SortProperty("NumPosition", DevExpress.Xpo.DB.SortingDirection.Ascending));

            foreach (var itemTPSF in lstTPSF)
            {
                // Columns are named Field plus the position, for example Field3 for NumPosition 3.
                // Two fields with the same position give the same column name, which
                // DataColumnCollection rejects with an exception. A field whose Tag is null also
                // throws here.
                dt.Columns.Add("Field" + itemTPSF.NumPosition, GetTagType(itemTPSF.Tag.TagName, itemTPSF.Tag.FieldType));
            }

            // The Field-numbered names are the only link between this structure and the values
            // written in FillDataTableOnTablePrintSettings.
            return dt;
        }

        // определяем тип Тега по его наименованию или по типу значения
        private Type GetTagType(string tag_name, string field_type = "")
        {
            // An explicit FieldType wins over the name lists. The result is never null: anything
            // unmatched becomes String.
            Type tt = null;
            // The seeded tags all have an empty FieldType, so for them the type comes only from
            // the name lists below.
            if (field_type == null || field_type == String.Empty)
            {
                // The test is a substring search in one space-joined string. A full tag name in
                // the list matches; for example "<FieldImuCenaOstat>" gives Decimal. The three
                // checks are applied in turn, so for a name found in more than one list the last
                // match wins.
                if (("<FieldImuCenaKadastr> <FieldImuCenaBalans> <FieldImuCenaOstat> <FieldImuAmort> <FieldImuIznos> <FieldImuNeDvijArea>").Contains(tag_name))
                { tt = typeof(Decimal); }
                if (("<FieldImuNeDvijSrokIspolz> <FieldImuDvijSrokIspolz> <FieldImuDvijKolvo> <FieldImuOrgChislennost>").Contains(tag_name))
                { tt = typeof(Int32); }
                if (("<FieldImuDateReestrIn> <FieldImuDateReestrOut> <FieldImuNeDvijDateIzgotov> <FieldImuNeDvijDateVvoda> <FieldImuNeDvijDateIspolz> <FieldImuNeDvijDataRegUsticia> <FieldImuDvijDateIzgotov> <FieldImuDvijDateVvoda> <FieldImuDvijDateIspolz>").Contains(tag_name))
                { tt = typeof(DateTime); }
            }
            else
            {
                // Only these exact, case-sensitive type names are known. Any other text, such as
                // "int", falls through to String below.
                switch (field_type)
                {
                    case "String":
                        tt = typeof(String);
                        break;
                    case "Int32":
                        tt = typeof(Int32);
                        break;
                    case "Decimal":
                        tt = typeof(Decimal);
                        break;
                    case "Double":
                        tt = typeof(Double);
                        break;
                    case "DateTime":
                        tt = typeof(DateTime);
                        break;
                    case "Boolean":
                        tt = typeof(Boolean);
                        break;
                }
            }
            // Default for tags not in the lists and for unknown FieldType text, so every column
            // gets a type.
            if (tt == null) tt = typeof(String);

            return tt;
        }

        // заполняем и возвращаем новую таблицу по структуре таблицы, определяемая настройкой таблицы печати
        private System.Data.DataTable FillDataTableOnTablePrintSettings(Session sess, set_TablePrintSettings tps, System.Data.DataTable dt)
        {
            // Builds a new table instead of changing the caller's. The source table must use the
            // tags' TableFieldName values as column names.
            DataTable ndt = GetStructureDataTableOnTablePrintSettings(sess, tps);

            DataRow ndr;
            string fldName = String.Empty;
            object oFieldValue = null;
            // One output row is made for each source row, in the same order, even when none of its
            // fields find a value.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ndr = ndt.NewRow();
                // Fields are visited in collection order, but each value goes into its column by
                // name, so this order does not need to match the sorted columns.
                foreach (var itemTPSF in tps.TablePrintSettingsFields)
                {
                    // Normal tags name their source column directly. Service tags have no
                    // TableFieldName and get a literal key from GetTableFieldNameOnTagName. Any
                    // other tag without a field name gets an empty name and is skipped.
                    fldName = (itemTPSF.Tag.TableFieldName == null || itemTPSF.Tag.TableFieldName == String.Empty) ? GetTableFieldNameOnTagName(itemTPSF.Tag.TagName) : itemTPSF.Tag.TableFieldName;
                    // An empty name leaves that cell as DBNull.
                    if (fldName != String.Empty)
                    {
                        oFieldValue = null;
                        // определяем значение тега
                        if (dt.Columns.Contains(fldName))
                        {
                            // если содержит, то дополнительно форматируем значение в соответствии с настройкой
                            oFieldValue = GetFormattingValue(dt.Rows[i][fldName], itemTPSF.FormatName, itemTPSF.FormatValue);
                        }
                        else
                        {
                            // определяем значение служебных тегов
                            switch (fldName)
                            {
                                // The service keys are used only when the source table has no
                                // column with the same name.
                                case "<->":
                                    oFieldValue = "-";
                                    break;
                                case "< >":
                                    oFieldValue = " ";
                                    break;
                                case "<0>":
                                    oFieldValue = "0";
                                    break;
                            }
                        }
                        // A null value leaves the cell as DBNull. A found source value is never
                        // null here, because GetFormattingValue turns null into an empty string. A
                        // formatted value is a string, and DataRow converts it to the column's
                        // type, which throws if it cannot be read as that type, for example a
                        // formatted date in a DateTime column.
                        if (oFieldValue != null)
                            ndr["Field" + itemTPSF.NumPosition] = oFieldValue;
                    }
                }
                // Only the finished row is added, so ndt has exactly as many rows as the source.
                ndt.Rows.Add(ndr);
            }
            return ndt;
        }

        // определяем наименование Служебного Тега, так как у них не указано Имя Поля в таблице Тегов
        private string GetTableFieldNameOnTagName(string tag_name)
        {
            // Returns the empty string for every tag except the three service tags. That makes
            // other tags without a field name skipped by the caller.
            string fldName = String.Empty;
            switch (tag_name)
            {
                case "<->": // Тире
                    fldName = "<->"; 
                    break;
                case "< >": // Пробел
                    fldName = "< >"; 
                    break;
                case "<0>": // Ноль
                    fldName = "<0>"; 
                    break;
            }
            // The returned key is also the value compared against in the caller's switch, so the
            // two lists must stay in step.
            return fldName;
        }

        // заполняем переменные тегов в созданных шаблонах Word или Excel
        public DataSet FillTegParameters()
        {
            // Stays null unless AddTable stored at least one table, so the caller gets null when
            // there are no tables.
            DataSet dst = null;

            string tag_name = String.Empty;
            // Each configured header field is written once to each open helper. With neither
            // helper created, the values are still computed but go nowhere.
            foreach (var itemF in this._PrintSettings.PrintSettingsFields)
            {
                // A non-empty VarName is the template variable name; otherwise the tag's own
                // TagName is used, and a missing tag gives an empty name.
                tag_name = (itemF.VarName == null || itemF.VarName == String.Empty) ? itemF.Tag == null ? "" : itemF.Tag.TagName : itemF.VarName;
                // The value is computed again for each helper, so with both helpers set it is read
                // twice.
                if (_excel != null)
                    _excel.Set_Teg_Param(tag_name, GetTegParamValue(itemF), null, null);
                if (_word != null)
                    _word.AddParameter(tag_name, GetTegParamValue(itemF), null, null);
            }

            // если добавленны таблицы с инф-ей, то добавляем их в dataset
            if (_DataTable1 != null || _DataTable2 != null || _DataTable3 != null)
            {
                // When any slot is filled, all three take part, so each table keeps its index 0, 1
                // or 2 in the DataSet.
                dst = new DataSet();
                // Empty placeholders are stored back into the fields, so after this call all three
                // slots are non-null.
                if (_DataTable1 == null) _DataTable1 = new DataTable();
                if (_DataTable2 == null) _DataTable2 = new DataTable();
                if (_DataTable3 == null) _DataTable3 = new DataTable();
                // A DataTable can belong to only one DataSet. Calling this method a second time on
                // the same instance would try to add the same tables to a new DataSet, and the add
                // would throw.
                dst.Tables.Add(_DataTable1);
                dst.Tables.Add(_DataTable2);
                dst.Tables.Add(_DataTable3);
            }

            // Returns the DataSet to the caller. This method does nothing else with it.
            return dst;
        }

        // Формирование Значения Тега для подстановки его в печатную форму
        private object GetTegParamValue(set_PrintSettingsFields o_field)
        {
            // A missing Tag is passed on as empty tag, table and field names. The lookup then
            // finds nothing and the value becomes an empty string after formatting.
            return GetTegParamValue(o_field.Tag == null ? "" : o_field.Tag.TagName, o_field.FormatName, o_field.FormatValue, o_field.Tag == null ? "" : o_field.Tag.TableName, o_field.Tag == null ? "" : o_field.Tag.TableFieldName);
        }

        // Формирование Значения Тега для подстановки его в печатную форму
        private object GetTegParamValue(string tag_name, string format_name = "", string format_value = "", string table_name = "", string table_field_name = "")
        {
            // The value comes first from the special cases by tag name, then from the generic
            // member path, and is formatted at the end. Null means not yet found.
            object oTegParamValue = null;

            // ищем значения тегов в таблице Оганизаций
            if (_Org != null)
            {
                switch (tag_name)
                {

                }
            }

            // ищем значения тегов в таблице Имущества
            if (_Imu != null)
            {
                // These two are computed by methods on the Imu object, not read from a member, so
                // they take priority over any table-field path.
                switch (tag_name)
                {
                    case "<FieldImuAmort>":
                        oTegParamValue = _Imu.Amort();
                        break;
                    case "<FieldImuIznos>":
                        oTegParamValue = _Imu.Iznos();
                        break;
                }
            }
            // The reference is turned into its text form here. Without this, the generic path
            // would return the referenced object itself, since this tag's TableFieldName is
            // PravoIspolz.Name.
            if (_ImuNeDvij != null)
            {
                switch (tag_name)
                {
                    // When PravoIspolz is null the value stays null, and the generic path is tried
                    // next.
                    case "<FieldImuNeDvijPravoIspolz>":
                        if (_ImuNeDvij.PravoIspolz != null)
                            oTegParamValue = _ImuNeDvij.PravoIspolz.ToString();
                        break;
                }
            }
            if (_ImuDvij != null)
            {
                switch (tag_name)
                {

                }
            }
            // Same pattern for the document reference of an ImuOrg: it is written as its text form
            // when present.
            if (_ImuOrg != null)
            {
                switch (tag_name)
                {
                    case "<FieldImuOrgDocOsnovanie>":
                        if (_ImuOrg.DocOsnovanie != null)
                            oTegParamValue = _ImuOrg.DocOsnovanie.ToString();
                        break;
                }
            }
            if (_Balansoderjatel != null)
            {
                switch (tag_name)
                {

                }
            }

            // ищем значения тегов в таблице по полям из других таблиц, если по строке таблицы объекта
            if (oTegParamValue == null && table_name != String.Empty && table_field_name != String.Empty)
            {
                // Reached only when no special case set a value and the tag names both a table and
                // a field. The table name picks which of the added objects to read; an object that
                // was not added stays null and gives an empty result.
                XPBaseObject xpo = null;
                // Only these six names are recognised. Any other TableName leaves xpo null.
                switch (table_name)
                {
                    case "Org": xpo = _Org; break;
                    case "Imu": xpo = _Imu; break;
                    case "ImuNeDvij": xpo = _ImuNeDvij; break;
                    case "ImuDvij": xpo = _ImuDvij; break;
                    case "ImuOrg": xpo = _ImuOrg; break;
                    case "Balansoderjatel": xpo = _Balansoderjatel; break;
                }
                if (xpo != null)
                {
                    // i_pos counts path segments from zero. str_field is the segment that will be
                    // read next.
                    string str_field = String.Empty;
                    int i_pos = 0;
                    // вытягиваем значение, если нужно спускаемся по '.'
                    str_field = SOLRILIAGlobal.oFunc.FindSubstringInString(table_field_name, ".", i_pos);
                    // The loop goes on while FindPositionInString gives a positive result for the
                    // current index. Each pass replaces xpo with the member named by the current
                    // segment, so the last segment is read from the object the earlier segments
                    // led to.
                    while (SOLRILIAGlobal.oFunc.FindPositionInString(table_field_name, ".", i_pos) > 0)
                    {
                        // The cast requires every segment before the last to name a persistent
                        // object reference. A plain value there causes an InvalidCastException.
                        xpo = (XPBaseObject)xpo.GetMemberValue(str_field);
                        // A null reference part-way along ends the walk. The final read is then
                        // skipped, and the tag's value stays null, which formatting turns into an
                        // empty string.
                        if (xpo == null) break;
                        i_pos++;
                        str_field = SOLRILIAGlobal.oFunc.FindSubstringInString(table_field_name, ".", i_pos);
                    }
                    // The last segment may be any member type. Its raw value, for example a
                    // DateTime or a Decimal, is passed on to formatting.
                    if (xpo != null)
                        oTegParamValue = xpo.GetMemberValue(str_field);
                }
            }
            // Every path passes through here, so the value returned is never null.
            oTegParamValue = GetFormattingValue(oTegParamValue, format_name, format_value);
            return oTegParamValue;
        }

        // Форматировать значение Тегов при записи его в печатную форму
        private object GetFormattingValue(object return_value, string format_name, string format_value)
        {
            // Null turns into an empty string. Non-null values are returned unchanged unless a
            // format name matches their type.
            if (return_value == null)
                return_value = String.Empty;
            else
            {
                // An empty format name skips all formatting.
                if (format_name != String.Empty)
                {
                    // Only a DateTime other than MinValue with the name Date1 and a non-empty
                    // pattern is turned into text. For example, Date1 with "dd.MM.yyyy" gives the
                    // date as text in that pattern, while MinValue stays a DateTime.
                    if (return_value.GetType().ToString() == "System.DateTime" && (DateTime)return_value != DateTime.MinValue)
                    {
                        switch (format_name)
                        {
                            case "Date1":
                                if (format_value != String.Empty)
                                    return_value = ((DateTime)return_value).ToString(format_value);
                                break;
                        }
                    }
                    // Double zero is left unformatted, so with Double1 and "N2" a value of 0 stays
                    // the number 0 while 1.5 becomes a string in the current culture. The value
                    // must be exactly Double; a boxed Single or Int32 does not match.
                    if (return_value.GetType().ToString() == "System.Double" && (Double)return_value != 0)
                    {
                        switch (format_name)
                        {
                            case "Double1":
                                if (format_value != String.Empty)
                                    return_value = ((Double)return_value).ToString(format_value);
                                break;
                        }
                    }
                    // Decimal formatting works the same way as the Double check above, with the
                    // name Decimal1 and Decimal.Zero left as it is.
                    if (return_value.GetType().ToString() == "System.Decimal" && (Decimal)return_value != Decimal.Zero)
                    {
                        switch (format_name)
                        {
                            case "Decimal1":
                                if (format_value != String.Empty)
                                    return_value = ((Decimal)return_value).ToString(format_value);
                                break;
                        }
                    }
                }
            }
            // The result is either a formatted string or the original object, so callers must
            // accept both strings and raw values.
            return return_value;
        }

        // заполнение dropDownButton кнопками меню из таблицы настроек
        public static void GeneratePrintMenu(Session sess, XtraForm form, DevExpress.XtraEditors.DropDownButton dropDownBtn, int iPrintPlace, bar_btn_item_click func_click)
        {
            // The null-session fallback is the same as in FirstFillSettingTables.
            if (sess == null) sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
            // The old drop-down is detached first, so each call rebuilds the menu from the
            // database.
            dropDownBtn.DropDownControl = null;
            DevExpress.XtraBars.PopupMenu popupMenu = null;
            // Lists only visible menus whose place matches iPrintPlace, the int value of an
            // EnumPrintPlace member. The query adds no sorting, so items appear in the order the
            // collection returns them.
            var xpc = new XPCollection<set_PrintMenu>(sess, new GroupOperator(GroupOperatorType.And, new BinaryOperator("PrintPlace.EnumPrintPlace", iPrintPlace), new BinaryOperator("fl_visible", true)));
            if (xpc != null)
            {
                // A new BarManager is made on every call, and the popup menu is owned by it.
                DevExpress.XtraBars.BarManager barManager = new DevExpress.XtraBars.BarManager();
                // A null form is allowed; the BarManager is then left without a form.
                if (form != null) barManager.Form = form;
                // The item ImageIndex values below index into this shared image collection.
                barManager.Images = cls_App.ImgCol.imageCollectionPrintMenu;    // иконки для d/m/l
                // The popup menu is created even when no menus match, so the button always ends up
                // with a drop-down control, possibly an empty one.
                popupMenu = new PopupMenu(barManager);
                DevExpress.XtraBars.BarButtonItem itemBtn = null;
                bool fl = false;
                foreach (var item in xpc)
                {
                    itemBtn = new DevExpress.XtraBars.BarButtonItem();
                    // The Oid lets the click handler find the set_PrintMenu record, whose settings
                    // and template the menu-based constructor reads.
                    itemBtn.Tag = item.Oid;                                 // идентификатор для последующей идентификации 
                    itemBtn.ImageIndex = item.ImageIndex;                   // иконка для меню
                    itemBtn.Caption = item.Name;                            // наименование элемента меню
                    // The same caller method handles every item; it tells the items apart by the
                    // Tag set above.
                    itemBtn.ItemClick += new ItemClickEventHandler(func_click);     // вызов функции по клику

                    // fl stays false, so the items are added without group separators.
                    popupMenu.ItemLinks.Add(itemBtn, fl);                   // добавление элемента в список
                    // When several visible menus are marked default, the last one in the
                    // collection sets the button. With none marked, the button's Tag, Text and
                    // ImageIndex keep whatever they held before.
                    if (item.fl_def)
                    {
                        dropDownBtn.Tag = itemBtn.Tag;
                        dropDownBtn.Text = itemBtn.Caption;
                        dropDownBtn.ImageIndex = itemBtn.ImageIndex;
                    }
                }
                // Attached after all items are added, replacing the null set at the start.
                dropDownBtn.DropDownControl = popupMenu;                    // добавление полученного меню в ButtonDropDown
            }

        }

        // тестирование Формата
        public static void FormatTest(string format_name, string format_value)
        {
            // Shows a preview of the pattern on a fixed sample value of the type the format name
            // stands for, so a pattern can be checked before it is saved.
            string s = String.Empty;
            // Nothing is shown when either the name or the pattern is empty.
            if (format_name != String.Empty && format_value != String.Empty)
            {
                switch (format_name)
                {
                    case "Date1":
                        // Only the three seeded format names give a sample. Any other name leaves
                        // s empty, and no message appears.
                        s = new DateTime(2018, 5, 8).ToString(format_value);
                        break;
                    case "Double1":
                        s = Convert.ToDouble(9999999999.99).ToString(format_value);
                        break;
                    case "Decimal1":
                        s = Convert.ToDecimal(9999999999.99).ToString(format_value);
                        break;
                }
                // A pattern that formats to an empty string also shows no message. An invalid
                // pattern throws a FormatException from ToString before this point.
                if (s != String.Empty)
                    XtraMessageBox.Show(s, " Что получилось", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        








    }
}
