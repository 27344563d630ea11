// Plain stand-in of DevExpress WinForms (see README): look-and-feel, menu and drawing namespaces (no skinning).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.LookAndFeel
{
    /// <summary>Оформление элемента; стиль не применяется (заменитель).</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}

namespace DevExpress.Utils.Menu { internal static class NamespaceMarker { } }
