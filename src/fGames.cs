/*
 * Keeps a set of game entries, each stored as its own ".game" text file in the folder returned by
 * Funcs.AppPath(), with the file name giving the entry name and three lines holding the game
 * folder, the executable and the optional "My Games" folder. The Add tab saves a new file through
 * AddGame. The Edit tab loads an entry into its fields when the combo box selection changes and
 * saves it back through AddGame. The Remove tab deletes a file once the confirm box is ticked.
 * UpdateGameList rescans the folder after each change so both lists match what is on disk.
 */
using System;
using System.Windows.Forms;

namespace MonkeyBuild
{
	/// <summary>
	/// This form handles adding, editing, and removing game entries.
	/// </summary>
	public partial class fGames : Form
	{
		public fGames()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The lists are filled on load, so the combo box and list box are populated before the
		/// user sees any tab.
		/// </summary>
		private void fGames_Load(object sender, EventArgs e)
		{
			UpdateGameList();
		}
		
		// Updates the game entries presented in the ComboBox and ListBox.
		// I'd recommend it being called every time the directory's read access times have potentially changed,
		// ie. a file is created/deleted/modified from this directory.
		public void UpdateGameList()
		{
			cbSelectEdit.Items.Clear();
			listDelete.Items.Clear();

			string sEntry;
			System.IO.DirectoryInfo gamedir;
                        System.IO.FileInfo[] gamefiles;
                        
                        gamedir = new System.IO.DirectoryInfo( Funcs.AppPath() );
                        gamefiles = gamedir.GetFiles("*.game");
                        
			// Items that are added to both ComboBox and ListBox are compressed into one loop for convenience/neatness
			foreach( System.IO.FileInfo f in gamefiles ) {
				sEntry = Funcs.Replace( f.Name, ".game", "" );		
				cbSelectEdit.Items.Add( sEntry );
				listDelete.Items.Add( sEntry );
				// After Clear the index is -1, so setting it to 0 changes the selection and raises
				// SelectedIndexChanged, which runs GameClickThing and shows the first game in the
				// edit fields. With no .game files the loop never runs, both indexes stay at -1,
				// and the edit fields keep their old text.
				cbSelectEdit.SelectedIndex = 0;
				listDelete.SelectedIndex = 0;
			}
		}
		
		// Loads the data from a .game file into the game edit fields
		public void LoadGame( string game )
		{
			// The entry name arrives without its extension, so ".game" is appended to find the
			// file.
			string sGameFile = Funcs.AppPath()+game+".game";

			System.IO.FileInfo fGameFile = new System.IO.FileInfo( sGameFile );
                        // The file may have been removed outside this form, so the lists are
                        // rebuilt and the edit fields are left unchanged.
                        if (!fGameFile.Exists) {
                        	UpdateGameList();
				return;
			}
			
			// The three lines are read in the same order AddGame writes them: folder, executable,
			// log folder.
			System.IO.StreamReader oGameFile = System.IO.File.OpenText( sGameFile );
			string	sEditName = game,
				sEditDir = oGameFile.ReadLine(),
				sEditExe = oGameFile.ReadLine(),
				sEditLog = oGameFile.ReadLine();
				
			txtEditName.Text = sEditName;
			txtEditDir.Text = sEditDir;
			txtEditExecutable.Text = sEditExe;
			txtEditLog.Text = sEditLog;
			
			oGameFile.Close();
		}

		/// <summary>
		/// Wired to the combo box's SelectedIndexChanged, so picking an entry loads it. The count
		/// check skips the call when the list is empty.
		/// </summary>
		private void GameClickThing(object sender, EventArgs e)
		{
			if( cbSelectEdit.Items.Count > 0 ) {
				LoadGame(cbSelectEdit.Text);
			}
		}
				
		// Deletes the .game file for a game entry given its name.
		private void DeleteGame(string game)
		{
			// Deleting a missing entry does nothing, so calling this twice with the same name is
			// harmless.
			System.IO.FileInfo oFile = new System.IO.FileInfo(Funcs.AppPath()+"\\"+game+".game");
			
			if(oFile.Exists) {
                               	oFile.Delete();
			}
		}


