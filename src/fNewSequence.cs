/*
 * Offers the main form's games in a fixed drop-down, starting at the toolbar's current game. The
 * chosen name is handed to the main form's StartNewSequence before the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Asks which game a new sequence is for, then has the main form start it.
    /// </summary>
    public class fNewSequence : Form
    {
        #region Designer

        private Label label1;
        private ComboBox cGame;
        private Button bOK;

        private void InitializeComponent()
        {
            label1 = new Label();
            cGame = new ComboBox();
            bOK = new Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "Game";

            cGame.DropDownStyle = ComboBoxStyle.DropDownList;
            cGame.Location = new Point(55, 12);
            cGame.Name = "cGame";
            cGame.Size = new Size(199, 21);
            cGame.TabIndex = 0;

            bOK.Location = new Point(182, 45);
            bOK.Name = "bOK";
            bOK.Size = new Size(72, 24);
            bOK.TabIndex = 1;
            bOK.Text = "Create";
            bOK.UseVisualStyleBackColor = true;
            bOK.Click += new EventHandler(bOK_Click);

            AcceptButton = bOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(266, 81);
            Controls.Add(label1);
            Controls.Add(cGame);
            Controls.Add(bOK);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "fNewSequence";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "New Sequence";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        fMonkey Monkey;

        public fNewSequence(ToolStripComboBox games, fMonkey monkey)
        {
            InitializeComponent();
            Monkey = monkey;

            foreach (object game in games.Items)
                cGame.Items.Add(game);
            cGame.Text = games.Text;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // With no game chosen the click does nothing and the dialog stays open.
            if (cGame.Text == "") return;

            Monkey.StartNewSequence(cGame.Text);
            Close();
        }
    }
}
