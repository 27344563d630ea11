using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DalvoTia
{
    /// <summary>
    /// Параметры приложения, наборы картинок и представления для печати
    /// </summary>
    public partial class cls_App
    {
        /// <summary>
        /// Настройки программы (папки, адреса сервисов)
        /// </summary>
        public cls_AppParam AppParam { get; set; }

        /// <summary>
        /// Наборы картинок форм (пустые заготовки)
        /// </summary>
        public static class ImgCol
        {
            public static ImageCollection imageCollectionCategoryDogovor = new ImageCollection();
            public static ImageCollection imageCollectionCategoryKontragent = new ImageCollection();
            public static ImageCollection imageCollectionFileType = new ImageCollection();
            public static ImageCollection imageCollectionPrintMenu = new ImageCollection();
            public static ImageCollection imageCollectionSprEnumeration = new ImageCollection();
            public static ImageCollection imageCollectionTypeReestr = new ImageCollection();
        }

        /// <summary>
        /// Представление списка договоров (для печати)
        /// </summary>
        public static GridView ViewDogovor;

        /// <summary>
        /// Представление журнала операций (для печати)
        /// </summary>
        public static GridView ViewOperation;
    }
}
