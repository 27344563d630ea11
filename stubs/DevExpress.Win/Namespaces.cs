// Plain stand-in of the DevExpress WinForms suite (see README): markers of part-1 namespaces the program only imports (a using needs a type in the namespace).
namespace DevExpress.Utils.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Drawing.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Skins { internal static class NamespaceMarker { } }
namespace DevExpress.XtraLayout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSplashScreen { internal static class NamespaceMarker { } }
namespace DevExpress.XtraWaitForm { internal static class NamespaceMarker { } }
