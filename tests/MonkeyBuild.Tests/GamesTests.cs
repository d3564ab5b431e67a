/*
 * Drives game detection, shortcut reading and the add, edit and remove forms through their
 * handlers. The tests register games under HKLM and place a desktop shortcut to UT3. They then
 * check the dialogs' text and the .game files written to the app folder: folder, executable, then
 * an empty line. Dispose removes the registry keys, the shortcut and a desktop folder the test
 * made itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MonkeyBuild.Tests
{
    public class GamesTests : AppTest
    {
        /// <summary>
        /// Detection is tested under both the 32-bit view's Wow6432Node key and the native key.
        /// </summary>
        const string Apps = @"SOFTWARE\Wow6432Node\Unreal Technology", NativeApps = @"SOFTWARE\Unreal Technology";
        readonly string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// <summary>
        /// Set only when PlaceShortcutToUT3 had to create the desktop folder.
        /// </summary>
        bool desktopMade;

        public override void Dispose()
        {
            // Passing false means a key that was never created does not throw.
            Registry.LocalMachine.DeleteSubKeyTree(Apps, false);
            Registry.LocalMachine.DeleteSubKeyTree(NativeApps, false);
            File.Delete(Path.Combine(desktop, "Unreal Tournament 3.lnk"));
            // A desktop folder that existed before the test is left in place.
            if (desktopMade) Directory.Delete(desktop);
            // The base cleanup runs last, after this class's own files and keys are gone.
            base.Dispose();
        }

        /// <summary>
        /// Writes a shell link to target: the header, an optional empty ID list, then LinkInfo with
        /// a volume ID and the local base path.
        /// </summary>
        static void WriteLink(string path, string target, bool idList)
        {
            // The trailing NUL ends the local base path. The encoding is the same one
            // ShellShortcut decodes with.
            byte[] baseName = Encoding.Default.GetBytes(target + "\0");
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // The header: its size (0x4C), a 16-byte class ID, then the link flags at offset 20.
            // Bit 0x2 marks LinkInfo and bit 0x1 an ID list, so 0x3 means both.
            w.Write(0x4C);
            w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
            w.Write(idList ? 0x3 : 0x2);
            // Zero-fills offsets 24 to 75, so LinkInfo or the ID list starts at offset 76.
            w.Write(new byte[76 - 24]);
            // An ID list of size 2 that holds only its terminating 0. A reader skips 2 + 2 = 4
            // bytes.
            if (idList) { w.Write((ushort)2); w.Write((ushort)0); }
            // The LinkInfo header (0x1C = 28 bytes) plus the 17-byte volume ID gives 45, where the
            // base path begins.
            int volumeEnd = 0x1C + 0x11;
            // LinkInfoSize. It counts the path's bytes and one byte more for the empty suffix. For
            // the 31-character path used below: 45 + 32 + 1 = 78.
            w.Write(volumeEnd + baseName.Length + 1);
            w.Write(0x1C);
            // Flag 1 says a volume ID and local base path follow.
            w.Write(1);
            w.Write(0x1C);
            w.Write(volumeEnd);
            w.Write(0);
            // The common path suffix offset points at the single NUL written last. A reader that
            // joins base path and suffix therefore gets the target unchanged.
            w.Write(volumeEnd + baseName.Length);
            // The volume ID's 17 bytes: its size, a drive type, a serial, a label offset of 0x10
            // and an empty label.
            w.Write(0x11); w.Write(3); w.Write(0); w.Write(0x10); w.Write((byte)0);
            w.Write(baseName);
            w.Write((byte)0);
            File.WriteAllBytes(path, ms.ToArray());
        }

        string PlaceShortcutToUT3()
        {
            // Sits two levels below Temp/UT3, which detection reports as the game folder.
            string exe = Path.Combine(Temp, "UT3", "Binaries", "UT3.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(exe));
            File.Copy(StandIn, exe);
            // Checked before creating the folder, so Dispose deletes only a desktop this test
            // made.
            desktopMade = !Directory.Exists(desktop);
            Directory.CreateDirectory(desktop);
            // Written with an ID list, so detection must skip it to reach LinkInfo.
            WriteLink(Path.Combine(desktop, "Unreal Tournament 3.lnk"), exe, true);
            return exe;
        }

        /// <summary>
        /// Registers a game as its installer does, with a Windows-style folder.
        /// </summary>
        static string Register(string key, string folder, string apps = Apps)
        {
            // Temp uses forward slashes here, and the registry value is stored with backslashes as
            // an installer would. The converted folder is returned for comparing with what the app
            // shows.
            folder = folder.Replace('/', '\\');
            Registry.LocalMachine.CreateSubKey(apps + @"\Installed Apps\" + key).SetValue("Folder", folder);
            return folder;
        }

        /// <summary>
        /// Opens Games -> Detect Games; returns what the dialog showed and any message besides.
        /// </summary>
        List<string> Detect(fMonkey m)
        {
            // Filled with one "name|path" entry per tile, with the group box caption first.
            List<string> shown = new List<string>();
            List<string> seen = Ui.Answering(() => Ui.Call(m, "detectGamesToolStripMenuItem_Click"), f =>
            {
                // Only the detect dialog has tiles. The caption is still recorded for any form
                // shown.
                if (f is fDetect)
                    foreach (ucGame tile in Ui.Get<FlowLayoutPanel>(f, "flowLayoutPanel1").Controls)
                    {
                        PictureBox icon = Ui.Get<PictureBox>(tile, "pbNew");
                        shown.Add(Ui.Get<Label>(tile, "lName").Text + "|" + Ui.Get<Label>(tile, "lPath").Text
                            + (icon.Image == icon.ErrorImage ? "|no icon" : ""));
                    }
                shown.Insert(0, Ui.Get<GroupBox>(f, "groupBox1").Text);
                // Answering OK closes the dialog so the click handler can return.
                return DialogResult.OK;
            });
            // Exactly one dialog may appear. Any extra message box would add an entry and fail
            // here.
            Assert.Equal(new[] { "Detect Games: " }, seen);
            return shown;
        }

        [Fact]
        public void DetectGamesSetsUpRegisteredGamesAndUT3FromADesktopShortcut()
        {
            // Gathers whatever dialogs Start shows; this test does not check them.
            List<string> asked;
            fMonkey m = Start(out asked);
            foreach (string name in new[] { "alpha", "beta" })
            {
                Directory.CreateDirectory(Path.Combine(Temp, name, "System"));
                File.Copy(StandIn, Path.Combine(Temp, name, "System", name + ".exe"));
                // Registered under the Wow6432Node key, with a System\<name>.exe for detection to
                // find.
                Register(name, Path.Combine(Temp, name));
            }
            string ut3 = PlaceShortcutToUT3();

            List<string> shown = Detect(m);

            string temp = Temp.Replace('/', '\\');
            // Sorted case-insensitively, so the "3 Games Detected" caption comes before the tile
            // names. Registered games show their backslash folder, while UT3 shows the folder from
            // the shortcut target with slashes unchanged.
            Assert.Equal(new[] { "3 Games Detected", "alpha|" + temp + "\\alpha", "beta|" + temp + "\\beta",
                "Unreal Tournament 3|" + Temp + "/UT3" }, shown.OrderBy(t => t, StringComparer.OrdinalIgnoreCase));
            // A game found by shortcut records its folder, the exe path from the link, and an
            // empty last line.
            Assert.Equal(new[] { Temp + "/UT3", ut3, "" }, File.ReadAllLines(Funcs.AppPath() + "Unreal Tournament 3.game"));
            Assert.Equal(temp + @"\beta\System\beta.exe", File.ReadAllLines(Funcs.AppPath() + "beta.game")[1]);
            // All three detected games end up in the main window's game list.
            Assert.Equal(3, Ui.Get<ToolStripComboBox>(m, "tscGame").Items.Count);
        }

        [Fact]
        public void DetectGamesFindsAGameRegisteredOnlyOutsideWow6432Node()
        {
            List<string> asked;
            fMonkey m = Start(out asked);
            Directory.CreateDirectory(Path.Combine(Temp, "gamma", "System"));
            File.Copy(StandIn, Path.Combine(Temp, "gamma", "System", "gamma.exe"));
            // Registered only under the native key, so a hit here shows that key is searched too.
            string folder = Register("gamma", Path.Combine(Temp, "gamma"), NativeApps);

            // With one game the caption is singular.
            Assert.Equal(new[] { "1 Game Detected", "gamma|" + folder }, Detect(m));
            Assert.Equal(new[] { folder, folder + @"\System\gamma.exe" }, File.ReadAllLines(Funcs.AppPath() + "gamma.game"));
            // The main form must survive detection.
            Assert.False(m.IsDisposed);
        }

        [Fact]
        public void DetectGamesWithNothingInstalledWritesNoGameFile()
        {
            List<string> asked;
            fMonkey m = Start(out asked);

            Assert.Equal(new[] { "No Games Detected" }, Detect(m));
            // No tiles means no .game file is written either.
            Assert.Empty(Directory.GetFiles(Funcs.AppPath(), "*.game"));
        }

        [Fact]
        public void TheLastExeCandidateFoundWins()
        {
            string folder = Path.Combine(Temp, "Foo");
            Directory.CreateDirectory(Path.Combine(folder, "System"));
            File.WriteAllText(Path.Combine(folder, "System", "bar.exe"), "");
            // Two candidates: System\bar.exe and bar.exe at the folder root. The root one is the
            // one recorded.
            File.WriteAllText(Path.Combine(folder, "bar.exe"), "");
            folder = Register("bar", folder);

            // Creating and showing the detect form is enough to write the .game file, with no menu
            // click.
            Keep(new fDetect()).Show();
            Assert.Equal(folder + @"\bar.exe", File.ReadAllLines(Funcs.AppPath() + "bar.game")[1]);

            // Adding System\Foo.exe, named after the folder, makes the next detection record it
            // instead.
            File.WriteAllText(Path.Combine(folder, "System", "Foo.exe"), "");
            Keep(new fDetect()).Show();
            Assert.Equal(folder + @"\System\Foo.exe", File.ReadAllLines(Funcs.AppPath() + "bar.game")[1]);
        }

        [Fact]
        public void AShortcutsTargetIsReadFromTheLinkFile()
        {
            string link = Path.Combine(Temp, "a.lnk");
            // A link file that does not exist yields null.
            Assert.Null(Funcs.FollowShortcut(link));

            WriteLink(link, "C:\\Games\\UT3\\Binaries\\UT3.exe", true);
            Assert.Equal("C:\\Games\\UT3\\Binaries\\UT3.exe", Funcs.FollowShortcut(link));

            // Without an ID list the LinkInfo starts right at offset 76. A Unix-style path comes
            // back unchanged.
            WriteLink(link, "/games/ut3.exe", false);
            Assert.Equal("/games/ut3.exe", Funcs.FollowShortcut(link));
        }

        [Fact]
        public void AddingAGameChecksItsFields()
        {
            fGames g = Keep(new fGames());
            g.Show();
            string exe = Path.Combine(Temp, "x.exe");
            File.WriteAllText(exe, "");

            Func<string, string, List<string>> add = (name, dir) =>
            {
                Ui.Get<TextBox>(g, "txtGameName").Text = name;
                Ui.Get<TextBox>(g, "txtDir").Text = dir;
                Ui.Get<TextBox>(g, "txtExecutable").Text = exe;
                // Each attempt answers OK to any message and returns the messages shown. An empty
                // list means the add passed its checks.
                return Ui.Answering(() => Ui.Call(g, "btnAdd_Click"), DialogResult.OK);
            };

            // An empty name is refused before the folder is checked.
            Assert.Equal(new[] { "Error: Please fill in all the appropriate fields for the game." }, add("", Temp));
            Assert.Equal(new[] { "Error: Directory could not be found." }, add("newgame", Temp + "/none"));
            Assert.Empty(add("newgame", Temp));
            Assert.Equal(new[] { Temp, exe, "" }, File.ReadAllLines(Funcs.AppPath() + "newgame.game"));
            Assert.Equal("Added newgame", Ui.Get<Label>(g, "lJustAdded").Text);
        }

        [Fact]
        public void EditingMovesAGameAndRemovingNeedsTheConfirmBox()
        {
            AddGame("old");
            fGames g = Keep(new fGames());
            g.Show();

            // With the game file locked, editing must report it instead of failing.
            Lock(Funcs.AppPath() + "old.game", true);
            List<string> seen;
            try { seen = Ui.Answering(() => Ui.Call(g, "btnEdit_Click"), DialogResult.OK); }
            finally { Lock(Funcs.AppPath() + "old.game", false); }
            Assert.Equal(new[] { "Error: Could not access game file " + Funcs.AppPath() + "old.game" }, seen);

            Ui.Get<TextBox>(g, "txtEditName").Text = "renamed";
            // The name box now says "renamed", so the edit renames old.game and selects the new
            // name.
            Ui.Call(g, "btnEdit_Click");
            Assert.False(File.Exists(Funcs.AppPath() + "old.game"));
            Assert.Equal("renamed", Ui.Get<ComboBox>(g, "cbSelectEdit").Text);

            // The removal list starts with the first game selected, so the delete button has a
            // target.
            Assert.Equal(0, Ui.Get<ListBox>(g, "listDelete").SelectedIndex);
            seen = Ui.Answering(() => Ui.Call(g, "btnDelete_Click"), DialogResult.OK);
            // Without the confirm box ticked, a message is shown and the file stays.
            Assert.StartsWith("Confirm Removal: ", seen.Single());
            Assert.True(File.Exists(Funcs.AppPath() + "renamed.game"));

            Ui.Get<CheckBox>(g, "chkConfirmDelete").Checked = true;
            Ui.Call(g, "btnDelete_Click");
            Assert.False(File.Exists(Funcs.AppPath() + "renamed.game"));
        }

        [Fact]
        public void ChoosingAGameLoadsItAndARemovedOneIsReported()
        {
            AddGame("gamea");
            AddGame("gameb");
            fMonkey m = Start();
            ToolStripComboBox games = Ui.Get<ToolStripComboBox>(m, "tscGame");
            PictureBox icon = Ui.Get<PictureBox>(m, "pbNew");

            games.SelectedIndex = games.Items.IndexOf("gameb");
            // Choosing a game loads a real icon, not the picture box's error image.
            Assert.NotNull(icon.Image);
            Assert.NotSame(icon.ErrorImage, icon.Image);
            Assert.Equal("gameb", Ui.Get<GameInfo>(m, "GI").Name);

            File.Delete(Funcs.AppPath() + "gamea.game");
            // The list still holds gamea after its file is gone, so choosing it shows the
            // not-installed message.
            List<string> seen = Ui.Answering(() => games.SelectedIndex = games.Items.IndexOf("gamea"), DialogResult.OK);
            Assert.Equal("gamea: The game \"gamea\", does not appear to be installed. To detect newly-installed games, use the Game -> Detect Games option.", seen.Single());
        }
    }
}
