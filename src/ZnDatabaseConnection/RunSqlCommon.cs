/*
 * Runs parameterised SQL against MySQL. Each call opens its own connection, binds the values as
 * @p0, @p1 and so on in the order given, runs one action and disposes everything, so no connection
 * outlives a call. RunDataAdd builds an INSERT from a DataRow and goes through the same path.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;
using ZnDatabaseConnection.ZnPub;

namespace ZnDatabaseConnection
{
    /// <summary>
    /// Runs SQL on this till's database, or on another one (the head office) whose connection string is given.
    /// Values are passed as parameters @p0, @p1, ... in the order given.
    /// </summary>
    public class RunSqlCommon
    {
        /// <summary>
        /// Null means this till's database, whose connection string is read again from dbconfig.ini
        /// on every call.
        /// </summary>
        private readonly string _connection;

        public RunSqlCommon() : this(null)
        {
        }

        public RunSqlCommon(string connection)
        {
            _connection = connection;
        }

        public int ExecuteNonQuery(string sql, params object[] values)
        {
            return Run(sql, values, cmd => cmd.ExecuteNonQuery());
        }

        public DataTable GetDataTable(string sql, params object[] values)
        {
            return Run(sql, values, cmd =>
            {
                var dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            });
        }

        /// <summary>Inserts the row into the table its DataTable is named after: every column but ID.</summary>
        public int RunDataAdd(DataRow row)
        {
            // Example: a DataTable named JC_HYCZB with columns ID, DH and RQ gives INSERT INTO
            // JC_HYCZB (DH,RQ) VALUES (@p0,@p1), with the row's DH and RQ as values. The TableName
            // is the target, so it must be set.
            var cols = row.Table.Columns.Cast<DataColumn>().Where(c => !c.ColumnName.Equals("ID", StringComparison.OrdinalIgnoreCase)).ToList();
            string sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", row.Table.TableName,
                string.Join(",", cols.Select(c => c.ColumnName)), string.Join(",", cols.Select((c, i) => "@p" + i)));
            return ExecuteNonQuery(sql, cols.Select(c => row[c]).ToArray());
        }

        private T Run<T>(string sql, object[] values, Func<MySqlCommand, T> action)
        {
            try
            {
                using (var conn = new MySqlConnection(_connection ?? DataPublic.ConnectionString))
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        // A null value is sent as DBNull, so the database gets NULL.
                        cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                    }
                    conn.Open();
                    return action(cmd);
                }
            }
            catch (MySqlException ex)
            {
                // Only MySqlException is caught. The message and SQL are shown only when ISERRTS
                // in tempconfig.ini is exactly true, and the error is always rethrown to the
                // caller.
                if (DataPublic._znrw.IniReadN("tempconfig.ini", "ISERRTS") == "true")
                {
                    MessageBox.Show(ex.Message + "\n" + sql, "数据库错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                throw;
            }
        }
    }
}
