/*
 * Persistent XPO view settings. set_SprShablonView holds sizes, sort fields and the names of key
 * fields. set_SprShablonViewEnumeration holds field names paired with captions.
 * set_SprShablonViewDetail holds one column's caption, width, format, alignment and visibility.
 * The enumeration and detail rows carry a root_g_id string rather than an XPO reference, so no
 * association ties them to a set_SprShablonView, and any match on g_id is by value.
 */
using DevExpress.Xpo;
using System;

namespace DalvoTia
{
    public partial class set_SprShablonView : XPObject
    {
        public string g_id;

        public int Task;

        public int SprVariant;
        public int NumVar;
        public string Soder;
        public string SprText;

        public bool IsFormEnumeration;
        public bool EditButtons;
        
        public string FieldGuid;
        public string FieldDef;
        public string FieldId;
        public string FieldComment;
        public string FieldImage;

        public int SizeW;
        public int SizeH;
        
        /// <summary>
        /// Up to three sort field names are held, each in its own column.
        /// </summary>
        public string SortField1;
        public string SortField2;
        public string SortField3;

        public bool ModifyUsers;
        public bool ModifyDates;

        public set_SprShablonView() { }
        public set_SprShablonView(Session session) : base(session) { }
    }
    public class set_SprShablonViewEnumeration : XPObject
    {
        /// <summary>
        /// root_g_id is a plain string, so XPO enforces no link or cascade for it.
        /// </summary>
        public string root_g_id;
        public string FieldKod;
        public string FieldKodCaption;
        public bool FlKodIsInt32;
        public string FieldKodMaska;
        public string FieldName;
        public string FieldNameCaption;
        public string FieldSoder;
        public string FieldSoderCaption;
        public string FieldItog;
        public string FieldItogCaption;
        public string FieldGroupI1;
        public string FieldGroupI2;
        public string FieldGroupS1;
        public string FieldGroupS2;

        public set_SprShablonViewEnumeration() { }
        public set_SprShablonViewEnumeration(Session session) : base(session) { }
    }
    public class set_SprShablonViewDetail : XPObject
    {
        public string root_g_id;
        public Int32 Index;
        public string Name;
        public string Caption;
        public Int32 Width;
        public bool FixedWidth;
        public string FormatType;
        public string FormatString;
        public Int32 HAlignment;
        public bool Visible;

        public set_SprShablonViewDetail() { }
        public set_SprShablonViewDetail(Session session) : base(session) { }
    }
}
