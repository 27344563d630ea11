using System;

namespace DalvoTia
{
    /// <summary>
    /// Параметры и общие функции приложения
    /// </summary>
    public class cls_App
    {
    }
}
