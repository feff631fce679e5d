/*
 * Static fields carry login details, counts and view names from one window to the next, so every
 * window and test in the process reads the same values, and whatever wrote a field last wins.
 */
using System.Collections;

namespace OracleToMySQL
{
    /*** Connection details and state handed on between the windows.***/
    public static class connection_check
    {
        public static string Oracle_ServerName_details;
        public static string Oracle_PortNo_details;
        public static string Oracle_UserName_details;
        public static string Oracle_Password_details;
        public static string Oracle_Service_name_details;
        public static string Oracle_Schema_name_details;
        public static string mysqlServername_details;
        public static string mysqlusername_details;
        public static string mysqlpassword_details;
        public static string mysqlport_details;
        public static string Oracle_Exception_message_login;
        public static int plz_wait_properties;
        public static int mysql_server_version_mode;
        public static int total_views;
        public static int checked_tables_total;
        public static int checked_views_total;
        public static int message_value;
        public static int st_properties;
        /// <summary>
        /// Filled with the schema's view names while the tables are listed: with one view,
        /// total_views is 1 and EMP_VIEW sits at index 0.
        /// </summary>
        public static ArrayList NextFormsArrayList = new ArrayList();
    }
}
