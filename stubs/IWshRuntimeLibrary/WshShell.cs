// Stand-in for Windows Script Host's COM interop (IWshRuntimeLibrary), which this machine lacks.
// Only what Installer1 calls: WshShell.CreateShortcut and IWshShortcut's TargetPath, IconLocation,
// Description and Save. Save writes the shortcut file at its path as a desktop entry, and fails
// when the folder is missing, as the real one does.
using System;
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        String TargetPath { get; set; }
        String IconLocation { get; set; }
        String Description { get; set; }
        void Save();
    }

    public class WshShell
    {
        public Object CreateShortcut(String pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly String fullName;

        public WshShortcut(String fullName)
        {
            this.fullName = fullName;
        }

        public String TargetPath { get; set; }
        public String IconLocation { get; set; }
        public String Description { get; set; }

        public void Save()
        {
            File.WriteAllText(fullName, String.Format(
                "[Desktop Entry]\nType=Application\nName={0}\nComment={1}\nExec=\"{2}\"\nIcon={3}\n",
                Path.GetFileNameWithoutExtension(fullName), Description, TargetPath, IconLocation));
        }
    }
}
