// Namespaces that formMain.cs and formEdit_Imu.cs import and that hold no type of their own here.
namespace BaseVirtualVisitClassLibrary { }
namespace BaseFormsVirtualClassLibrary { }
namespace DalvoTia.Class.XPO.DBExplorer { }
