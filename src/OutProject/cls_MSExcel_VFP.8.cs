namespace DalvoTia.OutProject
{
    using Excel = Microsoft.Office.Interop.Excel;

    internal partial class cls_MSExcel_VFP
    {
    }
}
