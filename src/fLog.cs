/*
 * Shows a running sequence's log and progress by polling the fMonkey passed to the constructor. A
 * timer copies m.Log, m.Progress and m.MaxProgress into the text box and progress bar. Once
 * m.bWorking turns false, it does one last refresh, enables the close box and stops. The export
 * icon saves the current log text to a chosen file on a background worker.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    public class fLog : Form
    {
        #region Designer

        private IContainer components;
        private RichTextBox rLog;
        private System.Windows.Forms.Timer LogTimer;
        private Label lWait;
        private Label lProg;
        private ProgressBar pBar;
        private Panel bExport;
        private BackgroundWorker bgwTextFile;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fLog));
            rLog = new RichTextBox();
            LogTimer = new System.Windows.Forms.Timer(components);
            lWait = new Label();
            lProg = new Label();
            pBar = new ProgressBar();
            bgwTextFile = new BackgroundWorker();
            bExport = new Panel();
            SuspendLayout();

            rLog.BorderStyle = BorderStyle.FixedSingle;
            rLog.Dock = DockStyle.Bottom;
            rLog.Font = new Font("Lucida Console", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            rLog.Location = new Point(0, 46);
            rLog.Margin = new Padding(0);
            rLog.Name = "rLog";
            rLog.ReadOnly = true;
            rLog.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            rLog.Size = new Size(529, 252);
            rLog.TabIndex = 2;
            rLog.Text = "";
            rLog.WordWrap = false;
            rLog.TextChanged += new EventHandler(rLog_TextChanged);

            LogTimer.Enabled = true;
            LogTimer.Tick += new EventHandler(LogTimer_Tick);

            lWait.AutoEllipsis = true;
            lWait.BackColor = SystemColors.ButtonHighlight;
            lWait.Dock = DockStyle.Top;
            lWait.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lWait.Location = new Point(0, 0);
            lWait.Name = "lWait";
            lWait.Padding = new Padding(5);
            lWait.Size = new Size(529, 23);
            lWait.TabIndex = 0;
            lWait.Text = "Please wait while MonkeyBuild runs the current sequence.";
            lWait.TextAlign = ContentAlignment.MiddleLeft;

            lProg.AutoEllipsis = true;
            lProg.BackColor = SystemColors.ButtonHighlight;
            lProg.Dock = DockStyle.Top;
            lProg.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lProg.Location = new Point(0, 23);
            lProg.Name = "lProg";
            lProg.Padding = new Padding(5, 0, 5, 5);
            lProg.Size = new Size(529, 23);
            lProg.TabIndex = 2;
            lProg.Text = "Progress:";
            lProg.TextAlign = ContentAlignment.MiddleLeft;

            pBar.Location = new Point(58, 25);
            pBar.Name = "pBar";
            pBar.Size = new Size(222, 15);
            pBar.Style = ProgressBarStyle.Continuous;
            pBar.TabIndex = 0;

            bgwTextFile.DoWork += new DoWorkEventHandler(bgwTextFile_DoWork);

            bExport.BackColor = SystemColors.ButtonHighlight;
            bExport.BackgroundImage = MonkeyBuild.Properties.Resources.i2text;
            bExport.Cursor = Cursors.Hand;
            bExport.Location = new Point(283, 24);
            bExport.Margin = new Padding(0);
            bExport.Name = "bExport";
            bExport.Size = new Size(22, 16);
            bExport.TabIndex = 1;
            bExport.Paint += new PaintEventHandler(bExport_Paint);
            bExport.Click += new EventHandler(bExport_Click);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(529, 298);
            ControlBox = false;
            Controls.Add(bExport);
            Controls.Add(pBar);
            Controls.Add(lProg);
            Controls.Add(lWait);
            Controls.Add(rLog);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "fLog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "MonkeyBuild Sequence Log";
            Load += new EventHandler(fLog_Load);
            SizeChanged += new EventHandler(fLog_SizeChanged);
            Resize += new EventHandler(fLog_Resize);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The UI thread copies the log text and path here so the export worker never reads the
        /// controls itself.
        /// </summary>
        string tmpLog = "", tmpPth = "";

        fMonkey m;
        Size offset;
        /// <summary>
        /// Number of characters of m.Log already appended to rLog.
        /// </summary>
        int logShown;

        public fLog(fMonkey Monkey)
        {
            m = Monkey;
            // The run appends to m.Log from here on; the last run's text is not shown again.
            m.Log = "";
            InitializeComponent();

            pBar.Maximum = m.MaxProgress;

            // The space taken by the two top labels. With the designer sizes, the log height comes
            // to 298 - 46 = 252, and the bottom docking sets its width.
            offset = Size.Add(lProg.Size, lWait.Size);
            rLog.Size = Size.Subtract(ClientRectangle.Size, offset); 
        }

        void fLog_Load(object sender, EventArgs e)
        {

            
             
        }

        private void fLog_SizeChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Appends the part of the log not shown yet. The run only ever appends to its log, so
        /// each line is shown once, in order.
        /// </summary>
        public void AddLog(string log)
        {
            rLog.AppendText(log.Substring(logShown));
            rLog.SelectionStart = rLog.Text.Length;
            logShown = log.Length;
        }

        private void fLog_Resize(object sender, EventArgs e)
        {
            // Keeps the log filling the area under the labels after each resize.
            rLog.Size = Size.Subtract(ClientRectangle.Size, offset); 
        }

        

        private void rLog_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void LogTimer_Tick(object sender, EventArgs e)
        {
            AddLog(m.Log);

            // Maximum is set before Value, because a Value above Maximum throws.
            pBar.Maximum = m.MaxProgress;
            pBar.Value = m.Progress;

            if (!m.bWorking)
            {
                Thread.Sleep(1000); //Wait to ensure indicators are correct

                // Picks up anything appended between the first read and the end of the run.
                AddLog(m.Log);

                pBar.Maximum = m.MaxProgress;
                pBar.Value = m.Progress;

                ControlBox = true;
                lWait.Text = "The sequence has finished. You may now close this window.";
                ShowIcon = false;
            }

            // Stops polling once the run has finished, so the final pass above happens only once.
            LogTimer.Enabled = m.bWorking;
        }

        private void bExport_Paint(object sender, PaintEventArgs e)
        {
        }

        #region Background Logging
        // Logs the operation output to the desired text file.

        private void bExport_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is busy, so a second request is turned away
            // here.
            if (bgwTextFile.IsBusy) { MessageBox.Show("The previous save request has not yet completed. Please wait a couple of seconds and try again.", "MonkeyBuild"); return; }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Save Log as Text File";
            sfd.Filter = "Text files (*.txt)|*.txt";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The text box content is copied now, so later log lines are not part of this
                // export.
                tmpLog = rLog.Text;
                tmpPth = sfd.FileName;

                bgwTextFile.RunWorkerAsync();
            }
        }

        private void bgwTextFile_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (System.IO.FileStream f = new System.IO.FileStream(tmpPth, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                using (System.IO.StreamWriter r = new System.IO.StreamWriter(f))
                {
                    // RichTextBox text uses bare \n line breaks; they become \r\n in the text
                    // file.
                    r.WriteLine(Funcs.Replace(tmpLog, "\n", "\r\n"));

                    r.Close();
                    f.Close();
                }
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show("Could not write to text file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Cleared after every attempt, whether it succeeded or failed.
            tmpLog = ""; tmpPth = "";
        }
        #endregion

     }
}
