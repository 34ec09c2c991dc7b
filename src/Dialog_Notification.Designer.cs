namespace ValdeRel
{
    partial class Dialog_Notification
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
            this.components = new System.ComponentModel.Container();
            this.Label_Message = new System.Windows.Forms.Label();
            this.Timer_Close = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // Label_Message
            // 
            this.Label_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label_Message.Font = new System.Drawing.Font("Roboto", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Message.ForeColor = System.Drawing.Color.White;
            this.Label_Message.Name = "Label_Message";
            this.Label_Message.Padding = new System.Windows.Forms.Padding(12);
            this.Label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Message.Click += new System.EventHandler(this.Dialog_Notification_Close);
            // 
            // Timer_Close
            // 
            this.Timer_Close.Enabled = true;
            this.Timer_Close.Interval = 4000;
            this.Timer_Close.Tick += new System.EventHandler(this.Dialog_Notification_Close);
            // 
            // Dialog_Notification
            // 
            this.BackColor = System.Drawing.Color.FromArgb(15, 140, 178);
            this.ClientSize = new System.Drawing.Size(380, 90);
            this.Controls.Add(this.Label_Message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Dialog_Notification";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Click += new System.EventHandler(this.Dialog_Notification_Close);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label Label_Message;
        private System.Windows.Forms.Timer Timer_Close;
    }
}
