/*
 * Shows a modal one-line prompt made of a label, a TextBox and OK/Cancel buttons. The buttons are
 * set as AcceptButton and CancelButton, so Enter and Escape also close the form with the matching
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneLinConfig
{
    /// <summary>
    /// Asks the user for one line of text, at most maxLength characters; UserInput holds it after
    /// OK. hideInput masks what is typed.
    /// </summary>
    public class InputForm : Form
    {
        private readonly TextBox textBox_Input = new TextBox();

        /// <summary>
        /// This is read live from the box, so it also returns the typed text after Cancel; callers
        /// tell the two cases apart by the DialogResult.
        /// </summary>
        public string UserInput => textBox_Input.Text;

        public InputForm(string prompt, int maxLength, bool hideInput)
        {
            Text = DorneLinConfigForm.AppName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(280, 100);

            var label_Prompt = new Label() { Text = prompt, Location = new Point(12, 12), AutoSize = true };
            textBox_Input.Location = new Point(12, 34);
            textBox_Input.Width = 256;
            textBox_Input.MaxLength = maxLength;
            textBox_Input.UseSystemPasswordChar = hideInput;
            var button_OK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(112, 66) };
            var button_Cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(193, 66) };

            Controls.AddRange(new Control[] { label_Prompt, textBox_Input, button_OK, button_Cancel });
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
        }
    }
}
