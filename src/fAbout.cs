/*
 * Small dialog that shows the program's name and the running version, closed with its OK button,
 * which is also the Enter key's default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class fAbout : Form
    {
        #region Designer

        private Label lName;
        private Label lVersion;
        private Button bOK;

        private void InitializeComponent()
        {
            lName = new Label();
            lVersion = new Label();
            bOK = new Button();
            SuspendLayout();

            lName.AutoSize = true;
            lName.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lName.Location = new Point(12, 15);
            lName.Name = "lName";
            lName.Text = "MonkeyBuild for Unreal Engine";

            lVersion.AutoSize = true;
            lVersion.Location = new Point(13, 40);
            lVersion.Name = "lVersion";

            bOK.DialogResult = DialogResult.OK;
            bOK.Location = new Point(182, 70);
            bOK.Name = "bOK";
            bOK.Size = new Size(72, 24);
            bOK.TabIndex = 0;
            bOK.Text = "OK";
            bOK.UseVisualStyleBackColor = true;

            AcceptButton = bOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(266, 106);
            Controls.Add(lName);
            Controls.Add(lVersion);
            Controls.Add(bOK);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "fAbout";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About MonkeyBuild";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public fAbout()
        {
            InitializeComponent();
            // The version shown is the product version of the running program's assembly.
            lVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
