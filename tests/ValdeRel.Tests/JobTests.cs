/*
 * Drives the running WinForms program end to end. A shared fixture starts a Python API script and
 * the program's own entry point on an STA thread. Each test then resets the files and open
 * windows, triggers private handlers through reflection, and runs all UI work on the login
 * window's thread. It polls for the windows and files that should appear. Printing runs a second
 * Python script, and order checks read the API's /orders list. All tests sit in one collection, so
 * they run one after another against the same Form_Login and the same queue folder on the system
 * drive.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ValdeRel.Tests
{
    // Starts the API stand-in and the program through its own entry point, once for all tests:
    // the program binds the printer's UDP port, so the tests share its one Form_Login.
    public class App : IDisposable
    {
        /// <summary>
        /// Read from the test assembly's config file; its port is the one the API script is told to
        /// listen on.
        /// </summary>
        public static readonly string ApiUrl = ConfigurationManager.AppSettings["ApiUrl"];
        /// <summary>
        /// Five folders above the test output folder, the stubs folder that holds both Python
        /// scripts.
        /// </summary>
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
        /// <summary>
        /// Passed to the API script; tests rewrite it through Version to set the versions that
        /// CheckVersion meets.
        /// </summary>
        public static readonly string VersionFile = Path.Combine(Path.GetTempPath(), "printer_version.xml");
        /// <summary>
        /// Set once the program's Form_Login is visible; every Ui call marshals through this
        /// window.
        /// </summary>
        public static Form_Login Login;
        private readonly Process Api;

        public App()
        {
            int port = new Uri(ApiUrl).Port;
            // Written before the script starts, so the file exists from the script's first moment.
            JobTests.Version("1.0.0", "1.0.0");
            Api = Process.Start(new ProcessStartInfo("python3", $"\"{Stubs}/lettermail_api.py\" --port {port} --version-file \"{VersionFile}\"") { UseShellExecute = false });
            // Counts the script as ready once a TCP connection to its port succeeds; a refused
            // connection returns false, and WaitFor keeps polling for up to 30 seconds.
            JobTests.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
            // Starts the program signed out and with no queued PDFs.
            JobTests.Clear();

            // Runs Main by reflection on its own STA thread, because WinForms needs STA and
            // Application.Run blocks; as a background thread it does not keep the test process
            // alive.
            var ui = new Thread(() => typeof(Form_Login).Assembly.EntryPoint.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // FirstOrDefault yields null until the login window is visible, and WaitFor keeps
            // polling on null.
            Login = JobTests.WaitFor(() => Application.OpenForms.OfType<Form_Login>().FirstOrDefault(f => f.Visible));
        }

        public void Dispose()
        {
            // Only the API process is ended; the UI thread is a background thread and ends with
            // the process.
            Api.Kill();
        }
    }

    /// <summary>
    /// ICollectionFixture makes xUnit build one App for all classes in the App collection and
    /// dispose it after their last test.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App> { }

    [Collection("App")]
    public class JobTests
    {
        /// <summary>
        /// Same path Form_Home builds: the root of the system drive plus the queue folder name.
        /// </summary>
        static readonly string Folder = Path.Combine(Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar), "Synorio Queues");
        static readonly string Queues = Path.Combine(Folder, "Queues");
        static readonly string TokenFile = Path.Combine(Folder, "Token.txt");
        static readonly string UserNameFile = Path.Combine(Folder, "Username.txt");
        static Form_Login Login => App.Login;

        /// <summary>
        /// xUnit creates a new JobTests for each test, so this constructor returns the shared
        /// program to a signed-out state every time.
        /// </summary>
        public JobTests()
        {
            Ui(() =>
            {
                // A home window's logout stops and unsubscribes the shared timer, deletes the
                // session files and shows Login.
                foreach (var home in Application.OpenForms.OfType<Form_Home>().ToList())
                {
                    Handler(home, "Button_Logout_Click");
                }
                // ToList copies the forms first, because closing a form removes it from
                // Application.OpenForms during the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != Login).ToList())
                {
                    form.Close();
                }
                Login.Show();
                // A test starts with the sign-in window shown and the tray icon hidden.
                Icon.Visible = false;
            });
            // Files are reset after the windows close, so no earlier window acts on them
            // afterwards.
            Clear();
            Version("1.0.0", "1.0.0");
        }

        [Fact]
        public void Start_ChecksVersion()
        {
            // With a newer current version and a supported minimum, the test expects only
            // Dialog_VersionCurrent.
            Version("2.0.0", "1.0.0");
            BeginHandler(Login, "CheckVersion");
            Close(Open<Dialog_VersionCurrent>());

            // With a minimum of 2.0.0 the test expects Dialog_VersionMin first, then
            // Dialog_VersionCurrent once the first is closed.
            Version("3.0.0", "2.0.0");
            BeginHandler(Login, "CheckVersion");
            Close(Open<Dialog_VersionMin>());
            Close(Open<Dialog_VersionCurrent>());

            Version("1.0.0", "1.0.0");
            // Run synchronously, because with matching versions no dialog is expected, so the
            // check afterwards sees a settled state.
            Ui(() => Handler(Login, "CheckVersion"));
            Assert.Empty(Ui(() => Application.OpenForms.Cast<Form>().Where(f => f is Dialog_VersionMin || f is Dialog_VersionCurrent).ToList()));
        }

        [Fact]
        public void SignIn_WithPassword()
        {
            // A rejected sign-in is expected to show a window titled Fehler and to write neither
            // session file.
            SignIn("anna", "falsch");
            Close(Open<Form>(f => f.Text == "Fehler"));
            Assert.False(File.Exists(TokenFile) || File.Exists(UserNameFile));

            // A valid sign-in shows a confirmation with the name and mail address; its OK button
            // leads to the home window and both files.
            SignIn("anna@example.com", "geheim");
            var confirmation = Open<Dialog_Confirmation>();
            Assert.Contains("Anna Muster", Texts(confirmation));
            Assert.Contains("anna@example.com", Texts(confirmation));
            Press(confirmation, "Button_OK");

            Assert.Contains("Anna Muster", Texts(Open<Form_Home>()));
            Assert.Equal("token-anna-4711", File.ReadAllText(TokenFile));
            Assert.Equal("Anna Muster", File.ReadAllText(UserNameFile));
            Assert.False(Login.Visible);
        }

        [Fact]
        public void SignIn_WithTokenFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "token.txt");
            // A token file holding only a space is expected to be refused without writing the
            // token file.
            File.WriteAllText(file, " ");
            ChooseTokenFile(file);
            Close(Open<Form>(f => f.Text == "Fehler"));
            Assert.False(File.Exists(TokenFile));

            // A real token is expected to be copied unchanged into the token file.
            File.WriteAllText(file, "token-bernd-0815");
            ChooseTokenFile(file);
            Assert.Contains("Token Authentication", Texts(Open<Form_Home>()));
            Assert.Equal("token-bernd-0815", File.ReadAllText(TokenFile));
        }

        [Fact]
        public void Start_WithTokenFiles_OpensHome()
        {
            // With both session files present, the start handler is expected to skip sign-in and
            // open the home window.
            SignedIn();
            // The start's own handler on the shared window; the listener it starts shares the port with the first one.
            Ui(() => Handler(Login, "Form_Login_Shown"));
            Assert.Contains("Anna Muster", Texts(Open<Form_Home>()));
            Assert.False(Login.Visible);
        }

        [Fact]
        public void Tray_HidesAndShowsSignIn()
        {
            // Closing the sign-in window is expected to hide it behind the tray icon instead of
            // ending the program.
            Ui(() => Handler(Login, "Button_Close_Click"));
            Assert.False(Login.Visible);
            Assert.True(Icon.Visible);

            // The right click opens Dialog_Login modally, hence BeginHandler; its first button is
            // expected to bring the sign-in window back and hide the icon.
            BeginHandler(Login, "NotifyIcon_Synorio_MouseClick", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Press(Open<Dialog_Login>(), "Button_Login");
            WaitFor(() => Login.Visible && !Icon.Visible);
        }

        [Fact]
        public void Print_SignedOut_MovesPdfToQueue()
        {
            // A non-PDF print is announced but stays where it is, as the last assert checks.
            string txt = Print("notiz.txt");
            Notice("Brief wird erstellt");
            string pdf = Print("ausgedruckt.pdf");
            Notice("Brief wird erstellt");
            Notice("Melden Sie sich an");
            // The move finishes after the notices, so the test polls for the file instead of
            // checking once.
            WaitFor(() => File.Exists(Path.Combine(Queues, "ausgedruckt.pdf")));
            Assert.False(File.Exists(pdf));
            Assert.True(File.Exists(txt));
        }

        [Fact]
        public void Print_SignedIn_CreatesOrder()
        {
            // Signed in through the files alone; Login is hidden as in a real signed-in session.
            SignedIn();
            Ui(() => Login.Hide());
            string txt = Print("notiz.txt");
            Notice("Brief wird erstellt");
            string pdf = Print("brief.pdf");
            Notice("Brief wird erstellt");
            Notice("Der Brief wurde erstellt");
            // The order is matched by the SHA-256 of the printed file, and no order may carry the
            // text file's hash.
            Assert.Equal("Synorio - brief.pdf", Open<Form_StaticBrowser>().Text);
            Assert.Equal(Sha256(pdf), (string)Orders().Last["document"]["sha256"]);
            Assert.DoesNotContain(Orders(), o => (string)o["document"]?["sha256"] == Sha256(txt));

            // An unknown token is expected to get the order refused and the PDF put back into
            // Queues for a later upload.
            File.WriteAllText(TokenFile, "abgelaufen");
            Print("abgelehnt.pdf");
            Notice("Brief wird erstellt");
            Notice("Der Brief wurde erstellt");
            Notice("Bestellung wurde nicht erstellt");
            WaitFor(() => File.Exists(Path.Combine(Queues, "abgelehnt.pdf")));
        }

        [Fact]
        public void Home_UploadsQueue()
        {
            Directory.CreateDirectory(Queues);
            string queued = Path.Combine(Queues, "wartend.pdf");
            File.WriteAllText(queued, "%PDF-1.4 wartend");
            // Hashed before sign-in, because a successful upload deletes the file.
            string hash = Sha256(queued);

            SignIn("anna", "geheim");
            Press(Open<Dialog_Confirmation>(), "Button_OK");
            Assert.Contains("Anna Muster", Texts(Open<Form_Home>()));
            // The home window's five-second timer uploads the file, so this waits across one or
            // more ticks.
            WaitFor(() => !File.Exists(queued));
            Assert.Contains(Orders(), o => (string)o["document"]?["sha256"] == hash);
        }

        [Fact]
        public void Home_SignOut()
        {
            // Needed before constructing Form_Home, whose constructor reads Username.txt.
            SignedIn();
            Ui(() => Login.Hide());
            // Built directly so the test holds the window whose logout button it presses.
            Press(Ui(() => { var home = new Form_Home(Login); home.Show(); return home; }), "Button_Logout");
            Assert.True(Login.Visible);
            Assert.False(File.Exists(TokenFile) || File.Exists(UserNameFile));

            Print("danach.pdf");
            Notice("Brief wird erstellt");
            Notice("Melden Sie sich an");
            WaitFor(() => File.Exists(Path.Combine(Queues, "danach.pdf")));
        }

        static NotifyIcon Icon => (NotifyIcon)Field(Login, "NotifyIcon_Synorio");

        /// <summary>
        /// Writes the XML that Synorioprinter maps, with each value prefixed by Version.
        /// </summary>
        internal static void Version(string version, string min)
        {
            File.WriteAllText(App.VersionFile, $"<synorioprinter><version_name>Version {version}</version_name><min_version_name>Version {min}</min_version_name></synorioprinter>");
        }

        internal static void Clear()
        {
            foreach (string file in new[] { TokenFile, UserNameFile })
            {
                File.Delete(file);
            }
            // Directory.Delete throws when the folder is missing, hence the check; recursive true
            // removes any queued PDFs with it.
            if (Directory.Exists(Queues))
            {
                Directory.Delete(Queues, true);
            }
        }

        /// <summary>
        /// Session files the program reads as a signed-in user; CreateDirectory does nothing when
        /// Folder already exists.
        /// </summary>
        static void SignedIn()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(TokenFile, "token-anna-4711");
            File.WriteAllText(UserNameFile, "Anna Muster");
        }

        static void SignIn(string user, string password)
        {
            // The text boxes belong to the UI thread, so they are filled there.
            Ui(() =>
            {
                ((TextBox)Field(Login, "TextBox_UserName")).Text = user;
                ((TextBox)Field(Login, "TextBox_Password")).Text = password;
            });
            // Queued rather than run, because the sign-in may open a modal dialog.
            BeginHandler(Login, "Button_Login_Click");
        }

        static void ChooseTokenFile(string file)
        {
            BeginHandler(Login, "Label_TokenValue_Click");
            // The handler opens the system file dialog, which is found by its title.
            var dialog = Open<Form>(f => f.Text == "Select File with Token");
            Ui(() =>
            {
                // The empty box is the file name; the others show the filter and the folder.
                dialog.Controls.OfType<ComboBox>().First(box => box.Text == "").Text = file;
                // Confirming the dialog returns control to the program's label handler with the
                // chosen path.
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
        }

        static string Print(string name)
        {
            string pdf = Path.Combine(Path.GetTempPath(), name);
            // A new GUID makes each file's content, and so its SHA-256, unique to this print.
            File.WriteAllText(pdf, "%PDF-1.4 " + Guid.NewGuid());
            // RedirectStandardOutput needs UseShellExecute false; ReadToEnd waits until the script
            // ends, and the trimmed output is the path that later checks use.
            var printer = Process.Start(new ProcessStartInfo("python3", $"\"{App.Stubs}/print.py\" \"{pdf}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            return printer.StandardOutput.ReadToEnd().Trim();
        }

        static void Notice(string text)
        {
            // Closing the matched notice at once keeps a later Notice with the same text from
            // finding this one again.
            Close(Open<Dialog_Notification>(n => Texts(n).Contains(text)));
        }

        static void Close(Form form)
        {
            // A form is closed on the thread that owns it.
            Ui(form.Close);
        }

        static JArray Orders()
        {
            using (var web = new WebClient())
            {
                // Uses the token that SignedIn writes, so the list shows that token's orders.
                web.Headers.Add("Authorization", "Bearer token-anna-4711");
                return JArray.Parse(web.DownloadString(App.ApiUrl + "/orders"));
            }
        }

        static string Sha256(string file)
        {
            using (var sha = SHA256.Create())
            {
                // Lowercase hex without dashes; for example, bytes 0xAB 0x01 give "ab01", the form
                // compared with each order's sha256.
                return BitConverter.ToString(sha.ComputeHash(File.ReadAllBytes(file))).Replace("-", "").ToLower();
            }
        }

        static string Texts(Control control)
        {
            // Recurses through all child controls, so a Contains check finds a label's text
            // anywhere in a window.
            return control.Text + " " + string.Join(" ", control.Controls.Cast<Control>().Select(Texts));
        }

        static object Field(object target, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field ends in a
            // NullReferenceException here.
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        static void Handler(object target, string name, params object[] args)
        {
            var method = target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            // A handler with no parameters gets null; an event handler gets a null sender and the
            // first extra argument or EventArgs.Empty. Invoke runs on the caller's thread, so
            // callers wrap this in Ui or BeginHandler.
            method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { null, args.FirstOrDefault() ?? EventArgs.Empty });
        }

        // For handlers that open a modal dialog: the test goes on while the dialog runs.
        static void BeginHandler(object target, string name, params object[] args)
        {
            // BeginInvoke returns at once, so a modal dialog's own message loop does not block the
            // test; exceptions surface on the UI thread, not here.
            Login.BeginInvoke((Action)(() => Handler(target, name, args)));
        }

        static void Press(Form form, string button)
        {
            // Find searches nested controls as well; PerformClick also applies the button's
            // DialogResult to a modal form.
            Ui(() => ((Button)form.Controls.Find(button, true)[0]).PerformClick());
        }

        static T Open<T>(Func<T, bool> match = null) where T : Form
        {
            // Returns null until a visible form of type T passes the match, so WaitFor retries.
            return WaitFor(() => Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)))));
        }

        /// <summary>
        /// Invoke blocks until the action has run on the login window's thread, the program's UI
        /// thread.
        /// </summary>
        static void Ui(Action action) => Login.Invoke(action);

        static T Ui<T>(Func<T> func) => (T)Login.Invoke(func);

        internal static T WaitFor<T>(Func<T> get)
        {
            // Tries every 100 ms for 30 seconds; a value counts only when it is neither null nor
            // false, so a bool result counts only when true, else TimeoutException follows.
            for (var end = DateTime.Now.AddSeconds(30); DateTime.Now < end; Thread.Sleep(100))
            {
                T value = get();
                if (value != null && !value.Equals(false))
                {
                    return value;
                }
            }
            throw new TimeoutException();
        }
    }
}
