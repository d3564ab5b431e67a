/*
 * Holds the source and destination for a MOVE step and wraps them in an mbOperation. The two
 * folder-icon buttons fill the text boxes through the base class's BrowseFile and BrowseFolder.
 * The constructor builds the controls before the operation, so Export works at once. Later edits
 * reach Export only after UpdateOperation runs again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Settings panel for the MOVE step: the file(s) to move, whose name may hold wildcards, and where to.
    /// </summary>
    public class ucopMove : ucOperationControl
    {
        #region Members

        mbOperation Operation;

        #endregion

        #region Designer

        private Label label1;
        private Label label2;
        private TextBox tMove;
        private Button bMove;
        private Label label3;
        private TextBox tDest;
        private Button bDest;

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            tMove = new TextBox();
            bMove = new Button();
            label3 = new Label();
            tDest = new TextBox();
            bDest = new Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(28, 8);
            label1.Name = "label1";
            label1.Text = "Move File(s) (MOVE)";

            label2.AutoSize = true;
            label2.Location = new Point(5, 36);
            label2.Name = "label2";
            label2.Text = "File(s)";

            tMove.Location = new Point(60, 33);
            tMove.Name = "tMove";
            tMove.Size = new Size(193, 21);
            tMove.TabIndex = 10;

            bMove.Image = MonkeyBuild.Properties.Resources.open;
            bMove.Location = new Point(256, 33);
            bMove.Name = "bMove";
            bMove.Size = new Size(23, 21);
            bMove.TabIndex = 11;
            bMove.UseVisualStyleBackColor = true;
            bMove.Click += new EventHandler(bMove_Click);

            label3.AutoSize = true;
            label3.Location = new Point(5, 60);
            label3.Name = "label3";
            label3.Text = "To";

            tDest.Location = new Point(60, 57);
            tDest.Name = "tDest";
            tDest.Size = new Size(193, 21);
            tDest.TabIndex = 12;

            bDest.Image = MonkeyBuild.Properties.Resources.open;
            bDest.Location = new Point(256, 57);
            bDest.Name = "bDest";
            bDest.Size = new Size(23, 21);
            bDest.TabIndex = 13;
            bDest.UseVisualStyleBackColor = true;
            bDest.Click += new EventHandler(bDest_Click);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(tMove);
            Controls.Add(bMove);
            Controls.Add(label3);
            Controls.Add(tDest);
            Controls.Add(bDest);
            Name = "ucopMove";
            Size = new Size(285, 87);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Property Methods

        public string uMove
        {
            get { return tMove.Text; }
            set { tMove.Text = value; }
        }

        public string uDest
        {
            get { return tDest.Text; }
            set { tDest.Text = value; }
        }

        #endregion

        public ucopMove()
        {
            InitializeComponent();
            UpdateOperation();
        }

        public void UpdateOperation()
        {
            // The source fills the first field and the destination the second; the third is left
            // empty.
            Operation = new mbOperation("MOVE", tMove.Text, tDest.Text, "");
        }

        public string Export()
        {
            return Operation.Export();
        }

        private void bMove_Click(object sender, EventArgs e)
        {
            // The source box gets a file picker.
            BrowseFile(tMove);
        }

        private void bDest_Click(object sender, EventArgs e)
        {
            // The destination box gets a folder picker, not a file picker.
            BrowseFolder(tDest);
        }
    }
}
