// Stand-in for the IconHandler library, which reads an executable's icon through the Windows
// shell. This replacement does the same through System.Drawing, which works under Mono.
using System.Drawing;
using System.IO;

namespace IconHandler
{
    public enum IconSize
    {
        Large
    }

    public class IconHandler
    {
        /// <summary>
        /// The icon associated with the file at path. Throws FileNotFoundException for a missing
        /// file; the shell gives one icon a file here, so index and size only name the large one.
        /// </summary>
        public static Icon IconFromFile(string path, IconSize size, int index)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("No file to take an icon from.", path);

            return Icon.ExtractAssociatedIcon(path);
        }
    }
}
