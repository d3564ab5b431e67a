/*
 * Edits one MAKE step: a text box for its arguments and a button that opens fHelpMake on that box.
 * Operation is a snapshot of the box's text, built at construction and rebuilt only by
 * UpdateOperation. Export returns that snapshot's export, so callers must call UpdateOperation
 * after the text changes or the old arguments are exported.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    public class ucopMake : ucOperationControl
    {
        #region Members

        mbOperation Operation;

        #endregion

        #region Designer

        private IContainer components;
        private Label label2;
        private TextBox tArgs;
        private Label label1;
        private Button btnHelp;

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
            label2 = new Label();
            tArgs = new TextBox();
            label1 = new Label();
            btnHelp = new Button();
            SuspendLayout();

            label2.AutoSize = true;
            label2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(5, 36);
            label2.Name = "label2";
            label2.Size = new Size(29, 13);
            label2.TabIndex = 102;
            label2.Text = "Args";

            tArgs.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            tArgs.Location = new Point(37, 33);
            tArgs.Name = "tArgs";
            tArgs.Size = new Size(216, 21);
            tArgs.TabIndex = 10;
            tArgs.TextChanged += new EventHandler(tArgs_TextChanged_1);

            label1.AutoSize = true;
            label1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(28, 8);
            label1.Name = "label1";
            label1.Size = new Size(117, 13);
            label1.TabIndex = 100;
            label1.Text = "Compile Scripts (MAKE)";

            btnHelp.Font = new Font("Symbol", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 2);
            btnHelp.Image = MonkeyBuild.Properties.Resources.TerrainEdit_Browse;
            btnHelp.Location = new Point(256, 33);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(23, 21);
            btnHelp.TabIndex = 11;
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += new EventHandler(btnHelp_Click);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnHelp);
            Controls.Add(label2);
            Controls.Add(tArgs);
            Controls.Add(label1);
            Name = "ucopMake";
            Size = new Size(285, 63);
            Load += new EventHandler(ucopMake_Load);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(tArgs, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(btnHelp, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Property Methods

        public string uArgs
        {
            get { return tArgs.Text; }
            // Sets the box only; Operation keeps the old arguments until UpdateOperation runs.
            set { tArgs.Text = value; }
        }

        #endregion

        #region Global Form Methods

        public ucopMake()
        {
            InitializeComponent();

            // Built right after InitializeComponent, when the box still holds empty text.
            Operation = new mbOperation("MAKE", tArgs.Text, "", "");
        }

        public void UpdateOperation()
        {
            Operation = new mbOperation("MAKE", tArgs.Text, "", "");
        }

        #endregion

        #region Form Controls

        private void ucopMake_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region Globals

        public string Export()
        {
            return Operation.Export();
        }

        #endregion

        private void tArgs_TextChanged(object sender, EventArgs e)
        {

        }

        private void tArgs_TextChanged_1(object sender, EventArgs e)
        {

        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help form gets the text box itself; it is disposed here because a form shown
            // with ShowDialog is not disposed when it closes.
            fHelpMake frmHelpMake = new fHelpMake(tArgs);
            frmHelpMake.ShowDialog();
            frmHelpMake.Dispose();
        }
        
        
    }
}
