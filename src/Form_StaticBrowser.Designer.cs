namespace ValdeRel
{
    partial class Form_StaticBrowser
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.WebBrowser_Options = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // WebBrowser_Options
            // 
            this.WebBrowser_Options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebBrowser_Options.Name = "WebBrowser_Options";
            this.WebBrowser_Options.TabIndex = 0;
            // 
            // Form_StaticBrowser
            // 
            this.BackColor = System.Drawing.Color.FromArgb(238, 245, 249);
            this.ClientSize = new System.Drawing.Size(1015, 700);
            this.Controls.Add(this.WebBrowser_Options);
            this.Name = "Form_StaticBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.WebBrowser WebBrowser_Options;
    }
}
