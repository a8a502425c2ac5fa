// Stand-in for the setup's Uninstall.exe, built by stubs/setup/setup.sh into the install folder:
// like `setup.sh uninstall`, it runs Mono's installutil /u on Install.exe in its own folder.
using System.Diagnostics;
using System.IO;
using System.Reflection;

class Uninstall
{
    static int Main()
    {
        ProcessStartInfo info = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe /u Install.exe")
        {
            WorkingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
            UseShellExecute = false
        };
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process p = Process.Start(info))
        {
            p.WaitForExit();
            return p.ExitCode;
        }
    }
}
