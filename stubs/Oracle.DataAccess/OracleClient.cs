// Stand-in for Oracle's ODP.NET client (Oracle.DataAccess.Client), which needs Oracle's Windows client and is
// not served here. It hands the work on to MariaDB through MySql.Data: an Oracle schema is a MariaDB database of
// that name, the service name is the database that holds the data dictionary views (dictionary.sql beside this
// file), and the Oracle SQL runs in MariaDB's sql_mode ORACLE. Only the members the program calls are here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
    public class OracleException : Exception
    {
        public OracleException(string message, Exception inner) : base(message, inner) { }
    }

    public class OracleConnection : IDisposable
    {
        internal readonly MySqlConnection Server;
        private readonly bool portIsNumber;

        // Data Source=(DESCRIPTION=...(HOST=h)(PORT=p)...(SERVICE_NAME=s));User Id=u;Password=w;
        public OracleConnection(string connectionString)
        {
            Func<string, string> part = pattern => Regex.Match(connectionString, pattern, RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = part(@"\(HOST=([^)]*)\)");
            uint port;
            portIsNumber = uint.TryParse(part(@"\(PORT=([^)]*)\)"), out port);
            builder.Port = port;
            builder.Database = part(@"\(SERVICE_NAME=([^)]*)\)");
            builder.UserID = part(@"User Id=([^;]*)");
            builder.Password = part(@"Password=([^;]*)");
            builder.CharacterSet = "utf8mb4";
            Server = new MySqlConnection(builder.ConnectionString);
        }

        public ConnectionState State { get { return Server.State; } }

        // As Oracle's client, reads the address only here: a port that is not a number fails to connect.
        public void Open()
        {
            if (!portIsNumber)
            {
                throw new OracleException("The port in the address of the Oracle server is not a number.", null);
            }
            try
            {
                Server.Open();
                new MySqlCommand("SET SESSION sql_mode='ORACLE'", Server).ExecuteNonQuery();
            }
            catch (MySqlException e)
            {
                Server.Close();
                throw new OracleException(e.Message, e);
            }
        }

        public void Close() { Server.Close(); }

        public void Dispose() { Server.Dispose(); }

        public static void ClearAllPools() { MySqlConnection.ClearAllPools(); }
    }

    public class OracleParameter
    {
        public OracleParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class OracleParameterCollection : List<OracleParameter>
    {
        public OracleParameter Add(string name, object value)
        {
            OracleParameter parameter = new OracleParameter(name, value);
            Add(parameter);
            return parameter;
        }
    }

    public class OracleCommand : IDisposable
    {
        public OracleCommand() : this(null, null) { }

        public OracleCommand(string commandText) : this(commandText, null) { }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
            Parameters = new OracleParameterCollection();
        }

        public string CommandText { get; set; }
        public OracleConnection Connection { get; set; }
        public bool BindByName { get; set; }
        public OracleParameterCollection Parameters { get; private set; }
        /// <summary>
        /// This and InitialLOBFetchSize are kept but never read in this stub, so every LONG and LOB
        /// value comes back whole. In ODP.NET these sizes decide how much is fetched with the row.
        /// </summary>
        public int InitialLONGFetchSize { get; set; }
        public int InitialLOBFetchSize { get; set; }

        // Runs the Oracle SQL on MariaDB: LISTAGG becomes GROUP_CONCAT, unquoted names are folded to upper case as
        // Oracle does, and binds :name become @name (by name, or else by position as ODP.NET binds by default).
        internal MySqlCommand ToServerCommand()
        {
            string sql = Regex.Replace(CommandText,
                @"LISTAGG\s*\(\s*(.+?)\s*,\s*('[^']*')\s*\)\s*WITHIN\s+GROUP\s*\(\s*ORDER\s+BY\s+(.+?)\s*\)",
                "GROUP_CONCAT($1 ORDER BY $3 SEPARATOR $2)", RegexOptions.IgnoreCase);
            List<string> binds = new List<string>();
            StringBuilder folded = new StringBuilder();
            foreach (Match piece in Regex.Matches(sql, @"'[^']*'|""[^""]*""|:\w+|[^'"":]+|:"))
            {
                if (piece.Value.StartsWith(":") && piece.Length > 1)
                {
                    binds.Add(piece.Value.Substring(1).ToUpperInvariant());
                    folded.Append("@" + binds[binds.Count - 1]);
                }
                else
                {
                    folded.Append(piece.Value[0] == '\'' || piece.Value[0] == '"' ? piece.Value : piece.Value.ToUpperInvariant());
                }
            }
            MySqlCommand command = new MySqlCommand(folded.ToString(), Connection.Server);
            for (int i = 0; i < Parameters.Count; i++)
            {
                string name = BindByName ? Parameters[i].ParameterName.ToUpperInvariant() : binds[i];
                if (!command.Parameters.Contains("@" + name))
                {
                    command.Parameters.AddWithValue("@" + name, Parameters[i].Value);
                }
            }
            return command;
        }

        // Reads the whole result at once, so that several readers may stand open on one connection as in Oracle.
        public OracleDataReader ExecuteReader()
        {
            try
            {
                using (MySqlDataReader reader = ToServerCommand().ExecuteReader())
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        rows.Add(values);
                    }
                    return new OracleDataReader(rows);
                }
            }
            catch (MySqlException e)
            {
                throw new OracleException(e.Message, e);
            }
        }

        /// <summary>
        /// Does nothing in this stub, whereas ODP.NET asks the server to stop the running
        /// statement. ExecuteReader here has read every row before it returns.
        /// </summary>
        public void Cancel() { }

        public void Dispose() { }
    }

    public class OracleDataReader : IDisposable
    {
        private readonly List<object[]> rows;
        private int current = -1;

        internal OracleDataReader(List<object[]> rows) { this.rows = rows; }

        public bool HasRows { get { return rows.Count > 0; } }

        public bool Read() { return ++current < rows.Count; }

        public object this[int i] { get { return GetValue(i); } }

        public object GetValue(int i) { return rows[current][i]; }

        public OracleDecimal GetOracleDecimal(int i) { return new OracleDecimal(Convert.ToDecimal(GetValue(i))); }

        // MariaDB has no INTERVAL type: like ODP.NET on a column of another type, this fails.
        public OracleIntervalYM GetOracleIntervalYM(int i)
        {
            throw new InvalidCastException("Column " + i + " is not of type INTERVAL YEAR TO MONTH.");
        }

        public void Dispose() { }
    }

    public class OracleDataAdapter : IDisposable
    {
        private readonly OracleCommand command;

        public OracleDataAdapter(OracleCommand command) { this.command = command; }

        public DataTable FillSchema(DataTable dataTable, SchemaType schemaType)
        {
            try
            {
                return new MySqlDataAdapter(command.ToServerCommand()).FillSchema(dataTable, schemaType);
            }
            catch (MySqlException e)
            {
                throw new OracleException(e.Message, e);
            }
        }

        public void Dispose() { }
    }
}
