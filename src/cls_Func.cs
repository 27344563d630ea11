using System;
using System.Data;
using System.IO;

namespace DalvoTia
{
    /// <summary>
    /// Строковые функции и функции работы с путями (в стиле функций VFP)
    /// </summary>
    public class cls_Func
    {
        /// <summary>
        /// Часть строки номер n (с 0) между разделителями; за последней частью - пустая строка
        /// </summary>
        public string FindSubstringInString(string str, string delim, int n)
        {
            if (string.IsNullOrEmpty(str)) return string.Empty;
            string[] parts = str.Split(new string[] { delim }, StringSplitOptions.None);
            return (n >= 0 && n < parts.Length) ? parts[n] : string.Empty;
        }

        /// <summary>
        /// Позиция (с 1) вхождения номер n+1 подстроки delim в строке, 0 - нет такого (как AT() в VFP)
        /// </summary>
        public int FindPositionInString(string str, string delim, int n)
        {
            if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(delim)) return 0;
            int pos = -1;
            for (int i = 0; i <= n; i++)
            {
                pos = str.IndexOf(delim, pos + 1, StringComparison.Ordinal);
                if (pos < 0) return 0;
            }
            return pos + 1;
        }

        /// <summary>
        /// Замена подстроки (как STRTRAN() в VFP): начиная с вхождения nStart (с 1), не более nCount замен (-1 - все)
        /// </summary>
        public string func_strtran(string str, string search, string replace, int nStart, int nCount)
        {
            if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(search)) return str;
            if (replace == null) replace = string.Empty;
            int found = 0, done = 0, pos = 0;
            while (nCount < 0 || done < nCount)
            {
                int i = str.IndexOf(search, pos, StringComparison.Ordinal);
                if (i < 0) break;
                found++;
                if (found >= nStart)
                {
                    str = str.Substring(0, i) + replace + str.Substring(i + search.Length);
                    pos = i + replace.Length;
                    done++;
                }
                else pos = i + search.Length;
            }
            return str;
        }

        /// <summary>
        /// Добавить разделитель в конец пути, если его нет (как ADDBS() в VFP)
        /// </summary>
        public string ADDBS(string path)
        {
            if (string.IsNullOrEmpty(path)) return path;
            char c = path[path.Length - 1];
            return (c == '\\' || c == '/') ? path : path + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Имя файла из полного пути (как JUSTFNAME() в VFP)
        /// </summary>
        public string GetFileNameFromFullPath(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath)) return string.Empty;
            return fullPath.Substring(fullPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        /// <summary>
        /// Папка из полного пути без завершающего разделителя (как JUSTPATH() в VFP)
        /// </summary>
        public string GetDirFromFullPath(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath)) return string.Empty;
            int i = fullPath.LastIndexOfAny(new char[] { '\\', '/' });
            return i < 0 ? string.Empty : fullPath.Substring(0, i);
        }

        /// <summary>
        /// Данные таблицы в двумерный массив [строка, колонка]
        /// </summary>
        public object[,] DataTableToArray(DataTable dt)
        {
            object[,] a = new object[dt.Rows.Count, dt.Columns.Count];
            for (int r = 0; r < dt.Rows.Count; r++)
                for (int c = 0; c < dt.Columns.Count; c++)
                    a[r, c] = dt.Rows[r][c];
            return a;
        }
    }
}
