using System;
using System.Data;
using System.Globalization;
using System.Collections;
using System.Windows.Forms;
using Oracle.DataAccess.Client;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Oracle.DataAccess.Types;

namespace OracleToMySQL
{
    public partial class Manual_Process : Form
    {
        /*** INTERVAL YEAR TO MONTH columns come as Int64; their OracleIntervalYM values need columns of type ValueType.***/
        public void Data_table_Datatype_change(ref DataTable dt)
        {
            foreach (DataColumn column in dt.Columns)
            {
                if (column.DataType == typeof(Int64))
                {
                    column.DataType = typeof(ValueType);
                }
            }
        }

        /*** Binary values (BLOB, RAW, BFILE) have no text of their own: they go on as hex literals in columns of type Object, which the INSERT writes unquoted, or hands on as bytes where it takes parameters.***/
        public void PostProcessData(ref DataTable dt)
        {
            foreach (DataColumn column in dt.Columns)
            {
                if (column.DataType == typeof(byte[]))
                {
                    DataTable table = dt.Clone();
                    foreach (DataColumn binary in table.Columns)
                    {
                        if (binary.DataType == typeof(byte[]))
                        {
                            binary.DataType = typeof(object);
                        }
                    }
                    foreach (DataRow row in dt.Rows)
                    {
                        table.Rows.Add(row.ItemArray);
                    }
                    dt = table;
                    break;
                }
            }
            foreach (DataRow row in dt.Rows)
            {
                foreach (DataColumn column in dt.Columns)
                {
                    byte[] bytes = row[column] as byte[];
                    if (bytes != null)
                    {
                        row[column] = bytes.Length == 0 ? (object)DBNull.Value : "0x" + BitConverter.ToString(bytes).Replace("-", string.Empty);
                    }
                }
            }
        }

        /*** Keeps what the servers refused, once each, for the closing message.***/
        void Conversion_failed(string name, Exception ex)
        {
            string line = name + ": " + ex.Message + "\n";
            if (Conversion_errors == null || !Conversion_errors.Contains(line))
            {
                Conversion_errors += line;
            }
        }

        public void Convert_Database()
        {
            try
            {
                OracleConnection.ClearAllPools();
                MySqlConnection.ClearAllPools();
            }
            catch { }
            Application.DoEvents();
            if (connection_check.Oracle_Schema_name_details != "XDB")
            {
                MemoryManagement.FlushMemory();
            }
            
            Table_Count.Visible = true;
            lblProg.Visible = true;
            label4.Visible = true;

            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            
            btnconvert.Enabled = false;
            Back_btn.Enabled = false;


            if (label7.Text == "true2")
            {
                defination_only();
            }
            else if (label8.Text == "true3")
            {
                skip_index();
            }
            else
            {
            OracleConnection n = null;
            MySqlConnection p = null;
            try
            {
                string e = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=" + connection_check.Oracle_ServerName_details + ")(PORT=" + connection_check.Oracle_PortNo_details + ")) (CONNECT_DATA=(SERVICE_NAME=" + connection_check.Oracle_Service_name_details + ")));User Id=" + connection_check.Oracle_UserName_details + ";Password=" + connection_check.Oracle_Password_details + ";";
                n = new OracleConnection(e);
                n.Open();

                string o = "server='" + connection_check.mysqlServername_details + "';userid='" + connection_check.mysqlusername_details + "';password='" + connection_check.mysqlpassword_details + "';Port='" + connection_check.mysqlport_details + "';charset=utf8;Connection LifeTime=0;";
                p = new MySqlConnection(o);
                p.Open();

                List<string> p_list = new List<string>();
                p_list.Clear();
                List<string> tables_views_total_q = new List<string>();
                tables_views_total_q.Clear();

                for (int f = 0; f <= chktb.CheckedItems.Count - 1; f++)
                {
                    p_list.Add(chktb.CheckedItems[f].ToString());
                }
                connection_check.checked_tables_total = p_list.Count;

                if (connection_check.total_views > 0)
                {
                    for (int view = 0; view <= connection_check.total_views - 1; view++)
                    {
                        tables_views_total_q.Add(connection_check.NextFormsArrayList[view].ToString());
                    }

                }
                connection_check.checked_views_total = tables_views_total_q.Count;

                int current_position = 0;
                int expected_position_view = 0;

                if (p_list.Count > 0)
                {
                    current_position = p_list.Count;
                }
                else
                {
                    current_position = 0;
                }

                expected_position_view = p_list.Count;

                int tbl_viewsTotal_converted = (p_list.Count + tables_views_total_q.Count);

                for (int adder = 0; adder <= tbl_viewsTotal_converted - 1; adder++)
                {
                    try
                    {

                        if (adder == current_position)
                        {
                            p_list.Insert(adder, tables_views_total_q[adder - expected_position_view]);
                            current_position++;
                        }

                    }
                    catch { }
                }

                connection_check.total_views = 0;
                expected_position_view = 0;
                current_position = 0;
                tables_views_total_q.Clear();

                progressBar1.Minimum = 0;
                progressBar1.Maximum = tbl_viewsTotal_converted;

                Regex checksinglequotes_regex = new Regex(@"'");
                int collect_Garbage = 0;

                Oracle.DataAccess.Client.OracleCommand cmd;
                List<string> data_cmd2;
                List<string> alldatatypelist;
                List<string> name_collection_list;
                Oracle.DataAccess.Client.OracleCommand identitycheck;
                ArrayList data_type_lst_previous;
                ArrayList column_count_pre;
                Oracle.DataAccess.Client.OracleDataReader select_reader;
                Oracle.DataAccess.Client.OracleCommand select_reader1;
                OracleDataAdapter da;


