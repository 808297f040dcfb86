/*
 * Checks at start-up that the till can reach its database. dbconfig.ini must sit in the program
 * folder, and a connection built from DataPublic.ConnectionString must open. On any failure the
 * reason is shown and the process ends with exit code 1.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MySqlConnector;
using ZnDatabaseConnection.ZnPub;

namespace ZnDatabaseConnection
{
    public static class DataConnectionClass
    {
        /// <summary>
        /// Checks the workstation's dbconfig.ini and opens the database once; on failure it says why
        /// and the program ends.
        /// </summary>
        public static void IsDataConnection()
        {
            string error = null;
            if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dbconfig.ini")))
            {
                error = "找不到配置文件 dbconfig.ini!";
            }
            else
            {
                try
                {
                    // The connection is opened only to test it and is disposed at once.
                    using (var conn = new MySqlConnection(DataPublic.ConnectionString))
                    {
                        conn.Open();
                    }
                }
                catch (Exception ex)
                {
                    error = "数据库连接失败!\n" + ex.Message;
                }
            }
            if (error != null)
            {
                MessageBox.Show(error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1);
            }
        }
    }
}
