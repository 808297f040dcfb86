/*
 * Login dialog. Enter moves from the code box to the password box, and Enter there clicks 登录. On
 * success the operator's BM and XM are written to tempconfig.ini as UserBm and UserXm, where other
 * forms read them.
 */
using System.Data;
using System.Windows.Forms;
using SkqExtensions;
using ZnCommon.MyControl;
using ZnDatabaseConnection;
using ZnDatabaseConnection.ZnPub;

namespace ZnTcProc.MyForm
{
    /// <summary>
    /// 操作员登录: the operator's code and password are checked against SY_USER.
    /// </summary>
    public class FrmLogin : FrmInput
    {
        public FrmLogin() : base("操作员登录", new[] { "操作员编码", "密码" })
        {
            // Cleared so that Enter in the code box moves the focus instead of submitting.
            AcceptButton = null;
            Controls["ButOk"].Text = "登录";
            Controls["ButCancel"].Text = "退出[ESC]";
            Boxes[0].KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Boxes[1].Focus(); };
            Boxes[1].KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ((Button)Controls["ButOk"]).PerformClick(); };
        }

        protected override bool Accept()
        {
            // The code is trimmed, but the password is compared exactly as typed.
            DataTable dt = new RunSqlCommon().GetDataTable("SELECT BM,XM,MM FROM SY_USER WHERE BM=@p0", Boxes[0].Text.Trim());
            if (dt.Rows.Count == 0)
            {
                SkqMess.Message("操作员编码不存在!");
                Boxes[0].Focus();
            }
            else if (dt.Rows[0]["MM"].ToString() != Boxes[1].Text)
            {
                SkqMess.Message("密码错误!");
                Boxes[1].SelectAll();
                Boxes[1].Focus();
            }
            else
            {
                DataPublic._znrw.IniWriteN("tempconfig.ini", "UserBm", dt.Rows[0]["BM"].ToString());
                DataPublic._znrw.IniWriteN("tempconfig.ini", "UserXm", dt.Rows[0]["XM"].ToString());
                return true;
            }
            return false;
        }
    }
}
