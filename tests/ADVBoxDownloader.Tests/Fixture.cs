using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ADVBox_Downloader;
using Microsoft.Win32;
using Xunit;

// The tests share the registry key, the stand-in MFP box and the display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ADVBoxDownloader.Tests
{
    /// <summary>
    /// What the tests share: the settings key, the stand-in MFP box \\127.0.0.1\users\xunit
    /// (/127.0.0.1/users/xunit under MONO_IOMAP=all), and driving forms on the test's thread.
    /// </summary>
    internal static class Fixture
    {
        public const String RegistryPath = @"SOFTWARE\SYTEBEX\ADVBox_Downloader";
        public const String Box = "/127.0.0.1/users/xunit";

        /// <summary>
        /// Clears the settings, fills the box with the named files and returns a new download folder.
        /// </summary>
        public static String Reset(params String[] boxFiles)
        {
            Registry.LocalMachine.DeleteSubKeyTree(RegistryPath, false);
            if (Directory.Exists(Box)) { Directory.Delete(Box, true); }
            Directory.CreateDirectory(Box);
            foreach (String name in boxFiles)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Box, name)));
                File.WriteAllText(Path.Combine(Box, name), name);
            }
            return Path.Combine(Path.GetTempPath(), "advbox-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Stores complete settings for the box, as the settings dialog does.
        /// </summary>
        public static void Store(String downloadPath, String ip = "127.0.0.1", Boolean autoDownload = false)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryPath))
            {
                key.SetValue("MFP_IPAddress", ip);
                key.SetValue("User_ID", "xunit");
                key.SetValue("User_PW", CommonUtil.AES_encrypt("secret"));
                key.SetValue("Download_Path", downloadPath);
                key.SetValue("AutoDownload", autoDownload.ToString());
                key.SetValue("AutoDownloadSec", "1");
            }
        }

        /// <summary>
        /// Starts the main window; its Load runs inside Show, as under Program. The handle is made
        /// first: when Show makes it, Mono raises Load inside the window's creation, before the form
        /// knows its own thread, so the list worker's Invoke would run on the worker and race Show.
        /// </summary>
        public static MainForm Start()
        {
            MainForm form = new MainForm();
            IntPtr handle = form.Handle;
            form.Show();
            return form;
        }

        /// <summary>
        /// Lets a running list, delete or download finish (the auto loop is left running), then
        /// closes the window so that FormClosed ends its threads; a window in the tray is shown first.
        /// </summary>
        public static void Close(MainForm form)
        {
            if (!form.IsDisposed)
            {
                Boolean auto = Get<ToolStripMenuItem>(form, "StartToolStripMenuItem").Checked;
                Pump(() => false, 1);
                Pump(() => !Get<Boolean>(form, "InThread2_Alive") && (auto || !Get<Boolean>(form, "InThread1_Alive")), 10);
                form.Show();
                form.Close();
            }
            // Closed forms leave Application.OpenForms only when this thread handles their messages;
            // a SettingsForm left there would keep the next test's PreventEqualForm from opening one.
            // A message box that nobody answered is named, then closed so the next test can't take it.
            Boolean closed = Pump(() => !Application.OpenForms.Cast<Form>().Any(f => f is SettingsForm || f.GetType().Name.Equals("MessageBoxForm")), 10);
            String shown = Shown();
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Equals("MessageBoxForm")).ToArray())
            {
                box.Invoke((MethodInvoker)delegate () { box.DialogResult = DialogResult.Cancel; });
            }
            Assert.True(closed, "a dialog stayed open" + shown);
        }

        public static T Get<T>(Object owner, String name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static ListView List(MainForm form)
        {
            return Get<ListView>(form, "lv_ScanFileList");
        }

        public static String[] Names(MainForm form)
        {
            return List(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// Processes the test thread's messages until done() holds; false on time-out.
        /// </summary>
        public static Boolean Pump(Func<Boolean> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end) { return false; }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Pumps until the list is loaded: the refresh re-enables 갱신 when it ends.
        /// </summary>
        public static void WaitListed(MainForm form)
        {
            Assert.True(Pump(() => Get<Button>(form, "bt_Refresh").Enabled), "the list never finished loading" + Shown());
        }

        /// <summary>
        /// The forms still open, with the text of each message box, for a failure's message.
        /// </summary>
        public static String Shown()
        {
            try
            {
                return "; open: " + String.Join(", ", Application.OpenForms.Cast<Form>().Select(f =>
                    f.GetType().Name.Equals("MessageBoxForm") ? "message box \"" + Get<String>(f, "msgbox_text") + "\"" : f.GetType().Name));
            }
            catch (InvalidOperationException) { return String.Empty; }
        }

        /// <summary>
        /// From another thread, waits for an open form that matches and runs act on its own thread.
        /// </summary>
        public static Task<Form> OnOpen(Func<Form, Boolean> match, Action<Form> act)
        {
            return Task.Run(() =>
            {
                DateTime end = DateTime.Now.AddSeconds(30);
                while (DateTime.Now < end)
                {
                    Form found = null;
                    try { found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f)); }
                    catch (InvalidOperationException) { }
                    if (found != null)
                    {
                        Thread.Sleep(200);
                        found.Invoke((MethodInvoker)delegate () { act(found); });
                        return found;
                    }
                    Thread.Sleep(50);
                }
                return null;
            });
        }

        /// <summary>
        /// Answers the next message box and gives its text.
        /// </summary>
        public static Task<String> Answer(DialogResult answer)
        {
            return OnOpen(f => f.GetType().Name.Equals("MessageBoxForm"), f => f.DialogResult = answer)
                .ContinueWith(t => t.Result == null ? null : Get<String>(t.Result, "msgbox_text"));
        }

        /// <summary>
        /// Pumps until the answer is given, and returns the message box's text.
        /// </summary>
        public static String Await(Task<String> answer)
        {
            Assert.True(Pump(() => answer.IsCompleted, 40), "no message box was shown" + Shown());
            return answer.Result;
        }

        public static String TodayLog()
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", DateTime.Now.ToString("yyyyMMdd") + ".log"));
        }
    }
}
