// Plain stand-in of the DevExpress WinForms suite (see README): namespaces the program imports.
namespace DevExpress.Utils { }
namespace DevExpress.XtraGrid { }
namespace DevExpress.XtraGrid.Columns { }
