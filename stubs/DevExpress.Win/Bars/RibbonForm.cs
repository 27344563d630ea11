// Plain stand-in of DevExpress WinForms (see README): the form that holds a ribbon.
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>Форма с лентой: the ribbon becomes the form's main menu strip.</summary>
    public class RibbonForm : XtraForm
    {
        private RibbonControl ribbon;

        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set { ribbon = value; MainMenuStrip = value; }
        }
        public RibbonStatusBar StatusBar { get; set; }
    }
}
