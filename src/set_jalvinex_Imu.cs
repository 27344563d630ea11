/*
 * Persistent XPO model built around set_Imu, which holds the shared fields and two computed
 * figures, and which set_ImuNeDvij, set_ImuDvij and set_ImuOrg extend with their own columns.
 * set_Imu carries three document collections. Each is paired through a named Association with the
 * Imu reference on set_DocumentImuIn, set_DocumentImuChange or set_DocumentImuOut, so setting a
 * document's Imu places it in the matching collection. The smaller classes are reached through
 * plain reference fields and show their Name or FIO as text. Of these, set_RazdelImu and
 * set_PodRazdelImu form a one-to-many pair. Every class has both an XPO Session constructor and a
 * parameterless one.
 */
using DevExpress.Xpo;
using System;

namespace DalvoTia
{
    public class set_Imu : XPObject
    {
        public bool import = false;
        public string g_id;
        public int old_id;
        public string old_kod;
        public bool exist = false;

        /// <summary>
        /// Name and the other auto-properties are persisted by XPO, but they assign their value
        /// directly, so they raise no property-change notification, unlike the SetPropertyValue
        /// properties below. DisplayName supplies the caption shown for the member.
        /// </summary>
        [DisplayName("Наименование объекта")]
        public string Name { get; set; }
        /// <summary>
        /// FullName is widened to 254 characters, above XPO's default string column size of 100.
        /// </summary>
        [DisplayName("Наименование")]
        [Size(254)]
        public string FullName { get; set; }

        /// <summary>
        /// Both dates are nullable, so null means no date. The setter goes through
        /// SetPropertyValue, which stores into fDateReestrIn and raises the change notification XPO
        /// uses to track modified objects.
        /// </summary>
        [DisplayName("Дата регистрации")]
        public DateTime? DateReestrIn
        {
            get { return fDateReestrIn; }
            set { SetPropertyValue("DateReestrIn", ref fDateReestrIn, value); }
        }
        [DisplayName("Дата выбытия")]
        public DateTime? DateReestrOut
        {
            get { return fDateReestrOut; }
            set { SetPropertyValue("DateReestrOut", ref fDateReestrOut, value); }
        }
        [DisplayName("Номер реестра")]
        public string NumReestr { get; set; }
        [DisplayName("ОКОФ")]
        public string OKOF { get; set; }
        public string Svedeniya;
        [DisplayName("Комментарий к объекту")]
        [Size(500)]
        public string Comment { get; set; }
        [DisplayName("Кадастровая стоимость")]
        public decimal CenaKadastr { get; set; }
        /// <summary>
        /// Depreciation is a stored value that notifies through SetPropertyValue. It is separate
        /// from Amort(), which is computed from CenaBalans and CenaOstat.
        /// </summary>
        [DisplayName("Амортизация")]
        public decimal Depreciation { get => fDepreciation; set => SetPropertyValue("Depreciation", ref fDepreciation, value); }
        /// <summary>
        /// CenaBalans writes _CenaBalans directly and has no DisplayName. It is the base of both
        /// Amort() and Iznos(), and it is the only field name that set_ImuHistory.GetFieldName
        /// translates.
        /// </summary>
        public decimal CenaBalans { get => _CenaBalans; set => _CenaBalans = value; }
        /// <summary>
        /// CenaOstat is a public field, so XPO persists it like the properties. Amort and Iznos
        /// subtract it from CenaBalans.
        /// </summary>
        public decimal CenaOstat;
        public string Obremenenie;

        public string OsnovaniePriobr;

        public DateTime date_create;
        public DateTime date_update;

        /// <summary>
        /// PodRazdelImu, TypeReestr and Balansoderjatel are plain references without an
        /// Association, so the referenced classes hold no collection back to set_Imu.
        /// </summary>
        public set_PodRazdelImu PodRazdelImu;
        public set_TypeReestr TypeReestr;

        public set_Kontragent Balansoderjatel;

        /// <summary>
        /// These are backing stores for the SetPropertyValue properties. Because they are private
        /// and unmarked, XPO maps the public properties rather than these fields.
        /// </summary>
        private DateTime? fDateReestrIn;
        private DateTime? fDateReestrOut;
        private decimal fDepreciation;
        private decimal _CenaBalans;

        /// <summary>
        /// The association name must match the one on set_DocumentImuIn.Imu, and the string passed
        /// to GetCollection must equal the property name, or XPO cannot pair the two sides.
        /// </summary>
        [Association("Imu-DocumentsImuIn", typeof(set_DocumentImuIn))]
        public XPCollection<set_DocumentImuIn> DocumentsImuIn
        {
            get
            {
                return GetCollection<set_DocumentImuIn>("DocumentsImuIn");
            }
        }

