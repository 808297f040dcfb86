using System;
using System.Collections;
using System.Data;
using System.IO;
using ZnDatabaseConnection;
using ZnDatabaseConnection.ZnPub;

namespace ZnTcProc.MyClass
{
    /// <summary>
    /// The till's devices.
    /// </summary>
    public class MyPos
    {
        /// <summary>Sends the ESC/POS drawer kick to the port (or file) named by QxPort in dbconfig.ini.</summary>
        public void OpenDrawer()
        {
            string port = DataPublic._znrw.IniReadN("dbconfig.ini", "QxPort");
            File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, port), new byte[] { 0x1B, 0x70, 0x00, 0x19, 0xFA });
        }
    }

    public static class JxcMyCommon
    {
        /// <summary>Changes the password of the operator bm.</summary>
        public static void PassEdit(string bm)
        {
            using (var frm = new MyForm.FrmPassEdit(bm))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>The first n characters of yyyy-MM-dd HH:mm:ss.</summary>
        public static string DateTimeToString(DateTime dt, int n)
        {
            return dt.ToString("yyyy-MM-dd HH:mm:ss").Substring(0, n);
        }

        /// <summary>The row's shown fields by their SY_COLSET captions, for a printed header.</summary>
        public static Hashtable GetPrintHs(string table, DataRow row)
        {
            var ht = new Hashtable();
            foreach (DataRow r in new RunSqlCommon().GetDataTable("SELECT ZD,MC FROM SY_COLSET WHERE BM=@p0 AND XS=1", table).Rows)
            {
                if (row.Table.Columns.Contains(r["ZD"].ToString()))
                {
                    ht[r["MC"].ToString()] = row[r["ZD"].ToString()];
                }
            }
            return ht;
        }
    }
}
