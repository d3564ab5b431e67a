using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace MonkeyBuild
{
    /// <summary>
    /// One command of a sequence: its keyword and three values, as saved in a .seq record. Execute
    /// carries it out for a game.
    /// </summary>
    public class mbOperation
    {
        string Keyword, Value1, Value2, Value3;

        public mbOperation(string aKeyword, string aValue1, string aValue2, string aValue3)
        {
            Keyword = aKeyword;
            Value1 = aValue1;
            Value2 = aValue2;
            Value3 = aValue3;
        }

        /// <summary>
        /// The record as LoadSequence reads it: the keyword, then the three values, one a line.
        /// </summary>
        public string Export()
        {
            return Keyword + "\n" + Value1 + "\n" + Value2 + "\n" + Value3;
        }

        /// <summary>
        /// Carries out the command. File commands, EXECUTE, WAIT, GAME and SERVER return 1 when done
        /// and 0 when they fail; MAKE, CONFORM and COOK return the tool's console output.
        /// </summary>
        public object Execute(GameInfo game)
        {
            string v1 = Expand(Value1, game), v2 = Expand(Value2, game), v3 = Expand(Value3, game);

            if (Keyword == "MAKE")
                return RunTool(Funcs.FindUCC(game), "make " + v1);
            if (Keyword == "CONFORM")
                return RunTool(Funcs.FindUCC(game), "conform " + v1 + " " + v2);
            if (Keyword == "COOK")
                return RunTool(Funcs.FindUCC(game), "cookpackages -platform=" + v1 + " " + v2 + " " + v3);

            try
            {
                if (Keyword == "SERVER")
                    StartTool(Funcs.FindUCC(game), "server " + v1).BeginOutputReadLine();
                else if (Keyword == "GAME")
                    StartTool(game.Exe, v1).BeginOutputReadLine();
                else if (Keyword == "WAIT")
                    Thread.Sleep(Convert.ToInt32(Convert.ToDecimal(v1)));
                else if (Keyword == "EXECUTE")
                {
                    Process p = Process.Start(new ProcessStartInfo(v1, v2) { UseShellExecute = false });
                    if (v3 == "Yes") p.WaitForExit();
                }
                else if (Keyword == "DELETE" || Keyword == "COPY" || Keyword == "MOVE")
                    return FileCommand(v1, v2);
                return 1;
            }
            catch (Exception) { return 0; }
        }

        /// <summary>
        /// Replaces the variables that Help -> Variable List names with the game's values.
        /// </summary>
        static string Expand(string value, GameInfo game)
        {
            value = Funcs.Replace(value, "$GameName$", game.Name);
            value = Funcs.Replace(value, "$GameDir$", game.Folder);
            value = Funcs.Replace(value, "$GameExe$", game.Exe);
            return Funcs.Replace(value, "$MyGames$", game.Log);
        }

        /// <summary>
        /// The files that a path names; its file name part may hold the wildcards * and ?.
        /// </summary>
        static string[] MatchFiles(string path)
        {
            int cut = path.LastIndexOfAny(new char[] { '\\', '/' });
            string folder = cut < 0 ? "." : path.Substring(0, cut + 1);
            return Directory.GetFiles(folder, path.Substring(cut + 1));
        }

        /// <summary>
        /// Deletes, copies or moves every file that source names. Gives 0 when none matched.
        /// </summary>
        int FileCommand(string source, string dest)
        {
            string[] files = MatchFiles(source);
            foreach (string file in files)
            {
                if (Keyword == "DELETE") { File.Delete(file); continue; }

                string target = Directory.Exists(dest) ? Path.Combine(dest, Path.GetFileName(file)) : dest;
                if (Keyword == "COPY")
                    File.Copy(file, target, true);
                else
                {
                    if (File.Exists(target)) File.Delete(target);
                    File.Move(file, target);
                }
            }
            return files.Length > 0 ? 1 : 0;
        }

        /// <summary>
        /// Starts a tool in its own folder with its output captured.
        /// </summary>
        static Process StartTool(string tool, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(tool, args);
            info.WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(tool));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.CreateNoWindow = true;
            return Process.Start(info);
        }

        /// <summary>
        /// Runs a tool to its end and gives its output, or why it could not run.
        /// </summary>
        static string RunTool(string tool, string args)
        {
            try
            {
                Process p = StartTool(tool, args);
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
            catch (Exception e) { return "Could not run " + tool + ": " + e.Message + "\n"; }
        }
    }
}
