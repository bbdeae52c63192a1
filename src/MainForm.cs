/*
 * Shows a window with one button whose click calls Program.RestartApplication.
 */
using System.Windows.Forms;

namespace ActiveScreen
{
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = "アクティブスクリーン";
            Button restart = new Button();
            restart.Text = "再起動";
            restart.AutoSize = true;
            restart.Click += (sender, e) => Program.RestartApplication();
            // With no Location set, the button sits at the form's top-left corner.
            Controls.Add(restart);
        }
    }
}
