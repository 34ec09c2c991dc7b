namespace ValdeRel
{
    partial class Form_Home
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
            this.Label_Intro = new System.Windows.Forms.Label();
            this.Label_UserName = new System.Windows.Forms.Label();
            this.Button_Logout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label_Intro
            // 
            this.Label_Intro.AutoSize = true;
            this.Label_Intro.Font = new System.Drawing.Font("Roboto", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Intro.ForeColor = System.Drawing.Color.FromArgb(15, 140, 178);
            this.Label_Intro.Location = new System.Drawing.Point(24, 24);
            this.Label_Intro.Name = "Label_Intro";
            this.Label_Intro.TabIndex = 0;
            this.Label_Intro.Text = "Angemeldet als";
            // 
            // Label_UserName
            // 
            this.Label_UserName.AutoSize = true;
            this.Label_UserName.Font = new System.Drawing.Font("Roboto", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_UserName.ForeColor = System.Drawing.Color.FromArgb(59, 62, 81);
            this.Label_UserName.Location = new System.Drawing.Point(24, 52);
            this.Label_UserName.Name = "Label_UserName";
            this.Label_UserName.TabIndex = 1;
            // 
            // Button_Logout
            // 
            this.Button_Logout.BackColor = System.Drawing.Color.FromArgb(15, 140, 178);
            this.Button_Logout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Logout.Font = new System.Drawing.Font("Roboto", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Logout.ForeColor = System.Drawing.Color.White;
            this.Button_Logout.Location = new System.Drawing.Point(263, 110);
            this.Button_Logout.Name = "Button_Logout";
            this.Button_Logout.Size = new System.Drawing.Size(133, 48);
            this.Button_Logout.TabIndex = 2;
            this.Button_Logout.Text = "Abmelden";
            this.Button_Logout.UseVisualStyleBackColor = false;
            this.Button_Logout.Click += new System.EventHandler(this.Button_Logout_Click);
            // 
            // Form_Home
            // 
            this.BackColor = System.Drawing.Color.FromArgb(238, 245, 249);
            this.ClientSize = new System.Drawing.Size(420, 180);
            this.Controls.Add(this.Button_Logout);
            this.Controls.Add(this.Label_UserName);
            this.Controls.Add(this.Label_Intro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Home";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Synorio";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Label_Intro;
        private System.Windows.Forms.Label Label_UserName;
        private System.Windows.Forms.Button Button_Logout;
    }
}
