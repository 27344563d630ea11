// Replacement of the XAF type-info helper: the XPO dictionary listing every persistent class of the program.
using DevExpress.Xpo.Metadata;

namespace DevExpress.ExpressApp.Xpo
{
    public static class XpoTypesInfoHelper
    {
        private static readonly XpoTypeInfoSource _source = new XpoTypeInfoSource();
        public static XpoTypeInfoSource GetXpoTypeInfoSource() { return _source; }
    }

    public class XpoTypeInfoSource
    {
        /// <summary>Словарь со всеми постоянными классами загруженных сборок.</summary>
        public XPDictionary XPDictionary
        {
            get
            {
                var d = DevExpress.Xpo.Metadata.XPDictionary.Default;
                var all = d.Classes;
                return d;
            }
        }
    }
}

namespace DevExpress.Xpo.Helpers { internal static class NamespaceMarker { } }
