using System;
using System.Windows.Forms;

namespace SkqExtensions
{
    public static class SkqConvert
    {
        /// <summary>null, DBNull and "" are 0.</summary>
        public static decimal ToDecimal(object o)
        {
            return o == null || o == DBNull.Value || o.ToString().Trim() == "" ? 0m : Convert.ToDecimal(o);
        }

        public static string ToDateTimeString(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }

    public static class SkqMess
    {
        public static void Message(string text)
        {
            MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public static class SkqObjectExtensions
    {
        public static int ToInt(this object o)
        {
            return (int)Math.Round(SkqConvert.ToDecimal(o));
        }
    }
}
