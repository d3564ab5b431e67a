/*
 * Settings panel for a DELETE step with one path box, read and set through uDelete and filled by a
 * file dialog. UpdateOperation copies the path into an mbOperation, leaving the other two values
 * empty. Export writes the record from that copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Settings panel for the DELETE step: the file(s) to delete; the name may hold wildcards.
    /// </summary>
    public class ucopDelete : ucOperationControl
    {
        #region Members

        mbOperation Operation;

        #endregion

        #region Designer

        private Label label1;
        private Label label2;
        private TextBox tDelete;
        private Button bDelete;

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            tDelete = new TextBox();
            bDelete = new Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(28, 8);
            label1.Name = "label1";
            label1.Text = "Delete File(s) (DELETE)";

            label2.AutoSize = true;
            label2.Location = new Point(5, 36);
            label2.Name = "label2";
            label2.Text = "File(s)";

            tDelete.Location = new Point(60, 33);
            tDelete.Name = "tDelete";
            tDelete.Size = new Size(193, 21);
            tDelete.TabIndex = 10;

            bDelete.Image = MonkeyBuild.Properties.Resources.open;
            bDelete.Location = new Point(256, 33);
            bDelete.Name = "bDelete";
            bDelete.Size = new Size(23, 21);
            bDelete.TabIndex = 11;
            bDelete.UseVisualStyleBackColor = true;
            bDelete.Click += new EventHandler(bDelete_Click);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(tDelete);
            Controls.Add(bDelete);
            Name = "ucopDelete";
            Size = new Size(285, 63);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Property Methods

        public string uDelete
        {
            get { return tDelete.Text; }
            set { tDelete.Text = value; }
        }

        #endregion

        public ucopDelete()
        {
            InitializeComponent();
            UpdateOperation();
        }

        public void UpdateOperation()
        {
            // For example, "C:\Logs\*.log" deletes each file matching *.log in C:\Logs\. The step
            // reports failure when nothing matches.
            Operation = new mbOperation("DELETE", tDelete.Text, "", "");
        }

        public string Export()
        {
            return Operation.Export();
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            BrowseFile(tDelete);
        }
    }
}
