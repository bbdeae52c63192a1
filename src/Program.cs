/*
 * Runs the Windows Forms app as a single instance guarded by a named mutex, and relaunches the
 * executable after the message loop ends if RestartApplication was called. The restart check runs
 * only after the mutex is released and closed, so the new process can acquire it.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace ActiveScreen
{
    internal static class Program
    {
        private static bool restarting;

        [STAThread]
        static void Main()
        {
            System.Threading.Mutex mutex = new System.Threading.Mutex(false, "ActiveScreen");
            bool acquired = false;
            try
            {
                try
                {
                    // A zero timeout tests ownership without blocking.
                    acquired = mutex.WaitOne(0, false);
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // An abandoned mutex still passes ownership to this thread.
                    acquired = true;
                }

                if (!acquired)
                {
                    MessageBox.Show("アクティブスクリーンは既に起動しています。");
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
            finally
            {
                if (acquired)
                {
                    mutex.ReleaseMutex();
                }

                mutex.Close();
            }
            // Set by RestartApplication before Application.Exit ends Run.
            if (restarting)
            {
                Process.Start(Application.ExecutablePath);
            }
        }

        public static void RestartApplication()
        {
            restarting = true;
            Application.Exit();
        }
    }
}
