/*
 * Copies the tables checked in chktb, followed by the views listed in connection_check, from an
 * Oracle schema into a MySQL database. skip_index opens one connection to each server and then
 * works through the objects in order. For each object it builds a CREATE TABLE from Oracle column
 * metadata, adds the primary key, unique and non-unique indexes, and copies at most ten rows, each
 * with its own parameterized INSERT. After all tables are done it reopens both connections and
 * adds every foreign key of the schema. Form fields such as value_verify_stop, stop, values_verify
 * and Receiver_lost_connection carry stop and failure signals between the loops and the rest of
 * the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace OracleToMySQL
{
	public partial class Manual_Process : Form
	{

		/// <summary>
		/// Runs the whole copy on the UI thread. It calls Application.DoEvents between steps so the
		/// form stays responsive and button handlers can set the stop flags that this loop reads.
		/// Tables must exist before any foreign key is added, so the key pass runs only after the
		/// table loop has ended.
		/// </summary>
		public void skip_index()
		{
			// Both connections are declared outside the try so the finally block can dispose them
			// even when opening one of them throws.
			OracleConnection oracleConnection = null;
			MySqlConnection mySqlConnection = null;
			try
			{
				Table_Count.Visible = true;
				lblProg.Visible = true;
				label4.Visible = true;
				// Builds an Oracle descriptor-style data source from the host, port and service
				// name stored in connection_check, with the user and password appended.
				string ConnectionString = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=" + connection_check.Oracle_ServerName_details + ")(PORT=" + connection_check.Oracle_PortNo_details + ")) (CONNECT_DATA=(SERVICE_NAME=" + connection_check.Oracle_Service_name_details + ")));User Id=" + connection_check.Oracle_UserName_details + ";Password=" + connection_check.Oracle_Password_details + ";";
				oracleConnection = new OracleConnection(ConnectionString);
				oracleConnection.Open();
				// The MySQL connection string names no database. Every statement below qualifies
				// its table with destdb_name instead, except the foreign key pass, which issues
				// USE first.
				string myConnectionString = "server='" + connection_check.mysqlServername_details + "';userid='" + connection_check.mysqlusername_details + "';password='" + connection_check.mysqlpassword_details + "';Port='" + connection_check.mysqlport_details + "';charset=utf8;Connection LifeTime=0;";
				mySqlConnection = new MySqlConnection(myConnectionString);
				mySqlConnection.Open();
				List<string> tables = new List<string>();
				tables.Clear();
				List<string> views = new List<string>();
				views.Clear();
				// The checked items are taken in their list order, and their text becomes the
				// Oracle table names.
				for (int i = 0; i <= chktb.CheckedItems.Count - 1; i++)
				{
					tables.Add(chktb.CheckedItems[i].ToString());
				}
				connection_check.checked_tables_total = tables.Count;
				// Views are the first total_views entries of NextFormsArrayList. When total_views
				// is zero or less, no views are added.
				if (connection_check.total_views > 0)
				{
					for (int j = 0; j <= connection_check.total_views - 1; j++)
					{
						views.Add(connection_check.NextFormsArrayList[j].ToString());
					}
				}
				connection_check.checked_views_total = views.Count;
				int current_position = 0;
				current_position = tables.Count;
				int expected_position_view = current_position;
				int final_total = 0;
				final_total = tables.Count + views.Count;
				// Appends the views after the tables. With 3 tables and 2 views, current_position
				// starts at 3. At k=3 it inserts views[0] at index 3 and moves to 4. At k=4 it
				// inserts views[1], giving tables then views in one list of 5.
				for (int k = 0; k <= final_total - 1; k++)
				{
					try
					{
						if (k == current_position)
						{
							// Any exception here is swallowed, and current_position does not
							// advance, so that view and all later ones are left out of the list.
							tables.Insert(k, views[k - expected_position_view]);
							current_position++;
						}
					}
					catch
					{
					}
				}
				// total_views is cleared, so a later call adds no views unless it is set again.
				connection_check.total_views = 0;
				expected_position_view = 0;
				current_position = 0;
				views.Clear();
				progressBar1.Minimum = 0;
				// progressBar1 counts objects, and its Value is set to the index of the object
				// being worked on.
				progressBar1.Maximum = final_total;
				// Matches any single quote in a table name. A quote is replaced before the name is
				// used in MySQL statements.
				Regex checksinglequotes_regex = new Regex("'");
				for (int l = 0; l <= final_total - 1; l++)
				{
					// Reset for each object, so the ten-row limit in the row loop applies to each
					// table separately.
					Skip_Cons_counter = 0;
					DataTable dataTable = new DataTable();
					// Lets pending clicks run so that value_verify_stop or stop can change before
					// they are tested just below.
					Application.DoEvents();
					// A value of 2 is set by the row loop when it saw a stop request. Here the
					// progress controls are hidden, the flag returns to 0 and no further objects
					// are processed.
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
					// stop ends the loop the same way, but it is not reset here.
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
						// The count shown is one-based, so the first of five objects reads "1 of
						// 5".
						Table_Count.Text = l + 1 + " of " + final_total + " Table(s) are converted.";
						progressBar1.Value = l;
						// The schema name is unquoted, while the table name sits in double quotes
						// so that Oracle keeps its exact case and characters. This command is used
						// only to read the result's schema.
						OracleCommand oracleCommand = new OracleCommand("select * from " + connection_check.Oracle_Schema_name_details + ".\"" + tables[l] + "\"", oracleConnection);
						OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(oracleCommand);
						List<string> list_type = new List<string>();
						list_type.Clear();
						try
						{
							// FillSchema gives the DataTable its columns, .NET types and
							// AllowDBNull settings. If it throws, the catch builds the columns
							// from all_tab_columns instead.
							oracleDataAdapter.FillSchema(dataTable, SchemaType.Source);
						}
						catch
						{
							// Closes and reopens the Oracle connection before the metadata query
							// in the fallback.
							oracleConnection.Close();
							oracleConnection.Open();
							List<string> data_types = new List<string>();
							data_types.Clear();
							ArrayList column_name_list = new ArrayList();
							column_name_list.Clear();
							OracleDataReader sourceDataReader = null;
							// Ordering by COLUMN_ID keeps the list positions in the same order as
							// the table's columns.
							OracleCommand source_cmd = new OracleCommand("SELECT * FROM all_tab_columns WHERE table_name=:tableName AND Owner=:owner order by COLUMN_ID", oracleConnection);
							source_cmd.Parameters.Add("tableName", tables[l]);
							source_cmd.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
							sourceDataReader = source_cmd.ExecuteReader();
							// list_type holds lowercase Oracle type names that are compared by
							// exact match, so a repeated entry such as "date" or "long" changes
							// nothing.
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

							while (sourceDataReader.Read())
							{
								Application.DoEvents();
								column_name_list.Add(sourceDataReader[2].ToString());
								data_types.Add(sourceDataReader[3].ToString());
								// Lowercases every collected type name so it can be compared with
								// the lowercase names in list_type.
								data_types = data_types.ConvertAll(x => x.ToLower());
							}
							sourceDataReader.Dispose();
							source_cmd.Dispose();

							// Maps each type to a .NET column type: binary types become byte[],
							// most numeric types double, dates DateTime, and the rest string. A
							// type reported as "timestamp(6)" is not in list_type, so it becomes a
							// string column.
							for (int i = 0; i < data_types.Count; i++)
							{
								if (list_type.Contains(data_types[i]))
								{
									if (data_types[i] == "bfile")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(byte[]));
									}
									else if (data_types[i] == "blob")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(byte[]));
									}
									else if (data_types[i] == "raw")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(byte[]));
									}
									else if (data_types[i] == "long raw")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(byte[]));
									}
									else if (data_types[i] == "binary_double")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(double));
									}
									else if (data_types[i] == "binary_float")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(decimal));
									}
									else if (data_types[i] == "char")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
									else if (data_types[i] == "nchar")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
									else if (data_types[i] == "clob")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
									else if (data_types[i] == "nclob")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
									else if (data_types[i] == "long")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
									else if (data_types[i] == "nvarchar2")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
									else if (data_types[i] == "varchar2")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
									else if (data_types[i] == "urowid")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
									else if (data_types[i] == "xmltype")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
									else if (data_types[i] == "number")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(double));
									}
									else if (data_types[i] == "dec")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(double));
									}
									else if (data_types[i] == "decimal")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(decimal));
									}
									else if (data_types[i] == "float")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(double));
									}
									else if (data_types[i] == "double")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(double));
									}
									else if (data_types[i] == "double precision")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(double));
									}
									else if (data_types[i] == "int")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(double));
									}
									else if (data_types[i] == "integer")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(double));
									}
									else if (data_types[i] == "real")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(double));
									}
									else if (data_types[i] == "smallint")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(double));
									}
									else if (data_types[i] == "date")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(DateTime));
									}
									else if (data_types[i] == "datetime")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(DateTime));
									}
									else if (data_types[i] == "timestamp")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(DateTime));
									}
									else if (data_types[i] == "time")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(TimeSpan));
									}
									else if (data_types[i] == "interval year to month")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
									else if (data_types[i] == "interval year to second")
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
									else
									{
										dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
									}
								}
								else
								{
									// Any type name not found in list_type gets a string column.
									dataTable.Columns.Add(column_name_list[i].ToString(), typeof(string));
								}
							}
						}
						// The schema command is cancelled and its adapter disposed, since only the
						// column definitions were needed. The data itself is read later by
						// rows_cmd.
						oracleCommand.Cancel();
						oracleDataAdapter.Dispose();
						List<string> datatype = new List<string>();
						ArrayList data_length = new ArrayList();
						ArrayList column_name = new ArrayList();
						column_name.Clear();
						OracleDataReader Out_DataReader = null;
						// Reads the metadata a second time to get names, types and lengths for the
						// MySQL DDL. Index i of column_name, datatype and data_length always
						// describes the same column.
						OracleCommand Out_cmd = new OracleCommand("SELECT * FROM all_tab_columns WHERE table_name=:tableName AND Owner=:owner order by COLUMN_ID", oracleConnection);
						Out_cmd.Parameters.Add("tableName", tables[l]);
						Out_cmd.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
						Out_DataReader = Out_cmd.ExecuteReader();
						while (Out_DataReader.Read())
						{
							column_name.Add(Out_DataReader[2].ToString());
							datatype.Add(Out_DataReader[3].ToString());
							datatype = datatype.ConvertAll(x => x.ToLower());
							data_length.Add(Out_DataReader[6].ToString());
						}
						// Each loop replaces every exact match in place, so positions stay aligned
						// with column_name. For example, ["varchar2","number","clob"] becomes
						// ["varchar","double","longtext"].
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
						while (datatype.Contains("long"))
						{
							int index = datatype.IndexOf("long");
							datatype.RemoveAt(index);
							datatype.Insert(index, "longtext");
						}
						while (datatype.Contains("raw"))
						{
							int index = datatype.IndexOf("raw");
							datatype.RemoveAt(index);
							datatype.Insert(index, "varbinary");
						}
						// "long raw" is a separate element value, so the "long" and "raw" loops
						// above do not touch it. Contains compares whole strings.
						while (datatype.Contains("long raw"))
						{
							int index = datatype.IndexOf("long raw");
							datatype.RemoveAt(index);
							datatype.Insert(index, "longblob");
						}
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
						// Types outside list_type are renamed here too. The CREATE TABLE step
						// below treats a renamed type that is not in list_type, such as "tinyint",
						// as varchar with the Oracle length.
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
						Out_DataReader.Dispose();
						Out_cmd.Dispose();
						string createquery = string.Empty;
						string table_name = string.Empty;
						// Mode 3 reads the name's UTF-8 bytes back as Windows-1252 text. It then
						// replaces quotes and semicolons with underscores, so "a'b;c" becomes
						// "a_b_c".
						if (connection_check.mysql_server_version_mode == 3)
						{
							string invalidmyString = tables[l].ToString().TrimEnd();
							Encoding iso = Encoding.GetEncoding("Windows-1252");
							Encoding utf8 = Encoding.UTF8;
							byte[] utfBytes = utf8.GetBytes(invalidmyString);
							table_name = iso.GetString(utfBytes);
							utfBytes = null;
							invalidmyString = string.Empty;
							if (checksinglequotes_regex.IsMatch(table_name))
							{
								table_name = table_name.Replace("'", "_").Replace(";", "_");
							}
						}
						else
						{
							// In every other mode, trailing blanks are trimmed and only quotes are
							// replaced, so "A'B" becomes "A_B".
							table_name = tables[l].ToString().TrimEnd();

							if (checksinglequotes_regex.IsMatch(table_name))
							{
								table_name = table_name.Replace("'", "_");
							}
						}
						// Backticks are removed from the table name so it cannot end the quoted
						// identifier. The database name comes from the destdb_name text box.
						createquery = "Create Table  `" + destdb_name.Text.TrimEnd() + "`.`" + table_name.Replace("`", string.Empty).TrimEnd() + "` (";
						int col_count = dataTable.Columns.Count;
						int col_no = 0;
						// The inner while runs once per outer column because of the break at its
						// end. col_no therefore walks column_name in step with dataTable.Columns,
						// and it relies on both lists having the same order and count.
						foreach (DataColumn column in dataTable.Columns)
						{
							while (col_no < col_count)
							{
								string coln = column_name[col_no].ToString().TrimEnd();
								string coltype = datatype[col_no].ToString();
								try
								{
									// Names longer than 64 characters are cut to their first 63. A
									// name of exactly 64 is kept whole.
									if (coln.Length > 64)
									{
										coln = coln.Remove(63);
									}
								}
								catch
								{
								}
								// Doubling backticks keeps a backtick inside the name from ending
								// the identifier.
								coln = coln.Replace("`", "``");
								// char and varchar take the Oracle length. A varchar2 of length 40
								// becomes varchar(40).
								if (datatype[col_no] == "char" || datatype[col_no] == "varchar")
								{
									createquery = createquery + " `" + coln + "` " + datatype[col_no] + "(" + data_length[col_no] + ") ";
								}
								else if (datatype[col_no] == "rowid")
								{
									// rowid columns always become varchar(18).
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
								// Nullability comes from the DataColumn. That value was filled by
								// FillSchema, or left at the DataColumn default in the fallback
								// path.
								if (!column.AllowDBNull)
								{
									createquery += " Not Null ";
									createquery += ",";
								}
								else if (column.AllowDBNull)
								{
									createquery += " Null ";
									createquery += ",";
								}
								else
								{
									createquery += " ,";
								}
								col_no++;
								break;
							}
						}
						// Drops the trailing comma left by the last column and closes the column
						// list.
						createquery = createquery.TrimEnd(',', '\n');
						createquery = createquery.TrimEnd(',') + ")";
						// Only server modes of 5 or more get the InnoDB engine and the utf8_bin
						// collation.
						if (connection_check.mysql_server_version_mode >= 5)
						{
							createquery += "ENGINE = INNODB CHARACTER SET utf8 COLLATE utf8_bin;";
						}
						// A zero length becomes 254, so varchar(0) turns into varchar(254).
						createquery = createquery.Replace("(0)", "(254)");
						// The progress label shows the name without backticks or square brackets.
						lblProg.Text = tables[l].Replace("`", string.Empty).Replace("[", string.Empty).Replace("]", string.Empty) + ":-Table Conversion in progress, Please wait.";
						MySqlCommand mysqlCmd = new MySqlCommand();
						try
						{
							mysqlCmd.Connection = mySqlConnection;
							mysqlCmd.CommandText = createquery;
							// If CREATE TABLE throws, control jumps to the catches at the end of
							// this try. The table's indexes and rows are then skipped, and the
							// failure is reported through Conversion_failed.
							mysqlCmd.ExecuteNonQuery();
							createquery = string.Empty;
							string index_query = string.Empty;
							ArrayList pk_column_name = new ArrayList();
							pk_column_name.Clear();
							// When label8 reads "true3", no primary key, unique index or
							// non-unique index is created.
							if (label8.Text != "true3")
							{
								try
								{
									OracleCommand Out_cmd3 = new OracleCommand();
									// Returns the primary key's columns with their data lengths,
									// ordered by their position in the key.
									Out_cmd3.CommandText = "SELECT distinct ac.constraint_name, acc.column_name, acc.position, atc.data_type, atc.data_length "
										+ " FROM all_constraints ac JOIN all_cons_columns acc " + " ON (ac.CONSTRAINT_NAME = acc.CONSTRAINT_NAME) "
										+ "  JOIN all_tab_cols atc ON (ac.owner = atc.owner AND  ac.table_name = atc.TABLE_NAME AND  acc.COLUMN_NAME = atc.COLUMN_NAME) "
										+ "WHERE ac.owner = :owner AND ac.table_name = :tableName AND ac.constraint_type = 'P' "
										+ "ORDER BY acc.position";
									Out_cmd3.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
									Out_cmd3.Parameters.Add("tableName", tables[l]);
									Out_cmd3.Connection = oracleConnection;
									OracleDataReader index_datareader = Out_cmd3.ExecuteReader();
									index_query = string.Empty;
									index_query = "Alter table `" + destdb_name.Text.TrimEnd() + "`.`" + table_name.Replace("`", string.Empty).TrimEnd() + "` ADD PRIMARY KEY (";
									ArrayList data_length_col = new ArrayList();
									data_length_col.Clear();
									while (index_datareader.Read())
									{
										pk_column_name.Add(index_datareader[1].ToString().TrimEnd().Replace("`", "``"));
										data_length_col.Add(index_datareader[4].ToString().TrimEnd());
									}
									// Columns of length 255 or more get a 255-character prefix.
									// Keys ID (length 22) and CODE (length 300) give ADD PRIMARY
									// KEY (`ID`,`CODE`(255)).
									for (int i = 0; i < pk_column_name.Count; i++)
									{
										// A length that is not a number throws. The generic catch
										// below then ends the key step for this table.
										int length = Convert.ToInt32(data_length_col[i]);
										if (length >= 255)
										{
											index_query = index_query + "`" + pk_column_name[i] + "`(255),";
										}
										else
										{
											index_query = index_query + "`" + pk_column_name[i] + "`,";
										}
									}
									index_query = index_query.TrimEnd(',') + ")";
									index_query += " ,";
									index_query = index_query.TrimEnd(',');
									MySqlCommand primary_key_cmd = new MySqlCommand(index_query, mySqlConnection);
									// A failed ALTER is ignored, and the table still gets its
									// indexes and rows.
									try
									{
										primary_key_cmd.ExecuteNonQuery();
									}
									catch
									{
										Application.DoEvents();
									}
									index_datareader.Dispose();
									Out_cmd3.Dispose();
									index_query = "";
								}
								catch (MySqlException)
								{
									Application.UseWaitCursor = false;
								}
								catch
								{
									Application.UseWaitCursor = false;
								}
							}
							if (label8.Text != "true3")
							{
								try
								{
									OracleCommand Out_cmd2 = new OracleCommand();
									// Returns one row per unique constraint index: the column list
									// joined with ' ,', the index name, the lengths joined the
									// same way, and the uniqueness.
									Out_cmd2.CommandText = "select Distinct listagg(ic.column_name,' ,') Within group(Order by ic.COLUMN_POSITION) ,ic.index_name, listagg(ic.COLUMN_LENGTH,' ,') Within group(Order by ic.COLUMN_POSITION), i.uniqueness,i.OWNER,c.constraint_name, c.constraint_type from all_ind_columns ic, all_indexes i, all_constraints c where ic.index_name = i.index_name and i.index_name = c.index_name and i.table_name = :tableName and i.OWNER=:owner and c.constraint_type='U' GROUP BY ic.index_name,i.uniqueness, i.OWNER,c.constraint_name, c.constraint_type";
									Out_cmd2.Parameters.Add("tableName", tables[l]);
									Out_cmd2.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
									Out_cmd2.Connection = oracleConnection;
									OracleDataReader index_datareader2 = Out_cmd2.ExecuteReader();
									ArrayList List_data = new ArrayList();
									List_data.Clear();
									string indexquery_Unique = string.Empty;
									// List_data is refilled for each index row: slot 0 holds the
									// columns, 1 the index name, 2 the lengths and 3 the
									// lowercased uniqueness.
									while (index_datareader2.Read())
									{
										List_data.Add(index_datareader2[0]);
										List_data.Add(index_datareader2[1]);
										List_data.Add(index_datareader2[2]);
										List_data.Add(index_datareader2[3].ToString().ToLower());
										string column_names = "";
										string column_lengths = "";
										column_names = List_data[0].ToString().Replace("`", "``");
										column_lengths = List_data[2].ToString();
										try
										{
											// For several columns, each name is paired with the
											// length at the same position. Columns of length 256
											// or more get a (255) prefix, and slot 0 is replaced
											// by the finished column list.
											if (column_names.Contains(","))
											{
												string[] com = { "," };
												string[] col_name_arr = column_names.Split(com, StringSplitOptions.None);
												string[] col_length_arr = column_lengths.Split(com, StringSplitOptions.None);
												string newcoluni = string.Empty;
												int kc = 0;
												for (kc = 0; kc < col_name_arr.Length; kc++)
												{
													int col_length = int.Parse(col_length_arr[kc].ToString());
													if (col_length >= 256)
													{
														newcoluni = newcoluni + "`" + col_name_arr[kc].Replace(",", "").TrimEnd() + "`(255),";
													}
													else
													{
														newcoluni = newcoluni + "`" + col_name_arr[kc].Replace(",", "").TrimEnd() + "`,";
													}
												}
												newcoluni = newcoluni.TrimEnd(',', '\n');
												List_data.RemoveAt(0);
												List_data.Insert(0, newcoluni);
												col_length_arr = null;
												col_name_arr = null;
											}
											else
											{
												// For one column, "EMAIL" with length 300 becomes
												// "`EMAIL`(255)". A length that cannot be parsed
												// leaves slot 0 removed and not replaced.
												try
												{
													List_data.RemoveAt(0);
													int length = int.Parse(column_lengths);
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
										// Index names longer than 64 characters are cut to their
										// first 63.
										if (List_data[1].ToString().Length > 64)
										{
											List_data[1] = List_data[1].ToString().Remove(63);
										}
										// Index names containing "pk" or "_primary", in any case,
										// produce no CREATE statement.
										if (!List_data[1].ToString().ToLower().Contains("pk") && !List_data[1].ToString().ToLower().Contains("_primary"))
										{
											indexquery_Unique = indexquery_Unique + "CREATE unique INDEX `" + List_data[1].ToString().ToLower().Replace("`", "``") + "` ON `" + destdb_name.Text.TrimEnd() + "`.`" + table_name.Replace("`", string.Empty).TrimEnd() + "` (" + List_data[0] + ");";
										}
										MySqlCommand unique_index_cmd = new MySqlCommand();
										unique_index_cmd.Connection = mySqlConnection;
										unique_index_cmd.CommandText = indexquery_Unique;
										// A failing index statement is ignored, so the other
										// indexes of the table are still tried.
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
									index_datareader2.Dispose();
									Out_cmd2.Dispose();
									//non unique index
									OracleCommand Out_cmd4 = new OracleCommand();
									// Returns the non-unique indexes of the table. Column 3 holds
									// the column list joined with ',' and column 5 the matching
									// lengths.
									Out_cmd4.CommandText = "SELECT c.index_owner, c.TABLE_NAME,  i.index_name,LISTAGG(c.column_name, ',') WITHIN GROUP (ORDER BY c.COLUMN_POSITION) as column_name ,i.uniqueness, LISTAGG(c.COLUMN_LENGTH, ',') WITHIN GROUP (ORDER BY c.COLUMN_POSITION) as COLUMN_LENGTH ,LISTAGG(c.column_position, ',') WITHIN GROUP (ORDER BY c.column_position) as position, i.tablespace_name ,LISTAGG(c.COLUMN_LENGTH, ',') WITHIN GROUP (ORDER BY c.COLUMN_LENGTH) as Column_len FROM all_ind_columns c, all_indexes i WHERE i.index_name = c.index_name AND i.table_owner = c.table_owner and c.TABLE_NAME=:tableName and c.index_owner=:owner and i.uniqueness='NONUNIQUE' GROUP BY c.index_owner, c.TABLE_NAME, i.tablespace_name, i.uniqueness,  i.index_name";
									Out_cmd4.Parameters.Add("tableName", tables[l]);
									Out_cmd4.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
									Out_cmd4.Connection = oracleConnection;
									OracleDataReader index_datareader4 = Out_cmd4.ExecuteReader();
									ArrayList List_data4 = new ArrayList();
									List_data4.Clear();
									string nonunique_index_query = string.Empty;
									while (index_datareader4.Read())
									{
										List_data4.Add(index_datareader4[0]);
										List_data4.Add(index_datareader4[1]);
										List_data4.Add(index_datareader4[2]);
										List_data4.Add(index_datareader4[3]);
										List_data4.Add(index_datareader4[4]);
										List_data4.Add(index_datareader4[5]);
										string column_names = "";
										string column_lengths = "";
										column_names = List_data4[3].ToString().Replace("`", "``");
										column_lengths = List_data4[5].ToString();
										try
										{
											if (column_names.Contains(","))
											{
												string[] com = { "," };
												string[] col_name_arr = column_names.Split(com, StringSplitOptions.None);
												string[] col_length_arr = column_lengths.Split(com, StringSplitOptions.None);
												string newcoluni = string.Empty;
												int kc = 0;
												// The same prefix rule as for unique indexes, except
												// that the limit is 255 here. A column of length 255
												// already gets `(255)`.
												for (kc = 0; kc < col_name_arr.Length; kc++)
												{
													int col_length = int.Parse(col_length_arr[kc].ToString());
													if (col_length >= 255)
													{
														newcoluni = newcoluni + "`" + col_name_arr[kc].Replace(",", "").TrimEnd() + "`(255),";
													}
													else
													{
														newcoluni = newcoluni + "`" + col_name_arr[kc].Replace(",", "").TrimEnd() + "`,";
													}
												}
												newcoluni = newcoluni.TrimEnd(',', '\n');
												List_data4.RemoveAt(3);
												List_data4.Insert(3, newcoluni);
												col_length_arr = null;
												col_name_arr = null;
											}
											else
											{
												try
												{
													List_data4.RemoveAt(3);
													int length = int.Parse(column_lengths);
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
										if (List_data4[2].ToString().Length > 64)
										{
											List_data4[2] = List_data4[2].ToString().Remove(63);
										}
										// Only rows whose uniqueness contains "nonunique" build a
										// CREATE INDEX.
										if (List_data4[4].ToString().ToLower().Contains("nonunique"))
										{
											nonunique_index_query = nonunique_index_query + "CREATE INDEX `" + List_data4[2].ToString().ToLower().Replace("`", "``") + "` ON `" + destdb_name.Text.TrimEnd() + "`.`" + table_name.Replace("`", string.Empty).TrimEnd() + "` (" + List_data4[3] + ");";
										}
										MySqlCommand index_cmd = new MySqlCommand(nonunique_index_query, mySqlConnection);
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
									Out_cmd4.Dispose();
									index_datareader4.Dispose();
								}
								catch
								{
								}
							}
							// Once a lost MySQL connection has been recorded, the table loop ends
							// right away.
							if (Receiver_lost_connection == "1042")
							{
								break;
							}
							// Reopens the Oracle connection if an earlier step left it closed.
							if (oracleConnection.State == ConnectionState.Closed)
							{
								oracleConnection.Open();
							}
							label4.Text = "Be Patient while Calculating total Records....";
							try
							{
								OracleCommand count_cmd = new OracleCommand();
								// Counts the source rows to size progressBar2. A failure sets the
								// count to 0, and then no rows are copied.
								count_cmd.CommandText = "select count(*) from " + connection_check.Oracle_Schema_name_details + ".\"" + tables[l] + "\"";
								count_cmd.Connection = oracleConnection;
								Application.DoEvents();
								OracleDataReader count_reader = count_cmd.ExecuteReader();
								if (count_reader.HasRows)
								{
									count_rows = 0;
									while (count_reader.Read())
									{
										count_rows = Convert.ToInt32(count_reader[0]);
									}
								}
								count_cmd.Dispose();
								count_reader.Dispose();
							}
							catch
							{
								count_rows = 0;
							}
							// A stop request that arrives while counting ends the table loop and
							// resets the flag.
							if (value_verify_stop == 1)
							{
								value_verify_stop = 0;
								break;
							}
							progressBar2.Minimum = 0;
							progressBar2.Maximum = count_rows;
							// Rows are read only when the table has at least one.
							if (count_rows != 0)
							{
								OracleCommand rows_cmd = new OracleCommand("Select * from " + connection_check.Oracle_Schema_name_details + ".\"" + tables[l] + "\"", oracleConnection);
								// A size of -1 makes ODP.NET fetch whole LONG and LOB values with
								// each row.
								rows_cmd.InitialLONGFetchSize = -1;
								rows_cmd.InitialLOBFetchSize = -1;
								OracleDataReader rows_reader = rows_cmd.ExecuteReader();
								Application.UseWaitCursor = false;
								int rows_done = 0;
								int rows_since_flush = 0;
								while (rows_reader.Read())
								{
									// The counter rises before the test, so the eleventh read
									// breaks the loop and at most ten rows per table are copied.
									Skip_Cons_counter++;
									if (Skip_Cons_counter > 10)
									{
										break;
									}
									Application.UseWaitCursor = false;
									Application.DoEvents();
									rows_since_flush++;
									// Every 500 rows, memory is flushed unless the schema is XDB.
									if (rows_since_flush == 500)
									{
										if (connection_check.Oracle_Schema_name_details != "XDB")
										{
											MemoryManagement.FlushMemory();
										}
										rows_since_flush = 0;
									}
									// values_verify ends only this table's rows. The loop then
									// goes on to the next table.
									if (values_verify == 1)
									{
										values_verify = 0;
										break;
									}
									if (value_verify_stop == 1)
									{
										// Setting the flag to 2 makes the check at the top of the
										// table loop hide the progress controls and end the run.
										value_verify_stop = 2;
										break;

									}
									try
									{
										try
										{
											// Each source row becomes the only row in dataTable,
											// then it is inserted and cleared before the next
											// read.
											DataRow dataRow = dataTable.NewRow();
											for (int j = 0; j < dataTable.Columns.Count; j++)
											{
												try
												{
													// For Int64 columns, Data_table_Datatype_change runs
													// on the table and the value is read as a year-month
													// interval. If that fails, the plain value is used.
													if (dataTable.Columns[j].DataType.Name == "Int64")
													{
														try
														{
															Data_table_Datatype_change(ref dataTable);
															dataRow[j] = rows_reader.GetOracleIntervalYM(j);
															continue;
														}
														catch
														{
															try
															{
																Application.DoEvents();
																dataRow[j] = rows_reader.GetValue(j);
															}
															catch
															{
															}
															continue;
														}
													}
													if (dataTable.Columns[j].DataType.Name == "ValueType")
													{
														try
														{
															dataRow[j] = rows_reader.GetOracleIntervalYM(j);
															continue;
														}
														catch
														{
															try
															{
																Application.DoEvents();
																dataRow[j] = rows_reader.GetValue(j);
															}
															catch
															{
															}
															continue;
														}
													}
													// Every other column takes the provider's plain
													// value.
													dataRow[j] = rows_reader.GetValue(j);
													continue;

												}
												catch
												{
													try
													{
														// When the plain value does not fit a Decimal
														// column, the value is read as an OracleDecimal and
														// converted through double.
														if (dataTable.Columns[j].DataType.Name == "Decimal")
														{
															OracleDecimal oracleDecimal = rows_reader.GetOracleDecimal(j);
															dataRow[j] = Convert.ToDecimal(oracleDecimal.ToDouble());

														}
													}
													catch
													{
														try
														{
															OracleDecimal oracleDecimal = rows_reader.GetOracleDecimal(j);
															// If that also fails, the first 17 characters of the
															// decimal's text are kept. "3.14159265358979323846"
															// becomes "3.141592653589793", and text too short
															// for Remove(17) leaves the cell as it was.
															string val_dec = oracleDecimal.ToString().Remove(17);
															dataRow[j] = val_dec;
														}
														catch
														{
														}
													}
												}
											}
											// If anything before Rows.Add throws, the catch below
											// swallows it, the table has no row, and the insert
											// loop sends nothing for this source row.
											dataTable.Rows.Add(dataRow);
											dataRow = null;
											PostProcessData(ref dataTable);
										}
										catch
										{
										}
										// The break at the end of the body means only the first
										// DataRow is sent. One INSERT is made per source row.
										foreach (DataRow row in dataTable.Rows)
										{
											// rows_done is raised only after the insert, so the
											// first row of N shows "0/N".
											label4.Text = "Table row conversion in progress:" + rows_done + "/" + count_rows;
											progressBar2.Value = rows_done;
											// The INSERT has no column list, so the values must
											// follow the column order used in CREATE TABLE.
											string insertDataCmd = "Insert Into `" + destdb_name.Text.TrimEnd() + "`.`" + table_name.Replace("`", string.Empty).TrimEnd() + "` Values (";
											MySqlCommand insert_cmd = new MySqlCommand();
											insert_cmd.Connection = mySqlConnection;
											string myColValue = "";
											foreach (DataColumn dataColumn in dataTable.Columns)
											{
												// DBNull and an empty value both give "". Trailing
												// blanks, as in a padded char value, are removed.
												myColValue = Convert.ToString(row[dataColumn], CultureInfo.InvariantCulture);
												myColValue = myColValue.TrimEnd();
												if (dataColumn.DataType.Name == "String")
												{
													// In a nullable string column an empty value becomes
													// NULL, while a non-nullable one gets ''. Other
													// values go in as @p parameters.
													if (dataColumn.AllowDBNull)
													{
														if (myColValue == "")
														{
															myColValue = "Null";
															insertDataCmd = insertDataCmd + " " + myColValue + " ,";
														}
														else
														{
															insertDataCmd = insertDataCmd + " " + AddValue(insert_cmd, myColValue) + " , ";
														}
													}
													else if (myColValue == "")
													{
														myColValue = "";
														insertDataCmd = insertDataCmd + " '" + myColValue + "' ,";
													}
													else
													{
														insertDataCmd = insertDataCmd + " " + AddValue(insert_cmd, myColValue) + " , ";
													}
												}
												else if (dataColumn.DataType.Name == "Double")
												{
													// Empty Double, Decimal, UInt64 and Int64 values
													// become NULL. Non-empty ones are sent as
													// parameters.
													if (myColValue == "")
													{
														myColValue = "Null";
														insertDataCmd = insertDataCmd + " " + myColValue + " ,";
													}
													else
													{
														insertDataCmd = insertDataCmd + "  " + AddValue(insert_cmd, myColValue) + " ,";
													}
												}
												else if (dataColumn.DataType.Name == "Decimal")
												{
													if (myColValue == "")
													{
														myColValue = "Null";
														insertDataCmd = insertDataCmd + " " + myColValue + " ,";
													}
													else
													{
														insertDataCmd = insertDataCmd + "  " + AddValue(insert_cmd, myColValue) + " ,";
													}
												}
												else if (dataColumn.DataType.Name == "Object")
												{
													if (myColValue == "")
													{
														myColValue = "Null";
														insertDataCmd = insertDataCmd + " " + myColValue + " ,";
													}
													else
													{
														// An Object value has its first two characters
														// dropped, and the rest is parsed as hexadecimal
														// into a byte array that becomes the parameter.
														insertDataCmd = insertDataCmd + " " + AddValue(insert_cmd, SoapHexBinary.Parse(myColValue.Substring(2)).Value) + ",";
													}
												}
												else if (dataColumn.DataType.Name == "DateTime" && myColValue.Contains("12:00:00"))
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
															DateTime date_value = DateTime.Parse(myColValue, CultureInfo.InvariantCulture);
															myColValue = date_value.ToString("yyyy-MM-dd");
															string innertime = date_value.ToString("HH:mm:ss");
															string[] array = myColValue.Split('-');
															int year = int.Parse(array[0]);
															// Years before 1753 are written as the literal
															// '1753-01-01'. A value from the year 1700 is stored
															// as that date.
															if (year < 1753)
															{
																insertDataCmd += "'1753-01-01'  ,";
																innertime = string.Empty;
															}
															else
															{
																insertDataCmd = insertDataCmd + " " + AddValue(insert_cmd, myColValue + " " + innertime) + " ,";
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
												else if (dataColumn.DataType.Name == "DateTime")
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
															// The value is re-parsed and sent as "yyyy-MM-dd
															// HH:mm:ss", with the same 1753 floor as above.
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
																insertDataCmd = insertDataCmd + " " + AddValue(insert_cmd, myColValue) + " ,";
															}
														}
														catch
														{
															Application.UseWaitCursor = false;
															insertDataCmd += "Null ,";
														}
													}
												}
												else if (dataColumn.DataType.Name == "TimeSpan")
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
															// AM and PM markers are removed before the time is
															// sent.
															myColValue = myColValue.Replace("PM", "");
															myColValue = myColValue.Replace("AM", "");
															insertDataCmd = insertDataCmd + " " + AddValue(insert_cmd, myColValue) + " ,";
														}
														catch
														{
															Application.UseWaitCursor = false;
															// In the catch, a day part with a "." is replaced by
															// "00", so "1.02:03:04" becomes "00:03:04".
															string[] array = myColValue.Split(':');
															string dd = array[0].ToString();
															if (dd.Contains("."))
															{
																myColValue = "00:" + array[1].ToString() + ":" + array[2].ToString();
																insertDataCmd = insertDataCmd + " " + AddValue(insert_cmd, myColValue) + " ,";
															}
														}
													}
												}
												else if (dataColumn.DataType.Name == "UInt64")
												{
													if (myColValue == "")
													{
														myColValue = "Null";
														insertDataCmd = insertDataCmd + " " + myColValue + " ,";
													}
													else
													{
														insertDataCmd = insertDataCmd + " " + AddValue(insert_cmd, myColValue) + " ,";
													}
												}
												else if (dataColumn.DataType.Name == "Int64")
												{
													if (myColValue == "")
													{
														myColValue = "Null";
														insertDataCmd = insertDataCmd + " " + myColValue + " ,";
													}
													else
													{
														insertDataCmd = insertDataCmd + " " + AddValue(insert_cmd, myColValue) + " ,";
													}
												}
												else if (dataColumn.AllowDBNull)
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
														insertDataCmd = insertDataCmd + " " + AddValue(insert_cmd, myColValue) + " , ";
													}
												}
												else if (myColValue == "")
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
													insertDataCmd = insertDataCmd + " " + AddValue(insert_cmd, myColValue) + " , ";
												}
												myColValue = string.Empty;
											}
											// Removes the trailing blanks and the comma after the
											// last value before closing the value list.
											insertDataCmd = insertDataCmd.TrimEnd();
											insertDataCmd = insertDataCmd.TrimEnd(',');
											insertDataCmd = insertDataCmd.TrimEnd(',') + ")";
											insert_cmd.CommandText = insertDataCmd;
											try
											{
												// The command is disposed only after a successful
												// run.
												insert_cmd.ExecuteNonQuery();
												insert_cmd.Dispose();
											}
											catch (MySqlException myex)
											{
												// A failed row is reported with its table name. A
												// MySQL error that Connection_lost recognizes also
												// sets the flag that ends both loops.
												Conversion_failed(tables[l], myex);
												if (Connection_lost(myex))
												{
													Receiver_lost_connection = "1042";
												}
											}
											catch (OracleException ex)
											{
												Conversion_failed(tables[l], ex);
											}
											catch (Exception ex)
											{
												Conversion_failed(tables[l], ex);
											}
											insertDataCmd = string.Empty;
											break;
										}
										// rows_done rises whether or not the insert worked, and
										// clearing Rows leaves dataTable empty for the next source
										// row.
										rows_done++;
										dataTable.Rows.Clear();
									}
									catch
									{
										rows_done++;
										dataTable.Rows.Clear();
									}
									// Stops reading rows once the MySQL connection is known to be
									// lost.
									if (Receiver_lost_connection == "1042")
									{
										break;
									}
								}
								rows_cmd.Dispose();
								rows_reader.Dispose();
							}
							label4.Text = "";
						}
						catch (OracleException ex)
						{
							Conversion_failed(tables[l], ex);
						}
						catch (MySqlException myex)
						{
							Conversion_failed(tables[l], myex);
							if (Connection_lost(myex))
							{
								Receiver_lost_connection = "1042";
							}
						}
						catch (Exception ex)
						{
							Conversion_failed(tables[l], ex);
						}
					}
					catch (OracleException ex)
					{
						Conversion_failed(tables[l], ex);
					}
					catch (MySqlException ex)
					{
						Conversion_failed(tables[l], ex);
					}
					catch (Exception ex)
					{
						Conversion_failed(tables[l], ex);
					}
					// The per-table DataTable is cleared and disposed, and memory is flushed
					// unless the schema is XDB.
					dataTable.Clear();
					dataTable.Dispose();
					if (connection_check.Oracle_Schema_name_details != "XDB")
					{
						MemoryManagement.FlushMemory();
					}
					if (Receiver_lost_connection == "1042")
					{
						break;
					}
				}
				// Both connections are closed if open and then opened again, so the foreign key
				// pass starts on fresh connections. Failures here are ignored.
				try
				{
					if (oracleConnection.State == ConnectionState.Open)
					{
						oracleConnection.Close();
					}
					if (oracleConnection.State == ConnectionState.Closed)
					{
						oracleConnection.Open();
					}
					if (mySqlConnection.State == ConnectionState.Open)
					{
						mySqlConnection.Close();
					}
					if (mySqlConnection.State == ConnectionState.Closed)
					{
						mySqlConnection.Open();
					}
				}
				catch
				{
				}

				// Foreign keys are skipped under the same "true3" setting that skips keys and
				// indexes.
				if (label8.Text != "true3")
				{
					string fkeyquery = string.Empty;
					ArrayList fkList = new ArrayList();
					MySqlCommand foreign_key_cmd = new MySqlCommand();
					foreign_key_cmd.Connection = mySqlConnection;
					try
					{
						OracleCommand Out_cmd1 = new OracleCommand();
						Out_cmd1.Connection = oracleConnection;
						// Returns every foreign key owned by the schema, not only the converted
						// tables. Local and referenced columns are listed in key position order,
						// so they pair up by position.
						Out_cmd1.CommandText = "SELECT a.constraint_name, a.table_name,"
							+ "LISTAGG(a.column_name, ',') WITHIN GROUP (ORDER BY a.position) as column_name, c.owner, c_pk.table_name as r_table_name,LISTAGG(b.column_name, ',') WITHIN GROUP (ORDER BY b.position) as r_column_name "
							+ "FROM all_cons_columns a JOIN all_constraints c ON a.owner = c.owner  AND a.constraint_name = c.constraint_name JOIN all_constraints c_pk ON c.r_owner = c_pk.owner  AND c.r_constraint_name = c_pk.constraint_name"
							+ " JOIN all_cons_columns b ON C_PK.owner = b.owner AND  C_PK.CONSTRAINT_NAME = b.constraint_name AND b.POSITION = a.POSITION  "
							+ "WHERE c.constraint_type = 'R' and c.OWNER=:owner group by a.constraint_name,a.table_name,c.owner, c_pk.table_name";
						Out_cmd1.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
						OracleDataReader index_datareader3 = Out_cmd1.ExecuteReader();
						while (index_datareader3.Read())
						{
							Application.DoEvents();
							// fkList takes the constraint name, the table, the local columns, the
							// referenced table and the referenced columns. The owner in reader
							// column 3 is not used.
							fkList.Add(index_datareader3[0].ToString());
							fkList.Add(index_datareader3[1].ToString());
							fkList.Add(index_datareader3[2].ToString());
							fkList.Add(index_datareader3[4].ToString());
							fkList.Add(index_datareader3[5].ToString());
							// A key FK_X on ORDERS(CUST_ID) that refers to CUSTOMERS(ID) gives
							// Alter table `ORDERS` ADD CONSTRAINT `FK_X` FOREIGN KEY (`CUST_ID`)
							// REFERENCES `CUSTOMERS`(`ID`) ON DELETE CASCADE ON UPDATE CASCADE;
							fkeyquery = "Alter table `" + fkList[1].ToString().TrimEnd().Replace("`", "``") + "` ADD CONSTRAINT `" + fkList[0].ToString().Replace("`", "``") + "`  FOREIGN KEY  (" + QuoteNameList(fkList[2].ToString().TrimEnd()) + ") REFERENCES `" + fkList[3].ToString().TrimEnd().Replace("`", "``") + "`(" + QuoteNameList(fkList[4].ToString().TrimEnd()) + ") ON DELETE CASCADE ON UPDATE CASCADE;";
							try
							{
								foreign_key_cmd.Connection = mySqlConnection;
								// USE selects the target database, because the foreign key
								// statement names its tables without one. Turning
								// FOREIGN_KEY_CHECKS off lets MySQL add a key even when the copied
								// rows have no matching parent rows.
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
								// A failing key is ignored, and fkList is cleared on both paths so
								// the next row starts empty.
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
						Out_cmd1.Dispose();
						index_datareader3.Dispose();
					}
					catch
					{
					}
				}
				// Puts the form back in its idle state after a normal run.
				Skip_Cons_counter = 0;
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
				if (oracleConnection.State == ConnectionState.Open)
				{
					oracleConnection.Close();
				}
				if (mySqlConnection.State == ConnectionState.Open)
				{
					mySqlConnection.Close();
				}
			}
			catch (MySqlException myex)
			{
				Conversion_failed(destdb_name.Text.TrimEnd(), myex);
				if (Connection_lost(myex))
				{
					Receiver_lost_connection = "1042";
				}
				Application.UseWaitCursor = false;
				Skip_Cons_counter = 0;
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
				Conversion_failed(destdb_name.Text.TrimEnd(), ex);
				Application.UseWaitCursor = false;
				Skip_Cons_counter = 0;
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
				// Disposes whichever connections were created, whether the method ended normally
				// or by an exception.
				if (oracleConnection != null) oracleConnection.Dispose();
				if (mySqlConnection != null) mySqlConnection.Dispose();
			}
		}

		/*** Adds a value of the INSERT as a parameter of its command; returns the name that stands for it in the text.***/
		private static string AddValue(MySqlCommand command, object value)
		{
			// Names follow the parameter count. A command that already holds @p0 and @p1 gets @p2,
			// so each value in one INSERT has its own name.
			string name = "@p" + command.Parameters.Count;
			command.Parameters.AddWithValue(name, value);
			return name;
		}

		/// <summary>
		/// Quotes each comma-separated name in backticks and doubles any backtick inside it.
		/// "A,B`C" becomes "`A`,`B``C`".
		/// </summary>
		private static string QuoteNameList(string names)
		{
			return string.Join(",", names.Split(',').Select(n => "`" + n.Replace("`", "``") + "`"));
		}
	}
}
