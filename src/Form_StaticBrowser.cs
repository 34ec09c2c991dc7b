/*
 * Shows the given HTML text in a browser control, with the title holding the file name without its
 * folder, for example brief.pdf.
 */
using System.IO;
using System.Windows.Forms;

namespace ValdeRel
{
    public partial class Form_StaticBrowser : Form
    {
        public Form_StaticBrowser(string FileName, string content)
        {
            InitializeComponent();
            Text = "Synorio - " + Path.GetFileName(FileName);
            WebBrowser_Options.DocumentText = content;
        }
    }
}
