// Stand-in for the ShellShortcut wrapper around the Windows shell's link object. This replacement
// reads a link's target straight from the .lnk file in the shell link binary format: a 76-byte
// header, an optional ID list, then LinkInfo with the target's local base path.
using System.IO;
using System.Text;

namespace MonkeyBuild
{
    public class ShellShortcut
    {
        const int HeaderSize = 0x4C;
        const int HasLinkTargetIDList = 0x1, HasLinkInfo = 0x2;
        const int VolumeIDAndLocalBasePath = 0x1;

        string target;

        public ShellShortcut(string linkPath)
        {
            byte[] link = File.ReadAllBytes(linkPath);
            int flags = System.BitConverter.ToInt32(link, 20);
            int pos = HeaderSize;

            if ((flags & HasLinkTargetIDList) != 0)
                pos += 2 + System.BitConverter.ToUInt16(link, pos);

            if ((flags & HasLinkInfo) == 0)
                return;

            int infoFlags = System.BitConverter.ToInt32(link, pos + 8);
            if ((infoFlags & VolumeIDAndLocalBasePath) != 0)
                target = ReadAnsi(link, pos + System.BitConverter.ToInt32(link, pos + 16))
                    + ReadAnsi(link, pos + System.BitConverter.ToInt32(link, pos + 24));
        }

        /// <summary>
        /// The link's target, or null when the link names no local path.
        /// </summary>
        public string Path
        {
            get { return target; }
        }

        static string ReadAnsi(byte[] data, int start)
        {
            int end = start;
            while (data[end] != 0) end++;
            return Encoding.Default.GetString(data, start, end - start);
        }
    }
}
