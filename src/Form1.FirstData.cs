/*
 * Seeds a newly created or upgraded database with the starting data that the rest of the form
 * reads. SetFirstData first lets XPO register object types and update the schema through one
 * session. It then opens a second session and works block by block: for each table or group of
 * rows it checks whether any row exists, and inserts a fixed set only when none does, so a rerun
 * skips every group that already has rows. After the reference data it clears Balansoderjatel
 * values that match no kontragent, builds an initial price history, hands the same session to two
 * helper fillers, and loads regions through a third, local session. Any exception ends the
 * remaining steps; it is shown to the user and logged.
 */
using System;
using System.IO.Compression;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using DevExpress.XtraEditors;
using DevExpress.Xpo.DB;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Xpo.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;
using DevExpress.XtraSplashScreen;

using System.Diagnostics;
using DevExpress.XtraBars.Ribbon;
using AutoUpdaterDotNET;

namespace DalvoTia {
    public partial class Form1 : RibbonForm {
        /// <summary>
        /// The order of work is fixed: schema first, then reference data in the main database, then
        /// the local region table. The method returns nothing and reports failure only through the
        /// message box and log in the catch block. Every insert is behind an existence check, so on
        /// a populated database a call only runs the lookup queries and the unguarded
        /// Balansoderjatel cleanup near the end.
        /// </summary>
        private void SetFirstData() {
            try {
                // This first session is used only for schema work and is disposed before any data
                // is read. It is obtained with the same empty first argument as the data session
                // below.
                using(Session session = SOLRILIAGlobal.oXpo.GetSessionSimpleDataLayer("", false)) {
                    // CreateObjectTypeRecords writes XPO's records for the persistent types into
                    // its service table, ahead of any insert of those types through the data
                    // session.
                    session.CreateObjectTypeRecords();
                    // UpdateSchema creates or alters the tables for the persistent classes. Every
                    // FindObject query below depends on those tables existing, so this using block
                    // must stay ahead of the next one.
                    session.UpdateSchema();
                }
                // Every seed block below and both helper fillers near the end use this one
                // session. Each Save on it writes its object straight away, because no transaction
                // is opened around the work.
                using(Session oSession = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("", false)) {

                    // FindObject with null criteria returns any one stored row, so the default
                    // organization is created only when the organization table is completely
                    // empty.
                    if(oSession.FindObject<set_Org>(null) == null) {
                        // Each seeded row gets a fresh Guid string in g_id, so these identifiers
                        // differ from one database to the next, and nothing in this method looks
                        // rows up by g_id afterwards.
                        set_Org org = new set_Org(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Наша Организация",
                            FullName = "Наша Организация"
                        };
                        // The organization is saved before it is published globally, so the object
                        // handed to SOLRILIAGlobal.oXpo.Org is already persisted.
                        org.Save();
                        // Org is assigned only on this first-run branch. When an organization
                        // already exists, this method leaves SOLRILIAGlobal.oXpo.Org as it was.
                        SOLRILIAGlobal.oXpo.Org = org;
                    }

                    // The whole security block hangs on one check. If any user exists, no group,
                    // rule or user is created here, even if some rules are absent. On an empty
                    // table the block creates one group, three rules and two users, in that
                    // dependency order.
                    if(oSession.FindObject<set_User>(null) == null) {
                        // This single group is shared by both seeded users through their UserGroup
                        // property.
                        set_UserGroup oUserGroup = new set_UserGroup(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Основная группа",
                            FullName = "Основная группа",
                            Index = 0,
                            ImageIndex = 0
                        };
                        // The group is saved before either user refers to it.
                        oUserGroup.Save();

                        // One variable is reused for all three rules. Each user takes the rule
                        // assigned to oRule just before it, so moving a rule's creation below its
                        // user would attach the previous rule to that user.
                        set_Rule oRule = null;

                        // Administrator rule: Index 0, FlRuleAdmin true and FlRuleOnlyView false,
                        // both set explicitly.
                        oRule = new set_Rule(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Index = 0,
                            Name = "Администратор",
                            FullName = "Администратор",
                            FlRuleAdmin = true,
                            FlRuleOnlyView = false
                        };
                        // The rule is persisted before the root user refers to it through Rule.
                        oRule.Save();

                        // Root user: FlRoot true, Index -1 and ImageIndex 1, in the shared group
                        // with the administrator rule. Password receives the value that
                        // cls_App.GetHashStringApp returns for the literal, so the literal text
                        // itself is not what gets stored.
                        var user = new set_User(oSession) {
                            Index = -1,
                            ImageIndex = 1,
                            UserGroup = oUserGroup,
                            FlRoot = true,
                            Rule = oRule,
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Администратор",
                            Password = cls_App.GetHashStringApp("admin"),
                            FullName = "Администратор"
                        }; ;
                        // Saved through the session rather than by calling Save on the object as
                        // the rules are; either way, the row is written at this point.
                        oSession.Save(user);

                        // The second rule sets neither FlRuleAdmin nor FlRuleOnlyView, so both
                        // keep whatever default set_Rule gives them.
                        oRule = new set_Rule(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Index = 1,
                            Name = "ПустоеПравило",
                            FullName = "Пустое правило"
                        };
                        oRule.Save();
                        // Ordinary user: FlRoot false, Index 1 and ImageIndex 3, in the same
                        // group, bound to the rule created just above that sets no flags.
                        user = new set_User(oSession) {
                            Index = 1,
                            ImageIndex = 3,
                            UserGroup = oUserGroup,
                            FlRoot = false,
                            Rule = oRule,
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Пользователь",
                            Password = cls_App.GetHashStringApp("1"),
                            FullName = "Пользователь"
                        };
                        // Once this user is stored, any later run sees an existing user and skips
                        // this whole block.
                        oSession.Save(user);


                        // The view-only rule, Index 2, has FlRuleOnlyView true and FlRuleAdmin
                        // false, and no user is attached to it here.
                        oRule = new set_Rule(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Index = 2,
                            Name = "Только просмотр",
                            FullName = "Только просмотр",
                            FlRuleAdmin = false,
                            FlRuleOnlyView = true
                        };
                        // This is the last save in the block. If anything after the first user's
                        // save throws, the next run finds a user and never reaches this rule
                        // again.
                        oRule.Save();
                    }
                    //Справочники
                    if(oSession.FindObject<set_CategoryKontragent>(null) == null) {
                        // Kontragent categories are seeded only when that table is empty. The
                        // first row has an empty Name, the placeholder FullName and fl_def true,
                        // marking it as the default. The other two have fl_def false, with Index
                        // and ImageIndex both equal to 1 and 2.
                        oSession.Save(new set_CategoryKontragent(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = string.Empty,
                            FullName = "Не указано",
                            Index = 0,
                            ImageIndex = 0,
                            fl_def = true
                        });
                        // A named category: Name and FullName carry the same text.
                        oSession.Save(new set_CategoryKontragent(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Обратить внимание",
                            FullName = "Обратить внимание",
                            Index = 1,
                            ImageIndex = 1,
                            fl_def = false
                        });
                        // The last category takes Index 2 and ImageIndex 2.
                        oSession.Save(new set_CategoryKontragent(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Имеются вопросы",
                            FullName = "Имеются вопросы",
                            Index = 2,
                            ImageIndex = 2,
                            fl_def = false
                        });
                    }
                    // set_SprEnumeration holds several lists in one table, told apart by the
                    // integer Group cast from enEnumeration. Each list has its own Group-filtered
                    // check, so a list can be added to an existing database without touching the
                    // others, and an existing list is never extended here.
                    if(oSession.FindObject<set_SprEnumeration>(new BinaryOperator("Group", (int)enEnumeration.TypeAgreement)) == null) {
                        // Every enumeration list opens the same way: a row with an empty Name, a
                        // placeholder FullName and fl_def true. Named rows with fl_def false
                        // follow. All of these rows use ImageIndex 3, and none sets Index.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = string.Empty,
                            FullName = "Не указано",
                            ImageIndex = 3,
                            fl_def = true,
                            Group = (int)enEnumeration.TypeAgreement
                        });
                        // Named rows keep the same Group value as the placeholder, which is what
                        // keeps them inside this list.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Типовой Договор",
                            FullName = "Типовой Договор",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.TypeAgreement
                        });
                        // Here Name holds an abbreviation and FullName the expanded text, so the
                        // two columns differ.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Гос. Контракт",
                            FullName = "Государственный Контракт",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.TypeAgreement
                        });
                        // This is the last of four rows in the TypeAgreement list.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Соглашение",
                            FullName = "Соглашение",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.TypeAgreement
                        });
                    }
                    // The FormKontragent list gets five rows: the default placeholder and four
                    // named forms.
                    if(oSession.FindObject<set_SprEnumeration>(new BinaryOperator("Group", (int)enEnumeration.FormKontragent)) == null) {
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = string.Empty,
                            FullName = "Не указано",
                            ImageIndex = 3,
                            fl_def = true,
                            Group = (int)enEnumeration.FormKontragent
                        });
                        // Name holds a short label and FullName the full wording, as in the other
                        // named rows.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Юр.Лица",
                            FullName = "Юридические лица",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.FormKontragent
                        });
                        // Another named form, also with fl_def false.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Физ.Лица",
                            FullName = "Физические лица",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.FormKontragent
                        });
                        // Name holds the abbreviation and FullName the expanded wording.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "ИП",
                            FullName = "Индивидуальный предприниматель",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.FormKontragent
                        });
                        // A row with this exact Name and FullName is also seeded in the OPF list
                        // below. Each copy is reached only through its own Group filter.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "МУП",
                            FullName = "Муниципальное унитарное предприятие",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.FormKontragent
                        });
                    }
                    // The FormMunUchr list gets a placeholder plus three named kinds of
                    // institution, each with a short Name and a longer FullName.
                    if(oSession.FindObject<set_SprEnumeration>(new BinaryOperator("Group", (int)enEnumeration.FormMunUchr)) == null) {
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = string.Empty,
                            FullName = "Не указано",
                            ImageIndex = 3,
                            fl_def = true,
                            Group = (int)enEnumeration.FormMunUchr
                        });
                        // A named kind of institution, with fl_def false.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Казенное",
                            FullName = "Казенное учреждение",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.FormMunUchr
                        });
                        // Another named kind of institution; Name is the short form of FullName.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Бюджетное",
                            FullName = "Бюджетное учреждение",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.FormMunUchr
                        });
                        // This is the last of four rows in the FormMunUchr list.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Автономное",
                            FullName = "Автономное учреждение",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.FormMunUchr
                        });
                    }
                    // The PropertyCategory list gets a placeholder plus three categories. Its last
                    // Name repeats one from the FormKontragent list, but the rows belong to
                    // different Group values.
                    if(oSession.FindObject<set_SprEnumeration>(new BinaryOperator("Group", (int)enEnumeration.PropertyCategory)) == null) {
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = string.Empty,
                            FullName = "Не указано",
                            ImageIndex = 3,
                            fl_def = true,
                            Group = (int)enEnumeration.PropertyCategory
                        });
                        // Name is an abbreviation, and FullName holds the expanded wording.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "СМП",
                            FullName = "Субъекты Малого Предпринимательства",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.PropertyCategory
                        });
                        // Another abbreviated Name with the expanded text in FullName.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Спец.Орг.",
                            FullName = "Специализированные Организации",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.PropertyCategory
                        });
                        // This FullName differs from the FormKontragent row of the same Name only
                        // in capitalisation.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Физ.Лица",
                            FullName = "Физические Лица",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.PropertyCategory
                        });
                    }
                    // The OPF list uses 'Не определен' as its placeholder FullName rather than the
                    // 'Не указано' used by the other lists. Its default row is still marked by
                    // fl_def true and an empty Name.
                    if(oSession.FindObject<set_SprEnumeration>(new BinaryOperator("Group", (int)enEnumeration.OPF)) == null) {
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = string.Empty,
                            FullName = "Не определен",
                            ImageIndex = 3,
                            fl_def = true,
                            Group = (int)enEnumeration.OPF
                        });
                        // A named OPF row: an abbreviation in Name, the expanded form in FullName.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "АО",
                            FullName = "Акционерное общество",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.OPF
                        });
                        // Another abbreviation, with its expansion in FullName.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "ООО",
                            FullName = "Общество с ограниченной ответственностью",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.OPF
                        });
                        // Same pattern: abbreviated Name, expanded FullName.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "ОАО",
                            FullName = "Открытое акционерное общество",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.OPF
                        });
                        // Same pattern again, with fl_def false.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "ЗАО",
                            FullName = "Закрытое акционерное общество",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.OPF
                        });
                        // This is the last of six OPF rows, and it matches a FormKontragent row in
                        // text.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "МУП",
                            FullName = "Муниципальное унитарное предприятие",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.OPF
                        });
                    }
                    // The Property list uses the placeholder 'Не определено', followed by three
                    // named kinds of ownership whose Name and FullName are identical.
                    if(oSession.FindObject<set_SprEnumeration>(new BinaryOperator("Group", (int)enEnumeration.Property)) == null) {
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = string.Empty,
                            FullName = "Не определено",
                            ImageIndex = 3,
                            fl_def = true,
                            Group = (int)enEnumeration.Property
                        });
                        // For these rows Name and FullName hold the same text, unlike the
                        // abbreviated lists above.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Собственность",
                            FullName = "Собственность",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.Property
                        });
                        // Another named ownership kind with fl_def false.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Общая долевая собственность",
                            FullName = "Общая долевая собственность",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.Property
                        });
                        // This is the last of four Property rows.
                        oSession.Save(new set_SprEnumeration(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Name = "Общая совместная собственность",
                            FullName = "Общая совместная собственность",
                            ImageIndex = 3,
                            fl_def = false,
                            Group = (int)enEnumeration.Property
                        });
                    }

                    // Register types carry both a string Kod and an integer EnumTypeReestr cast
                    // from enTypeReestr. Kod runs '1' to '3', matching Index 1 to 3, while
                    // ImageIndex runs 0 to 2. Only the first row is the default.
                    if(oSession.FindObject<set_TypeReestr>(null) == null) {
                        oSession.Save(new set_TypeReestr(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "1",
                            Name = "Реестр оперативного управления",
                            FullName = "Реестр оперативного управления",
                            Index = 1,
                            ImageIndex = 0,
                            fl_def = true,
                            EnumTypeReestr = (int)enTypeReestr.OperativeManagement
                        });
                        // The second register type has fl_def false and ImageIndex 1.
                        oSession.Save(new set_TypeReestr(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "2",
                            Name = "Реестр хозяйственного ведения",
                            FullName = "Реестр хозяйственного ведения",
                            Index = 2,
                            ImageIndex = 1,
                            fl_def = false,
                            EnumTypeReestr = (int)enTypeReestr.HousekeepingManagement
                        });
                        // The third register type has Kod '3', Index 3 and ImageIndex 2.
                        oSession.Save(new set_TypeReestr(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "3",
                            Name = "Реестр Казны",
                            FullName = "Реестр Казны",
                            Index = 3,
                            ImageIndex = 2,
                            fl_def = false,
                            EnumTypeReestr = (int)enTypeReestr.Treasury
                        });
                    }
                    // Property sections and their subsections are seeded under one check on
                    // set_RazdelImu. If any section already exists, no subsection is added here
                    // either. Three sections are created, and each is saved before its subsections
                    // refer to it.
                    if(oSession.FindObject<set_RazdelImu>(null) == null) {
                        // oRazdelImu is reassigned for each section. Every subsection created
                        // after an assignment belongs to that section until the next one.
                        set_RazdelImu oRazdelImu = null;
                        // First section: Kod '1', Index 1, category RealEstateProperty from
                        // enRazdelImu. None of the three sections is marked as default.
                        oRazdelImu = new set_RazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "1",
                            Name = "Недвижимое имущество",
                            FullName = "Недвижимое имущество",
                            Index = 1,
                            ImageIndex = 1,
                            fl_def = false,
                            EnumRazdelImu = (int)enRazdelImu.RealEstateProperty
                        };
                        // Saved before the first subsection points at it through RazdelImu.
                        oRazdelImu.Save();
                        // Subsections store a Kod that restarts at '1' inside each section, an
                        // EnumPodRazdelImu category, and an eight-character Sch string. Sch stays
                        // a string, so leading characters and exact text are kept as written.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "1",
                            Name = "Жилые помещения",
                            FullName = "Жилые помещения",
                            Index = 1,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.RealEstateProperty,
                            Sch = "10111000"
                        });
                        // Second real-estate subsection, in the same category as the first, with
                        // its own Sch string.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "2",
                            Name = "Нежилые помещения",
                            FullName = "Нежилые помещения",
                            Index = 2,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.RealEstateProperty,
                            Sch = "10112000"
                        });
                        // Third subsection, still in the RealEstateProperty category.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "3",
                            Name = "Сооружения",
                            FullName = "Сооружения",
                            Index = 3,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.RealEstateProperty,
                            Sch = "10113000"
                        });
                        // The subsection category does not follow the section. Land plots in the
                        // real-estate section take enPodRazdelImu.LandUse, while premises and
                        // structures take RealEstateProperty.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "4",
                            Name = "Земельные участки",
                            FullName = "Земельные участки",
                            Index = 4,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.LandUse,
                            Sch = "10311000"
                        });
                        // This row is also in the LandUse category inside the real-estate section.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "5",
                            Name = "Другие природные ресурсы",
                            FullName = "Другие природные ресурсы",
                            Index = 5,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.LandUse,
                            Sch = "10312000"
                        });
                        // This treasury real-estate row goes back to the RealEstateProperty
                        // category.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "6",
                            Name = "Недвижимое имущество казны",
                            FullName = "Недвижимое имущество казны",
                            Index = 6,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.RealEstateProperty,
                            Sch = "10851000"
                        });
                        // Treasury land plots use the LandUse category, like the plots above.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "7",
                            Name = "Земельные участки казны",
                            FullName = "Земельные участки казны",
                            Index = 7,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.LandUse,
                            Sch = "10855000"
                        });
                        // Capital investments sit under real estate in a category of their own,
                        // CapitalInvestments. This is the eighth and last subsection of the first
                        // section.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "8",
                            Name = "Капитальные вложения",
                            FullName = "Капитальные вложения",
                            Index = 8,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.CapitalInvestments,
                            Sch = "10611000"
                        });

                        // Second section: Kod '2', Index 2, category MovableProperty. Its
                        // subsections mostly come in pairs of an ordinary row and an 'особо
                        // ценные' row, each with its own Sch string.
                        oRazdelImu = new set_RazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "2",
                            Name = "Движимое имущество",
                            FullName = "Движимое имущество",
                            Index = 2,
                            ImageIndex = 1,
                            fl_def = false,
                            EnumRazdelImu = (int)enRazdelImu.MovableProperty
                        };
                        // Saved before its subsections, for the same reason as the first section.
                        oRazdelImu.Save();
                        // Both transport rows use enPodRazdelImu.MovableProperty. The machinery,
                        // inventory, other fixed assets and treasury movable rows below use
                        // enPodRazdelImu.Property instead.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "1",
                            Name = "Транспортные ср-ва",
                            FullName = "Транспортные средства",
                            Index = 1,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.MovableProperty,
                            Sch = "10135000"
                        });
                        // The paired transport row differs from the one above only by its
                        // qualifier and its Sch string.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "2",
                            Name = "Транспортные ср-ва (особо ценные)",
                            FullName = "Транспортные средства (особо ценные)",
                            Index = 2,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.MovableProperty,
                            Sch = "10125000"
                        });
                        // Machinery opens the run of rows in the Property category.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "3",
                            Name = "Машины и оборудование",
                            FullName = "Машины и оборудование",
                            Index = 3,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Property,
                            Sch = "10134000"
                        });
                        // The paired machinery row, with a different Sch string.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "4",
                            Name = "Машины и оборудование (особо ценные)",
                            FullName = "Машины и оборудование (особо ценные)",
                            Index = 4,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Property,
                            Sch = "10124000"
                        });
                        // An inventory row, in the Property category.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "5",
                            Name = "Произв. и хоз. инвертарь",
                            FullName = "Производственный и хозяйственный инвертарь",
                            Index = 5,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Property,
                            Sch = "10136000"
                        });
                        // The paired inventory row; its FullName spells the word differently from
                        // the row above.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "6",
                            Name = "Произв. и хоз. инвентарь (особо ценные)",
                            FullName = "Производственный и хозяйственный инвентарь (особо ценные)",
                            Index = 6,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Property,
                            Sch = "10126000"
                        });
                        // Other fixed assets, in the Property category.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "7",
                            Name = "Прочие ОС",
                            FullName = "Прочие ОС",
                            Index = 7,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Property,
                            Sch = "10138000"
                        });
                        // The paired other-assets row, with its own Sch string.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "8",
                            Name = "Прочие ОС (особо ценные)",
                            FullName = "Прочие ОС (особо ценные)",
                            Index = 8,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Property,
                            Sch = "10128000"
                        });
                        // Library fund rows get a category of their own, LibraryFund.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "9",
                            Name = "Библиотечный фонд",
                            FullName = "Библиотечный фонд",
                            Index = 9,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.LibraryFund,
                            Sch = "10137000"
                        });
                        // The paired library row; Kod moves to two digits here and stays a string.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "10",
                            Name = "Библиотечный фонд (особо ценные)",
                            FullName = "Библиотечный фонд (особо ценные)",
                            Index = 10,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.LibraryFund,
                            Sch = "10127000"
                        });
                        // Here Name and FullName differ: FullName adds a qualifier in parentheses
                        // that Name lacks.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "11",
                            Name = "Движимое имущество казны",
                            FullName = "Движимое имущество казны (Транспорт)",
                            Index = 11,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Property,
                            Sch = "10852000"
                        });
                        // Shares take the Stock category, and their Sch is an empty string rather
                        // than an eight-character value.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "12",
                            Name = "Акции",
                            FullName = "Акции",
                            Index = 13,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Stock,
                            Sch = string.Empty
                        });

                        // Third section: Kod '3', Index 3, category Organization. Its six
                        // subsections all use enPodRazdelImu.Organization with an empty Sch.
                        oRazdelImu = new set_RazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "3",
                            Name = "Организации",
                            FullName = "Организации",
                            Index = 3,
                            ImageIndex = 1,
                            fl_def = false,
                            EnumRazdelImu = (int)enRazdelImu.Organization
                        };
                        // Saved before its six subsections refer to it.
                        oRazdelImu.Save();
                        // The first organization subsection has Kod '1', restarting the numbering
                        // for this section.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "1",
                            Name = "Орган муниципальной власти",
                            FullName = "Орган муниципальной власти",
                            Index = 1,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Organization,
                            Sch = string.Empty
                        });
                        // Next subsection, with the same category and an empty Sch.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "2",
                            Name = "Муниципальные казенные учреждения",
                            FullName = "Муниципальные казенные учреждения",
                            Index = 2,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Organization,
                            Sch = string.Empty
                        });
                        // Next subsection in the Organization category.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "3",
                            Name = "Муниципальные бюджетные учреждения",
                            FullName = "Муниципальные бюджетные учреждения",
                            Index = 3,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Organization,
                            Sch = string.Empty
                        });
                        // Next subsection in the Organization category.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "4",
                            Name = "Муниципальные автономные учреждения",
                            FullName = "Муниципальные автономные учреждения",
                            Index = 4,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Organization,
                            Sch = string.Empty
                        });
                        // Next subsection in the Organization category.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "5",
                            Name = "Муниципальные унитарные предприятия",
                            FullName = "Муниципальные унитарные предприятия",
                            Index = 5,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Organization,
                            Sch = string.Empty
                        });
                        // This is the last subsection of the third section: Kod '6', Index 6.
                        oSession.Save(new set_PodRazdelImu(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Kod = "6",
                            Name = "Иные лица",
                            FullName = "Иные лица",
                            Index = 6,
                            ImageIndex = 2,
                            fl_def = false,
                            RazdelImu = oRazdelImu,
                            EnumPodRazdelImu = (int)enPodRazdelImu.Organization,
                            Sch = string.Empty
                        });
                    }
                    //Настройки
                    if(oSession.FindObject<Base_Settings>(null) == null) {
                        // The first settings block creates thirteen rows keyed by Param. Each has
                        // an empty Name and a Date counted back from the local time of this run.
                        // The guard looks for any Base_Settings row at all. On an empty database
                        // it fires before the named rows below are added.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "w1",
                            Name = string.Empty,
                            Date = DateTime.Now.AddDays(-7)
                        });
                        // The w rows step back by whole weeks: w1 to w4 are 7, 14, 21 and 28 days
                        // before now.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "w2",
                            Name = string.Empty,
                            Date = DateTime.Now.AddDays(-14)
                        });
                        // w3 is 21 days back; the time of day is kept from DateTime.Now.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "w3",
                            Name = string.Empty,
                            Date = DateTime.Now.AddDays(-21)
                        });
                        // w4 is 28 days back, the last of the week offsets.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "w4",
                            Name = string.Empty,
                            Date = DateTime.Now.AddDays(-28)
                        });
                        // The m rows use AddMonths, which clamps to the month end. Run on 31
                        // March, m1 lands on the last day of February.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "m1",
                            Name = string.Empty,
                            Date = DateTime.Now.AddMonths(-1)
                        });
                        // m2 is two months back, with the same month-end clamping.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "m2",
                            Name = string.Empty,
                            Date = DateTime.Now.AddMonths(-2)
                        });
                        // The q rows go back 3, 6 and 9 months, with the same month-end clamping.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "q1",
                            Name = string.Empty,
                            Date = DateTime.Now.AddMonths(-3)
                        });
                        // q2 is six months back.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "q2",
                            Name = string.Empty,
                            Date = DateTime.Now.AddMonths(-6)
                        });
                        // q3 is nine months back.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "q3",
                            Name = string.Empty,
                            Date = DateTime.Now.AddMonths(-9)
                        });
                        // The y rows go back one to four years. AddYears from 29 February lands on
                        // 28 February when the target year is not a leap year.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "y1",
                            Name = string.Empty,
                            Date = DateTime.Now.AddYears(-1)
                        });
                        // y2 is two years back.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "y2",
                            Name = string.Empty,
                            Date = DateTime.Now.AddYears(-2)
                        });
                        // y3 is three years back.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "y3",
                            Name = string.Empty,
                            Date = DateTime.Now.AddYears(-3)
                        });
                        // y4 is four years back, the last of the thirteen rows.
                        oSession.Save(new Base_Settings(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            Param = "y4",
                            Name = string.Empty,
                            Date = DateTime.Now.AddYears(-4)
                        });
                    }
					// The next four rows are looked up by Name one at a time, so each is added on
					// any run where it is missing, even when the Param-keyed rows above already
					// exist. Their Param is a single space rather than an empty string.
					if (oSession.FindObject<Base_Settings>(new BinaryOperator("Name", "License RMI")) == null)
					{
						// Date starts one month before the run, the same offset as m1.
						oSession.Save(new Base_Settings(oSession)
						{
							g_id = Guid.NewGuid().ToString(),
							Param = " ",
							Name = "License RMI",
							Date = DateTime.Now.AddMonths(-1)
						});
					}
					// The same lookup-by-Name pattern, with the same one-month-back Date.
					if (oSession.FindObject<Base_Settings>(new BinaryOperator("Name", "License Arenda")) == null)
					{
						oSession.Save(new Base_Settings(oSession)
						{
							g_id = Guid.NewGuid().ToString(),
							Param = " ",
							Name = "License Arenda",
							Date = DateTime.Now.AddMonths(-1)
						});
					}
					// The same pattern again for the third named row.
					if (oSession.FindObject<Base_Settings>(new BinaryOperator("Name", "License ZUMO")) == null)
					{
						oSession.Save(new Base_Settings(oSession)
						{
							g_id = Guid.NewGuid().ToString(),
							Param = " ",
							Name = "License ZUMO",
							Date = DateTime.Now.AddMonths(-1)
						});
					}
					// This row sets no Date, so its Date keeps whatever default Base_Settings
					// gives it.
					if (oSession.FindObject<Base_Settings>(new BinaryOperator("Name", "INN")) == null)
					{
						oSession.Save(new Base_Settings(oSession)
						{
							g_id = Guid.NewGuid().ToString(),
							Param = " ",
							Name = "INN"
						});
					}

					// File types are seeded once, for an empty table. Extension is stored in lower
					// case without a leading dot. ImageIndex groups related formats, so doc and
					// docx share 1, and xls and xlsx share 2.
					if (oSession.FindObject<set_FileType>(null) == null) {
                        oSession.Save(new set_FileType(oSession) { Extension = "doc", Name = "Документ MS Word", ImageIndex = 1 });
                        oSession.Save(new set_FileType(oSession) { Extension = "docx", Name = "Документ MS Word 2007", ImageIndex = 1 });
                        oSession.Save(new set_FileType(oSession) { Extension = "xls", Name = "Документ MS Excel", ImageIndex = 2 });
                        oSession.Save(new set_FileType(oSession) { Extension = "xlsx", Name = "Документ MS Excel 2007", ImageIndex = 2 });
                        oSession.Save(new set_FileType(oSession) { Extension = "pdf", Name = "Документ PDF", ImageIndex = 3 });
                        oSession.Save(new set_FileType(oSession) { Extension = "txt", Name = "Документ TXT", ImageIndex = 4 });
                        oSession.Save(new set_FileType(oSession) { Extension = "jpg", Name = "Документ JPG", ImageIndex = 5 });
                    }
                    // Two report types, both visible, are tagged with enTypeReport.ImuNedvij and
                    // ImuDvij and ordered by Index 1 and 2.
                    if(oSession.FindObject<set_TypeReport>(null) == null) {
                        oSession.Save(new set_TypeReport(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            fl_visible = true,
                            Name = "Список недвижимого имущества",
                            Index = 1,
                            EnumTypeReport = (int)enTypeReport.ImuNedvij
                        });
                        oSession.Save(new set_TypeReport(oSession) {
                            g_id = Guid.NewGuid().ToString(),
                            fl_visible = true,
                            Name = "Список движимого имущества",
                            Index = 2,
                            EnumTypeReport = (int)enTypeReport.ImuDvij
                        });
                    }
                    //настройки ЗУМО
                    if(oSession.FindObject<set_SprZumo>(new BinaryOperator("type", "status")) == null) {
                        // set_SprZumo lists share one table and are told apart by the string in
                        // type, each list with its own guard. These rows set lowercase guid, name
                        // and type properties, not the g_id and Name used elsewhere.
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Учтенный", type = "status" });
                        // Every status row repeats type "status" exactly, because the guard above
                        // matches that string.
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Ранее учтенный", type = "status" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Временный", type = "status" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Архивный", type = "status" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Аннулированный", type = "status" });
                    }
                    // The 'razr' list gets twelve entries, created only when no row has that type.
                    if(oSession.FindObject<set_SprZumo>(new BinaryOperator("type", "razr")) == null) {
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Сельскохозяйственное использование", type = "razr" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Жилая застройка", type = "razr" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Общественное использование объектов капитального строительства", type = "razr" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Предпринимательство", type = "razr" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Отдых (рекреация)", type = "razr" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Производственная деятельность", type = "razr" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Транспорт", type = "razr" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Обеспечение обороны и безопасности", type = "razr" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Деятельность по особой охране и изучению природы", type = "razr" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Лесная", type = "razr" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Водные объекты", type = "razr" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Общее пользование территории", type = "razr" });
                    }
                    // The 'form' list gets three ownership forms, created only when no row has
                    // that type.
                    if(oSession.FindObject<set_SprZumo>(new BinaryOperator("type", "form")) == null) {
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Частная собственность", type = "form" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Государственная собственность", type = "form" });
                        oSession.Save(new set_SprZumo(oSession) { guid = Guid.NewGuid().ToString(), name = "Муниципальная собственность", type = "form" });
                    }
                    //SynchForm
                    if(oSession.FindObject<set_SynchronizationFields>(new BinaryOperator("Group", "ImuNedvij")) == null) {
                        // Synchronization field lists are grouped by the string Group. The two
                        // group names match the text of the enTypeReport members used above but
                        // are stored as plain strings. FieldName is plain text, so nothing checks
                        // it against a class when compiling. Every row starts with fl_sel true.
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "Name", FieldCaption = "Краткое Наименование", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "FullName", FieldCaption = "Полное Наименование", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "Comment", FieldCaption = "Комментарий", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "Obremenenie", FieldCaption = "Обременение", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "CenaKadastr", FieldCaption = "Кадастровая стоимость", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "CenaBalans", FieldCaption = "Балансовая стоимость", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "CenaOstat", FieldCaption = "Остаточная стоимость", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "PodRazdelImu", FieldCaption = "Подраздел имущества", fl_sel = true });
                        // Adres gets the caption 'Полный адрес' in this group. The movable list
                        // below captions the same field differently.
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "Adres", FieldCaption = "Полный адрес", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "InventNumber", FieldCaption = "Инвентарный номер", fl_sel = true });
                        // KadastrNumber appears only in this real-estate group.
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "KadastrNumber", FieldCaption = "Кадастровый номер", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "DateVvoda", FieldCaption = "Дата ввода в эксплуатацию", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "SrokIspolz", FieldCaption = "Срок службы", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "DateIspolz", FieldCaption = "Дата окончания срока службы", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "MOL", FieldCaption = "МОЛ ( материально ответственное лицо )", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "Podrazdelenie", FieldCaption = "Подразделение ( Место хранение и КБК )", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "DocumentsImuIn", FieldCaption = "Документ поступления", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "DocumentsImuOut", FieldCaption = "Документ выбытия", fl_sel = true });
                        // This is the last of nineteen real-estate rows; DateIzgotov is captioned
                        // here as a build date.
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuNedvij", FieldName = "DateIzgotov", FieldCaption = "Дата постройки", fl_sel = true });
                    }
                    // The movable list repeats most real-estate fields, lacks KadastrNumber, and
                    // adds Kolvo, Marka and Pasport, for twenty-one rows. Adres and DateIzgotov
                    // get different captions.
                    if(oSession.FindObject<set_SynchronizationFields>(new BinaryOperator("Group", "ImuDvij")) == null) {
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "Name", FieldCaption = "Краткое Наименование", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "FullName", FieldCaption = "Полное Наименование", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "Comment", FieldCaption = "Комментарий", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "Obremenenie", FieldCaption = "Обременение", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "CenaKadastr", FieldCaption = "Кадастровая стоимость", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "CenaBalans", FieldCaption = "Балансовая стоимость", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "CenaOstat", FieldCaption = "Остаточная стоимость", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "PodRazdelImu", FieldCaption = "Подраздел имущества", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "Adres", FieldCaption = "Адрес местонахождения", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "InventNumber", FieldCaption = "Инвентарный номер", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "DateVvoda", FieldCaption = "Дата ввода в экплуатацию", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "SrokIspolz", FieldCaption = "Срок службы", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "DateIspolz", FieldCaption = "Дата окончания срока службы", fl_sel = true });
                        // Kolvo sits only in the movable group, between the service-life dates and
                        // MOL.
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "Kolvo", FieldCaption = "Количество", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "MOL", FieldCaption = "МОЛ ( материально ответственное лицо )", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "Podrazdelenie", FieldCaption = "Подразделение ( Место хранение и КБК )", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "DocumentsImuIn", FieldCaption = "Документ поступления", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "DocumentsImuOut", FieldCaption = "Документ выбытия", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "DateIzgotov", FieldCaption = "Дата изготовления", fl_sel = true });
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "Marka", FieldCaption = "Марка", fl_sel = true });
                        // This is the last movable row; Marka and Pasport exist only in this
                        // group.
                        oSession.Save(new set_SynchronizationFields(oSession) { Group = "ImuDvij", FieldName = "Pasport", FieldCaption = "Паспорт", fl_sel = true });
                    }
                    // This cleanup has no guard and runs on every call. All kontragents are loaded
                    // into memory so that the collection can serve as the value list of the
                    // InOperator below.
                    XPCollection<set_Kontragent> orgs = new XPCollection<set_Kontragent>(oSession);
                    // Selects property records whose Balansoderjatel is not one of the loaded
                    // kontragents, that is, a value that matches none of those rows.
                    XPCollection<set_Imu> imus = new XPCollection<set_Imu>(oSession, new NotOperator(new InOperator("Balansoderjatel", orgs)));
                    // Matching values are cleared to null rather than the records being deleted.
                    foreach(set_Imu imu in imus)
                        imu.Balansoderjatel = null;
                    // Saving the collection writes all the cleared records in one call.
                    oSession.Save(imus);
                    // An initial history is built only when the history table is empty: one row
                    // per property record, capturing the current CenaBalans under fieldname
                    // 'CenaBalans'.
                    if(oSession.FindObject<set_ImuHistory>(null) == null) {
                        foreach(set_Imu imu in new XPCollection<set_Imu>(oSession)) {
                            // user is whatever SOLRILIAGlobal.oApp.User holds at this moment, and
                            // date is converted from DateReestrIn. If a value cannot be converted,
                            // the exception ends every step that follows. imu is fetched again by
                            // Oid from this same session rather than taken from the loop variable.
                            oSession.Save(new set_ImuHistory(oSession) {
                                user = SOLRILIAGlobal.oApp.User,
                                date = Convert.ToDateTime(imu.DateReestrIn),
                                imu = oSession.GetObjectByKey<set_Imu>(imu.Oid),
                                fieldname = "CenaBalans",
                                caption = imu.CenaBalans
                            });
                        }
                    }
                    // The settings and template helpers receive this same session, so their work
                    // has to finish before the Disconnect below.
                    cls_PrintSettings.FirstFillSettingTables(oSession);
                    cls_BaseSpr.FirstFillSprShablonTables(oSession);

                    // Disconnect closes the connection before the using block disposes the
                    // session.
                    oSession.Disconnect();
                }
                // Regions live in a separate local store reached through Get_SessionLocal. This
                // session serves only to test whether that table is empty.
                using(Session LocalSession = SOLRILIAGlobal.oXpo.Get_SessionLocal("")) {
                    if(LocalSession.FindObject<set_Regions>(null) == null) {
                        // cls_Kladr is created without any session, so GetRegionTable reaches its
                        // storage by its own means.
                        cls_Kladr cls = new cls_Kladr();
                        cls.GetRegionTable();
                    }
                    // The local connection is closed before disposal, as with the data session.
                    LocalSession.Disconnect();
                }
            } catch(Exception ex) {
                // Any failure from the schema update through region loading lands here. Steps
                // after the failing one do not run, and rows already saved stay saved, since no
                // transaction wraps them.
                XtraMessageBox.Show(ex.Message, " Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The log entry joins the message and the stack trace with a line break and fixed
                // indentation, so the trace follows on its own line.
                SOLRILIAGlobal._logger.Debug(ex.Message + "\r\n                         " + ex.StackTrace);
            }
        }
    }
}
