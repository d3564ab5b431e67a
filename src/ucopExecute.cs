/*
 * Settings panel for an EXECUTE step: a program path, its arguments and a wait box. These are read
 * and set through uProg, uArgs and uExit, and the browse button fills the program path from a file
 * dialog. UpdateOperation copies the three into an mbOperation, and Export turns that into a
 * record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Settings panel for the EXECUTE step: a program, its arguments and whether to wait for it to finish.
    /// </summary>
    public class ucopExecute : ucOperationControl
    {
        #region Members

        mbOperation Operation;

        #endregion

        #region Designer

        private Label label1;
        private Label label2;
        private TextBox tProg;
        private Button bProg;
        private Label label3;
        private TextBox tArgs;
        private CheckBox cExit;

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            tProg = new TextBox();
            bProg = new Button();
            label3 = new Label();
            tArgs = new TextBox();
            cExit = new CheckBox();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(28, 8);
            label1.Name = "label1";
            label1.Text = "Execute Program (EXECUTE)";

            label2.AutoSize = true;
            label2.Location = new Point(5, 36);
            label2.Name = "label2";
            label2.Text = "Program";

            tProg.Location = new Point(60, 33);
            tProg.Name = "tProg";
            tProg.Size = new Size(193, 21);
            tProg.TabIndex = 10;

            bProg.Image = MonkeyBuild.Properties.Resources.open;
            bProg.Location = new Point(256, 33);
            bProg.Name = "bProg";
            bProg.Size = new Size(23, 21);
            bProg.TabIndex = 11;
            bProg.UseVisualStyleBackColor = true;
            bProg.Click += new EventHandler(bProg_Click);

            label3.AutoSize = true;
            label3.Location = new Point(5, 60);
            label3.Name = "label3";
            label3.Text = "Args";

            tArgs.Location = new Point(60, 57);
            tArgs.Name = "tArgs";
            tArgs.Size = new Size(219, 21);
            tArgs.TabIndex = 12;

            cExit.AutoSize = true;
            cExit.Location = new Point(60, 83);
            cExit.Name = "cExit";
            cExit.TabIndex = 14;
            cExit.Text = "Wait for it to finish";
            cExit.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(tProg);
            Controls.Add(bProg);
            Controls.Add(label3);
            Controls.Add(tArgs);
            Controls.Add(cExit);
            Name = "ucopExecute";
            Size = new Size(285, 111);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Property Methods

        public string uProg
        {
            get { return tProg.Text; }
            set { tProg.Text = value; }
        }

        public string uArgs
        {
            get { return tArgs.Text; }
            set { tArgs.Text = value; }
        }

        /// <summary>
        /// "Yes" to wait for the program to finish, else "No".
        /// </summary>
        public string uExit
        {
            // The box is stored as text so it fits the record's third value line.
            get { return cExit.Checked ? "Yes" : "No"; }
            // Only exactly "Yes" ticks the box; any other text, "yes" included, leaves it
            // unticked.
            set { cExit.Checked = value == "Yes"; }
        }

        #endregion

        public ucopExecute()
        {
            InitializeComponent();
            UpdateOperation();
        }

        public void UpdateOperation()
        {
            // When run, the program starts without the shell, and the step waits for it to exit
            // only when this third value is "Yes".
            Operation = new mbOperation("EXECUTE", tProg.Text, tArgs.Text, uExit);
        }

        public string Export()
        {
            return Operation.Export();
        }

        private void bProg_Click(object sender, EventArgs e)
        {
            BrowseFile(tProg);
        }
    }
}
