using System;

namespace DalvoTia
{
    /// <summary>
    /// Функции работы с данными через Xpo: локальные настройки, лицензии, параметры программы
    /// </summary>
    public class cls_FuncXpo
    {
    }
}
