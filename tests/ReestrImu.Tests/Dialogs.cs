using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReestrImu.Tests
{
    /// <summary>Answers the modal message boxes and dialogs that the code under test opens.</summary>
    public static class Dialogs
    {
        /// <summary>Runs the action; every modal window it opens is closed with the given answer.
        /// Returns the captions of the windows that were answered.</summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal) continue;
                    seen.Add(f.Text);
                    f.DialogResult = answer;
                    f.Close();
                    break;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }
    }
}
