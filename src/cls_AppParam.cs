/*
 * Plain holder of application settings: folder paths, a logging flag, service address strings, two
 * budget classification codes and a rounding switch. It has no logic, so values stay null or false
 * until set.
 */
namespace DalvoTia
{
    public class cls_AppParam
    {
        public string TmpDir { get; set; }
        public string OutDir { get; set; }
        public string TemplatesDir { get; set; }
        public bool FlLoging { get; set; }
        public string Service_to_Updates { get; set; }
        public string Service_URL_Mess { get; set; }
        public string Service_Xpo_Sync { get; set; }
        public string Service_GetLicense { get; set; }
        public string BudgetClassificationCodeAccrual { get; set; }
        public string BudgetClassificationCodePayment { get; set; }
        public bool RoundingPenalties { get; set; }
    }
}
