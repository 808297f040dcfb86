/*
 * UI tests for login, password change and switching operator. StartProgram runs the program's own
 * Main, so the real start-up path is the one that opens FrmLogin.
 */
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
            // Ui.Call finds static methods on a Type it is given, so no instance is needed.
            Ui.Call(typeof(FrmPosMain).Assembly.GetType("JalveNo.Program"), "Main");
        }

        [Fact]
        public void LoginRefusesWrongPasswordThenOpensMainWindowWithStatusBar()
        {
            Db.Reset();
            // Members born in 1985 on today's and tomorrow's month and day, so the status bar must
            // count 1 birthday; DateTime.Now is the local clock.
            Db.Run.ExecuteNonQuery("INSERT INTO JC_HYXXB (BM,XM,SR) VALUES ('H1','甲',@p0),('H2','乙',@p1)",
                "1985-" + DateTime.Now.ToString("MM-dd"), "1985-" + DateTime.Now.AddDays(1).ToString("MM-dd"));
            string title = null, status = null;
            // After the refusal message FrmLogin is expected back, so the next step only retypes
            // t1.
            Ui.Run(StartProgram,
                Ui.On<FrmLogin>(f => { Ui.Set(f, "t0", "001"); Ui.Set(f, "t1", "999"); Ui.Click(f, "ButOk"); }),
                Ui.Msg("密码错误"),
                Ui.On<FrmLogin>(f => { Ui.Set(f, "t1", "123"); Ui.Click(f, "ButOk"); }),
                Ui.On<FrmPosMain>(f =>
                {
                    title = f.Text;
                    status = Ui.Get<ToolStripStatusLabel>(f, "Lczy").Text + Ui.Get<ToolStripStatusLabel>(f, "Lsr").Text + Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text;
                    // Escape must close the main window so that Main, and with it Ui.Run, returns.
                    Ui.Key(f, Keys.Escape);
                }));
            Assert.StartsWith("JalveNo 【", title);
            Assert.EndsWith("】--前台销售", title);
            Assert.Contains("用户编码：001　收银员：管理员", status);
            Assert.Contains("今天有[1]位过生日的会员", status);
            Assert.Contains("未注册", status);
        }

        private static Ui.Step Login(string bm, string mm)
        {
            return Ui.On<FrmLogin>(f => { Ui.Set(f, "t0", bm); Ui.Set(f, "t1", mm); Ui.Click(f, "ButOk"); });
        }

        [Fact]
        public void PasswordChangeIsCheckedAndTheNewPasswordLogsIn()
        {
            HandoverTests.LoggedIn();
            Ui.Step change(string old, string a, string b) => Ui.On<FrmPassEdit>(f => { Ui.Set(f, "t0", old); Ui.Set(f, "t1", a); Ui.Set(f, "t2", b); Ui.Click(f, "ButOk"); });
            // Key 8 shows FrmLogin again, where the old password must be refused and the new one
            // accepted.
            HandoverTests.FromMenu(Keys.D6,
                change("12", "abc", "abc"), Ui.Msg("原密码错误!"),
                change("123", "abc", "abd"), Ui.Msg("两次输入的新密码不一致!"),
                change("123", "abc", "abc"), Ui.Msg("密码修改成功!"),
                Ui.On<FrmPosMain>(f => Ui.Key(f, Keys.D8)),
                Login("001", "123"), Ui.Msg("密码错误!"), Login("001", "abc"));
            Assert.Equal("abc", Db.Value("SELECT MM FROM SY_USER WHERE BM='001'"));
        }

        [Fact]
        public void ShiftLoginMakesTheNewOperatorCurrentAndCancelKeepsTheOld()
        {
            HandoverTests.LoggedIn();
            Db.Run.ExecuteNonQuery("INSERT INTO SY_USER (BM,XM,MM) VALUES ('002','王五','456')");
            string kept = null, now = null;
            // Closing FrmLogin without logging in keeps operator 001; logging in as 002 then
            // changes the Lczy label and UserXm in tempconfig.ini.
            HandoverTests.FromMenu(Keys.D8,
                Ui.On<FrmLogin>(f => f.Close()),
                Ui.On<FrmPosMain>(f => { kept = Ui.Get<ToolStripStatusLabel>(f, "Lczy").Text; Ui.Key(f, Keys.D8); }),
                Login("002", "456"),
                Ui.On<FrmPosMain>(f => now = Ui.Get<ToolStripStatusLabel>(f, "Lczy").Text));
            Assert.Contains("用户编码：001　收银员：管理员", kept);
            Assert.Contains("用户编码：002　收银员：王五", now);
            Assert.Equal("王五", ZnDatabaseConnection.ZnPub.DataPublic._znrw.IniReadN("tempconfig.ini", "UserXm"));
        }
    }
}
