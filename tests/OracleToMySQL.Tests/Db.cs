/*
 * Runs a query against the local MySQL server and returns its results as strings, opening and
 * closing a new connection on each call; Value builds on Column and keeps only the first row.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace OracleToMySQL.Tests
{
    // Reads what the conversions left in MySQL.
    static class Db
    {
        public static List<string> Column(string sql)
        {
            List<string> values = new List<string>();
            using (MySqlConnection connection = new MySqlConnection("server=localhost;userid=converter;password=converter;"))
            {
                connection.Open();
                using (MySqlDataReader reader = new MySqlCommand(sql, connection).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Only the first column is read: SQL NULL becomes null, and any other
                        // value becomes its ToString text.
                        values.Add(reader.IsDBNull(0) ? null : reader.GetValue(0).ToString());
                    }
                }
            }
            return values;
        }

        public static string Value(string sql)
        {
            List<string> values = Column(sql);
            // No rows and a NULL first value both give null.
            return values.Count == 0 ? null : values[0];
        }
    }
}
