/*
 * Starts a WinForms point-of-sale app: it checks the database connection settings, sets a string
 * value, and writes two settings to tempconfig.ini. It then opens the main POS form only after the
 * login dialog returns OK.
 */
using System;
using System.Windows.Forms;
using ZnDatabaseConnection.ZnPub;
using ZnCommon.ZnClass;

namespace JalveNo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //验证工作站配置信息和数据库链接信息
            ZnDatabaseConnection.DataConnectionClass.IsDataConnection();

            //初始化字符串信息变量
            ZnCurrentClass.SetStringMess("/0uZ85asPDMjUwtAmkO5W7OrCI9JEijn6dVlaP0UCvuXzTxddjWvew==");
            Application.EnableVisualStyles();
            // This must run before any window is created, so it stays ahead of the login form.
            Application.SetCompatibleTextRenderingDefault(false);
            //参考单号类型 入库：RK_ZB 出库：CK_ZB 销售：XK_ZB
            DataPublic._znrw.IniWriteN("tempconfig.ini", "ZNSOFTTEXT", "RK_ZB,CK_ZB,XK_ZB;500");
            DataPublic._znrw.IniWriteN("tempconfig.ini", "ISERRTS", "true");//必须错误提示框

            ZnTcProc.MyForm.FrmLogin frm = new ZnTcProc.MyForm.FrmLogin();
            DialogResult rs = frm.ShowDialog();
            // Any other dialog result ends Main without starting the message loop, so the
            // application exits.
            if (rs == DialogResult.OK)
            {
                frm.Dispose();
                Application.Run(new FrmPosMain());
            }
        }
    }
}
