using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Install
{
    /// <summary>
    /// RunInstaller lets the installer host discover this class as a custom action.
    /// </summary>
    [RunInstaller(true)]
    public class Installer1 : System.Configuration.Install.Installer
    {
        IContainer components;
        string rootPath;

        /// <summary>
        /// 사용되는 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        public Installer1()
        {
            InitializeComponent();
        }

        #endregion

        #region MSI 설치 전,후에 작동하는 기능
        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);

            // Every failure is swallowed so the installation completes even if signing or shortcut
            // creation fails.
            try {
                // Shortcuts and signing paths are built from the folder this installer assembly
                // was loaded from, so it must run from the install directory.
                rootPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                SetCodeSign(rootPath, "ADVBox_Downloader.exe");
                SetCodeSign(rootPath, "Uninstall.exe");

                // CodeSign holds the certificate and signing tool, so it is removed only after
                // both executables have been signed; a signing failure still reaches this delete
                // because SetCodeSign returns false instead of throwing.
                if (Directory.Exists(Path.Combine(rootPath, "CodeSign"))) Directory.Delete(Path.Combine(rootPath, "CodeSign"), true);
                // Pauses one second after the recursive delete before the shortcut steps run.
                System.Threading.Thread.Sleep(1000);

                CreateShortCutInDesktopDirectory(rootPath, "ADVBox 다운로더.lnk", "ADVBox_Downloader.exe", "scanner.ico", "SYTEBEX ADVBox Downloader 실행");
                CreateShortCutInStartMenu(rootPath, "ADVBox 다운로더.lnk", "ADVBox_Downloader.exe", "scanner.ico", "SYTEBEX ADVBox Downloader 실행");
                CreateShortCutInStartMenu(rootPath, "Uninstall.lnk", "Uninstall.exe", "delete.ico", "SYTEBEX ADVBox Downloader 제거");
            }
            catch (Exception ex) {
            }
            finally {
            }
        }

        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            try {
                rootPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // Matches by name prefix, so every process whose name starts with
                // ADVBox_Downloader is killed, not only an exact match; this runs before the Logs
                // delete so open log files are released.
                foreach (Process p in Process.GetProcesses()) {
                    if (p.ProcessName.StartsWith("ADVBox_Downloader")) {
                        p.Kill();
                    }
                }

                if (Directory.Exists(rootPath + "\\Logs")) Directory.Delete(rootPath + "\\Logs", true);

                string oDeletePath = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);

                oDeletePath = Path.Combine(oDeletePath, "SYTEBEX ADVBox Downloader");
                if (Directory.Exists(oDeletePath)) Directory.Delete(oDeletePath, true);

                oDeletePath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                oDeletePath = Path.Combine(oDeletePath, "ADVBox 다운로더.lnk");
                if (File.Exists(oDeletePath)) File.Delete(oDeletePath);

                DeleteRegistry();
            }
            catch (Exception ex) {
            }
            finally {
                // The base uninstall runs in finally, so it proceeds even when any cleanup step
                // above throws.
                base.OnBeforeUninstall(savedState);
            }
        }
        #endregion

        #region 코드 서명

        public bool SetCodeSign(string rootPath, string appName)
        {
            string oSignToolPath = Path.Combine(rootPath, "CodeSign");
            string oTargetPath = Path.Combine(rootPath, appName);

            // Certificate file and password are passed on the command line; a timestamp URL lets
            // the signature outlive the certificate's validity.
            string oArgs = string.Format(@"sign /f ""{0}\cert.pfx"" /p ""{1}"" /t ""{2}"" ""{3}""", oSignToolPath, "<certificate-password>", "http://timestamp.verisign.com/scripts/timestamp.dll", oTargetPath);

            try {
                using (var p = new Process() {
                    StartInfo = new ProcessStartInfo {
                        CreateNoWindow = true,
                        FileName = Path.Combine(oSignToolPath, "signtool.exe"),
                        Arguments = oArgs,
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        Verb = "runas"
                    },
                    EnableRaisingEvents = false
                }) {
                    p.StartInfo.Verb = "runas";
                    p.Start();
                    // Closing the redirected input keeps signtool from waiting on a prompt; output
                    // and error are redirected but never read.
                    p.StandardInput.Close();
                    p.WaitForExit();
                    p.Close();
                }
            }
            catch (Exception ex) {
                // Any failure to start signtool yields false; a nonzero signtool exit code is not
                // checked and still yields true.
                return false;
            }

            return true;
        }

        #endregion

        #region 바로가기 생성
        public static bool CreateShortCutInStartMenu(string rootPath, string lnkName, string exeFile, string icoFile, string description)
        {
            string buildPath = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);

            buildPath = Path.Combine(buildPath, "SYTEBEX ADVBox Downloader");
            // The start-menu folder is created before the try, so a failure here throws to the
            // caller instead of returning false.
            if (!Directory.Exists(buildPath)) Directory.CreateDirectory(buildPath);

            try {
                IWshRuntimeLibrary.WshShell wsh = new IWshRuntimeLibrary.WshShell();
                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)wsh.CreateShortcut(Path.Combine(buildPath, lnkName));

                shortcut.TargetPath = Path.Combine(rootPath, exeFile);
                shortcut.IconLocation = Path.Combine(rootPath, icoFile);
                shortcut.Description = description;

                shortcut.Save();

                return true;
            }
            catch {
                return false;
            }
            finally {
            }
        }

        public static bool CreateShortCutInDesktopDirectory(string rootPath, string lnkName, string exeFile, string icoFile, string description)
        {
            // Unlike the start-menu version, the shortcut goes straight into the desktop folder
            // with no subfolder.
            string buildPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            try {
                IWshRuntimeLibrary.WshShell wsh = new IWshRuntimeLibrary.WshShell();
                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)wsh.CreateShortcut(Path.Combine(buildPath, lnkName));

                shortcut.TargetPath = Path.Combine(rootPath, exeFile);
                shortcut.IconLocation = Path.Combine(rootPath, icoFile);
                shortcut.Description = description;

                shortcut.Save();

                return true;
            }
            catch {
                return false;
            }
            finally {
            }
        }
        #endregion

        #region 레지스트리 정보 삭제
        public bool DeleteRegistry()
        {
            try {
                // DeleteSubKey throws when the key has subkeys or is not present, and both cases
                // return false.
                Registry.LocalMachine.DeleteSubKey(@"SOFTWARE\SYTEBEX\ADVBox_Downloader");
                return true;
            }
            catch (Exception ex) {
                return false;
            }
        }
        #endregion

        public static bool Is64BitMode()
        {
            // A pointer is 8 bytes only in a 64-bit process, so this reports the process bitness,
            // not the OS.
            return Marshal.SizeOf(typeof(IntPtr)) == 8;
        }
    }
}