        /// <summary>
        /// Uses the same pairing as DocumentsImuIn, here through set_DocumentImuChange.Imu.
        /// </summary>
        [Association("Imu-DocumentsImuChange", typeof(set_DocumentImuChange))]
        public XPCollection<set_DocumentImuChange> DocumentsImuChange
        {
            get
            {
                return GetCollection<set_DocumentImuChange>("DocumentsImuChange");
            }
        }

        /// <summary>
        /// Uses the same pairing as DocumentsImuIn, here through set_DocumentImuOut.Imu.
        /// </summary>
        [Association("Imu-DocumentsImuOut", typeof(set_DocumentImuOut))]
        public XPCollection<set_DocumentImuOut> DocumentsImuOut
        {
            get
            {
                return GetCollection<set_DocumentImuOut>("DocumentsImuOut");
            }
        }
        public set_Imu() { }
        public set_Imu(Session session) : base(session) { }

        /// <summary>
        /// Returns the difference between CenaBalans and CenaOstat. For example, 1000 and 250 give
        /// 750, and the result is negative when CenaOstat exceeds CenaBalans.
        /// </summary>
        public decimal Amort()
        {
            return CenaBalans - CenaOstat;
        }
        /// <summary>
        /// Returns that same difference as a percentage of CenaBalans. For example, 1000 and 250
        /// give (750 * 100) / 1000 = 75. A zero CenaBalans returns 0 instead of letting decimal
        /// division throw DivideByZeroException.
        /// </summary>
        public decimal Iznos()
        {
            return CenaBalans == 0 ? 0 : (((CenaBalans - CenaOstat) * 100) / CenaBalans);
        }
        /// <summary>
        /// UnitCost is stored on its own, and nothing here derives it from CenaBalans or Area.
        /// </summary>
        [DisplayName("Удельная стоимость (кв.м)")]
        public decimal UnitCost { get; set; }

        /// <summary>
        /// Returns Name, which may be null. set_ImuHistory.ToString uses this text when it
        /// concatenates an imu.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
    /// <summary>
    /// XPO persists this class as a subclass of set_Imu, so a query over set_Imu also returns these
    /// objects along with their base fields.
    /// </summary>
    public class set_ImuNeDvij : set_Imu
    {
        public string Guid;
        [DisplayName("Площадь (м²)")]
        public decimal Area { get; set; }
        [DisplayName("Адрес")]
        public string Adres { get; set; }
        [DisplayName("Кадастровый номер")]
        public string KadastrNumber { get; set; }
        public string Dom;
        public int Floor;
        public string InventNumber;
        public DateTime DateIzgotov;
        public DateTime DateVvoda;
        public int SrokIspolz;
        public DateTime DateIspolz;
        /// <summary>
        /// DataRegUsticia is the only nullable date here. The other DateTime fields start at
        /// DateTime.MinValue on a new object.
        /// </summary>
        public DateTime? DataRegUsticia;
        /// <summary>
        /// PravoIspolz is typed as set_SprEnumeration, not as the set_PravoIspolz class.
        /// </summary>
        public set_SprEnumeration PravoIspolz { get; set; }

        public set_MOL MOL;
        public set_Podrazdelenie Podrazdelenie;

        public set_ImuNeDvij() { }
        public set_ImuNeDvij(Session session) : base(session) { }
    }
    /// <summary>
    /// InventNumber, the date fields, SrokIspolz, MOL and Podrazdelenie are declared again here
    /// instead of on set_Imu, so each subclass keeps its own columns for them.
    /// </summary>
    public class set_ImuDvij : set_Imu
    {
        public string InventNumber;
        public DateTime DateIzgotov;
        public DateTime DateVvoda;
        public int SrokIspolz;
        public DateTime DateIspolz;
        public int Kolvo;
        public string Adres;
        public string Marka;
        public string Pasport;

        public set_MOL MOL;
        public set_Podrazdelenie Podrazdelenie;

        public set_ImuDvij() { }
        public set_ImuDvij(Session session) : base(session) { }
    }
    public class set_ImuOrg : set_Imu
    {
        /// <summary>
        /// DolyaMO and UstFond are double, not decimal like set_Imu's amounts.
        /// </summary>
        public double DolyaMO;
        public int Chislennost;
        public double UstFond;
        public string OPF;
        public string Adres;
        public string RegNum;
        public DateTime RegTime;
        public set_Document DocOsnovanie;

        public set_Kontragent Kontragent;

        public set_ImuOrg() { }
        public set_ImuOrg(Session session) : base(session) { }
    }
    /// <summary>
    /// fl_def starts false on each new instance, as in the other small classes in this file.
    /// </summary>
    public class set_Podrazdelenie : XPObject
    {
        public string g_id;
        public string Kod;
        public string Name;
        public string FKR;
        public string KCSR;
        public string KVR;
        public bool fl_def = false;

