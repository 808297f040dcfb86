/*
 * Changes one operator's password in SY_USER after checking the old password and that the new one
 * was typed the same way twice.
 */
using SkqExtensions;
using ZnCommon.MyControl;
using ZnDatabaseConnection;

namespace ZnTcProc.MyForm
{
    /// <summary>
    /// 修改密码 of one operator: the old password, then the new one twice.
    /// </summary>
    public class FrmPassEdit : FrmInput
    {
        private readonly string _bm;

        public FrmPassEdit(string bm) : base("修改密码", new[] { "原密码", "新密码", "确认新密码" })
        {
            _bm = bm;
        }

        protected override bool Accept()
        {
            var run = new RunSqlCommon();
            var dt = run.GetDataTable("SELECT MM FROM SY_USER WHERE BM=@p0", _bm);
            // An unknown code counts as a wrong old password. Neither password is trimmed.
            if (dt.Rows.Count == 0 || dt.Rows[0]["MM"].ToString() != Boxes[0].Text)
            {
                SkqMess.Message("原密码错误!");
            }
            else if (Boxes[1].Text != Boxes[2].Text)
            {
                SkqMess.Message("两次输入的新密码不一致!");
            }
            else
            {
                run.ExecuteNonQuery("UPDATE SY_USER SET MM=@p0 WHERE BM=@p1", Boxes[1].Text, _bm);
                SkqMess.Message("密码修改成功!");
                return true;
            }
            return false;
        }
    }
}
