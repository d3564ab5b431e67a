using System.ComponentModel;

namespace MonkeyBuild
{
	partial class fGames
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.pgAdd = new System.Windows.Forms.TabPage();
			this.bLog = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.txtLog = new System.Windows.Forms.TextBox();
			this.lJustAdded = new System.Windows.Forms.Label();
			this.bExe = new System.Windows.Forms.Button();
			this.bDir = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.txtExecutable = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtDir = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtGameName = new System.Windows.Forms.TextBox();
			this.pgEdit = new System.Windows.Forms.TabPage();
			this.beLog = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.txtEditLog = new System.Windows.Forms.TextBox();
			this.lJustEdited = new System.Windows.Forms.Label();
			this.beExe = new System.Windows.Forms.Button();
			this.beDir = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.cbSelectEdit = new System.Windows.Forms.ComboBox();
			this.btnEdit = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.txtEditExecutable = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtEditDir = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtEditName = new System.Windows.Forms.TextBox();
			this.pgDelete = new System.Windows.Forms.TabPage();
			this.chkConfirmDelete = new System.Windows.Forms.CheckBox();
			this.btnDelete = new System.Windows.Forms.Button();
			this.listDelete = new System.Windows.Forms.ListBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.pgAdd.SuspendLayout();
			this.pgEdit.SuspendLayout();
			this.pgDelete.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.pgAdd);
			this.tabControl1.Controls.Add(this.pgEdit);
			this.tabControl1.Controls.Add(this.pgDelete);
			this.tabControl1.Location = new System.Drawing.Point(4, 4);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(276, 263);
			this.tabControl1.TabIndex = 1;
			// 
			// pgAdd
			// 
			this.pgAdd.Controls.Add(this.bLog);
			this.pgAdd.Controls.Add(this.label4);
			this.pgAdd.Controls.Add(this.txtLog);
			this.pgAdd.Controls.Add(this.lJustAdded);
			this.pgAdd.Controls.Add(this.bExe);
			this.pgAdd.Controls.Add(this.bDir);
			this.pgAdd.Controls.Add(this.btnAdd);
			this.pgAdd.Controls.Add(this.label3);
			this.pgAdd.Controls.Add(this.txtExecutable);
			this.pgAdd.Controls.Add(this.label2);
			this.pgAdd.Controls.Add(this.txtDir);
			this.pgAdd.Controls.Add(this.label1);
			this.pgAdd.Controls.Add(this.txtGameName);
			this.pgAdd.Location = new System.Drawing.Point(4, 22);
			this.pgAdd.Name = "pgAdd";
			this.pgAdd.Padding = new System.Windows.Forms.Padding(3);
			this.pgAdd.Size = new System.Drawing.Size(268, 237);
			this.pgAdd.TabIndex = 0;
			this.pgAdd.Text = "Add Game";
			this.pgAdd.UseVisualStyleBackColor = true;
			// 
			// bLog
			// 
			this.bLog.Image = global::MonkeyBuild.Properties.Resources.open;
			this.bLog.Location = new System.Drawing.Point(238, 143);
			this.bLog.Name = "bLog";
			this.bLog.Size = new System.Drawing.Size(22, 22);
			this.bLog.TabIndex = 6;
			this.bLog.UseVisualStyleBackColor = true;
			this.bLog.Click += new System.EventHandler(this.bLog_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 129);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(184, 13);
			this.label4.TabIndex = 19;
			this.label4.Text = "\"My Games\" Entry (UE3 Games Only)";
			// 
			// txtLog
			// 
			this.txtLog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.txtLog.Location = new System.Drawing.Point(19, 145);
			this.txtLog.Name = "txtLog";
			this.txtLog.Size = new System.Drawing.Size(213, 21);
			this.txtLog.TabIndex = 5;
			// 
			// lJustAdded
			// 
			this.lJustAdded.AutoSize = true;
			this.lJustAdded.Location = new System.Drawing.Point(16, 175);
			this.lJustAdded.Name = "lJustAdded";
			this.lJustAdded.Size = new System.Drawing.Size(10, 13);
			this.lJustAdded.TabIndex = 17;
			this.lJustAdded.Text = " ";
			// 
			// bExe
			// 
			this.bExe.Image = global::MonkeyBuild.Properties.Resources.open;
			this.bExe.Location = new System.Drawing.Point(238, 91);
			this.bExe.Name = "bExe";
			this.bExe.Size = new System.Drawing.Size(22, 22);
			this.bExe.TabIndex = 4;
			this.bExe.UseVisualStyleBackColor = true;
			this.bExe.Click += new System.EventHandler(this.bExe_Click);
			// 
			// bDir
			// 
			this.bDir.Image = global::MonkeyBuild.Properties.Resources.open;
			this.bDir.Location = new System.Drawing.Point(238, 64);
			this.bDir.Name = "bDir";
			this.bDir.Size = new System.Drawing.Size(22, 22);
			this.bDir.TabIndex = 2;
			this.bDir.UseVisualStyleBackColor = true;
			this.bDir.Click += new System.EventHandler(this.bDir_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.btnAdd.Location = new System.Drawing.Point(29, 194);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(218, 31);
			this.btnAdd.TabIndex = 7;
			this.btnAdd.Text = "Add New Game";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 94);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Executable";
			// 
			// txtExecutable
			// 
			this.txtExecutable.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.txtExecutable.Location = new System.Drawing.Point(88, 91);
			this.txtExecutable.Name = "txtExecutable";
			this.txtExecutable.Size = new System.Drawing.Size(144, 21);
			this.txtExecutable.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 68);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Game Folder";
			// 
			// txtDir
			// 
			this.txtDir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.txtDir.Location = new System.Drawing.Point(88, 65);
			this.txtDir.Name = "txtDir";
			this.txtDir.Size = new System.Drawing.Size(144, 21);
			this.txtDir.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 37);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Game Name";
			// 
			// txtGameName
			// 
			this.txtGameName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.txtGameName.Location = new System.Drawing.Point(88, 34);
			this.txtGameName.Name = "txtGameName";
			this.txtGameName.Size = new System.Drawing.Size(159, 21);
			this.txtGameName.TabIndex = 0;
			// 
			// pgEdit
			// 
			this.pgEdit.Controls.Add(this.beLog);
			this.pgEdit.Controls.Add(this.label5);
			this.pgEdit.Controls.Add(this.txtEditLog);
			this.pgEdit.Controls.Add(this.lJustEdited);
			this.pgEdit.Controls.Add(this.beExe);
			this.pgEdit.Controls.Add(this.beDir);
			this.pgEdit.Controls.Add(this.label9);
			this.pgEdit.Controls.Add(this.cbSelectEdit);
			this.pgEdit.Controls.Add(this.btnEdit);
			this.pgEdit.Controls.Add(this.label6);
			this.pgEdit.Controls.Add(this.txtEditExecutable);
			this.pgEdit.Controls.Add(this.label7);
			this.pgEdit.Controls.Add(this.txtEditDir);
			this.pgEdit.Controls.Add(this.label8);
			this.pgEdit.Controls.Add(this.txtEditName);
			this.pgEdit.Location = new System.Drawing.Point(4, 22);
			this.pgEdit.Name = "pgEdit";
			this.pgEdit.Padding = new System.Windows.Forms.Padding(3);
			this.pgEdit.Size = new System.Drawing.Size(268, 237);
			this.pgEdit.TabIndex = 1;
			this.pgEdit.Text = "Edit Games";
			this.pgEdit.UseVisualStyleBackColor = true;
			// 
			// beLog
			// 
			this.beLog.Image = global::MonkeyBuild.Properties.Resources.open;
			this.beLog.Location = new System.Drawing.Point(240, 143);
			this.beLog.Name = "beLog";
			this.beLog.Size = new System.Drawing.Size(22, 22);
			this.beLog.TabIndex = 7;
			this.beLog.UseVisualStyleBackColor = true;
			this.beLog.Click += new System.EventHandler(this.beLog_Click_1);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 128);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(184, 13);
			this.label5.TabIndex = 30;
			this.label5.Text = "\"My Games\" Entry (UE3 Games Only)";
			// 
			// txtEditLog
			// 
			this.txtEditLog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.txtEditLog.Location = new System.Drawing.Point(19, 144);
			this.txtEditLog.Name = "txtEditLog";
			this.txtEditLog.Size = new System.Drawing.Size(215, 21);
			this.txtEditLog.TabIndex = 6;
			// 
			// lJustEdited
			// 
			this.lJustEdited.AutoSize = true;
			this.lJustEdited.Location = new System.Drawing.Point(16, 174);
			this.lJustEdited.Name = "lJustEdited";
			this.lJustEdited.Size = new System.Drawing.Size(10, 13);
			this.lJustEdited.TabIndex = 28;
			this.lJustEdited.Text = " ";
			// 
			// beExe
			// 
			this.beExe.Image = global::MonkeyBuild.Properties.Resources.open;
			this.beExe.Location = new System.Drawing.Point(240, 94);
			this.beExe.Name = "beExe";
			this.beExe.Size = new System.Drawing.Size(22, 22);
			this.beExe.TabIndex = 5;
			this.beExe.UseVisualStyleBackColor = true;
			this.beExe.Click += new System.EventHandler(this.beExe_Click);
			// 
			// beDir
			// 
			this.beDir.Image = global::MonkeyBuild.Properties.Resources.open;
			this.beDir.Location = new System.Drawing.Point(240, 68);
			this.beDir.Name = "beDir";
			this.beDir.Size = new System.Drawing.Size(22, 22);
			this.beDir.TabIndex = 3;
			this.beDir.UseVisualStyleBackColor = true;
			this.beDir.Click += new System.EventHandler(this.beDir_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(16, 17);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(68, 13);
			this.label9.TabIndex = 25;
			this.label9.Text = "Select Game";
			// 
			// cbSelectEdit
			// 
			this.cbSelectEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSelectEdit.FormattingEnabled = true;
			this.cbSelectEdit.Location = new System.Drawing.Point(90, 14);
			this.cbSelectEdit.Name = "cbSelectEdit";
			this.cbSelectEdit.Size = new System.Drawing.Size(162, 21);
			this.cbSelectEdit.TabIndex = 0;
			this.cbSelectEdit.SelectedIndexChanged += new System.EventHandler(this.GameClickThing);
			// 
			// btnEdit
			// 
			this.btnEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.btnEdit.Location = new System.Drawing.Point(30, 194);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(218, 32);
			this.btnEdit.TabIndex = 8;
			this.btnEdit.Text = "Edit Game Record";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 98);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 13);
			this.label6.TabIndex = 19;
			this.label6.Text = "Executable";
			// 
			// txtEditExecutable
			// 
			this.txtEditExecutable.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.txtEditExecutable.Location = new System.Drawing.Point(90, 94);
			this.txtEditExecutable.Name = "txtEditExecutable";
			this.txtEditExecutable.Size = new System.Drawing.Size(144, 21);
			this.txtEditExecutable.TabIndex = 4;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(16, 72);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(49, 13);
			this.label7.TabIndex = 17;
			this.label7.Text = "Directory";
			// 
			// txtEditDir
			// 
			this.txtEditDir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.txtEditDir.Location = new System.Drawing.Point(90, 69);
			this.txtEditDir.Name = "txtEditDir";
			this.txtEditDir.Size = new System.Drawing.Size(144, 21);
			this.txtEditDir.TabIndex = 2;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 45);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(66, 13);
			this.label8.TabIndex = 15;
			this.label8.Text = "Game Name";
			// 
			// txtEditName
			// 
			this.txtEditName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.txtEditName.Location = new System.Drawing.Point(90, 42);
			this.txtEditName.Name = "txtEditName";
			this.txtEditName.Size = new System.Drawing.Size(162, 21);
			this.txtEditName.TabIndex = 1;
			// 
			// pgDelete
			// 
			this.pgDelete.Controls.Add(this.chkConfirmDelete);
			this.pgDelete.Controls.Add(this.btnDelete);
			this.pgDelete.Controls.Add(this.listDelete);
			this.pgDelete.Controls.Add(this.label10);
			this.pgDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.pgDelete.Location = new System.Drawing.Point(4, 22);
			this.pgDelete.Name = "pgDelete";
			this.pgDelete.Size = new System.Drawing.Size(268, 237);
			this.pgDelete.TabIndex = 2;
			this.pgDelete.Text = "Remove Games";
			this.pgDelete.UseVisualStyleBackColor = true;
			// 
			// chkConfirmDelete
			// 
			this.chkConfirmDelete.AutoSize = true;
			this.chkConfirmDelete.Location = new System.Drawing.Point(16, 166);
			this.chkConfirmDelete.Name = "chkConfirmDelete";
			this.chkConfirmDelete.Size = new System.Drawing.Size(104, 17);
			this.chkConfirmDelete.TabIndex = 1;
			this.chkConfirmDelete.Text = "Confirm removal";
			this.chkConfirmDelete.UseVisualStyleBackColor = true;
			// 
			// btnDelete
			// 
			this.btnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.btnDelete.Location = new System.Drawing.Point(144, 164);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(105, 24);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "Remove Game";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// listDelete
			// 
			this.listDelete.FormattingEnabled = true;
			this.listDelete.Location = new System.Drawing.Point(16, 39);
			this.listDelete.Name = "listDelete";
			this.listDelete.Size = new System.Drawing.Size(233, 121);
			this.listDelete.TabIndex = 0;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(13, 13);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(221, 13);
			this.label10.TabIndex = 27;
			this.label10.Text = "Select a game to remove from the list below.";
			// 
			// fGames
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(283, 279);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MinimizeBox = false;
			this.Name = "fGames";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Games";
			this.Load += new System.EventHandler(this.fGames_Load);
			this.tabControl1.ResumeLayout(false);
			this.pgAdd.ResumeLayout(false);
			this.pgAdd.PerformLayout();
			this.pgEdit.ResumeLayout(false);
			this.pgEdit.PerformLayout();
			this.pgDelete.ResumeLayout(false);
			this.pgDelete.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage pgAdd;
		private System.Windows.Forms.TabPage pgEdit;
		private System.Windows.Forms.TabPage pgDelete;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtGameName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtExecutable;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtDir;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbSelectEdit;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtEditExecutable;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtEditDir;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtEditName;
		private System.Windows.Forms.ListBox listDelete;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox chkConfirmDelete;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button bExe;
		private System.Windows.Forms.Button bDir;
		private System.Windows.Forms.Button beExe;
		private System.Windows.Forms.Button beDir;
		private System.Windows.Forms.Label lJustAdded;
		private System.Windows.Forms.Label lJustEdited;
		private System.Windows.Forms.Button bLog;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtLog;
		private System.Windows.Forms.Button beLog;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtEditLog;
	}
}
