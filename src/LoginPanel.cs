/*
 * Collects MySQL and Oracle connection settings, checks them, and opens the conversion form once
 * both servers accept a login. The Next button runs validation, which stops at the first empty
 * field and otherwise calls MySql_auth. MySql_auth opens MySQL and reads its version, then starts
 * Oracle_connection on a worker thread while a modal wait dialog blocks the UI. The two exchange
 * results only through static connection_check members: the worker stores the Oracle details or an
 * error message and sets plz_wait_properties to 1, and MySql_auth reads the message after the
 * dialog closes. The Refresh button fills the schema list on its own, from all_users.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using System.Threading;


namespace OracleToMySQL
{
    public partial class LoginPanel : Form
    {

        /// <summary>
        /// Holds the Conversion_Rule form created after both logins succeed; it is shown modally
        /// while this form is hidden.
        /// </summary>
        Conversion_Rule f2;
        public LoginPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks fields in a fixed order (MySQL server, login, password, then Oracle server,
        /// service name, port, username, password) and reports only the first empty one. The MySQL
        /// port and the Oracle schema are not checked because MySql_auth and Oracle_connection
        /// supply defaults for them. A field holding only spaces counts as filled here.
        /// </summary>
        public void validation()
        {
            if (txtmyserver.Text == string.Empty)
            {
                MessageBox.Show("Please enter MySQL Server name.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else if (txtmyid.Text == string.Empty)
            {
                MessageBox.Show("Please enter MySQL Server login name.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else if (txtmypass.Text == string.Empty)
            {
                MessageBox.Show("Please enter MySQL Server login password.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            
            else if (Oracle_server_name_txt.Text == string.Empty)
            {
                MessageBox.Show("Please provide Oracle Server name.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            else if (Oracle_Service_name.Text == string.Empty)
            {
                MessageBox.Show("Please provide Oracle Service name.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }   
            else if (Oracle_server_Port_txt.Text == string.Empty)
            {
                MessageBox.Show("Please provide Port no.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (Oracle_server_user_name_txt.Text == string.Empty)
            {
                MessageBox.Show("Please provide Oracle Username.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }   
            else if (Oracle_server_password_txt.Text == string.Empty)
            {
                MessageBox.Show("Please provide Oracle password.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            else
            {
                // Any exception that escapes MySql_auth is shown as a bare message box, so the
                // form stays open for another try.
                try
                {
                    this.MySql_auth();
                }
                catch (Exception ec)
                {
                    MessageBox.Show(ec.Message);
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread started by MySql_auth and reports only through
        /// connection_check, never by return value or exception. Trailing spaces are trimmed, so a
        /// password "secret  " becomes "secret".
        /// </summary>
        public void Oracle_connection()
        {

            string oracle_server_name = Oracle_server_name_txt.Text.TrimEnd();
            string oracle_portno = Oracle_server_Port_txt.Text.TrimEnd();
            string oracle_username = Oracle_server_user_name_txt.Text.TrimEnd();
            string oracle_password = Oracle_server_password_txt.Text.TrimEnd();
            string oracle_service_name = Oracle_Service_name.Text.TrimEnd();
            string oracle_schema = Oracle_Schema_cmb.Text.ToString().TrimEnd();

            // A value containing a quote has its single quotes doubled, e.g. O'Brien becomes
            // O''Brien; a value holding only double quotes passes through unchanged, since only '
            // is replaced.
            if (oracle_schema.Contains("'") || oracle_schema.Contains("\""))
            {
                oracle_schema = oracle_schema.Replace("'", "''");
            }
            if (oracle_portno.Contains("'") || oracle_portno.Contains("\""))
            {
                oracle_portno = oracle_portno.Replace("'", "''");
            }
            if (oracle_username.Contains("'") || oracle_username.Contains("\""))
            {
                oracle_username = oracle_username.Replace("'", "''");
            }
            if (oracle_server_name.Contains("'") || oracle_server_name.Contains("\""))
            {
                oracle_server_name = oracle_server_name.Replace("'", "''");
            }
            if (oracle_service_name.Contains("'") || oracle_service_name.Contains("\""))
            {
                oracle_service_name = oracle_service_name.Replace("'", "''");
            }
            if (oracle_password.Contains("'") || oracle_password.Contains("\""))
            {
                oracle_password = oracle_password.Replace("'", "''");
            }
            // The values go unquoted into a TCP descriptor; with host localhost, port 1521 and
            // service orcl it reads HOST=localhost)(PORT=1521)))(CONNECT_DATA=(SERVICE_NAME=orcl.
            string oraclecon = "Data Source=" + "(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=" + oracle_server_name + ")(PORT=" + oracle_portno + ")))(CONNECT_DATA=(SERVICE_NAME=" + oracle_service_name + ")))" + ";" + "User Id=" + oracle_username + ";" + "Password=" + oracle_password + ";";

            Oracle.DataAccess.Client.OracleConnection oracle_connection = new Oracle.DataAccess.Client.OracleConnection(oraclecon);


            try
            { 
                // Opening is the whole check; no query runs. The details below are stored only
                // after Open succeeds, and they are the quote-doubled forms.
                oracle_connection.Open();
                connection_check.Oracle_ServerName_details = oracle_server_name;
                connection_check.Oracle_PortNo_details = oracle_portno;
                connection_check.Oracle_UserName_details = oracle_username;
                connection_check.Oracle_Password_details = oracle_password;
                connection_check.Oracle_Service_name_details = oracle_service_name;
                // An empty schema choice falls back to the upper-cased user name, so user scott
                // selects schema SCOTT.
                if (oracle_schema == string.Empty || oracle_schema == null)
                {
                    connection_check.Oracle_Schema_name_details = connection_check.Oracle_UserName_details.ToUpper();
                }
                else
                {
                    connection_check.Oracle_Schema_name_details = oracle_schema;
                }
                // Set to 1 on both the success and the failure path, so completion is signalled
                // either way.
                connection_check.plz_wait_properties = 1;

            }
            catch (Exception ep)
            {
                // An empty exception message is replaced with a fixed listener error text, so
                // MySql_auth still sees a nonempty message and treats the login as failed.
                if (ep.Message == string.Empty || ep.Message == null)
                {
                    connection_check.Oracle_Exception_message_login = "Could not connect to host/database. \n Error: ORA-12505: TNS:listener does not currently know of SID given in connect descriptor.";
                }
                else
                {
                    connection_check.Oracle_Exception_message_login = ep.Message.ToString();
                }
                connection_check.plz_wait_properties = 1;
            }
            oracle_connection.Dispose();
        }

        /// <summary>
        /// MySQL is checked first on the UI thread; Oracle is tried only after MySQL opens and its
        /// version query runs.
        /// </summary>
        public void MySql_auth()
        {
            // Turns off the WinForms cross-thread check for the whole process, which lets
            // Oracle_connection read the text boxes and combo box from its worker thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            string port_txt = Mysql_port.Text.Trim();
            // The MySQL server, user and password are used untrimmed, unlike the port and the
            // Oracle fields.
            string login_server_name = txtmyserver.Text;
            string login_username = txtmyid.Text;
            string login_password = txtmypass.Text;
            if (port_txt.Contains("'") || port_txt.Contains("\""))
            {
                port_txt = port_txt.Replace("'", "''");
            }
            if (login_username.Contains("'") || login_username.Contains("\""))
            {
                login_username = login_username.Replace("'", "''");
            }
            if (login_server_name.Contains("'") || login_server_name.Contains("\""))
            {
                login_server_name = login_server_name.Replace("'", "''");
            }
            if (login_password.Contains("'") || login_password.Contains("\""))
            {
                login_password = login_password.Replace("'", "''");
            }
            // An empty port falls back to 3306, the same value the designer puts in the box at
            // start.
            if (Mysql_port.Text.Trim() == string.Empty)
            {
                port_txt = "3306";
            }
            MySqlConnection mySQLConnection = new MySqlConnection();

            // Each value is wrapped in single quotes, e.g.
            // Server='localhost';Uid='root';Pwd='x';Port='3306';.
            mySQLConnection.ConnectionString = "Server='" + login_server_name +
                                                       "';Uid='" + login_username +
                                                       "';Pwd='" + login_password +
                                                       "';Port='" + port_txt + "';";


            try
            {

                mySQLConnection.Open();
                string version = string.Empty;
                MySqlCommand cmd = new MySqlCommand("Select Version();", mySQLConnection);
                MySqlDataReader mrd = cmd.ExecuteReader();

                if (mrd.Read())
                {
                    version = mrd[0].ToString();
                    // Keeps only the major version: "8.0.33" gives "8", later stored as 8 in
                    // mysql_server_version_mode. If no row is read, version stays empty and
                    // Convert.ToInt32 below throws, landing in the general catch.
                    version = version.Split('.')[0];

                }
                mySQLConnection.Close();

                // The Oracle login runs on a separate thread so that the modal wait dialog can be
                // shown meanwhile. The thread is not joined; its outcome is read only through
                // connection_check once pls_wait returns.
                Thread st = new Thread(Oracle_connection);
                st.Start();


                pls_wait();
                // An empty or null message means Oracle_connection reached its success branch. The
                // MySQL details stored below are the quote-doubled forms.
                if (connection_check.Oracle_Exception_message_login == string.Empty || connection_check.Oracle_Exception_message_login == null)
                {
                    f2 = new Conversion_Rule();
                    connection_check.mysql_server_version_mode = Convert.ToInt32(version);
                    connection_check.mysqlServername_details = login_server_name;
                    connection_check.mysqlusername_details = login_username;
                    connection_check.mysqlpassword_details = login_password;
                    connection_check.mysqlport_details = port_txt;
                    // The form is hidden rather than closed, so its FormClosing exit prompt does
                    // not run here.
                    this.Hide();
                    f2.ShowDialog();
                }
                else
                {
                    MessageBox.Show(connection_check.Oracle_Exception_message_login, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing the message resets the state for the next attempt; a leftover
                    // message would make a later successful login read as a failure.
                    connection_check.Oracle_Exception_message_login = "";
                }
            }
            catch (Oracle.DataAccess.Client.OracleException eb)
            {
                // Each catch sets plz_wait_properties to 1, matching what Oracle_connection does
                // on its own paths.
                connection_check.plz_wait_properties = 1;
                MessageBox.Show(eb.Message);
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
                connection_check.plz_wait_properties = 1;
                MessageBox.Show(ex.Message);
            }
            catch (Exception ec)
            {
                connection_check.plz_wait_properties = 1;
                MessageBox.Show(ec.Message);
            }
        }

        /// <summary>
        /// Blocks the calling thread until the Please_Wait dialog closes, then disposes it.
        /// </summary>
        public void pls_wait()
        {
           
            Please_Wait pw = new Please_Wait();
            pw.ShowDialog();
            pw.Dispose();
        }
    
        private void btnnext_Click(object sender, EventArgs e)
        {

            // Also reached by pressing Enter, since the designer makes btnnext the form's
            // AcceptButton.
            validation();

        }


        private void btnexit_Click(object sender, EventArgs e)
        {
            // Only Yes shows DemoLimitation modally; this handler does not close the form itself.
            DialogResult result = MessageBox.Show("Do you want to exit from ELTETIX Database Converter - Oracle to MySQL?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                DemoLimitation f = new DemoLimitation();
                f.ShowDialog();
            }
        }

        private void Contact_Click(object sender, EventArgs e)
        {
            try
            {
                Boolean flag = false;
                Contact_us frm = new Contact_us();
                // Contact_us is shown modally only when no open form is named Contact_us;
                // otherwise nothing happens. Any error is swallowed.
                if (Application.OpenForms["Contact_us"] != null)
                {
                    if (Application.OpenForms["Contact_us"].Text == "Help and Support")
                        flag = true;
                    if (flag == true)
                    {
                    }
                }
                else
                {
                    frm.ShowDialog();
                }
            }
            catch
            { }
        }

        private void LoginPanel_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            // Runs on every close of this form: No cancels the close, and Yes shows DemoLimitation
            // modally and then lets the close go on.
            DialogResult result = MessageBox.Show("Do you want to exit from ELTETIX Database Converter - Oracle to MySQL(Demo)?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                DemoLimitation f = new DemoLimitation();
                f.ShowDialog();
            }
            else if (result == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void btnhelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens help-manual.chm from the application folder through the shell; a missing
                // file or a launch error is ignored.
                Process.Start(Application.StartupPath + "\\" + "help-manual.chm");
            }
            catch
            { }
        }

        /// <summary>
        /// Lists the users from all_users with the current Oracle fields, trimmed and quote-doubled
        /// as in Oracle_connection but put into a descriptor without ADDRESS_LIST. The combo is
        /// cleared before connecting, so a failed refresh leaves it empty.
        /// </summary>
        private void Schema_refresh_btn_Click(object sender, EventArgs e)
        {
            string server_name = Oracle_server_name_txt.Text.TrimEnd();
            string port_no = Oracle_server_Port_txt.Text.TrimEnd();
            string user_name = Oracle_server_user_name_txt.Text.TrimEnd();
            string password = Oracle_server_password_txt.Text.TrimEnd();
            string service_name = Oracle_Service_name.Text.TrimEnd();
            if (port_no.Contains("'") || port_no.Contains("\""))
            {
                port_no = port_no.Replace("'", "''");
            }
            if (user_name.Contains("'") || user_name.Contains("\""))
            {
                user_name = user_name.Replace("'", "''");
            }
            if (server_name.Contains("'") || server_name.Contains("\""))
            {
                server_name = server_name.Replace("'", "''");
            }
            if (service_name.Contains("'") || service_name.Contains("\""))
            {
                service_name = service_name.Replace("'", "''");
            }
            if (password.Contains("'") || password.Contains("\""))
            {
                password = password.Replace("'", "''");
            }
            try
            {
                string ora = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=" + server_name + ")(PORT=" + port_no + ")) (CONNECT_DATA=(SERVICE_NAME=" + service_name + ")));User Id=" +
               user_name + ";Password=" + password + ";";

                Oracle.DataAccess.Client.OracleConnection connection = new Oracle.DataAccess.Client.OracleConnection(ora);

                Oracle.DataAccess.Client.OracleCommand cmd = new Oracle.DataAccess.Client.OracleCommand("SELECT username FROM all_users order by username", connection);
                Oracle.DataAccess.Client.OracleDataReader ord = null;
                Oracle_Schema_cmb.Items.Clear();

                try
                {
                    connection.Open();
                    ord = cmd.ExecuteReader();
                    while (ord.Read())
                    {
                        Oracle_Schema_cmb.Items.Add(ord[0].ToString());
                    }
                    // Selects the first name in the alphabetical list; if the query returns no
                    // rows, this assignment throws and the inner catch shows its message.
                    Oracle_Schema_cmb.SelectedIndex = 0;
                    ord.Dispose();
                    connection.Dispose();
                    cmd.Dispose();
                }
                catch (Exception ep)
                {
                    // Uses the same fallback text as Oracle_connection when the exception message
                    // is empty.
                    if (ep.Message == string.Empty || ep.Message == null)
                    {
                        MessageBox.Show("Could not connect to host/database. \n Error: ORA-12505: TNS:listener does not currently know of SID given in connect descriptor.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(ep.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch
            {
            }
        }

        private void LoginPanel_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows BuyNow modally unless an open form is already named BuyNow; exceptions are
        /// ignored.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                bool flag = false;
                BuyNow byn = new BuyNow();

                if (Application.OpenForms["BuyNow"] != null)
                {
                    if (Application.OpenForms["BuyNow"].Text == "Order Online")
                        flag = true;
                    if (flag == true)
                    {
                    }
                }
                else
                {
                    flag = true;
                    byn.ShowDialog();
                }
            }
            catch
            { }
        }
        
    }
}
