using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

namespace ActiveScreen
{
    internal static class Program
    {
        private static bool restarting;

        [STAThread]
        static void Main()
        {
            System.Threading.Mutex m = new System.Threading.Mutex(false, "ActiveScreen");
            bool bol = false;
            try
            {
                try
                {
                    bol = m.WaitOne(0, false);
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // An abandoned mutex still belongs to this thread after the exception, so it
                    // counts as acquired and must be released in finally.
                    bol = true;
                }

                if (!bol)
                {
                    MessageBox.Show("アクティブスクリーンは既に起動しています。");
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                MainForm frm = new MainForm();
                Application.Run(frm);
            }
            finally
            {
                if (bol)
                {
                    m.ReleaseMutex();
                }

                m.Close();
            }
            if (restarting)
            {
                // Starts the new copy only after the mutex was released and closed above, so the
                // new process can acquire it instead of seeing a running instance.
                Process.Start(Application.ExecutablePath);
            }
        }

        public static void RestartApplication()
        {
            // Read by Main after Run returns.
            restarting = true;
            Application.Exit();
        }
    }
}
