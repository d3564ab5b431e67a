/*
 * Settings panel for a COOK step: a platform, a package list and extra switches, each read and set
 * through a property. UpdateOperation copies the three into an mbOperation, and Export turns that
 * into a record.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Settings panel for the COOK step: the target platform, the packages and extra switches.
    /// </summary>
    public class ucopCook : ucOperationControl
    {
        #region Members

        mbOperation Operation;

        #endregion

        #region Designer

        private Label label1;
        private Label label2;
        /// <summary>
        /// An editable combo box, so a platform other than PC, Xenon or PS3 can be typed.
        /// </summary>
        private ComboBox cPlatform;
        private Label label3;
        private TextBox tPackages;
        private Label label4;
        private TextBox tSwitches;

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            cPlatform = new ComboBox();
            label3 = new Label();
            tPackages = new TextBox();
            label4 = new Label();
            tSwitches = new TextBox();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(28, 8);
            label1.Name = "label1";
            label1.Text = "Cook Packages (COOK)";

            label2.AutoSize = true;
            label2.Location = new Point(5, 36);
            label2.Name = "label2";
            label2.Text = "Platform";

            cPlatform.Location = new Point(60, 33);
            cPlatform.Name = "cPlatform";
            cPlatform.Size = new Size(219, 21);
            cPlatform.TabIndex = 10;
            cPlatform.Items.AddRange(new object[] { "PC", "Xenon", "PS3" });
            cPlatform.Text = "PC";

            label3.AutoSize = true;
            label3.Location = new Point(5, 60);
            label3.Name = "label3";
            label3.Text = "Packages";

            tPackages.Location = new Point(60, 57);
            tPackages.Name = "tPackages";
            tPackages.Size = new Size(219, 21);
            tPackages.TabIndex = 12;

            label4.AutoSize = true;
            label4.Location = new Point(5, 84);
            label4.Name = "label4";
            label4.Text = "Switches";

            tSwitches.Location = new Point(60, 81);
            tSwitches.Name = "tSwitches";
            tSwitches.Size = new Size(219, 21);
            tSwitches.TabIndex = 14;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(cPlatform);
            Controls.Add(label3);
            Controls.Add(tPackages);
            Controls.Add(label4);
            Controls.Add(tSwitches);
            Name = "ucopCook";
            Size = new Size(285, 111);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Property Methods

        public string uPlatform
        {
            get { return cPlatform.Text; }
            set { cPlatform.Text = value; }
        }

        public string uPackages
        {
            get { return tPackages.Text; }
            set { tPackages.Text = value; }
        }

        public string uSwitches
        {
            get { return tSwitches.Text; }
            set { tSwitches.Text = value; }
        }

        #endregion

        public ucopCook()
        {
            InitializeComponent();
            // The record made here holds platform "PC" and empty packages and switches until
            // UpdateOperation runs again.
            UpdateOperation();
        }

        /// <summary>
        /// When run, the step becomes cookpackages -platform= followed by the platform, packages
        /// and switches, joined by spaces; for example, platform PC, packages Core and no switches
        /// give "cookpackages -platform=PC Core ".
        /// </summary>
        public void UpdateOperation()
        {
            Operation = new mbOperation("COOK", cPlatform.Text, tPackages.Text, tSwitches.Text);
        }

        public string Export()
        {
            return Operation.Export();
        }
    }
}
