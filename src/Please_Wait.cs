/*
 * Shows a small "Please wait..." box with no control box, so the user cannot close it, and polls a
 * shared flag every 100 ms to know when to close. Whoever sets
 * connection_check.plz_wait_properties to 1 ends the wait.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OracleToMySQL
{
    /*** Shown while a connection or a listing runs on its own thread; closes itself once connection_check.plz_wait_properties is 1.***/
    public class Please_Wait : Form
    {
        private Timer timer1;

        public Please_Wait()
        {
            Label label1 = new Label();
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label1.Text = "Please wait...";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            timer1 = new Timer();
            timer1.Interval = 100;
            timer1.Tick += new EventHandler(timer1_Tick);
            this.ClientSize = new Size(240, 80);
            this.Controls.Add(label1);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Please_Wait";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Message";
            // The timer starts only once the form loads, and a flag already set to 1 stays set, so
            // it is still seen on the first tick.
            this.Load += delegate { timer1.Start(); };
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (connection_check.plz_wait_properties == 1)
            {
                // Resetting to 0 before closing keeps the next Please_Wait from closing at once on
                // a leftover 1.
                connection_check.plz_wait_properties = 0;
                timer1.Stop();
                this.Close();
            }
        }
    }
}
