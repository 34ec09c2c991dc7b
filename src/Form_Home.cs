/*
 * Shows the signed-in user name and, while open, uploads queued PDFs. A shared five-second timer
 * fires on a thread-pool thread and passes each PDF in the Queues folder to the login window's
 * CreateOrder. It deletes each file that CreateOrder accepts. The constructor subscribes to the
 * timer and starts it; logout stops and unsubscribes it, deletes the session files and returns to
 * the login window.
 */
using System;
using System.IO;
using System.Timers;
using System.Windows.Forms;

namespace ValdeRel
{
    public partial class Form_Home : Form
    {
        public static System.Timers.Timer SynorioPrinterQueueTimer;
        public static bool StartTimer = false;

        private readonly Form_Login FormLogin;
        /// <summary>
        /// With a system directory of C:\Windows\system32, the root is C:\ and the queue folder
        /// name is added to it.
        /// </summary>
        private readonly string SynorioQueueFolderPath = Path.Combine(Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar), @"Synorio Queues");

        public Form_Home(Form_Login formLogin)
        {
            InitializeComponent();
            FormLogin = formLogin;
            // File.ReadAllText throws when Username.txt is missing, so the session files must
            // exist before construction.
            Label_UserName.Text = File.ReadAllText(Path.Combine(SynorioQueueFolderPath, "Username.txt"));

            if (SynorioPrinterQueueTimer == null)
            {
                SynorioPrinterQueueTimer = new System.Timers.Timer(5000);
            }
            SynorioPrinterQueueTimer.Elapsed += SynorioPrinterQueueTimer_Elapsed;
            StartTimer = true;
            SynorioPrinterQueueTimer.Start();
        }

        private void SynorioPrinterQueueTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped for the whole pass, so the next tick waits until a slow upload ends.
            SynorioPrinterQueueTimer.Stop();

            string QueueFolderPath = Path.Combine(SynorioQueueFolderPath, "Queues");
            if (Directory.Exists(QueueFolderPath))
            {
                foreach (string FileName in Directory.GetFiles(QueueFolderPath, "*.pdf"))
                {
                    // Files that CreateOrder refuses stay queued and are tried again on a later
                    // tick.
                    if (FormLogin.CreateOrder(FileName) == true)
                    {
                        File.Delete(FileName);
                    }
                }
            }

            // StartTimer is false after logout, so a pass already running does not restart the
            // timer.
            if (StartTimer == true)
            {
                SynorioPrinterQueueTimer.Start();
            }
        }

        private void Button_Logout_Click(object sender, EventArgs e)
        {
            SynorioPrinterQueueTimer.Stop();
            SynorioPrinterQueueTimer.Elapsed -= SynorioPrinterQueueTimer_Elapsed;
            StartTimer = false;

            File.Delete(Path.Combine(SynorioQueueFolderPath, "Token.txt"));
            File.Delete(Path.Combine(SynorioQueueFolderPath, "Username.txt"));

            Close();
            FormLogin.Show();
        }
    }
}
