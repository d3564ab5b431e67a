/*
 * Finds installed games when the dialog loads and shows each one as a ucGame tile in the flow
 * panel. One fixed game is looked up first, through its uninstall registry entry and then
 * Funcs.FindUT3Executable. After that, each subkey of the Installed Apps registry key is read for
 * a folder, a display name and an executable. Each game found also gets a .game file under
 * Funcs.AppPath(), which is rewritten on every load. The number of tiles then sets the group box
 * caption and the hint text, and the link opens fGames for games entered by hand.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

using IconHandler;


namespace MonkeyBuild
{
    public class fDetect : Form
    {
        #region Globals

        #endregion

        #region Designer

        private IContainer components;
        private GroupBox groupBox1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label lBottom;
        private Button bOK;
        private LinkLabel mylink;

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
            groupBox1 = new GroupBox();
            lBottom = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            bOK = new Button();
            mylink = new LinkLabel();
            groupBox1.SuspendLayout();
            SuspendLayout();

            groupBox1.Controls.Add(lBottom);
            groupBox1.Controls.Add(flowLayoutPanel1);
            groupBox1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBox1.Location = new Point(5, 8);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(345, 237);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;

            lBottom.AutoSize = true;
            lBottom.Location = new Point(8, 178);
            lBottom.Name = "lBottom";
            lBottom.Size = new Size(33, 13);
            lBottom.TabIndex = 2;
            lBottom.Text = "Temp";
            lBottom.Click += new EventHandler(lBottom_Click);

            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.Location = new Point(11, 22);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(323, 145);
            flowLayoutPanel1.TabIndex = 1;

            bOK.Location = new Point(274, 250);
            bOK.Name = "bOK";
            bOK.Size = new Size(72, 24);
            bOK.TabIndex = 3;
            bOK.Text = "Continue";
            bOK.UseVisualStyleBackColor = true;
            bOK.Click += new EventHandler(bOK_Click);

            mylink.AutoSize = true;
            mylink.Location = new Point(11, 257);
            mylink.Name = "mylink";
            mylink.Size = new Size(194, 13);
            mylink.TabIndex = 4;
            mylink.TabStop = true;
            mylink.Text = "Click here to manually add more games.";
            mylink.LinkClicked += new LinkLabelLinkClickedEventHandler(mylink_LinkClicked);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(355, 282);
            Controls.Add(mylink);
            Controls.Add(bOK);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "fDetect";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Detect Games";
            Load += new EventHandler(fDetect_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Constructors



        public fDetect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the fixed-game lookup, then the registry scan, and adds the fixed game's tile last.
        /// Only the fixed-game lookup sits inside the try, so an exception during the scan leaves
        /// this handler uncaught.
        /// </summary>
        private void fDetect_Load(object sender, EventArgs e)
        {
            #region Unreal Tournament 3 Detection

            bool UT3Detected = false;
            string UT3Exe = "";
            string UT3Name = "Unreal Tournament 3";
            string UT3Path = "";
            string UT3Log = "";

            string uSoftware = "";

            try
            {
                #region Detect Unreal Tournament 3

                #region Windows Registry

                // On 64-bit Windows, 32-bit installers write under Wow6432Node, so Funcs.Is64Bit
                // chooses that view of the uninstall key.
                if (Funcs.Is64Bit())
                {
                    uSoftware = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{BFA90209-7AFF-4DB6-8E4B-E57305751AD7}";
                }
                else
                {
                    uSoftware = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{BFA90209-7AFF-4DB6-8E4B-E57305751AD7}";
                }

                RegistryKey remoteKey;
                // HKEY_LOCAL_MACHINE on this computer.
                remoteKey = Registry.LocalMachine;

                RegistryKey UT3key;
                UT3key = remoteKey.OpenSubKey(uSoftware);

                // The key or its InstallLocation value may be missing; UT3Exe then stays empty and
                // the search below runs.
                if (UT3key != null && UT3key.GetValue("InstallLocation") != null)
                {
                    // This is plain concatenation, so the stored InstallLocation must end in a
                    // backslash; C:\Games\X\ gives C:\Games\X\Binaries\ followed by the executable
                    // name.
                    UT3Exe = UT3key.GetValue("InstallLocation").ToString() + @"Binaries\UT3.exe";
                }
                #endregion

                #region Automated Search
                // Searched only when the registry gave no path.
                if (UT3Exe == "") { UT3Exe = Funcs.FindUT3Executable(); }
                #endregion

                // FindUT3Executable gives null when it finds nothing.
                if (!string.IsNullOrEmpty(UT3Exe))
                {

                    UT3Detected = true;

                    #region Setting Folder, Path and Log strings

                    FileInfo finfo = new FileInfo(UT3Exe);
                    DirectoryInfo dinfo = new DirectoryInfo(finfo.DirectoryName);
                    // The game folder is the parent of the executable's folder, so
                    // C:\Games\X\Binaries\<exe> gives C:\Games\X.
                    UT3Path = dinfo.Parent.FullName;

                    // The log folder lives under the user's Documents folder; UT3Log stays empty
                    // when neither candidate exists.
                    DirectoryInfo d = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\My Games\Unreal Tournament 3\");

                    if (d.Exists)
                    {
                        UT3Log = d.FullName;
                    }

                    // Checked second, so this folder wins when both exist.
                    DirectoryInfo d_lg = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\My Games\Unreal Tournament 3 (LG)\");

                    if (d_lg.Exists)
                    {
                        UT3Log = d_lg.FullName;
                    }

                    #endregion
                }

                #endregion

            }
            catch (Exception) { MessageBox.Show("MonkeyBuild encountered an unexpected error while detecting Unreal Tournament 3."); }

            #endregion

            #region Unreal Registered Apps Detection

            RegistryKey remoteUEKey;
            remoteUEKey = Registry.LocalMachine;

            RegistryKey remoteKey2;

            // Each flag becomes true when its key is missing; the scan runs only if at least one
            // of the two keys exists.
            bool Found_Apps = false, Found_Apps2 = false;

            remoteKey2 = remoteUEKey.OpenSubKey(@"SOFTWARE\Unreal Technology\Installed Apps");
            if (remoteKey2 == null) { Found_Apps = true; }
            remoteKey2 = remoteUEKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Unreal Technology\Installed Apps");
            if (remoteKey2 == null) { Found_Apps2 = true; }

            if (Found_Apps && Found_Apps2)
            {
                //UE Installed Apps Key not found, do nothing!
            }
            else
            {

                // Tries the key for this platform's registry view first, and on 64-bit falls back
                // to the plain key.
                if (Funcs.Is64Bit())
                {
                    remoteKey2 = remoteUEKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Unreal Technology\Installed Apps");
                }
                else
                {
                    remoteKey2 = remoteUEKey.OpenSubKey(@"SOFTWARE\Unreal Technology\Installed Apps");
                }
                if (remoteKey2 == null && (Funcs.Is64Bit()))
                {
                    remoteKey2 = remoteUEKey.OpenSubKey(@"SOFTWARE\Unreal Technology\Installed Apps");
                }
                // One entry per subkey name; the parallel arrays below are all indexed by the same
                // i.
                string [] UEGameNames = remoteKey2.GetSubKeyNames();

                RegistryKey[] remoteGameKeys = new RegistryKey[UEGameNames.Length];

                RegistryKey[] remoteGameKeys2 = new RegistryKey[UEGameNames.Length];

                string[] GameFolders = new string[UEGameNames.Length];

                string[] GameNames = new string[UEGameNames.Length];

                string[] GameExes = new string[UEGameNames.Length];

                for (int i = 0; i < UEGameNames.Length; i++)
                {
                    if (Funcs.Is64Bit())
                    {
                        remoteGameKeys[i] = remoteUEKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Unreal Technology\Installed Apps\" + UEGameNames[i]);
                    }
                    else
                    {
                        remoteGameKeys[i] = remoteUEKey.OpenSubKey(@"SOFTWARE\Unreal Technology\Installed Apps\" + UEGameNames[i]);
                    }
                    // On 64-bit the list may have come from the non-Wow6432Node key; the game's key is there too.
                    if (remoteGameKeys[i] == null) { remoteGameKeys[i] = remoteKey2.OpenSubKey(UEGameNames[i]); }

                    // Folder may be missing; GameFolders[i] then stays null, the executable
                    // probing below is skipped, and GameExes[i] stays null too.
                    if (remoteGameKeys[i].GetValue("Folder") != null) { GameFolders[i] = remoteGameKeys[i].GetValue("Folder").ToString(); }

                    // TITLEBAR gives the display name when present; otherwise the subkey name is
                    // used.
                    if (remoteGameKeys[i].GetValue("TITLEBAR") != null)
                    {
                        GameNames[i] = remoteGameKeys[i].GetValue("TITLEBAR").ToString();
                    }
                    else
                    {
                        GameNames[i] = UEGameNames[i];
                    }

                    if (Funcs.Is64Bit())
                    {
                        remoteGameKeys2[i] = remoteUEKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\" + UEGameNames[i]);
                    }
                    else
                    {
                        remoteGameKeys2[i] = remoteUEKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + UEGameNames[i]);
                    }

                    if (remoteGameKeys2[i] == null && GameNames[i] != null)
                    {
                        if (Funcs.Is64Bit())
                        {
                            remoteGameKeys2[i] = remoteUEKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\" + GameNames[i]);
                        }
                        else
                        {
                            remoteGameKeys2[i] = remoteUEKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + GameNames[i]);
                        }
                    }

                    // Three candidates are tried in turn and each hit overwrites the last, so the
                    // winner is System\<folder name>.exe, then <subkey>.exe in the folder root,
                    // then System\<subkey>.exe.
                    if (GameFolders[i] != null)
                    {
                        FileInfo FIniTest, FIniTest2;
                        FIniTest = new FileInfo(GameFolders[i] + @"\System\" + UEGameNames[i] + @".exe");
                        FIniTest2 = new FileInfo(GameFolders[i] + @"\" + UEGameNames[i] + @".exe");

                        if (FIniTest.Exists) { GameExes[i] = GameFolders[i] + @"\System\" + UEGameNames[i] + @".exe"; }
                        if (FIniTest2.Exists) { GameExes[i] = GameFolders[i] + @"\" + UEGameNames[i] + @".exe"; }

                        // For C:\Games\Foo, LastIndexOf gives 8 and Substring(8, 4) gives \Foo;
                        // Funcs.Replace swaps the backslash for empty text, giving
                        // C:\Games\Foo\System\Foo.exe.
                        string exepath = GameFolders[i] + @"\System\" + Funcs.Replace(GameFolders[i].Substring(GameFolders[i].LastIndexOf(@"\"), GameFolders[i].Length - GameFolders[i].LastIndexOf(@"\")), @"\", "") + @".exe";
                        FileInfo f3 = new FileInfo(exepath);
                        if (f3.Exists) { GameExes[i] = exepath; }
                    }

                    
                        // The tile shows the subkey name, not the TITLEBAR name kept in GameNames.
                        ucGame newGame = new ucGame(UEGameNames[i], GameFolders[i], GameExes[i]);
                        flowLayoutPanel1.Controls.Add(newGame);

                        // FileMode.Create truncates any existing file; a null folder or exe is
                        // written as an empty line, so the file keeps its two-line layout.
                        FileStream fsNew = new FileStream(Funcs.AppPath() + UEGameNames[i] + ".game", FileMode.Create, FileAccess.Write); //delete and create a new .game file
                        StreamWriter wNew = new StreamWriter(fsNew);

                        wNew.WriteLine(GameFolders[i]);
                        wNew.WriteLine(GameExes[i]);

                        // Closing the writer flushes its buffered text before the stream closes.
                        wNew.Close();
                        fsNew.Close();
                    
                }
            }

            #endregion

            #region Process UT3 Detection

            // Added after the scanned games, so this is the last tile.
            if (UT3Detected)
            {
                ucGame ut3Game = new ucGame(UT3Name, UT3Path, UT3Exe);
                flowLayoutPanel1.Controls.Add(ut3Game);

                // Same layout as the scanned games' files, plus a third line holding the log
                // folder, which may be empty.
                FileStream fs = new FileStream(Funcs.AppPath() + UT3Name + ".game", FileMode.Create, FileAccess.Write); //delete and create a new .game file
                StreamWriter w = new StreamWriter(fs);

                w.WriteLine(UT3Path);
                w.WriteLine(UT3Exe);
                w.WriteLine(UT3Log);

                w.Close();
                fs.Close();
            }

            #endregion

            // The caption counts every tile in the panel; for example, three tiles give 3 Games
            // Detected.
            if (flowLayoutPanel1.Controls.Count == 1)
            {
                this.groupBox1.Text = "1 Game Detected";
            }
            else if (flowLayoutPanel1.Controls.Count == 0)
            {
                this.groupBox1.Text = "No Games Detected";
            }
            else
            {
                this.groupBox1.Text = flowLayoutPanel1.Controls.Count + " Games Detected";
            }

            // Zero tiles means neither detection path found anything.
            if (flowLayoutPanel1.Controls.Count == 0) 
            {
                this.lBottom.Text = "MonkeyBuild could not detect any Unreal Engine games. You will \nneed to enter your game details in manually.";
            }
            else
            {
                this.lBottom.Text = "MonkeyBuild has automatically set up these games for you. If you \nhave some games which were not detected, you can set them up\nmanually using the link below.";
            }
            
        }

        #endregion

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes this dialog only; the .game files were already written during Load.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mylink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Modal, so this dialog waits until fGames closes.
            fGames frmGames = new fGames();
            frmGames.ShowDialog();
        }

        private void lBottom_Click(object sender, EventArgs e)
        {

        }
    }
}
