/*
 * Builds in code a fixed dialog with three captioned text boxes, for a name, a pattern and a
 * replacement, and OK and Cancel buttons whose DialogResult ends a modal ShowDialog. The caller
 * sets the three properties before showing it and reads them back after an OK result. The
 * properties read and write the boxes' text directly, so they hold whatever was typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renamerator
{
    /// <summary>
    /// The dialog that names the current pattern and replacement before they are saved; both may
    /// be edited here too.
    /// </summary>
    public class saveForm : Form
    {
        /// <summary>
        /// These are field initializers, so the boxes exist before the constructor's AddField calls
        /// place them.
        /// </summary>
        private TextBox textName = new TextBox();
        private TextBox textMatch = new TextBox();
        private TextBox textReplace = new TextBox();

        public saveForm()
        {
            // Each caption's ampersand gives an Alt access key that moves focus to the box added
            // right after its label. The rows sit 28 pixels apart.
            AddField("&Name:", textName, 12);
            AddField("&Match:", textMatch, 40);
            AddField("&Replace:", textReplace, 68);

            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(176, 100);

            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(257, 100);

            this.Text = "Save Expression";
            this.ClientSize = new Size(344, 135);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonCancel);
        }

        private void AddField(string caption, TextBox textBox, int top)
        {
            Label label = new Label();
            label.Text = caption;
            // The label sits 3 pixels lower than its box so that its text lines up with the box's
            // text.
            label.Location = new Point(12, top + 3);
            label.Size = new Size(60, 20);
            textBox.Location = new Point(75, top);
            textBox.Size = new Size(257, 20);
            this.Controls.Add(label);
            this.Controls.Add(textBox);
        }

        public string ExpressionName
        {
            get { return textName.Text; }
            set { textName.Text = value; }
        }

        public string Match
        {
            get { return textMatch.Text; }
            set { textMatch.Text = value; }
        }

        public string Replace
        {
            get { return textReplace.Text; }
            set { textReplace.Text = value; }
        }
    }
}
