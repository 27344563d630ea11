/*
 * Holds the program-wide shared objects (XPO access, application parameters, helper functions,
 * logger, connection text) as static fields, created on first use of SOLRILIAGlobal. BVVGlobal
 * exposes the same instances under a second class name.
 */
using System;
using log4net;

namespace DalvoTia
{
    /// <summary>
    /// Обновление дочерних форм главного окна
    /// </summary>
    public delegate void RefreshChildForm();

    /// <summary>
    /// Глобальные объекты программы
    /// </summary>
    internal static class SOLRILIAGlobal
    {
        public static cls_Xpo oXpo = new cls_Xpo();
        public static cls_App oApp = new cls_App();
        public static cls_Func oFunc = new cls_Func();
        public static cls_FuncXpo oFuncXpo = new cls_FuncXpo();
        public static ILog _logger = LogManager.GetLogger("ReestrImu");
        public static string connectionData = string.Empty;
    }
}

/// <summary>
/// Те же глобальные объекты под вторым именем
/// </summary>
internal static class BVVGlobal
{
    /// <summary>
    /// Each property reads the SOLRILIAGlobal field on every access, so a later reassignment is
    /// seen here too; there are no setters, so changes must go through SOLRILIAGlobal.
    /// </summary>
    public static DalvoTia.cls_Xpo oXpo => DalvoTia.SOLRILIAGlobal.oXpo;
    public static DalvoTia.cls_App oApp => DalvoTia.SOLRILIAGlobal.oApp;
    public static DalvoTia.cls_Func oFunc => DalvoTia.SOLRILIAGlobal.oFunc;
    public static DalvoTia.cls_FuncXpo oFuncXpo => DalvoTia.SOLRILIAGlobal.oFuncXpo;
    public static log4net.ILog _logger => DalvoTia.SOLRILIAGlobal._logger;
    public static string connectionData => DalvoTia.SOLRILIAGlobal.connectionData;
}
