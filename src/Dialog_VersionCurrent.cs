/*
 * Borderless notice with fixed text; OK or Enter closes it with DialogResult.OK when shown
 * modally.
 */
using System.Windows.Forms;

namespace ValdeRel
{
    public partial class Dialog_VersionCurrent : Form
    {
        public Dialog_VersionCurrent()
        {
            InitializeComponent();
        }
    }
}
