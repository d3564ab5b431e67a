/*
 * Tests how the main window edits, saves and reloads sequences. Commands are added to the private
 * "flow" panel with Funcs.AddOperation and their fields are set directly. The sequence is then
 * saved through the private Save method, and a fresh window is started on the same file to read it
 * back. Menu and button handlers are invoked by reflection, and Ui.Answering answers the modal
 * dialogs they raise. The tests then check the dialog captions seen, the reloaded controls and the
 * files left behind.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MonkeyBuild.Tests
{
    public class SequenceTests : AppTest
    {
        /// <summary>
        /// The order matters: the tests cast flow[0] to flow[9] to the control type each of these
        /// names adds.
        /// </summary>
        static readonly string[] Commands = { "Execute", "Wait", "Delete File(s)", "Copy File(s)", "Move File(s)",
            "Compile Scripts", "Conform Packages", "Cook Packages (UE3 Only)", "Run Game", "Run Server" };

        /// <summary>
        /// Controls come back in the order they were added, which is the order they are saved in.
        /// </summary>
        static Control.ControlCollection Flow(fMonkey m)
        {
            return Ui.Get<FlowLayoutPanel>(m, "flow").Controls;
        }

        /// <summary>
        /// Starts on a sequence file that holds only its game line, so Save writes to it.
        /// </summary>
        fMonkey StartOn(string seq)
        {
            // Both games are set up so tests can switch to gameb, although the file only names
            // gamea.
            AddGame("gamea");
            AddGame("gameb");
            File.WriteAllText(seq, "@gamea\n");
            return Start(seq);
        }

        [Fact]
        public void AllTenCommandsComeBackWithTheirValuesAfterSaving()
        {
            string seq = Path.Combine(Temp, "all.seq");
            fMonkey m = StartOn(seq);
            // Adding all ten commands to one panel puts them in the same order as Commands.
            foreach (string c in Commands)
                Funcs.AddOperation(c, Ui.Get<FlowLayoutPanel>(m, "flow"));
            Control.ControlCollection flow = Flow(m);
            ucopExecute ex = (ucopExecute)flow[0];
            ex.uProg = "/bin/true"; ex.uArgs = "-x"; ex.uExit = "Yes";
            ((ucopWait)flow[1]).uSeconds = 2500;
            ((ucopDelete)flow[2]).uDelete = "d/*.tmp";
            ((ucopCopy)flow[3]).uCopy = "c/*.u"; ((ucopCopy)flow[3]).uDest = "cd";
            ((ucopMove)flow[4]).uMove = "m.u"; ((ucopMove)flow[4]).uDest = "md";
            ((ucopMake)flow[5]).uArgs = "-debug";
            ((ucopConform)flow[6]).uNew = "new.u"; ((ucopConform)flow[6]).uOld = "old.u";
            ucopCook ck = (ucopCook)flow[7];
            ck.uPlatform = "PS3"; ck.uPackages = "Map1"; ck.uSwitches = "-full";
            ((ucopGame)flow[8]).uArgs = "-windowed";
            ((ucopServer)flow[9]).uArgs = "DM-Deck";
            ((ucopServer)flow[9]).uCheck = false;

            // Ui.Call supplies two nulls only when the method takes two parameters, so a
            // parameterless Save is called with no arguments.
            Ui.Call(m, "Save");
            // A second window is started on the saved file; Start fails the test if it raised any
            // dialog.
            flow = Flow(Start(seq));

            Assert.Equal(10, flow.Count);
            ex = (ucopExecute)flow[0];
            Assert.Equal(new[] { "/bin/true", "-x", "Yes" }, new[] { ex.uProg, ex.uArgs, ex.uExit });
            // The 2500m literal shows the seconds field is a decimal.
            Assert.Equal(2500m, ((ucopWait)flow[1]).uSeconds);
            Assert.Equal("d/*.tmp", ((ucopDelete)flow[2]).uDelete);
            // Two fields are joined with a space so that one assertion checks both.
            Assert.Equal("c/*.u cd", ((ucopCopy)flow[3]).uCopy + " " + ((ucopCopy)flow[3]).uDest);
            Assert.Equal("m.u md", ((ucopMove)flow[4]).uMove + " " + ((ucopMove)flow[4]).uDest);
            Assert.Equal("-debug", ((ucopMake)flow[5]).uArgs);
            Assert.Equal("new.u old.u", ((ucopConform)flow[6]).uNew + " " + ((ucopConform)flow[6]).uOld);
            ck = (ucopCook)flow[7];
            Assert.Equal(new[] { "PS3", "Map1", "-full" }, new[] { ck.uPlatform, ck.uPackages, ck.uSwitches });
            Assert.Equal("-windowed", ((ucopGame)flow[8]).uArgs);
            Assert.Equal("DM-Deck", ((ucopServer)flow[9]).uArgs);
            // The first nine commands were never unticked, so they must come back enabled; only
            // the server was cleared.
            for (int i = 0; i < 9; i++) Assert.True(((ucOperationControl)flow[i]).uCheck);
            Assert.False(((ucopServer)flow[9]).uCheck);
        }

        [Fact]
        public void EachCommandIsSavedAsKeywordThreeValuesAndEnabledFlag()
        {
            fMonkey m = StartOn(Path.Combine(Temp, "layout.seq"));
            Funcs.AddOperation("Copy File(s)", Ui.Get<FlowLayoutPanel>(m, "flow"));
            Funcs.AddOperation("Wait", Ui.Get<FlowLayoutPanel>(m, "flow"));
            ((ucopCopy)Flow(m)[0]).uCopy = "a.u";
            ((ucopCopy)Flow(m)[0]).uDest = "b";
            ((ucopWait)Flow(m)[1]).uCheck = false;

            // Each command is written as its keyword, three value lines and an enabled flag. Copy
            // writes a.u, b, an empty third line and True. Wait writes its default 0, two empty
            // lines and False, because its box was unticked.
            Assert.Equal("@gamea\nCOPY\na.u\nb\n\nTrue\nWAIT\n0\n\n\nFalse\n", m.GetCurrentOutput());
        }

        [Fact]
        public void LoadingSkipsUnknownLinesAndDisablesOnlyOnFalse()
        {
            string seq = Path.Combine(Temp, "odd.seq");
            AddGame("gamea");
            // Lines that are not command keywords, such as "not a command" and the blank line
            // before SERVER, are passed over. The lowercase "false" after GAME leaves that command
            // enabled, since only "False" disables.
            File.WriteAllText(seq, "@gamea\nnot a command\nGAME\n-a\n\n\nfalse\n\nSERVER\n-b\n\n\nFalse\n");

            Control.ControlCollection flow = Flow(Start(seq));

            Assert.Equal(2, flow.Count);
            Assert.True(((ucopGame)flow[0]).uCheck);
            Assert.Equal("-b", ((ucopServer)flow[1]).uArgs);
            Assert.False(((ucopServer)flow[1]).uCheck);
        }

        [Fact]
        public void LoadingAnotherSequenceFromTheLocalListAsksToSaveAChangedOne()
        {
            // Placing the file in the program's folder is what lets "other" be chosen from the
            // local list; the file names gameb as its game.
            File.WriteAllText(Funcs.AppPath() + "other.seq", "@gameb\nGAME\n-other\n\n\nTrue\n");
            fMonkey m = StartOn(Funcs.AppPath() + "first.seq");
            Funcs.AddOperation("Wait", Ui.Get<FlowLayoutPanel>(m, "flow"));
            // The name is given without its .seq extension.
            Ui.Get<ToolStripComboBox>(m, "cLoadLocal").Text = "other";

            // Answering No declines to save the changed sequence before the other one loads.
            List<string> seen = Ui.Answering(() => Ui.Call(m, "tsbLoadSeq_Click"), DialogResult.No);

            Assert.Equal(new[] { "Save Changes?: Do you want to save changes to the current sequence?" }, seen);
            Assert.Equal("-other", ((ucopGame)Flow(m)[0]).uArgs);
            Assert.Equal("gameb", Ui.Get<ToolStripComboBox>(m, "tscGame").Text);
            // first.seq still holds only its game line, so the added Wait was discarded.
            Assert.Equal("@gamea\n", File.ReadAllText(Funcs.AppPath() + "first.seq"));
        }

        [Fact]
        public void ClosingWhenTheSaveFailsAsksAgainAndCanStayOpen()
        {
            string seq = Path.Combine(Temp, "locked.seq");
            fMonkey m = StartOn(seq);
            Funcs.AddOperation("Wait", Ui.Get<FlowLayoutPanel>(m, "flow"));
            // Answers are used in this order: Yes to the save prompt, OK to the write error, then
            // Cancel to the repeated save prompt.
            Queue<DialogResult> answers = new Queue<DialogResult>(new[] { DialogResult.Yes, DialogResult.OK, DialogResult.Cancel });

            // The finally block unlocks the file so that Dispose can delete the temporary folder.
            Lock(seq, true);
            List<string> seen;
            try { seen = Ui.Answering(() => m.Close(), f => answers.Dequeue()); }
            finally { Lock(seq, false); }

            string ask = "Save Changes?: Do you want to save changes to the current sequence?";
            Assert.Equal(new[] { ask, "Error: Could not write to sequence file.", ask }, seen);
            // Cancelling the second prompt keeps the window open.
            Assert.False(m.IsDisposed);
            Assert.Equal("@gamea\n", File.ReadAllText(seq));
        }

        [Fact]
        public void NewSequenceEmptiesTheListAndSelectsTheChosenGame()
        {
            fMonkey m = StartOn(Path.Combine(Temp, "x.seq"));
            Funcs.AddOperation("Wait", Ui.Get<FlowLayoutPanel>(m, "flow"));

            // The new-sequence dialog is answered by choosing gameb in it and running its OK
            // handler.
            List<string> seen = Ui.Answering(() => Ui.Call(m, "newSequenceToolStripMenuItem_Click"), f =>
            {
                Ui.Get<ComboBox>(f, "cGame").Text = "gameb";
                Ui.Call(f, "bOK_Click");
                return DialogResult.OK;
            });

            // The dialog is not a message box, so only its caption appears, followed by ": ".
            Assert.Equal(new[] { "New Sequence: " }, seen);
            Assert.Empty(Flow(m));
            Assert.Equal("gameb", Ui.Get<ToolStripComboBox>(m, "tscGame").Text);
            Assert.Equal("Unsaved Sequence", Ui.Get<ToolStripTextBox>(m, "lSequence").Text);
        }

        [Fact]
        public void DeleteCurrentSequenceRemovesItsFile()
        {
            // The file is placed in the program's folder so that it appears in the local list,
            // which should be empty afterwards.
            string seq = Funcs.AppPath() + "gone.seq";
            fMonkey m = StartOn(seq);

            Ui.Answering(() => Ui.Call(m, "deleteCurrentSequenceToolStripMenuItem_Click"), DialogResult.Yes);

            Assert.False(File.Exists(seq));
            Assert.Empty(Ui.Get<ToolStripComboBox>(m, "cLoadLocal").Items);
        }

        [Fact]
        public void TheRemoveButtonTakesACommandOutForGood()
        {
            string seq = Path.Combine(Temp, "rm.seq");
            fMonkey m = StartOn(seq);
            Funcs.AddOperation("Run Game", Ui.Get<FlowLayoutPanel>(m, "flow"));
            Funcs.AddOperation("Run Server", Ui.Get<FlowLayoutPanel>(m, "flow"));

            // This removes the Run Game control at position 0.
            Ui.Get<Button>(Flow(m)[0], "btnRemove").PerformClick();
            Ui.Call(m, "Save");

            Control.ControlCollection flow = Flow(Start(seq));
            Assert.Single(flow);
            Assert.IsType<ucopServer>(flow[0]);
        }

        [Fact]
        public void MakeSwitchHelpWritesTheTickedSwitchesIntoTheArgsBox()
        {
            // The control is created on its own, outside any window, so the test disposes of it at
            // the end.
            ucopMake mk = new ucopMake();
            mk.uArgs = "-mod=Foo -debug";
            bool debugTicked = false;

            Ui.Answering(() => Ui.Call(mk, "btnHelp_Click"), f =>
            {
                CheckedListBox list = Ui.Get<CheckedListBox>(f, "lSwitches");
                // Item 1 should already be ticked when the dialog opens, because "-debug" is in
                // the args.
                debugTicked = list.GetItemChecked(1);
                list.SetItemChecked(0, true);
                Ui.Call(f, "bOK_Click");
                return DialogResult.OK;
            });

            Assert.True(debugTicked);
            // The unrelated "-mod=Foo" is kept at the front, and the ticked switches follow in
            // list order, so the newly ticked item 0 comes before -debug.
            Assert.Equal("-mod=Foo -full -debug", mk.uArgs);
            mk.Dispose();
        }
    }
}
