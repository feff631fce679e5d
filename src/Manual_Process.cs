using System;
using System.Windows.Forms;
using System.Threading;
using System.Data.OleDb;
using System.Data.Odbc;
using MySql.Data.MySqlClient;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Net.NetworkInformation;
using Oracle.DataAccess.Client;

using System.Security.Principal;



namespace OracleToMySQL
{
    public partial class Manual_Process : Form
    {
        private void Btn_Exit_Click(object sender, EventArgs e)
        {
            exit();

        }
            public void exit()
            {
                DialogResult dr = MessageBox.Show("Do you want to exit from ELTETIX Database Converter - Oracle to MySQL?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question); //exit dialog box
                if (dr == DialogResult.Yes)
                {
                    DemoLimitation DemoLimitation = new DemoLimitation();
                    DemoLimitation.ShowDialog();
                }
            }

        private void Back_btn_Click(object sender, EventArgs e)
            {
                try
                {
                    OracleConnection.ClearAllPools();
                    MySqlConnection.ClearAllPools();
                }
                catch
                {
                }
                if (connection_check.Oracle_Schema_name_details != "XDB")
                {
                    MemoryManagement.FlushMemory();
                }
                connection_check.message_value = 0;

                Conversion_Rule con = new Conversion_Rule();

                connection_check.st_properties = 0;//for properties in conversion rule


                this.Hide();
                con.ShowDialog();
            }






           /*** Event occurs; when the dest database name is changed.***/
        private void destdb_name_TextChanged(object sender, EventArgs e)
        {
            destdb_name.Text = destdb_name.Text.ToLower();
        }



        /*** Event occurs; for checked all table names.*/
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                int count = chktb.Items.Count;
                for (int i = 0; i < count; i++)
                {

                    chktb.SetItemChecked(i, true);
                }
            }
            catch
            {

            }
        }



        /*** Event occurs; for Unchecked  all table names.*/
        private void button2_Click(object sender, EventArgs e)
        {

            try
            {
                int count = chktb.Items.Count;
                for (int i = 0; i < count; i++)
                {

                    chktb.SetItemChecked(i, false);
                }

                
            }
            catch
            {
            }
        }


        /*** For verify  some logical errors in selected tables.***/
        private void button4_Click(object sender, EventArgs e)
        {
            values_verify = 1;
            Application.DoEvents();
            fn_no = 1;
        }



        /*** Stop the  conversion process when the stop button is pressed***/
        public void stop_Process()
        {
            
            DialogResult dialogResult = MessageBox.Show("Do you want to stop conversion?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);//stop dialog box
            if (dialogResult == DialogResult.No)
            {
                return;
            }

            value_verify_stop = 1;
            fn_no = 1;
            stop = 1;//For stop the GENERATE SQL process.
            Application.DoEvents();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            stop_Process();
        }



        /*** Help and support. ***/
        public void contact_us()
        {


            try
            {
                Contact_us frm1 = new Contact_us();
                bool a_q = false;
                if (Application.OpenForms["Contact_us"] != null)
                {
                    if (Application.OpenForms["Contact_us"].Text == "Help and Support")
                        a_q = true;
                    if (a_q)
                    {
                    }
                }
                else
                {
                    a_q = true;
                    frm1.ShowDialog();
                }
            }
            catch
            {
            }

        }
        private void Contact_Click(object sender, EventArgs e)
        {

            try
            {
                Thread t1 = new Thread(contact_us);
                t1.Start();
            }
            catch
            {
            }

        }


        private void Manual_Process_FormClosing(object sender, FormClosingEventArgs e)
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

       
        
        private void btnhelp_Click(object sender, EventArgs e)
        {

            try
            {

                System.Diagnostics.Process.Start(Application.StartupPath + "\\help-manual.chm");
            }
            catch
            {
            }

        }

        private void Manual_Process_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt == true) 
            {
                e.Handled = true;
            }
        }

        private void Manual_Process_Shown(object sender, EventArgs e)
        {
            Thread thread = new Thread((ThreadStart)show_tables);
            CheckForIllegalCrossThreadCalls = false;
            thread.Start();
            response_wait();
        }
        private void Manual_Process_Load(object sender, EventArgs e)
        {
            
            
           
        }



        public void Buy_Now()
        {
            try
            {
                bool a_q = false;
                BuyNow frm1 = new BuyNow();
                if (Application.OpenForms["BuyNow"] != null)
                {
                    if (Application.OpenForms["BuyNow"].Text == "Order Online")
                        a_q = true;
                    if (a_q)
                    {
                    }
                }
                else
                {
                    a_q = true;
                    frm1.ShowDialog();
                }
            }
            catch
            {
            }
        }
        private void button3_Click(object sender, EventArgs e)
        {

            try
            {
                Thread t1 = new Thread(Buy_Now);
                t1.Start();
            }
            catch
            {
            }

        }



    }



}
