using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using ZnDatabaseConnection;

namespace ZnCommon.ZnClass
{
    /// <summary>
    /// Builds the SQL of the database (MariaDB) and reads tables.
    /// </summary>
    public static class MySql
    {
        public static DataTable GetDataTable(string fields, string table, string where)
        {
            return GetDataTable(fields, table, where, null);
        }

        public static DataTable GetDataTable(string fields, string table, string where, string order)
        {
            string sql = string.Format("SELECT {0} FROM {1} WHERE {2}", fields, table, where);
            if (!string.IsNullOrEmpty(order))
            {
                sql += " ORDER BY " + order;
            }
            DataTable dt = new RunSqlCommon().GetDataTable(sql);
            dt.TableName = table;
            return dt;
        }

        public static string SqlSubString(string field, int start, int length)
        {
            return string.Format("SUBSTRING({0},{1},{2})", field, start, length);
        }
    }

    public class ZnCurrentClass
    {
        public static readonly ZnCurrentClass _znsa = new ZnCurrentClass();
        private static string _stringMess;

        /// <summary>Keeps the program's hidden string as it is given.</summary>
        public static void SetStringMess(string s)
        {
            _stringMess = s;
        }

        /// <summary>
        /// STAND-IN for the registration check: no registration key exists, so the copy is always
        /// unregistered and the label says so.
        /// </summary>
        public void ZnSoftZc(Form form, ToolStripStatusLabel label)
        {
            label.Text = "未注册";
        }
    }

    public static class ZnCfVer
    {
        /// <summary>The name followed by the file version of the file beside the program, else of the program.</summary>
        public static string GetJxcVerSoft(string soft, string file)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            if (!File.Exists(path))
            {
                path = Application.ExecutablePath;
            }
            return soft + FileVersionInfo.GetVersionInfo(path).FileVersion;
        }
    }

    public static class ZnGeneral
    {
        public static DateTime GetServerTime()
        {
            return Convert.ToDateTime(new RunSqlCommon().GetDataTable("SELECT NOW()").Rows[0][0]);
        }

        /// <summary>Prints the lines of ht, then the grid's shown columns and rows on the default printer.</summary>
        public static void MyPrint(C1FlexGrid grid, int format, Hashtable ht)
        {
            var lines = new List<string>();
            foreach (DictionaryEntry d in ht)
            {
                lines.Add(d.Key + "：" + d.Value);
            }
            lines.Sort();
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                var cells = new List<string> { Convert.ToString(grid[r, 0]) };
                for (int c = 1; c < grid.Cols.Count; c++)
                {
                    if (grid.Cols[c].Visible)
                    {
                        cells.Add(Convert.ToString(grid[r, c]));
                    }
                }
                lines.Add(string.Join("  ", cells).Trim());
            }
            using (var doc = new PrintDocument())
            using (var font = new Font("微软雅黑", 9F))
            {
                int next = 0;
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (next < lines.Count && y + font.GetHeight(e.Graphics) <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics);
                    }
                    e.HasMorePages = next < lines.Count;
                };
                doc.Print();
            }
        }
    }

    public static class ZnGeneralSql
    {
        /// <summary>The next document number: prefix + the server's date yyyyMMdd + a 4-digit number.</summary>
        public static string GetXlh(string prefix, string field, string table)
        {
            string head = prefix + ZnGeneral.GetServerTime().ToString("yyyyMMdd");
            object max = new RunSqlCommon().GetDataTable(string.Format("SELECT MAX({0}) FROM {1} WHERE {0} LIKE @p0", field, table), head + "____").Rows[0][0];
            int last = max == DBNull.Value ? 0 : int.Parse(max.ToString().Substring(head.Length));
            return head + (last + 1).ToString("0000");
        }
    }
}