		// Creates the .game file for a new game entry or overwrites an existing entry. Boolean for success or fail.
		private bool AddGame(string game, string dir, string exe, string log)
		{		
			// Checks run in a fixed order and stop at the first failure with one message box.
			// Name, folder and executable are required, and the log folder may be empty.
			if( game == "" || dir == "" || exe == "" ) {
				MessageBox.Show("Please fill in all the appropriate fields for the game.", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			
			System.IO.DirectoryInfo gamedir = new System.IO.DirectoryInfo(dir);
			if( !gamedir.Exists ) {
				MessageBox.Show("Directory could not be found.", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			
			// An empty log field skips the check and is saved as an empty third line.
			if( log != "" ) {
				System.IO.DirectoryInfo logdir = new System.IO.DirectoryInfo(log);
				if( !logdir.Exists && log != "" ) {
					MessageBox.Show("My Games entry could not be found.", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			
			System.IO.FileInfo gamefile = new System.IO.FileInfo(exe);
			if( !gamefile.Exists ) {
				MessageBox.Show("Game executable file does not exist.", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			try {
				// Saving under an existing name writes into that entry's file, which is how an
				// edit keeps its name.
				using( System.IO.FileStream oFileStream = new System.IO.FileStream(Funcs.AppPath() + @"\" + game + ".game",
					System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write) )
				using( System.IO.StreamWriter oFile = new System.IO.StreamWriter(oFileStream) ) {
					oFile.WriteLine(dir);
					oFile.WriteLine(exe);
					oFile.WriteLine(log);
					oFile.Close();
					oFileStream.Close();
				}
				return true;
			} catch (Exception err) when (err is System.IO.IOException || err is UnauthorizedAccessException) {				
				err.ToString();
				MessageBox.Show("Could not access game file " + Funcs.AppPath() + game + ".game", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if( listDelete.SelectedIndex >= 0 ) {
				// The checkbox is cleared after each removal, so every deletion needs a fresh
				// tick.
				if( chkConfirmDelete.Checked ) {					
					DeleteGame(listDelete.Text);
                                        chkConfirmDelete.Checked = false;
                                        UpdateGameList();
				} else {
					MessageBox.Show("Please check the box to confirm that you want to remove this game from MonkeyBuild.", "Confirm Removal",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// The new record is written before anything is removed. For example, renaming "Foo" to
			// "Bar" writes Bar.game first, and Foo.game is deleted only if that write succeeded,
			// so a failed save never loses the old entry.
			bool	editsuccess = AddGame(txtEditName.Text, txtEditDir.Text, txtEditExecutable.Text, txtEditLog.Text),
				changed = ( txtEditName.Text != cbSelectEdit.Text );
			string	game = txtEditName.Text;

			if( editsuccess && changed ) {
				DeleteGame(cbSelectEdit.Text);
				UpdateGameList();
				// Reselecting by the new name raises SelectedIndexChanged, which reloads the
				// fields from the file just written.
				cbSelectEdit.SelectedIndex = cbSelectEdit.Items.IndexOf( game );
			}
			
			if( editsuccess ) { lJustEdited.Text = "Edited "+txtEditName.Text; }
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			bool addsuccess = AddGame(txtGameName.Text, txtDir.Text, txtExecutable.Text, txtLog.Text);
			// The list is refreshed even on failure. The fields are cleared only on success, so
			// the user can correct a rejected entry.
			UpdateGameList();

			if( addsuccess ) {
				lJustAdded.Text = "Added "+txtGameName.Text;
				txtGameName.Text = "";
				txtDir.Text = "";
				txtExecutable.Text = "";
				txtLog.Text = "";
			}
		}

		private void bDir_Click(object sender, EventArgs e)
		{
			// Each browse handler opens its dialog at the current field value and changes the
			// field only when the user presses OK.
			FolderBrowserDialog SelectDir = new FolderBrowserDialog();
			SelectDir.Description = "Select the directory in which the game is installed.";
			SelectDir.SelectedPath = txtDir.Text;
			
			if(SelectDir.ShowDialog() == DialogResult.OK) {
				txtDir.Text = SelectDir.SelectedPath;
			}
		}

		private void beDir_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog SelectDir = new FolderBrowserDialog();
			SelectDir.Description = "Select the directory in which the game is installed.";
			SelectDir.SelectedPath = txtEditDir.Text;
			
			if(SelectDir.ShowDialog() == DialogResult.OK) {
				txtEditDir.Text = SelectDir.SelectedPath;
			}
		}
		
		
		/// <summary>
		/// Shows only .exe files. RestoreDirectory puts the working directory back after the dialog
		/// closes.
		/// </summary>
		private void beExe_Click( object sender, EventArgs e )
		{
			OpenFileDialog Selectexe = new OpenFileDialog();
			Selectexe.Title = "Select Game Program File";
			Selectexe.FileName = txtEditExecutable.Text;
			Selectexe.Filter = "Executable files (*.exe)|*.exe";
			Selectexe.FilterIndex = 1;
			Selectexe.RestoreDirectory = true;
			
			if(Selectexe.ShowDialog() == DialogResult.OK) {
				txtEditExecutable.Text = Selectexe.FileName;
			}
		}

		private void bExe_Click( object sender, EventArgs e )
		{
			OpenFileDialog Selectexe = new OpenFileDialog();
			Selectexe.Title = "Select Game Program File";
			Selectexe.FileName = txtExecutable.Text;
			Selectexe.Filter = "Executable files (*.exe)|*.exe";
			Selectexe.FilterIndex = 1;
			Selectexe.RestoreDirectory = true;
			
			if(Selectexe.ShowDialog() == DialogResult.OK) {
				txtExecutable.Text = Selectexe.FileName;
			}
		}

		private void bLog_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog SelectLog = new FolderBrowserDialog();
			SelectLog.Description = "Select the current game's \"My Games\" folder.";
			SelectLog.SelectedPath = txtLog.Text;
			
			if(SelectLog.ShowDialog() == DialogResult.OK) {
				txtLog.Text = SelectLog.SelectedPath;
			}
		}
		
		private void beLog_Click_1(object sender, EventArgs e)
		{
			FolderBrowserDialog SelectLog = new FolderBrowserDialog();
			SelectLog.Description = "Select the current game's \"My Games\" folder.";
			SelectLog.SelectedPath = txtEditLog.Text;
			
			if(SelectLog.ShowDialog() == DialogResult.OK) {
				txtEditLog.Text = SelectLog.SelectedPath;
			}
		}
	}
}
