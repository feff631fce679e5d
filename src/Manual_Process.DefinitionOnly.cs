/*
 * Copies the structure of selected Oracle tables and views into a MySQL database without copying
 * any rows. The table names checked in chktb are joined by the view names held on connection_check
 * into one work list. For each entry the method reads the column layout from Oracle and maps the
 * types to MySQL names. It then runs a CREATE TABLE statement, followed by primary-key, unique and
 * non-unique index statements. After the loop it reconnects both databases and adds every foreign
 * key found in the Oracle schema, then resets the progress controls.
 */
namespace OracleToMySQL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using MySql.Data.MySqlClient;
    using Oracle.DataAccess.Client;

    public partial class Manual_Process : Form
    {
        /// <summary>
        /// Opens both connections, builds the work list, then runs one pass per table or view, each
        /// of which can stop early on a user flag or a lost MySQL connection. Most per-statement
        /// errors are absorbed so the next object is still tried. Failures of a whole object are
        /// passed to Conversion_failed with its name.
        /// </summary>
        public void defination_only()
        {
            // Declared outside the try so the finally block can dispose whichever connections were
            // created, even when opening one of them throws.
            OracleConnection oracleConn = null;
            MySqlConnection mySqlCon = null;
            try
            {
                Table_Count.Visible = true;
                lblProg.Visible = true;
                label4.Visible = true;
                // Builds a full Oracle connect descriptor (host, port, service name) inline, so no
                // tnsnames entry is needed on the client.
                string ConnectionString = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=" + connection_check.Oracle_ServerName_details + ")(PORT=" + connection_check.Oracle_PortNo_details + ")) (CONNECT_DATA=(SERVICE_NAME=" + connection_check.Oracle_Service_name_details + ")));User Id=" + connection_check.Oracle_UserName_details + ";Password=" + connection_check.Oracle_Password_details + ";";
                oracleConn = new OracleConnection(ConnectionString);
                oracleConn.Open();
                // No database is named in the MySQL connection, so every statement below qualifies
                // objects with destdb_name, or switches to it with Use.
                string myConnectionString = "server='" + connection_check.mysqlServername_details + "';userid='" + connection_check.mysqlusername_details + "';password='" + connection_check.mysqlpassword_details + "';Port='" + connection_check.mysqlport_details + "';charset=utf8;Connection LifeTime=0;";
                mySqlCon = new MySqlConnection(myConnectionString);
                mySqlCon.Open();
                List<string> tables = new List<string>();
                tables.Clear();
                List<string> views = new List<string>();
                views.Clear();
                // Checked table names are taken in the order chktb lists them, and that order sets
                // the order in which tables are created.
                for (int i = 0; i <= chktb.CheckedItems.Count - 1; i++)
                {
                    tables.Add(chktb.CheckedItems[i].ToString());
                }
                // The counts of tables and views are stored on connection_check, where other code
                // can read the totals of the current run.
                connection_check.checked_tables_total = tables.Count;
                if (connection_check.total_views > 0)
                {
                    // NextFormsArrayList is read at positions 0 through total_views-1, so it must
                    // hold at least that many view names.
                    for (int i = 0; i <= connection_check.total_views - 1; i++)
                    {
                        views.Add(connection_check.NextFormsArrayList[i].ToString());
                    }
                }
                connection_check.checked_views_total = views.Count;
                // current_position starts at the end of the table list and moves one step with
                // each insert, so views are appended after all tables in their own order.
                int current_position = 0;
                current_position = tables.Count;
                int expected_position_view = current_position;
                int final_total = 0;
                final_total = tables.Count + views.Count;
                // Example: with 3 tables and 2 views, pass i=3 inserts views[0] at index 3 and
                // moves current_position to 4, and pass i=4 inserts views[1] at index 4. The list
                // then holds 5 names. The empty catch absorbs an index error when a views entry is
                // missing.
                for (int i = 0; i <= final_total - 1; i++)
                {
                    try
                    {
                        if (i == current_position)
                        {
                            tables.Insert(i, views[i - expected_position_view]);
                            current_position = current_position + 1;
                        }
                    }
                    catch
                    {
                    }
                }
                // total_views is set back to zero once the views are moved into the work list, so
                // a later call sees no views unless the count is set again.
                connection_check.total_views = 0;
                expected_position_view = 0;
                current_position = 0;
                views.Clear();
                progressBar1.Minimum = 0;
                // The progress bar runs from 0 up to the combined count of tables and views, one
                // step per work-list entry.
                progressBar1.Maximum = final_total;
                // values_tb caps how many passes run in this call. For any count other than 1 it
                // is halved with integer division, so 5 entries give 2 and 1 entry stays 1.
                values_tb = tables.Count;
                if (values_tb != 1)
                {
                    values_tb = values_tb / 2;
                }
                // Matches any single quote. Table names that contain one are rewritten below,
                // because they sit inside backtick-quoted MySQL identifiers built by string
                // concatenation.
                Regex checksinglequotes_regex = new Regex(@"'");
                for (int i = 0; i <= final_total - 1; i++)
                {
                    // Defination_counter is a form field, not a local. Starting from zero with 5
                    // entries (values_tb 2), passes i=0 and i=1 run, and on i=2 the counter
                    // reaches 3 and the loop stops. Both values are reset when the loop stops here
                    // and again at the end of the method.
                    Defination_counter++;
                    if (Defination_counter > values_tb)
                    {
                        values_tb = 0;
                        Defination_counter = 0;
                        break;
                    }
                    DataTable tabSchema = new DataTable();
                    // DoEvents lets queued UI messages run, so a stop flag set by another handler
                    // on this form while they run is seen by the checks just below.
                    System.Windows.Forms.Application.DoEvents();
                    // When value_verify_stop is 2, the progress controls are hidden and the flag
                    // is cleared before leaving the loop. The break exits only the table loop, so
                    // the reconnect and foreign-key steps below still run.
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
                    // Unlike the branch above, this path leaves stop at 1, so any later call that
                    // reaches this check also stops at its first pass.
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
                        progressBar1.Show();
                        button5.Visible = true;
                        // Shows the 1-based position, for example "3 of 5 Table(s) are
                        // converted.", before the object is processed.
                        Table_Count.Text = (i + 1) + " of " + final_total + " Table(s) are converted.";
                        progressBar1.Value = i;
                        // The schema name is left unquoted, while the table name is wrapped in
                        // double quotes with any embedded double quote doubled. A name such as a"b
                        // becomes "a""b", so mixed-case names and special characters reach Oracle
                        // unchanged.
                        OracleCommand cmd = new OracleCommand("select * from " + connection_check.Oracle_Schema_name_details + ".\"" + tables[i].Replace("\"", "\"\"") + "\"", oracleConn);
                        OracleDataAdapter adpt = new OracleDataAdapter(cmd);
                        // list_type stays empty unless the fallback below fills it. The CREATE
                        // TABLE builder checks it to decide whether an unmatched type becomes
                        // varchar.
                        List<string> list_type = new List<string> { };
                        list_type.Clear();
                        try
                        {
                            // With SchemaType.Source, FillSchema reads only column metadata,
                            // including names and nullability, into tabSchema. No rows are
                            // fetched.
                            adpt.FillSchema(tabSchema, SchemaType.Source);
                        }
                        catch
                        {
                            // The fallback first closes and reopens the Oracle connection, then
                            // rebuilds the column list by hand from the data dictionary.
                            oracleConn.Close();
                            oracleConn.Open();
                            List<string> data_types = new List<string>();
                            data_types.Clear();
                            ArrayList column_name_list = new ArrayList();
                            column_name_list.Clear();
                            OracleDataReader sourceDataReader = null;
                            // Columns are read in COLUMN_ID order, the same order the second
                            // dictionary query below uses, so both lists line up by position.
                            // Binding by name lets the parameters match :table_name and :owner
                            // whatever order they are added in.
                            OracleCommand source_cmd = new OracleCommand("SELECT * FROM all_tab_columns WHERE table_name=:table_name AND Owner=:owner order by COLUMN_ID", oracleConn);
                            source_cmd.BindByName = true;
                            source_cmd.Parameters.Add(new OracleParameter("table_name", tables[i]));
                            source_cmd.Parameters.Add(new OracleParameter("owner", connection_check.Oracle_Schema_name_details));
                            sourceDataReader = source_cmd.ExecuteReader();
                            // These lowercase Oracle type names decide below which columns get a
                            // typed DataColumn. The same list is later read by the CREATE TABLE
                            // builder.
                            list_type.Add("bfile");
                            list_type.Add("blob");
                            list_type.Add("char");
                            list_type.Add("clob");
                            list_type.Add("date");
                            list_type.Add("interval day to second");
                            list_type.Add("interval day to month");
                            list_type.Add("long");
                            list_type.Add("long raw");
                            list_type.Add("nclob");
                            list_type.Add("nchar");
                            list_type.Add("number");
                            list_type.Add("nvarchar2");
                            list_type.Add("raw");
                            list_type.Add("ref cursor");
                            list_type.Add("timestamp");
                            list_type.Add("timestamp with local time zone");
                            list_type.Add("timestamp with time zone");
                            list_type.Add("urowid");
                            list_type.Add("varchar2");
                            list_type.Add("xmltype");
                            list_type.Add("binary_double");
                            list_type.Add("binary_float");
                            list_type.Add("date");
                            list_type.Add("interval day");
                            list_type.Add("interval month");
                            list_type.Add("long");
                            // In all_tab_columns, position 2 is COLUMN_NAME and position 3 is
                            // DATA_TYPE. Each newly added type is lowercased along with the whole
                            // list, so comparisons against list_type match.
                            while (sourceDataReader.Read())
                            {
                                System.Windows.Forms.Application.DoEvents();
                                column_name_list.Add(sourceDataReader[2].ToString());
                                data_types.Add(sourceDataReader[3].ToString());
                                data_types = data_types.ConvertAll(s => s.ToLower());
                            }
                            sourceDataReader.Dispose();
                            source_cmd.Dispose();
                            // The later steps read only the column count and each column's
                            // AllowDBNull from tabSchema. A DataColumn created with Columns.Add
                            // allows DBNull by default, so every column built here is later
                            // declared Null, whatever its Oracle constraint.
                            for (int c = 0; c < data_types.Count; c++)
                            {
                                // A type not in list_type, for example a timestamp reported with
                                // precision such as "timestamp(6)", is added as a string column.
                                if (list_type.Contains(data_types[c]))
                                {
                                    if (data_types[c] == "bfile")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(Byte[]));
                                    }
                                    else if (data_types[c] == "blob")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(Byte[]));
                                    }
                                    else if (data_types[c] == "raw")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(Byte[]));
                                    }
                                    else if (data_types[c] == "long raw")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(Byte[]));
                                    }
                                    else if (data_types[c] == "binary_double")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(double));
                                    }
                                    else if (data_types[c] == "binary_float")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(decimal));
                                    }
                                    else if (data_types[c] == "char")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                    else if (data_types[c] == "nchar")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                    else if (data_types[c] == "clob")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                    else if (data_types[c] == "nclob")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                    else if (data_types[c] == "long")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                    else if (data_types[c] == "nvarchar2")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                    else if (data_types[c] == "varchar2")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                    else if (data_types[c] == "urowid")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                    else if (data_types[c] == "xmltype")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                    else if (data_types[c] == "number")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(double));
                                    }
                                    else if (data_types[c] == "dec")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(double));
                                    }
                                    else if (data_types[c] == "decimal")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(decimal));
                                    }
                                    else if (data_types[c] == "float")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(double));
                                    }
                                    else if (data_types[c] == "double")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(double));
                                    }
                                    else if (data_types[c] == "double precision")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(double));
                                    }
                                    else if (data_types[c] == "int")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(double));
                                    }
                                    else if (data_types[c] == "integer")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(double));
                                    }
                                    else if (data_types[c] == "real")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(double));
                                    }
                                    else if (data_types[c] == "smallint")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(double));
                                    }
                                    else if (data_types[c] == "date")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(DateTime));
                                    }
                                    else if (data_types[c] == "datetime")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(DateTime));
                                    }
                                    else if (data_types[c] == "timestamp")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(DateTime));
                                    }
                                    else if (data_types[c] == "time")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(TimeSpan));
                                    }
                                    else if (data_types[c] == "interval year to month")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                    else if (data_types[c] == "interval year to second")
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                    else
                                    {
                                        tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                    }
                                }
                                else
                                {
                                    tabSchema.Columns.Add(column_name_list[c].ToString(), typeof(string));
                                }
                            }
                        }
                        // The select command has served only to read the schema, so it is
                        // cancelled and its adapter released before the next dictionary queries
                        // run on the same connection.
                        cmd.Cancel();
                        adpt.Dispose();
                        // Start here for column type and length
                        List<string> datatype = new List<string>();
                        // A second read of all_tab_columns, made whether or not FillSchema worked.
                        // It gives the column names, lowercased types and DATA_LENGTH (position 6)
                        // that the CREATE TABLE statement is built from.
                        ArrayList column_name = new ArrayList();
                        ArrayList data_length = new ArrayList();
                        data_length.Clear();
                        OracleDataReader Out_DataReader = null;
                        OracleCommand Out_cmd = new OracleCommand("SELECT * FROM all_tab_columns WHERE table_name=:table_name AND Owner=:owner order by COLUMN_ID", oracleConn);
                        Out_cmd.BindByName = true;
                        Out_cmd.Parameters.Add(new OracleParameter("table_name", tables[i]));
                        Out_cmd.Parameters.Add(new OracleParameter("owner", connection_check.Oracle_Schema_name_details));
                        Out_DataReader = Out_cmd.ExecuteReader();
                        while (Out_DataReader.Read())
                        {
                            column_name.Add(Out_DataReader[2].ToString());
                            datatype.Add(Out_DataReader[3].ToString());
                            datatype = datatype.ConvertAll(s => s.ToLower());
                            data_length.Add(Out_DataReader[6].ToString());
                        }
                        // Each loop below swaps every exact match of one Oracle type name for a
                        // MySQL name in place. This keeps datatype aligned by position with
                        // column_name and data_length. Only whole strings match, so "timestamp(6)"
                        // or "interval day(2) to second(6)" pass through unchanged to the
                        // substring checks in the builder.
                        while (datatype.Contains("nchar"))
                        {
                            int index = datatype.IndexOf("nchar");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "char");
                        }
                        while (datatype.Contains("nvarchar2"))
                        {
                            int index = datatype.IndexOf("nvarchar2");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "varchar");
                        }
                        while (datatype.Contains("varchar2"))
                        {
                            int index = datatype.IndexOf("varchar2");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "varchar");
                        }
                        // Only the exact string "long" matches here. "long raw" is a different
                        // list entry and is mapped separately below.
                        while (datatype.Contains("long"))
                        {
                            int index = datatype.IndexOf("long");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "longtext");
                        }
                        // Maps "raw" to varbinary. The builder then adds the Oracle DATA_LENGTH as
                        // the size, so RAW(16) becomes varbinary(16).
                        while (datatype.Contains("raw"))
                        {
                            int index = datatype.IndexOf("raw");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "varbinary");
                        }
                        while (datatype.Contains("long raw"))
                        {
                            int index = datatype.IndexOf("long raw");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "longblob");
                        }
                        // The numeric family (number, numeric, float, dec, decimal, integer,
                        // double precision, real) all become double. Precision and scale are not
                        // carried over, since only data_length is kept and the builder writes
                        // double without a size.
                        while (datatype.Contains("number"))
                        {
                            int index = datatype.IndexOf("number");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "double");
                        }
                        while (datatype.Contains("numeric"))
                        {
                            int index = datatype.IndexOf("numeric");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "double");
                        }
                        while (datatype.Contains("float"))
                        {
                            int index = datatype.IndexOf("float");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "double");
                        }
                        while (datatype.Contains("dec"))
                        {
                            int index = datatype.IndexOf("dec");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "double");
                        }
                        while (datatype.Contains("decimal"))
                        {
                            int index = datatype.IndexOf("decimal");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "double");
                        }
                        while (datatype.Contains("integer"))
                        {
                            int index = datatype.IndexOf("integer");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "double");
                        }
                        while (datatype.Contains("double precision"))
                        {
                            int index = datatype.IndexOf("double precision");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "double");
                        }
                        while (datatype.Contains("real"))
                        {
                            int index = datatype.IndexOf("real");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "double");
                        }
                        // Large object types map to MySQL's largest forms. BFILE and BLOB become
                        // longblob, and CLOB and NCLOB become longtext.
                        while (datatype.Contains("bfile"))
                        {
                            int index = datatype.IndexOf("bfile");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "longblob");
                        }
                        while (datatype.Contains("blob"))
                        {
                            int index = datatype.IndexOf("blob");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "longblob");
                        }
                        while (datatype.Contains("clob"))
                        {
                            int index = datatype.IndexOf("clob");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "longtext");
                        }
                        while (datatype.Contains("nclob"))
                        {
                            int index = datatype.IndexOf("nclob");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "longtext");
                        }
                        while (datatype.Contains("urowid"))
                        {
                            int index = datatype.IndexOf("urowid");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "text");
                        }
                        // binary_float becomes text and binary_double becomes longtext, so both
                        // land in the builder's text branches, not the double branch.
                        while (datatype.Contains("binary_float"))
                        {
                            int index = datatype.IndexOf("binary_float");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "text");
                        }
                        while (datatype.Contains("binary_double"))
                        {
                            int index = datatype.IndexOf("binary_double");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "longtext");
                        }
                        while (datatype.Contains("xmltype"))
                        {
                            int index = datatype.IndexOf("xmltype");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "longtext");
                        }
                        // boolean becomes tinyint. The builder has no tinyint branch, so such a
                        // column ends up as varchar of its data length.
                        while (datatype.Contains("boolean"))
                        {
                            int index = datatype.IndexOf("boolean");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "tinyint");
                        }
                        while (datatype.Contains("pls_integer"))
                        {
                            int index = datatype.IndexOf("pls_integer");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "text");
                        }
                        while (datatype.Contains("binary_integer"))
                        {
                            int index = datatype.IndexOf("binary_integer");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "text");
                        }
                        while (datatype.Contains("mlslabel"))
                        {
                            int index = datatype.IndexOf("mlslabel");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "text");
                        }
                        // The reader and command are disposed once all columns are read, so the
                        // Oracle connection is free for the constraint queries that follow.
                        Out_DataReader.Dispose();
                        Out_cmd.Dispose();
                        // Here building the query for creation of table and execution of the query.
                        string createquery = string.Empty;
                        string table_name = string.Empty;
                        // In version mode 3, the name's UTF-8 bytes are reread as Windows-1252
                        // characters. Any non-ASCII character turns into several characters; for
                        // example é (two UTF-8 bytes) becomes Ã©. ASCII names are unchanged.
                        if (connection_check.mysql_server_version_mode == 3)
                        {
                            string invalidmyString = tables[i].ToString().TrimEnd();
                            Encoding iso = Encoding.GetEncoding("Windows-1252");
                            Encoding utf8 = Encoding.UTF8;
                            byte[] utfBytes = utf8.GetBytes(invalidmyString);
                            table_name = iso.GetString(utfBytes);
                            utfBytes = null;
                            invalidmyString = string.Empty;
                            // In this mode a semicolon is replaced with an underscore only when
                            // the name also contains a single quote. A name with a semicolon but
                            // no quote keeps it.
                            if (checksinglequotes_regex.IsMatch(table_name))
                            {
                                table_name = table_name.Replace("'", "_").Replace(";", "_");
                            }
                        }
                        else
                        {
                            // In other modes only single quotes are replaced, so O'Brien becomes
                            // O_Brien. Trailing spaces are trimmed in both branches.
                            table_name = tables[i].ToString().TrimEnd();
                            if (checksinglequotes_regex.IsMatch(table_name))
                            {
                                table_name = table_name.Replace("'", "_");
                            }
                        }
                        // The database name comes from the destdb_name text box and is qualified
                        // explicitly, because the connection has no default database. table_name,
                        // as rewritten above, is also used by the ALTER and CREATE INDEX
                        // statements for this object.
                        createquery = "Create Table  `" + destdb_name.Text.TrimEnd() + "`.`" + table_name + "` (";
                        // The statement has one entry per DataColumn in tabSchema. Names and types
                        // come from the dictionary lists by the same position, so those lists must
                        // be at least this long, or the index error reaches the catch blocks below
                        // and the object is reported as failed.
                        int col_count = tabSchema.Columns.Count;
                        int col_no = 0;
                        // The inner while runs at most once per DataColumn, because it always ends
                        // in break. col_no therefore advances by one for each column, pairing the
                        // Nth DataColumn's nullability with the Nth dictionary entry.
                        foreach (DataColumn col in tabSchema.Columns)
                        {
                            while (col_no < col_count)
                            {
                                //to avoid index error on 64 char.in MySql.
                                string coln = column_name[col_no].ToString().TrimEnd();
                                string coltype = datatype[col_no].ToString();
                                try
                                {
                                    // MySQL identifiers are limited to 64 characters. A name
                                    // longer than that is cut to its first 63; for example, a
                                    // 70-character name keeps 63.
                                    if (coln.Length > 64)
                                    {
                                        coln = coln.Remove(63);
                                    }
                                }
                                catch
                                {
                                }
                                // char and varchar (including the former nchar, varchar2 and
                                // nvarchar2) keep the Oracle DATA_LENGTH, so VARCHAR2(50) becomes
                                // varchar(50). A length of 0 is changed to 254 after the statement
                                // is assembled.
                                if (datatype[col_no] == "char" || datatype[col_no] == "varchar")
                                {
                                    createquery = createquery + " `" + coln + "` " + datatype[col_no] + "(" + data_length[col_no] + ") ";
                                }
                                else if (datatype[col_no] == "rowid")
                                {
                                    coltype = "varchar";
                                    createquery = createquery + " `" + coln + "` " + coltype + "(18) ";
                                    coltype = "";
                                }
                                else if (datatype[col_no] == "varbinary")
                                {
                                    createquery = createquery + " `" + coln + "` " + datatype[col_no] + "(" + data_length[col_no] + ") ";
                                }
                                else if (coltype.Contains("interval"))
                                {
                                    coltype = "varchar";
                                    createquery = createquery + " `" + coln + "` " + coltype + "(255) ";
                                    coltype = "";
                                }
                                else if (coltype.Contains("sdo_"))
                                {
                                    coltype = "varchar";
                                    createquery = createquery + " `" + coln + "` " + coltype + "(255) ";
                                    coltype = "";
                                }
                                else if (coltype.Contains("timestamp"))
                                {
                                    coltype = "datetime";
                                    createquery = createquery + " `" + coln + "` " + coltype + " ";
                                    coltype = "";
                                }
                                else if (datatype[col_no] == "double")
                                {
                                    createquery = createquery + " `" + coln + "` " + datatype[col_no] + " ";
                                }
                                else if (coltype.Contains("date"))
                                {
                                    coltype = "datetime";
                                    createquery = createquery + " `" + coln + "` " + coltype + " ";
                                    coltype = "";
                                }
                                else if (datatype[col_no] == "text")
                                {
                                    createquery = createquery + " `" + coln + "` " + datatype[col_no] + " ";
                                }
                                else if (datatype[col_no] == "longtext")
                                {
                                    createquery = createquery + " `" + coln + "` " + datatype[col_no] + " ";
                                }
                                else if (datatype[col_no] == "blob")
                                {
                                    createquery = createquery + " `" + coln + "` " + datatype[col_no] + " ";
                                }
                                else if (datatype[col_no] == "longblob")
                                {
                                    createquery = createquery + " `" + coln + "` " + datatype[col_no] + " ";
                                }
                                else if (!list_type.Contains(datatype[col_no]))
                                {
                                    coltype = "varchar";
                                    createquery = createquery + " `" + coln + "` " + coltype + "(" + data_length[col_no] + ") ";
                                    coltype = "";
                                }
                                else
                                {
                                    createquery = createquery + " `" + coln + "` " + datatype[col_no] + "";
                                }
                                // Nullability comes from the DataColumn. FillSchema sets it from
                                // the Oracle column; the fallback leaves it true. Each column
                                // definition ends with a comma that is trimmed after the loop.
                                if (col.AllowDBNull == false)
                                {
                                    createquery = createquery + " Not Null ";
                                    createquery = createquery + ",";
                                }
                                else if (col.AllowDBNull == true)
                                {
                                    createquery = createquery + " Null ";
                                    createquery = createquery + ",";
                                }
                                else
                                {
                                    createquery = createquery + " ,";
                                }
                                col_no = col_no + 1;
                                break;
                            }
                        }
                        // Removes the comma after the last column before the closing parenthesis
                        // is added. With no columns at all, the statement ends in "()" and MySQL
                        // rejects it.
                        createquery = createquery.TrimEnd(',', '\n');
                        createquery = createquery.TrimEnd(',') + ")";
                        // Modes 5 and above add an InnoDB engine and a utf8 binary collation, so
                        // text comparisons in the new table are case-sensitive.
                        if (connection_check.mysql_server_version_mode >= 5)
                        {
                            createquery = createquery + "ENGINE = INNODB CHARACTER SET utf8 COLLATE utf8_bin;";
                        }
                        // REPLACE COLUMN lENGTH -- n/vchar (0) -- varchar (254)
                        createquery = createquery.Replace("(0)", "(254)");
                        // The label strips backticks and square brackets from the name shown, but
                        // the name itself is unchanged.
                        lblProg.Text = tables[i].Replace("`", string.Empty).Replace("[", string.Empty).Replace("]", string.Empty) + ":-Table Conversion in progress, Please wait.";
                        MySqlCommand mysqlCmd = new MySqlCommand();
                        // Creating the table comes first because every key and index statement
                        // below alters the table it makes. If creation throws, none of them run
                        // for this object.
                        try
                        {
                            mysqlCmd.Connection = mySqlCon;
                            mysqlCmd.CommandText = createquery;
                            mysqlCmd.ExecuteNonQuery();
                            createquery = string.Empty;
                            ArrayList pk_column_name = new ArrayList();
                            pk_column_name.Clear();
                            // For primary key Define
                            if (label8.Text != "true3")
                            {
                                try
                                {
                                    // Reads the primary-key columns in key order. Position 1 is
                                    // the column name and position 4 is DATA_LENGTH from
                                    // all_tab_cols.
                                    OracleCommand Out_cmd3 = new OracleCommand();
                                    Out_cmd3.CommandText = "SELECT distinct ac.constraint_name, acc.column_name, acc.position, atc.data_type, atc.data_length  FROM all_constraints ac JOIN all_cons_columns acc  ON (ac.CONSTRAINT_NAME = acc.CONSTRAINT_NAME)   JOIN all_tab_cols atc ON (ac.owner = atc.owner AND  ac.table_name = atc.TABLE_NAME AND  acc.COLUMN_NAME = atc.COLUMN_NAME) WHERE ac.owner = :owner AND ac.table_name = :table_name AND ac.constraint_type = 'P' ORDER BY acc.position";
                                    Out_cmd3.BindByName = true;
                                    Out_cmd3.Parameters.Add(new OracleParameter("owner", connection_check.Oracle_Schema_name_details));
                                    Out_cmd3.Parameters.Add(new OracleParameter("table_name", tables[i]));
                                    Out_cmd3.Connection = oracleConn;
                                    OracleDataReader index_datareader = Out_cmd3.ExecuteReader();
                                    string index_query = string.Empty;
                                    // The table name has any backticks removed so it sits
                                    // correctly inside the backtick quotes of the ALTER statement.
                                    index_query = "Alter table `" + destdb_name.Text.TrimEnd() + "`.`" + table_name.Replace("`", string.Empty).TrimEnd() + "` ADD PRIMARY KEY (";
                                    ArrayList data_length_col = new ArrayList();
                                    data_length_col.Clear();
                                    while (index_datareader.Read())
                                    {
                                        pk_column_name.Add(index_datareader[1].ToString().TrimEnd());
                                        data_length_col.Add(index_datareader[4].ToString().TrimEnd());
                                    }
                                    // Columns 255 or longer get a 255-character prefix, because
                                    // MySQL limits the size of key parts. A VARCHAR2(400) key
                                    // column becomes `col`(255).
                                    for (int pk_no = 0; pk_no < pk_column_name.Count; pk_no++)
                                    {
                                        int length = Convert.ToInt32(data_length_col[pk_no]);
                                        if (length >= 255)
                                        {
                                            index_query = index_query + "`" + pk_column_name[pk_no] + "`(255),";
                                        }
                                        else
                                        {
                                            index_query = index_query + "`" + pk_column_name[pk_no] + "`,";
                                        }
                                    }
                                    // Closes the column list. The following append and trim of a
                                    // comma leave one trailing space, which MySQL ignores.
                                    index_query = index_query.TrimEnd(',') + ")";
                                    index_query = index_query + " ,";
                                    index_query = index_query.TrimEnd(','); MySqlCommand primary_key_cmd = new MySqlCommand(index_query, mySqlCon);
                                    // A failed ALTER, for example when the key already exists or
                                    // is too long, is absorbed here, so the unique and non-unique
                                    // indexes are still tried.
                                    try
                                    {
                                        primary_key_cmd.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.Application.DoEvents();
                                    }
                                    index_datareader.Dispose();
                                    Out_cmd3.Dispose();
                                    index_query = "";
                                }
                                catch (MySqlException)
                                {
                                    // Any other error in the primary-key step turns off the wait
                                    // cursor and is not reported through Conversion_failed.
                                    Application.UseWaitCursor = false;
                                }
                                catch
                                {
                                    Application.UseWaitCursor = false;
                                }
                            }
                            // For Primary key define End here
                            // Unique Keys
                            if (label8.Text != "true3")
                            {
                                try
                                {
                                    string indexquery_Unique = string.Empty;
                                    // The LISTAGG calls join the column names and lengths with "
                                    // ," in column order. Each row is one unique-constraint index,
                                    // with the columns in the order position 0 names, 1 index
                                    // name, 2 lengths, 3 uniqueness.
                                    OracleCommand Out_cmd2 = new OracleCommand("select Distinct listagg(ic.column_name,' ,') Within group(Order by ic.COLUMN_POSITION) ,ic.index_name, listagg(ic.COLUMN_LENGTH,' ,') Within group(Order by ic.COLUMN_POSITION), i.uniqueness,i.OWNER,c.constraint_name, c.constraint_type from all_ind_columns ic, all_indexes i, all_constraints c where ic.index_name = i.index_name and i.index_name = c.index_name and i.table_name = :table_name and i.OWNER=:owner and c.constraint_type='U' GROUP BY ic.index_name,i.uniqueness, i.OWNER,c.constraint_name, c.constraint_type");
                                    Out_cmd2.BindByName = true;
                                    Out_cmd2.Parameters.Add(new OracleParameter("table_name", tables[i]));
                                    Out_cmd2.Parameters.Add(new OracleParameter("owner", connection_check.Oracle_Schema_name_details));
                                    Out_cmd2.Connection = oracleConn;
                                    OracleDataReader index_datareader2 = Out_cmd2.ExecuteReader();
                                    ArrayList List_data = new ArrayList();
                                    List_data.Clear();
                                    // List_data is reused for every row and cleared at the end of
                                    // each pass, so positions 0 to 3 always refer to the current
                                    // index.
                                    while (index_datareader2.Read())
                                    {
                                        List_data.Add(index_datareader2[0]);
                                        List_data.Add(index_datareader2[1]);
                                        List_data.Add(index_datareader2[2]);
                                        List_data.Add(index_datareader2[3].ToString().ToLower());
                                        string column_names = "";
                                        string column_lengths = "";
                                        column_names = List_data[0].ToString();
                                        column_lengths = List_data[2].ToString();
                                        try
                                        {
                                            // Splitting on a comma turns "A ,B" into "A " and "B",
                                            // and TrimEnd removes the space. int.Parse accepts the
                                            // trailing space in lengths such as "10 ". Lengths "10
                                            // ,300" give `A`,`B`(255); here the cutoff is 256, so
                                            // a 255-long column gets no prefix.
                                            if (column_names.Contains(","))
                                            {
                                                string[] com = { "," };
                                                string[] col_name_arr = column_names.Split(com, StringSplitOptions.None);
                                                string[] col_length_arr = column_lengths.Split(com, StringSplitOptions.None);
                                                string newcoluni = string.Empty;
                                                for (int kc = 0; kc < col_name_arr.Length; kc++)
                                                {
                                                    int col_length = int.Parse(col_length_arr[kc].ToString());
                                                    if (col_length >= 256)
                                                    {
                                                        newcoluni = newcoluni + "`" + (col_name_arr[kc].Replace(",", "")).TrimEnd() + "`(255),";
                                                    }
                                                    else
                                                    {
                                                        newcoluni = newcoluni + "`" + (col_name_arr[kc].Replace(",", "")).TrimEnd() + "`,";
                                                    }
                                                }
                                                newcoluni = newcoluni.TrimEnd(',', '\n');
                                                List_data.RemoveAt(0);
                                                List_data.Insert(0, newcoluni);
                                                col_name_arr = null;
                                                com = null;
                                            }
                                            else
                                            {
                                                // Single-column form. A length of 256 or more gives
                                                // a 255-character prefix. If the length cannot be
                                                // parsed, the catch leaves position 0 removed, so
                                                // the entries shift down by one for the rest of this
                                                // row.
                                                try
                                                {
                                                    List_data.RemoveAt(0);
                                                    int length = Int32.Parse(column_lengths);
                                                    if (length >= 256)
                                                    {
                                                        List_data.Insert(0, "`" + column_names + "`(255)");
                                                    }
                                                    else
                                                    {
                                                        List_data.Insert(0, "`" + column_names + "`");
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        //to avoid index error on 64 char.in MySql.
                                        if (List_data[1].ToString().Length > 64)
                                        {
                                            // Index names longer than 64 characters are cut to 63,
                                            // as with column names.
                                            List_data[1] = List_data[1].ToString().Remove(63);
                                        }
                                        // Index names containing "pk" or "_primary", in any case,
                                        // are not created here. For them the statement text stays
                                        // empty before it is run, and the catch below absorbs
                                        // whatever the execution raises.
                                        if (!List_data[1].ToString().ToLower().Contains("pk") && !List_data[1].ToString().ToLower().Contains("_primary"))
                                        {
                                            indexquery_Unique = "CREATE unique INDEX `" + List_data[1].ToString().ToLower() + "` ON `" + destdb_name.Text.TrimEnd() + "`.`" + table_name.Replace("`", string.Empty).TrimEnd() + "` (" + List_data[0] + ");";
                                        }
                                        // Each unique index is run on its own, and a failure, for
                                        // example a duplicate name in the database, does not stop
                                        // the remaining indexes.
                                        MySqlCommand unique_index_cmd = new MySqlCommand();
                                        unique_index_cmd.Connection = mySqlCon;
                                        unique_index_cmd.CommandText = indexquery_Unique;
                                        try
                                        {
                                            unique_index_cmd.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            System.Windows.Forms.Application.DoEvents();
                                        }
                                        List_data.Clear();
                                        indexquery_Unique = "";
                                    }
                                    index_datareader2.Dispose();
                                    Out_cmd2.Dispose();
                                    //For NonUnique
                                    OracleCommand Out_cmd4 = new OracleCommand("SELECT c.index_owner, c.TABLE_NAME,  i.index_name,LISTAGG(c.column_name, ',') WITHIN GROUP (ORDER BY c.COLUMN_POSITION) as column_name ,i.uniqueness, LISTAGG(c.COLUMN_LENGTH, ',') WITHIN GROUP (ORDER BY c.COLUMN_POSITION) as COLUMN_LENGTH ,LISTAGG(c.column_position, ',') WITHIN GROUP (ORDER BY c.column_position) as position, i.tablespace_name ,LISTAGG(c.COLUMN_LENGTH, ',') WITHIN GROUP (ORDER BY c.COLUMN_LENGTH) as Column_len FROM all_ind_columns c, all_indexes i WHERE i.index_name = c.index_name AND i.table_owner = c.table_owner and c.TABLE_NAME=:table_name and c.index_owner=:owner and i.uniqueness='NONUNIQUE' GROUP BY c.index_owner, c.TABLE_NAME, i.tablespace_name, i.uniqueness,  i.index_name");
                                    Out_cmd4.BindByName = true;
                                    Out_cmd4.Parameters.Add(new OracleParameter("table_name", tables[i]));
                                    Out_cmd4.Parameters.Add(new OracleParameter("owner", connection_check.Oracle_Schema_name_details));
                                    Out_cmd4.Connection = oracleConn;
                                    OracleDataReader index_datareader4 = Out_cmd4.ExecuteReader();
                                    ArrayList List_data4 = new ArrayList();
                                    List_data4.Clear();
                                    // Only the first six reader values are kept. Position 3 holds
                                    // the column list and position 5 the lengths used for
                                    // prefixes.
                                    while (index_datareader4.Read())
                                    {
                                        List_data4.Add(index_datareader4[0]);
                                        List_data4.Add(index_datareader4[1]);
                                        List_data4.Add(index_datareader4[2]);
                                        List_data4.Add(index_datareader4[3]);
                                        List_data4.Add(index_datareader4[4]);
                                        List_data4.Add(index_datareader4[5]);
                                        string nonunique_index_query = string.Empty;
                                        string column_names = "";
                                        string column_lengths = "";
                                        column_names = List_data4[3].ToString();
                                        column_lengths = List_data4[5].ToString();
                                        try
                                        {
                                            // Lengths "20,300" give `A`,`B`(255) with a cutoff of
                                            // 256. The Replace of commas does nothing here, since
                                            // the separator has no space and is removed by the
                                            // split.
                                            if (column_names.Contains(","))
                                            {
                                                string[] com = { "," };
                                                string[] col_name_arr = column_names.Split(com, StringSplitOptions.None);
                                                string[] col_length_arr = column_lengths.Split(com, StringSplitOptions.None);
                                                string newcoluni = string.Empty;
                                                for (int kc = 0; kc < col_name_arr.Length; kc++)
                                                {
                                                    int col_length = int.Parse(col_length_arr[kc].ToString());
                                                    if (col_length >= 256)
                                                    {
                                                        newcoluni = newcoluni + "`" + (col_name_arr[kc].Replace(",", "")).TrimEnd() + "`(255),";
                                                    }
                                                    else
                                                    {
                                                        newcoluni = newcoluni + "`" + (col_name_arr[kc].Replace(",", "")).TrimEnd() + "`,";
                                                    }
                                                }
                                                newcoluni = newcoluni.TrimEnd(',', '\n');
                                                List_data4.RemoveAt(3);
                                                List_data4.Insert(3, newcoluni);
                                                col_name_arr = null;
                                                com = null;
                                            }
                                            else
                                            {
                                                // In this single-column path the cutoff is 255, so a
                                                // column of exactly 255 gets a (255) prefix here,
                                                // which the multi-column path above would not add.
                                                try
                                                {
                                                    List_data4.RemoveAt(3);
                                                    int length = Int32.Parse(column_lengths);
                                                    if (length >= 255)
                                                    {
                                                        List_data4.Insert(3, "`" + column_names + "`(255)");
                                                    }
                                                    else
                                                    {
                                                        List_data4.Insert(3, "`" + column_names + "`");
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        //to avoid index error on 64 char.in MySql.
                                        if (List_data4[2].ToString().Length > 64)
                                        {
                                            // The index name is shortened to 63 characters when it
                                            // exceeds MySQL's 64-character limit.
                                            List_data4[2] = List_data4[2].ToString().Remove(63);
                                        }
                                        // The query already keeps only NONUNIQUE rows, so this
                                        // check holds for every row it returns, and the index name
                                        // is lowercased in the statement.
                                        if (List_data4[4].ToString().ToLower().Contains("nonunique"))
                                        {
                                            nonunique_index_query = "CREATE INDEX `" + List_data4[2].ToString().ToLower() + "` ON `" + destdb_name.Text.TrimEnd() + "`.`" + table_name.Replace("`", string.Empty).TrimEnd() + "` (" + List_data4[3] + ");";
                                        }
                                        // Each CREATE INDEX runs separately, and errors are
                                        // absorbed so the rest are still attempted.
                                        MySqlCommand index_cmd = new MySqlCommand(nonunique_index_query, mySqlCon);
                                        try
                                        {
                                            index_cmd.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            System.Windows.Forms.Application.DoEvents();
                                        }
                                        List_data4.Clear();
                                        nonunique_index_query = "";
                                    }
                                    Out_cmd4.Dispose();
                                    index_datareader4.Dispose();
                                    //End Non Unique
                                }
                                catch
                                {
                                }
                            }
                            // Set by an earlier MySqlException on a lost connection. Once it is
                            // set, each later object is created and then this pass stops before
                            // the next one.
                            if (Receiver_lost_connection == "1042")
                            {
                                break;
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors while creating the table or its keys are reported
                            // against the current object, and the loop goes on to the next entry.
                            Conversion_failed(tables[i], ex);
                        }
                        catch (MySqlException mysqlEx)
                        {
                            // Connection_lost decides whether the MySQL error means the connection
                            // is gone. If so, the flag makes the main loop stop after this pass.
                            Conversion_failed(tables[i], mysqlEx);
                            if (Connection_lost(mysqlEx))//lost connection to mysql with 1042 etc no. may be without connection means connection has lost 
                            {
                                Receiver_lost_connection = "1042";
                            }
                        }
                        catch (Exception ex)
                        {
                            Conversion_failed(tables[i], ex);
                        }
                    }
                    catch (OracleException ex)
                    {
                        // Errors raised before the CREATE statement runs, such as in the
                        // dictionary reads or while building the statement, are reported here for
                        // the current object.
                        Conversion_failed(tables[i], ex);
                    }
                    catch (MySqlException ex)
                    {
                        Conversion_failed(tables[i], ex);
                    }
                    catch (Exception ex)
                    {
                        Conversion_failed(tables[i], ex);
                    }
                    // The schema table is emptied and disposed each pass, since a new one is
                    // created at the top of the next pass.
                    tabSchema.Clear();
                    tabSchema.Dispose();
                    if (connection_check.Oracle_Schema_name_details != "XDB") // not for XDB, as some of its tables stop the program when read
                    {
                        MemoryManagement.FlushMemory();
                    }
                    // Leaves the table loop after a lost MySQL connection. As with the stop flags,
                    // execution continues to the reconnect and foreign-key steps below.
                    if (Receiver_lost_connection == "1042")
                    {
                        break;
                    }
                }
                // Closes and reopens both connections before the foreign-key pass. Any error is
                // absorbed, and the steps that follow then run with whatever state the connections
                // are in.
                try
                {
                    if (oracleConn.State == System.Data.ConnectionState.Open)
                    {
                        oracleConn.Close();
                    }
                    if (oracleConn.State == System.Data.ConnectionState.Closed)
                    {
                        oracleConn.Open();
                    }
                    if (mySqlCon.State == System.Data.ConnectionState.Open)
                    {
                        mySqlCon.Close();
                    }
                    if (mySqlCon.State == System.Data.ConnectionState.Closed)
                    {
                        mySqlCon.Open();
                    }
                }
                catch { }
                // For Referential Integrity
                if (label8.Text != "true3")
                {
                    // Foreign keys are added only after the table loop. A key can reference any
                    // table in the schema, and that table must already exist in MySQL for the
                    // ALTER to succeed.
                    string fkeyquery = string.Empty;
                    ArrayList fkList = new ArrayList() { };
                    MySqlCommand foreign_key_cmd = new MySqlCommand();
                    foreign_key_cmd.Connection = mySqlCon;
                    try
                    {
                        OracleCommand Out_cmd1 = new OracleCommand();
                        Out_cmd1.Connection = oracleConn;
                        // The query is filtered only by owner, not by table, so it returns every
                        // foreign key in the schema, including those on tables not selected in
                        // this run. Positions 0 to 5 are the constraint name, table, column list,
                        // owner, referenced table and referenced column list.
                        Out_cmd1.CommandText = "SELECT a.constraint_name, a.table_name,LISTAGG(a.column_name, ',') WITHIN GROUP (ORDER BY a.position) as column_name, c.owner, c_pk.table_name as r_table_name,LISTAGG(b.column_name, ',') WITHIN GROUP (ORDER BY b.position) as r_column_name FROM all_cons_columns a JOIN all_constraints c ON a.owner = c.owner  AND a.constraint_name = c.constraint_name JOIN all_constraints c_pk ON c.r_owner = c_pk.owner  AND c.r_constraint_name = c_pk.constraint_name JOIN all_cons_columns b ON C_PK.owner = b.owner AND  C_PK.CONSTRAINT_NAME = b.constraint_name AND b.POSITION = a.POSITION  WHERE c.constraint_type = 'R' and c.OWNER=:owner group by a.constraint_name,a.table_name,c.owner, c_pk.table_name";
                        Out_cmd1.BindByName = true;
                        Out_cmd1.Parameters.Add(new OracleParameter("owner", connection_check.Oracle_Schema_name_details));
                        OracleDataReader index_datareader3 = Out_cmd1.ExecuteReader();
                        while (index_datareader3.Read())
                        {
                            System.Windows.Forms.Application.DoEvents();
                            // fkList holds exactly five entries per row (the owner at position 3
                            // is skipped) and is cleared after each row, so positions 0 to 4
                            // always describe the current constraint.
                            fkList.Add(index_datareader3[0].ToString());
                            fkList.Add(index_datareader3[1].ToString());
                            fkList.Add(index_datareader3[2].ToString());
                            fkList.Add(index_datareader3[4].ToString());
                            fkList.Add(index_datareader3[5].ToString());
                            // Table names here are Oracle names as read, without the quote or
                            // encoding rewrite applied to table_name above. They are also not
                            // qualified with the database, so the statement relies on the Use sent
                            // just before it. Every key is created with ON DELETE CASCADE ON
                            // UPDATE CASCADE.
                            fkeyquery = "Alter table `" + fkList[1].ToString().TrimEnd() + "` ADD CONSTRAINT `" + fkList[0].ToString() + "`  FOREIGN KEY  (" + fkList[2].ToString().TrimEnd() + ") REFERENCES `" + fkList[3].ToString().TrimEnd() + "`(" + fkList[4].ToString().TrimEnd() + ") ON DELETE CASCADE ON UPDATE CASCADE;";
                            try
                            {
                                foreign_key_cmd.Connection = mySqlCon;
                                // Switches the session to the target database and turns off
                                // foreign-key checks. This lets a key be added even when existing
                                // data, or an order issue between tables, would fail the check.
                                // The setting lasts for this session.
                                foreign_key_cmd.CommandText = "Use `" + destdb_name.Text.TrimEnd() + "`;SET FOREIGN_KEY_CHECKS=0";
                                try
                                {
                                    foreign_key_cmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                    Application.UseWaitCursor = false;
                                }
                                // A failed ALTER, for example when the referenced table was not
                                // created, goes to the catch below and the next constraint is
                                // still tried.
                                foreign_key_cmd.CommandText = fkeyquery;
                                foreign_key_cmd.ExecuteNonQuery();
                                fkList.Clear();
                            }
                            catch
                            {
                                System.Windows.Forms.Application.DoEvents();
                                Application.UseWaitCursor = false;
                                fkList.Clear();
                            }
                            fkeyquery = string.Empty;
                            fkList.Clear();
                        }
                        // The command is disposed before its reader. Any error in this whole
                        // foreign-key step is absorbed by the empty catch.
                        Out_cmd1.Dispose();
                        index_datareader3.Dispose();
                    }
                    catch
                    {
                    }
                }
                // Normal completion resets the pass counter and progress controls and re-enables
                // Back_btn and btnconvert. The clearing of the stop flag happens here in the same
                // way as in the error paths below.
                Defination_counter = 0;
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
                tables.Clear();
                // The connections are closed here and disposed in finally, so a later call opens
                // new ones.
                if (oracleConn.State == System.Data.ConnectionState.Open)
                {
                    oracleConn.Close();
                }
                if (mySqlCon.State == System.Data.ConnectionState.Open)
                {
                    mySqlCon.Close();
                }
            }
            catch (MySqlException mysqlEx)
            {
                // Errors outside the per-object handling, such as failing to open a connection,
                // are reported against the target database name. The UI is then returned to its
                // idle state.
                Conversion_failed(destdb_name.Text.TrimEnd(), mysqlEx);
                if (Connection_lost(mysqlEx))//lost connection to mysql with 1042 etc no. may be without connection means connection has lost 
                {
                    Receiver_lost_connection = "1042";
                }
                Application.UseWaitCursor = false; Defination_counter = 0;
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
            }
            catch (Exception ex)
            {
                // Any other error gets the same reset as the MySQL case, except that the
                // lost-connection flag is not set.
                Conversion_failed(destdb_name.Text.TrimEnd(), ex);
                Application.UseWaitCursor = false; Defination_counter = 0;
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
            }
            finally
            {
                // Runs on every exit path. Each connection that was created is disposed, whether
                // or not it was opened.
                if (oracleConn != null) oracleConn.Dispose();
                if (mySqlCon != null) mySqlCon.Dispose();
            }
        }
    }
}
