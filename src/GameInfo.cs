/*
 * Holds a game's name plus its folder, executable and log paths, all set once by the constructor.
 */
using System.Windows.Forms;

namespace MonkeyBuild
{
    public class GameInfo
    {
        public string Name;
        public string Folder;
        public string Exe;
        public string Log;

        public GameInfo(string aName, string aFolder, string aExe, string aLog)
        {
            Name = aName;
            Folder = aFolder;
            Exe = aExe;
            Log = aLog;
        }
    }
}
