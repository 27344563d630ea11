// Plain stand-in of DevExpress WinForms (see README): look-and-feel, menu and drawing namespaces (no skinning).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>Оформление элемента; стиль не применяется (заменитель).</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>Меню, которое кнопка (DropDownButton) открывает под собой.</summary>
    public interface IDXDropDownControl
    {
        void Show(Control control, Point position);
    }
}
