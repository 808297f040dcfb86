/*
 * Resets the tests' two MySQL databases and points dbconfig.ini at them. It also gives every test
 * one shared RunSqlCommon and a helper that reads a single value. Reset must run first wherever a
 * test needs a known starting state.
 */
using System;
using System.IO;
using MySqlConnector;
using ZnDatabaseConnection;
using ZnDatabaseConnection.ZnPub;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace JalveNo.Tests
{
    /// <summary>
    /// The tests' own databases: jalveno_test for the till, jalveno_test_zb for the head office, both
    /// made anew from db/schema.sql; dbconfig.ini beside the tests points at them.
    /// </summary>
    public static class Db
    {
        public static readonly RunSqlCommon Run = new RunSqlCommon();

        public static void Reset()
        {
            DataPublic._znrw.IniWriteN("dbconfig.ini", "Database", "jalveno_test");
            DataPublic._znrw.IniWriteN("dbconfig.ini", "ZbDatabase", "jalveno_test_zb");
            DataPublic._znrw.IniWriteN("dbconfig.ini", "ZbPort", "3306");
            // QxPort names drawer.bin, the file the handover test later reads from the test
            // directory.
            DataPublic._znrw.IniWriteN("dbconfig.ini", "QxPort", "drawer.bin");
            // schema.sql comes from the test output directory and is sent whole in one command
            // after DROP, CREATE and USE, so each database is rebuilt in turn.
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            foreach (string db in new[] { "jalveno_test", "jalveno_test_zb" })
            {
                using (var conn = new MySqlConnection("Server=127.0.0.1;Port=3306;Uid=jalveno;Pwd=jalveno;CharSet=utf8mb4"))
                using (var cmd = new MySqlCommand(string.Format("DROP DATABASE IF EXISTS {0}; CREATE DATABASE {0} CHARACTER SET utf8mb4; USE {0}; {1}", db, schema), conn))
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static object Value(string sql, params object[] values)
        {
            var dt = Run.GetDataTable(sql, values);
            // Gives the first column of the first row, or null when there are no rows; a COUNT(*)
            // arrives as a long, hence 4L and 5L in the asserts.
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }
    }
}
