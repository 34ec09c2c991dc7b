namespace ValdeRel
{
    partial class Form_Login
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Login));
            this.Panel_Header = new System.Windows.Forms.Panel();
            this.Label_Title = new System.Windows.Forms.Label();
            this.Button_Close = new System.Windows.Forms.Button();
            this.Label_Intro = new System.Windows.Forms.Label();
            this.Label_Token = new System.Windows.Forms.Label();
            this.Label_Credentials = new System.Windows.Forms.Label();
            this.PictureBox_SeperateLine = new System.Windows.Forms.PictureBox();
            this.TableLayoutPanel_Token = new System.Windows.Forms.TableLayoutPanel();
            this.PictureBox_Token = new System.Windows.Forms.PictureBox();
            this.Label_TokenValue = new System.Windows.Forms.Label();
            this.TableLayoutPanel_UserName = new System.Windows.Forms.TableLayoutPanel();
            this.PictureBox_UserName = new System.Windows.Forms.PictureBox();
            this.TextBox_UserName = new System.Windows.Forms.TextBox();
            this.TableLayoutPanel_Password = new System.Windows.Forms.TableLayoutPanel();
            this.PictureBox_Password = new System.Windows.Forms.PictureBox();
            this.TextBox_Password = new System.Windows.Forms.TextBox();
            this.Button_Login = new System.Windows.Forms.Button();
            this.NotifyIcon_Synorio = new System.Windows.Forms.NotifyIcon(this.components);
            this.Panel_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_SeperateLine)).BeginInit();
            this.TableLayoutPanel_Token.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Token)).BeginInit();
            this.TableLayoutPanel_UserName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_UserName)).BeginInit();
            this.TableLayoutPanel_Password.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Password)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Header
            // 
            this.Panel_Header.BackColor = System.Drawing.Color.FromArgb(15, 140, 178);
            this.Panel_Header.Controls.Add(this.Label_Title);
            this.Panel_Header.Controls.Add(this.Button_Close);
            this.Panel_Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Header.Location = new System.Drawing.Point(0, 0);
            this.Panel_Header.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_Header.MaximumSize = new System.Drawing.Size(1015, 43);
            this.Panel_Header.MinimumSize = new System.Drawing.Size(1015, 43);
            this.Panel_Header.Name = "Panel_Header";
            this.Panel_Header.Size = new System.Drawing.Size(1015, 43);
            this.Panel_Header.TabIndex = 0;
            this.Panel_Header.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_Header_MouseDown);
            // 
            // Label_Title
            // 
            this.Label_Title.AutoSize = true;
            this.Label_Title.BackColor = System.Drawing.Color.Transparent;
            this.Label_Title.Font = new System.Drawing.Font("Roboto", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Title.ForeColor = System.Drawing.Color.White;
            this.Label_Title.Location = new System.Drawing.Point(444, 7);
            this.Label_Title.Name = "Label_Title";
            this.Label_Title.Size = new System.Drawing.Size(133, 29);
            this.Label_Title.TabIndex = 0;
            this.Label_Title.Text = "Synorio";
            // 
            // Button_Close
            // 
            this.Button_Close.BackColor = System.Drawing.Color.Red;
            this.Button_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.Button_Close.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.Button_Close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.Button_Close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.Button_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Close.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Close.ForeColor = System.Drawing.Color.White;
            this.Button_Close.Location = new System.Drawing.Point(972, 0);
            this.Button_Close.Margin = new System.Windows.Forms.Padding(0);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(43, 43);
            this.Button_Close.TabIndex = 5;
            this.Button_Close.Text = "X";
            this.Button_Close.UseVisualStyleBackColor = false;
            this.Button_Close.Click += new System.EventHandler(this.Button_Close_Click);
            // 
            // Label_Intro
            // 
            this.Label_Intro.AutoSize = true;
            this.Label_Intro.BackColor = System.Drawing.Color.Transparent;
            this.Label_Intro.Font = new System.Drawing.Font("Roboto", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Intro.ForeColor = System.Drawing.Color.FromArgb(15, 140, 178);
            this.Label_Intro.Location = new System.Drawing.Point(320, 51);
            this.Label_Intro.Name = "Label_Intro";
            this.Label_Intro.Size = new System.Drawing.Size(388, 20);
            this.Label_Intro.TabIndex = 0;
            this.Label_Intro.Text = "Bitte wählen Sie Ihre Authentifizierungsmethode";
            // 
            // Label_Token
            // 
            this.Label_Token.AutoSize = true;
            this.Label_Token.Font = new System.Drawing.Font("Roboto", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Token.ForeColor = System.Drawing.Color.FromArgb(15, 140, 178);
            this.Label_Token.Location = new System.Drawing.Point(75, 92);
            this.Label_Token.Name = "Label_Token";
            this.Label_Token.Size = new System.Drawing.Size(135, 20);
            this.Label_Token.TabIndex = 0;
            this.Label_Token.Text = "Login über Datei";
            // 
            // Label_Credentials
            // 
            this.Label_Credentials.AutoSize = true;
            this.Label_Credentials.Font = new System.Drawing.Font("Roboto", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Credentials.ForeColor = System.Drawing.Color.FromArgb(15, 140, 178);
            this.Label_Credentials.Location = new System.Drawing.Point(571, 92);
            this.Label_Credentials.Name = "Label_Credentials";
            this.Label_Credentials.Size = new System.Drawing.Size(319, 20);
            this.Label_Credentials.TabIndex = 0;
            this.Label_Credentials.Text = "Login über Benutzername und Passwort";
            // 
            // PictureBox_SeperateLine
            // 
            this.PictureBox_SeperateLine.BackColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.PictureBox_SeperateLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBox_SeperateLine.Location = new System.Drawing.Point(507, 92);
            this.PictureBox_SeperateLine.Margin = new System.Windows.Forms.Padding(0);
            this.PictureBox_SeperateLine.Name = "PictureBox_SeperateLine";
            this.PictureBox_SeperateLine.Size = new System.Drawing.Size(2, 239);
            this.PictureBox_SeperateLine.TabIndex = 4;
            this.PictureBox_SeperateLine.TabStop = false;
            // 
            // TableLayoutPanel_Token
            // 
            this.TableLayoutPanel_Token.BackColor = System.Drawing.Color.White;
            this.TableLayoutPanel_Token.ColumnCount = 2;
            this.TableLayoutPanel_Token.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.TableLayoutPanel_Token.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableLayoutPanel_Token.Controls.Add(this.PictureBox_Token, 1, 0);
            this.TableLayoutPanel_Token.Controls.Add(this.Label_TokenValue, 0, 0);
            this.TableLayoutPanel_Token.Location = new System.Drawing.Point(75, 134);
            this.TableLayoutPanel_Token.Name = "TableLayoutPanel_Token";
            this.TableLayoutPanel_Token.RowCount = 1;
            this.TableLayoutPanel_Token.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel_Token.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.TableLayoutPanel_Token.Size = new System.Drawing.Size(305, 48);
            this.TableLayoutPanel_Token.TabIndex = 1;
            this.TableLayoutPanel_Token.Click += new System.EventHandler(this.TableLayoutPanel_Token_Click);
            this.TableLayoutPanel_Token.Paint += new System.Windows.Forms.PaintEventHandler(this.TableLayoutPanel_Token_Paint);
            // 
            // PictureBox_Token
            // 
            this.PictureBox_Token.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PictureBox_Token.BackgroundImage = global::ValdeRel.Properties.Resources.plus;
            this.PictureBox_Token.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBox_Token.Location = new System.Drawing.Point(247, 3);
            this.PictureBox_Token.Name = "PictureBox_Token";
            this.PictureBox_Token.Size = new System.Drawing.Size(42, 42);
            this.PictureBox_Token.TabIndex = 6;
            this.PictureBox_Token.TabStop = false;
            this.PictureBox_Token.Click += new System.EventHandler(this.PictureBox_Token_Click);
            // 
            // Label_TokenValue
            // 
            this.Label_TokenValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Label_TokenValue.AutoSize = true;
            this.Label_TokenValue.Font = new System.Drawing.Font("Roboto", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_TokenValue.ForeColor = System.Drawing.Color.FromArgb(59, 62, 81);
            this.Label_TokenValue.Location = new System.Drawing.Point(12, 14);
            this.Label_TokenValue.Margin = new System.Windows.Forms.Padding(12, 3, 6, 3);
            this.Label_TokenValue.Name = "Label_TokenValue";
            this.Label_TokenValue.Size = new System.Drawing.Size(226, 20);
            this.Label_TokenValue.TabIndex = 1;
            this.Label_TokenValue.Text = "DATEI AUSWÄHLEN";
            this.Label_TokenValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_TokenValue.Click += new System.EventHandler(this.Label_TokenValue_Click);
            // 
            // TableLayoutPanel_UserName
            // 
            this.TableLayoutPanel_UserName.BackColor = System.Drawing.Color.White;
            this.TableLayoutPanel_UserName.ColumnCount = 2;
            this.TableLayoutPanel_UserName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.TableLayoutPanel_UserName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableLayoutPanel_UserName.Controls.Add(this.PictureBox_UserName, 1, 0);
            this.TableLayoutPanel_UserName.Controls.Add(this.TextBox_UserName, 0, 0);
            this.TableLayoutPanel_UserName.Location = new System.Drawing.Point(571, 134);
            this.TableLayoutPanel_UserName.Name = "TableLayoutPanel_UserName";
            this.TableLayoutPanel_UserName.RowCount = 1;
            this.TableLayoutPanel_UserName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel_UserName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.TableLayoutPanel_UserName.Size = new System.Drawing.Size(305, 48);
            this.TableLayoutPanel_UserName.TabIndex = 2;
            this.TableLayoutPanel_UserName.Paint += new System.Windows.Forms.PaintEventHandler(this.TableLayoutPanel_UserName_Paint);
            // 
            // PictureBox_UserName
            // 
            this.PictureBox_UserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PictureBox_UserName.BackgroundImage = global::ValdeRel.Properties.Resources.user;
            this.PictureBox_UserName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBox_UserName.Location = new System.Drawing.Point(247, 3);
            this.PictureBox_UserName.Name = "PictureBox_UserName";
            this.PictureBox_UserName.Size = new System.Drawing.Size(42, 42);
            this.PictureBox_UserName.TabIndex = 6;
            this.PictureBox_UserName.TabStop = false;
            // 
            // TextBox_UserName
            // 
            this.TextBox_UserName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBox_UserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox_UserName.Font = new System.Drawing.Font("Roboto", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBox_UserName.ForeColor = System.Drawing.Color.FromArgb(59, 62, 81);
            this.TextBox_UserName.Location = new System.Drawing.Point(12, 13);
            this.TextBox_UserName.Margin = new System.Windows.Forms.Padding(12, 3, 6, 3);
            this.TextBox_UserName.Name = "TextBox_UserName";
            this.TextBox_UserName.Size = new System.Drawing.Size(226, 21);
            this.TextBox_UserName.TabIndex = 2;
            this.TextBox_UserName.Text = "Benutzername o. E-Mail";
            this.TextBox_UserName.Enter += new System.EventHandler(this.TextBox_UserName_Enter);
            this.TextBox_UserName.Leave += new System.EventHandler(this.TextBox_UserName_Leave);
            // 
            // TableLayoutPanel_Password
            // 
            this.TableLayoutPanel_Password.BackColor = System.Drawing.Color.White;
            this.TableLayoutPanel_Password.ColumnCount = 2;
            this.TableLayoutPanel_Password.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.TableLayoutPanel_Password.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableLayoutPanel_Password.Controls.Add(this.PictureBox_Password, 1, 0);
            this.TableLayoutPanel_Password.Controls.Add(this.TextBox_Password, 0, 0);
            this.TableLayoutPanel_Password.Location = new System.Drawing.Point(571, 203);
            this.TableLayoutPanel_Password.Name = "TableLayoutPanel_Password";
            this.TableLayoutPanel_Password.RowCount = 1;
            this.TableLayoutPanel_Password.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel_Password.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.TableLayoutPanel_Password.Size = new System.Drawing.Size(305, 48);
            this.TableLayoutPanel_Password.TabIndex = 3;
            this.TableLayoutPanel_Password.Paint += new System.Windows.Forms.PaintEventHandler(this.TableLayoutPanel_Password_Paint);
            // 
            // PictureBox_Password
            // 
            this.PictureBox_Password.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PictureBox_Password.BackgroundImage = global::ValdeRel.Properties.Resources.password;
            this.PictureBox_Password.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBox_Password.Location = new System.Drawing.Point(247, 3);
            this.PictureBox_Password.Name = "PictureBox_Password";
            this.PictureBox_Password.Size = new System.Drawing.Size(42, 42);
            this.PictureBox_Password.TabIndex = 6;
            this.PictureBox_Password.TabStop = false;
            // 
            // TextBox_Password
            // 
            this.TextBox_Password.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBox_Password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox_Password.Font = new System.Drawing.Font("Roboto", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBox_Password.ForeColor = System.Drawing.Color.FromArgb(59, 62, 81);
            this.TextBox_Password.Location = new System.Drawing.Point(12, 13);
            this.TextBox_Password.Margin = new System.Windows.Forms.Padding(12, 3, 6, 3);
            this.TextBox_Password.Name = "TextBox_Password";
            this.TextBox_Password.Size = new System.Drawing.Size(226, 21);
            this.TextBox_Password.TabIndex = 3;
            this.TextBox_Password.Text = "Passwort";
            this.TextBox_Password.Enter += new System.EventHandler(this.TextBox_Password_Enter);
            this.TextBox_Password.Leave += new System.EventHandler(this.TextBox_Password_Leave);
            // 
            // Button_Login
            // 
            this.Button_Login.BackColor = System.Drawing.Color.FromArgb(15, 140, 178);
            this.Button_Login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Login.Font = new System.Drawing.Font("Roboto", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Login.ForeColor = System.Drawing.Color.White;
            this.Button_Login.Location = new System.Drawing.Point(764, 272);
            this.Button_Login.Name = "Button_Login";
            this.Button_Login.Size = new System.Drawing.Size(113, 48);
            this.Button_Login.TabIndex = 4;
            this.Button_Login.Text = "Login";
            this.Button_Login.UseVisualStyleBackColor = false;
            this.Button_Login.Click += new System.EventHandler(this.Button_Login_Click);
            // 
            // NotifyIcon_Synorio
            // 
            this.NotifyIcon_Synorio.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.NotifyIcon_Synorio.BalloonTipText = "Listening to Synorio Printer Queue";
            this.NotifyIcon_Synorio.BalloonTipTitle = "Synorio";
            this.NotifyIcon_Synorio.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyIcon_Synorio.Icon")));
            this.NotifyIcon_Synorio.Text = "ValdeRel Handler";
            this.NotifyIcon_Synorio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_Synorio_MouseClick);
            // 
            // Form_Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(238, 245, 249);
            this.ClientSize = new System.Drawing.Size(1015, 331);
            this.Controls.Add(this.Button_Login);
            this.Controls.Add(this.TableLayoutPanel_Password);
            this.Controls.Add(this.TableLayoutPanel_UserName);
            this.Controls.Add(this.TableLayoutPanel_Token);
            this.Controls.Add(this.PictureBox_SeperateLine);
            this.Controls.Add(this.Label_Credentials);
            this.Controls.Add(this.Label_Token);
            this.Controls.Add(this.Label_Intro);
            this.Controls.Add(this.Panel_Header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1015, 331);
            this.MinimumSize = new System.Drawing.Size(1015, 331);
            this.Name = "Form_Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Login_Load);
            this.Shown += new System.EventHandler(this.Form_Login_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Login_MouseDown);
            this.Panel_Header.ResumeLayout(false);
            this.Panel_Header.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_SeperateLine)).EndInit();
            this.TableLayoutPanel_Token.ResumeLayout(false);
            this.TableLayoutPanel_Token.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Token)).EndInit();
            this.TableLayoutPanel_UserName.ResumeLayout(false);
            this.TableLayoutPanel_UserName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_UserName)).EndInit();
            this.TableLayoutPanel_Password.ResumeLayout(false);
            this.TableLayoutPanel_Password.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Password)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel Panel_Header;
        private System.Windows.Forms.Button Button_Close;
        private System.Windows.Forms.Label Label_Title;
        private System.Windows.Forms.Label Label_Intro;
        private System.Windows.Forms.Label Label_Token;
        private System.Windows.Forms.Label Label_Credentials;
        private System.Windows.Forms.PictureBox PictureBox_SeperateLine;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel_Token;
        private System.Windows.Forms.PictureBox PictureBox_Token;
        private System.Windows.Forms.Label Label_TokenValue;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel_UserName;
        private System.Windows.Forms.PictureBox PictureBox_UserName;
        private System.Windows.Forms.TextBox TextBox_UserName;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel_Password;
        private System.Windows.Forms.PictureBox PictureBox_Password;
        private System.Windows.Forms.TextBox TextBox_Password;
        private System.Windows.Forms.Button Button_Login;
        private System.Windows.Forms.NotifyIcon NotifyIcon_Synorio;
    }
}
