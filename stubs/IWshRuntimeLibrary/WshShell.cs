// Stand-in for Windows Script Host's WshShell (IWshRuntimeLibrary), a COM server: there is no COM
// on these machines. Only what MainForm calls. CreateShortcut reads the target from the shortcut
// file itself, from the LinkInfo of the Shell Link format (its LocalBasePath).
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    /// <summary>
    /// A .lnk file, read when it is created.
    /// </summary>
    public class WshShortcut : IWshShortcut
    {
        private const int HasLinkTargetIDList = 0x1;
        private const int HasLinkInfo = 0x2;
        private const int VolumeIDAndLocalBasePath = 0x1;

        public WshShortcut(string pathLink)
        {
            this.TargetPath = "";
            byte[] link = File.ReadAllBytes(pathLink);
            int flags = BitConverter.ToInt32(link, 0x14);
            // The header's first field is its size; the item ID list, where there is one, comes next.
            int linkInfo = BitConverter.ToInt32(link, 0);
            if ((flags & HasLinkTargetIDList) != 0)
                linkInfo += 2 + BitConverter.ToUInt16(link, linkInfo);
            if ((flags & HasLinkInfo) != 0 && (BitConverter.ToInt32(link, linkInfo + 8) & VolumeIDAndLocalBasePath) != 0)
            {
                int start = linkInfo + BitConverter.ToInt32(link, linkInfo + 16);
                this.TargetPath = Encoding.Default.GetString(link, start, Array.IndexOf(link, (byte)0, start) - start);
            }
        }

        public string TargetPath { get; set; }
    }
}
