/*
 * Dialog showing the caller's text; OK or Enter closes it with DialogResult.OK when shown modally.
 */
using System.Windows.Forms;

namespace ValdeRel
{
    public partial class Dialog_Confirmation : Form
    {
        public Dialog_Confirmation(string info)
        {
            InitializeComponent();
            Label_Info.Text = info;
        }
    }
}
