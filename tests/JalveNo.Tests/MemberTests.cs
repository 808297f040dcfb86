/*
 * UI tests for FrmHyglBrow, reached with key 5: adding, editing and deleting members, then top-up
 * and point redemption, all through FrmInput dialogs.
 */
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;
using ZnCommon.MyControl;
using ZnCommon.ZnClass;
using ZnJxc.Ihygl;

namespace JalveNo.Tests
{
    public class MemberTests
    {
        private static Ui.Step Button(string name, int row = 0)
        {
            // A row of 0 leaves the grid's current row; a positive row is selected before the
            // click.
            return Ui.On<FrmHyglBrow>(f => { if (row > 0) Ui.Get<C1FlexGrid>(f, "myC1FlexGrid1").Row = row; Ui.Click(f, name); });
        }

        private static Ui.Step Fill(params string[] values)
        {
            // Values go to t0, t1 … in order; a null skips that field, so it keeps what it holds.
            return Ui.On<FrmInput>(f => { for (int i = 0; i < values.Length; i++) if (values[i] != null) Ui.Set(f, "t" + i, values[i]); Ui.Click(f, "ButOk"); });
        }

        [Fact]
        public void MembersAreAddedEditedAndDeletedAndACardIsUsedOnce()
        {
            HandoverTests.LoggedIn();
            Db.Run.ExecuteNonQuery("INSERT INTO JC_HYXXB (BM,XM) VALUES ('H001','张三')");
            // After each refusal a Fill sets only the changed fields and leaves the rest as typed.
            // Row 2 is H002 and row 1 is H001, deleted once Yes is answered.
            HandoverTests.FromMenu(Keys.D5,
                Button("ButAdd"), Fill("H001", "李四", "139", "1990-02-01", "95"), Ui.Msg("会员卡号已被使用!"),
                Fill("H002"), Button("ButEdit", 2), Fill("H001", "李四四"), Ui.Msg("会员卡号已被使用!"),
                Fill("H002", null, null, "1990-2-1"), Ui.Msg("生日格式"), Fill(null, null, null, "1990-02-01"),
                Button("ButDel", 1), Ui.Msg("确定删除会员 H001", DialogResult.Yes),
                Ui.On<FrmHyglBrow>(f => f.Close()));
            Assert.Equal("H002 李四四 139 1990-02-01 95.00", Db.Value("SELECT GROUP_CONCAT(CONCAT_WS(' ',BM,XM,SJ,SR,ZK)) FROM JC_HYXXB"));
        }

        [Fact]
        public void TopUpRaisesTheBalanceAndRedemptionSpendsPoints()
        {
            HandoverTests.LoggedIn();
            Db.Run.ExecuteNonQuery("INSERT INTO JC_HYXXB (BM,XM,JF,YE) VALUES ('H001','张三',50,0)");
            string shown = null;
            // JF starts at 50, so redeeming 80 is refused and 30 leaves 20. Paying 100 and
            // crediting 120 sets YE to 120, and the redemption's 3 leaves it there.
            HandoverTests.FromMenu(Keys.D5,
                Button("ButCz", 1), Fill("100", "120"), Ui.Msg("数据保存成功!"),
                Button("ButDx", 1), Fill("80", "8"), Ui.Msg("积分不足!"),
                Button("ButDx", 1), Fill("30", "3"), Ui.Msg("数据保存成功!"),
                Ui.On<FrmHyglBrow>(f => { var g = Ui.Get<C1FlexGrid>(f, "myC1FlexGrid1"); shown = g[1, "JF"] + " " + g[1, "YE"]; f.Close(); }));
            string day = ZnGeneral.GetServerTime().ToString("yyyyMMdd");
            Assert.Equal("20.00 120.00", shown);
            // The trailing space from CONCAT_WS shows JSSJ is an empty string, not NULL, the state
            // the handover test settles.
            Assert.Equal("CZ" + day + "0001 H001 100.00 120.00 管理员 ", Db.Value("SELECT CONCAT_WS(' ',DH,HYBM,SSJE,CZJE,CZY,JSSJ) FROM JC_HYCZB"));
            Assert.Equal("DX" + day + "0001 H001 30.00 3.00 管理员 ", Db.Value("SELECT CONCAT_WS(' ',DH,HYBM,JF,CZJE,CZY,JSSJ) FROM JC_HYJFDX"));
        }
    }
}
