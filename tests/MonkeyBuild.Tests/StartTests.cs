/*
 * Checks which sequence the main window loads when it starts. With no games set up, it asks
 * exactly one question. A path given as the first argument is loaded, and when there is none, the
 * path named in Sequence.def is loaded.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MonkeyBuild.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void WithoutGamesTheMainWindowAsksToDetectThem()
        {
            List<string> seen;
            // The overload with out seen is used because a question is expected here; plain Start
            // would fail on it.
            fMonkey m = Start(out seen);

            Assert.True(m.Visible);
            Assert.Single(seen);
            Assert.StartsWith("No Games Set Up: You don't have any games set up yet.", seen[0]);
        }

        [Fact]
        public void ASequenceGivenAsFirstArgumentIsLoaded()
        {
            AddGame("gamea");
            string seq = Path.Combine(Temp, "build.seq");
            // The file holds two commands, each written as a keyword, three value lines and an
            // enabled flag.
            File.WriteAllText(seq, "@gamea\nWAIT\n1500\n\n\nTrue\nGAME\n-log\n\n\nTrue\n");

            fMonkey m = Start(seq);

            Control.ControlCollection flow = Ui.Get<FlowLayoutPanel>(m, "flow").Controls;
            Assert.Equal(2, flow.Count);
            Assert.Equal(1500m, ((ucopWait)flow[0]).uSeconds);
            Assert.Equal("-log", ((ucopGame)flow[1]).uArgs);
            Assert.Equal(seq, Ui.Get<ToolStripTextBox>(m, "lSequence").Text);
        }

        [Fact]
        public void TheSequenceThatSequenceDefNamesIsLoaded()
        {
            AddGame("gamea");
            string seq = Path.Combine(Temp, "default.seq");
            File.WriteAllText(seq, "@gamea\nDELETE\n/tmp/x\n\n\nTrue\n");
            // Sequence.def holds the path of the sequence to open.
            File.WriteAllText(Funcs.AppPath() + "Sequence.def", seq + "\n");

            fMonkey m = Start();

            Assert.Equal("/tmp/x", ((ucopDelete)Ui.Get<FlowLayoutPanel>(m, "flow").Controls[0]).uDelete);
            Assert.Equal(seq, m.CurrentSequencePath);
        }
    }
}
