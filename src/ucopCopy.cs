/*
 * Settings panel for a COPY step: a source path and a destination, each read and set through a
 * property and each with a browse button. UpdateOperation copies both into an mbOperation. Export
 * turns that into a record, so it reflects the boxes only as of the last update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Settings panel for the COPY step: the file(s) to copy, whose name may hold wildcards, and where to.
    /// </summary>
    public class ucopCopy : ucOperationControl
    {
        #region Members

        mbOperation Operation;

        #endregion

        #region Designer

        private Label label1;
        private Label label2;
        private TextBox tCopy;
        private Button bCopy;
        private Label label3;
        private TextBox tDest;
        private Button bDest;

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            tCopy = new TextBox();
            bCopy = new Button();
            label3 = new Label();
            tDest = new TextBox();
            bDest = new Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(28, 8);
            label1.Name = "label1";
            label1.Text = "Copy File(s) (COPY)";

            label2.AutoSize = true;
            label2.Location = new Point(5, 36);
            label2.Name = "label2";
            label2.Text = "File(s)";

            tCopy.Location = new Point(60, 33);
            tCopy.Name = "tCopy";
            tCopy.Size = new Size(193, 21);
            tCopy.TabIndex = 10;

            bCopy.Image = MonkeyBuild.Properties.Resources.open;
            bCopy.Location = new Point(256, 33);
            bCopy.Name = "bCopy";
            bCopy.Size = new Size(23, 21);
            bCopy.TabIndex = 11;
            bCopy.UseVisualStyleBackColor = true;
            bCopy.Click += new EventHandler(bCopy_Click);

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
            Controls.Add(tCopy);
            Controls.Add(bCopy);
            Controls.Add(label3);
            Controls.Add(tDest);
            Controls.Add(bDest);
            Name = "ucopCopy";
            Size = new Size(285, 87);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Property Methods

        public string uCopy
        {
            get { return tCopy.Text; }
            set { tCopy.Text = value; }
        }

        public string uDest
        {
            get { return tDest.Text; }
            set { tDest.Text = value; }
        }

        #endregion

        public ucopCopy()
        {
            InitializeComponent();
            UpdateOperation();
        }

        public void UpdateOperation()
        {
            // When run, the source's file name part may hold * and ? wildcards, and every matching
            // file is copied over any existing target.
            Operation = new mbOperation("COPY", tCopy.Text, tDest.Text, "");
        }

        public string Export()
        {
            return Operation.Export();
        }

        private void bCopy_Click(object sender, EventArgs e)
        {
            BrowseFile(tCopy);
        }

        private void bDest_Click(object sender, EventArgs e)
        {
            // The destination is picked as a folder. If it names an existing folder, each file
            // lands there under its own name; otherwise the text is used as the target file path.
            BrowseFolder(tDest);
        }
    }
}
