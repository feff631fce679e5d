/*
 * Copies the checked Oracle tables, followed by the views listed in connection_check, into a MySQL
 * database one at a time. Each gets a CREATE TABLE built from the Oracle column catalog, then its
 * primary key, unique indexes and plain indexes, then its rows as literal INSERT statements; after
 * the loop the schema's foreign keys are added. Convert_Database drives the run and shares state
 * with the three helpers: a DataTable carries one source row at a time through
 * Data_table_Datatype_change and PostProcessData, failures collect in Conversion_errors through
 * Conversion_failed, and Receiver_lost_connection set to "1042" after Connection_lost stops every
 * loop. Flag fields such as stop, value_verify_stop and values_verify are polled between steps
 * while Application.DoEvents keeps the form responsive, and every run ends with one closing
 * message and a reset of these fields.
 */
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
            // Every Int64 column of the table is retyped in place, not only the one being read.
            // The row loop calls this the first time it meets an Int64 column, and from then on
            // such columns take its ValueType branch instead.
            foreach (DataColumn column in dt.Columns)
            {
                if (column.DataType == typeof(Int64))
                {
                    // ValueType is the base of every struct, so the column can then hold the
                    // OracleIntervalYM from GetOracleIntervalYM as well as a boxed number from
                    // GetValue when that read fails.
                    column.DataType = typeof(ValueType);
                }
            }
        }

        /*** Binary values (BLOB, RAW, BFILE) have no text of their own: they go on as hex literals in columns of type Object, which the INSERT writes unquoted, or hands on as bytes where it takes parameters.***/
        public void PostProcessData(ref DataTable dt)
        {
            // First pass: if any column is typed byte[], the whole table is rebuilt once with its
            // binary columns typed object, because a byte[] column could not take the hex string
            // written in the second pass. The loop stops at the first binary column found, since
            // the clone already retypes all of them.
            foreach (DataColumn column in dt.Columns)
            {
                if (column.DataType == typeof(byte[]))
                {
                    // Clone copies the column schema with no rows, so the existing rows are copied
                    // across below by their value arrays.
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
                        // ItemArray gives the row's values in column order; the byte arrays land
                        // unchanged in the now object-typed columns.
                        table.Rows.Add(row.ItemArray);
                    }
                    // Because dt is passed by ref, the caller's variable now points at the rebuilt
                    // table and later NewRow calls in the row loop use its schema. The rebuilt
                    // table has no byte[] columns, so for a given table the rebuild happens only
                    // on the first call.
                    dt = table;
                    break;
                }
            }
            // Second pass: each byte array found in any row is replaced by its hex text; all other
            // values are left as they are.
            foreach (DataRow row in dt.Rows)
            {
                foreach (DataColumn column in dt.Columns)
                {
                    byte[] bytes = row[column] as byte[];
                    if (bytes != null)
                    {
                        // Worked example: bytes 0A FF give BitConverter text "0A-FF", the dashes
                        // are removed and the stored value is "0x0AFF". An empty array becomes
                        // DBNull, so the INSERT writes Null rather than a bare 0x.
                        row[column] = bytes.Length == 0 ? (object)DBNull.Value : "0x" + BitConverter.ToString(bytes).Replace("-", string.Empty);
                    }
                }
            }
        }

        /*** Keeps what the servers refused, once each, for the closing message.***/
        void Conversion_failed(string name, Exception ex)
        {
            // One line per failure with the table or database name first, so one name with several
            // different messages gets several lines.
            string line = name + ": " + ex.Message + "\n";
            // The whole line is the duplicate test: the same message for the same name, such as
            // one duplicate-key error repeated over many rows, is kept once. The null check comes
            // first because Contains cannot run on a null field; appending to null with += works
            // as appending to an empty string.
            if (Conversion_errors == null || !Conversion_errors.Contains(line))
            {
                Conversion_errors += line;
            }
        }

        /*** The MySQL errors after which the conversion takes the connection as lost.***/
        static bool Connection_lost(MySqlException ex)
        {
            // Only these four error numbers count as a lost connection; every other MySQL error
            // number returns false and the conversion carries on with the next row or table.
            return ex.Number == (int)MySqlErrorCode.UnableToConnectToHost || ex.Number == (int)MySqlErrorCode.None || ex.Number == (int)MySqlErrorCode.SyntaxError || ex.Number == (int)MySqlErrorCode.NoSuchTable;
        }

        /// <summary>
        /// Runs entirely on the UI thread and keeps the form alive with Application.DoEvents
        /// between steps. The label texts pick one of three modes at the start; whichever runs,
        /// control reaches the pool clearing, closing message and field reset at the end of the
        /// method.
        /// </summary>
        public void Convert_Database()
        {
            // Pools are cleared before any connection is made, so no pooled connection from an
            // earlier run is handed out again; any error from clearing is ignored.
            try
            {
                OracleConnection.ClearAllPools();
                MySqlConnection.ClearAllPools();
            }
            catch { }
            Application.DoEvents();
            // MemoryManagement.FlushMemory is skipped whenever the schema name is exactly XDB; the
            // same test guards every later call to it.
            if (connection_check.Oracle_Schema_name_details != "XDB")
            {
                MemoryManagement.FlushMemory();
            }
            
            Table_Count.Visible = true;
            lblProg.Visible = true;
            label4.Visible = true;

            // The option groups and the convert and back buttons stay disabled during the
            // conversion; the groups are enabled again at the end of the method.
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            
            btnconvert.Enabled = false;
            Back_btn.Enabled = false;


            // The text of label7 and label8 chooses the mode: "true2" calls defination_only,
            // "true3" calls skip_index, and anything else runs the full copy below. If both labels
            // are set, label7 is checked first and wins.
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
            // Both connections are declared outside the try so the finally block can dispose
            // whatever was created, even when opening the second one fails.
            OracleConnection oracleConn = null;
            MySqlConnection mySqlCon = null;
            try
            {
                // A full TNS descriptor (host, port, service name) plus user and password, all
                // taken from the values held on connection_check.
                string ConnectionString = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=" + connection_check.Oracle_ServerName_details + ")(PORT=" + connection_check.Oracle_PortNo_details + ")) (CONNECT_DATA=(SERVICE_NAME=" + connection_check.Oracle_Service_name_details + ")));User Id=" + connection_check.Oracle_UserName_details + ";Password=" + connection_check.Oracle_Password_details + ";";
                oracleConn = new OracleConnection(ConnectionString);
                oracleConn.Open();

                // The MySQL string names no database: the table and key statements below qualify
                // names with destdb_name, and the foreign-key step switches with USE. Connection
                // LifeTime=0 puts no age limit on a pooled connection.
                string myConnectionString = "server='" + connection_check.mysqlServername_details + "';userid='" + connection_check.mysqlusername_details + "';password='" + connection_check.mysqlpassword_details + "';Port='" + connection_check.mysqlport_details + "';charset=utf8;Connection LifeTime=0;";
                mySqlCon = new MySqlConnection(myConnectionString);
                mySqlCon.Open();

                List<string> tables = new List<string>();
                tables.Clear();
                List<string> views = new List<string>();
                views.Clear();

                // Only the checked items of chktb are copied, in their list order; their count is
                // stored on connection_check.
                for (int i = 0; i <= chktb.CheckedItems.Count - 1; i++)
                {
                    tables.Add(chktb.CheckedItems[i].ToString());
                }
                connection_check.checked_tables_total = tables.Count;

                // Views are not taken from the checklist but from the first total_views entries of
                // NextFormsArrayList.
                if (connection_check.total_views > 0)
                {
                    for (int view = 0; view <= connection_check.total_views - 1; view++)
                    {
                        views.Add(connection_check.NextFormsArrayList[view].ToString());
                    }

                }
                connection_check.checked_views_total = views.Count;

                // The loop below appends the views after the tables. Worked example: 3 tables and
                // 2 views give current_position 3 and expected_position_view 3; adder 3 inserts
                // views[0] at index 3 and moves current_position to 4, adder 4 inserts views[1] at
                // index 4, so the list reads T1, T2, T3, V1, V2.
                int current_position = 0;
                int expected_position_view = 0;

                // With no tables both positions stay 0, so the views fill the list from index 0.
                if (tables.Count > 0)
                {
                    current_position = tables.Count;
                }
                else
                {
                    current_position = 0;
                }

                expected_position_view = tables.Count;

                int tbl_viewsTotal_converted = (tables.Count + views.Count);

                // Only an adder equal to current_position inserts; since current_position moves up
                // with each insert, every adder from tables.Count onward inserts the next view in
                // order. Any exception from an insert is swallowed and that view is left out.
                for (int adder = 0; adder <= tbl_viewsTotal_converted - 1; adder++)
                {
                    try
                    {

                        if (adder == current_position)
                        {
                            tables.Insert(adder, views[adder - expected_position_view]);
                            current_position++;
                        }

                    }
                    catch { }
                }

                // total_views and the view list are reset, so a later run has no views unless
                // total_views is set again.
                connection_check.total_views = 0;
                expected_position_view = 0;
                current_position = 0;
                views.Clear();

                progressBar1.Minimum = 0;
                // progressBar1 counts tables and views; progressBar2 is sized per table later and
                // counts that table's rows.
                progressBar1.Maximum = tbl_viewsTotal_converted;

                // Used only to test a table name for a single quote before quotes are replaced.
                Regex checksinglequotes_regex = new Regex(@"'");
                // Counts tables since the last memory flush; the counter triggers FlushMemory
                // after every tenth table and restarts.
                int collect_Garbage = 0;

                Oracle.DataAccess.Client.OracleCommand cmd;
                List<string> list_type;
                List<string> data_types;
                List<string> column_name_list;
                Oracle.DataAccess.Client.OracleCommand source_cmd;
                ArrayList data_length;
                ArrayList column_name;
                Oracle.DataAccess.Client.OracleDataReader Out_DataReader;
                Oracle.DataAccess.Client.OracleCommand Out_cmd;
                OracleDataAdapter da;


                // One pass per table or view: build the schema of dt, create the MySQL table, add
                // its keys and indexes, copy its rows, then discard dt. Failures in a pass are
                // logged under the Oracle name and the loop goes on, unless the lost-connection
                // flag or one of the stop flags ends it.
                for (int table_no = 0; table_no <= tbl_viewsTotal_converted - 1; table_no++)
                {
                    collect_Garbage++;
                    // Convert_DB_Counter restarts for each table; the row loop counts every row it
                    // reads in it.
                    Convert_DB_Counter = 0;

                    DataTable dt = new DataTable();
                    Application.DoEvents();
                    // value_verify_stop is 2 only when the row loop stopped on a request in the
                    // previous pass; the progress controls are hidden, the flag is cleared and no
                    // further tables are converted.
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

                    // stop equal to 1 ends the table loop before this table is touched; stop
                    // itself is cleared only at the end of the method.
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
                        // Example: the third of five names shows "3 of 5 Table(s) are converted."
                        // while that table is still being worked on.
                        Table_Count.Text = (table_no + 1) + " of " + tbl_viewsTotal_converted + " Table(s) are converted.";
                        progressBar1.Value = table_no;

                        // The table name is double-quoted so Oracle matches it exactly, case
                        // included; the schema name is left unquoted.
                        cmd = new OracleCommand("select * from " + connection_check.Oracle_Schema_name_details + ".\"" + tables[table_no] + "\"", oracleConn);
                        // The adapter is used only for FillSchema; the rows themselves are read
                        // later through a separate reader.
                        da = new OracleDataAdapter(cmd);
                        list_type = new List<string>();
                        list_type.Clear();

                        #region columnmapping maps all data types
                        try
                        {
                            // A mapped schema gives dt one column per Oracle column with .NET
                            // types and nullability, and that nullability later decides Null or
                            // Not Null in the CREATE statement.
                            da.FillSchema(dt, SchemaType.Mapped);
                        }
                        catch
                        {
                            // When FillSchema fails the Oracle connection is closed and opened
                            // again, then dt is built by hand from the catalog; hand-added columns
                            // keep the default AllowDBNull of true, so on this path every column
                            // is created Null.
                            oracleConn.Close();
                            oracleConn.Open();

                            data_types = new List<string>();
                            data_types.Clear();
                            column_name_list = new List<string>();
                            column_name_list.Clear();
                            Oracle.DataAccess.Client.OracleDataReader sourceDataReader = null;

                            // Table and owner go in as bind variables. In all_tab_columns, reader
                            // index 2 is COLUMN_NAME and index 3 is DATA_TYPE, and ordering by
                            // COLUMN_ID matches the column order of the SELECT * used for the
                            // rows.
                            source_cmd = new Oracle.DataAccess.Client.OracleCommand("SELECT * FROM all_tab_columns WHERE table_name=:tbl AND Owner=:own order by COLUMN_ID", oracleConn);
                            source_cmd.BindByName = true;
                            source_cmd.Parameters.Add("tbl", tables[table_no]);
                            source_cmd.Parameters.Add("own", connection_check.Oracle_Schema_name_details);
                            sourceDataReader = source_cmd.ExecuteReader();

                            // list_type plays two roles: here it gates the type chain below, and
                            // in the CREATE step any renamed type not in it is written as varchar
                            // of its length. It is filled only on this fallback path, so after a
                            // successful FillSchema it stays empty for the whole table.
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



                            // Each catalog row adds a name and a type; the types are lowercased so
                            // the exact comparisons below can match.
                            while (sourceDataReader.Read())
                            {
                                Application.DoEvents();
                                column_name_list.Add(sourceDataReader[2].ToString());
                                data_types.Add(sourceDataReader[3].ToString());
                                data_types = data_types.ConvertAll(x => x.ToLower());
                            }
                            sourceDataReader.Dispose();
                            source_cmd.Dispose();
                            // Each catalog row adds one dt column in COLUMN_ID order, so dt column
                            // c lines up with catalog row c in the CREATE loop and with reader
                            // column c in the row loop.
                            for (int c = 0; c < data_types.Count; c++)
                            {
                                // Only type names contained in list_type enter the inner chain;
                                // any other name, "float" or "timestamp(6)" among them, skips it
                                // and becomes a String column.
                                if (list_type.Contains(data_types[c]))
                                {
                                    // The binary types bfile, blob, raw and long raw become byte[]
                                    // columns, which PostProcessData later turns into hex text for
                                    // the INSERT.
                                    if (data_types[c] == "bfile")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Byte[]));
                                    }
                                    else if (data_types[c] == "blob")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Byte[]));

                                    }
                                    else if (data_types[c] == "raw")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Byte[]));

                                    }
                                    else if (data_types[c] == "long raw")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Byte[]));

                                    }
                                    else if (data_types[c] == "binary_double")
                                    {
                                        // binary_double is read as Double and binary_float as
                                        // Decimal; both are written as quoted invariant-culture
                                        // text in the INSERT.
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(double));

                                    }
                                    else if (data_types[c] == "binary_float")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Decimal));
                                    }
                                    else if (data_types[c] == "char")
                                    {
                                        // Character, LOB text, long, urowid and xmltype columns
                                        // all become String, so their values are quoted in the
                                        // INSERT.
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));

                                    }
                                    else if (data_types[c] == "nchar")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));

                                    }
                                    else if (data_types[c] == "clob")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));

                                    }
                                    else if (data_types[c] == "nclob")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));

                                    }
                                    else if (data_types[c] == "long")
                                    {

                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));

                                    }
                                    else if (data_types[c] == "nvarchar2")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));

                                    }
                                    else if (data_types[c] == "varchar2")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));

                                    }
                                    else if (data_types[c] == "urowid")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));
                                    }
                                    else if (data_types[c] == "xmltype")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));

                                    }
                                    else if (data_types[c] == "number")
                                    {
                                        // number becomes Double, so its values reach MySQL as
                                        // quoted invariant-culture text such as '12.5'.
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Double));

                                    }

                                    else if (data_types[c] == "dec")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Double));

                                    }
                                    else if (data_types[c] == "decimal")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Decimal));

                                    }
                                    else if (data_types[c] == "float")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Double));

                                    }

                                    else if (data_types[c] == "double")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Double));

                                    }
                                    else if (data_types[c] == "double precision")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Double));

                                    }
                                    else if (data_types[c] == "int")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Double));

                                    }
                                    else if (data_types[c] == "integer")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Double));

                                    }
                                    else if (data_types[c] == "real")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Double));

                                    }
                                    else if (data_types[c] == "smallint")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.Double));

                                    }
                                    else if (data_types[c] == "date")
                                    {
                                        // date and timestamp become DateTime, so the row loop
                                        // rewrites their values as yyyy-MM-dd HH:mm:ss.
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.DateTime));

                                    }
                                    else if (data_types[c] == "datetime")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.DateTime));
                                    }
                                    else if (data_types[c] == "timestamp")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.DateTime));

                                    }
                                    else if (data_types[c] == "time")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.TimeSpan));

                                    }

                                    else if (data_types[c] == "interval year to month")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));

                                    }
                                    else if (data_types[c] == "interval year to second")
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));

                                    }
                                    else
                                    {
                                        dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));
                                    }
                                }
                                else
                                {
                                    // Type names missing from list_type land here and are copied
                                    // as text.
                                    dt.Columns.Add(column_name_list[c].ToString(), typeof(System.String));
                                }
                            }
                        }
                        #endregion

                        // The command and adapter are no longer needed once the schema of dt is
                        // known.
                        cmd.Dispose();
                        da.Dispose();
                        #region MYSQL DATATYPES IN COLLECTIONS
                        // Second catalog read, done on both paths: three parallel lists of column
                        // name (reader index 2), data type (index 3) and DATA_LENGTH (index 6),
                        // all in COLUMN_ID order, which the CREATE loop reads by the same
                        // position.
                        List<string> datatype = new List<string>();
                        data_length = new ArrayList();
                        data_length.Clear();
                        column_name = new ArrayList();
                        column_name.Clear();

                        Out_cmd = null;

                        Out_cmd = new OracleCommand("SELECT * FROM all_tab_columns WHERE table_name=:tbl AND Owner=:own order by COLUMN_ID", oracleConn);
                        Out_cmd.BindByName = true;
                        Out_cmd.Parameters.Add("tbl", tables[table_no]);
                        Out_cmd.Parameters.Add("own", connection_check.Oracle_Schema_name_details);

                        Out_DataReader = Out_cmd.ExecuteReader();

                        while (Out_DataReader.Read())
                        {
                            column_name.Add(Out_DataReader[2].ToString());
                            datatype.Add(Out_DataReader[3].ToString());
                            // Lowercased so the exact renames below apply whatever the catalog's
                            // case.
                            datatype = datatype.ConvertAll(x => x.ToLower());
                            data_length.Add(Out_DataReader[6].ToString());
                        }

                        // The renames below turn Oracle type names into MySQL ones in place,
                        // keeping each element at its position so it stays paired with its column
                        // name and length. Each loop replaces whole elements only: "long" does not
                        // touch "long raw", and a name with a suffix such as "timestamp(6)" is
                        // left for the substring tests in the CREATE loop.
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

                        // LONG becomes longtext here, while LONG RAW is turned into longblob a few
                        // steps below.
                        while (datatype.Contains("long"))
                        {
                            int index = datatype.IndexOf("long");
                            datatype.RemoveAt(index);
                            datatype.Insert(index, "longtext");
                        }

                        // RAW keeps its Oracle byte length later on: RAW(16) becomes varbinary and
                        // is written as varbinary(16).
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
                        // NUMBER of any precision, and the numeric aliases that follow, all become
                        // double.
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

                        // Large binary types map to longblob and large text types to longtext,
                        // which the CREATE loop writes without a length.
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

                        // binary_float becomes text and binary_double longtext in the table
                        // definition.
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
                        // boolean becomes tinyint; pls_integer, binary_integer and mlslabel become
                        // text.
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
                        #endregion

                        // The catalog reader and command are closed before any MySQL work for this
                        // table begins.
                        Out_DataReader.Dispose();
                        Out_cmd.Dispose();
                        string createquery = string.Empty;
                        String table_name = string.Empty;
                        // The MySQL table name is prepared by server mode. In mode 3 the trimmed
                        // name's UTF-8 bytes are reread as Windows-1252, so a non-ASCII letter
                        // such as é turns into the two characters Ã©, and single quotes and
                        // semicolons both become underscores.
                        if (connection_check.mysql_server_version_mode == 3)
                        {
                            string invalidmyString = tables[table_no].ToString().TrimEnd();
                            Encoding enc_iso = Encoding.GetEncoding("Windows-1252");
                            Encoding utf = Encoding.UTF8;
                            byte[] encodedbytes = utf.GetBytes(invalidmyString);
                            table_name = enc_iso.GetString(encodedbytes);
                            encodedbytes = null;
                            invalidmyString = string.Empty;
                            
                            if (checksinglequotes_regex.IsMatch(table_name))
                            {
                                table_name = table_name.Replace("'", "_").Replace(";", "_");
                            }
                        }
                        else
                        {
                            // Other modes keep the trimmed name and change only single quotes to
                            // underscores, so O'NEIL is created as O_NEIL.
                            table_name = tables[table_no].ToString().TrimEnd();
                            if (checksinglequotes_regex.IsMatch(table_name))
                            {
                                table_name = table_name.Replace("'", "_");
                            }
                        }
                        

                        // table_name can differ from the Oracle name: the key, index and INSERT
                        // statements below use table_name, while every Oracle query keeps using
                        // tables[table_no].
                        createquery = "Create Table  `" + destdb_name.Text.TrimEnd() + "`.`" + table_name + "` (";

                        // dt's columns supply nullability and the catalog lists supply name, type
                        // and length; col_no pairs them by position.
                        int col_count = dt.Columns.Count;
                        int col_no = 0;

                        // The inner while always ends in break, so it runs at most once per dt
                        // column and col_no moves forward one step per column.
                        foreach (DataColumn dc in dt.Columns)
                        {
                            while (col_no < col_count)
                            {
                                String columnname = column_name[col_no].ToString().TrimEnd();
                                String datatypename = datatype[col_no].ToString();
                                try
                                {
                                    // MySQL identifiers allow 64 characters; a longer column name
                                    // is cut to its first 63, so a 70-character name keeps 63.
                                    if (columnname.Length > 64)
                                    {
                                        columnname = columnname.Remove(63);
                                    }
                                }
                                catch { }

                                // char and varchar take their Oracle DATA_LENGTH: VARCHAR2(50),
                                // renamed varchar above, gives `NAME` varchar(50). A length of 0
                                // becomes 254 by the replace after the loop.
                                if (datatype[col_no] == "char" || datatype[col_no] == "varchar")
                                {
                                    createquery += " `" + columnname + "` " + datatype[col_no] + "(" + data_length[col_no] + ") ";
                                }

                                else if (datatype[col_no] == "rowid")
                                {
                                    // A rowid column becomes varchar(18).
                                    datatypename = "varchar";
                                    createquery += " `" + columnname + "` " + datatypename + "(18) ";
                                    datatypename = "";
                                }

                                else if (datatype[col_no] == "varbinary")
                                {
                                    createquery += " `" + columnname + "` " + datatype[col_no] + "(" + data_length[col_no] + ") ";
                                }

                                else if (datatypename.Contains("interval"))
                                {
                                    // Any type containing "interval", such as "interval day(2) to
                                    // second(6)", becomes varchar(255); the substring test also
                                    // catches names with a precision.
                                    datatypename = "varchar";
                                    createquery += " `" + columnname + "` " + datatypename + "(255) ";
                                    datatypename = "";
                                }

                                else if (datatypename.Contains("sdo_"))
                                {
                                    // Type names containing "sdo_" also become varchar(255).
                                    datatypename = "varchar";
                                    createquery += " `" + columnname + "` " + datatypename + "(255) ";
                                    datatypename = "";
                                }

                                else if (datatypename.Contains("timestamp"))
                                {
                                    // timestamp, timestamp(6) and the time zone variants all
                                    // contain "timestamp" and become datetime, which stores no
                                    // fractional seconds and no zone.
                                    datatypename = "datetime";
                                    createquery += " `" + columnname + "` " + datatypename + " ";
                                    datatypename = "";
                                }

                                else if (datatype[col_no] == "double")
                                {
                                    // double covers number, numeric, float, dec, integer, double
                                    // precision and real after the renames, and is written without
                                    // a length.
                                    createquery += " `" + columnname + "` " + datatype[col_no] + " ";
                                }

                                else if (datatype[col_no] == "decimal")
                                {
                                    createquery += " `" + columnname + "` " + datatype[col_no] + " ";
                                }
                                else if (datatypename.Contains("date"))
                                {
                                    // Tested after timestamp, so only names that contain "date"
                                    // but not "timestamp" reach here; they become datetime.
                                    datatypename = "datetime";
                                    createquery += " `" + columnname + "` " + datatypename + " ";

                                    datatypename = "";
                                }

                                else if (datatype[col_no] == "text")
                                {
                                    // The text and blob families need no length and are written
                                    // bare.
                                    createquery += " `" + columnname + "` " + datatype[col_no] + " ";
                                }
                                else if (datatype[col_no] == "longtext")
                                {
                                    createquery += " `" + columnname + "` " + datatype[col_no] + " ";
                                }

                                else if (datatype[col_no] == "blob")
                                {
                                    createquery += " `" + columnname + "` " + datatype[col_no] + " ";
                                }
                                else if (datatype[col_no] == "longblob")
                                {
                                    createquery += " `" + columnname + "` " + datatype[col_no] + " ";
                                }
                                else if (!(list_type.Contains(datatype[col_no])))
                                {
                                    datatypename = "varchar";
                                    createquery += " `" + columnname + "` " + datatypename + "(" + data_length[col_no] + ") ";
                                    datatypename = "";
                                }

                                else
                                {
                                    // Reached only for a remaining type that list_type contains;
                                    // it is written as its name with no length.
                                    createquery += " `" + columnname + "` " + datatype[col_no] + "";
                                }
                                // Not Null follows dt's AllowDBNull, which FillSchema takes from
                                // the Oracle column and the hand-built fallback leaves true.
                                if (!dc.AllowDBNull)
                                {
                                    createquery += " Not Null ";
                                    createquery += ",";
                                }
                                else if (dc.AllowDBNull)
                                {
                                    createquery += " Null ";
                                    createquery += ",";
                                }
                                else
                                {
                                    createquery += " ,";
                                }


                                // Moves the shared position so the next dt column pairs with the
                                // next catalog row.
                                col_no++;
                                break;
                            }
                        }

                        // Removes the final separator: "... `B` varchar(10) Null ," loses its
                        // comma and then ends "... `B` varchar(10) Null )".
                        createquery = createquery.TrimEnd(',', '\n');
                        createquery = createquery.TrimEnd(',') + ")";


                        // For server mode 5 and above the table is InnoDB with utf8 and the binary
                        // collation, so text comparisons are case-sensitive; lower modes leave
                        // engine and character set to the server defaults.
                        if (connection_check.mysql_server_version_mode >= 5)
                        {
                            createquery += "ENGINE = INNODB CHARACTER SET utf8 COLLATE utf8_bin;";
                        }
                        // Every "(0)" in the statement becomes "(254)", so a zero-length column
                        // such as varchar(0) is created as varchar(254).
                        createquery = createquery.Replace("(0)", "(254)");
                        // The progress text shows the Oracle name with backticks and square
                        // brackets stripped.
                        lblProg.Text = tables[table_no].ToString().Replace("`", string.Empty).Replace("[", string.Empty).Replace("]", string.Empty) + ":-Table Conversion in progress, Please wait.";
                        MySqlCommand mysqlCmd = new MySqlCommand();
                        // CREATE, keys, indexes and row copy share this try. If CREATE fails, for
                        // example on a table that already exists, the exception goes to the
                        // catches at the end of this block, is logged, and the table's keys and
                        // rows are skipped.
                        try
                        {
                            mysqlCmd.Connection = mySqlCon;
                            mysqlCmd.CommandText = createquery;

                            mysqlCmd.ExecuteNonQuery();
                            createquery = string.Empty;

                            ArrayList pk_column_name = new ArrayList();
                            pk_column_name.Clear();

                            #region PRIMARY KEYS
                            if (label8.Text != "true3")
                            {
                                try
                                {
                                    Oracle.DataAccess.Client.OracleCommand Out_cmd3;
                                    OracleDataReader index_datareader;
                                    String index_query;

                                    // Primary-key columns in key position order, each with its
                                    // DATA_LENGTH from all_tab_cols for the prefix check;
                                    // constraint_type 'P' selects the primary key.
                                    Out_cmd3 = new Oracle.DataAccess.Client.OracleCommand("SELECT distinct ac.constraint_name, acc.column_name, acc.position, atc.data_type, atc.data_length " +
                                              " FROM all_constraints ac " +
                                                "JOIN all_cons_columns acc " +
                                                    "ON (ac.CONSTRAINT_NAME = acc.CONSTRAINT_NAME) " +
                                                  "JOIN all_tab_cols atc " +
                                                    "ON (ac.owner = atc.owner AND " +
                                                       "ac.table_name = atc.TABLE_NAME AND " +
                                                       "acc.COLUMN_NAME = atc.COLUMN_NAME)" +
                                            " WHERE ac.owner = :own AND ac.table_name = :tbl AND ac.constraint_type = 'P' " +
                                            "ORDER BY acc.position", oracleConn);
                                    Out_cmd3.Connection = oracleConn;
                                    Out_cmd3.BindByName = true;
                                    Out_cmd3.Parameters.Add("own", connection_check.Oracle_Schema_name_details);
                                    Out_cmd3.Parameters.Add("tbl", tables[table_no]);

                                    Application.DoEvents();

                                    index_datareader = Out_cmd3.ExecuteReader();

                                    index_query = string.Empty;
                                    // The ALTER targets the MySQL-side name with any backticks
                                    // removed.
                                    index_query = "Alter table `" + destdb_name.Text.TrimEnd() + "`.`" + table_name.Replace("`", string.Empty).TrimEnd() + "` ADD PRIMARY KEY (";

                                    ArrayList data_length_col = new ArrayList();
                                    data_length_col.Clear();

                                    // Reader index 1 is the column name and index 4 its data
                                    // length; both lists stay in key order.
                                    while (index_datareader.Read())
                                    {
                                        pk_column_name.Add(index_datareader[1].ToString().TrimEnd());
                                        data_length_col.Add(index_datareader[4].ToString().TrimEnd());
                                    }

                                    // Columns 255 bytes or longer get a 255 prefix, so a
                                    // VARCHAR2(300) key column is added as `COL`(255) while
                                    // shorter ones are added whole. A length that is not a number
                                    // throws, and the catch below abandons the primary key for
                                    // this table.
                                    for (int pk_no = 0; pk_no < pk_column_name.Count; pk_no++)
                                    {
                                        int length = Convert.ToInt32(data_length_col[pk_no]);

                                        if (length >= 255)
                                        {
                                            index_query = index_query + "`" + pk_column_name[pk_no] + "`" + "(255),";
                                        }
                                        else
                                        {
                                            index_query = index_query + "`" + pk_column_name[pk_no] + "`" + ",";
                                        }
                                    }
                                    // With no primary-key rows the list is empty and the statement
                                    // ends "ADD PRIMARY KEY ()", which the server rejects; the
                                    // catch below discards that error.
                                    index_query = index_query.TrimEnd(',') + ")";

                                    index_query = index_query + " ,";

                                    index_query = index_query.TrimEnd(',');

                                    MySqlCommand primary_key_cmd = new MySqlCommand(index_query, mySqlCon);
                                    // A refused primary key is not logged; the table still goes on
                                    // to its indexes and rows.
                                    try
                                    {
                                        primary_key_cmd.ExecuteNonQuery();
                                        primary_key_cmd.Dispose();
                                    }
                                    catch
                                    {
                                        Application.DoEvents();
                                        primary_key_cmd.Dispose();
                                    }

                                    index_datareader.Dispose();
                                    Out_cmd3.Dispose();
                                    index_query = "";
                                }
                                catch (MySqlException) { Application.UseWaitCursor = false; }
                                catch { Application.UseWaitCursor = false; }
                            }
                            #endregion

                            #region UNIQUE
                            if (label8.Text != "true3")
                            {
                                try
                                {

                                    // One row per index behind a unique constraint: LISTAGG joins
                                    // column names and column lengths with ' ,' in column position
                                    // order. Reader index 0 is the name list, 1 the index name, 2
                                    // the length list and 3 the uniqueness.
                                    Oracle.DataAccess.Client.OracleCommand MyCommand = new Oracle.DataAccess.Client.OracleCommand("select Distinct listagg(ic.column_name,' ,') Within group(Order by ic.COLUMN_POSITION) ,ic.index_name, listagg(ic.COLUMN_LENGTH,' ,') Within group(Order by ic.COLUMN_POSITION), i.uniqueness,i.OWNER,c.constraint_name, c.constraint_type from all_ind_columns ic, all_indexes i, all_constraints c where ic.index_name = i.index_name and i.index_name = c.index_name and i.table_name = :tbl and i.OWNER=:own and c.constraint_type='U' GROUP BY ic.index_name,i.uniqueness, i.OWNER,c.constraint_name, c.constraint_type");
                                    MyCommand.Connection = oracleConn;
                                    MyCommand.BindByName = true;
                                    MyCommand.Parameters.Add("tbl", tables[table_no]);
                                    MyCommand.Parameters.Add("own", connection_check.Oracle_Schema_name_details);

                                    OracleDataReader index_datareader2 = MyCommand.ExecuteReader();
                                    ArrayList List_data = new ArrayList();
                                    List_data.Clear();
                                    string indexquery_Unique = string.Empty;

                                    // List_data is filled for each index and cleared at the end of
                                    // the pass, so positions 0 to 3 always hold the current row.
                                    while (index_datareader2.Read())
                                    {
                                        List_data.Add(index_datareader2[0]);
                                        List_data.Add(index_datareader2[1]);
                                        List_data.Add(index_datareader2[2]);

                                        List_data.Add((index_datareader2[3].ToString().ToLower()));

                                        string column_names = "";
                                        string column_lengths = "";
                                        column_names = List_data[0].ToString();
                                        column_lengths = List_data[2].ToString();

                                        try
                                        {
                                            // For several columns, names and lengths are split on
                                            // the comma and paired by position, and each column
                                            // 256 or longer gets a 255 prefix. Example: names "A
                                            // ,B" with lengths "300 ,20" split into "A " and "B",
                                            // "300 " and "20", and give `A`(255),`B`.
                                            if (column_names.Contains(","))
                                            {
                                                string[] com = { "," };
                                                String[] col_name_arr = column_names.Split(com, StringSplitOptions.None);
                                                String[] col_length_arr = column_lengths.Split(com, StringSplitOptions.None);

                                                String newcoluni = string.Empty;
                                                int kc = 0;
                                                for (kc = 0; kc < col_name_arr.Length; kc++)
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
                                                // Drops the trailing comma before the joined list
                                                // replaces position 0.
                                                newcoluni = newcoluni.TrimEnd(',', '\n');

                                                List_data.RemoveAt(0);
                                                List_data.Insert(0, newcoluni);
                                            }
                                            else
                                            {
                                                // A single column is quoted alone, with a 255 prefix
                                                // once its length reaches 256.
                                                try
                                                {
                                                    List_data.RemoveAt(0);
                                                    int length = 0;

                                                    length = int.Parse(column_lengths);
                                                    if (length >= 256)
                                                    {
                                                        List_data.Insert(0, "`" + column_names + "`" + "(255)");
                                                    }
                                                    else
                                                    {
                                                        List_data.Insert(0, "`" + column_names + "`");
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                        catch { }

                                        // Index names longer than 64 characters are cut to their
                                        // first 63.
                                        if (List_data[1].ToString().Length > 64)
                                        {
                                            List_data[1] = List_data[1].ToString().Remove(63);
                                        }

                                        // Index names containing "pk" or "_primary", in any case,
                                        // get no CREATE statement; for them the command text stays
                                        // empty and the error from running it is discarded below.
                                        if (!(List_data[1].ToString().ToLower().Contains("pk") || List_data[1].ToString().ToLower().Contains("_primary")))
                                        {
                                            // The MySQL index takes the lowercased Oracle index
                                            // name, for example CREATE unique INDEX `emp_email_uk`
                                            // ON `db`.`EMP` (`EMAIL`);.
                                            indexquery_Unique = "CREATE unique INDEX `" + List_data[1].ToString().ToLower() + "` ON `" + destdb_name.Text.TrimEnd() + "`.`" + table_name.Replace("`", string.Empty).TrimEnd() + "` (" + List_data[0] + ");";
                                        }

                                        MySqlCommand unique_index_cmd = new MySqlCommand();
                                        unique_index_cmd.Connection = mySqlCon;
                                        unique_index_cmd.CommandText = indexquery_Unique;

                                        // A refused unique index is not logged; the next index is
                                        // tried.
                                        try
                                        {
                                            unique_index_cmd.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            Application.DoEvents();
                                        }
                                        List_data.Clear();
                                        indexquery_Unique = "";
                                    }

                                    // The same try covers these unique indexes and the plain
                                    // indexes below, so an error while reading unique constraints
                                    // skips both.
                                    index_datareader2.Dispose();
                                    MyCommand.Dispose();
                            #endregion

                            #region INDEXES
                                    OracleDataReader index_datareader4;

                                    // Only NONUNIQUE indexes are read. Reader index 3 is the
                                    // comma-joined column list and 5 the matching lengths, both in
                                    // column position order.
                                    MyCommand = new Oracle.DataAccess.Client.OracleCommand("SELECT c.index_owner, c.TABLE_NAME,  i.index_name,LISTAGG(c.column_name, ',') WITHIN GROUP (ORDER BY c.COLUMN_POSITION) as column_name ,i.uniqueness, LISTAGG(c.COLUMN_LENGTH, ',') WITHIN GROUP (ORDER BY c.COLUMN_POSITION) as COLUMN_LENGTH ,LISTAGG(c.column_position, ',') WITHIN GROUP (ORDER BY c.column_position) as position, i.tablespace_name ,LISTAGG(c.COLUMN_LENGTH, ',') WITHIN GROUP (ORDER BY c.COLUMN_LENGTH) as Column_len " +
                                                                                         "FROM all_ind_columns c, all_indexes i WHERE i.index_name = c.index_name AND i.table_owner = c.table_owner and c.TABLE_NAME=:tbl and c.index_owner=:own and i.uniqueness='NONUNIQUE' GROUP BY c.index_owner, c.TABLE_NAME, i.tablespace_name, i.uniqueness,  i.index_name");
                                    MyCommand.Connection = oracleConn;
                                    MyCommand.BindByName = true;
                                    MyCommand.Parameters.Add("tbl", tables[table_no]);
                                    MyCommand.Parameters.Add("own", connection_check.Oracle_Schema_name_details);

                                    Application.DoEvents();

                                    index_datareader4 = MyCommand.ExecuteReader();
                                    ArrayList List_data4 = new ArrayList();
                                    List_data4.Clear();

                                    string nonunique_index_query = string.Empty;

                                    // List_data4 keeps reader columns 0 to 5 for the current
                                    // index: owner, table, index name, column list, uniqueness and
                                    // lengths.
                                    while (index_datareader4.Read())
                                    {
                                        List_data4.Add(index_datareader4[0]);
                                        List_data4.Add(index_datareader4[1]);
                                        List_data4.Add(index_datareader4[2]);
                                        List_data4.Add(index_datareader4[3]);
                                        List_data4.Add(index_datareader4[4]);
                                        List_data4.Add(index_datareader4[5]);

                                        string column_names = "";
                                        String column_lengths = "";

                                        column_names = List_data4[3].ToString();
                                        column_lengths = List_data4[5].ToString();

                                        try
                                        {
                                            // Same prefix rule as for unique indexes but starting
                                            // at 255: lengths "255,10" for columns A and B give
                                            // `A`(255),`B`.
                                            if (column_names.Contains(","))
                                            {
                                                string[] com = { "," };
                                                String[] col_name_arr = column_names.Split(com, StringSplitOptions.None);
                                                String[] col_length_arr = column_lengths.Split(com, StringSplitOptions.None);
                                                String newcoluni = string.Empty;
                                                int kc = 0;
                                                for (kc = 0; kc < col_name_arr.Length; kc++)
                                                {
                                                    int col_length = int.Parse((col_length_arr[kc]).ToString());
                                                    if (col_length >= 255)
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

                                            }
                                            else
                                            {
                                                try
                                                {
                                                    List_data4.RemoveAt(3);
                                                    int length = int.Parse((column_lengths).ToString());
                                                    if (length >= 255)
                                                    {
                                                        List_data4.Insert(3, "`" + column_names + "`" + "(255)");
                                                    }
                                                    else
                                                    {
                                                        List_data4.Insert(3, "`" + column_names + "`");
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                        catch { }

                                        // Here the index name sits at position 2; a name longer
                                        // than 64 characters is cut to 63.
                                        if (List_data4[2].ToString().Length > 64)
                                        {
                                            List_data4[2] = List_data4[2].ToString().Remove(63);
                                        }

                                        // The query already limits rows to NONUNIQUE, so each row
                                        // produces a CREATE INDEX with the lowercased name.
                                        if (List_data4[4].ToString().ToLower().Contains("nonunique"))
                                        {
                                            nonunique_index_query = "CREATE INDEX `" + List_data4[2].ToString().ToLower() + "` ON `" + destdb_name.Text.TrimEnd() + "`.`" + table_name.Replace("`", string.Empty).TrimEnd() + "` (" + List_data4[3] + ");";
                                        }

                                        // A refused index is passed over without logging, and the
                                        // next one is tried.
                                        MySqlCommand index_cmd = new MySqlCommand(nonunique_index_query, mySqlCon);
                                        try
                                        {

                                            index_cmd.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            Application.DoEvents();
                                        }
                                        List_data4.Clear();
                                        nonunique_index_query = "";
                                    }
                                    index_datareader4.Dispose();
                                }
                                catch { }
                            }
                            #endregion

                            // A lost connection flagged during the work on this table stops the
                            // table loop before any rows are copied.
                            if (Receiver_lost_connection == "1042")
                            {
                                break;
                            }

                            #region ROWS COPYING
                            // The Oracle connection is opened again if it is closed before rows
                            // are counted and read.
                            if ((oracleConn.State) == ConnectionState.Closed)
                            {
                                oracleConn.Open();
                            }

                            try
                            {
                                label4.Text = "Be Patient while Calculating total Records....";

                                OracleCommand count_cmd = new Oracle.DataAccess.Client.OracleCommand();
                                count_cmd.CommandText = "Select count(*) from " + connection_check.Oracle_Schema_name_details + ".\"" + tables[table_no] + "\"";
                                count_cmd.BindByName = true;
                                count_cmd.Connection = oracleConn;
                                Application.DoEvents();
                                // count_rows is zeroed before the query, so a failed count leaves
                                // 0 and the table's rows are not copied.
                                count_rows = 0;

                                OracleDataReader count_reader = count_cmd.ExecuteReader();
                                if (count_reader.HasRows)
                                {
                                    while (count_reader.Read())
                                    {
                                        // COUNT(*) returns a single row; its value sizes
                                        // progressBar2 and fills the progress text.
                                        count_rows = Convert.ToInt32(count_reader[0]);
                                    }
                                }
                                count_cmd.Dispose();
                                count_reader.Dispose();
                            }
                            catch { }

                            // value_verify_stop of 1 here ends the table loop after this table's
                            // keys, without copying its rows and without the control hiding done
                            // by the check at the top of the loop.
                            if (value_verify_stop == 1)
                            {
                                value_verify_stop = 0;
                                break;
                            }

                            progressBar2.Minimum = 0;
                            progressBar2.Maximum = count_rows;

                            // An empty table skips the reader; its MySQL table and keys remain.
                            if (count_rows != 0)
                            {
                                Oracle.DataAccess.Client.OracleCommand rows_cmd =
                                 new Oracle.DataAccess.Client.OracleCommand("Select * from " +connection_check.Oracle_Schema_name_details + ".\"" + tables[table_no] + "\"", oracleConn);
                                    // In ODP.NET a fetch size of -1 brings the whole LONG or LOB
                                    // value with each row, so GetValue returns the complete text
                                    // or bytes.
                                    rows_cmd.InitialLONGFetchSize = -1;
                                    rows_cmd.InitialLOBFetchSize = -1;

                                OracleDataReader rows_reader = null;
                                rows_reader = rows_cmd.ExecuteReader();
                                Application.UseWaitCursor = false;

                                // rows_done counts rows handed to the insert step and drives the
                                // row progress; rows_since_flush counts rows toward a memory
                                // flush.
                                int rows_done = 0;
                                int rows_since_flush = 0;

                                // One pass per source row: fill one DataRow, run PostProcessData,
                                // build and execute one INSERT, then clear dt so it never holds
                                // more than one row.
                                while (rows_reader.Read())
                                {
                                    rows_since_flush++;
                                    Convert_DB_Counter++;

                                    // The counter restarts per table and reading stops once it
                                    // passes 10, so no more than ten rows of any table go through
                                    // this loop.
                                    if (Convert_DB_Counter > 10)
                                    {
                                        break;
                                    }

                                    Application.UseWaitCursor = false;
                                    Application.DoEvents();

                                    if (rows_since_flush == 500)
                                    {
                                        if (connection_check.Oracle_Schema_name_details != "XDB")
                                        {
                                            MemoryManagement.FlushMemory();

                                        }
                                        rows_since_flush = 0;
                                    }

                                    // values_verify of 1 ends only this table's rows and is
                                    // cleared; value_verify_stop of 1 becomes 2 so the check at
                                    // the top of the table loop stops the whole run on its next
                                    // pass.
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
                                            // The new row follows dt's current schema, which an
                                            // earlier row may already have changed through
                                            // PostProcessData or Data_table_Datatype_change.
                                            DataRow dataRow = dt.NewRow();

                                            // Each value is read by position; the reader's columns
                                            // and dt's columns are both in the table's column
                                            // order.
                                            for (int c = 0; c < dt.Columns.Count; c++)
                                            {
                                                try
                                                {
                                                    // The first Int64 column met causes every Int64
                                                    // column to be retyped before the interval is read;
                                                    // if reading the interval fails, the plain value is
                                                    // stored instead.
                                                    if (dt.Columns[c].DataType.Name == "Int64")
                                                    {
                                                        try
                                                        {
                                                            Data_table_Datatype_change(ref dt);
                                                            dataRow[c] = rows_reader.GetOracleIntervalYM(c);
                                                        }
                                                        catch
                                                        {
                                                            try
                                                            {
                                                                Application.DoEvents();
                                                                dataRow[c] = rows_reader.GetValue(c);
                                                            }
                                                            catch { }
                                                        }
                                                    }
                                                    else if (dt.Columns[c].DataType.Name == "ValueType")
                                                    {
                                                        // Later rows find the column already retyped and
                                                        // read the interval directly, with the same fallback
                                                        // to the plain value.
                                                        try
                                                        {
                                                            dataRow[c] = rows_reader.GetOracleIntervalYM(c);
                                                        }
                                                        catch
                                                        {
                                                            try
                                                            {
                                                                Application.DoEvents();
                                                                dataRow[c] = rows_reader.GetValue(c);
                                                            }
                                                            catch { }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // All other columns take the provider's value; a
                                                        // value that the column type cannot hold throws into
                                                        // the catch below.
                                                        dataRow[c] = rows_reader.GetValue(c);
                                                    }
                                                }
                                                catch
                                                {
                                                    // Recovery for Decimal columns: the value is read
                                                    // again as an OracleDecimal, turned into a double
                                                    // and cast to decimal, which rounds a value with
                                                    // more digits than a decimal holds.
                                                    try
                                                    {
                                                        if (dt.Columns[c].DataType.Name == "Decimal")
                                                        {
                                                            OracleDecimal Decimal_value = rows_reader.GetOracleDecimal(c);
                                                            dataRow[c] = (Decimal)Decimal_value.ToDouble();
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // If that fails as well, for example when the double
                                                        // exceeds decimal's range, the first 17 characters
                                                        // of the value's text are assigned. Text shorter
                                                        // than 17 characters makes Remove throw and the
                                                        // field stays DBNull; a 40-digit value keeps its
                                                        // first 17 digits.
                                                        try
                                                        {
                                                            OracleDecimal Decimal_value = rows_reader.GetOracleDecimal(c);
                                                            String val_dec = Decimal_value.ToString().Remove(17);
                                                            dataRow[c] = val_dec;
                                                        }
                                                        catch
                                                        { }
                                                    }
                                                }
                                            }
                                            // The filled row is added and PostProcessData runs on
                                            // it, so any byte arrays are hex text before the
                                            // INSERT is built.
                                            dt.Rows.Add(dataRow);
                                            dataRow = null;
                                            PostProcessData(ref dt);

                                        }
                                        catch { }

                                        // dt holds just this one row, and the break at the end of
                                        // the body makes the loop a single pass in any case.
                                        foreach (DataRow dr in dt.Rows)
                                        {

                                            label4.Text = "Table row conversion in progress:" + rows_done + "/" + count_rows;
                                            progressBar2.Value = rows_done;
                                            string populate_database_databasename = destdb_name.Text.TrimEnd();
                                            string MyTableName = table_name.Replace("`", string.Empty).TrimEnd();

                                            string insertDataCmd = "Insert Into `" + populate_database_databasename + "`.`" + MyTableName + "` Values (";


                                            string myColValue = string.Empty;

                                            // Each value becomes invariant-culture text with
                                            // trailing spaces trimmed and single quotes doubled,
                                            // so O'Brien is written 'O''Brien'. DBNull gives the
                                            // empty string, which the branches below treat as Null
                                            // or as an empty value.
                                            foreach (DataColumn theDataColumn in dt.Columns)
                                            {
                                                myColValue = Convert.ToString(dr[theDataColumn], CultureInfo.InvariantCulture);
                                                myColValue = myColValue.TrimEnd();

                                                myColValue = myColValue.Replace("'", "''");


                                                // Columns are matched by CLR type name; the first
                                                // matching branch appends the value followed by a
                                                // comma.
                                                if (theDataColumn.DataType.Name == "String")
                                                {
                                                    // For a nullable String an empty value is written
                                                    // Null, for a not-null one it is written as '';
                                                    // trailing spaces were trimmed above, so CHAR
                                                    // padding does not reach MySQL.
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
                                                    // Numbers are quoted as invariant text, so 3.5 is
                                                    // written '3.5' and MySQL converts the quoted text
                                                    // on insert; an empty value is Null.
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
                                                    // Object columns hold the hex text from
                                                    // PostProcessData and are written unquoted, such as
                                                    // 0x0AFF, so MySQL reads a hex literal; an empty
                                                    // value is Null.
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
                                                    // The invariant text of a DateTime has the form
                                                    // MM/dd/yyyy HH:mm:ss, so this branch takes values
                                                    // whose text contains 12:00:00, noon for instance.
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "Null";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else if (myColValue.Contains("12:00:00"))
                                                    {
                                                        try
                                                        {
                                                            // The text is parsed back with the invariant
                                                            // culture. A year before 1753 is written
                                                            // '1753-01-01', so 01/01/0001 12:00:00 becomes
                                                            // '1753-01-01'; other values are written 'yyyy-MM-dd
                                                            // HH:mm:ss', such as '2021-03-15 12:00:00'.
                                                            DateTime date_value = DateTime.Parse(myColValue, CultureInfo.InvariantCulture);
                                                            myColValue = date_value.ToString("yyyy-MM-dd");
                                                            string innertime = date_value.ToString("HH:mm:ss");
                                                            string[] array = myColValue.Split('-');
                                                            int year = int.Parse(array[0]);
                                                            if (year < 1753)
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
                                                            // A value that fails to parse is written Null.
                                                            insertDataCmd += "Null ,";
                                                        }

                                                    }
                                                }
                                                else if (theDataColumn.DataType.Name == "DateTime")
                                                {
                                                    // All other DateTime values: empty is Null, a year
                                                    // before 1753 becomes '1753-01-01', and the rest
                                                    // become 'yyyy-MM-dd HH:mm:ss', so 03/15/2021
                                                    // 14:05:09 is written '2021-03-15 14:05:09'.
                                                    if (myColValue == "")
                                                    {
                                                        myColValue = "Null";
                                                        insertDataCmd = insertDataCmd + " " + myColValue + " ,";
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            DateTime date_value = DateTime.Parse(myColValue, CultureInfo.InvariantCulture);
                                                            string datestring = date_value.ToString("yyyy-MM-dd");
                                                            string[] array = datestring.Split('-');
                                                            int year = int.Parse(array[0]);

                                                            if (year < 1753)
                                                            {
                                                                insertDataCmd += "'1753-01-01' ,";
                                                            }
                                                            else
                                                            {
                                                                myColValue = date_value.ToString("yyyy-MM-dd HH:mm:ss");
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
                                                    // A TimeSpan's invariant text is quoted as it
                                                    // stands, such as '1.02:03:04' for one day, 2 hours,
                                                    // 3 minutes and 4 seconds.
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
                                                    // Unsigned 64-bit values, like the signed ones
                                                    // below, are written unquoted; an empty value is
                                                    // Null.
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
                                                    // Remaining types, interval values in ValueType
                                                    // columns among them, are quoted text; boolean text
                                                    // true or false becomes '1' or '0', and an empty
                                                    // nullable value is Null.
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

                                            // Removes the separator after the last value (trailing
                                            // spaces first, then commas) before the value list is
                                            // closed.
                                            insertDataCmd = insertDataCmd.TrimEnd();
                                            insertDataCmd = insertDataCmd.TrimEnd(',');
                                            insertDataCmd = insertDataCmd.TrimEnd(',');
                                            
                                            insertDataCmd = insertDataCmd + ")";
                                            // MySQL reads a backslash in a string literal as an
                                            // escape, so each one in the statement is doubled: a
                                            // value C:\dir is sent as C:\\dir and stored as
                                            // C:\dir.
                                            if (insertDataCmd.Contains("\\"))
                                            {
                                                insertDataCmd = insertDataCmd.Replace("\\", "\\\\");
                                            }

                                            // Each row is its own statement; a refused row is
                                            // logged through Conversion_failed, once per distinct
                                            // message, and copying continues with the next row.
                                            MySqlCommand insert_cmd = new MySqlCommand(insertDataCmd, mySqlCon);
                                            try
                                            {
                                                insert_cmd.ExecuteNonQuery();
                                                insert_cmd.Dispose();
                                            }
                                            catch (MySqlException mysqlEx)
                                            {
                                                insert_cmd.Dispose();
                                                Conversion_failed(tables[table_no], mysqlEx);
                                                // When the error number is one that Connection_lost
                                                // accepts, the flag ends the row loop and then the
                                                // table loop.
                                                if (Connection_lost(mysqlEx))
                                                {
                                                    Receiver_lost_connection = "1042";
                                                }
                                            }
                                            catch (OracleException ex) { Conversion_failed(tables[table_no], ex); }
                                            catch (Exception ex)
                                            {
                                                Conversion_failed(tables[table_no], ex);
                                            }
                                            insertDataCmd = string.Empty;

                                            // Leaves after the single row held in dt.
                                            break;
                                        }
                                        rows_done++;
                                        // Clearing dt keeps it at one row for the next INSERT; the
                                        // catch below does the same so a failed row still counts
                                        // toward progress.
                                        dt.Rows.Clear();
                                    }
                                    catch
                                    {
                                        rows_done++;
                                        dt.Rows.Clear();
                                    }
                                    // Checked after every row so a lost connection ends the reader
                                    // loop without reading further rows.
                                    if (Receiver_lost_connection == "1042")
                                    {
                                        break;
                                    }
                                }
                                rows_cmd.Dispose();
                                rows_reader.Dispose();
                            }
                            #endregion
                            label4.Text = "";
                        }

                        catch (OracleException ex)
                        {
                            // Table-level failures are logged under the Oracle name and the loop
                            // moves on to the next table.
                            Conversion_failed(tables[table_no], ex);
                        }
                        catch (MySqlException mysqlEx)
                        {
                            Conversion_failed(tables[table_no], mysqlEx);
                            if (Connection_lost(mysqlEx))
                            {
                                Receiver_lost_connection = "1042";
                            }
                        }
                        catch (Exception ex) { Conversion_failed(tables[table_no], ex); }
                    }
                    catch (OracleException ex) { Conversion_failed(tables[table_no], ex); }
                    catch (MySqlException ex) { Conversion_failed(tables[table_no], ex); }
                    catch (Exception ex) { Conversion_failed(tables[table_no], ex); }


                    // dt is discarded at the end of each pass; the next pass starts with a new
                    // table and a new schema.
                    dt.Clear();
                    dt.Dispose();
                    // Every tenth table triggers FlushMemory, schema XDB excepted, and the counter
                    // starts again.
                    if (collect_Garbage == 10)
                    {
                        if (connection_check.Oracle_Schema_name_details != "XDB")
                        {
                            MemoryManagement.FlushMemory();
                        }
                        collect_Garbage = 0;
                    }

                    // The lost-connection flag ends the whole table loop; it stays set so the
                    // closing message can report it.
                    if (Receiver_lost_connection == "1042")
                    {
                        break;
                    }
                }

                #region Pulling Active and dormant Connections

                // Both connections are closed and opened again before the foreign-key step; any
                // error during this cycle is ignored.
                try
                {
                    if (oracleConn.State == ConnectionState.Open)
                    {
                        oracleConn.Close();
                    }
                    if ((oracleConn.State) == ConnectionState.Closed)
                    {
                        oracleConn.Open();
                    }
                    if (mySqlCon.State == ConnectionState.Open)
                    {
                        mySqlCon.Close();
                    }
                    if ((mySqlCon.State) == ConnectionState.Closed)
                    {
                        mySqlCon.Open();
                    }
                }
                catch { }
                #endregion

                #region FOREIGN KEYS
                // Foreign keys come after every table has been created, so a key can refer to a
                // table that appears later in the list.
                if (label8.Text != "true3")
                {
                    string fkeyquery = string.Empty;
                    ArrayList fkList = new ArrayList();

                    MySqlCommand foreign_key_cmd = new MySqlCommand();
                    foreign_key_cmd.Connection = mySqlCon;

                    try
                    {
                        OracleCommand MyCommand;

                        // All foreign keys of the schema owner are read, not only those of the
                        // converted tables; LISTAGG joins the child columns and their parent
                        // columns, paired by position and each in key position order. A key on a
                        // table not created in this run fails and is discarded.
                        MyCommand = new Oracle.DataAccess.Client.OracleCommand("SELECT a.constraint_name, a.table_name,LISTAGG(a.column_name, ',') WITHIN GROUP (ORDER BY a.position) as column_name, c.owner, c_pk.table_name as r_table_name,LISTAGG(b.column_name, ',') WITHIN GROUP (ORDER BY b.position) as r_column_name FROM all_cons_columns a JOIN all_constraints c ON a.owner = c.owner  AND a.constraint_name = c.constraint_name JOIN all_constraints c_pk ON c.r_owner = c_pk.owner  AND c.r_constraint_name = c_pk.constraint_name JOIN all_cons_columns b ON C_PK.owner = b.owner AND  C_PK.CONSTRAINT_NAME = b.constraint_name AND b.POSITION = a.POSITION  WHERE c.constraint_type = 'R' and c.OWNER=:own group by a.constraint_name,a.table_name,c.owner, c_pk.table_name");
                
                        MyCommand.Connection = oracleConn;
                        MyCommand.BindByName = true;
                        MyCommand.Parameters.Add("own", connection_check.Oracle_Schema_name_details);

                        OracleDataReader index_datareader3;
                        index_datareader3 = MyCommand.ExecuteReader();

                        while (index_datareader3.Read())
                        {
                            Application.DoEvents();
                            // fkList keeps constraint name, table, columns, referenced table and
                            // referenced columns; reader index 3, the owner, is left out.
                            fkList.Add(index_datareader3[0].ToString());
                            fkList.Add(index_datareader3[1].ToString());
                            fkList.Add(index_datareader3[2].ToString());
                            fkList.Add(index_datareader3[4].ToString());
                            fkList.Add(index_datareader3[5].ToString());

                            // Example: Alter table `EMP` ADD CONSTRAINT `EMP_DEPT_FK` FOREIGN KEY
                            // (DEPT_ID) REFERENCES `DEPT`(DEPT_ID) ON DELETE CASCADE ON UPDATE
                            // CASCADE;. The table names carry no database, and every key gets
                            // cascading delete and update because no Oracle delete rule is read.
                            fkeyquery = "Alter table `" + fkList[1].ToString().TrimEnd() + "` ADD CONSTRAINT `" + fkList[0].ToString() + "`  FOREIGN KEY  (" + fkList[2].ToString().TrimEnd() + ") REFERENCES `" + fkList[3].ToString().TrimEnd() + "`(" + fkList[4].ToString().TrimEnd() + ") ON DELETE CASCADE ON UPDATE CASCADE;";

                            try
                            {
                                foreign_key_cmd.Connection = mySqlCon;
                                // USE makes the unqualified table names resolve in the target
                                // database, and FOREIGN_KEY_CHECKS=0 lets a key be added over rows
                                // that do not match their parent; both go as one command, and a
                                // failure there does not stop the ALTER.
                                foreign_key_cmd.CommandText = "Use `" + destdb_name.Text.TrimEnd() + "`;SET FOREIGN_KEY_CHECKS=0";
                                try
                                {
                                    foreign_key_cmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                    Application.DoEvents();
                                    Application.UseWaitCursor = false;
                                }
                                foreign_key_cmd.CommandText = fkeyquery;
                                // A refused foreign key is not logged; the next one is tried.
                                foreign_key_cmd.ExecuteNonQuery();
                                fkList.Clear();
                            }
                            catch
                            {
                                Application.DoEvents();
                                Application.UseWaitCursor = false;
                                fkList.Clear();
                            }
                            fkeyquery = string.Empty;
                            fkList.Clear();
                        }
                        MyCommand.Dispose();
                        index_datareader3.Dispose();
                        foreign_key_cmd.Dispose();
                    }
                    catch { }
                }
                #endregion

        
                // Normal end of the full copy: progress controls hidden, buttons enabled, flags
                // and labels cleared, connections closed.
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

                tables.Clear();
                if ((oracleConn.State) == System.Data.ConnectionState.Open)
                {
                    oracleConn.Close();
                    oracleConn.Dispose();
                }
                if ((mySqlCon.State) == System.Data.ConnectionState.Open)
                {
                    mySqlCon.Close();
                    mySqlCon.Dispose();
                }
            }
            catch (MySqlException ex)
            {
                // A failure outside the per-table handlers, such as opening a connection, is
                // logged under the target database name, and the controls are restored as on the
                // normal path.
                Conversion_failed(destdb_name.Text.TrimEnd(), ex);
                if (Connection_lost(ex))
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
            catch (Exception ex)
            {
                // Any other failure is logged the same way; only MySQL errors are tested for a
                // lost connection.
                Conversion_failed(destdb_name.Text.TrimEnd(), ex);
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
                // Runs whether or not the connections were already closed and disposed above.
                if (oracleConn != null) oracleConn.Dispose();
                if (mySqlCon != null) mySqlCon.Dispose();
            }
            }

            // Reached after every mode, the two delegated ones included.
            try
            {
                OracleConnection.ClearAllPools();
                MySqlConnection.ClearAllPools();
            }
            catch { Application.UseWaitCursor = false;}

            // One message is shown, in this order of priority: lost connection, then logged errors
            // with their text, then success.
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
            // Counters, flags and the collected error text are reset so the next run starts from
            // zero.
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
            
            // Every table is unchecked, so a new run needs a new selection.
            for (int k = 0, count = chktb.Items.Count; k < count; k++)
            {
                chktb.SetItemChecked(k, false);
            }
        }
    }
}
