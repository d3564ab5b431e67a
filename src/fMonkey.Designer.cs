namespace MonkeyBuild
{
    partial class fMonkey
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMonkey));
            this.topMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSequenceAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDefaultSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCurrentSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageGamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detectGamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.variableListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gameNameNameOfCurrentGameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gameDirGameDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gameExePathToGameExecutableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logDirLogDirectoryForUE3GamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewReadmeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monkeyBuildWebPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMonkeyBuildToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCurrentSequence = new System.Windows.Forms.ToolStrip();
            this.lSequence = new System.Windows.Forms.ToolStripTextBox();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsLoad = new System.Windows.Forms.ToolStrip();
            this.cLoadLocal = new System.Windows.Forms.ToolStripComboBox();
            this.tsbLoadSeq = new System.Windows.Forms.ToolStripButton();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tsGames = new System.Windows.Forms.ToolStrip();
            this.tscGame = new System.Windows.Forms.ToolStripComboBox();
            this.btnRunSeq = new System.Windows.Forms.ToolStripButton();
            this.tsOps = new System.Windows.Forms.ToolStrip();
            this.tsbOpList = new System.Windows.Forms.ToolStripComboBox();
            this.tsbAddOp = new System.Windows.Forms.ToolStripButton();
            this.pbNew = new System.Windows.Forms.PictureBox();
            this.gBox = new System.Windows.Forms.GroupBox();
            this.flow = new System.Windows.Forms.FlowLayoutPanel();
            this.topMenuStrip.SuspendLayout();
            this.tsCurrentSequence.SuspendLayout();
            this.tsLoad.SuspendLayout();
            this.tsGames.SuspendLayout();
            this.tsOps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNew)).BeginInit();
            this.gBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // topMenuStrip
            // 
            this.topMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.gamesToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.versionToolStripMenuItem});
            this.topMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.topMenuStrip.Name = "topMenuStrip";
            this.topMenuStrip.Size = new System.Drawing.Size(345, 24);
            this.topMenuStrip.TabIndex = 0;
            this.topMenuStrip.Text = "Top Menu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSequenceToolStripMenuItem,
            this.loadSequenceToolStripMenuItem,
            this.saveSequenceToolStripMenuItem,
            this.saveSequenceAsToolStripMenuItem,
            this.setDefaultSequenceToolStripMenuItem,
            this.deleteCurrentSequenceToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newSequenceToolStripMenuItem
            // 
            this.newSequenceToolStripMenuItem.Image = global::MonkeyBuild.Properties.Resources.n3w;
            this.newSequenceToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.newSequenceToolStripMenuItem.Name = "newSequenceToolStripMenuItem";
            this.newSequenceToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.newSequenceToolStripMenuItem.Text = "New Sequence";
            this.newSequenceToolStripMenuItem.Click += new System.EventHandler(this.newSequenceToolStripMenuItem_Click);
            // 
            // loadSequenceToolStripMenuItem
            // 
            this.loadSequenceToolStripMenuItem.Image = global::MonkeyBuild.Properties.Resources.open;
            this.loadSequenceToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.loadSequenceToolStripMenuItem.Name = "loadSequenceToolStripMenuItem";
            this.loadSequenceToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.loadSequenceToolStripMenuItem.Text = "Load Sequence";
            this.loadSequenceToolStripMenuItem.Click += new System.EventHandler(this.loadSequenceToolStripMenuItem_Click);
            // 
            // saveSequenceToolStripMenuItem
            // 
            this.saveSequenceToolStripMenuItem.Image = global::MonkeyBuild.Properties.Resources.save;
            this.saveSequenceToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveSequenceToolStripMenuItem.Name = "saveSequenceToolStripMenuItem";
            this.saveSequenceToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.saveSequenceToolStripMenuItem.Text = "Save Sequence";
            this.saveSequenceToolStripMenuItem.Click += new System.EventHandler(this.saveSequenceToolStripMenuItem_Click);
            // 
            // saveSequenceAsToolStripMenuItem
            // 
            this.saveSequenceAsToolStripMenuItem.Name = "saveSequenceAsToolStripMenuItem";
            this.saveSequenceAsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.saveSequenceAsToolStripMenuItem.Text = "Save Sequence As...";
            this.saveSequenceAsToolStripMenuItem.Click += new System.EventHandler(this.saveSequenceAsToolStripMenuItem_Click);
            // 
            // setDefaultSequenceToolStripMenuItem
            // 
            this.setDefaultSequenceToolStripMenuItem.Name = "setDefaultSequenceToolStripMenuItem";
            this.setDefaultSequenceToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.setDefaultSequenceToolStripMenuItem.Text = "Set Default Sequence";
            this.setDefaultSequenceToolStripMenuItem.Click += new System.EventHandler(this.setDefaultSequenceToolStripMenuItem_Click);
            // 
            // deleteCurrentSequenceToolStripMenuItem
            // 
            this.deleteCurrentSequenceToolStripMenuItem.Name = "deleteCurrentSequenceToolStripMenuItem";
            this.deleteCurrentSequenceToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.deleteCurrentSequenceToolStripMenuItem.Text = "Delete Current Sequence";
            this.deleteCurrentSequenceToolStripMenuItem.Click += new System.EventHandler(this.deleteCurrentSequenceToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // gamesToolStripMenuItem
            // 
            this.gamesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageGamesToolStripMenuItem,
            this.detectGamesToolStripMenuItem});
            this.gamesToolStripMenuItem.Name = "gamesToolStripMenuItem";
            this.gamesToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.gamesToolStripMenuItem.Text = "Games";
            // 
            // manageGamesToolStripMenuItem
            // 
            this.manageGamesToolStripMenuItem.Name = "manageGamesToolStripMenuItem";
            this.manageGamesToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.manageGamesToolStripMenuItem.Text = "Manage Games";
            this.manageGamesToolStripMenuItem.Click += new System.EventHandler(this.manageGamesToolStripMenuItem_Click);
            // 
            // detectGamesToolStripMenuItem
            // 
            this.detectGamesToolStripMenuItem.Name = "detectGamesToolStripMenuItem";
            this.detectGamesToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.detectGamesToolStripMenuItem.Text = "Detect Games";
            this.detectGamesToolStripMenuItem.Click += new System.EventHandler(this.detectGamesToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.variableListToolStripMenuItem,
            this.viewReadmeToolStripMenuItem,
            this.monkeyBuildWebPageToolStripMenuItem,
            this.aboutMonkeyBuildToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // variableListToolStripMenuItem
            // 
            this.variableListToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gameNameNameOfCurrentGameToolStripMenuItem,
            this.gameDirGameDirectoryToolStripMenuItem,
            this.gameExePathToGameExecutableToolStripMenuItem,
            this.logDirLogDirectoryForUE3GamesToolStripMenuItem});
            this.variableListToolStripMenuItem.Name = "variableListToolStripMenuItem";
            this.variableListToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.variableListToolStripMenuItem.Text = "Variable List";
            // 
            // gameNameNameOfCurrentGameToolStripMenuItem
            // 
            this.gameNameNameOfCurrentGameToolStripMenuItem.Name = "gameNameNameOfCurrentGameToolStripMenuItem";
            this.gameNameNameOfCurrentGameToolStripMenuItem.Size = new System.Drawing.Size(440, 22);
            this.gameNameNameOfCurrentGameToolStripMenuItem.Text = "$GameName$ - Name of Current Game";
            this.gameNameNameOfCurrentGameToolStripMenuItem.Click += new System.EventHandler(this.gameNameNameOfCurrentGameToolStripMenuItem_Click);
            // 
            // gameDirGameDirectoryToolStripMenuItem
            // 
            this.gameDirGameDirectoryToolStripMenuItem.Name = "gameDirGameDirectoryToolStripMenuItem";
            this.gameDirGameDirectoryToolStripMenuItem.Size = new System.Drawing.Size(440, 22);
            this.gameDirGameDirectoryToolStripMenuItem.Text = "$GameDir$ - Path to Game Directory";
            this.gameDirGameDirectoryToolStripMenuItem.Click += new System.EventHandler(this.gameDirGameDirectoryToolStripMenuItem_Click);
            // 
            // gameExePathToGameExecutableToolStripMenuItem
            // 
            this.gameExePathToGameExecutableToolStripMenuItem.Name = "gameExePathToGameExecutableToolStripMenuItem";
            this.gameExePathToGameExecutableToolStripMenuItem.Size = new System.Drawing.Size(440, 22);
            this.gameExePathToGameExecutableToolStripMenuItem.Text = "$GameExe$ - Path to Game Executable";
            this.gameExePathToGameExecutableToolStripMenuItem.Click += new System.EventHandler(this.gameExePathToGameExecutableToolStripMenuItem_Click);
            // 
            // logDirLogDirectoryForUE3GamesToolStripMenuItem
            // 
            this.logDirLogDirectoryForUE3GamesToolStripMenuItem.Name = "logDirLogDirectoryForUE3GamesToolStripMenuItem";
            this.logDirLogDirectoryForUE3GamesToolStripMenuItem.Size = new System.Drawing.Size(440, 22);
            this.logDirLogDirectoryForUE3GamesToolStripMenuItem.Text = "$MyGames$ - Current Game\'s Folder in \"My Games\" (UE3 Titles Only)";
            this.logDirLogDirectoryForUE3GamesToolStripMenuItem.Click += new System.EventHandler(this.logDirLogDirectoryForUE3GamesToolStripMenuItem_Click);
            // 
            // viewReadmeToolStripMenuItem
            // 
            this.viewReadmeToolStripMenuItem.Name = "viewReadmeToolStripMenuItem";
            this.viewReadmeToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.viewReadmeToolStripMenuItem.Text = "View Readme";
            this.viewReadmeToolStripMenuItem.Click += new System.EventHandler(this.viewReadmeToolStripMenuItem_Click);
            // 
            // monkeyBuildWebPageToolStripMenuItem
            // 
            this.monkeyBuildWebPageToolStripMenuItem.Name = "monkeyBuildWebPageToolStripMenuItem";
            this.monkeyBuildWebPageToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.monkeyBuildWebPageToolStripMenuItem.Text = "MonkeyBuild Web Page";
            this.monkeyBuildWebPageToolStripMenuItem.Click += new System.EventHandler(this.monkeyBuildWebPageToolStripMenuItem_Click);
            // 
            // aboutMonkeyBuildToolStripMenuItem
            // 
            this.aboutMonkeyBuildToolStripMenuItem.Name = "aboutMonkeyBuildToolStripMenuItem";
            this.aboutMonkeyBuildToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.aboutMonkeyBuildToolStripMenuItem.Text = "About MonkeyBuild";
            this.aboutMonkeyBuildToolStripMenuItem.Click += new System.EventHandler(this.aboutMonkeyBuildToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.versionToolStripMenuItem.Margin = new System.Windows.Forms.Padding(100, 0, 0, 0);
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.versionToolStripMenuItem.Text = "Version";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // tsCurrentSequence
            // 
            this.tsCurrentSequence.BackColor = System.Drawing.SystemColors.Control;
            this.tsCurrentSequence.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lSequence,
            this.tsbSave});
            this.tsCurrentSequence.Location = new System.Drawing.Point(0, 24);
            this.tsCurrentSequence.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.tsCurrentSequence.Name = "tsCurrentSequence";
            this.tsCurrentSequence.Padding = new System.Windows.Forms.Padding(0, 5, 1, 5);
            this.tsCurrentSequence.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsCurrentSequence.Size = new System.Drawing.Size(345, 33);
            this.tsCurrentSequence.TabIndex = 1;
            this.tsCurrentSequence.Text = "Current Sequence Toolstrip";
            // 
            // lSequence
            // 
            this.lSequence.AutoSize = false;
            this.lSequence.BackColor = System.Drawing.SystemColors.Window;
            this.lSequence.Name = "lSequence";
            this.lSequence.ReadOnly = true;
            this.lSequence.Size = new System.Drawing.Size(255, 23);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::MonkeyBuild.Properties.Resources.save;
            this.tsbSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(49, 20);
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsLoad
            // 
            this.tsLoad.BackColor = System.Drawing.SystemColors.Control;
            this.tsLoad.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cLoadLocal,
            this.tsbLoadSeq});
            this.tsLoad.Location = new System.Drawing.Point(0, 57);
            this.tsLoad.Name = "tsLoad";
            this.tsLoad.Padding = new System.Windows.Forms.Padding(0, 5, 1, 5);
            this.tsLoad.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsLoad.Size = new System.Drawing.Size(345, 33);
            this.tsLoad.TabIndex = 2;
            this.tsLoad.Text = "Current Sequence Toolstrip";
            this.tsLoad.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsLoad_ItemClicked);
            // 
            // cLoadLocal
            // 
            this.cLoadLocal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cLoadLocal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cLoadLocal.Name = "cLoadLocal";
            this.cLoadLocal.Size = new System.Drawing.Size(255, 23);
            // 
            // tsbLoadSeq
            // 
            this.tsbLoadSeq.Image = global::MonkeyBuild.Properties.Resources.open;
            this.tsbLoadSeq.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbLoadSeq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLoadSeq.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.tsbLoadSeq.Name = "tsbLoadSeq";
            this.tsbLoadSeq.Size = new System.Drawing.Size(52, 20);
            this.tsbLoadSeq.Text = "Load";
            this.tsbLoadSeq.Click += new System.EventHandler(this.tsbLoadSeq_Click);
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(9, 459);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(318, 25);
            this.panel1.TabIndex = 14;
            // 
            // tsGames
            // 
            this.tsGames.AutoSize = false;
            this.tsGames.BackColor = System.Drawing.SystemColors.Control;
            this.tsGames.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscGame,
            this.btnRunSeq});
            this.tsGames.Location = new System.Drawing.Point(7, 21);
            this.tsGames.Name = "tsGames";
            this.tsGames.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.tsGames.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsGames.Size = new System.Drawing.Size(331, 33);
            this.tsGames.TabIndex = 5;
            this.tsGames.Text = "Current Sequence Toolstrip";
            // 
            // tscGame
            // 
            this.tscGame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscGame.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tscGame.Margin = new System.Windows.Forms.Padding(50, 0, 1, 8);
            this.tscGame.Name = "tscGame";
            this.tscGame.Size = new System.Drawing.Size(145, 22);
            this.tscGame.SelectedIndexChanged += new System.EventHandler(this.tscGame_Click);
            this.tscGame.Click += new System.EventHandler(this.tscGame_Click);
            // 
            // btnRunSeq
            // 
            this.btnRunSeq.AutoToolTip = false;
            this.btnRunSeq.Image = global::MonkeyBuild.Properties.Resources.go;
            this.btnRunSeq.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRunSeq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRunSeq.Margin = new System.Windows.Forms.Padding(10, 1, 0, 8);
            this.btnRunSeq.Name = "btnRunSeq";
            this.btnRunSeq.Size = new System.Drawing.Size(97, 21);
            this.btnRunSeq.Text = "Run Sequence";
            this.btnRunSeq.Click += new System.EventHandler(this.btnRunSeq_Click);
            // 
            // tsOps
            // 
            this.tsOps.BackColor = System.Drawing.SystemColors.Control;
            this.tsOps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsOps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpList,
            this.tsbAddOp});
            this.tsOps.Location = new System.Drawing.Point(7, 513);
            this.tsOps.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.tsOps.Name = "tsOps";
            this.tsOps.Padding = new System.Windows.Forms.Padding(0, 6, 0, 5);
            this.tsOps.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsOps.Size = new System.Drawing.Size(331, 34);
            this.tsOps.TabIndex = 4;
            this.tsOps.Text = "Current Sequence Toolstrip";
            // 
            // tsbOpList
            // 
            this.tsbOpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbOpList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tsbOpList.Items.AddRange(new object[] {
            "Execute",
            "Wait",
            "Delete File(s)",
            "Copy File(s)",
            "Move File(s)",
            "Compile Scripts",
            "Conform Packages",
            "Cook Packages (UE3 Only)",
            "Run Game",
            "Run Server"});
            this.tsbOpList.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.tsbOpList.Name = "tsbOpList";
            this.tsbOpList.Size = new System.Drawing.Size(170, 23);
            this.tsbOpList.Click += new System.EventHandler(this.tsbOpList_Click);
            // 
            // tsbAddOp
            // 
            this.tsbAddOp.Image = global::MonkeyBuild.Properties.Resources.add;
            this.tsbAddOp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAddOp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddOp.Margin = new System.Windows.Forms.Padding(15, 1, 0, 2);
            this.tsbAddOp.Name = "tsbAddOp";
            this.tsbAddOp.Size = new System.Drawing.Size(107, 20);
            this.tsbAddOp.Text = "Add Command";
            this.tsbAddOp.Click += new System.EventHandler(this.tsbAddOp_Click_1);
            // 
            // pbNew
            // 
            this.pbNew.BackColor = System.Drawing.Color.Transparent;
            this.pbNew.ErrorImage = global::MonkeyBuild.Properties.Resources.qmark;
            this.pbNew.ImageLocation = "";
            this.pbNew.InitialImage = global::MonkeyBuild.Properties.Resources.dot_clear;
            this.pbNew.Location = new System.Drawing.Point(24, 17);
            this.pbNew.Name = "pbNew";
            this.pbNew.Size = new System.Drawing.Size(32, 32);
            this.pbNew.TabIndex = 13;
            this.pbNew.TabStop = false;
            this.pbNew.Click += new System.EventHandler(this.pbNew_Click);
            // 
            // gBox
            // 
            this.gBox.BackColor = System.Drawing.SystemColors.Control;
            this.gBox.Controls.Add(this.flow);
            this.gBox.Controls.Add(this.pbNew);
            this.gBox.Controls.Add(this.tsOps);
            this.gBox.Controls.Add(this.tsGames);
            this.gBox.Controls.Add(this.panel1);
            this.gBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBox.Location = new System.Drawing.Point(0, 90);
            this.gBox.Margin = new System.Windows.Forms.Padding(0);
            this.gBox.Name = "gBox";
            this.gBox.Padding = new System.Windows.Forms.Padding(7);
            this.gBox.Size = new System.Drawing.Size(345, 554);
            this.gBox.TabIndex = 3;
            this.gBox.TabStop = false;
            this.gBox.Text = "Sequence Details";
            // 
            // flow
            // 
            this.flow.AutoScroll = true;
            this.flow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flow.Location = new System.Drawing.Point(7, 54);
            this.flow.Margin = new System.Windows.Forms.Padding(0);
            this.flow.Name = "flow";
            this.flow.Padding = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.flow.Size = new System.Drawing.Size(331, 459);
            this.flow.TabIndex = 6;
            // 
            // fMonkey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 644);
            this.Controls.Add(this.gBox);
            this.Controls.Add(this.tsLoad);
            this.Controls.Add(this.tsCurrentSequence);
            this.Controls.Add(this.topMenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.topMenuStrip;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(361, 999999);
            this.MinimumSize = new System.Drawing.Size(361, 350);
            this.Name = "fMonkey";
            this.Text = "MonkeyBuild for Unreal Engine";
            this.Load += new System.EventHandler(this.fMonkey_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMonkey_FormClosing);
            this.topMenuStrip.ResumeLayout(false);
            this.topMenuStrip.PerformLayout();
            this.tsCurrentSequence.ResumeLayout(false);
            this.tsCurrentSequence.PerformLayout();
            this.tsLoad.ResumeLayout(false);
            this.tsLoad.PerformLayout();
            this.tsGames.ResumeLayout(false);
            this.tsGames.PerformLayout();
            this.tsOps.ResumeLayout(false);
            this.tsOps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNew)).EndInit();
            this.gBox.ResumeLayout(false);
            this.gBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip topMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newSequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadSequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSequenceAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setDefaultSequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gamesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageGamesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewReadmeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMonkeyBuildToolStripMenuItem;
        private System.Windows.Forms.ToolStrip tsCurrentSequence;
        /// <summary>
        /// Read-only display that the code also reads back as the current file path in Save,
        /// SaveChanges and delete.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox lSequence;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStrip tsLoad;
        /// <summary>
        /// Drop-down list of the .seq file names in the application folder, without extension.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cLoadLocal;
        private System.Windows.Forms.ToolStripButton tsbLoadSeq;
        private System.Windows.Forms.ToolStripMenuItem detectGamesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem variableListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gameNameNameOfCurrentGameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gameDirGameDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gameExePathToGameExecutableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteCurrentSequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monkeyBuildWebPageToolStripMenuItem;
        /// <summary>
        /// Progress reporting is not turned on. Progress reaches the UI through the form's public
        /// fields instead.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip tsGames;
        /// <summary>
        /// Both SelectedIndexChanged and Click go to tscGame_Click, so any selection change reloads
        /// that game.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tscGame;
        /// <summary>
        /// Its click handler is btnRunSeq_Click, which starts the run.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnRunSeq;
        private System.Windows.Forms.ToolStrip tsOps;
        /// <summary>
        /// Item order starts with "Execute", which fMonkey_Load selects by text.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tsbOpList;
        private System.Windows.Forms.ToolStripButton tsbAddOp;
        /// <summary>
        /// Its ErrorImage doubles as the marker that the current game's icon failed to load.
        /// </summary>
        private System.Windows.Forms.PictureBox pbNew;
        private System.Windows.Forms.GroupBox gBox;
        /// <summary>
        /// Holds the operation controls. Their index order is the saved order and the run order.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flow;
        private System.Windows.Forms.ToolStripMenuItem logDirLogDirectoryForUE3GamesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;

    }
}
