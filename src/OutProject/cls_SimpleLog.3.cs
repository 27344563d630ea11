namespace DalvoTia.OutProject
{
    using System;
    using System.Text;
    using System.IO;

    /// <summary>
    /// A minimal error log. It appends entries to a UTF-8 text file and keeps an error flag and the
    /// combined messages until Clear_Error resets them.
    /// </summary>
    internal class cls_SimpleLog
    {
        public bool ErrLogEnable { get; set; }

        protected bool fl_error;
        protected string s_error_message;
        protected string s_path_to_file;

        public cls_SimpleLog()
        {
            cls_init("simple_err.log");
        }

        public cls_SimpleLog(string path_to_file)
        {
            cls_init(path_to_file);
        }

        private void cls_init(string path_to_file)
        {
            ErrLogEnable = true;
            s_error_message = string.Empty;
            s_path_to_file = path_to_file;
        }

        /// <summary>
        /// The flag and message are recorded even when file logging is off. Messages are joined
        /// with no separator. A null exception is logged as "none Exception".
        /// </summary>
        public void do_simple_log(Exception e, string some_text = "")
        {
            fl_error = true;
            s_error_message += (e == null) ? string.Empty : e.Message;
            if (ErrLogEnable)
            {
                File.AppendAllText(s_path_to_file, "[" + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() + "][EX error] ", Encoding.UTF8);

                string s_log_error = (e == null ? "none Exception" : e.ToString()) +
                                     ((some_text == String.Empty) ? string.Empty : Environment.NewLine + "   {TEXT}:\r\n    " + some_text) +
                                                                              Environment.NewLine;
                string s_log_div = string.Empty;
                int i_log_step = 0;

                // The text is appended in pieces of at most 500 characters. A 1200-character
                // entry, for example, is written as 500 + 500 + 200.
                while (s_log_error != string.Empty)
                {
                    i_log_step = (s_log_error.Length > 500) ? 500 : s_log_error.Length;
                    s_log_div = s_log_error.Substring(0, i_log_step);
                    s_log_error = s_log_error.Substring(i_log_step);

                    File.AppendAllText(s_path_to_file, s_log_div, Encoding.UTF8);
                }
            }
        }

        public void Clear_Error()
        {
            fl_error = false;
            s_error_message = string.Empty;
        }

        public bool error_flag()
        {
            return fl_error;
        }

        public string error_message()
        {
            return s_error_message;
        }
    }

}
