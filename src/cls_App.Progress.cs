namespace DalvoTia
{
    /// <summary>
    /// Индикатор процесса главного окна
    /// </summary>
    public partial class cls_App
    {
        public void Progress_Start(int iBegin, int iEnd)
        {
            Invoke(() => Program._mainForm.Progress_Start(iBegin, iEnd));
        }

        public void Progress_Position(int iValue, bool flCaption = false)
        {
            Invoke(() => Program._mainForm.Progress_Position(iValue, flCaption));
        }

        public void Progress_Stop()
        {
            Invoke(() => Program._mainForm.Progress_Stop());
        }

        // вызов в потоке главного окна (импорт идет в фоновом потоке)
        private static void Invoke(System.Action a)
        {
            Form1 f = Program._mainForm;
            if (f == null || f.IsDisposed) return;
            if (f.InvokeRequired) f.Invoke(a); else a();
        }
    }
}
