using System;
using System.IO;
using System.Linq;

namespace ZnDatabaseConnection.ZnPub
{
    /// <summary>
    /// Settings shared by the whole program: the settings files beside it and the database connections.
    /// </summary>
    public static class DataPublic
    {
        public static readonly ZnReadWrite _znrw = new ZnReadWrite();

        /// <summary>Returns a string the code keeps hidden, as it was given.</summary>
        public static string GetMess(string s)
        {
            return s;
        }

        /// <summary>This till's database, from dbconfig.ini.</summary>
        public static string ConnectionString
        {
            get { return Connection(""); }
        }

        /// <summary>The head office's database, from the Zb settings of dbconfig.ini.</summary>
        public static string ZbConnectionString
        {
            get { return Connection("Zb"); }
        }

        private static string Connection(string prefix)
        {
            Func<string, string> v = key => _znrw.IniReadN("dbconfig.ini", prefix + key);
            return string.Format("Server={0};Port={1};Database={2};Uid={3};Pwd={4};CharSet=utf8mb4;Connection Timeout=5",
                v("Server"), v("Port"), v("Database"), v("Uid"), v("Pwd"));
        }
    }

    /// <summary>
    /// Plain KEY=VALUE settings files beside the program; a missing file or key reads as "".
    /// </summary>
    public class ZnReadWrite
    {
        private static string PathOf(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }

        public string IniReadN(string file, string key)
        {
            string path = PathOf(file);
            if (!File.Exists(path)) return "";
            string line = File.ReadAllLines(path).FirstOrDefault(l => l.StartsWith(key + "="));
            return line == null ? "" : line.Substring(key.Length + 1).Trim();
        }

        public void IniWriteN(string file, string key, string value)
        {
            string path = PathOf(file);
            var lines = File.Exists(path) ? File.ReadAllLines(path).Where(l => !l.StartsWith(key + "=")).ToList() : new System.Collections.Generic.List<string>();
            lines.Add(key + "=" + value);
            File.WriteAllLines(path, lines);
        }
    }
}
