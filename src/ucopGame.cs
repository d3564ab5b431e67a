/*
 * Holds the argument text for a GAME step and wraps it in an mbOperation. The constructor builds
 * the controls before the operation, so Export works at once. Later edits to the box reach Export
 * only after UpdateOperation runs again.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Settings panel for the GAME step: the arguments the game client starts with.
    /// </summary>
    public class ucopGame : ucOperationControl
    {
        #region Members

        /// <summary>
        /// Replaced as a whole on every UpdateOperation call, and read by Export.
        /// </summary>
        mbOperation Operation;

        #endregion

        #region Designer

        private Label label1;
        private Label label2;
        private TextBox tArgs;

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            tArgs = new TextBox();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(28, 8);
            label1.Name = "label1";
            label1.Text = "Run Game (GAME)";

            label2.AutoSize = true;
            label2.Location = new Point(5, 36);
            label2.Name = "label2";
            label2.Text = "Args";

            tArgs.Location = new Point(60, 33);
            tArgs.Name = "tArgs";
            tArgs.Size = new Size(219, 21);
            tArgs.TabIndex = 10;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(tArgs);
            Name = "ucopGame";
            Size = new Size(285, 63);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Property Methods

        public string uArgs
        {
            get { return tArgs.Text; }
            set { tArgs.Text = value; }
        }

        #endregion

        public ucopGame()
        {
            InitializeComponent();
            UpdateOperation();
        }

        public void UpdateOperation()
        {
            // Only the first field carries data; the second and third are empty, so "-windowed"
            // becomes ("GAME", "-windowed", "", "").
            Operation = new mbOperation("GAME", tArgs.Text, "", "");
        }

        public string Export()
        {
            return Operation.Export();
        }
    }
}
