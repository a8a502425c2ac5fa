using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ADVBox_Downloader;
using Microsoft.Win32;
using Xunit;

namespace ADVBoxDownloader.Tests
{
    /// <summary>
    /// Start, settings and connection (MainForm_Load, SettingsForm, Connection_AdvBox).
    /// </summary>
    public class StartTests
    {
        private static void Set(Form form, String name, String text)
        {
            form.Controls.Find(name, true)[0].Text = text;
        }

        [Fact]
        public void Start_WithoutSettings_OpensSettings()
        {
            Fixture.Reset("a.pdf");
            Task<Form> settings = Fixture.OnOpen(f => f is SettingsForm, f => f.Close());
            MainForm form = Fixture.Start();
            try
            {
                Assert.True(Fixture.Pump(() => settings.IsCompleted));
                Assert.NotNull(settings.Result);
                Assert.Empty(Fixture.List(form).Items);
            }
            finally { Fixture.Close(form); }
        }

        [Fact]
        public void Settings_SavedValuesConnectListAndStayAcrossRestart()
        {
            String download = Fixture.Reset("a.pdf");
            Task<Form> settings = Fixture.OnOpen(f => f is SettingsForm, f =>
            {
                Set(f, "tb_IPAddress", "127.0.0.1");
                Set(f, "tb_UserID", "xunit");
                Set(f, "tb_UserPW", "secret");
                Set(f, "tb_DownloadPath", download);
                ((Button)f.Controls.Find("bt_Save", true)[0]).PerformClick();
            });
            MainForm form = Fixture.Start();
            try
            {
                Fixture.WaitListed(form);
                Assert.Equal(new[] { "a.pdf" }, Fixture.Names(form));
            }
            finally { Fixture.Close(form); }

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Fixture.RegistryPath))
            {
                String stored = (String)key.GetValue("User_PW");
                Assert.NotEqual("secret", stored);
                Assert.Equal("secret", CommonUtil.AES_decrypt(stored));
                Assert.Equal(download, key.GetValue("Download_Path"));
            }

            // A restart reads the stored settings and lists without asking again.
            form = Fixture.Start();
            try
            {
                Fixture.WaitListed(form);
                Assert.Equal(new[] { "a.pdf" }, Fixture.Names(form));
                Assert.Equal("secret", form.pw);
            }
            finally { Fixture.Close(form); }
        }

        [Fact]
        public void Connection_WrongAddress_SaysSoLogsTheCodeAndOpensSettings()
        {
            String download = Fixture.Reset("a.pdf");
            Fixture.Store(download, ip: "127.0.0.2");
            Task<String> message = Fixture.Answer(DialogResult.OK);
            Task<Form> settings = Fixture.OnOpen(f => f is SettingsForm, f => f.Close());
            MainForm form = Fixture.Start();
            try
            {
                Assert.Equal("연결 정보가 올바르지 않습니다. ", Fixture.Await(message));
                Assert.True(Fixture.Pump(() => settings.IsCompleted));
                Assert.NotNull(settings.Result);
                Assert.False(form.isConnected_AdvBox);
                Assert.Contains("MainForm.Connection_AdvBox() - Remote Connection Fail!! ErrorCode : 53", Fixture.TodayLog());
            }
            finally { Fixture.Close(form); }
        }

        /// <summary>
        /// Starts; a failed connection's message box and Settings, which would keep Start from
        /// returning, are closed so that the test's wait for the list fails instead.
        /// </summary>
        private static MainForm StartUnblocked()
        {
            Boolean started = false;
            Fixture.OnOpen(f => !started && f.GetType().Name.Equals("MessageBoxForm"), f => f.DialogResult = DialogResult.OK);
            Fixture.OnOpen(f => !started && f is SettingsForm, f => f.Close());
            MainForm form = Fixture.Start();
            started = true;
            return form;
        }

        [Fact]
        public void Connection_DomainIdOrSlowNetwork_StillConnectsAndLists()
        {
            String download = Fixture.Reset("a.pdf");
            Fixture.Store(download);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Fixture.RegistryPath))
            {
                key.SetValue("User_ID", @"DOMAIN\xunit");
            }
            MainForm form = StartUnblocked();
            try
            {
                Fixture.WaitListed(form);
                Assert.Equal(new[] { "a.pdf" }, Fixture.Names(form));
                Assert.Equal("xunit", form.remoteUserId);
            }
            finally { Fixture.Close(form); }

            // The stand-in takes 2.5 seconds to connect, longer than Load's old fixed wait.
            Environment.SetEnvironmentVariable("MPR_CONNECT_DELAY_MS", "2500");
            try
            {
                form = StartUnblocked();
                Fixture.WaitListed(form);
                Assert.Equal(new[] { "a.pdf" }, Fixture.Names(form));
            }
            finally
            {
                Environment.SetEnvironmentVariable("MPR_CONNECT_DELAY_MS", null);
                Fixture.Close(form);
            }
        }

        [Fact]
        public void SetConfigValues_QualifiesTheIdAndMapsPeriods()
        {
            String download = Fixture.Reset();
            Fixture.Store(download);
            MainForm form = Fixture.Start();
            try
            {
                Fixture.WaitListed(form);
                Assert.Equal("xunit", form.remoteUserId);
                Assert.Equal(24, form.iAutoDeletePeriod);

                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Fixture.RegistryPath))
                {
                    key.SetValue("WorkGroup", "True");
                    key.SetValue("WorkGroup_Name", "SYTE");
                    key.SetValue("AutoDeleteTerm", "3");
                    key.SetValue("AutoDownload", "True");
                    key.SetValue("AutoDownloadSec", "");
                }
                form.SetConfigValues();
                Assert.Equal(@"SYTE\xunit", form.remoteUserId);
                Assert.Equal(6, form.iAutoDeletePeriod);
                Assert.Equal(5000, form.iAutoDownloadMillisec);

                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Fixture.RegistryPath))
                {
                    key.SetValue("AutoDeleteTerm", "42");
                }
                form.SetConfigValues();
                Assert.Equal(24, form.iAutoDeletePeriod);
            }
            finally { Fixture.Close(form); }
        }
    }
}
