using System.Windows.Forms;

namespace QuaromexExtensions
{
    public static class QuaromexMess
    {
        /// <summary>Shows a message: type 1 is information, any other a warning.</summary>
        public static void Message(string text, int type, IWin32Window owner)
        {
            MessageBox.Show(owner, text, "提示", MessageBoxButtons.OK, type == 1 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
    }

    public static class QuaromexObjectExtensions
    {
        public static string ToStr(this object o)
        {
            return o == null ? "" : o.ToString();
        }
    }
}
