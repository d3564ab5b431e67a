/*
 * Settings panel for a CONFORM step, built on the shared command panel with its enabled box and
 * remove button. The new and old package paths are read and set through uNew and uOld. Each browse
 * button fills its box from a file dialog. UpdateOperation copies the boxes into an mbOperation,
 * which Export turns into a record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Settings panel for the CONFORM step: the new package and the old one it must conform to.
    /// </summary>
    public class ucopConform : ucOperationControl
    {
        #region Members

        mbOperation Operation;

        #endregion

        #region Designer

        private Label label1;
        private Label label2;
        private TextBox tNew;
        private Button bNew;
        private Label label3;
        private TextBox tOld;
        private Button bOld;

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            tNew = new TextBox();
            bNew = new Button();
            label3 = new Label();
            tOld = new TextBox();
            bOld = new Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(28, 8);
            label1.Name = "label1";
            label1.Text = "Conform Packages (CONFORM)";

            label2.AutoSize = true;
            label2.Location = new Point(5, 36);
            label2.Name = "label2";
            label2.Text = "New";

            tNew.Location = new Point(60, 33);
            tNew.Name = "tNew";
            tNew.Size = new Size(193, 21);
            tNew.TabIndex = 10;

            bNew.Image = MonkeyBuild.Properties.Resources.open;
            bNew.Location = new Point(256, 33);
            bNew.Name = "bNew";
            bNew.Size = new Size(23, 21);
            bNew.TabIndex = 11;
            bNew.UseVisualStyleBackColor = true;
            bNew.Click += new EventHandler(bNew_Click);

            label3.AutoSize = true;
            label3.Location = new Point(5, 60);
            label3.Name = "label3";
            label3.Text = "Old";

            tOld.Location = new Point(60, 57);
            tOld.Name = "tOld";
            tOld.Size = new Size(193, 21);
            tOld.TabIndex = 12;

            bOld.Image = MonkeyBuild.Properties.Resources.open;
            bOld.Location = new Point(256, 57);
            bOld.Name = "bOld";
            bOld.Size = new Size(23, 21);
            bOld.TabIndex = 13;
            bOld.UseVisualStyleBackColor = true;
            bOld.Click += new EventHandler(bOld_Click);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(tNew);
            Controls.Add(bNew);
            Controls.Add(label3);
            Controls.Add(tOld);
            Controls.Add(bOld);
            Name = "ucopConform";
            Size = new Size(285, 87);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Property Methods

        public string uNew
        {
            get { return tNew.Text; }
            set { tNew.Text = value; }
        }

        public string uOld
        {
            get { return tOld.Text; }
            set { tOld.Text = value; }
        }

        #endregion

        public ucopConform()
        {
            InitializeComponent();
            UpdateOperation();
        }

        /// <summary>
        /// Export gives the values as they stood at the last call, so call this after the boxes
        /// change; the constructor's call records two empty paths.
        /// </summary>
        public void UpdateOperation()
        {
            Operation = new mbOperation("CONFORM", tNew.Text, tOld.Text, "");
        }

        public string Export()
        {
            // New "A.u" and old "B.u" give the four lines CONFORM, A.u, B.u and an empty one.
            return Operation.Export();
        }

        private void bNew_Click(object sender, EventArgs e)
        {
            BrowseFile(tNew);
        }

        private void bOld_Click(object sender, EventArgs e)
        {
            BrowseFile(tOld);
        }
    }
}
