using DevExpress.XtraEditors;

namespace DalvoTia
{
    /// <summary>
    /// Окно карты: адрес страницы публичной кадастровой карты (mode 3 - новая карта, 2 - старая)
    /// и кадастровый номер; сам сайт здесь не открывается
    /// </summary>
    public partial class formBrowse : XtraForm
    {
        public formBrowse(int mode, string url, string kadnum)
        {
            InitializeComponent();
            lblKadNum.Text = "Кадастровый номер: " + kadnum;
            txtUrl.Text = url;
        }
    }
}
