/*
 * Builds the About dialog in code: a label with the running assembly's name and version, and an OK
 * button that closes the window. The form has a fixed size and opens centred on its parent.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace About_Box
{
    /// <summary>
    /// The About window: the program's name and version, taken from its assembly.
    /// </summary>
    public class FormAbout : Form
    {
        public FormAbout()
        {
            AssemblyName program = Assembly.GetExecutingAssembly().GetName();

            Label labelProgram = new Label();
            // The \r\n puts the version on a second line, which the 40-pixel-high label leaves
            // room for.
            labelProgram.Text = program.Name + "\r\nVersion " + program.Version;
            labelProgram.Location = new Point(12, 12);
            labelProgram.Size = new Size(220, 40);

            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Location = new Point(157, 60);
            buttonOK.Click += delegate { Close(); };

            this.Text = "About " + program.Name;
            this.ClientSize = new Size(244, 95);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // AcceptButton makes Enter press OK as well; no CancelButton is set, so Escape does
            // not close the form.
            this.AcceptButton = buttonOK;
            this.Controls.Add(labelProgram);
            this.Controls.Add(buttonOK);
        }
    }
}
