/*
 * Shows a message in a borderless window that closes when clicked or at the designer timer's first
 * tick after 4000 ms.
 */
using System;
using System.Windows.Forms;

namespace ValdeRel
{
    public partial class Dialog_Notification : Form
    {
        public Dialog_Notification(string message)
        {
            InitializeComponent();
            Label_Message.Text = message;
        }

        private void Dialog_Notification_Close(object sender, EventArgs e)
        {
            Close();
        }
    }
}
