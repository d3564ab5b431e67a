/*
 * Shows a ticked list of script compile switches for a caller's arguments box and edits that box
 * in place before closing. The constructor ticks each switch already in the box as a
 * space-separated word. OK takes every listed switch out of the box, leaves the other words, then
 * appends the ticked ones in the list's order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MonkeyBuild
{
    /// <summary>
    /// Lists the script compiler's make switches and writes the ticked ones into the arguments box
    /// it was handed.
    /// </summary>
    public class fHelpMake : Form
    {
        #region Designer

        private Label label1;
        private CheckedListBox lSwitches;
        private Button bOK;

        private void InitializeComponent()
        {
            label1 = new Label();
            lSwitches = new CheckedListBox();
            bOK = new Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(9, 9);
            label1.Name = "label1";
            label1.Text = "Tick the switches to compile scripts with.";

            lSwitches.CheckOnClick = true;
            lSwitches.Items.AddRange(new object[] {
            "-full - Recompile every script package",
            "-debug - Compile with debug information",
            "-final_release - Compile for a final release",
            "-intermediate - Keep the intermediate files",
            "-stripsource - Strip the source text from packages",
            "-unattended - Answer no prompts",
            "-silent - Write no log output"});
            lSwitches.Location = new Point(12, 28);
            lSwitches.Name = "lSwitches";
            lSwitches.Size = new Size(320, 116);
            lSwitches.TabIndex = 0;

            bOK.Location = new Point(260, 152);
            bOK.Name = "bOK";
            bOK.Size = new Size(72, 24);
            bOK.TabIndex = 1;
            bOK.Text = "OK";
            bOK.UseVisualStyleBackColor = true;
            bOK.Click += new EventHandler(bOK_Click);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(344, 186);
            Controls.Add(label1);
            Controls.Add(lSwitches);
            Controls.Add(bOK);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "fHelpMake";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Compile Scripts Switches";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// The caller's box; OK writes straight back into it, so the caller reads no result from
        /// the dialog.
        /// </summary>
        TextBox Args;

        public fHelpMake(TextBox args)
        {
            InitializeComponent();
            Args = args;

            // Switches already in the box start ticked.
            for (int i = 0; i < lSwitches.Items.Count; i++)
                if (Array.IndexOf(Args.Text.Split(' '), Switch(i)) > -1) lSwitches.SetItemChecked(i, true);
        }

        /// <summary>
        /// The switch itself, the first word of a list entry.
        /// </summary>
        string Switch(int i)
        {
            // Takes the text before the first space, so "-full - Recompile every script package"
            // gives "-full".
            return lSwitches.Items[i].ToString().Split(' ')[0];
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Other arguments stay; the listed switches are those ticked, in the list's order.
            string args = " " + Args.Text + " ";
            // Padding both ends with a space lets a switch at the very start or end of the box fit
            // the space-bounded pattern.
            for (int i = 0; i < lSwitches.Items.Count; i++)
                args = Funcs.Replace(args, " " + Switch(i) + " ", " ");
            for (int i = 0; i < lSwitches.Items.Count; i++)
                if (lSwitches.GetItemChecked(i)) args += Switch(i) + " ";

            // Trim drops the padding and the trailing space left by the last appended switch.
            Args.Text = args.Trim();
            Close();
        }
    }
}
