using System;
using System.IO;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Static helpers shared by the build steps: locating the game and its compiler, log text,
    /// string utilities and adding step controls to the GUI.
    /// </summary>
    class Funcs
    {
        /// <summary>
        /// Find the number of substrings in a string
        /// </summary>
        /// <param name="x">Substring to count</param>
        /// <param name="s">The string to count in</param>
        /// <returns></returns>
        static public int FindNumInstances(string x, string s)
        {
            int a = 0;
            while (s.IndexOf(x) > -1)
            {
                // Advances only one character past each match, so overlapping matches all count:
                // "aa" in "aaaa" gives 3. An empty x never leaves the loop, because IndexOf("") is
                // always 0.
                s = s.Substring(s.IndexOf(x) + 1, s.Length - s.IndexOf(x) - 1);
                a++;
            }
            return a;
        }

        /// <summary>
        /// Follow a shortcut into a file (mostly used by FindUT3Executable)
        /// </summary>
        /// <param name="p">Shortcut filename</param>
        /// <returns>Filename of the executable</returns>
        static public string FollowShortcut(String p)
        {
            FileInfo fi = new FileInfo(p);
            if (fi.Exists)
            {
                // Only reached when the .lnk file exists; a missing shortcut returns null, which
                // FindUT3Executable treats as "try the next location".
                var x = new ShellShortcut(p);
	            return x.Path;
            }
            return null;
        }

        /// <summary>
        /// Tries to find the location of UT3.exe
        /// </summary>
        /// <returns>String containing the location of UT3.exe or null if UT3.exe could not be found</returns>
        static public string FindUT3Executable()
        {
            // Candidates are tried in a fixed order and the first hit wins: desktop shortcuts,
            // then all-users and current-user start menu shortcuts, then fixed install folders,
            // then folders on the system drive. A shortcut always wins over an install folder,
            // even if it points somewhere else.
            string a;
            FileInfo fi;

            // ***********************************************************************************
            // "Unreal Tournament 3" on the desktop
            a = FollowShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Unreal Tournament 3.lnk");
            if (a != null) return a;

            // ***********************************************************************************
            // "Unreal Tournament III" on the desktop
            a = FollowShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Unreal Tournament III.lnk");
            if (a != null) return a;

            // ***********************************************************************************
            // All users start menu shortcut for Unreal Tournament 3
            a = FollowShortcut(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\Start Menu\\Programs\\Unreal Tournament 3\\Unreal Tournament 3.lnk");
            if (a != null) return a;

            // ***********************************************************************************
            // All users start menu shortcut for Unreal Tournament 3 (LG)
            a = FollowShortcut(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\Start Menu\\Programs\\Unreal Tournament 3 (LG)\\Unreal Tournament 3.lnk");
            if (a != null) return a;

            // ***********************************************************************************
            // All users start menu shortcut for Unreal Tournament 3 (LG) - Other Shortcut
            a = FollowShortcut(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\Start Menu\\Programs\\Unreal Tournament 3 (LG)\\Unreal Tournament 3 (LG).lnk");
            if (a != null) return a;
            
            // ***********************************************************************************
            // Current users start menu shortcut for Unreal Tournament 3
            a = FollowShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + "\\Unreal Tournament 3\\Unreal Tournament 3.lnk");
            if (a != null) return a;

            // ***********************************************************************************
            // Current users start menu shortcut for Unreal Tournament 3 (LG)
            a = FollowShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + "\\Unreal Tournament 3 (LG)\\Unreal Tournament 3.lnk");
            if (a != null) return a;

            // ***********************************************************************************
            // Current users start menu shortcut for Unreal Tournament 3 (LG) - Other Shortcut
            a = FollowShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + "\\Unreal Tournament 3 (LG)\\Unreal Tournament 3 (LG).lnk");
            if (a != null) return a;
           
            // ***********************************************************************************
            // The most common location for UT3
            fi = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Unreal Tournament 3\\Binaries\\UT3.exe");
            if (fi.Exists) return fi.FullName;
                        
            // ***********************************************************************************
            // 64-bit Windows
            fi = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + " (x86)\\Unreal Tournament 3\\Binaries\\UT3.exe");
            if (fi.Exists) return fi.FullName;
            
            // ***********************************************************************************
            // Local games
            fi = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Unreal Tournament 3 (LG)\\Binaries\\UT3.exe");
            if (fi.Exists) return fi.FullName;

            // ***********************************************************************************
            // Local games on 64-bit Windows
            fi = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + " (x86)\\Unreal Tournament 3 (LG)\\Binaries\\UT3.exe");
            if (fi.Exists) return fi.FullName;            
                        
            // ***********************************************************************************
            // Lastly, give up and try the UT3 folder
            fi = new FileInfo(Environment.ExpandEnvironmentVariables("%SYSTEMDRIVE%\\UT3\\Binaries\\UT3.exe"));
            if (fi.Exists) return fi.FullName;            
            
            // ***********************************************************************************
            // And the Unreal Tournament 3 folder
            fi = new FileInfo(Environment.ExpandEnvironmentVariables("%SYSTEMDRIVE%\\Unreal Tournament 3\\Binaries\\UT3.exe"));
            if (fi.Exists) return fi.FullName;            
            
            // Null means every candidate was missing; callers must handle it.
            return null;
        }

        /// <summary>
        /// Tries to find UCC.exe/COM
        /// </summary>
        /// <param name="aG">GameInfo to search under</param>
        /// <returns></returns>
        public static string FindUCC(GameInfo aG)
        {
            // aG.Folder is expected without a trailing backslash, because one is added here.
            FileInfo fi = new FileInfo(aG.Folder + "\\System\\UCC.exe");

            if (fi.Exists)
            {
                return aG.Folder + "\\System\\UCC.exe";
            }

            // Fall back on the GameInfo setting
            return aG.Exe.Substring(0, aG.Exe.Length - 3) + "com";
        }

        /// <summary>
        /// Formats logfile entries to be more readable
        /// </summary>
        /// <param name="a1">Operation</param>
        /// <param name="a2">Parameter</param>
        /// <param name="a3">Parameter2</param>
        /// <param name="a4">Parameter3</param>
        /// <returns></returns>
        public static string FriendlyLog(string a1, string a2, string a3, string a4)
        {
            string r;

            // a1 is one of the step keywords, compared case-sensitively; an unknown keyword falls
            // through to the generic line at the end.
            if (a1 == "COPY")
                r = "Copy " + a2 + " to " + a3;
            else if (a1 == "EXECUTE")
            {
                r = "Execute " + a2;
                // Empty strings mean "no arguments". A null passes these != "" checks and is
                // concatenated as nothing.
                if (a3 != "")
                    r += " with arguments \"" + a3 + "\"";

                // Only the exact text "Yes" adds the wait note.
                if (a4 == "Yes")
                    r += " and wait for it to finish...";
            }
            else if (a1 == "DELETE")
                r = "Delete " + a2;
            else if (a1 == "GAME")
            {
                r = "Run Game Client";
                if (a2 != "")
                    r += " with arguments \"" + a2 + "\"";
            }
            else if (a1 == "MOVE")
                r = "Move " + a2 + " to " + a3;
            else if (a1 == "MAKE")
            {
                r = "Compile Scripts";
                if (a2 != "")
                    r += " with arguments \"" + a2 + "\"";

                r += "\n*** Compiling scripts - please be patient, this may take a while... ***";
            }
            else if (a1 == "CONFORM")
            {
                r = "Conform " + a2 + " to " + a3;
                if (a4 != "")
                    r += " with arguments \"" + a4 + "\"";

                r += "\n*** Conforming scripts - please be patient, this may take a while... ***";
            }
            else if (a1 == "COOK")
            {
                // For COOK, a3 holds the packages and a2 the target, so they appear in reverse
                // order in the output.
                r = "Cook Packages " + a3 + " for " + a2;
                if (a4 != "")
                    r += " with switches \"" + a4 + "\"";

                r += "\n*** Cooking packages - please be patient, this may take a while... ***";
            }
            else if (a1 == "SERVER")
            {
                r = "Run Game Server";
                if (a2 != "")
                    r += " with arguments \"" + a2 + "\"";
            }
            else if (a1 == "WAIT")
                r = "Wait for " + a2 + " milliseconds";
            else
                r = a1 + " " + a2 + " " + a3 + " " + a4;

            // Every entry ends with one newline, so entries can be appended to the log directly.
            return r + "\n";
        }

        /// <summary>
        /// Reduces runs of "  " to " "
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string SingleSpaces(string s)
        {
            // Each pass of Replace halves a run of spaces, so a run of four spaces takes two
            // passes to reach one.
            while (s.IndexOf("  ") > -1)
                s = Replace(s, "  ", " ");

            return s;
        }

        /// <summary>
        /// Replace string occurances in a string
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="strFind"></param>
        /// <param name="strReplace"></param>
        /// <returns></returns>
        public static string Replace(string strText, string strFind, string strReplace)
        {
            int insPoint = strText.IndexOf(strFind);
            string strNew = "";

            while (insPoint != -1)
            {
                strNew += strText.Substring(0, insPoint) + strReplace;
                // Scanning resumes after the replaced text, so matches are non-overlapping and a
                // strReplace that contains strFind is not rescanned in the same pass.
                strText = strText.Substring(insPoint + strFind.Length);
                insPoint = strText.IndexOf(strFind);
            }

            // A string with no match returns unchanged, and text after the last match is kept
            // here. An empty strFind matches at 0 on every pass, so the loop never ends.
            if (strText.Length > 0)
            {
                strNew = strNew + strText;
            }

            return strNew;
        }

        /// <summary>
        /// Return's the current working path
        /// </summary>
        /// <returns></returns>
        public static String AppPath()
        {
            // The trailing backslash lets callers append a file name directly.
            return Application.StartupPath + "\\";
        }

        public static Boolean Is64Bit()
        {
            // Reports the bitness of this process, not of Windows: a 32-bit process on 64-bit
            // Windows returns false.
            return IntPtr.Size == 8;
        }

        /// <summary>
        /// Add the selected user controller to the panel on the GUI
        /// </summary>
        /// <param name="o">User Control Selected</param>
        /// <param name="fPanel">Panel to add control to</param>
        public static void AddOperation(string o, FlowLayoutPanel fPanel)
        {
            // o must match the operation list text exactly, including case and punctuation; an
            // unknown name adds nothing.
            if (o == "Execute")
            {
                ucopExecute x = new ucopExecute();
                fPanel.Controls.Add(x);
                // Owner is set after the control is already in fPanel.Controls, so the control
                // sits in the panel when it learns its owner.
                x.Owner = fPanel;
            }
            else if (o == "Delete File(s)")
            {
                ucopDelete x = new ucopDelete();
                fPanel.Controls.Add(x);
                x.Owner = fPanel;
            }
            else if (o == "Wait")
            {
                ucopWait x = new ucopWait();
                fPanel.Controls.Add(x);
                x.Owner = fPanel;
            }
            else if (o == "Compile Scripts")
            {
                ucopMake x = new ucopMake();
                fPanel.Controls.Add(x);
                x.Owner = fPanel;
            }
            else if (o == "Conform Packages")
            {
                ucopConform x = new ucopConform();
                fPanel.Controls.Add(x);
                x.Owner = fPanel;
            }
            else if (o == "Run Game")
            {
                ucopGame x = new ucopGame();
                fPanel.Controls.Add(x);
                x.Owner = fPanel;
            }
            else if (o == "Run Server")
            {
                ucopServer x = new ucopServer();
                fPanel.Controls.Add(x);
                x.Owner = fPanel;
            }
            else if (o == "Cook Packages (UE3 Only)")
            {
                ucopCook x = new ucopCook();
                fPanel.Controls.Add(x);
                x.Owner = fPanel;
            }
            else if (o == "Copy File(s)")
            {
                ucopCopy x = new ucopCopy();
                fPanel.Controls.Add(x);
                x.Owner = fPanel;
            }
            else if (o == "Move File(s)")
            {
                ucopMove x = new ucopMove();
                fPanel.Controls.Add(x);
                x.Owner = fPanel;
            }
        }
    }
}
