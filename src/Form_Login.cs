/*
 * Runs a borderless login window that accepts either a token file or a user name and password and
 * checks them against the REST API whose base address comes from the app setting ApiUrl. A
 * successful login writes the bearer token and a display name into two text files in a folder at
 * the root of the system drive, hides this form, turns off its tray icon and opens Form_Home. From
 * Shown on, a background loop receives datagrams on loopback port 24242 that carry either a start
 * marker or a PDF path. For a PDF path it does one of two things: if this form is shown or sitting
 * in the tray, it moves the PDF into a Queues subfolder; otherwise it creates an order, uploads
 * the PDF and opens a browser form. The saved token file is the only link between the login code
 * and the order calls, which re-read it for every request.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace ValdeRel
{
    public partial class Form_Login : Form
    {
        #region DLL Imports
        /// <summary>
        /// Used together with ReleaseCapture in the two MouseDown handlers, so that a press on the
        /// form body or header makes Windows start its own window-move loop for this form, which
        /// has no title bar.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(
            IntPtr hWnd,      // Handle to window
            int Msg,          // Message
            int wParam,       // First message parameter
            int lParam        // Second message parameter
        );

        /// <summary>
        /// Ends any mouse capture held by the clicked control; without this the posted non-client
        /// message would not turn into a drag.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        #endregion

        /// <summary>
        /// Win32 message for a left button press in a window's non-client area.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Hit-test value for the caption area; passed with the message above, it makes the press
        /// act like a click on a title bar.
        /// </summary>
        public const int HT_CAPTION = 0x2;

        #region Constructor
        /// <summary>
        /// Only builds the controls; the listener, the saved-session check and the version check
        /// start in Form_Login_Shown.
        /// </summary>
        public Form_Login()
        {
            InitializeComponent();
        }

        private void Form_Login_Load(object sender, EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Starts the listener before anything else, so datagrams are received even when the form
        /// hides itself a few lines later.
        /// </summary>
        private void Form_Login_Shown(object sender, EventArgs e)
        {
            // ListenToQueue loops until its socket fails, so this pool thread stays busy for the
            // whole session; its UI work goes back through Invoke.
            Task.Run(() => {
                ListenToQueue();
            });

            // Adding a separator and taking the root turns the system directory into its drive
            // root, for example C:\Windows\System32\ becomes C:\; the same expression is repeated
            // wherever this file needs the queue folder.
            string root = Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar);
            string SynorioQueueFolderPath = Path.Combine(root, @"Synorio Queues");
            string TokenFilePath = Path.Combine(SynorioQueueFolderPath, "Token.txt");
            string UserNameFilePath = Path.Combine(SynorioQueueFolderPath, "Username.txt");

            // Only the existence of both files is tested here; a saved token is next used when an
            // order call reads it.
            if (File.Exists(TokenFilePath) && File.Exists(UserNameFilePath))
            {
                // Hidden form plus hidden tray icon is the state that ListenToQueue treats as
                // logged in, so these two lines must stay together with opening Form_Home.
                Hide();
                NotifyIcon_Synorio.Visible = false;

                Form_Home fmH = new Form_Home(this);
                fmH.Show();
            }

            // Runs in every case, including after the hand-off above; the request is synchronous
            // and runs on the UI thread.
            CheckVersion();
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// A left press anywhere on the form background starts a window drag; other buttons are
        /// ignored.
        /// </summary>
        private void Form_Login_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Same drag behaviour as Form_Login_MouseDown, wired to the header strip that covers the
        /// top 43 pixels.
        /// </summary>
        private void Panel_Header_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Draws a one-pixel solid border in the header blue around the panel, because the panel
        /// draws no border of its own; the two handlers below do the same for the other input
        /// panels.
        /// </summary>
        private void TableLayoutPanel_Token_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, TableLayoutPanel_Token.ClientRectangle, Color.FromArgb(255, 15, 140, 178), ButtonBorderStyle.Solid);
        }

        private void TableLayoutPanel_UserName_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, TableLayoutPanel_UserName.ClientRectangle, Color.FromArgb(255, 15, 140, 178), ButtonBorderStyle.Solid);
        }

        private void TableLayoutPanel_Password_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, TableLayoutPanel_Password.ClientRectangle, Color.FromArgb(255, 15, 140, 178), ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// The hint is real text in the box, so it is cleared only when it still matches exactly;
        /// typed text is kept when the box gets focus again.
        /// </summary>
        private void TextBox_UserName_Enter(object sender, EventArgs e)
        {
            if (TextBox_UserName.Text == "Benutzername o. E-Mail")
            {
                TextBox_UserName.Clear();
            }
        }

        /// <summary>
        /// Empty or whitespace-only input brings the hint back; note that Button_Login_Click sends
        /// whatever Text holds, hint included.
        /// </summary>
        private void TextBox_UserName_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(TextBox_UserName.Text))
            {
                TextBox_UserName.Text = "Benutzername o. E-Mail";
            }
        }

        /// <summary>
        /// The mask is switched on at every focus, so typed characters are never shown.
        /// </summary>
        private void TextBox_Password_Enter(object sender, EventArgs e)
        {
            if (TextBox_Password.Text == "Passwort")
            {
                TextBox_Password.Clear();
            }
            TextBox_Password.PasswordChar = '⬤';
        }

        /// <summary>
        /// Clearing the mask is what lets the restored hint read as plain text; when text remains,
        /// the mask stays on.
        /// </summary>
        private void TextBox_Password_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(TextBox_Password.Text))
            {
                TextBox_Password.Text = "Passwort";
                TextBox_Password.PasswordChar = '\0';
            }
        }

        /// <summary>
        /// Only the right button reacts; the small login dialog is placed so its bottom-right
        /// corner sits at the cursor, for example a cursor at (1800, 1050) and a 300 by 150 dialog
        /// give Left 1500 and Top 900.
        /// </summary>
        private void NotifyIcon_Synorio_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                using (var form = new Dialog_Login())
                {
                    form.TopMost = true;
                    form.BringToFront();

                    form.Left = Cursor.Position.X - form.Width;
                    form.Top = Cursor.Position.Y - form.Height;

                    var result = form.ShowDialog();

                    // An OK result restores the full form and switches the tray icon off; any
                    // other result leaves the form hidden in the tray.
                    if (result == DialogResult.OK)
                    {
                        Show();
                        WindowState = FormWindowState.Normal;
                        StartPosition = FormStartPosition.CenterScreen;
                        this.BringToFront();
                        NotifyIcon_Synorio.Visible = false;
                    }

                    form.Close();
                }
            }
        }

        /// <summary>
        /// Does not end the program: the form hides and the tray icon appears, so the listener
        /// keeps running and a right click on the icon can bring the form back.
        /// </summary>
        private void Button_Close_Click(object sender, EventArgs e)
        {
            Hide();
            NotifyIcon_Synorio.Visible = true;
        }

        /// <summary>
        /// On success the credential overload of Authenticate has already saved the files, hidden
        /// this form and shown its confirmation dialog, so this handler only has to open Form_Home.
        /// </summary>
        private void Button_Login_Click(object sender, EventArgs e)
        {
            if (Authenticate(TextBox_UserName.Text, TextBox_Password.Text) == true)
            {
                Form_Home fmH = new Form_Home(this);
                fmH.Show();
            }
            else
            {
                // One message covers every failure, whether the server answered with a status
                // other than 200 or any step threw.
                MessageBox.Show("Die Anmeldung war nicht erfolgreich", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The panel, its label and its icon all start the same token login, so a click anywhere in
        /// the box works.
        /// </summary>
        private void TableLayoutPanel_Token_Click(object sender, EventArgs e)
        {
            LoginWithToken();
        }

        private void Label_TokenValue_Click(object sender, EventArgs e)
        {
            LoginWithToken();
        }

        private void PictureBox_Token_Click(object sender, EventArgs e)
        {
            LoginWithToken();
        }

        /// <summary>
        /// Lets the user pick one .txt file, takes its trimmed contents as the token, checks it
        /// with Authenticate(string), then stores it the same way as the credential path, with a
        /// fixed text in place of a user name.
        /// </summary>
        private void LoginWithToken()
        {
            var fileDialog = new OpenFileDialog
            {
                Title = "Select File with Token",
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = "txt",
                Filter = "Text Files (*.txt)|*.txt",
                Multiselect = false
            };

            var result = fileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    // The file name is shown before validation; each failure path below puts the
                    // hint text back.
                    Label_TokenValue.Text = Path.GetFileName(fileDialog.FileName);
                    string Token = File.ReadAllText(fileDialog.FileName).Trim();
                    // An empty or whitespace-only file is rejected without any request being sent.
                    if (string.IsNullOrWhiteSpace(Token) == true)
                    {
                        Label_TokenValue.Text = "DATEI AUSWÄHLEN";
                        MessageBox.Show("Die Anmeldung war nicht erfolgreich", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Authenticate(Token) == true)
                    {
                        string root = Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar);
                        string SynorioQueueFolderPath = Path.Combine(root, @"Synorio Queues");

                        // CreateDirectory is reached only when the folder is missing; with an
                        // existing folder only the access rule below is added.
                        if (!Directory.Exists(SynorioQueueFolderPath))
                        {
                            Directory.CreateDirectory(SynorioQueueFolderPath);
                        }

                        // Access rules are set only on the Windows NT platform; elsewhere the
                        // files are written with default permissions.
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        {
                            DirectoryInfo dirInfo = new DirectoryInfo(SynorioQueueFolderPath);
                            DirectorySecurity dirSec = dirInfo.GetAccessControl();
                            // Grants the current user full control on the folder, inherited by
                            // files and subfolders, while NoPropagateInherit limits that
                            // inheritance to the folder's direct children.
                            dirSec.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User,
                                FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                            dirInfo.SetAccessControl(dirSec);
                        }

                        string TokenFilePath = Path.Combine(SynorioQueueFolderPath, "Token.txt");
                        string UserNameFilePath = Path.Combine(SynorioQueueFolderPath, "Username.txt");

                        // Overwrites any earlier session files, so the last successful login wins.
                        File.WriteAllText(TokenFilePath, Token);
                        File.WriteAllText(UserNameFilePath, "Token Authentication");

                        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        {
                            FileInfo tokenInfo = new FileInfo(TokenFilePath);
                            FileSecurity tokenSec = tokenInfo.GetAccessControl();
                            tokenSec.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User,
                                FileSystemRights.FullControl, AccessControlType.Allow));
                            // Turns off inheritance on the token file and drops the inherited
                            // rules, leaving its explicit rules, including the one just added; the
                            // user name file below keeps its inherited rules.
                            tokenSec.SetAccessRuleProtection(true, false);
                            tokenInfo.SetAccessControl(tokenSec);

                            FileInfo userNameInfo = new FileInfo(UserNameFilePath);
                            FileSecurity userNameSec = userNameInfo.GetAccessControl();
                            userNameSec.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User,
                                FileSystemRights.FullControl, AccessControlType.Allow));
                            userNameInfo.SetAccessControl(userNameSec);
                        }

                        // Inputs are reset before hiding, so the form shows its hints if it is
                        // brought back from the tray later.
                        TextBox_UserName.Text = "Benutzername o. E-Mail";
                        TextBox_Password.Text = "Passwort";
                        Label_TokenValue.Text = "DATEI AUSWÄHLEN";
                        Hide();
                        NotifyIcon_Synorio.Visible = false;
                        Form_Home fmH = new Form_Home(this);
                        fmH.Show();
                    }
                    else
                    {
                        Label_TokenValue.Text = "DATEI AUSWÄHLEN";
                        MessageBox.Show("Die Anmeldung war nicht erfolgreich", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    Label_TokenValue.Text = "DATEI AUSWÄHLEN";
                    // Reading, folder creation, access rule or write errors all end here with the
                    // exception text; the label is reset.
                    MessageBox.Show(ex.Message, "Error Reading File!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region Helper Functions

        /// <summary>
        /// Sends a GET to ApiUrl plus /orders with the token as a bearer header and treats only
        /// status 200 as valid; any other status and any exception give false.
        /// </summary>
        private bool Authenticate(string Token)
        {
            try
            {
                var client = new RestClient(ConfigurationManager.AppSettings["ApiUrl"] + "/orders");
                client.Timeout = -1;
                var request = new RestRequest(Method.GET);
                request.AddHeader("Authorization", "Bearer " + Token);

                var response = client.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the credentials to ApiUrl plus /users/login. On status 200 it reads the returned
        /// user data, saves the bearer token and full name to the two session files, hides the form
        /// and shows a modal confirmation before returning true. An exception at any step gives
        /// false, even when it happens after the files were written.
        /// </summary>
        private bool Authenticate(string Username, string Password)
        {
            try
            {
                var client = new RestClient(ConfigurationManager.AppSettings["ApiUrl"] + "/users/login");
                client.Timeout = -1;
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json");
                // JsonConvert.ToString quotes and escapes each value, so input such as a"b is sent
                // as "a\"b" and cannot break the hand-built body.
                request.AddParameter("application/json", "{\r\n  \"username\": " + JsonConvert.ToString(Username) + ",\r\n  \"password\": " + JsonConvert.ToString(Password) + "\r\n}", ParameterType.RequestBody);

                var response = client.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Missing fields cast to null, so without firstName and lastName the name
                    // becomes a single space; email and bearerId become null.
                    JObject jsonResult = JObject.Parse(response.Content);

                    string name = (string)jsonResult["firstName"] + " " + (string)jsonResult["lastName"];
                    string email = (string)jsonResult["email"];
                    string Token = (string)jsonResult["bearerId"];

                    // Text for the confirmation dialog: a user line, a blank line, then the e-mail
                    // address.
                    string info = "Benutzer:\n" + name + "\n\nE-Mail:\n" + email;

                    string root = Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar);
                    string SynorioQueueFolderPath = Path.Combine(root, @"Synorio Queues");

                    if (!Directory.Exists(SynorioQueueFolderPath))
                    {
                        Directory.CreateDirectory(SynorioQueueFolderPath);
                    }

                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(SynorioQueueFolderPath);
                        DirectorySecurity dirSec = dirInfo.GetAccessControl();
                        dirSec.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User,
                            FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                            PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                        dirInfo.SetAccessControl(dirSec);
                    }

                    string TokenFilePath = Path.Combine(SynorioQueueFolderPath, "Token.txt");
                    string UserNameFilePath = Path.Combine(SynorioQueueFolderPath, "Username.txt");


                    // The token saved here is the bearerId from the response, not the password;
                    // CreateOrder and the calls after it send this value.
                    File.WriteAllText(TokenFilePath, Token);
                    File.WriteAllText(UserNameFilePath, name);

                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        FileInfo tokenInfo = new FileInfo(TokenFilePath);
                        FileSecurity tokenSec = tokenInfo.GetAccessControl();
                        tokenSec.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User,
                            FileSystemRights.FullControl, AccessControlType.Allow));
                        tokenSec.SetAccessRuleProtection(true, false);
                        tokenInfo.SetAccessControl(tokenSec);

                        FileInfo userNameInfo = new FileInfo(UserNameFilePath);
                        FileSecurity userNameSec = userNameInfo.GetAccessControl();
                        userNameSec.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User,
                            FileSystemRights.FullControl, AccessControlType.Allow));
                        userNameInfo.SetAccessControl(userNameSec);
                    }

                    // Inputs are reset and the form hidden before ShowDialog, so the confirmation
                    // is the only window left; the method does not return until the dialog closes,
                    // whatever its result.
                    using (var form = new Dialog_Confirmation(info))
                    {
                        TextBox_UserName.Text = "Benutzername o. E-Mail";
                        TextBox_Password.Text = "Passwort";
                        Label_TokenValue.Text = "DATEI AUSWÄHLEN";
                        Hide();
                        NotifyIcon_Synorio.Visible = false;

                        form.BringToFront();

                        var result = form.ShowDialog();

                        if (result == DialogResult.OK)
                        {
                            form.Close();
                        }
                    }

                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Receives datagrams forever on the loopback port and handles only two kinds: text
        /// containing the start marker, and text ending in .pdf, which is taken as a full path to a
        /// PDF. Each UI step runs through Invoke with a modal dialog, so the loop waits until the
        /// user closes it and later datagrams wait in the socket buffer. An exception outside the
        /// inner try blocks, such as the port already being bound, ends the loop for good after one
        /// error message.
        /// </summary>
        public void ListenToQueue()
        {
            try
            {
                // Binding to loopback means only processes on this machine can reach the listener.
                using (var udpClient = new UdpClient(new IPEndPoint(IPAddress.Loopback, 24242)))
                {
                    // The initial value does not matter; Receive overwrites it with the sender's
                    // address each time.
                    IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Loopback, 24242);

                    while (true)
                    {
                        // Blocks until a message returns on this socket from a remote host.
                        Byte[] receiveBytes = udpClient.Receive(ref RemoteIpEndPoint);
                        // ASCII decoding turns every byte above 127 into '?', so a sender must use
                        // plain ASCII text for a path to still name the real file.
                        string receiveString = Encoding.ASCII.GetString(receiveBytes);

                        // Example: C:\tmp\a.PDF passes through the case-insensitive check, while a
                        // text such as ping without the marker is skipped.
                        if (!receiveString.Contains("Started Converting Synorio Printer Queue to PDF(s)") && !receiveString.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        // Within this class the form is hidden with its tray icon off only after a
                        // login hand-off to Form_Home, so this branch covers the state where
                        // nobody has logged in.
                        if (Visible || NotifyIcon_Synorio.Visible == true)
                        {
                            // A start marker only shows the notification; in both states nothing
                            // else happens for it.
                            if (receiveString.Contains("Started Converting Synorio Printer Queue to PDF(s)"))
                            {
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    using (var form = new Dialog_Notification("Brief wird erstellt"))
                                    {
                                        form.TopMost = true;
                                        form.BringToFront();
                                        form.Focus();

                                        // Places the notification 30 pixels in from the
                                        // bottom-right corner of the primary working area, for
                                        // example an area of 1920 by 1040 and a form of 400 by 120
                                        // give Left 1490 and Top 890.
                                        form.Left = Screen.PrimaryScreen.WorkingArea.Width - (form.Width + 30);
                                        form.Top = Screen.PrimaryScreen.WorkingArea.Height - (form.Height + 30);

                                        form.ShowDialog();
                                    }
                                }));
                            }
                            else
                            {
                                try
                                {
                                    // The shared timer on Form_Home is stopped before the move; in
                                    // this branch it is not started again, unlike the branch after
                                    // a failed order.
                                    if (Form_Home.SynorioPrinterQueueTimer != null)
                                    {
                                        Form_Home.SynorioPrinterQueueTimer.Stop();
                                    }

                                    this.Invoke((MethodInvoker)(() =>
                                    {
                                        using (var form = new Dialog_Notification("Melden Sie sich an, um PDFs hochzuladen und Bestellungen zu erstellen"))
                                        {
                                            form.TopMost = true;
                                            form.BringToFront();
                                            form.Focus();

                                            form.Left = Screen.PrimaryScreen.WorkingArea.Width - (form.Width + 30);
                                            form.Top = Screen.PrimaryScreen.WorkingArea.Height - (form.Height + 30);

                                            form.ShowDialog();
                                        }
                                    }));

                                    string root = Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar);
                                    string SynorioQueueFolderPath = Path.Combine(root, @"Synorio Queues");
                                    string QueueFolderPath = Path.Combine(SynorioQueueFolderPath, "Queues");

                                    if (!Directory.Exists(QueueFolderPath))
                                    {
                                        Directory.CreateDirectory(QueueFolderPath);
                                    }

                                    // The PDF keeps its file name in Queues, for example
                                    // D:\tmp\x.pdf moves to Queues\x.pdf; a missing source or an
                                    // existing file of that name throws, and the catch below
                                    // reports it.
                                    string QueueFilePath = Path.Combine(QueueFolderPath, Path.GetFileName(receiveString));

                                    File.Move(receiveString, QueueFilePath);
                                }
                                catch (Exception ex)
                                {
                                    this.Invoke((MethodInvoker)(() =>
                                    {
                                        MessageBox.Show(ex.Message, "Moving PDF(s) to Queue Failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }));
                                }
                            }
                        }
                        else
                        {
                            if (receiveString.Contains("Started Converting Synorio Printer Queue to PDF(s)"))
                            {
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    using (var form = new Dialog_Notification("Brief wird erstellt"))
                                    {
                                        form.TopMost = true;
                                        form.BringToFront();
                                        form.Focus();

                                        form.Left = Screen.PrimaryScreen.WorkingArea.Width - (form.Width + 30);
                                        form.Top = Screen.PrimaryScreen.WorkingArea.Height - (form.Height + 30);

                                        form.ShowDialog();
                                    }
                                }));
                            }
                            else
                            {
                                // Logged-in state: after the notice, the order chain runs on this
                                // thread, so the next datagram waits until the REST calls finish.
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    using (var form = new Dialog_Notification("Der Brief wurde erstellt. Das Menü wird geöffnet"))
                                    {
                                        form.TopMost = true;
                                        form.BringToFront();
                                        form.Focus();

                                        form.Left = Screen.PrimaryScreen.WorkingArea.Width - (form.Width + 30);
                                        form.Top = Screen.PrimaryScreen.WorkingArea.Height - (form.Height + 30);

                                        form.ShowDialog();
                                    }
                                }));

                                // False from any of the three chained requests lands here and the
                                // PDF is moved to the queue; on success the PDF stays where the
                                // sender left it.
                                if (CreateOrder(receiveString) == false)
                                {
                                    try
                                    {
                                        this.Invoke((MethodInvoker)(() =>
                                        {
                                            using (var form = new Dialog_Notification("Bestellung wurde nicht erstellt"))
                                            {
                                                form.TopMost = true;
                                                form.BringToFront();
                                                form.Focus();

                                                form.Left = Screen.PrimaryScreen.WorkingArea.Width - (form.Width + 30);
                                                form.Top = Screen.PrimaryScreen.WorkingArea.Height - (form.Height + 30);

                                                form.ShowDialog();
                                            }
                                        }));

                                        string root = Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar);
                                        string SynorioQueueFolderPath = Path.Combine(root, @"Synorio Queues");
                                        string QueueFolderPath = Path.Combine(SynorioQueueFolderPath, "Queues");

                                        if (!Directory.Exists(QueueFolderPath))
                                        {
                                            Directory.CreateDirectory(QueueFolderPath);
                                        }

                                        string QueueFilePath = Path.Combine(QueueFolderPath, Path.GetFileName(receiveString));

                                        // The timer is stopped around the move and started again
                                        // only when Form_Home.StartTimer is true and a timer
                                        // exists.
                                        if (Form_Home.SynorioPrinterQueueTimer != null)
                                        {
                                            Form_Home.SynorioPrinterQueueTimer.Stop();
                                        }

                                        File.Move(receiveString, QueueFilePath);

                                        if (Form_Home.StartTimer == true)
                                        {
                                            if (Form_Home.SynorioPrinterQueueTimer != null)
                                            {
                                                Form_Home.SynorioPrinterQueueTimer.Start();
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.Invoke((MethodInvoker)(() =>
                                        {
                                            MessageBox.Show(ex.Message, "Moving PDF(s) to Queue Failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Runs once when the listener dies; the loop is not restarted, so no later
                // datagram is handled.
                this.Invoke((MethodInvoker)(() =>
                {
                    MessageBox.Show(ex.Message, "Printer Queue Handling Failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
        }

        /// <summary>
        /// First step of a three-request chain: reads the saved token, posts a new order with
        /// status new and, on 201 Created, builds ApiUrl/orders/&lt;_id&gt; from the returned id
        /// for the upload. True only when all three steps succeed; any other status or any
        /// exception gives false.
        /// </summary>
        public bool CreateOrder(string FileName)
        {
            try
            {
                var client = new RestClient(ConfigurationManager.AppSettings["ApiUrl"] + "/orders");
                client.Timeout = -1;

                // Without a token file the header becomes Bearer followed by nothing, and the
                // server's status decides the result.
                string token = "";
                string root = Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar);
                string SynorioQueueFolderPath = Path.Combine(root, @"Synorio Queues");
                string TokenFilePath = Path.Combine(SynorioQueueFolderPath, "Token.txt");
                if (File.Exists(TokenFilePath))
                {
                    // The file is read as is, without trimming, so any whitespace saved in it is
                    // sent in the header.
                    token = File.ReadAllText(TokenFilePath);
                }

                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", "Bearer " + token);
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", "{\r\n    \"status\": \"new\"\r\n}", ParameterType.RequestBody);
                
                var response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.Created)
                {
                    JObject jsonResult = JObject.Parse(response.Content);

                    string id = (string)jsonResult["_id"];
                    string url = ConfigurationManager.AppSettings["ApiUrl"] + "/orders/" + id;

                    return SubmitOrderDocument(url, FileName);
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Second step: posts the PDF as form field file to the order URL plus /document with the
        /// saved token, and only status 202 Accepted leads on to OpenStaticWebsite.
        /// </summary>
        private bool SubmitOrderDocument(string URL, string FileName)
        {
            try
            {

                var client = new RestClient(URL + "/document");
                client.Timeout = -1;

                string token = "";
                string root = Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar);
                string SynorioQueueFolderPath = Path.Combine(root, @"Synorio Queues");
                string TokenFilePath = Path.Combine(SynorioQueueFolderPath, "Token.txt");
                if (File.Exists(TokenFilePath))
                {
                    token = File.ReadAllText(TokenFilePath);
                }

                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", "Bearer " + token);

                request.AddFile("file", FileName);

                var response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.Accepted)
                {
                    return OpenStaticWebsite(URL, FileName);
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fetches the XML at the VersionUrl setting, deserializes it into Synorioprinter and
        /// compares the running product version with its minimum and current version names. The two
        /// checks are independent, so a program older than both values shows both dialogs in turn.
        /// Any failure, including a version string that Version cannot parse, is only written to
        /// the console.
        /// </summary>
        private void CheckVersion()
        {
            try
            {
                var client = new RestClient(ConfigurationManager.AppSettings["VersionUrl"]);
                client.Timeout = -1;
                var request = new RestRequest(Method.GET);

                var response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (XmlReader reader = XmlReader.Create(new StringReader(response.Content)))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Synorioprinter));
                        Synorioprinter versionInfo = (Synorioprinter)serializer.Deserialize(reader);

                        var programVersion = new Version(Application.ProductVersion);

                        // Lower-casing first lets the prefix removal match any case, for example
                        // Version 1.10 becomes 1.10, which compares greater than 1.9 because
                        // Version compares each number part as a number, not as text.
                        var minVersion = new Version(versionInfo.Min_version_name.ToLower().Replace("version ", "").Trim());
                        if (programVersion.CompareTo(minVersion) < 0)
                        {
                            using (var form = new Dialog_VersionMin())
                            {
                                form.TopMost = true;
                                form.BringToFront();
                                form.Focus();
                                form.StartPosition = FormStartPosition.CenterScreen;
                                form.Select();

                                form.ShowDialog();
                            }
                        }
                        var currentVersion = new Version(versionInfo.Version_name.ToLower().Replace("version ", "").Trim());
                        if (programVersion.CompareTo(currentVersion) < 0)
                        {
                            using (var form = new Dialog_VersionCurrent())
                            {
                                form.TopMost = true;
                                form.BringToFront();
                                form.Focus();
                                form.StartPosition = FormStartPosition.CenterScreen;
                                form.Select();

                                form.ShowDialog();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// Last step: gets the order URL plus /options with the saved token and, on status 200,
        /// opens Form_StaticBrowser with the PDF path and the raw response body, then returns true.
        /// </summary>
        private bool OpenStaticWebsite(string URL, string FileName)
        {
            try
            {
                var client = new RestClient(URL + "/options");
                client.Timeout = -1;

                string token = "";
                string root = Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar);
                string SynorioQueueFolderPath = Path.Combine(root, @"Synorio Queues");
                string TokenFilePath = Path.Combine(SynorioQueueFolderPath, "Token.txt");
                if (File.Exists(TokenFilePath))
                {
                    token = File.ReadAllText(TokenFilePath);
                }

                var request = new RestRequest(Method.GET);
                request.AddHeader("Authorization", "Bearer " + token);
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Needed because this runs on the listener thread; Show is not modal, so
                    // Invoke returns at once and the listener goes on receiving.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        Form_StaticBrowser fmSB = new Form_StaticBrowser(FileName, response.Content);
                        fmSB.Show();
                    }));
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