                for (int q_list = 0; q_list <= tbl_viewsTotal_converted - 1; q_list++)
                {
                    collect_Garbage++;
                    Convert_DB_Counter = 0;

                    DataTable dt = new DataTable();
                    Application.DoEvents();
                    if (value_verify_stop == 2)
                    {

                        progressBar1.Visible = false;
                        progressBar2.Visible = false;

                        button4.Visible = false;
                        button5.Visible = false;
                        Table_Count.Visible = false;
                        lblProg.Visible = false;
                        label4.Visible = false;
                        value_verify_stop = 0;
                        break;
                    }

                    if (stop == 1)
                    {
                        progressBar1.Visible = false;
                        progressBar2.Visible = false;
                        button4.Visible = false;
                        button5.Visible = false;
                        Table_Count.Visible = false;
                        lblProg.Visible = false;
                        label4.Visible = false;
                        break;
                    }

                    try
                    {

                        progressBar1.Visible = true;
                        progressBar2.Visible = true;
                        progressBar1.Show();
                        progressBar2.Show();
                        button4.Visible = true;
                        button5.Visible = true;
                        Table_Count.Text = (q_list + 1) + " of " + tbl_viewsTotal_converted + " Table(s) are converted.";
                        progressBar1.Value = q_list;

                        cmd = new OracleCommand("select * from " + connection_check.Oracle_Schema_name_details + ".\"" + p_list[q_list] + "\"", n);
                        da = new OracleDataAdapter(cmd);
                        data_cmd2 = new List<string>();
                        data_cmd2.Clear();

                        #region columnmapping maps all data types
                        try
                        {
                            da.FillSchema(dt, SchemaType.Mapped);
                        }
                        catch
                        {
                            n.Close();
                            n.Open();

                            alldatatypelist = new List<string>();
                            alldatatypelist.Clear();
                            name_collection_list = new List<string>();
                            name_collection_list.Clear();
                            Oracle.DataAccess.Client.OracleDataReader MyReader = null;

                            identitycheck = new Oracle.DataAccess.Client.OracleCommand("SELECT * FROM all_tab_columns WHERE table_name=:tbl AND Owner=:own order by COLUMN_ID", n);
                            identitycheck.BindByName = true;
                            identitycheck.Parameters.Add("tbl", p_list[q_list]);
                            identitycheck.Parameters.Add("own", connection_check.Oracle_Schema_name_details);
                            MyReader = identitycheck.ExecuteReader();

                            data_cmd2.Add("bfile");
                            data_cmd2.Add("blob");
                            data_cmd2.Add("char");
                            data_cmd2.Add("clob");
                            data_cmd2.Add("date");
                            data_cmd2.Add("interval day to second");
                            data_cmd2.Add("interval day to month");
                            data_cmd2.Add("long");
                            data_cmd2.Add("long raw");
                            data_cmd2.Add("nclob");
                            data_cmd2.Add("nchar");
                            data_cmd2.Add("number");
                            data_cmd2.Add("nvarchar2");
                            data_cmd2.Add("raw");
                            data_cmd2.Add("ref cursor");
                            data_cmd2.Add("timestamp");
                            data_cmd2.Add("timestamp with local time zone");
                            data_cmd2.Add("timestamp with time zone");
                            data_cmd2.Add("urowid");
                            data_cmd2.Add("varchar2");
                            data_cmd2.Add("xmltype");
                            data_cmd2.Add("binary_double");
                            data_cmd2.Add("binary_float");
                            data_cmd2.Add("date");
                            data_cmd2.Add("interval day");
                            data_cmd2.Add("interval month");
                            data_cmd2.Add("long");



                            while (MyReader.Read())
                            {
                                Application.DoEvents();
                                name_collection_list.Add(MyReader[2].ToString());
                                alldatatypelist.Add((MyReader[3].ToString()));
                                alldatatypelist = alldatatypelist.ConvertAll(x => x.ToLower());
                            }
                            MyReader.Dispose();
                            identitycheck.Dispose();
                            for (int msyreader = 0; msyreader < alldatatypelist.Count; msyreader++)
                            {
                                if (data_cmd2.Contains(alldatatypelist[msyreader]))
                                {
                                    if (alldatatypelist[msyreader] == "bfile")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Byte[]));
                                    }
                                    else if (alldatatypelist[msyreader] == "blob")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Byte[]));

                                    }
                                    else if (alldatatypelist[msyreader] == "raw")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Byte[]));

                                    }
                                    else if (alldatatypelist[msyreader] == "long raw")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Byte[]));

                                    }
                                    else if (alldatatypelist[msyreader] == "binary_double")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(double));

                                    }
                                    else if (alldatatypelist[msyreader] == "binary_float")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Decimal));
                                    }
                                    else if (alldatatypelist[msyreader] == "char")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));

                                    }
                                    else if (alldatatypelist[msyreader] == "nchar")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));

                                    }
                                    else if (alldatatypelist[msyreader] == "clob")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));

                                    }
                                    else if (alldatatypelist[msyreader] == "nclob")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));

                                    }
                                    else if (alldatatypelist[msyreader] == "long")
                                    {

                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));

                                    }
                                    else if (alldatatypelist[msyreader] == "nvarchar2")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));

                                    }
                                    else if (alldatatypelist[msyreader] == "varchar2")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));

                                    }
                                    else if (alldatatypelist[msyreader] == "urowid")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));
                                    }
                                    else if (alldatatypelist[msyreader] == "xmltype")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));

                                    }
                                    else if (alldatatypelist[msyreader] == "number")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Double));

                                    }

                                    else if (alldatatypelist[msyreader] == "dec")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Double));

                                    }
                                    else if (alldatatypelist[msyreader] == "decimal")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Decimal));

                                    }
                                    else if (alldatatypelist[msyreader] == "float")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Double));

                                    }

                                    else if (alldatatypelist[msyreader] == "double")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Double));

                                    }
                                    else if (alldatatypelist[msyreader] == "double precision")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Double));

                                    }
                                    else if (alldatatypelist[msyreader] == "int")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Double));

                                    }
                                    else if (alldatatypelist[msyreader] == "integer")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Double));

                                    }
                                    else if (alldatatypelist[msyreader] == "real")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Double));

                                    }
                                    else if (alldatatypelist[msyreader] == "smallint")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.Double));

                                    }
                                    else if (alldatatypelist[msyreader] == "date")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.DateTime));

                                    }
                                    else if (alldatatypelist[msyreader] == "datetime")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.DateTime));
                                    }
                                    else if (alldatatypelist[msyreader] == "timestamp")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.DateTime));

                                    }
                                    else if (alldatatypelist[msyreader] == "time")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.TimeSpan));

                                    }

                                    else if (alldatatypelist[msyreader] == "interval year to month")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));

                                    }
                                    else if (alldatatypelist[msyreader] == "interval year to second")
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));

                                    }
                                    else
                                    {
                                        dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));
                                    }
                                }
                                else
                                {
                                    dt.Columns.Add(name_collection_list[msyreader].ToString(), typeof(System.String));
                                }
                            }
                        }
                        #endregion

                        cmd.Dispose();
                        da.Dispose();
                        #region MYSQL DATATYPES IN COLLECTIONS
                        List<string> datatypelist = new List<string>();
                        data_type_lst_previous = new ArrayList();
                        data_type_lst_previous.Clear();
                        column_count_pre = new ArrayList();
                        column_count_pre.Clear();

                        select_reader1 = null;

                        select_reader1 = new OracleCommand("SELECT * FROM all_tab_columns WHERE table_name=:tbl AND Owner=:own order by COLUMN_ID", n);
                        select_reader1.BindByName = true;
                        select_reader1.Parameters.Add("tbl", p_list[q_list]);
                        select_reader1.Parameters.Add("own", connection_check.Oracle_Schema_name_details);

                        select_reader = select_reader1.ExecuteReader();

                        while (select_reader.Read())
                        {
                            column_count_pre.Add(select_reader[2].ToString());
                            datatypelist.Add((select_reader[3].ToString()));
                            datatypelist = datatypelist.ConvertAll(x => x.ToLower());
                            data_type_lst_previous.Add(select_reader[6].ToString());
                        }

                        while (datatypelist.Contains("nchar"))
                        {
                            int index2 = datatypelist.IndexOf("nchar");
                            datatypelist.RemoveAt(index2);
                            datatypelist.Insert(index2, "char");
                        }

                        while (datatypelist.Contains("nvarchar2"))
                        {
                            int index3 = datatypelist.IndexOf("nvarchar2");
                            datatypelist.RemoveAt(index3);
                            datatypelist.Insert(index3, "varchar");
                        }

                        while (datatypelist.Contains("varchar2"))
                        {
                            int index4 = datatypelist.IndexOf("varchar2");
                            datatypelist.RemoveAt(index4);
                            datatypelist.Insert(index4, "varchar");
                        }

                        while (datatypelist.Contains("long"))
                        {
                            int index5 = datatypelist.IndexOf("long");
                            datatypelist.RemoveAt(index5);
                            datatypelist.Insert(index5, "longtext");
                        }

                        while (datatypelist.Contains("raw"))
                        {
                            int index6 = datatypelist.IndexOf("raw");
                            datatypelist.RemoveAt(index6);
                            datatypelist.Insert(index6, "varbinary");
                        }
                        while (datatypelist.Contains("long raw"))
                        {
                            int index7 = datatypelist.IndexOf("long raw");
                            datatypelist.RemoveAt(index7);
                            datatypelist.Insert(index7, "longblob");
                        }
                        while (datatypelist.Contains("number"))
                        {
                            int index8 = datatypelist.IndexOf("number");
                            datatypelist.RemoveAt(index8);
                            datatypelist.Insert(index8, "double");
                        }
                        while (datatypelist.Contains("numeric"))
                        {
                            int index9 = datatypelist.IndexOf("numeric");
                            datatypelist.RemoveAt(index9);
                            datatypelist.Insert(index9, "double");
                        }

                        while (datatypelist.Contains("float"))
                        {
                            int index10 = datatypelist.IndexOf("float");
                            datatypelist.RemoveAt(index10);
                            datatypelist.Insert(index10, "double");
                        }

                        while (datatypelist.Contains("dec"))
                        {
                            int index11 = datatypelist.IndexOf("dec");
                            datatypelist.RemoveAt(index11);
                            datatypelist.Insert(index11, "double");

                        }

                        while (datatypelist.Contains("integer"))
                        {
                            int index12 = datatypelist.IndexOf("integer");
                            datatypelist.RemoveAt(index12);
                            datatypelist.Insert(index12, "double");
                        }
                        while (datatypelist.Contains("double precision"))
                        {
                            int index13 = datatypelist.IndexOf("double precision");
                            datatypelist.RemoveAt(index13);
                            datatypelist.Insert(index13, "double");
                        }
                        while (datatypelist.Contains("real"))
                        {
                            int index14 = datatypelist.IndexOf("real");
                            datatypelist.RemoveAt(index14);
                            datatypelist.Insert(index14, "double");
                        }

                        while (datatypelist.Contains("bfile"))
                        {
                            int index15 = datatypelist.IndexOf("bfile");
                            datatypelist.RemoveAt(index15);
                            datatypelist.Insert(index15, "longblob");
                        }
                        while (datatypelist.Contains("blob"))
                        {
                            int index16 = datatypelist.IndexOf("blob");
                            datatypelist.RemoveAt(index16);
                            datatypelist.Insert(index16, "longblob");
                        }
                        while (datatypelist.Contains("clob"))
                        {
                            int index17 = datatypelist.IndexOf("clob");
                            datatypelist.RemoveAt(index17);
                            datatypelist.Insert(index17, "longtext");
                        }
                        while (datatypelist.Contains("nclob"))
                        {
                            int index18 = datatypelist.IndexOf("nclob");
                            datatypelist.RemoveAt(index18);
                            datatypelist.Insert(index18, "longtext");

                        }
                        while (datatypelist.Contains("urowid"))
                        {
                            int index19 = datatypelist.IndexOf("urowid");
                            datatypelist.RemoveAt(index19);
                            datatypelist.Insert(index19, "text");
                        }

                        while (datatypelist.Contains("binary_float"))
                        {
                            int index20 = datatypelist.IndexOf("binary_float");
                            datatypelist.RemoveAt(index20);
                            datatypelist.Insert(index20, "text");
                        }
                        while (datatypelist.Contains("binary_double"))
                        {
                            int index21 = datatypelist.IndexOf("binary_double");
                            datatypelist.RemoveAt(index21);
                            datatypelist.Insert(index21, "longtext");
                        }
                        while (datatypelist.Contains("xmltype"))
                        {
                            int index22 = datatypelist.IndexOf("xmltype");
                            datatypelist.RemoveAt(index22);
                            datatypelist.Insert(index22, "longtext");
                        }
                        while (datatypelist.Contains("boolean"))
                        {
                            int index23 = datatypelist.IndexOf("boolean");
                            datatypelist.RemoveAt(index23);
                            datatypelist.Insert(index23, "tinyint");
                        }
                        while (datatypelist.Contains("pls_integer"))
                        {
                            int index24 = datatypelist.IndexOf("pls_integer");
                            datatypelist.RemoveAt(index24);
                            datatypelist.Insert(index24, "text");
                        }

                        while (datatypelist.Contains("binary_integer"))
                        {
                            int index25 = datatypelist.IndexOf("binary_integer");
                            datatypelist.RemoveAt(index25);
                            datatypelist.Insert(index25, "text");
                        }
                        while (datatypelist.Contains("mlslabel"))
                        {
                            int index26 = datatypelist.IndexOf("mlslabel");
                            datatypelist.RemoveAt(index26);
                            datatypelist.Insert(index26, "text");
                        }
                        #endregion

                        select_reader.Dispose();
                        select_reader1.Dispose();
                        string reservedworddb = string.Empty;
                        String tablenameescapeseq = string.Empty;
                        if (connection_check.mysql_server_version_mode == 3)
                        {
                            string input = p_list[q_list].ToString().TrimEnd();
                            Encoding enc_iso = Encoding.GetEncoding("Windows-1252");
                            Encoding utf = Encoding.UTF8;
                            byte[] encodedbytes = utf.GetBytes(input);
                            tablenameescapeseq = enc_iso.GetString(encodedbytes);
                            encodedbytes = null;
                            input = string.Empty;
                            
                            if (checksinglequotes_regex.IsMatch(tablenameescapeseq))
                            {
                                tablenameescapeseq = tablenameescapeseq.Replace("'", "_").Replace(";", "_");
                            }
                        }
                        else
                        {
                            tablenameescapeseq = p_list[q_list].ToString().TrimEnd();
                            if (checksinglequotes_regex.IsMatch(tablenameescapeseq))
                            {
                                tablenameescapeseq = tablenameescapeseq.Replace("'", "_");
                            }
                        }
                        

                        reservedworddb = "Create Table  `" + destdb_name.Text.TrimEnd() + "`.`" + tablenameescapeseq + "` (";

                        int cnt = dt.Columns.Count;
                        int f = 0;

                        foreach (DataColumn dc in dt.Columns)
                        {
                            while (f < cnt)
                            {
                                String columnname = column_count_pre[f].ToString().TrimEnd();
                                String datatypename = datatypelist[f].ToString();
                                try
                                {
                                    if (columnname.Length > 64)
                                    {
                                        columnname = columnname.Remove(63);
                                    }
                                }
                                catch { }

                                if (datatypelist[f] == "char" || datatypelist[f] == "varchar")
                                {
                                    reservedworddb += " `" + columnname + "` " + datatypelist[f] + "(" + data_type_lst_previous[f] + ") ";
                                }

                                else if (datatypelist[f] == "rowid")
                                {
                                    datatypename = "varchar";
                                    reservedworddb += " `" + columnname + "` " + datatypename + "(18) ";
                                    datatypename = "";
                                }

                                else if (datatypelist[f] == "varbinary")
                                {
                                    reservedworddb += " `" + columnname + "` " + datatypelist[f] + "(" + data_type_lst_previous[f] + ") ";
                                }

                                else if (datatypename.Contains("interval"))
                                {
                                    datatypename = "varchar";
                                    reservedworddb += " `" + columnname + "` " + datatypename + "(255) ";
                                    datatypename = "";
                                }

                                else if (datatypename.Contains("sdo_"))
                                {
                                    datatypename = "varchar";
                                    reservedworddb += " `" + columnname + "` " + datatypename + "(255) ";
                                    datatypename = "";
                                }

                                else if (datatypename.Contains("timestamp"))
                                {
                                    datatypename = "datetime";
                                    reservedworddb += " `" + columnname + "` " + datatypename + " ";
                                    datatypename = "";
                                }

                                else if (datatypelist[f] == "double")
                                {
                                    reservedworddb += " `" + columnname + "` " + datatypelist[f] + " ";
                                }

                                else if (datatypelist[f] == "decimal")
                                {
                                    reservedworddb += " `" + columnname + "` " + datatypelist[f] + " ";
                                }
                                else if (datatypename.Contains("date"))
                                {
                                    datatypename = "datetime";
                                    reservedworddb += " `" + columnname + "` " + datatypename + " ";

                                    datatypename = "";
                                }

                                else if (datatypelist[f] == "text")
                                {
                                    reservedworddb += " `" + columnname + "` " + datatypelist[f] + " ";
                                }
                                else if (datatypelist[f] == "longtext")
                                {
                                    reservedworddb += " `" + columnname + "` " + datatypelist[f] + " ";
                                }

                                else if (datatypelist[f] == "blob")
                                {
                                    reservedworddb += " `" + columnname + "` " + datatypelist[f] + " ";
                                }
                                else if (datatypelist[f] == "longblob")
                                {
                                    reservedworddb += " `" + columnname + "` " + datatypelist[f] + " ";
                                }
                                else if (!(data_cmd2.Contains(datatypelist[f])))
                                {
                                    datatypename = "varchar";
                                    reservedworddb += " `" + columnname + "` " + datatypename + "(" + data_type_lst_previous[f] + ") ";
                                    datatypename = "";
                                }

                                else
                                {
                                    reservedworddb += " `" + columnname + "` " + datatypelist[f] + "";
                                }
                                if (!dc.AllowDBNull)
                                {
                                    reservedworddb += " Not Null ";
                                    reservedworddb += ",";
                                }
                                else if (dc.AllowDBNull)
                                {
                                    reservedworddb += " Null ";
                                    reservedworddb += ",";
                                }
                                else
                                {
                                    reservedworddb += " ,";
                                }


                                f++;
                                break;
                            }
                        }

                        reservedworddb = reservedworddb.TrimEnd(',', '\n') ?? "";
                        reservedworddb = reservedworddb.TrimEnd(',') + ")";


                        if (connection_check.mysql_server_version_mode >= 5)
                        {
                            reservedworddb += "ENGINE = INNODB CHARACTER SET utf8 COLLATE utf8_bin;";
                        }
                        reservedworddb = reservedworddb.Replace("(0)", "(254)");
                        lblProg.Text = p_list[q_list].ToString().Replace("`", string.Empty).Replace("[", string.Empty).Replace("]", string.Empty) + ":-Table Conversion in progress, Please wait.";
                        MySqlCommand myCmd = new MySqlCommand();
                        try
                        {
                            myCmd.Connection = p;
                            myCmd.CommandText = reservedworddb;

                            myCmd.ExecuteNonQuery();
                            reservedworddb = string.Empty;

                            ArrayList pk_column_name = new ArrayList();
                            pk_column_name.Clear();

                            #region PRIMARY KEYS
                            if (label8.Text != "true3")
                            {
                                try
                                {
                                    Oracle.DataAccess.Client.OracleCommand cwl_name_select;
                                    OracleDataReader cwl_name_reader;
                                    String strphone;

                                    cwl_name_select = new Oracle.DataAccess.Client.OracleCommand("SELECT distinct ac.constraint_name, acc.column_name, acc.position, atc.data_type, atc.data_length " +
                                              " FROM all_constraints ac " +
                                                "JOIN all_cons_columns acc " +
                                                    "ON (ac.CONSTRAINT_NAME = acc.CONSTRAINT_NAME) " +
                                                  "JOIN all_tab_cols atc " +
                                                    "ON (ac.owner = atc.owner AND " +
                                                       "ac.table_name = atc.TABLE_NAME AND " +
                                                       "acc.COLUMN_NAME = atc.COLUMN_NAME)" +
                                            " WHERE ac.owner = :own AND ac.table_name = :tbl AND ac.constraint_type = 'P' " +
                                            "ORDER BY acc.position", n);
                                    cwl_name_select.Connection = n;
                                    cwl_name_select.BindByName = true;
                                    cwl_name_select.Parameters.Add("own", connection_check.Oracle_Schema_name_details);
                                    cwl_name_select.Parameters.Add("tbl", p_list[q_list]);

                                    Application.DoEvents();

                                    cwl_name_reader = cwl_name_select.ExecuteReader();

                                    strphone = string.Empty;
                                    strphone = "Alter table `" + destdb_name.Text.TrimEnd() + "`.`" + tablenameescapeseq.Replace("`", string.Empty).TrimEnd() + "` ADD PRIMARY KEY (";

                                    ArrayList collectdatatypelength = new ArrayList();
                                    collectdatatypelength.Clear();

                                    while (cwl_name_reader.Read())
                                    {
                                        pk_column_name.Add(cwl_name_reader[1].ToString().TrimEnd());
                                        collectdatatypelength.Add(cwl_name_reader[4].ToString().TrimEnd());
                                    }

                                    for (int cwlname = 0; cwlname < pk_column_name.Count; cwlname++)
                                    {
                                        int thewidth = Convert.ToInt32(collectdatatypelength[cwlname]);

                                        if (thewidth >= 255)
                                        {
                                            strphone = strphone + "`" + pk_column_name[cwlname] + "`" + "(255),";
                                        }
                                        else
                                        {
                                            strphone = strphone + "`" + pk_column_name[cwlname] + "`" + ",";
                                        }
                                    }
                                    strphone = strphone.TrimEnd(',') + ")";

                                    strphone = strphone + " ,";

                                    strphone = strphone.TrimEnd(',');

                                    MySqlCommand Command_Pass = new MySqlCommand(strphone, p);
                                    try
                                    {
                                        Command_Pass.ExecuteNonQuery();
                                        Command_Pass.Dispose();
                                    }
                                    catch
                                    {
                                        Application.DoEvents();
                                        Command_Pass.Dispose();
                                    }

                                    cwl_name_reader.Dispose();
                                    cwl_name_select.Dispose();
                                    strphone = "";
                                }
                                catch (MySqlException ev) { Application.UseWaitCursor = false; }
                                catch { Application.UseWaitCursor = false; }
                            }
                            #endregion

                            #region UNIQUE
                            if (label8.Text != "true3")
                            {
                                try
                                {

                                    Oracle.DataAccess.Client.OracleCommand MyCommand = new Oracle.DataAccess.Client.OracleCommand("select Distinct listagg(ic.column_name,' ,') Within group(Order by ic.COLUMN_POSITION) ,ic.index_name, listagg(ic.COLUMN_LENGTH,' ,') Within group(Order by ic.COLUMN_POSITION), i.uniqueness,i.OWNER,c.constraint_name, c.constraint_type from all_ind_columns ic, all_indexes i, all_constraints c where ic.index_name = i.index_name and i.index_name = c.index_name and i.table_name = :tbl and i.OWNER=:own and c.constraint_type='U' GROUP BY ic.index_name,i.uniqueness, i.OWNER,c.constraint_name, c.constraint_type");
                                    MyCommand.Connection = n;
                                    MyCommand.BindByName = true;
                                    MyCommand.Parameters.Add("tbl", p_list[q_list]);
                                    MyCommand.Parameters.Add("own", connection_check.Oracle_Schema_name_details);

                                    OracleDataReader MyReader1 = MyCommand.ExecuteReader();
                                    ArrayList query1 = new ArrayList();
                                    query1.Clear();
                                    string command = string.Empty;

                                    while (MyReader1.Read())
                                    {
                                        query1.Add(MyReader1[0]);
                                        query1.Add(MyReader1[1]);
                                        query1.Add(MyReader1[2]);

                                        query1.Add((MyReader1[3].ToString().ToLower()));

                                        string colna = "";
                                        string collen = "";
                                        colna = query1[0].ToString();
                                        collen = query1[2].ToString();

                                        try
                                        {
                                            if (colna.Contains(","))
                                            {
                                                string[] patterncol = { "," };
                                                String[] recolname = colna.Split(patterncol, StringSplitOptions.None);
                                                String[] recollen = collen.Split(patterncol, StringSplitOptions.None);

                                                String colnamelength = string.Empty;
                                                int colname = 0;
                                                for (colname = 0; colname < recolname.Length; colname++)
                                                {
                                                    int collengthint = int.Parse(recollen[colname].ToString());
                                                    if (collengthint >= 256)
                                                    {
                                                        colnamelength = colnamelength + "`" + (recolname[colname].Replace(",", "")).TrimEnd() + "`(255),";
                                                    }
                                                    else
                                                    {
                                                        colnamelength = colnamelength + "`" + (recolname[colname].Replace(",", "")).TrimEnd() + "`,";
                                                    }
                                                }
                                                colnamelength = colnamelength.TrimEnd(',', '\n') ?? "";

                                                query1.RemoveAt(0);
                                                query1.Insert(0, colnamelength);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    query1.RemoveAt(0);
                                                    int ind = 0;

                                                    ind = int.Parse(collen);
                                                    if (ind >= 256)
                                                    {
                                                        query1.Insert(0, "`" + colna + "`" + "(255)");
                                                    }
                                                    else
                                                    {
                                                        query1.Insert(0, "`" + colna + "`");
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                        catch { }

                                        if (query1[1].ToString().Length > 64)
                                        {
                                            query1[1] = query1[1].ToString().Remove(63);
                                        }

                                        if (!(query1[1].ToString().ToLower().Contains("pk") || query1[1].ToString().ToLower().Contains("_primary")))
                                        {
                                            command = "CREATE unique INDEX `" + query1[1].ToString().ToLower() + "` ON `" + destdb_name.Text.TrimEnd() + "`.`" + tablenameescapeseq.Replace("`", string.Empty).TrimEnd() + "` (" + query1[0] + ");";
                                        }

                                        MySqlCommand myComm = new MySqlCommand();
                                        myComm.Connection = p;
                                        myComm.CommandText = command;

                                        try
                                        {
                                            myComm.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            Application.DoEvents();
                                        }
                                        query1.Clear();
                                        command = "";
                                    }

                                    MyReader1.Dispose();
                                    MyCommand.Dispose();
                            #endregion

                            #region INDEXES
                                    OracleDataReader MyReader;

                                    MyCommand = new Oracle.DataAccess.Client.OracleCommand("SELECT c.index_owner, c.TABLE_NAME,  i.index_name,LISTAGG(c.column_name, ',') WITHIN GROUP (ORDER BY c.COLUMN_POSITION) as column_name ,i.uniqueness, LISTAGG(c.COLUMN_LENGTH, ',') WITHIN GROUP (ORDER BY c.COLUMN_POSITION) as COLUMN_LENGTH ,LISTAGG(c.column_position, ',') WITHIN GROUP (ORDER BY c.column_position) as position, i.tablespace_name ,LISTAGG(c.COLUMN_LENGTH, ',') WITHIN GROUP (ORDER BY c.COLUMN_LENGTH) as Column_len " +
                                                                                         "FROM all_ind_columns c, all_indexes i WHERE i.index_name = c.index_name AND i.table_owner = c.table_owner and c.TABLE_NAME=:tbl and c.index_owner=:own and i.uniqueness='NONUNIQUE' GROUP BY c.index_owner, c.TABLE_NAME, i.tablespace_name, i.uniqueness,  i.index_name");
                                    MyCommand.Connection = n;
                                    MyCommand.BindByName = true;
                                    MyCommand.Parameters.Add("tbl", p_list[q_list]);
                                    MyCommand.Parameters.Add("own", connection_check.Oracle_Schema_name_details);

                                    Application.DoEvents();

                                    MyReader = MyCommand.ExecuteReader();
                                    ArrayList query_result = new ArrayList();
                                    query_result.Clear();

                                    string command3 = string.Empty;

                                    while (MyReader.Read())
                                    {
                                        query_result.Add(MyReader[0]);
                                        query_result.Add(MyReader[1]);
                                        query_result.Add(MyReader[2]);
                                        query_result.Add(MyReader[3]);
                                        query_result.Add(MyReader[4]);
                                        query_result.Add(MyReader[5]);

                                        string test1 = "";
                                        String test2 = "";

                                        test1 = query_result[3].ToString();
                                        test2 = query_result[5].ToString();

                                        try
                                        {
                                            if (test1.Contains(","))
                                            {
                                                string[] pattern1 = { "," };
                                                String[] words = test1.Split(pattern1, StringSplitOptions.None);
                                                String[] words1 = test2.Split(pattern1, StringSplitOptions.None);
                                                String column_len = string.Empty;
                                                int i = 0;
                                                for (i = 0; i < words.Length; i++)
                                                {
                                                    int ilen = int.Parse((words1[i]).ToString());
                                                    if (ilen >= 255)
                                                    {
                                                        column_len = column_len + "`" + (words[i].Replace(",", "")).TrimEnd() + "`(255),";
                                                    }
                                                    else
                                                    {
                                                        column_len = column_len + "`" + (words[i].Replace(",", "")).TrimEnd() + "`,";
                                                    }
                                                }
                                                column_len = column_len.TrimEnd(',', '\n') ?? "";

                                                query_result.RemoveAt(3);
                                                query_result.Insert(3, column_len);

                                            }
                                            else
                                            {
                                                try
                                                {
                                                    query_result.RemoveAt(3);
                                                    int ilen = int.Parse((test2).ToString());
                                                    if (ilen >= 255)
                                                    {
                                                        query_result.Insert(3, "`" + test1 + "`" + "(255)");
                                                    }
                                                    else
                                                    {
                                                        query_result.Insert(3, "`" + test1 + "`");
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                        catch { }

                                        if (query_result[2].ToString().Length > 64)
                                        {
                                            query_result[2] = query_result[2].ToString().Remove(63);
                                        }

                                        if (query_result[4].ToString().ToLower().Contains("nonunique"))
                                        {
                                            command3 = "CREATE INDEX `" + query_result[2].ToString().ToLower() + "` ON `" + destdb_name.Text.TrimEnd() + "`.`" + tablenameescapeseq.Replace("`", string.Empty).TrimEnd() + "` (" + query_result[3] + ");";
                                        }

                                        MySqlCommand myComm3 = new MySqlCommand(command3, p);
                                        try
                                        {

                                            myComm3.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            Application.DoEvents();
                                        }
                                        query_result.Clear();
                                        command3 = "";
                                    }
                                    MyReader.Dispose();
                                }
                                catch { }
                            }
                            #endregion

                            if (Receiver_lost_connection == "1042")
                            {
                                break;
                            }

                            #region ROWS COPYING
                            if ((n.State) == ConnectionState.Closed)
                            {
                                n.Open();
                            }

                            try
                            {
                                label4.Text = "Be Patient while Calculating total Records....";

                                OracleCommand cmdd = new Oracle.DataAccess.Client.OracleCommand();
                                cmdd.CommandText = "Select count(*) from " + connection_check.Oracle_Schema_name_details + ".\"" + p_list[q_list] + "\"";
                                cmdd.BindByName = true;
                                cmdd.Connection = n;
                                Application.DoEvents();
                                count_rows = 0;

                                OracleDataReader dr = cmdd.ExecuteReader();
                                if (dr.HasRows)
                                {
                                    while (dr.Read())
                                    {
                                        count_rows = Convert.ToInt32(dr[0]);
                                    }
                                }
                                cmdd.Dispose();
                                dr.Dispose();
                            }
                            catch { }

                            if (value_verify_stop == 1)
                            {
                                value_verify_stop = 0;
                                break;
                            }

                            progressBar2.Minimum = 0;
                            progressBar2.Maximum = count_rows;

                            if (count_rows != 0)
                            {
                                Oracle.DataAccess.Client.OracleCommand myLocateTableCommand2 =
                                 new Oracle.DataAccess.Client.OracleCommand("Select * from " +connection_check.Oracle_Schema_name_details + ".\"" + p_list[q_list] + "\"", n);
                                    myLocateTableCommand2.InitialLONGFetchSize = -1;
                                    myLocateTableCommand2.InitialLOBFetchSize = -1;

                                OracleDataReader myDataReader1 = null;
                                myDataReader1 = myLocateTableCommand2.ExecuteReader();
                                Application.UseWaitCursor = false;

                                int ir = 0;
                                int ir2 = 0;

                                while (myDataReader1.Read())
                                {
                                    ir2++;
                                    Convert_DB_Counter++;

                                    if (Convert_DB_Counter > 10)
                                    {
                                        break;
                                    }

                                    Application.UseWaitCursor = false;
                                    Application.DoEvents();

                                    if (ir2 == 500)
                                    {
                                        if (connection_check.Oracle_Schema_name_details != "XDB")
                                        {
                                            MemoryManagement.FlushMemory();

                                        }
                                        ir2 = 0;
                                    }

                                    if (values_verify == 1)
                                    {
                                        values_verify = 0;
                                        break;
                                    }
                                    if (value_verify_stop == 1)
                                    {
                                        value_verify_stop = 2;
                                        break;
                                    }
                                    try
                                    {
                                        try
                                        {
                                            DataRow ddrow = dt.NewRow();

                                            for (int c = 0; c < dt.Columns.Count; c++)
                                            {
                                                try
                                                {
                                                    if (dt.Columns[c].DataType.Name == "Int64")
                                                    {
                                                        try
                                                        {
                                                            Data_table_Datatype_change(ref dt);
                                                            ddrow[c] = myDataReader1.GetOracleIntervalYM(c);
                                                        }
                                                        catch
                                                        {
                                                            try
                                                            {
                                                                Application.DoEvents();
                                                                ddrow[c] = myDataReader1.GetValue(c);
                                                            }
                                                            catch { }
                                                        }
                                                    }
                                                    else if (dt.Columns[c].DataType.Name == "ValueType")
                                                    {
                                                        try
                                                        {
                                                            ddrow[c] = myDataReader1.GetOracleIntervalYM(c);
                                                        }
                                                        catch
                                                        {
                                                            try
                                                            {
                                                                Application.DoEvents();
                                                                ddrow[c] = myDataReader1.GetValue(c);
                                                            }
                                                            catch { }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ddrow[c] = myDataReader1.GetValue(c);
                                                    }
                                                }
                                                catch
                                                {
                                                    try
                                                    {
                                                        if (dt.Columns[c].DataType.Name == "Decimal")
                                                        {
                                                            OracleDecimal Decimal_value = myDataReader1.GetOracleDecimal(c);
                                                            ddrow[c] = ((Decimal)(Double)Decimal_value.ToDouble());
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        try
                                                        {
                                                            OracleDecimal Decimal_value = myDataReader1.GetOracleDecimal(c);
                                                            String val_dec = Decimal_value.ToString().Remove(17);
                                                            ddrow[c] = val_dec;
                                                        }
                                                        catch
                                                        { }
                                                    }
                                                }
                                            }
                                            dt.Rows.Add(ddrow);
                                            ddrow = null;
                                            PostProcessData(ref dt);

                                        }
                                        catch { }

                                        foreach (DataRow dr in dt.Rows)
                                        {

                                            label4.Text = "Table row conversion in progress:" + ir + "/" + count_rows;
                                            progressBar2.Value = ir;
                                            string populate_database_databasename = destdb_name.Text.TrimEnd();
                                            string MyTableName = tablenameescapeseq.Replace("`", string.Empty).TrimEnd();

                                            string insertDataCmd = "Insert Into `" + populate_database_databasename + "`.`" + MyTableName + "` Values (";


                                            string myColValue = string.Empty;

                                            foreach (DataColumn theDataColumn in dt.Columns)
                                            {
                                                myColValue = Convert.ToString(dr[theDataColumn], CultureInfo.InvariantCulture);
                                                myColValue = myColValue.TrimEnd();

                                                myColValue = myColValue.Replace("'", "''");


                                                if (theDataColumn.DataType.Name == "String")
                                                {
                                                    if (theDataColumn.AllowDBNull)
                                                    {
                                                        if (myColValue == "")
                                                        {
                                                            myColValue = "Null";
                                                            insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                        }
                                                        else
                                                        {
                                                            insertDataCmd = insertDataCmd + " '" + myColValue + "' , ";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (myColValue == "")
                                                        {
                                                            myColValue = "";
                                                            insertDataCmd = insertDataCmd + " '" + myColValue + "' ,";
                                                        }
                                                        else
                                                        {
                                                            insertDataCmd = insertDataCmd + " '" + myColValue + "' , ";
                                                        }
                                                    }
                                                }
                                                else if (theDataColumn.DataType.Name == "Double")
                                                {
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "Null";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else
                                                    {
                                                        insertDataCmd = insertDataCmd + "  '" + myColValue + "' ,";
                                                    }
                                                }
                                                else if (theDataColumn.DataType.Name == "Decimal")
                                                {
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "Null";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else
                                                    {
                                                        insertDataCmd = insertDataCmd + "  '" + myColValue + "' ,";
                                                    }
                                                }
                                                else if (theDataColumn.DataType.Name == "Object")
                                                {
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "Null";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else
                                                    {
                                                        insertDataCmd = insertDataCmd + " " + myColValue + ",";
                                                    }
                                                }
                                                else if ((theDataColumn.DataType.Name == "DateTime") && (myColValue.Contains("12:00:00")))
                                                {
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "Null";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else if (myColValue.Contains("12:00:00"))
                                                    {
                                                        try
                                                        {
                                                            DateTime dtt = DateTime.Parse(myColValue, CultureInfo.InvariantCulture);
                                                            myColValue = dtt.ToString("yyyy-MM-dd");
                                                            string innertime = dtt.ToString("HH:mm:ss");
                                                            string[] array = myColValue.Split('-');
                                                            int value = int.Parse(array[0]);
                                                            if (value < 1753)
                                                            {
                                                                insertDataCmd += "'1753-01-01'  ,";
                                                                innertime = string.Empty;
                                                            }
                                                            else
                                                            {
                                                                insertDataCmd = insertDataCmd + " '" + myColValue + " " + innertime + "' ,";
                                                                innertime = string.Empty;
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            Application.UseWaitCursor = false;
                                                            insertDataCmd += "Null ,";
                                                        }

                                                    }
                                                }
                                                else if (theDataColumn.DataType.Name == "DateTime")
                                                {
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "Null";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            DateTime dtt = DateTime.Parse(myColValue, CultureInfo.InvariantCulture);
                                                            string datestring = dtt.ToString("yyyy-MM-dd");
                                                            string[] array = datestring.Split('-');
                                                            int value = int.Parse(array[0]);

                                                            if (value < 1753)
                                                            {
                                                                insertDataCmd += "'1753-01-01' ,";
                                                            }
                                                            else
                                                            {
                                                                myColValue = dtt.ToString("yyyy-MM-dd HH:mm:ss");
                                                                myColValue = myColValue.Replace("PM", string.Empty).Replace("AM", string.Empty);
                                                                insertDataCmd = insertDataCmd + " '" + myColValue + "' ,";
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            Application.UseWaitCursor = false;
                                                            insertDataCmd += "Null ,";
                                                        }
                                                    }
                                                }
                                                else if (theDataColumn.DataType.Name == "TimeSpan")
                                                {
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "Null";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            myColValue = myColValue.Replace("PM", "");
                                                            myColValue = myColValue.Replace("AM", "");
                                                            insertDataCmd = insertDataCmd + " '" + myColValue + "' ,";
                                                        }
                                                        catch
                                                        {
                                                            Application.UseWaitCursor = false;
                                                            string[] array = myColValue.Split(':');
                                                            string dd = array[0].ToString();
                                                            if (dd.Contains("."))
                                                            {
                                                                myColValue = "00:" + array[1].ToString() + ":" + array[2].ToString();
                                                                insertDataCmd = insertDataCmd + " '" + myColValue + "' ,";
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (theDataColumn.DataType.Name == "UInt64")
                                                {
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "Null";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else
                                                    {
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                }
                                                else if (theDataColumn.DataType.Name == "Int64")
                                                {
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "Null";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else
                                                    {
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                }
                                                else if (theDataColumn.AllowDBNull)
                                                {
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "Null";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else if (myColValue.ToLower() == "true")
                                                    {
                                                        insertDataCmd += " '1' , ";
                                                    }
                                                    else if (myColValue.ToLower() == "false")
                                                    {
                                                        insertDataCmd += " '0' , ";
                                                    }
                                                    else
                                                    {
                                                        insertDataCmd = insertDataCmd + " '" + myColValue + "' , ";
                                                    }
                                                }
                                                else
                                                {
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else if (myColValue.ToLower() == "true")
                                                    {
                                                        insertDataCmd += " '1' , ";
                                                    }
                                                    else if (myColValue.ToLower() == "false")
                                                    {
                                                        insertDataCmd += " '0' , ";
                                                    }
                                                    else
                                                    {
                                                        insertDataCmd = insertDataCmd + " '" + myColValue + "' , ";
                                                    }
                                                }
                                                myColValue = string.Empty;
                                            }

                                            insertDataCmd = insertDataCmd.TrimEnd();
                                            insertDataCmd = insertDataCmd.TrimEnd(',');
                                            insertDataCmd = insertDataCmd.TrimEnd(',');
                                            
                                            insertDataCmd = insertDataCmd + ")";
                                            if (insertDataCmd.Contains("\\"))
                                            {
                                                insertDataCmd = insertDataCmd.Replace("\\", "\\\\");
                                            }

                                            MySqlCommand myDataCmd = new MySqlCommand(insertDataCmd, p);
                                            try
                                            {
                                                myDataCmd.ExecuteNonQuery();
                                                myDataCmd.Dispose();
                                            }
                                            catch (MySqlException b)
                                            {
                                                myDataCmd.Dispose();
                                                Conversion_failed(p_list[q_list], b);
                                                if (b.Number == 1042 || b.Number == 0 || b.Number == 1149 || b.Number == 1146)
                                                {
                                                    Receiver_lost_connection = "1042";
                                                }
                                            }
                                            catch (OracleException ex1) { Conversion_failed(p_list[q_list], ex1); }
                                            catch (Exception ex2)
                                            {
                                                Conversion_failed(p_list[q_list], ex2);
                                            }
                                            insertDataCmd = string.Empty;

                                            break;
                                        }
                                        ir++;
                                        dt.Rows.Clear();
                                    }
                                    catch
                                    {
                                        ir++;
                                        dt.Rows.Clear();
                                    }
                                    if (Receiver_lost_connection == "1042")
                                    {
                                        break;
                                    }
                                }
                                myLocateTableCommand2.Dispose();
                                myDataReader1.Dispose();
                            }
                            #endregion
                            label4.Text = "";
                        }

                        catch (OracleException ec)
                        {
                            Conversion_failed(p_list[q_list], ec);
                        }
                        catch (MySqlException exx)
                        {
                            Conversion_failed(p_list[q_list], exx);
                            if (exx.Number == 1042 || exx.Number == 0 || exx.Number == 1149 || exx.Number == 1146)
                            {
                                Receiver_lost_connection = "1042";
                            }
                        }
                        catch (Exception exc) { Conversion_failed(p_list[q_list], exc); }
                    }
                    catch (OracleException ex) { Conversion_failed(p_list[q_list], ex); }
                    catch (MySqlException exe) { Conversion_failed(p_list[q_list], exe); }
                    catch (Exception exc) { Conversion_failed(p_list[q_list], exc); }


                    dt.Clear();
                    dt.Dispose();
                    if (collect_Garbage == 10)
                    {
                        if (connection_check.Oracle_Schema_name_details != "XDB")
                        {
                            MemoryManagement.FlushMemory();
                        }
                        collect_Garbage = 0;
                    }

                    if (Receiver_lost_connection == "1042")
                    {
                        break;
                    }
                }

                #region Pulling Active and dormant Connections

                try
                {
                    if (n.State == ConnectionState.Open)
                    {
                        n.Close();
                    }
                    if ((n.State) == ConnectionState.Closed)
                    {
                        n.Open();
                    }
                    if (p.State == ConnectionState.Open)
                    {
                        p.Close();
                    }
                    if ((p.State) == ConnectionState.Closed)
                    {
                        p.Open();
                    }
                }
                catch { }
                #endregion

                #region FOREIGN KEYS
                if (label8.Text != "true3")
                {
                    string strphone = string.Empty;
                    ArrayList Query_result = new ArrayList();

                    MySqlCommand local = new MySqlCommand();
                    local.Connection = p;

                    try
                    {
                        OracleCommand MyCommand;

                        MyCommand = new Oracle.DataAccess.Client.OracleCommand("SELECT a.constraint_name, a.table_name,LISTAGG(a.column_name, ',') WITHIN GROUP (ORDER BY a.position) as column_name, c.owner, c_pk.table_name as r_table_name,LISTAGG(b.column_name, ',') WITHIN GROUP (ORDER BY b.position) as r_column_name FROM all_cons_columns a JOIN all_constraints c ON a.owner = c.owner  AND a.constraint_name = c.constraint_name JOIN all_constraints c_pk ON c.r_owner = c_pk.owner  AND c.r_constraint_name = c_pk.constraint_name JOIN all_cons_columns b ON C_PK.owner = b.owner AND  C_PK.CONSTRAINT_NAME = b.constraint_name AND b.POSITION = a.POSITION  WHERE c.constraint_type = 'R' and c.OWNER=:own group by a.constraint_name,a.table_name,c.owner, c_pk.table_name");
                
                        MyCommand.Connection = n;
                        MyCommand.BindByName = true;
                        MyCommand.Parameters.Add("own", connection_check.Oracle_Schema_name_details);

                        OracleDataReader MyReader2;
                        MyReader2 = MyCommand.ExecuteReader();

                        while (MyReader2.Read())
                        {
                            Application.DoEvents();
                            Query_result.Add(MyReader2[0].ToString());
                            Query_result.Add(MyReader2[1].ToString());
                            Query_result.Add(MyReader2[2].ToString());
                            Query_result.Add(MyReader2[4].ToString());
                            Query_result.Add(MyReader2[5].ToString());

                            strphone = "Alter table `" + Query_result[1].ToString().TrimEnd() + "` ADD CONSTRAINT `" + Query_result[0].ToString() + "`  FOREIGN KEY  (" + Query_result[2].ToString().TrimEnd() + ") REFERENCES `" + Query_result[3].ToString().TrimEnd() + "`(" + Query_result[4].ToString().TrimEnd() + ") ON DELETE CASCADE ON UPDATE CASCADE;";

                            try
                            {
                                local.Connection = p;
                                local.CommandText = "Use `" + destdb_name.Text.TrimEnd() + "`;SET FOREIGN_KEY_CHECKS=0";
                                try
                                {
                                    local.ExecuteNonQuery();
                                }
                                catch
                                {
                                    Application.DoEvents();
                                    Application.UseWaitCursor = false;
                                }
                                local.CommandText = strphone;
                                local.ExecuteNonQuery();
                                Query_result.Clear();
                            }
                            catch
                            {
                                Application.DoEvents();
                                Application.UseWaitCursor = false;
                                Query_result.Clear();
                            }
                            strphone = string.Empty;
                            Query_result.Clear();
                        }
                        MyCommand.Dispose();
                        MyReader2.Dispose();
                        local.Dispose();
                    }
                    catch { }
                }
                #endregion

        
                Convert_DB_Counter = 0;
                progressBar1.Hide();
                progressBar2.Hide();
                
                Back_btn.Enabled = true;
                btnconvert.Enabled = true;

                button4.Visible = false;
                button5.Visible = false;
                value_verify_stop = 0;
                lblProg.Text = "";
                Table_Count.Text = "";
                label4.Text = "";

                p_list.Clear();
                if ((n.State) == System.Data.ConnectionState.Open)
                {
                    n.Close();
                    n.Dispose();
                }
                if ((p.State) == System.Data.ConnectionState.Open)
                {
                    p.Close();
                    p.Dispose();
                }
            }
            catch (MySqlException s)
            {
                Conversion_failed(destdb_name.Text.TrimEnd(), s);
                if (s.Number == 1042 || s.Number == 0 || s.Number == 1149 || s.Number == 1146)
                {
                    Receiver_lost_connection = "1042";
                   
                }
                Application.UseWaitCursor = false;
                progressBar1.Hide();
                progressBar2.Hide();
                
                Back_btn.Enabled = true;
                btnconvert.Enabled = true;

                button4.Visible = false;
                button5.Visible = false;
                Skip_Cons_counter = 0;
                value_verify_stop = 0;
                lblProg.Text = "";
                Table_Count.Text = "";
                label4.Text = "";
            }
            catch (Exception s)
            {
                Conversion_failed(destdb_name.Text.TrimEnd(), s);
                Application.UseWaitCursor = false;
                progressBar1.Hide();
                progressBar2.Hide();
               
                Back_btn.Enabled = true;
                btnconvert.Enabled = true;

                button4.Visible = false;
                button5.Visible = false;
                Skip_Cons_counter = 0;
                value_verify_stop = 0;
                lblProg.Text = "";
                Table_Count.Text = "";
                label4.Text = "";
            }
            finally
            {
                if (n != null) n.Dispose();
                if (p != null) p.Dispose();
            }
            }

            try
            {
                OracleConnection.ClearAllPools();
                MySqlConnection.ClearAllPools();
            }
            catch { Application.UseWaitCursor = false;}

            if (Receiver_lost_connection == "1042")
            {
                MessageBox.Show("Database Connection with destination technology has been interrupted or closed. Please check your connection details and try again.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Receiver_lost_connection = string.Empty;
            }
            else if (!string.IsNullOrEmpty(Conversion_errors))
            {
                MessageBox.Show("Oracle to MySQL Conversion completed with errors:\n" + Conversion_errors, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Oracle to MySQL Conversion completed Successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            if (connection_check.Oracle_Schema_name_details != "XDB")
            {
                MemoryManagement.FlushMemory();
            }
            Convert_DB_Counter = 0;
            Skip_Cons_counter = 0;
            Defination_counter = 0;
            Receiver_lost_connection = "";
            Conversion_errors = "";
            value_verify_stop = 0;
            stop = 0;
            fn_no = 0;
            values_verify = 0;

            groupBox1.Enabled = true;
            groupBox2.Enabled = true;
            
            for (int k = 0, count = chktb.Items.Count; k < count; k++)
            {
                chktb.SetItemChecked(k, false);
            }
        }
    }
}
