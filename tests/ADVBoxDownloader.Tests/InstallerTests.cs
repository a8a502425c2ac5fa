using System;
using System.Diagnostics;
using System.IO;
using Install;
using Microsoft.Win32;
using Xunit;

namespace ADVBoxDownloader.Tests
{
    /// <summary>
    /// Installer1 in its host: stubs/setup/setup.sh lays an install folder and runs Mono's installutil.
    /// </summary>
    public class InstallerTests
    {
        private const String Shortcut = "ADVBox 다운로더.lnk";
        private const String MenuFolder = "SYTEBEX ADVBox Downloader";

        private readonly String dir = Path.Combine(Path.GetTempPath(), "advbox-install-" + Guid.NewGuid().ToString("N"));
        private readonly String home = Path.Combine(Path.GetTempPath(), "advbox-home-" + Guid.NewGuid().ToString("N"));

        private static int Run(String file, String arguments, String home, String workingDirectory = null)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false };
            if (workingDirectory != null) { info.WorkingDirectory = workingDirectory; }
            info.EnvironmentVariables["HOME"] = home;
            // bin/<Configuration>/net48: the setup takes the same build's output.
            info.EnvironmentVariables["CONFIGURATION"] = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name;
            using (Process p = Process.Start(info))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        private int Setup(String action)
        {
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "stubs", "setup", "setup.sh"))) { root = root.Parent; }
            return Run("bash", String.Format("\"{0}\" {1} \"{2}\"", Path.Combine(root.FullName, "stubs", "setup", "setup.sh"), action, dir), home);
        }

        [Fact]
        public void AfterInstall_SignsBothProgramsDropsCodeSignAndMakesTheShortcuts()
        {
            Assert.Equal(0, Setup("install"));

            foreach (String program in new[] { "ADVBox_Downloader.exe", "Uninstall.exe" })
            {
                Assert.Equal(0, Run("osslsigncode", String.Format("extract-signature -in \"{0}\" -out \"{0}.sig\"", Path.Combine(dir, program)), home));
            }
            Assert.False(Directory.Exists(Path.Combine(dir, "CodeSign")));

            String downloader = Path.Combine(dir, "ADVBox_Downloader.exe");
            Assert.Contains(downloader, File.ReadAllText(Path.Combine(home, "Desktop", Shortcut)));
            // Under Mono the start menu folder is empty, so its folder lands in installutil's folder.
            Assert.Contains(downloader, File.ReadAllText(Path.Combine(dir, MenuFolder, Shortcut)));
            Assert.Contains(Path.Combine(dir, "Uninstall.exe"), File.ReadAllText(Path.Combine(dir, MenuFolder, "Uninstall.lnk")));
        }

        [Fact]
        public void BeforeUninstall_KillsTheProgramAndRemovesLogsShortcutsAndSettings()
        {
            Assert.Equal(0, Setup("install"));
            String download = Fixture.Reset();
            Fixture.Store(download);

            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(dir, "ADVBox_Downloader"), "ADVBox_Downloader.exe")
            {
                WorkingDirectory = dir,
                UseShellExecute = false
            };
            using (Process program = Process.Start(info))
            {
                // The installed program runs: it connects to the box and logs beside itself.
                Assert.True(Fixture.Pump(() => Directory.Exists(Path.Combine(dir, "Logs"))));

                Assert.Equal(0, Setup("uninstall"));
                Assert.True(program.WaitForExit(10000));
            }
            Assert.False(Directory.Exists(Path.Combine(dir, "Logs")));
            Assert.False(File.Exists(Path.Combine(home, "Desktop", Shortcut)));
            Assert.False(Directory.Exists(Path.Combine(dir, MenuFolder)));
            Assert.Null(Registry.LocalMachine.OpenSubKey(Fixture.RegistryPath));
        }

        [Fact]
        public void Is64BitMode_ReportsTheProcessBitness()
        {
            Assert.Equal(IntPtr.Size == 8, Installer1.Is64BitMode());
        }
    }
}
