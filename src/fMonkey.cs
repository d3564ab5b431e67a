/*
 * Main window of an editor that builds, saves, loads and runs ordered sequences of operation
 * controls kept in the flow panel. A sequence's text starts with an "@" line naming a game,
 * followed by records of five lines: a keyword, three value lines and an enabled flag.
 * GetCurrentOutput produces that text, LoadSequence rebuilds controls from it, and
 * ThreadedSequence walks it to run each operation. Games come from ".game" files in the
 * application folder and are read by LoadGame into GI, which saving, running and the variable help
 * all need. Running copies the sequence text on the UI thread, then a BackgroundWorker works from
 * that copy while the form stays disabled until RunWorkerCompleted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace MonkeyBuild
{
    public partial class fMonkey : Form
    {
        /// <summary>
        /// Path that Save writes to. LoadSequence and SaveAs set it together with lSequence.Text,
        /// but deleting or starting a sequence changes only the label.
        /// </summary>
        public string CurrentSequencePath;
        /// <summary>
        /// Current game, built by LoadGame from a ".game" file. It stays null until a game file is
        /// read, and a later missing file keeps the previous value.
        /// </summary>
        private GameInfo GI;
        /// <summary>
        /// Screen point computed in btnRunSeq_Click from the form's location, offset by the caption
        /// height and 3D border.
        /// </summary>
        public Point loc;
        public Size siz;
        /// <summary>
        /// Set true at the start of a run and false at its end, both in ThreadedSequence and in
        /// RunWorkerCompleted.
        /// </summary>
        public bool bWorking;
        /// <summary>
        /// Sequence text captured on the UI thread just before the worker starts, so the worker
        /// parses this string rather than reading the controls.
        /// </summary>
        public string lastOutput;
        /// <summary>
        /// Run log, reset at each run start and appended to on the worker thread.
        /// </summary>
        public string Log;
        /// <summary>
        /// Progress is the record index reached in the split lines, and MaxProgress is the line
        /// count, both set during ThreadedSequence.
        /// </summary>
        public int Progress;
        public int MaxProgress;
        /// <summary>
        /// Game icon held while a run clears pbNew, then put back by RunWorkerCompleted.
        /// </summary>
        public Image lastImg;
        /// <summary>
        /// Empty means no sequence was given on the command line.
        /// </summary>
        private string SequenceToLoad = "";

        public fMonkey(string[] args)
        {
            InitializeComponent();

            // Only the first argument is used, and only when it names an existing file. Otherwise
            // fMonkey_Load falls back to the default sequence.
            if (args != null) if (args.Length > 0) {

                FileInfo local = new FileInfo(args[0]);

               if (local.Exists) SequenceToLoad = args[0];

            }

        }

        private void fMonkey_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting Cancel to true keeps the window open, which happens only when the user picks
            // Cancel in the save prompt.
            e.Cancel = SaveChanges();
        }

        /// <summary>
        /// Returns true if the user cancels the save. Else returns false. After Yes the check runs
        /// again, so a save that failed or was cancelled asks once more.
        /// </summary>
        private bool SaveChanges()
        {

            // Any exception here returns false, so the close or load goes ahead. GetCurrentOutput
            // reads GI.Name, so with no game loaded it throws and no prompt appears.
            try {

                string CurrentSeq = "";
                FileInfo file = new FileInfo(lSequence.Text);
                if (file.Exists) {

                    StreamReader sr = File.OpenText(lSequence.Text);
                    CurrentSeq = sr.ReadToEnd();
                    sr.Close();

                }

                // Both sides are trimmed because Save writes with WriteLine, which adds a line end
                // after output that already ends in "\n". Without the trim, a just-saved sequence
                // would always look changed. A shown path with no file always counts as unsaved.
                if (GetCurrentOutput().Trim() != CurrentSeq.Trim() || !file.Exists) {
                    
                    DialogResult res = MessageBox.Show("Do you want to save changes to the current sequence?",
                                                                    "Save Changes?",
                                                                    MessageBoxButtons.YesNoCancel,
                                                                    MessageBoxIcon.Question);

                    // Answering No skips both branches and returns false, so the caller goes on
                    // and the changes are dropped.
                    if (res == DialogResult.Yes) { Save(); return SaveChanges(); }

                    else if (res == DialogResult.Cancel) return true;

               }

                return false;

            } catch (Exception) { return false; }
  
        }

        private void fMonkey_Load(object sender, EventArgs e)
        {

            // The version string is shown as a menu item. Clicking it opens the About dialog.
            versionToolStripMenuItem.Text = Application.ProductVersion;

            // This is the starting path when neither Sequence.def nor a command-line file supplies
            // one.
            CurrentSequencePath = Funcs.AppPath() + "Unsaved Sequence.seq";

            // The game list is filled before any sequence loads, so LoadGame, called from
            // LoadSequence, can select the game from the sequence's "@" line in the combobox.
            UpdateGameList();
            CheckNoGames();

            FileInfo FI = new FileInfo(Funcs.AppPath() + "Sequence.def");
            // A command-line file wins over Sequence.def. The default file's first line is taken
            // as the full path written by ChangeDefaultSequence.
            if (FI.Exists && SequenceToLoad == "")
            {

                StreamReader sr = File.OpenText(Funcs.AppPath() + "Sequence.def");
                CurrentSequencePath = sr.ReadLine();
                sr.Close();

                LoadSequence(CurrentSequencePath);

            }

            else if (SequenceToLoad != "") {

                CurrentSequencePath = SequenceToLoad;
                LoadSequence(CurrentSequencePath);

            }

            // The label is set even if loading failed, so Save later checks whether this path
            // exists.
            lSequence.Text = CurrentSequencePath;
            UpdateLocalList();
            // This preselects the first entry of the operation list filled in the designer.
            tsbOpList.Text = "Execute";

        }

        private void CheckNoGames()
        {
            // An empty list means no ".game" file was found in the application folder. After the
            // modal detect dialog closes, the list is rebuilt, and that list is what later checks
            // count.
            if (tscGame.Items.Count == 0 )
            {

                DialogResult res = MessageBox.Show("You don't have any games set up yet. Do you want " +
                                "MonkeyBuild to detect your Unreal Engine games now?\n\nNOTE: You will not be able " +
                                "to use MonkeyBuild until you set up games for use with it.", "No Games Set Up",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (res == DialogResult.Yes) { fDetect f = new fDetect(); f.ShowDialog(); UpdateGameList(); }

            }
        }

        public void UpdateGameList()
        {

            string game;
            // The selected name is remembered because clearing the items drops the selection.
            string SelectedGame = tscGame.Text;
           
            tscGame.Items.Clear();

            DirectoryInfo DI = new DirectoryInfo(Funcs.AppPath());
            FileInfo[] games = DI.GetFiles("*.game");
            foreach (FileInfo FI in games)
            {
                game = Funcs.Replace(FI.Name, ".game", "");
                tscGame.Items.Add(game);
                // Clearing leaves the text empty, so the first file found gets selected. Selecting
                // raises SelectedIndexChanged, which is wired to tscGame_Click, which calls
                // LoadGame.
                if (tscGame.Text == "") tscGame.Text = game;
            }

            // This restores the earlier choice if its file still exists. For example, with "GameB"
            // selected and files GameA and GameB, GameA is picked first and GameB is selected
            // again here.
            if (tscGame.Items.IndexOf(SelectedGame) != -1)
                tscGame.SelectedIndex = tscGame.Items.IndexOf(SelectedGame);

        }

        /// <summary>
        /// Sequence names are listed without the ".seq" extension, so tsbLoadSeq_Click adds the
        /// folder and extension back. The first one found becomes the selection, and Save restores
        /// an earlier pick after calling this.
        /// </summary>
        private void UpdateLocalList()
        {
            cLoadLocal.Items.Clear();
            string seq;

            DirectoryInfo DI = new DirectoryInfo(Funcs.AppPath());
            FileInfo[] games = DI.GetFiles("*.seq");
            foreach (FileInfo FI in games)
            {
                seq = Funcs.Replace(FI.Name, ".seq", "");
                cLoadLocal.Items.Add(seq);
                if (cLoadLocal.Text == "") cLoadLocal.Text = seq;
            }

        }

        public void LoadSequenceAction()
        {

            // Cancelling the dialog leaves the current sequence untouched. Only OK calls
            // LoadSequence, which replaces the controls.
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Title = "Load Sequence";
            sfd.InitialDirectory = Funcs.AppPath();
            sfd.Filter = "Sequence files (*.seq)|*.seq";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                
                LoadSequence(sfd.FileName);
            }

        }

        /// <summary>
        /// Loads game and selects it in the game combobox.
        /// </summary>
        public void LoadGame(string game)
        {
            try
            {
                // A ".game" file holds three lines in this order: game folder, executable path,
                // and the folder shown as $MyGames$.
                string file = Funcs.AppPath() + game + ".game";

                FileInfo FI = new FileInfo(file);
                if (FI.Exists)
                {

                    StreamReader sr = File.OpenText(file);
                    string folder = sr.ReadLine();
                    string exe = sr.ReadLine();
                    string log = sr.ReadLine();

                    try
                    {
                        // If the icon cannot be taken from the executable, pbNew shows ErrorImage
                        // instead. btnRunSeq_Click checks for exactly that image to refuse a run.
                        using (Icon icon = IconHandler.IconHandler.IconFromFile(exe, IconHandler.IconSize.Large, 0)) pbNew.Image = icon.ToBitmap();
                    }
                    catch (Exception) { pbNew.Image = pbNew.ErrorImage; }

                        // Setting the text selects the matching entry, which keeps the combobox in
                        // step with GI when a sequence names its game.
                        tscGame.Text = game;

                    GI = new GameInfo(game, folder, exe, log);

  
                    sr.Close();

                }
                else
                {
                    // The warning is shown only when some game was loaded before. A missing file
                    // at first use just rebuilds the list, and GI keeps its old value.
                    if (GI != null) MessageBox.Show("The game \"" + game + "\", does not appear to be installed. To detect newly-installed games, use the Game -> Detect Games option.", game,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UpdateGameList();

                }
            }
            catch (Exception) { MessageBox.Show("Error loading game \"" + game + "\""); }

        }

        public void LoadSequence(string path)
        {
            StreamReader sr = null;
            try
            {

                FileInfo local = new FileInfo(path);

                if (local.Exists)
                {

                    // Existing controls are cleared only once the file is known to exist. A
                    // missing path leaves everything as it was and shows no message.
                    flow.Controls.Clear();

                    string read;
                    sr = File.OpenText(path);
                    string operation = null;

                    // Only a first line starting with "@" selects a game. Any other first line is
                    // still read and dropped, so it is never parsed as an operation. An empty file
                    // returns null here, and the exception goes to the catch below.
                    if ((read = sr.ReadLine()).StartsWith("@"))
                        LoadGame(Funcs.Replace(read, "@", ""));

                    // Each record is a keyword followed by four lines, the last being the enabled
                    // flag. Lines that match no keyword are skipped one at a time until a known
                    // keyword is found.
                    while ((operation = sr.ReadLine()) != null)
                    {

                        if (operation == "WAIT")
                        {
                            ucopWait wa = new ucopWait();

                            // A seconds value that is not a number throws here. The catch then
                            // reports the error, and the controls added so far stay in the panel.
                            wa.uSeconds = Convert.ToDecimal(sr.ReadLine());

                            sr.ReadLine(); sr.ReadLine();

                            // Only the literal "False" disables an operation. Any other flag text
                            // leaves uCheck at the control's own value.
                            if (sr.ReadLine() == "False") wa.uCheck = false;

                            flow.Controls.Add(wa);
                            // Owner is set after the control is added, and the same is done for
                            // every operation kind.
                            wa.Owner = flow;
                        }

                        if (operation == "DELETE")
                        {
                            ucopDelete del = new ucopDelete();

                            del.uDelete = sr.ReadLine(); sr.ReadLine(); sr.ReadLine();

                            if (sr.ReadLine() == "False") del.uCheck = false;

                            flow.Controls.Add(del);
                            del.Owner = flow;
                        }

                        if (operation == "COPY")
                        {
                            ucopCopy cp = new ucopCopy();

                            cp.uCopy = sr.ReadLine();
                            cp.uDest = sr.ReadLine();
                            sr.ReadLine();

                            if (sr.ReadLine() == "False") cp.uCheck = false;

                            flow.Controls.Add(cp);
                            cp.Owner = flow;
                        }

                        if (operation == "MOVE")
                        {
                            ucopMove mv = new ucopMove();

                            mv.uMove = sr.ReadLine();
                            mv.uDest = sr.ReadLine();
                            sr.ReadLine();

                            if (sr.ReadLine() == "False") mv.uCheck = false;

                            flow.Controls.Add(mv);
                            mv.Owner = flow;
                        }

                        if (operation == "EXECUTE")
                        {
                            ucopExecute ex = new ucopExecute();

                            ex.uProg = sr.ReadLine();
                            ex.uArgs = sr.ReadLine();
                            ex.uExit = sr.ReadLine();

                            if (sr.ReadLine() == "False") ex.uCheck = false;

                            flow.Controls.Add(ex);
                            ex.Owner = flow;
                        }

                        if (operation == "MAKE")
                        {
                            ucopMake mk = new ucopMake();

                            mk.uArgs = sr.ReadLine();
                            sr.ReadLine(); sr.ReadLine();

                            if (sr.ReadLine() == "False") mk.uCheck = false;

                            flow.Controls.Add(mk);
                            mk.Owner = flow;
                        }

                        if (operation == "CONFORM")
                        {
                            ucopConform cf = new ucopConform();

                            cf.uNew = sr.ReadLine();
                            cf.uOld = sr.ReadLine();
                            sr.ReadLine();

                            if (sr.ReadLine() == "False") cf.uCheck = false;

                            flow.Controls.Add(cf);
                            cf.Owner = flow;
                        }

                        if (operation == "SERVER")
                        {
                            // Named sr2 because sr is already the file reader.
                            ucopServer sr2 = new ucopServer();

                            sr2.uArgs = sr.ReadLine();
                            sr.ReadLine(); sr.ReadLine();

                            if (sr.ReadLine() == "False") sr2.uCheck = false;

                            flow.Controls.Add(sr2);
                            sr2.Owner = flow;
                        }

                        if (operation == "GAME")
                        {
                            ucopGame gm = new ucopGame();

                            gm.uArgs = sr.ReadLine();
                            sr.ReadLine(); sr.ReadLine();

                            if (sr.ReadLine() == "False") gm.uCheck = false;

                            flow.Controls.Add(gm);
                            gm.Owner = flow;
                        }

                        if (operation == "COOK")
                        {
                            ucopCook ck = new ucopCook();

                            ck.uPlatform = sr.ReadLine();
                            ck.uPackages = sr.ReadLine();

                                ck.uSwitches = sr.ReadLine();
                                
                            if (sr.ReadLine() == "False") ck.uCheck = false;

                            flow.Controls.Add(ck);
                            ck.Owner = flow;
                        }
                    }

                    // The label and path change only after the whole file parsed. On failure they
                    // keep naming the previous sequence, even though the panel was already
                    // cleared.
                    sr.Close();

                    lSequence.Text = path;

                    CurrentSequencePath = path;

                }
            }
            catch (Exception)
            {
                // Closes the reader left open when parsing throws partway through the file.
                if (sr != null) sr.Close();
                MessageBox.Show("Error loading " + path);
            }

        }

        private void flow_Paint(object sender, PaintEventArgs e)
        {

        }

        private void flow_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void aboutMonkeyBuildToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fAbout g = new fAbout();
            g.ShowDialog();
        }

        private void tsbGameIcon_Click(object sender, EventArgs e)
        {
            // The game list is rebuilt after the modal dialog closes, so edits made there show up
            // in the combobox.
            fGames ga = new fGames();
            ga.ShowDialog();

            UpdateGameList();
        }

        private void manageGamesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fGames ga = new fGames();
            ga.ShowDialog();

            UpdateGameList();
        }

        private void newSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets the game combobox and this form.
            fNewSequence newseq = new fNewSequence(tscGame, this);
            newseq.ShowDialog();
        }

        private void tsbLoadSeq_Click(object sender, EventArgs e)
        {

            // If the user cancels the save prompt, loading stops. The sequence is chosen by its
            // listed name, rebuilt into an application-folder path with ".seq" added.
            if (SaveChanges()) return;

            LoadSequence(Funcs.AppPath() + cLoadLocal.Text + ".seq");

         }

        public void ChangeDefaultSequence()
        {

            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Title = "Set Default Sequence";
            sfd.InitialDirectory = Funcs.AppPath();
            sfd.Filter = "Sequence files (*.seq)|*.seq";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {

                    // FileMode.Create overwrites Sequence.def, so it always holds just the chosen
                    // path as one line. The sequence itself is not loaded until the next start.
                    FileStream SequenceFile = new FileStream(Funcs.AppPath() + "Sequence.def", FileMode.Create, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(SequenceFile);

                    sw.WriteLine(sfd.FileName);

                    sw.Close();

                    SequenceFile.Close();

            }

        }

        private void setDefaultSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {

           ChangeDefaultSequence();

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which goes through the same unsaved-changes prompt.
            Close();
        }

        /// <summary>
        /// Saves sequence. If sequence file doesn't exist, this opens save as.
        /// </summary>
        private void Save()
        {
            // A sequence cannot be saved without a game, because its first line names GI.
            if (GI == null)
            {
                MessageBox.Show("You may not save this sequence because no game is selected, or the current game is invalid.\n\nPlease add a valid game via the \"Game\" menu or and select it via the main form before continuing.", "Error");
                return;
            }

            FileInfo fi = new FileInfo (lSequence.Text);
            // Existence is checked on the shown path, but the write below goes to
            // CurrentSequencePath. The two match after a load or Save As, and a reset label such
            // as "Unsaved Sequence" normally has no file, so it goes to SaveAs.
            if (!fi.Exists)
            {
                SaveAs();
                return;
            }
            
                try
                {
                    // The load-list selection is remembered because UpdateLocalList resets it to
                    // the first file.
                    string sel = cLoadLocal.Text;

                    using (FileStream SequenceFile = new FileStream(CurrentSequencePath, FileMode.Create, FileAccess.Write))
                    using (StreamWriter sw = new StreamWriter(SequenceFile))
                    {
                        sw.WriteLine(GetCurrentOutput());

                        sw.Close();

                        SequenceFile.Close();
                    }

                    UpdateLocalList();

                    if (cLoadLocal.Items.IndexOf(sel) != -1)
                        cLoadLocal.SelectedIndex = cLoadLocal.Items.IndexOf(sel);

                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {

                    MessageBox.Show("Could not write to sequence file.", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }

        /// <summary>
        /// Returns a string that reflects the current sequence.
        /// </summary>
        /// <returns>String of current sequence (later saved to file)</returns>
        public string GetCurrentOutput()
        { 
            int i = 0;
            // The output starts with "@" and the game name, which LoadSequence reads back to
            // select the game. Each recognized control then adds its exported text and its uCheck
            // flag. A bool concatenates as "True" or "False", which are the strings the reader and
            // runner compare against. Controls of other types are left out.
            string SequenceData = "@" + GI.Name + "\n";
            while (i < flow.Controls.Count) {
            
                if (flow.Controls[i] is ucopDelete) {
                    ((ucopDelete)flow.Controls[i]).UpdateOperation(); 
                    // UpdateOperation is called before Export on each control, and the controls
                    // are written in panel order, which is the order the sequence runs.
                    SequenceData = SequenceData + ((ucopDelete)flow.Controls[i]).Export() + "\n" + ((ucopDelete)flow.Controls[i]).uCheck + "\n";
                }
                else if (flow.Controls[i] is ucopCopy) {
                    ((ucopCopy)flow.Controls[i]).UpdateOperation(); 
                    SequenceData = SequenceData + ((ucopCopy)flow.Controls[i]).Export() + "\n" + ((ucopCopy)flow.Controls[i]).uCheck + "\n";
                }
                else if (flow.Controls[i] is ucopMove) {
                    ((ucopMove)flow.Controls[i]).UpdateOperation(); 
                    SequenceData = SequenceData + ((ucopMove)flow.Controls[i]).Export() + "\n" + ((ucopMove)flow.Controls[i]).uCheck + "\n";
                }
                else if (flow.Controls[i] is ucopExecute) {
                    ((ucopExecute)flow.Controls[i]).UpdateOperation(); 
                    SequenceData = SequenceData + ((ucopExecute)flow.Controls[i]).Export() + "\n" + ((ucopExecute)flow.Controls[i]).uCheck + "\n";
                }
                else if (flow.Controls[i] is ucopWait) {
                    ((ucopWait)flow.Controls[i]).UpdateOperation(); 
                    SequenceData = SequenceData + ((ucopWait)flow.Controls[i]).Export() + "\n" + ((ucopWait)flow.Controls[i]).uCheck + "\n";
                }
                else if (flow.Controls[i] is ucopMake) {
                    ((ucopMake)flow.Controls[i]).UpdateOperation(); 
                    SequenceData = SequenceData + ((ucopMake)flow.Controls[i]).Export() + "\n" + ((ucopMake)flow.Controls[i]).uCheck + "\n";
                }
                else if (flow.Controls[i] is ucopGame) {
                    ((ucopGame)flow.Controls[i]).UpdateOperation(); 
                    SequenceData = SequenceData + ((ucopGame)flow.Controls[i]).Export() + "\n" + ((ucopGame)flow.Controls[i]).uCheck + "\n";
                }
                else if (flow.Controls[i] is ucopConform) {
                    ((ucopConform)flow.Controls[i]).UpdateOperation(); 
                    SequenceData = SequenceData + ((ucopConform)flow.Controls[i]).Export() + "\n" + ((ucopConform)flow.Controls[i]).uCheck + "\n";
                }
                else if (flow.Controls[i] is ucopServer) {
                    ((ucopServer)flow.Controls[i]).UpdateOperation(); 
                    SequenceData = SequenceData + ((ucopServer)flow.Controls[i]).Export() + "\n" + ((ucopServer)flow.Controls[i]).uCheck + "\n";
                }
                else if (flow.Controls[i] is ucopCook) {
                    ((ucopCook)flow.Controls[i]).UpdateOperation(); 
                    SequenceData = SequenceData + ((ucopCook)flow.Controls[i]).Export() + "\n" + ((ucopCook)flow.Controls[i]).uCheck + "\n";
                }

                i++;

            }

            return SequenceData;
        }
        
        /// <summary>
        /// Saves sequence. This would be "Save As".
        /// </summary>
        private void SaveAs()
        {
            if (GI == null)
            {
                // Same game check as Save, because GetCurrentOutput reads GI.Name.
                MessageBox.Show("You may not save this sequence because no game is selected, or the current game is invalid.\n\nPlease add a valid game via the \"Game\" menu or and select it via the main form before continuing.", "Error");
                return;
            }

            try {

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Save Sequence As";
                sfd.InitialDirectory = Funcs.AppPath();
                sfd.Filter = "Sequence files (*.seq)|*.seq";
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = true;
                // The dialog starts from the current shown path.
                sfd.FileName = lSequence.Text;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
              
                            // Both path fields switch before the write. If the write fails, they
                            // already point at the new file.
                            CurrentSequencePath = sfd.FileName;
                            lSequence.Text = sfd.FileName;

                            FileStream SequenceFile = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                            StreamWriter sw = new StreamWriter(SequenceFile);

                            sw.WriteLine(GetCurrentOutput());

                            sw.Close();

                            SequenceFile.Close();

                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {

                MessageBox.Show("Could not write to sequence file.", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            // The list is rebuilt even after a cancel or failed write, so a newly written file
            // appears in the load combobox.
            UpdateLocalList();

        }

        private void tsbSave_Click(object sender, EventArgs e)
        {

            Save();

        }

        private void saveSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Save();

        }

        private void saveSequenceAsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            SaveAs();

        }

        private void tsbAddOp_Click(object sender, EventArgs e)
        {

        }
        
        private void RunSequenceB()
        {

            // Runs on the BackgroundWorker thread, started from bgWorker_DoWork.
            bWorking = true;
   
            // Log is replaced, not appended to, so each run starts a fresh log.
            Log = "Started Sequence @ " + DateTime.Now + "\n";

            ThreadedSequence();

            Log = Log + "Finished Sequence @ " + DateTime.Now + "\n";

            // MonkeyBuild_Temp.bat in the application folder is deleted after every run, if it
            // exists.
            FileInfo fix = new FileInfo(Funcs.AppPath() + "MonkeyBuild_Temp.bat");
            if (fix.Exists) fix.Delete();
            
        }

        protected void ThreadedSequence()
        {

            // Each "\n"-ended line of lastOutput goes into one slot, trimmed, and text after the
            // last "\n" is not stored. The array size comes from Funcs.FindNumInstances.
            String[] buffer = new String[Funcs.FindNumInstances("\n", this.lastOutput)];

            int Counter = 0;

            string st = this.lastOutput;

            while (st.IndexOf("\n") > -1)
            {

                buffer[Counter] = st.Substring(0, st.IndexOf("\n")).Trim();
                st = st.Substring(st.IndexOf("\n") + 1, st.Length - st.IndexOf("\n") - 1);

                Counter++;

            }

            Counter = 0;
            this.MaxProgress = buffer.Length;

            while (Counter < buffer.Length)
            {

                // A keyword starts a record. Fields sit at Counter+1 to +3 and the enabled flag at
                // Counter+4.
                if (buffer[Counter] == "COPY" || buffer[Counter] == "DELETE" ||
                    buffer[Counter] == "EXECUTE" || buffer[Counter] == "GAME" ||
                    buffer[Counter] == "MOVE" || buffer[Counter] == "MAKE" ||
                    buffer[Counter] == "SERVER" || buffer[Counter] == "CONFORM" ||
                    buffer[Counter] == "COOK" || buffer[Counter] == "WAIT")
                {



                    if (buffer[Counter + 4].Trim() == "False")
                    {
                        Log = Log + "Skipping a disabled " + buffer[Counter] + " command...\n";
                        // Moving four slots lands on the flag line. The next pass sees a
                        // non-keyword there and adds one more, so each record takes five slots in
                        // all.
                        Counter = Counter + 4;
                    }
                    else
                    {
                        // The friendly log line is written before the operation runs, so a failure
                        // shows the step that was attempted.
                        Log = Log + Funcs.FriendlyLog(buffer[Counter], buffer[Counter + 1], buffer[Counter + 2], buffer[Counter + 3]);

                        mbOperation temp = new mbOperation(buffer[Counter], buffer[Counter + 1], buffer[Counter + 2], buffer[Counter + 3]);

                        // Execute gets the GI that was current when the run started. The result's
                        // string form decides what happens next.
                        object result = temp.Execute(this.GI);

                            if (result.ToString().Length > 1) {

                             
                                string res = result.ToString();

                                Log = Log + "----------------------------------------------------------------------\n"
                                + res + "----------------------------------------------------------------------\n\n";

                                // Any result text of two or more characters must contain "Success
                                // - 0 error" for the run to continue.
                                if (res.IndexOf("Success - 0 error") > -1)
                                    Log = Log + "Success, moving to next command...\n";
                                else
                                {
                                        Log = Log + "Failed, halting sequence.\n";
                                        // This halts the run. Setting Counter to length minus 4,
                                        // then adding 4 below, ends the loop. For example, with 11
                                        // lines: 7 plus 4 is 11, which stops the loop.
                                        Counter = buffer.Length - 4;

                                }

                            }

                            // A result of "0" is only noted as failed. It is too short for the
                            // check above, so the sequence keeps going.
                            if (result.ToString() == "0")
                                Log = Log + "\t...FAILED!\n";


                        Counter = Counter + 4;

                    }


                }
                else Counter++;

                // When the run halts, Progress reaches MaxProgress.
                this.Progress = Counter;

            }

            bWorking = false;

        }

        private void btnRunSeq_Click(object sender, EventArgs e)
        {

            if (tscGame.Items.Count > 0)
            {

                // ErrorImage here means LoadGame could not read an icon from the game's
                // executable.
                if (pbNew.Image == pbNew.ErrorImage)
                {
                    MessageBox.Show(this, "The current game is not completely set up.\n\nPlease refer to \"Edit Games\" under Games -> Manage Games and complete the details of the current game.", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The offset is 1 plus the 3D border width across, and the caption height plus the
                // border height down. It is added to the form location to give loc.
                Size s = new Size(1, SystemInformation.CaptionHeight);
                s = Size.Add(s, SystemInformation.Border3DSize);

                loc = Point.Add(this.Location, s);
                siz = this.ClientRectangle.Size;

                lastImg = pbNew.Image;
                // The icon is saved to lastImg and cleared, and the form is disabled, until
                // RunWorkerCompleted restores both.
                pbNew.Image = null;
                this.Enabled = false;

                fLog f = new fLog(this);
                f.Show();

                // The sequence text is captured here on the UI thread, because the worker reads
                // only lastOutput and not the flow controls.
                lastOutput = GetCurrentOutput();

                bgWorker.RunWorkerAsync();
                          
            }
            else
                CheckNoGames();


        }

        private void tsbAddOp_Click_1(object sender, EventArgs e)
        {

            // The combobox text is one of the ten labels filled in the designer.
            // Funcs.AddOperation gets that label and the flow panel.
            Funcs.AddOperation(tsbOpList.Text, flow);

        }

        private void viewReadmeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The path is quoted so a folder with spaces reaches WordPad as one argument.
            Process.Start("wordpad", "\"" + Funcs.AppPath() + "readme.rtf\"");
        }



        private void loadSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Cancel in the save prompt stops here, before the file dialog opens.
            if (SaveChanges()) return;

            LoadSequenceAction();

        }

        private void tscGame_Click(object sender, EventArgs e)
        {

            // Wired to both Click and SelectedIndexChanged, so clicking the box reloads the
            // selected game even when the selection did not change.
            if (tscGame.Items.Count > 0)
                LoadGame(tscGame.Text);
            else
                CheckNoGames();

        }

        private void deleteCurrentSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DialogResult res = MessageBox.Show("Are you sure you want to delete the current sequence?",
                                    "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (res == DialogResult.Yes) {

                // Only the file named on the label is deleted. CurrentSequencePath keeps its
                // value, but Save goes to SaveAs because the reset label names no existing file.
                FileInfo fi = new FileInfo(lSequence.Text);
                if (fi.Exists) fi.Delete();
                flow.Controls.Clear();
                lSequence.Text = "Unsaved Sequence";
                UpdateLocalList();

            }

        }

        public void StartNewSequence(string game)
        {

            // The game is loaded first, so GI and the icon match the new, empty sequence.
            LoadGame(game);
            flow.Controls.Clear();
            lSequence.Text = "Unsaved Sequence";

        }

        private void detectGamesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal. The game list is rebuilt once the dialog closes.
            fDetect f = new fDetect();
            f.ShowDialog();

            UpdateGameList();
        }

        private void VarMsg()
        {
            // All four variable menu items lead here, and each needs a loaded game to show values.
            if (GI == null)
            {
                MessageBox.Show("You must have a valid game selected in order to use these variables.", "No game selected");
                return;
            }

            string addition = "";
            // $MyGames$ is listed only when the game file had a third line, because GI.Log is null
            // otherwise.
            if (GI.Log != null)
                addition = "\n\n$MyGames$ = " + GI.Log;

            MessageBox.Show("You may use these variables in your sequences to refer to\n" +
                             "things such as the current game directory and the path to\n" +
                             "the game's executable.\n\nCurrent variable values are:\n\n$GameName$ = " +
                             GI.Name + "\n\n$GameDir$ = " + GI.Folder + "\n\n$GameExe$ = " + GI.Exe + addition, "MonkeyBuild Variables", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void gameNameNameOfCurrentGameToolStripMenuItem_Click(object sender, EventArgs e)
        {

            VarMsg();

        }

        private void gameDirGameDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {

            VarMsg();

        }

        private void gameExePathToGameExecutableToolStripMenuItem_Click(object sender, EventArgs e)
        {

            VarMsg();

        }

        private void monkeyBuildWebPageToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The address is handed to the shell, which opens it with the default handler.
            Process.Start("http://www.toolmaker.example/main/build.php");

        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread. RunSequenceB touches no controls, only the form's fields.
            RunSequenceB();
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
      

                // An exception in DoWork still raises this event, so the form is re-enabled and
                // the icon restored either way.
                bWorking = false;
                this.Enabled = true;
                pbNew.Image = lastImg;


        }

        private void tsbOpList_Click(object sender, EventArgs e)
        {

        }

        private void pbNew_Click(object sender, EventArgs e)
        {

        }

        private void tsLoad_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void logDirLogDirectoryForUE3GamesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VarMsg();
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same About dialog as the Help menu entry.
            fAbout g = new fAbout();
            g.ShowDialog();
        }

    }
}
