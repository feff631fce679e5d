/*
 * Drives the manual Oracle-to-MySQL conversion screen, with most of its state shared through
 * static fields on connection_check. When the form is shown, a worker thread reads the schema's
 * table and view names from Oracle while a modal Please_Wait dialog blocks the UI. Any error the
 * worker hits is stored and shown after that dialog closes. The user then checks tables and names
 * a destination database, which the convert button creates on MySQL before calling
 * Convert_Database. The other buttons set stop and verify flags, return to Conversion_Rule, or
 * open help, contact and order forms.
 */
using System;
using System.Collections;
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
        /// <summary>
        /// Of these fields, values_verify, fn_no, value_verify_stop and stop are the ones set in
        /// this form, each to 1, by button4_Click and stop_Process.
        /// </summary>
        int values_verify, fn_no, value_verify_stop, stop, Convert_DB_Counter, count_rows, values_tb, Skip_Cons_counter, Defination_counter;
        string Receiver_lost_connection, Conversion_errors;

        public Manual_Process()
        {
            InitializeComponent();
        }

        private void Btn_Exit_Click(object sender, EventArgs e)
        {
            exit();

        }
            public void exit()
            {
                // Only a Yes answer does anything, and it shows the DemoLimitation form modally;
                // this method does not close the current form.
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
                    // Pool clearing is best effort, so any exception from either provider is
                    // swallowed and navigation still goes ahead.
                    OracleConnection.ClearAllPools();
                    MySqlConnection.ClearAllPools();
                }
                catch
                {
                }
                // Memory is flushed for every schema except the one named "XDB".
                if (connection_check.Oracle_Schema_name_details != "XDB")
                {
                    MemoryManagement.FlushMemory();
                }
                // Resets the shared flags to 0 before Conversion_Rule opens.
                connection_check.message_value = 0;

                Conversion_Rule con = new Conversion_Rule();

                connection_check.st_properties = 0;//for properties in conversion rule


                // The form is hidden, not closed, so ShowDialog blocks here until Conversion_Rule
                // closes.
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
                // Each item index from 0 to Count-1 is checked; an empty list runs no iterations.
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
                // Mirrors button1_Click, unchecking every item.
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
            // Sets only shared flags; no verification runs inside this handler.
            values_verify = 1;
            Application.DoEvents();
            fn_no = 1;
        }



        /*** Stop the  conversion process when the stop button is pressed***/
        public void stop_Process()
        {
            
            DialogResult dialogResult = MessageBox.Show("Do you want to stop conversion?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);//stop dialog box
            // Answering No leaves all flags untouched.
            if (dialogResult == DialogResult.No)
            {
                return;
            }

            // All three flags are set to 1 together, followed by DoEvents so that pending UI
            // messages are pumped.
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
                bool flag = false;
                // The Contact_us dialog opens only when no open form has that name; otherwise
                // nothing is shown.
                if (Application.OpenForms["Contact_us"] != null)
                {
                    if (Application.OpenForms["Contact_us"].Text == "Help and Support")
                        flag = true;
                    if (flag)
                    {
                    }
                }
                else
                {
                    flag = true;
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
                // contact_us runs on its own thread, so ShowDialog blocks that thread rather than
                // this handler.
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
            // Yes shows DemoLimitation and then lets the close go ahead; No sets Cancel so the
            // form stays open.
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

                // The .chm file is resolved against the application's startup folder and opened
                // through the shell; a missing file or a launch failure is ignored.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\help-manual.chm");
            }
            catch
            {
            }

        }

        private void Manual_Process_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key event that carries the Alt modifier is marked handled.
            if (e.Alt == true) 
            {
                e.Handled = true;
            }
        }

        private void Manual_Process_Shown(object sender, EventArgs e)
        {
            // show_tables runs off the UI thread while response_wait keeps this thread inside a
            // modal dialog.
            Thread thread = new Thread(show_tables);
            CheckForIllegalCrossThreadCalls = false;
            thread.Start();
            response_wait();
        }

        /*** Lists the tables of the schema, and hands its views on to the conversions.***/
        public void show_tables()
        {
            try
            {
                // The connect descriptor is assembled from the stored server, port and service
                // name, with the stored user and password.
                using (OracleConnection connection = new OracleConnection("Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=" + connection_check.Oracle_ServerName_details + ")(PORT=" + connection_check.Oracle_PortNo_details + ")) (CONNECT_DATA=(SERVICE_NAME=" + connection_check.Oracle_Service_name_details + ")));User Id=" + connection_check.Oracle_UserName_details + ";Password=" + connection_check.Oracle_Password_details + ";"))
                {
                    connection.Open();
                    // Table names are sorted by the query and passed to the list on the UI thread
                    // through Invoke.
                    ArrayList tables = names_of("SELECT table_name FROM all_tables WHERE owner=:own ORDER BY table_name", connection);
                    chktb.Invoke((MethodInvoker)delegate { chktb.Items.AddRange(tables.ToArray()); });
                    // View names are not shown in this form; they are stored with their count for
                    // later forms.
                    connection_check.NextFormsArrayList = names_of("SELECT view_name FROM all_views WHERE owner=:own ORDER BY view_name", connection);
                    connection_check.total_views = connection_check.NextFormsArrayList.Count;
                }
            }
            catch (Exception ep)
            {
                // Any failure, including a failed connection, leaves only its message, which
                // response_wait displays.
                connection_check.Oracle_Exception_message_login = ep.Message;
            }
            // Runs whether or not the queries succeeded.
            connection_check.plz_wait_properties = 1;
        }

        /*** The names that a query lists for the schema.***/
        private ArrayList names_of(string query, OracleConnection connection)
        {
            // BindByName makes ":own" bind to the parameter named "own", which carries the schema
            // name.
            OracleCommand cmd = new OracleCommand(query, connection);
            cmd.BindByName = true;
            cmd.Parameters.Add("own", connection_check.Oracle_Schema_name_details);
            OracleDataReader reader = cmd.ExecuteReader();
            ArrayList names = new ArrayList();
            while (reader.Read())
            {
                // Only the first column of each row is read, as a string; a schema with no matches
                // yields an empty list.
                names.Add(reader[0].ToString());
            }
            reader.Dispose();
            cmd.Dispose();
            return names;
        }

        public void response_wait()
        {
            // ShowDialog blocks until the wait form closes, and only after that is any stored
            // Oracle error shown.
            Please_Wait pw = new Please_Wait();
            pw.ShowDialog();
            pw.Dispose();
            if (!string.IsNullOrEmpty(connection_check.Oracle_Exception_message_login))
            {
                MessageBox.Show(connection_check.Oracle_Exception_message_login, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Clearing the message keeps the same error from being shown again on a later
                // call.
                connection_check.Oracle_Exception_message_login = "";
            }
        }

        /*** Creates the destination database where it is missing, then converts the checked tables.***/
        private void btnconvert_Click(object sender, EventArgs e)
        {
            // The name must contain non-whitespace characters, and at least one table must be
            // checked, before anything touches MySQL.
            if (destdb_name.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter destination database name.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (chktb.CheckedItems.Count == 0)
            {
                MessageBox.Show("Please select table(s) to convert.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    // No database is named in the connection string, so it connects at server
                    // level, which allows the database to be created.
                    using (MySqlConnection mySqlCon = new MySqlConnection("server='" + connection_check.mysqlServername_details + "';userid='" + connection_check.mysqlusername_details + "';password='" + connection_check.mysqlpassword_details + "';Port='" + connection_check.mysqlport_details + "';charset=utf8;"))
                    {
                        mySqlCon.Open();
                        // IF NOT EXISTS lets an existing database be reused; the name is trimmed
                        // only at its end and wrapped in backticks.
                        new MySqlCommand("CREATE DATABASE IF NOT EXISTS `" + destdb_name.Text.TrimEnd() + "`", mySqlCon).ExecuteNonQuery();
                    }
                }
                catch (MySqlException ex)
                {
                    MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // When the MySQL step throws, Convert_Database is skipped.
                    return;
                }
                Convert_Database();
            }
        }

        private void Manual_Process_Load(object sender, EventArgs e)
        {
            
            
           
        }



        public void Buy_Now()
        {
            try
            {
                bool flag = false;
                BuyNow frm1 = new BuyNow();
                // Like contact_us, BuyNow opens only when no form with that name is already open.
                if (Application.OpenForms["BuyNow"] != null)
                {
                    if (Application.OpenForms["BuyNow"].Text == "Order Online")
                        flag = true;
                    if (flag)
                    {
                    }
                }
                else
                {
                    flag = true;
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
                // Buy_Now runs on a separate thread, so its modal dialog does not block this
                // handler.
                Thread t1 = new Thread(Buy_Now);
                t1.Start();
            }
            catch
            {
            }

        }



    }



}
