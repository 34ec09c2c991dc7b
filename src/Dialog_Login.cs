/*
 * Borderless two-button dialog: the first button gives DialogResult.OK, the second or Escape gives
 * Cancel.
 */
using System.Windows.Forms;

namespace ValdeRel
{
    public partial class Dialog_Login : Form
    {
        public Dialog_Login()
        {
            InitializeComponent();
        }
    }
}
