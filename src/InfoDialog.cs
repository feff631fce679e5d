/*
 * Builds a fixed-size, centred dialog entirely in code from a name, a title and body text, with a
 * label filling the space above a bottom OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OracleToMySQL
{
    /*** A small dialog of text with an OK button: DemoLimitation, Contact_us and BuyNow.***/
    public class InfoDialog : Form
    {
        public InfoDialog(string name, string title, string text)
        {
            Label label1 = new Label();
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("Arial", 9.75F);
            label1.Padding = new Padding(12);
            label1.Text = text;
            Button button1 = new Button();
            button1.Dock = DockStyle.Bottom;
            button1.Name = "button1";
            button1.Text = "OK";
            // OK only closes the form, so a subclass that must act on leaving hooks the closing
            // events, as DemoLimitation does with FormClosed.
            button1.Click += delegate { this.Close(); };
            // Making OK the accept button lets Enter close the dialog too.
            this.AcceptButton = button1;
            this.ClientSize = new Size(420, 200);
            this.Controls.Add(label1);
            this.Controls.Add(button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = name;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = title;
        }
    }
}
