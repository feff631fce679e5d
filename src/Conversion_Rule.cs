/*
 * Lets the user pick a conversion rule and hands the choice to Manual_Process by writing marker
 * text into two of its labels before showing it modally. Closing this window asks for
 * confirmation: yes shows DemoLimitation, whose own close ends the program, and no cancels the
 * close.
 */
using System;
using System.Windows.Forms;

namespace OracleToMySQL
{
    /*** The step between login and tables: the rule that Convert_Database dispatches on.***/
    public partial class Conversion_Rule : Form
    {
        public Conversion_Rule()
        {
            InitializeComponent();
        }

        private void btnnext_Click(object sender, EventArgs e)
        {
            Manual_Process mp = new Manual_Process();
            // At most one marker is set, and with neither radio button checked both labels keep
            // their existing text.
            if (rbDefinitionOnly.Checked)
            {
                mp.label7.Text = "true2";
            }
            else if (rbSkipIndex.Checked)
            {
                mp.label8.Text = "true3";
            }
            this.Hide();
            mp.ShowDialog();
        }

        private void Conversion_Rule_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult dr = MessageBox.Show("Do you want to exit from ELTETIX Database Converter - Oracle to MySQL(Demo)?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question); //exit dialog box
            if (dr == DialogResult.Yes)
            {
                DemoLimitation DemoLimitation = new DemoLimitation();
                DemoLimitation.ShowDialog();
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
}
