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
		/*** Adds a value of the INSERT as a parameter of its command; returns the name that stands for it in the text.***/
		public string AddValue(MySqlCommand command, string value)
		{
			string name = "@p" + command.Parameters.Count;
			command.Parameters.AddWithValue(name, value);
			return name;
		}

		public void skip_index()
		{
			OracleConnection oracleConnection = null;
			MySqlConnection mySqlConnection = null;
			try
			{
				Table_Count.Visible = true;
				lblProg.Visible = true;
				label4.Visible = true;
				string text = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=" + connection_check.Oracle_ServerName_details + ")(PORT=" + connection_check.Oracle_PortNo_details + ")) (CONNECT_DATA=(SERVICE_NAME=" + connection_check.Oracle_Service_name_details + ")));User Id=" + connection_check.Oracle_UserName_details + ";Password=" + connection_check.Oracle_Password_details + ";";
				oracleConnection = new OracleConnection(text);
				oracleConnection.Open();
				string text2 = "server='" + connection_check.mysqlServername_details + "';userid='" + connection_check.mysqlusername_details + "';password='" + connection_check.mysqlpassword_details + "';Port='" + connection_check.mysqlport_details + "';charset=utf8;Connection LifeTime=0;";
				mySqlConnection = new MySqlConnection(text2);
				mySqlConnection.Open();
				List<string> list = new List<string>();
				list.Clear();
				List<string> list2 = new List<string>();
				list2.Clear();
				for (int i = 0; i <= chktb.CheckedItems.Count - 1; i++)
				{
					list.Add(chktb.CheckedItems[i].ToString());
				}
				connection_check.checked_tables_total = list.Count;
				if (connection_check.total_views > 0)
				{
					for (int j = 0; j <= connection_check.total_views - 1; j++)
					{
						list2.Add(connection_check.NextFormsArrayList[j].ToString());
					}
				}
				connection_check.checked_views_total = list2.Count;
				int count = list.Count;
				int num = 0;
				num = list.Count;
				int num2 = num;
				int count2 = list2.Count;
				int num3 = 0;
				num3 = list.Count + list2.Count;
				for (int k = 0; k <= num3 - 1; k++)
				{
					try
					{
						if (k == num)
						{
							list.Insert(k, list2[k - num2]);
							num++;
						}
					}
					catch
					{
					}
				}
				connection_check.total_views = 0;
				num2 = 0;
				num = 0;
				list2.Clear();
				progressBar1.Minimum = 0;
				progressBar1.Maximum = num3;
				Regex regex = new Regex("'");
				for (int l = 0; l <= num3 - 1; l++)
				{
					Skip_Cons_counter = 0;
					DataTable dataTable = new DataTable();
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
						Table_Count.Text = l + 1 + " of " + num3 + " Table(s) are converted.";
						progressBar1.Value = l;
						OracleCommand oracleCommand = new OracleCommand("select * from " + connection_check.Oracle_Schema_name_details + ".\"" + list[l] + "\"", oracleConnection);
						OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(oracleCommand);
						List<string> list3 = new List<string>();
						list3.Clear();
						try
						{
							oracleDataAdapter.FillSchema(dataTable, SchemaType.Source);
						}
						catch
						{
							oracleConnection.Close();
							oracleConnection.Open();
							List<string> list4 = new List<string>();
							list4.Clear();
							ArrayList arrayList = new ArrayList();
							arrayList.Clear();
							OracleDataReader oracleDataReader = null;
							OracleCommand oracleCommand0 = new OracleCommand("SELECT * FROM all_tab_columns WHERE table_name=:tableName AND Owner=:owner order by COLUMN_ID", oracleConnection);
							oracleCommand0.Parameters.Add("tableName", list[l]);
							oracleCommand0.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
							oracleDataReader = oracleCommand0.ExecuteReader();
							list3.Add("bfile");
							list3.Add("blob");
							list3.Add("char");
							list3.Add("clob");
							list3.Add("date");
							list3.Add("interval day to second");
							list3.Add("interval day to month");
							list3.Add("long");
							list3.Add("long raw");
							list3.Add("nclob");
							list3.Add("nchar");
							list3.Add("number");
							list3.Add("nvarchar2");
							list3.Add("raw");
							list3.Add("ref cursor");
							list3.Add("timestamp");
							list3.Add("timestamp with local time zone");
							list3.Add("timestamp with time zone");
							list3.Add("urowid");
							list3.Add("varchar2");
							list3.Add("xmltype");
							list3.Add("binary_double");
							list3.Add("binary_float");
							list3.Add("date");
							list3.Add("interval day");
							list3.Add("interval month");
							list3.Add("long");

							while (oracleDataReader.Read())
							{
								Application.DoEvents();
								arrayList.Add(oracleDataReader[2].ToString());
								list4.Add(oracleDataReader[3].ToString());
								list4 = list4.ConvertAll((string x) => x.ToLower());
							}
							oracleDataReader.Dispose();
							oracleCommand0.Dispose();

							for (int i = 0; i < list4.Count; i++)
							{
								if (list3.Contains(list4[i]))
								{
									if (list4[i] == "bfile")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(byte[]));
									}
									else if (list4[i] == "blob")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(byte[]));
									}
									else if (list4[i] == "raw")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(byte[]));
									}
									else if (list4[i] == "long raw")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(byte[]));
									}
									else if (list4[i] == "binary_double")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(double));
									}
									else if (list4[i] == "binary_float")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(decimal));
									}
									else if (list4[i] == "char")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
									else if (list4[i] == "nchar")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
									else if (list4[i] == "clob")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
									else if (list4[i] == "nclob")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
									else if (list4[i] == "long")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
									else if (list4[i] == "nvarchar2")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
									else if (list4[i] == "varchar2")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
									else if (list4[i] == "urowid")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
									else if (list4[i] == "xmltype")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
									else if (list4[i] == "number")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(double));
									}
									else if (list4[i] == "dec")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(double));
									}
									else if (list4[i] == "decimal")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(decimal));
									}
									else if (list4[i] == "float")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(double));
									}
									else if (list4[i] == "double")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(double));
									}
									else if (list4[i] == "double precision")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(double));
									}
									else if (list4[i] == "int")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(double));
									}
									else if (list4[i] == "integer")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(double));
									}
									else if (list4[i] == "real")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(double));
									}
									else if (list4[i] == "smallint")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(double));
									}
									else if (list4[i] == "date")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(DateTime));
									}
									else if (list4[i] == "datetime")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(DateTime));
									}
									else if (list4[i] == "timestamp")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(DateTime));
									}
									else if (list4[i] == "time")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(TimeSpan));
									}
									else if (list4[i] == "interval year to month")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
									else if (list4[i] == "interval year to second")
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
									else
									{
										dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
									}
								}
								else
								{
									dataTable.Columns.Add(arrayList[i].ToString(), typeof(string));
								}
							}
						}
						oracleCommand.Cancel();
						oracleDataAdapter.Dispose();
						List<string> list5 = new List<string>();
						ArrayList arrayList2 = new ArrayList();
						new ArrayList();
						ArrayList arrayList3 = new ArrayList();
						arrayList3.Clear();
						OracleDataReader oracleDataReader2 = null;
						OracleCommand oracleCommand1 = new OracleCommand("SELECT * FROM all_tab_columns WHERE table_name=:tableName AND Owner=:owner order by COLUMN_ID", oracleConnection);
						oracleCommand1.Parameters.Add("tableName", list[l]);
						oracleCommand1.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
						oracleDataReader2 = oracleCommand1.ExecuteReader();
						while (oracleDataReader2.Read())
						{
							arrayList3.Add(oracleDataReader2[2].ToString());
							list5.Add(oracleDataReader2[3].ToString());
							list5 = list5.ConvertAll((string x) => x.ToLower());
							arrayList2.Add(oracleDataReader2[6].ToString());
						}
						while (list5.Contains("nchar"))
						{
							int index = list5.IndexOf("nchar");
							list5.RemoveAt(index);
							list5.Insert(index, "char");
						}
						while (list5.Contains("nvarchar2"))
						{
							int index2 = list5.IndexOf("nvarchar2");
							list5.RemoveAt(index2);
							list5.Insert(index2, "varchar");
						}
						while (list5.Contains("varchar2"))
						{
							int index3 = list5.IndexOf("varchar2");
							list5.RemoveAt(index3);
							list5.Insert(index3, "varchar");
						}
						while (list5.Contains("long"))
						{
							int index4 = list5.IndexOf("long");
							list5.RemoveAt(index4);
							list5.Insert(index4, "longtext");
						}
						while (list5.Contains("raw"))
						{
							int index5 = list5.IndexOf("raw");
							list5.RemoveAt(index5);
							list5.Insert(index5, "varbinary");
						}
						while (list5.Contains("long raw"))
						{
							int index6 = list5.IndexOf("long raw");
							list5.RemoveAt(index6);
							list5.Insert(index6, "longblob");
						}
						while (list5.Contains("number"))
						{
							int index7 = list5.IndexOf("number");
							list5.RemoveAt(index7);
							list5.Insert(index7, "double");
						}
						while (list5.Contains("numeric"))
						{
							int index8 = list5.IndexOf("numeric");
							list5.RemoveAt(index8);
							list5.Insert(index8, "double");
						}
						while (list5.Contains("float"))
						{
							int index9 = list5.IndexOf("float");
							list5.RemoveAt(index9);
							list5.Insert(index9, "double");
						}
						while (list5.Contains("dec"))
						{
							int index10 = list5.IndexOf("dec");
							list5.RemoveAt(index10);
							list5.Insert(index10, "double");
						}
						while (list5.Contains("decimal"))
						{
							int index11 = list5.IndexOf("decimal");
							list5.RemoveAt(index11);
							list5.Insert(index11, "double");
						}
						while (list5.Contains("integer"))
						{
							int index12 = list5.IndexOf("integer");
							list5.RemoveAt(index12);
							list5.Insert(index12, "double");
						}
						while (list5.Contains("double precision"))
						{
							int index13 = list5.IndexOf("double precision");
							list5.RemoveAt(index13);
							list5.Insert(index13, "double");
						}
						while (list5.Contains("real"))
						{
							int index14 = list5.IndexOf("real");
							list5.RemoveAt(index14);
							list5.Insert(index14, "double");
						}
						while (list5.Contains("bfile"))
						{
							int index15 = list5.IndexOf("bfile");
							list5.RemoveAt(index15);
							list5.Insert(index15, "longblob");
						}
						while (list5.Contains("blob"))
						{
							int index16 = list5.IndexOf("blob");
							list5.RemoveAt(index16);
							list5.Insert(index16, "longblob");
						}
						while (list5.Contains("clob"))
						{
							int index17 = list5.IndexOf("clob");
							list5.RemoveAt(index17);
							list5.Insert(index17, "longtext");
						}
						while (list5.Contains("nclob"))
						{
							int index18 = list5.IndexOf("nclob");
							list5.RemoveAt(index18);
							list5.Insert(index18, "longtext");
						}
						while (list5.Contains("urowid"))
						{
							int index19 = list5.IndexOf("urowid");
							list5.RemoveAt(index19);
							list5.Insert(index19, "text");
						}
						while (list5.Contains("binary_float"))
						{
							int index20 = list5.IndexOf("binary_float");
							list5.RemoveAt(index20);
							list5.Insert(index20, "text");
						}
						while (list5.Contains("binary_double"))
						{
							int index21 = list5.IndexOf("binary_double");
							list5.RemoveAt(index21);
							list5.Insert(index21, "longtext");
						}
						while (list5.Contains("xmltype"))
						{
							int index22 = list5.IndexOf("xmltype");
							list5.RemoveAt(index22);
							list5.Insert(index22, "longtext");
						}
						while (list5.Contains("boolean"))
						{
							int index23 = list5.IndexOf("boolean");
							list5.RemoveAt(index23);
							list5.Insert(index23, "tinyint");
						}
						while (list5.Contains("pls_integer"))
						{
							int index24 = list5.IndexOf("pls_integer");
							list5.RemoveAt(index24);
							list5.Insert(index24, "text");
						}
						while (list5.Contains("binary_integer"))
						{
							int index25 = list5.IndexOf("binary_integer");
							list5.RemoveAt(index25);
							list5.Insert(index25, "text");
						}
						while (list5.Contains("mlslabel"))
						{
							int index26 = list5.IndexOf("mlslabel");
							list5.RemoveAt(index26);
							list5.Insert(index26, "text");
						}
						oracleDataReader2.Dispose();
						oracleCommand1.Dispose();
						string text3 = string.Empty;
						string arg7 = string.Empty;
						if (connection_check.mysql_server_version_mode == 3)
						{
							string text4 = list[l].ToString().TrimEnd();
							Encoding encoding = Encoding.GetEncoding("Windows-1252");
							Encoding encoding2 = Encoding.UTF8;
							byte[] bytes = encoding2.GetBytes(text4);
							arg7 = encoding.GetString(bytes);
							bytes = null;
							text4 = string.Empty;
							if (regex.IsMatch(arg7))
							{
								arg7 = arg7.Replace("'", "_").Replace(";", "_");
							}
						}
						else
						{
							arg7 = list[l].ToString().TrimEnd();

							if (regex.IsMatch(arg7))
							{
								arg7 = arg7.Replace("'", "_");
							}
						}
						text3 = "Create Table  `" + destdb_name.Text.TrimEnd() + "`.`" + arg7.Replace("`", string.Empty).TrimEnd() + "` (";
						int count3 = dataTable.Columns.Count;
						int num4 = 0;
						foreach (DataColumn column in dataTable.Columns)
						{
							while (num4 < count3)
							{
								string text5 = arrayList3[num4].ToString().TrimEnd();
								string text6 = list5[num4].ToString();
								try
								{
									if (text5.Length > 64)
									{
										text5 = text5.Remove(63);
									}
								}
								catch
								{
								}
								text5 = text5.Replace("`", "``");
								if (list5[num4] == "char" || list5[num4] == "varchar")
								{
									object arg = text3;
									text3 = arg + " `" + text5 + "` " + list5[num4] + "(" + arrayList2[num4] + ") ";
								}
								else if (list5[num4] == "rowid")
								{
									text6 = "varchar";
									string arg2 = text3;
									text3 = arg2 + " `" + text5 + "` " + text6 + "(18) ";
									text6 = "";
								}
								else if (list5[num4] == "varbinary")
								{
									object arg = text3;
									text3 = arg + " `" + text5 + "` " + list5[num4] + "(" + arrayList2[num4] + ") ";
								}
								else if (text6.Contains("interval"))
								{
									text6 = "varchar";
									string arg3 = text3;
									text3 = arg3 + " `" + text5 + "` " + text6 + "(255) ";
									text6 = "";
								}
								else if (text6.Contains("sdo_"))
								{
									text6 = "varchar";
									string arg4 = text3;
									text3 = arg4 + " `" + text5 + "` " + text6 + "(255) ";
									text6 = "";
								}
								else if (text6.Contains("timestamp"))
								{
									text6 = "datetime";
									string arg5 = text3;
									text3 = arg5 + " `" + text5 + "` " + text6 + " ";
									text6 = "";
								}
								else if (list5[num4] == "double")
								{
									string arg6 = text3;
									text3 = arg6 + " `" + text5 + "` " + list5[num4] + " ";
								}
								else if (text6.Contains("date"))
								{
									text6 = "datetime";
									string arg8 = text3;
									text3 = arg8 + " `" + text5 + "` " + text6 + " ";
									text6 = "";
								}
								else if (list5[num4] == "text")
								{
									string arg9 = text3;
									text3 = arg9 + " `" + text5 + "` " + list5[num4] + " ";
								}
								else if (list5[num4] == "longtext")
								{
									string arg10 = text3;
									text3 = arg10 + " `" + text5 + "` " + list5[num4] + " ";
								}
								else if (list5[num4] == "blob")
								{
									string arg11 = text3;
									text3 = arg11 + " `" + text5 + "` " + list5[num4] + " ";
								}
								else if (list5[num4] == "longblob")
								{
									string arg12 = text3;
									text3 = arg12 + " `" + text5 + "` " + list5[num4] + " ";
								}
								else if (!list3.Contains(list5[num4]))
								{
									text6 = "varchar";
									object arg = text3;
									text3 = arg + " `" + text5 + "` " + text6 + "(" + arrayList2[num4] + ") ";
									text6 = "";
								}
								else
								{
									string arg13 = text3;
									text3 = arg13 + " `" + text5 + "` " + list5[num4] + "";
								}
								if (!column.AllowDBNull)
								{
									text3 += " Not Null ";
									text3 += ",";
								}
								else if (column.AllowDBNull)
								{
									text3 += " Null ";
									text3 += ",";
								}
								else
								{
									text3 += " ,";
								}
								num4++;
								break;
							}
						}
						text3 = text3.TrimEnd(new char[]
						{
							',',
							'\n'
						}) ?? "";
						text3 = text3.TrimEnd(new char[]
						{
							','
						}) + ")";
						if (connection_check.mysql_server_version_mode >= 5)
						{
							text3 += "ENGINE = INNODB CHARACTER SET utf8 COLLATE utf8_bin;";
						}
						text3 = text3.Replace("(0)", "(254)");
						lblProg.Text = list[l].Replace("`", string.Empty).Replace("[", string.Empty).Replace("]", string.Empty) + ":-Table Conversion in progress, Please wait.";
						MySqlCommand mySqlCommand = new MySqlCommand();
						try
						{
							mySqlCommand.Connection = mySqlConnection;
							mySqlCommand.CommandText = text3;
							mySqlCommand.ExecuteNonQuery();
							text3 = string.Empty;
							string text7 = string.Empty;
							ArrayList arrayList4 = new ArrayList();
							arrayList4.Clear();
							if (!(label8.Text == "true3"))
							{
								try
								{
									OracleCommand oracleCommand2 = new OracleCommand();
									oracleCommand2.CommandText = "SELECT distinct ac.constraint_name, acc.column_name, acc.position, atc.data_type, atc.data_length "
										+ " FROM all_constraints ac JOIN all_cons_columns acc " + " ON (ac.CONSTRAINT_NAME = acc.CONSTRAINT_NAME) "
										+ "  JOIN all_tab_cols atc ON (ac.owner = atc.owner AND  ac.table_name = atc.TABLE_NAME AND  acc.COLUMN_NAME = atc.COLUMN_NAME) "
										+ "WHERE ac.owner = :owner AND ac.table_name = :tableName AND ac.constraint_type = 'P' "
										+ "ORDER BY acc.position";
									oracleCommand2.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
									oracleCommand2.Parameters.Add("tableName", list[l]);
									oracleCommand2.Connection = oracleConnection;
									OracleDataReader oracleDataReader3 = oracleCommand2.ExecuteReader();
									text7 = string.Empty;
									text7 = string.Concat(new string[]
									{
										"Alter table `",
										destdb_name.Text.TrimEnd(),
										"`.`",
										arg7.Replace("`", string.Empty).TrimEnd(),
										"` ADD PRIMARY KEY ("
									});
									ArrayList arrayList5 = new ArrayList();
									arrayList5.Clear();
									while (oracleDataReader3.Read())
									{
										arrayList4.Add(oracleDataReader3[1].ToString().TrimEnd().Replace("`", "``"));
										arrayList5.Add(oracleDataReader3[4].ToString().TrimEnd());
									}
									for (int i = 0; i < arrayList4.Count; i++)
									{
										int num5 = Convert.ToInt32(arrayList5[i]);
										if (num5 >= 255)
										{
											object arg14 = text7;
											text7 = string.Concat(new object[]
											{
											 arg14,
											 "`",
											 arrayList4[i],
											 "`(255),"
											});
										}
										else
										{
											object arg15 = text7;
											text7 = string.Concat(new object[]
											{
											 arg15,
											 "`",
											 arrayList4[i],
											 "`,"
											});
										}
									}
									text7 = text7.TrimEnd(new char[]
									{
									 ','
									}) + ")";
									text7 += " ,";
									text7 = text7.TrimEnd(new char[]
									{
									 ','
									});
									MySqlCommand mySqlCommand2 = new MySqlCommand(text7, mySqlConnection);
									try
									{
										mySqlCommand2.ExecuteNonQuery();
									}
									catch
									{
										Application.DoEvents();
									}
									oracleDataReader3.Dispose();
									oracleCommand2.Dispose();
									text7 = "";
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
							if (!(label8.Text == "true3"))
							{
								try
								{
									OracleCommand oracleCommand3 = new OracleCommand();
									oracleCommand3.CommandText = "select Distinct listagg(ic.column_name,' ,') Within group(Order by ic.COLUMN_POSITION) ,ic.index_name, listagg(ic.COLUMN_LENGTH,' ,') Within group(Order by ic.COLUMN_POSITION), i.uniqueness,i.OWNER,c.constraint_name, c.constraint_type from all_ind_columns ic, all_indexes i, all_constraints c where ic.index_name = i.index_name and i.index_name = c.index_name and i.table_name = :tableName and i.OWNER=:owner and c.constraint_type='U' GROUP BY ic.index_name,i.uniqueness, i.OWNER,c.constraint_name, c.constraint_type";
									oracleCommand3.Parameters.Add("tableName", list[l]);
									oracleCommand3.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
									oracleCommand3.Connection = oracleConnection;
									OracleDataReader oracleDataReader4 = oracleCommand3.ExecuteReader();
									ArrayList arrayList7 = new ArrayList();
									arrayList7.Clear();
									string text9 = string.Empty;
									while (oracleDataReader4.Read())
									{
										arrayList7.Add(oracleDataReader4[0]);
										arrayList7.Add(oracleDataReader4[1]);
										arrayList7.Add(oracleDataReader4[2]);
										arrayList7.Add(oracleDataReader4[3].ToString().ToLower());
										string text10 = "";
										string text11 = "";
										text10 = arrayList7[0].ToString().Replace("`", "``");
										text11 = arrayList7[2].ToString();
										try
										{
											if (text10.Contains(","))
											{
												string[] separator = new string[]
												{
												","
												};
												string[] array = text10.Split(separator, StringSplitOptions.None);
												string[] array2 = text11.Split(separator, StringSplitOptions.None);
												string text12 = string.Empty;
												int num6 = 0;
												for (num6 = 0; num6 < array.Length; num6++)
												{
													int num7 = int.Parse(array2[num6].ToString());
													if (num7 >= 256)
													{
														text12 = string.Concat(new string[]
														{
															text12,
															"`",
															array[num6].Replace(",", "").TrimEnd(new char[0]),
															"`(255),"
														});
													}
													else
													{
														text12 = string.Concat(new string[]
														{
															text12,
															"`",
															array[num6].Replace(",", "").TrimEnd(new char[0]),
															"`,"
														});
													}
												}
												text12 = (text12.TrimEnd(new char[]
												{
													',',
													'\n'
												}) ?? "");
												arrayList7.RemoveAt(0);
												arrayList7.Insert(0, text12);
												array2 = null;
												array = null;
											}
											else
											{
												try
												{
													arrayList7.RemoveAt(0);
													int num8 = int.Parse(text11);
													if (num8 >= 256)
													{
														arrayList7.Insert(0, "`" + text10 + "`(255)");
													}
													else
													{
														arrayList7.Insert(0, "`" + text10 + "`");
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
										if (arrayList7[1].ToString().Length > 64)
										{
											arrayList7[1] = arrayList7[1].ToString().Remove(63);
										}
										if (!arrayList7[1].ToString().ToLower().Contains("pk") && !arrayList7[1].ToString().ToLower().Contains("_primary"))
										{
											object arg18 = text9;
											text9 = string.Concat(new object[]
											{
											 arg18,
											 "CREATE unique INDEX `",
											 arrayList7[1].ToString().ToLower().Replace("`", "``"),
											 "` ON `",
											 destdb_name.Text.TrimEnd(new char[0]),
											 "`.`",
											 arg7.Replace("`", string.Empty).TrimEnd(new char[0]),
											 "` (",
											 arrayList7[0],
											 ");"
											});
										}
										MySqlCommand mySqlCommand66 = new MySqlCommand();
										mySqlCommand66.Connection = mySqlConnection;
										mySqlCommand66.CommandText = text9;
										try
										{
											mySqlCommand66.ExecuteNonQuery();
										}
										catch
										{
											Application.DoEvents();
										}
										arrayList7.Clear();
										text9 = "";
									}
									oracleDataReader4.Dispose();
									oracleCommand3.Dispose();
									//non unique index
									OracleCommand oracleCommand4 = new OracleCommand();
									oracleCommand4.CommandText = "SELECT c.index_owner, c.TABLE_NAME,  i.index_name,LISTAGG(c.column_name, ',') WITHIN GROUP (ORDER BY c.COLUMN_POSITION) as column_name ,i.uniqueness, LISTAGG(c.COLUMN_LENGTH, ',') WITHIN GROUP (ORDER BY c.COLUMN_POSITION) as COLUMN_LENGTH ,LISTAGG(c.column_position, ',') WITHIN GROUP (ORDER BY c.column_position) as position, i.tablespace_name ,LISTAGG(c.COLUMN_LENGTH, ',') WITHIN GROUP (ORDER BY c.COLUMN_LENGTH) as Column_len FROM all_ind_columns c, all_indexes i WHERE i.index_name = c.index_name AND i.table_owner = c.table_owner and c.TABLE_NAME=:tableName and c.index_owner=:owner and i.uniqueness='NONUNIQUE' GROUP BY c.index_owner, c.TABLE_NAME, i.tablespace_name, i.uniqueness,  i.index_name";
									oracleCommand4.Parameters.Add("tableName", list[l]);
									oracleCommand4.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
									oracleCommand4.Connection = oracleConnection;
									OracleDataReader oracleDataReader5 = oracleCommand4.ExecuteReader();
									ArrayList arrayList8 = new ArrayList();
									arrayList8.Clear();
									string text13 = string.Empty;
									while (oracleDataReader5.Read())
									{
										arrayList8.Add(oracleDataReader5[0]);
										arrayList8.Add(oracleDataReader5[1]);
										arrayList8.Add(oracleDataReader5[2]);
										arrayList8.Add(oracleDataReader5[3]);
										arrayList8.Add(oracleDataReader5[4]);
										arrayList8.Add(oracleDataReader5[5]);
										string text14 = "";
										string text15 = "";
										text14 = arrayList8[3].ToString().Replace("`", "``");
										text15 = arrayList8[5].ToString();
										try
										{
											if (text14.Contains(","))
											{
												string[] separator2 = new string[]
												{
												","
												};
												string[] array3 = text14.Split(separator2, StringSplitOptions.None);
												string[] array4 = text15.Split(separator2, StringSplitOptions.None);
												string text16 = string.Empty;
												int num9 = 0;
												for (num9 = 0; num9 < array3.Length; num9++)
												{
													int num10 = int.Parse(array4[num9].ToString());
													if (num10 >= 255)
													{
														string arg19 = text16;
														text16 = arg19 + "`" + array3[num9].Replace(",", "").TrimEnd(new char[0]) + "`(255),";
													}
													else
													{
														string arg20 = text16;
														text16 = arg20 + "`" + array3[num9].Replace(",", "").TrimEnd(new char[0]) + "`,";
													}
												}
												text16 = (text16.TrimEnd(new char[]
												{
													',',
													'\n'
												}) ?? "");
												arrayList8.RemoveAt(3);
												arrayList8.Insert(3, text16);
												array4 = null;
												array3 = null;
											}
											else
											{
												try
												{
													arrayList8.RemoveAt(3);
													int num11 = int.Parse(text15);
													if (num11 >= 255)
													{
														arrayList8.Insert(3, "`" + text14 + "`(255)");
													}
													else
													{
														arrayList8.Insert(3, "`" + text14 + "`");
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
										if (arrayList8[2].ToString().Length > 64)
										{
											arrayList8[2] = arrayList8[2].ToString().Remove(63);
										}
										if (arrayList8[4].ToString().ToLower().Contains("nonunique"))
										{
											object arg21 = text13;
											text13 = string.Concat(new object[]
											{
											 arg21,
											 "CREATE INDEX `",
											 arrayList8[2].ToString().ToLower().Replace("`", "``"),
											 "` ON `",
											 destdb_name.Text.TrimEnd(new char[0]),
											 "`.`",
											 arg7.Replace("`", string.Empty).TrimEnd(new char[0]),
											 "` (",
											 arrayList8[3],
											 ");"
											});
										}
										MySqlCommand mySqlCommand6 = new MySqlCommand(text13, mySqlConnection);
										try
										{
											mySqlCommand6.ExecuteNonQuery();
										}
										catch
										{
											Application.DoEvents();
										}
										arrayList8.Clear();
										text13 = "";
									}
									oracleCommand4.Dispose();
									oracleDataReader5.Dispose();
								}
								catch
								{
								}
							}
							if (Receiver_lost_connection == "1042")
							{
								break;
							}
							if (oracleConnection.State == ConnectionState.Closed)
							{
								oracleConnection.Open();
							}
							label4.Text = "Be Patient while Calculating total Records....";
							try
							{
								OracleCommand oracleCommand5 = new OracleCommand();
								oracleCommand5.CommandText = "select count(*) from " + connection_check.Oracle_Schema_name_details + ".\"" + list[l] + "\"";
								oracleCommand5.Connection = oracleConnection;
								Application.DoEvents();
								OracleDataReader oracleDataReader6 = oracleCommand5.ExecuteReader();
								if (oracleDataReader6.HasRows)
								{
									count_rows = 0;
									while (oracleDataReader6.Read())
									{
										count_rows = Convert.ToInt32(oracleDataReader6[0]);
									}
								}
								oracleCommand5.Dispose();
								oracleDataReader6.Dispose();
							}
							catch
							{
								count_rows = 0;
							}
							if (value_verify_stop == 1)
							{
								value_verify_stop = 0;
								break;
							}
							progressBar2.Minimum = 0;
							progressBar2.Maximum = count_rows;
							if (count_rows != 0)
							{
								OracleCommand oracleCommand6 = new OracleCommand("Select * from " + connection_check.Oracle_Schema_name_details + ".\"" + list[l] + "\"", oracleConnection);
								oracleCommand6.InitialLONGFetchSize = -1;
								oracleCommand6.InitialLOBFetchSize = -1;
								OracleDataReader oracleDataReader7 = oracleCommand6.ExecuteReader();
								Application.UseWaitCursor = false;
								int num12 = 0;
								int num13 = 0;
								while (oracleDataReader7.Read())
								{
									Skip_Cons_counter++;
									if (Skip_Cons_counter > 10)
									{
										break;
									}
									Application.UseWaitCursor = false;
									Application.DoEvents();
									num13++;
									if (num13 == 500)
									{
										if (!(connection_check.Oracle_Schema_name_details == "XDB"))
										{
											MemoryManagement.FlushMemory();
										}
										num13 = 0;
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
											DataRow dataRow = dataTable.NewRow();
											for (int j = 0; j < dataTable.Columns.Count; j++)
											{
												try
												{
													if (dataTable.Columns[j].DataType.Name == "Int64")
													{
														try
														{
															Data_table_Datatype_change(ref dataTable);
															dataRow[j] = oracleDataReader7.GetOracleIntervalYM(j);
															continue;
														}
														catch
														{
															try
															{
																Application.DoEvents();
																dataRow[j] = oracleDataReader7.GetValue(j);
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
															dataRow[j] = oracleDataReader7.GetOracleIntervalYM(j);
															continue;
														}
														catch
														{
															try
															{
																Application.DoEvents();
																dataRow[j] = oracleDataReader7.GetValue(j);
															}
															catch
															{
															}
															continue;
														}
													}
													dataRow[j] = oracleDataReader7.GetValue(j);
													continue;

												}
												catch
												{
													try
													{
														if (dataTable.Columns[j].DataType.Name == "Decimal")
														{
															OracleDecimal oracleDecimal = oracleDataReader7.GetOracleDecimal(j);
															dataRow[j] = Convert.ToDecimal(oracleDecimal.ToDouble());

														}
													}
													catch
													{
														try
														{
															OracleDecimal oracleDecimal2 = oracleDataReader7.GetOracleDecimal(j);
															string text17 = oracleDecimal2.ToString().Remove(17);
															dataRow[j] = text17;
														}
														catch
														{
														}
													}
												}
											}
											dataTable.Rows.Add(dataRow);
											dataRow = null;
											PostProcessData(ref dataTable);
										}
										catch
										{
										}
										foreach (DataRow dataRow3 in dataTable.Rows)
										{
											label4.Text = "Table row conversion in progress:" + num12 + "/" + count_rows;
											progressBar2.Value = num12;
											string text18 = "Insert Into `" + destdb_name.Text.TrimEnd(new char[0]) + "`.`" + arg7.Replace("`", string.Empty).TrimEnd(new char[0]) + "` Values (";
											MySqlCommand mySqlCommand8 = new MySqlCommand();
											mySqlCommand8.Connection = mySqlConnection;
											string text19 = "";
											foreach (DataColumn dataColumn in dataTable.Columns)
											{
												text19 = Convert.ToString(dataRow3[dataColumn], CultureInfo.InvariantCulture);
												text19 = text19.TrimEnd(new char[0]);
												if (dataColumn.DataType.Name == "String")
												{
													if (dataColumn.AllowDBNull)
													{
														if (text19 == "")
														{
															text19 = "Null";
															text18 = text18 + " " + text19 + " ,";
														}
														else
														{
															text18 = text18 + " " + AddValue(mySqlCommand8, text19) + " , ";
														}
													}
													else if (text19 == "")
													{
														text19 = "";
														text18 = text18 + " '" + text19 + "' ,";
													}
													else
													{
														text18 = text18 + " " + AddValue(mySqlCommand8, text19) + " , ";
													}
												}
												else if (dataColumn.DataType.Name == "Double")
												{
													if (text19 == "")
													{
														text19 = "Null";
														text18 = text18 + " " + text19 + " ,";
													}
													else
													{
														text18 = text18 + "  " + AddValue(mySqlCommand8, text19) + " ,";
													}
												}
												else if (dataColumn.DataType.Name == "Decimal")
												{
													if (text19 == "")
													{
														text19 = "Null";
														text18 = text18 + " " + text19 + " ,";
													}
													else
													{
														text18 = text18 + "  " + AddValue(mySqlCommand8, text19) + " ,";
													}
												}
												else if (dataColumn.DataType.Name == "Object")
												{
													if (text19 == "")
													{
														text19 = "Null";
														text18 = text18 + " " + text19 + " ,";
													}
													else
													{
														text18 = text18 + " " + AddValue(mySqlCommand8, SoapHexBinary.Parse(text19.Substring(2)).Value) + ",";
													}
												}
												else if (dataColumn.DataType.Name == "DateTime" && text19.Contains("12:00:00"))
												{
													if (text19 == "")
													{
														text19 = "Null";
														text18 = text18 + " " + text19 + " ,";
													}
													else if (text19.Contains("12:00:00"))
													{
														try
														{
															DateTime v = DateTime.Parse(text19, CultureInfo.InvariantCulture);
															text19 = v.ToString("yyyy-MM-dd");
															string text20 = v.ToString("HH:mm:ss");
															string[] array5 = text19.Split(new char[]
															{
										 '-'
															});
															int num17 = int.Parse(array5[0]);
															if (num17 < 1753)
															{
																text18 += "'1753-01-01'  ,";
																text20 = string.Empty;
															}
															else
															{
																string arg22 = text18;
																text18 = arg22 + " " + AddValue(mySqlCommand8, text19 + " " + text20) + " ,";
																text20 = string.Empty;
															}
														}
														catch
														{
															Application.UseWaitCursor = false;
															text18 += "Null ,";
														}
													}
												}
												else if (dataColumn.DataType.Name == "DateTime")
												{
													if (text19 == "")
													{
														text19 = "Null";
														text18 = text18 + " " + text19 + " ,";
													}
													else
													{
														try
														{
															DateTime v2 = DateTime.Parse(text19, CultureInfo.InvariantCulture);
															string str = v2.ToString("yyyy-MM-dd");
															string[] array6 = str.Split(new char[]
															{
										 '-'
															});
															int num18 = int.Parse(array6[0]);
															if (num18 < 1753)
															{
																text18 += "'1753-01-01' ,";
															}
															else
															{
																text19 = v2.ToString("yyyy-MM-dd HH:mm:ss");
																text19 = text19.Replace("PM", string.Empty).Replace("AM", string.Empty);
																text18 = text18 + " " + AddValue(mySqlCommand8, text19) + " ,";
															}
														}
														catch
														{
															Application.UseWaitCursor = false;
															text18 += "Null ,";
														}
													}
												}
												else if (dataColumn.DataType.Name == "TimeSpan")
												{
													if (text19 == "")
													{
														text19 = "Null";
														text18 = text18 + " " + text19 + " ,";
													}
													else
													{
														try
														{
															text19 = text19.Replace("PM", "");
															text19 = text19.Replace("AM", "");
															text18 = text18 + " " + AddValue(mySqlCommand8, text19) + " ,";
														}
														catch
														{
															Application.UseWaitCursor = false;
															string[] array7 = text19.Split(new char[] {
										 ':'
															});
															string text21 = array7[0].ToString();
															if (text21.Contains("."))
															{
																text19 = "00:" + array7[1].ToString() + ":" + array7[2].ToString();
																text18 = text18 + " " + AddValue(mySqlCommand8, text19) + " ,";
															}
														}
													}
												}
												else if (dataColumn.DataType.Name == "UInt64")
												{
													if (text19 == "")
													{
														text19 = "Null";
														text18 = text18 + " " + text19 + " ,";
													}
													else
													{
														text18 = text18 + " " + AddValue(mySqlCommand8, text19) + " ,";
													}
												}
												else if (dataColumn.DataType.Name == "Int64")
												{
													if (text19 == "")
													{
														text19 = "Null";
														text18 = text18 + " " + text19 + " ,";
													}
													else
													{
														text18 = text18 + " " + AddValue(mySqlCommand8, text19) + " ,";
													}
												}
												else if (dataColumn.AllowDBNull)
												{
													if (text19 == "")
													{
														text19 = "Null";
														text18 = text18 + " " + text19 + " ,";
													}
													else if (text19.ToLower() == "true")
													{
														text18 += " '1' , ";
													}
													else if (text19.ToLower() == "false")
													{
														text18 += " '0' , ";
													}
													else
													{
														text18 = text18 + " " + AddValue(mySqlCommand8, text19) + " , ";
													}
												}
												else if (text19 == "")
												{
													text19 = "";
													text18 = text18 + " " + text19 + " ,";
												}
												else if (text19.ToLower() == "true")
												{
													text18 += " '1' , ";
												}
												else if (text19.ToLower() == "false")
												{
													text18 += " '0' , ";
												}
												else
												{
													text18 = text18 + " " + AddValue(mySqlCommand8, text19) + " , ";
												}
												text19 = string.Empty;
											}
											text18 = text18.TrimEnd(new char[0]);
											text18 = (text18.TrimEnd(new char[]
											{
											 ','
											}) ?? "");
											text18 = (text18.TrimEnd(new char[]
											{
											 ','
											}) ?? "") + ")";
											mySqlCommand8.CommandText = text18;
											try
											{
												mySqlCommand8.ExecuteNonQuery();
												mySqlCommand8.Dispose();
											}
											catch (MySqlException myex)
											{
												Conversion_failed(list[l], myex);
												if (myex.Number == 1042 || myex.Number == 0 || myex.Number == 1149 || myex.Number == 1146)
												{
													Receiver_lost_connection = "1042";
												}
											}
											catch (OracleException ex)
											{
												Conversion_failed(list[l], ex);
											}
											catch (Exception ex)
											{
												Conversion_failed(list[l], ex);
											}
											text18 = string.Empty;
											break;
										}
										num12++;
										dataTable.Rows.Clear();
									}
									catch
									{
										num12++;
										dataTable.Rows.Clear();
									}
									if (Receiver_lost_connection == "1042")
									{
										break;
									}
								}
								oracleCommand6.Dispose();
								oracleDataReader7.Dispose();
							}
							label4.Text = "";
						}
						catch (OracleException ex)
						{
							Conversion_failed(list[l], ex);
						}
						catch (MySqlException myex)
						{
							Conversion_failed(list[l], myex);
							if (myex.Number == 1042 || myex.Number == 0 || myex.Number == 1149 || myex.Number == 1146)
							{
								Receiver_lost_connection = "1042";
							}
						}
						catch (Exception ex)
						{
							Conversion_failed(list[l], ex);
						}
					}
					catch (OracleException ex)
					{
						Conversion_failed(list[l], ex);
					}
					catch (MySqlException ex)
					{
						Conversion_failed(list[l], ex);
					}
					catch (Exception ex)
					{
						Conversion_failed(list[l], ex);
					}
					dataTable.Clear();
					dataTable.Dispose();
					if (!(connection_check.Oracle_Schema_name_details == "XDB"))
					{
						MemoryManagement.FlushMemory();
					}
					if (Receiver_lost_connection == "1042")
					{
						break;
					}
				}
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

				if (!(label8.Text == "true3"))
				{
					string text24 = string.Empty;
					ArrayList arrayList10 = new ArrayList();
					MySqlCommand mySqlCommand10 = new MySqlCommand();
					mySqlCommand10.Connection = mySqlConnection;
					try
					{
						OracleCommand oracleCommand7 = new OracleCommand();
						oracleCommand7.Connection = oracleConnection;
						oracleCommand7.CommandText = "SELECT a.constraint_name, a.table_name,"
							+ "LISTAGG(a.column_name, ',') WITHIN GROUP (ORDER BY a.position) as column_name, c.owner, c_pk.table_name as r_table_name,LISTAGG(b.column_name, ',') WITHIN GROUP (ORDER BY b.position) as r_column_name "
							+ "FROM all_cons_columns a JOIN all_constraints c ON a.owner = c.owner  AND a.constraint_name = c.constraint_name JOIN all_constraints c_pk ON c.r_owner = c_pk.owner  AND c.r_constraint_name = c_pk.constraint_name"
							+ " JOIN all_cons_columns b ON C_PK.owner = b.owner AND  C_PK.CONSTRAINT_NAME = b.constraint_name AND b.POSITION = a.POSITION  "
							+ "WHERE c.constraint_type = 'R' and c.OWNER=:owner group by a.constraint_name,a.table_name,c.owner, c_pk.table_name";
						oracleCommand7.Parameters.Add("owner", connection_check.Oracle_Schema_name_details);
						OracleDataReader oracleDataReader9 = oracleCommand7.ExecuteReader();
						while (oracleDataReader9.Read())
						{
							Application.DoEvents();
							arrayList10.Add(oracleDataReader9[0].ToString());
							arrayList10.Add(oracleDataReader9[1].ToString());
							arrayList10.Add(oracleDataReader9[2].ToString());
							arrayList10.Add(oracleDataReader9[4].ToString());
							arrayList10.Add(oracleDataReader9[5].ToString());
							text24 = string.Concat(new string[]
							{
			 "Alter table `",
			 arrayList10[1].ToString().TrimEnd(new char[0]).Replace("`", "``"),
			 "` ADD CONSTRAINT `",
			 arrayList10[0].ToString().Replace("`", "``"),
			 "`  FOREIGN KEY  (",
			 QuoteNameList(arrayList10[2].ToString().TrimEnd(new char[0])),
			 ") REFERENCES `",
			 arrayList10[3].ToString().TrimEnd(new char[0]).Replace("`", "``"),
			 "`(",
			 QuoteNameList(arrayList10[4].ToString().TrimEnd(new char[0])),
			 ") ON DELETE CASCADE ON UPDATE CASCADE;"
							});
							try
							{
								mySqlCommand10.Connection = mySqlConnection;
								mySqlCommand10.CommandText = "Use `" + destdb_name.Text.TrimEnd(new char[0]) + "`;SET FOREIGN_KEY_CHECKS=0";
								try
								{
									mySqlCommand10.ExecuteNonQuery();
								}
								catch
								{
									Application.DoEvents();
									Application.UseWaitCursor = false;
								}
								mySqlCommand10.CommandText = text24;
								mySqlCommand10.ExecuteNonQuery();
								arrayList10.Clear();
							}
							catch
							{
								Application.DoEvents();
								Application.UseWaitCursor = false;
								arrayList10.Clear();
							}
							text24 = string.Empty;
							arrayList10.Clear();
						}
						oracleCommand7.Dispose();
						oracleDataReader9.Dispose();
					}
					catch
					{
					}
				}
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
				list.Clear();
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
				if (myex.Number == 1042 || myex.Number == 0 || myex.Number == 1149 || myex.Number == 1146)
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
				if (oracleConnection != null) oracleConnection.Dispose();
				if (mySqlConnection != null) mySqlConnection.Dispose();
			}
		}

		private static string AddValue(MySqlCommand command, object value)
		{
			string name = "@p" + command.Parameters.Count;
			command.Parameters.AddWithValue(name, value);
			return name;
		}

		private static string QuoteNameList(string names)
		{
			return string.Join(",", names.Split(',').Select(n => "`" + n.Replace("`", "``") + "`"));
		}
	}
}
