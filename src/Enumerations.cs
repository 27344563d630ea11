namespace DalvoTia
{
    /// <summary>
    /// Группы set_SprEnumeration (= номера справочников cls_App.SprVariants, в которых они выбираются)
    /// </summary>
    public enum enEnumeration
    {
        FormKontragent = (int)cls_App.SprVariants.Spr_EnumTypeKontragent,   // типы контрагентов
        FormMunUchr = (int)cls_App.SprVariants.Spr_SprEnumHarakt,           // виды контрагентов
        PropertyCategory = (int)cls_App.SprVariants.Spr_Division,           // группы контрагентов
        TypeAgreement = (int)cls_App.SprVariants.Spr_SprEnumObjektArendi,   // типы договоров
        Property = (int)cls_App.SprVariants.Spr_RegimUseImugestva,          // право собственности
        OPF = (int)cls_App.SprVariants.Spr_EnumOKOPF                        // организационно-правовые формы
    }

    /// <summary>
    /// Типы реестра (= set_TypeReestr.EnumTypeReestr)
    /// </summary>
    public enum enTypeReestr
    {
        OperativeManagement = 0,
        HousekeepingManagement = 1,
        Treasury = 2
    }

    /// <summary>
    /// Разделы имущества (= set_RazdelImu.EnumRazdelImu)
    /// </summary>
    public enum enRazdelImu
    {
        RealEstateProperty = (int)cls_App.EnumRazdelImu.NeDvijImu,
        MovableProperty = (int)cls_App.EnumRazdelImu.DvijImu,
        Organization = (int)cls_App.EnumRazdelImu.Org
    }

    /// <summary>
    /// Виды подразделов имущества (= set_PodRazdelImu.EnumPodRazdelImu)
    /// </summary>
    public enum enPodRazdelImu
    {
        RealEstateProperty = 0,
        LandUse = 1,
        CapitalInvestments = 2,
        MovableProperty = 3,
        Property = 4,
        LibraryFund = 5,
        Stock = 6,
        Organization = 7
    }

    /// <summary>
    /// Типы отчетов (= set_TypeReport.EnumTypeReport)
    /// </summary>
    public enum enTypeReport
    {
        ImuNedvij = 0,
        ImuDvij = 1
    }

    /// <summary>
    /// Варианты данных (значения для case по int)
    /// </summary>
    public static class EnumDataVariant
    {
        /// <summary>
        /// Разделы имущества (= set_RazdelImu.EnumRazdelImu)
        /// </summary>
        public static class RazdelImu
        {
            public const int Nedvizimoe = (int)cls_App.EnumRazdelImu.NeDvijImu;
            public const int Dvijimoe = (int)cls_App.EnumRazdelImu.DvijImu;
            public const int Organisation = (int)cls_App.EnumRazdelImu.Org;
        }
    }
}

namespace BaseVirtualVisitClassLibrary
{
    using DalvoTia;

    /// <summary>
    /// Разделы имущества карточки (= set_RazdelImu.EnumRazdelImu)
    /// </summary>
    public enum ELocalImu
    {
        Nedvij = (int)cls_App.EnumRazdelImu.NeDvijImu,
        Dvij = (int)cls_App.EnumRazdelImu.DvijImu,
        Org = (int)cls_App.EnumRazdelImu.Org
    }

    /// <summary>
    /// Группы справочников для выбора в карточке (= cls_App.SprVariants)
    /// </summary>
    public enum ESprGroup
    {
        Kontragent = (int)cls_App.SprVariants.Spr_Kontragent,
        TypeReestr = (int)cls_App.SprVariants.Spr_TypeReestr,
        PodRazdelImu = (int)cls_App.SprVariants.Spr_PodRazdelImu,
        MOL = (int)cls_App.SprVariants.Spr_MOL,
        Otdel = (int)cls_App.SprVariants.Spr_Podrazdelenie,
        PravoIspolSobstv = (int)cls_App.SprVariants.Spr_RegimUseImugestva
    }
}
