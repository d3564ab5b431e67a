/*
 * Holds a WAIT step's pause length and wraps it in an mbOperation as text. The constructor builds
 * the controls before the operation, so Export works at once. Later changes reach it only after
 * UpdateOperation runs again.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Settings panel for the WAIT step: how many milliseconds to pause.
    /// </summary>
    public class ucopWait : ucOperationControl
    {
        #region Members

        mbOperation Operation;

        #endregion

        #region Designer

        private Label label1;
        private Label label2;
        private NumericUpDown nSeconds;

        /// <summary>
        /// The spinner steps by 100 and tops out at 3,600,000 milliseconds, one hour.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            nSeconds = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)nSeconds).BeginInit();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(28, 8);
            label1.Name = "label1";
            label1.Text = "Wait (WAIT)";

            label2.AutoSize = true;
            label2.Location = new Point(5, 36);
            label2.Name = "label2";
            label2.Text = "Milliseconds";

            nSeconds.Increment = 100;
            nSeconds.Location = new Point(75, 33);
            nSeconds.Maximum = 3600000;
            nSeconds.Name = "nSeconds";
            nSeconds.Size = new Size(100, 21);
            nSeconds.TabIndex = 10;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(nSeconds);
            Name = "ucopWait";
            Size = new Size(285, 63);
            ((System.ComponentModel.ISupportInitialize)nSeconds).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Property Methods

        public decimal uSeconds
        {
            get { return nSeconds.Value; }
            // NumericUpDown throws for a value outside its minimum and maximum.
            set { nSeconds.Value = value; }
        }

        #endregion

        public ucopWait()
        {
            InitializeComponent();
            UpdateOperation();
        }

        public void UpdateOperation()
        {
            // The decimal value is turned into text, so 3000 gives a first field of "3000".
            Operation = new mbOperation("WAIT", nSeconds.Value.ToString(), "", "");
        }

        public string Export()
        {
            return Operation.Export();
        }
    }
}
