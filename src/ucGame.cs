/*
 * A tile showing one game's executable icon, name and folder. The constructor stores the three
 * strings and the Load handler reads them into the controls, so changing the fields after load
 * does not refresh the labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IconHandler;

namespace MonkeyBuild
{
    public class ucGame : UserControl
    {
        #region Members

        public string GameName;
        public string GamePath;
        public string GameExe;

        #endregion

        #region Designer

        private IContainer components;
        private PictureBox pbNew;
        private Label lName;
        private Label lPath;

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
            pbNew = new PictureBox();
            lName = new Label();
            lPath = new Label();
            ((ISupportInitialize)pbNew).BeginInit();
            SuspendLayout();

            pbNew.BackColor = Color.Transparent;
            pbNew.ErrorImage = MonkeyBuild.Properties.Resources.qmark;
            pbNew.ImageLocation = "";
            pbNew.InitialImage = MonkeyBuild.Properties.Resources.dot_clear;
            pbNew.Location = new Point(4, 5);
            pbNew.Name = "pbNew";
            pbNew.Size = new Size(32, 32);
            pbNew.TabIndex = 14;
            pbNew.TabStop = false;
            pbNew.Click += new EventHandler(pbNew_Click);

            lName.AutoSize = true;
            lName.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lName.Location = new Point(39, 7);
            lName.Name = "lName";
            lName.Size = new Size(75, 13);
            lName.TabIndex = 15;
            lName.Text = "Game Name";

            lPath.AutoSize = true;
            lPath.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lPath.Location = new Point(40, 21);
            lPath.Name = "lPath";
            lPath.Size = new Size(59, 13);
            lPath.TabIndex = 16;
            lPath.Text = "Game Path";

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lPath);
            Controls.Add(lName);
            Controls.Add(pbNew);
            Name = "ucGame";
            Size = new Size(296, 42);
            Load += new EventHandler(ucGame_Load);
            ((ISupportInitialize)pbNew).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Constructors

        public ucGame(string aGameName, string aGamePath, string aGameExe)
        {
            GameName = aGameName;
            GamePath = aGamePath;
            GameExe = aGameExe;

            InitializeComponent();
        }

        #endregion

        #region Globals

        #endregion

        private void pbNew_Click(object sender, EventArgs e)
        {

        }

        private void ucGame_Load(object sender, EventArgs e)
        {
            try
            {
                // The Icon is disposed after ToBitmap, which makes a separate bitmap that the
                // picture box keeps.
                using (Icon icon = IconHandler.IconHandler.IconFromFile(GameExe, IconHandler.IconSize.Large, 0)) pbNew.Image = icon.ToBitmap();
            }
            catch (Exception)
            {
                // Any failure reading the icon falls back to the ErrorImage resource set in the
                // designer.
                pbNew.Image = this.pbNew.ErrorImage;
            }
        lName.Text = GameName;
        lPath.Text = GamePath;
        }
    }
}
