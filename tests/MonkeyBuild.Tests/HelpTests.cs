/*
 * Checks the Help menu: the About box and version item, the readme opener, and the four
 * variable-list items with and without a chosen game.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MonkeyBuild.Tests
{
    public class HelpTests : AppTest
    {
        [Fact]
        public void AboutAndTheVersionItemShowNameAndVersion()
        {
            AddGame("gamea");
            fMonkey m = Start();
            List<string> versions = new List<string>();
            // Each window shown by the two items is read the same way, as "name version", and then
            // closed with OK.
            Func<Form, DialogResult> read = f =>
            {
                versions.Add(Ui.Get<Label>(f, "lName").Text + " " + Ui.Get<Label>(f, "lVersion").Text);
                return DialogResult.OK;
            };

            Ui.Answering(() => Ui.Call(m, "aboutMonkeyBuildToolStripMenuItem_Click"), read);
            Ui.Answering(() => Ui.Call(m, "versionToolStripMenuItem_Click"), read);

            // Under Mono the product version is that of the assembly asking for it.
            string version = typeof(fMonkey).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            // Both windows must show this same text, and the version item's caption must equal the
            // bare version.
            string about = "MonkeyBuild for Unreal Engine Version " + version;
            Assert.Equal(new[] { about, about }, versions);
            Assert.Equal(version, Ui.Get<ToolStripMenuItem>(m, "versionToolStripMenuItem").Text);
        }

        [Fact]
        public void ViewReadmeOpensTheShippedReadmeInWordpad()
        {
            AddGame("gamea");
            fMonkey m = Start();
            string opened = Path.Combine(Temp, "opened");
            // A shell script named wordpad writes its first argument into the file "opened", so
            // the test can see which file was asked for.
            File.WriteAllText(Path.Combine(Temp, "wordpad"), "#!/bin/sh\nprintf '%s' \"$1\" > '" + opened + "'\n");
            File.SetAttributes(Path.Combine(Temp, "wordpad"), (FileAttributes)unchecked((int)0x80000000 | (0x1ED << 16)));
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting Temp first on PATH makes a lookup of "wordpad" find the script. The finally
            // block restores PATH whatever happens.
            Environment.SetEnvironmentVariable("PATH", Temp + ":" + path);
            try
            {
                Ui.Call(m, "viewReadmeToolStripMenuItem_Click");
                // Waits until the script has written its file.
                Ui.Pump(() => File.Exists(opened), 10);
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }

            // The argument must be readme.rtf in the app folder.
            Assert.Equal(Funcs.AppPath() + "readme.rtf", File.ReadAllText(opened));
            string program = new Uri(typeof(fMonkey).Assembly.CodeBase).LocalPath;
            // The readme beside the program assembly must be RTF, so it begins with the RTF
            // signature.
            Assert.StartsWith("{\\rtf1", File.ReadAllText(Path.Combine(Path.GetDirectoryName(program), "readme.rtf")));
        }

        /// <summary>
        /// Each of these menu items opens the same variable list.
        /// </summary>
        static readonly string[] Items = { "gameNameNameOfCurrentGameToolStripMenuItem", "gameDirGameDirectoryToolStripMenuItem",
            "gameExePathToGameExecutableToolStripMenuItem", "logDirLogDirectoryForUE3GamesToolStripMenuItem" };

        [Fact]
        public void EachVariableListItemShowsTheCurrentGamesValues()
        {
            string folder = AddGame("gamea");
            fMonkey m = Start();

            foreach (string item in Items)
            {
                List<string> seen = Ui.Answering(() => Ui.Get<ToolStripMenuItem>(m, item).PerformClick(), DialogResult.OK);
                Assert.StartsWith("MonkeyBuild Variables: ", seen.Single());
                // The values follow the game made by AddGame: its exe is under System and My Games
                // is under its folder.
                Assert.EndsWith("$GameName$ = gamea\n\n$GameDir$ = " + folder + "\n\n$GameExe$ = " + folder
                    + "/System/gamea.exe\n\n$MyGames$ = " + folder + "/My Games", seen.Single());
            }
        }

        /// <summary>
        /// Start with an out list runs with no game added, so no game is chosen.
        /// </summary>
        [Fact]
        public void TheVariableListWithoutAGameSaysSo()
        {
            List<string> asked;
            fMonkey m = Start(out asked);

            foreach (string item in Items)
                Assert.Equal(new[] { "No game selected: You must have a valid game selected in order to use these variables." },
                    Ui.Answering(() => Ui.Get<ToolStripMenuItem>(m, item).PerformClick(), DialogResult.OK));
        }
    }
}