        public set_Podrazdelenie() { }
        public set_Podrazdelenie(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }
    /// <summary>
    /// ToString shows FIO. Dolgnost and GroupMOL both point to set_SprEnumeration records.
    /// </summary>
    public class set_MOL : XPObject
    {
        public string g_id;
        public string FIO;
        public string Phone;
        public string Email;
        [Size(500)]
        public string Comment;
        public set_SprEnumeration Dolgnost;
        public set_SprEnumeration GroupMOL;
        public bool fl_def = false;

        public set_MOL() { }
        public set_MOL(Session session) : base(session) { }
        public override string ToString() {
            return FIO;
        }
    }
    /// <summary>
    /// File keeps the content as a byte array next to Path and FileName, so the bytes are stored in
    /// the row itself.
    /// </summary>
    public class set_Document : XPObject
    {
        public string g_id;
        public DateTime Date;
        public string Number;
        public string Name;
        public set_SprEnumeration TypeDocument;
        public bool FlMain = false;
        [Size(254)]
        public string Path;
        public string FileName;
        public byte[] File;
        public set_FileType FileType;
        [Size(500)]
        public string Comment;

        public set_Document() { }
        public set_Document(Session session) : base(session) { }

        /// <summary>
        /// When TypeDocument is null, ?. yields null and concatenation treats it as empty, so the
        /// text starts with " №". The date uses the current culture's short format.
        /// </summary>
        public override string ToString()
        {
            return TypeDocument?.Name + " №" + Number + " от " + Date.ToShortDateString();
        }
    }
    /// <summary>
    /// Setting Imu adds this document to that set_Imu's DocumentsImuIn collection, because XPO
    /// keeps both sides in step through the shared association name.
    /// </summary>
    public class set_DocumentImuIn : set_Document
    {
        [Association("Imu-DocumentsImuIn")]
        public set_Imu Imu;

        public set_DocumentImuIn() { }
        public set_DocumentImuIn(Session session) : base(session) { }
    }
    public class set_DocumentImuChange : set_Document
    {
        [Association("Imu-DocumentsImuChange")]
        public set_Imu Imu;

        public set_DocumentImuChange() { }
        public set_DocumentImuChange(Session session) : base(session) { }
    }
    public class set_DocumentImuOut : set_Document
    {
        [Association("Imu-DocumentsImuOut")]
        public set_Imu Imu;

        public set_DocumentImuOut() { }
        public set_DocumentImuOut(Session session) : base(session) { }
    }
    public class set_FileType : XPObject
    {
        public int ImageIndex;
        public string Extension;
        public string Name;

        public set_FileType() { }
        public set_FileType(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }
    public class set_SynchronizationFields : XPObject
    {
        public string Group;
        public string FieldName;
        public string FieldCaption;
        public bool fl_sel;
        public set_SynchronizationFields() { }
        public set_SynchronizationFields(Session session) : base(session) { }
    }
    public class set_TypeReestr : XPObject
    {
        public string g_id;
        public int Index;
        public int ImageIndex;
        public string Kod;
        public string Name;
        [Size(100)]
        public string FullName;
        public int EnumTypeReestr;
        public bool fl_def = false;
        public set_TypeReestr() { }
        public set_TypeReestr(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }
    public class set_RazdelImu : XPObject
    {
        public string g_id;
        public int Index;
        public int ImageIndex;
        public string Kod;
        public string Name;
        [Size(100)]
        public string FullName;
        public int EnumRazdelImu;
        public bool fl_def = false;

        /// <summary>
        /// This is the many side of RazdelImu-PodRazdelImu. Setting set_PodRazdelImu.RazdelImu adds
        /// that object to this collection.
        /// </summary>
        [Association("RazdelImu-PodRazdelImu", typeof(set_PodRazdelImu))]
        public XPCollection<set_PodRazdelImu> PodRazdels
        {
            get { return GetCollection<set_PodRazdelImu>("PodRazdels"); }
        }

        public set_RazdelImu() { }
        public set_RazdelImu(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }
    public class set_PodRazdelImu : XPObject
    {
        public string g_id;
        public int Index;
        public int ImageIndex;
        public string Kod;
        public string Name;
        [Size(100)]
        public string FullName;
        /// <summary>
        /// Sch is capped at 8 characters in its column.
        /// </summary>
        [Size(8)]
        public string Sch;
        public int EnumPodRazdelImu;
        public bool fl_def = false;

        [Association("RazdelImu-PodRazdelImu")]
        public set_RazdelImu RazdelImu;

        public set_PodRazdelImu() { }
        public set_PodRazdelImu(Session session) : base(session) { }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Holds four non-nullable dates and a decimal, has no reference to another class here and does
    /// not override ToString.
    /// </summary>
    public class set_DogovorArhive : XPObject
    {
        public DateTime DateNachislBegin;
        public DateTime DateNachislEnd;
        public DateTime DateDeistviaBegin;
        public DateTime DateDeistviaEnd;
        public decimal Penya;

        public set_DogovorArhive() { }
        public set_DogovorArhive(Session session) : base(session) { }
    }
}
