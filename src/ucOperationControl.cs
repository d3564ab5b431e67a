using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Base of every command's settings panel: the enabled box at the top left and a button that
    /// takes the command out of the panel it sits in.
    /// </summary>
    public class ucOperationControl : UserControl
    {
        #region Members

        /// <summary>
        /// The panel holding this command; set by whoever adds it.
        /// </summary>
        public FlowLayoutPanel Owner;

        #endregion

        #region Designer

        private CheckBox chkEnabled;
        private Button btnRemove;

        private void InitializeComponent()
        {
            chkEnabled = new CheckBox();
            btnRemove = new Button();
            SuspendLayout();

            chkEnabled.AutoSize = true;
            chkEnabled.Checked = true;
            chkEnabled.Location = new Point(8, 8);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(15, 14);
            chkEnabled.TabIndex = 0;
            chkEnabled.UseVisualStyleBackColor = true;

            btnRemove.Location = new Point(257, 3);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(22, 22);
            btnRemove.TabIndex = 1;
            btnRemove.Text = "X";
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += new EventHandler(btnRemove_Click);

            BorderStyle = BorderStyle.FixedSingle;
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Controls.Add(chkEnabled);
            Controls.Add(btnRemove);
            Name = "ucOperationControl";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Property Methods

        /// <summary>
        /// Whether the command runs; saved as the record's last line.
        /// </summary>
        public bool uCheck
        {
            get { return chkEnabled.Checked; }
            set { chkEnabled.Checked = value; }
        }

        #endregion

        public ucOperationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick a file for a path box.
        /// </summary>
        protected static void BrowseFile(TextBox box)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = box.Text;
            if (ofd.ShowDialog() == DialogResult.OK) box.Text = ofd.FileName;
        }

        /// <summary>
        /// Lets the user pick a folder for a path box.
        /// </summary>
        protected static void BrowseFolder(TextBox box)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = box.Text;
            if (fbd.ShowDialog() == DialogResult.OK) box.Text = fbd.SelectedPath;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            Owner.Controls.Remove(this);
            Dispose();
        }
    }
}
