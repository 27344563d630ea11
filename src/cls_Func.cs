using System;

namespace DalvoTia
{
    /// <summary>
    /// Строковые функции и функции работы с путями (в стиле функций VFP)
    /// </summary>
    public class cls_Func
    {
    }
}
