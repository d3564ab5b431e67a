/*
 * Runs sequence files through the main window and reads the log window's text, and also calls
 * mbOperation directly. A sequence file has a "@game" line, then five lines per command: the
 * command, three fields, then True or False for enabled. For example, "WAIT\n3000\n\n\nTrue\n"
 * waits 3000 milliseconds.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MonkeyBuild.Tests
{
    public class RunTests : AppTest
    {
        /// <summary>
        /// Loads the sequence and clicks Run Sequence, then waits for the log window to say the run
        /// has finished. Returns the log window.
        /// </summary>
        fLog Run(string records)
        {
            fMonkey m;
            return Run(records, out m);
        }

        fLog Run(string records, out fMonkey m)
        {
            // Every run uses gamea, so the test must add that game first.
            string seq = Path.Combine(Temp, "run.seq");
            File.WriteAllText(seq, "@gamea\n" + records);
            m = Start(seq);

            Ui.Call(m, "btnRunSeq_Click");
            // A run must open exactly one log window. Single throws otherwise.
            fLog log = Keep(Application.OpenForms.OfType<fLog>().Single());
            fMonkey monkey = m;
            // The run counts as done only when the log says "finished" and the main form is
            // enabled again.
            Ui.Pump(() => Ui.Get<Label>(log, "lWait").Text.Contains("finished") && monkey.Enabled);
            return log;
        }

        static string Text(fLog log)
        {
            return Ui.Get<RichTextBox>(log, "rLog").Text;
        }

        static int Count(string text, string part)
        {
            // Splitting on part gives one piece more than its number of occurrences. Splitting
            // "a,b,a" on "a" gives 3 pieces, so 2 matches.
            return text.Split(new[] { part }, System.StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void ASequenceOfAllTenCommandsDoesEachStepAndLogsIt()
        {
            string g = AddGame("gamea");
            string src = Path.Combine(Temp, "src"), dest = Path.Combine(Temp, "dest");
            Directory.CreateDirectory(src);
            Directory.CreateDirectory(dest);
            foreach (string f in new[] { "a.u", "b.u", "c.int" }) File.WriteAllText(Path.Combine(src, f), f);
            string ran = Path.Combine(Temp, "ran");

            fMonkey m;
            // All ten commands run in this order. COPY takes *.u relative to $GameDir$, MOVE
            // renames c.int, and DELETE removes one copied file. EXECUTE runs a 0.3 s shell
            // command, and the fourth field "Yes" is given with it.
            string text = Text(Run(
                "WAIT\n3000\n\n\nTrue\n" +
                "COPY\n$GameDir$/../src/*.u\n" + dest + "\n\nTrue\n" +
                "MOVE\n" + src + "/c.int\n" + dest + "/c.moved\n\nTrue\n" +
                "DELETE\n" + dest + "/a.u\n\n\nTrue\n" +
                "EXECUTE\n/bin/sh\n-c \"sleep 0.3; touch '" + ran + "'\"\nYes\nTrue\n" +
                "MAKE\n-debug\n\n\nTrue\n" +
                "CONFORM\nNew.u\nOld.u\n\nTrue\n" +
                "COOK\nPC\nMap1\n-full\nTrue\n" +
                "GAME\n-windowed\n\n\nTrue\n" +
                "SERVER\nDM-Deck\n\n\nTrue\n", out m));

            // dest keeps b.u and the moved file; a.u was copied and then deleted.
            Assert.Equal(new[] { "b.u", "c.moved" }, Directory.GetFiles(dest).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new[] { "a.u", "b.u" }, Directory.GetFiles(src).Select(Path.GetFileName).OrderBy(n => n));
            // The marker exists once the run has finished, so the run let the 0.3 s shell command
            // complete.
            Assert.True(File.Exists(ran));
            Assert.StartsWith("Started Sequence @ ", text);
            Assert.Contains("Wait for 3000 milliseconds\nCopy ", text);
            // The main window's Log holds the same text as the log window.
            Assert.Equal(m.Log, text);
            Assert.Contains("UCC make -debug\nSuccess - 0 error(s), 0 warning(s)\n", text);
            Assert.Contains("UCC conform New.u Old.u\n", text);
            // COOK's first field becomes -platform=PC.
            Assert.Contains("UCC cookpackages -platform=PC Map1 -full\n", text);
            // Three success lines, after MAKE, CONFORM and COOK, the steps run through the
            // compiler.
            Assert.Equal(3, Count(text, "Success, moving to next command...\n"));
            Assert.Equal(1, Count(text, "Finished Sequence"));
            Assert.DoesNotContain("FAILED", text);
        }

        [Fact]
        public void ADisabledCommandIsSkipped()
        {
            AddGame("gamea");
            string victim = Path.Combine(Temp, "keep.txt");
            File.WriteAllText(victim, "");

            // The last record line is False, so the DELETE is skipped.
            string text = Text(Run("DELETE\n" + victim + "\n\n\nFalse\n"));

            Assert.Contains("Skipping a disabled DELETE command...\n", text);
            Assert.True(File.Exists(victim));
        }

        [Fact]
        public void AFailedExecuteGoesOnAndAFailedMakeHalts()
        {
            // No compiler, so MAKE fails.
            AddGame("gamea", compiler: false);
            string a = Path.Combine(Temp, "a.txt"), b = Path.Combine(Temp, "b.txt");
            File.WriteAllText(a, "");

            string text = Text(Run(
                "EXECUTE\n" + Path.Combine(Temp, "missing") + "\n\nNo\nTrue\n" +
                "COPY\n" + a + "\n" + b + "\n\nTrue\n" +
                "MAKE\n\n\n\nTrue\n" +
                "DELETE\n" + a + "\n\n\nTrue\n"));

            // The missing program fails, but COPY still runs after it and creates b.
            Assert.Contains("\t...FAILED!\n", text);
            Assert.True(File.Exists(b));
            Assert.Contains("Failed, halting sequence.\n", text);
            // MAKE halts the run, so DELETE is never logged and a survives.
            Assert.DoesNotContain("Delete " + a, text);
            Assert.True(File.Exists(a));
        }

        [Fact]
        public void TheExportIconSavesTheLogToATextFile()
        {
            AddGame("gamea");
            fLog log = Run("WAIT\n10\n\n\nTrue\n");
            string saved = Path.Combine(Temp, "log.txt");

            // The private fields are set and DoWork is called directly, so the save runs on this
            // thread.
            Ui.Set(log, "tmpLog", Text(log));
            Ui.Set(log, "tmpPth", saved);
            Ui.Call(log, "bgwTextFile_DoWork");

            // Line ends are written as \r\n, and the file ends with one more \n.
            Assert.Equal(Text(log).Replace("\n", "\r\n") + "\n", File.ReadAllText(saved));

            // Writing to a folder path fails and shows this one error.
            Ui.Set(log, "tmpPth", Temp);
            Assert.Equal(new[] { "Error: Could not write to text file." },
                Ui.Answering(() => Ui.Call(log, "bgwTextFile_DoWork"), DialogResult.OK));
        }

        [Fact]
        public void RunRefusesAGameWhoseExecutableIsMissing()
        {
            AddGame("gamea", exe: false);
            fMonkey m = Start();

            // Only the error message appears. No log window opens.
            List<string> seen = Ui.Answering(() => Ui.Call(m, "btnRunSeq_Click"), DialogResult.OK);

            Assert.Single(seen);
            Assert.StartsWith("Error: The current game is not completely set up.", seen[0]);
            Assert.Empty(Application.OpenForms.OfType<fLog>());
        }

        [Fact]
        public void VariablesAreReplacedWithTheGamesValues()
        {
            string log = Path.Combine(Temp, "log");
            Directory.CreateDirectory(log);
            File.WriteAllText(Path.Combine(Temp, "G.u"), "u");
            File.WriteAllText(Path.Combine(Temp, "G.exe"), "exe");
            // Name G, game folder Temp, exe Temp/G.exe. The last argument is what $MyGames$
            // resolves to.
            GameInfo game = new GameInfo("G", Temp, Path.Combine(Temp, "G.exe"), log);

            // A return of 1 is success. $GameDir$/$GameName$.u becomes Temp/G.u, copied into the
            // log folder.
            Assert.Equal(1, new mbOperation("COPY", "$GameDir$/$GameName$.u", "$MyGames$", "").Execute(game));
            // $GameExe$ is copied and renamed to G.copy under $MyGames$.
            Assert.Equal(1, new mbOperation("COPY", "$GameExe$", "$MyGames$/$GameName$.copy", "").Execute(game));

            Assert.Equal("u", File.ReadAllText(Path.Combine(log, "G.u")));
            Assert.Equal("exe", File.ReadAllText(Path.Combine(log, "G.copy")));
        }

        [Fact]
        public void CopyAndMoveFailWhenNoFileMatches()
        {
            GameInfo game = new GameInfo("G", Temp, "", "");

            // A wildcard that matches nothing returns 0, and so does a plain path to a file that
            // is not there.
            Assert.Equal(0, new mbOperation("COPY", "$GameDir$/*.none", Temp + "/x", "").Execute(game));
            Assert.Equal(0, new mbOperation("MOVE", Temp + "/none.u", Temp + "/x", "").Execute(game));
        }
    }
}
