using System;
using System.Windows.Forms;
using Xunit;
using ZnTcProc.MyForm;

namespace JalveNo.Tests
{
    public class LoginTests
    {
        internal static void StartProgram()
        {
            Ui.Call(typeof(FrmPosMain).Assembly.GetType("JalveNo.Program"), "Main");
        }

        [Fact]
        public void LoginRefusesWrongPasswordThenOpensMainWindowWithStatusBar()
        {
            Db.Reset();
            Db.Run.ExecuteNonQuery("INSERT INTO JC_HYXXB (BM,XM,SR) VALUES ('H1','甲',@p0),('H2','乙',@p1)",
                "1985-" + DateTime.Now.ToString("MM-dd"), "1985-" + DateTime.Now.AddDays(1).ToString("MM-dd"));
            string title = null, status = null;
            Ui.Run(StartProgram,
                Ui.On<FrmLogin>(f => { Ui.Set(f, "t0", "001"); Ui.Set(f, "t1", "999"); Ui.Click(f, "ButOk"); }),
                Ui.Msg("密码错误"),
                Ui.On<FrmLogin>(f => { Ui.Set(f, "t1", "123"); Ui.Click(f, "ButOk"); }),
                Ui.On<FrmPosMain>(f =>
                {
                    title = f.Text;
                    status = Ui.Get<ToolStripStatusLabel>(f, "Lczy").Text + Ui.Get<ToolStripStatusLabel>(f, "Lsr").Text + Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text;
                    Ui.Key(f, Keys.Escape);
                }));
            Assert.StartsWith("JalveNo 【", title);
            Assert.EndsWith("】--前台销售", title);
            Assert.Contains("用户编码：001　收银员：管理员", status);
            Assert.Contains("今天有[1]位过生日的会员", status);
            Assert.Contains("未注册", status);
        }
    }
}
