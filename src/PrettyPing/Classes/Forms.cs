/*
 * Builds a modal prompt window with a label, a text box and a Submit button, blocks until it
 * closes, then returns the typed text, or "Bad Address" when nothing was entered.
 */
using System.Windows.Forms;

namespace PrettyPing.Classes
{
    class Forms
    {
        public static string ShowInput(string text, string Caption)
        {
            Form prompt = new Form() { Width = 450, Height = 200, Text = Caption };
            Label textLabel = new Label() { Left = 50, Top = 20, Text = text };
            TextBox textBox = new TextBox() { Left = 50, Top = 50, Width = 350 };
            Button confirmation = new Button() { Left = 310, Top = 100, Text = "Submit", Width = 80 };
            confirmation.Click += (sender, e) => { prompt.Close(); };
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(textBox);
            prompt.Controls.Add(textLabel);
            prompt.ShowDialog();
            
            // The text box is read after ShowDialog returns, so closing the window by any means
            // still yields whatever was typed.
            return (textBox.Text == "" || textBox.Text == null) ?  "Bad Address" : textBox.Text;
        }
    }
}
