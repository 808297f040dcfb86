/*
 * UI tests for the sale and return screen FrmPosXsEdit and its checkout FrmPosXsJz, plus key
 * settings and parked sales. Products seeds SP01 at 3.5 and SP02 at 6, and a member H001 with ZK
 * 90, JF 0 and YE 100; every amount below is traced from these.
 */
using System.Data;
using System.Windows.Forms;
using JalveNo.Frm;
using Xunit;
using ZnCommon.MyControl;
using ZnCommon.ZnClass;

namespace JalveNo.Tests
{
    public class SaleTests
    {
        private static void Products()
        {
            HandoverTests.LoggedIn();
            Db.Run.ExecuteNonQuery("INSERT INTO JC_SPXXB (BM,TM,MC,DW,DJ) VALUES ('SP01','6900001','可乐','瓶',3.5),('SP02','6900002','薯片','袋',6)");
            Db.Run.ExecuteNonQuery("INSERT INTO JC_HYXXB (BM,XM,ZK,JF,YE) VALUES ('H001','张三',90,0,100)");
        }

        private static Ui.Step Add(string code, string sl = "1")
        {
            // The quantity is set before the code, then Enter on tSp adds the line.
            return Ui.On<FrmPosXsEdit>(f => { Ui.Set(f, "tSl", sl); Ui.Set(f, "tSp", code); Ui.Key(Ui.Get<Control>(f, "tSp"), Keys.Enter); });
        }

        private static Ui.Step Pay(string czk, string cash)
        {
            // t2 gets the czk amount, t4 the cash.
            return Ui.On<FrmPosXsJz>(f => { Ui.Set(f, "t2", czk); Ui.Set(f, "t4", cash); Ui.Click(f, "ButOk"); });
        }

        private static string Today(string prefix)
        {
            // On a fresh database the first document of the server's day ends in 0001.
            return prefix + ZnGeneral.GetServerTime().ToString("yyyyMMdd") + "0001";
        }

        [Fact]
        public void SaleForMemberIsSavedThroughTheCheckout()
        {
            Products();
            // Keys.Add opens the checkout; F4 with H001 attaches the member.
            HandoverTests.FromMenu(Keys.D1,
                Add("SP01"), Add("6900002", "3"), Ui.On<FrmPosXsEdit>(f => Ui.Key(f, Keys.F4)),
                Ui.On<FrmInput>(f => { Ui.Set(f, "t0", "H001"); Ui.Click(f, "ButOk"); }),
                Ui.On<FrmPosXsEdit>(f => Ui.Key(f, Keys.Add)),
                Pay("200", "20"), Ui.Msg("储值卡余额不足!"),
                Pay("10", "9"), Ui.Msg("付款金额不足!"),
                Pay("10", "20"), Ui.Msg("结帐成功!找零：10.65"),
                Ui.On<FrmPosXsEdit>(f => f.Close()));
            DataRow zb = Db.Run.GetDataTable("SELECT * FROM XK_ZB").Rows[0];
            // Traced: JE 3.50 + 3 × 6 = 21.50; ZK 90 gives ZKK 2.15 and HJ 19.35; 200 against YE
            // 100 is refused; 10 + 9 = 19 falls short; 10 + 20 leaves change 10.65, so ZF_XJ is 20
            // − 10.65 = 9.35.
            Assert.Equal(Today("XK") + " 管理员 H001 21.50 2.15 19.35 10.00 9.35 10.65 ", string.Join(" ", zb["DH"], zb["CZY"], zb["HYBM"], zb["JE"], zb["ZKK"], zb["HJ"], zb["ZF_CZK"], zb["ZF_XJ"], zb["TJE"], zb["JSSJ"]));
            Assert.Equal("SP01 1.00 3.50;SP02 3.00 18.00", Db.Value("SELECT GROUP_CONCAT(CONCAT(SPBM,' ',SL,' ',JE) ORDER BY SPBM SEPARATOR ';') FROM XK_MX WHERE DH=@p0", zb["DH"]));
            // JF rises by HJ, 19.35, and YE falls by the 10.00 paid through czk.
            Assert.Equal("19.35 90.00", Db.Value("SELECT CONCAT(JF,' ',YE) FROM JC_HYXXB"));
        }

        [Fact]
        public void ReturnIsSavedAndBadCheckoutsAreRefused()
        {
            Products();
            // Checkout with no lines is refused, as is the code XX; a czk amount without a member
            // is refused, and cash 5 on 3.50 gives change 1.50.
            HandoverTests.FromMenu(Keys.D2,
                Ui.On<FrmPosXsEdit>(f => Ui.Key(f, Keys.Add)), Ui.Msg("还没有商品!"),
                Add("SP01"), Add("XX"), Ui.Msg("商品不存在!"),
                Ui.On<FrmPosXsEdit>(f => Ui.Key(f, Keys.Add)),
                Pay("1", "5"), Ui.Msg("没有会员,不能使用储值卡!"),
                Pay("0", "5"), Ui.Msg("结帐成功!找零：1.50"),
                Ui.On<FrmPosXsEdit>(f => f.Close()));
            Assert.Equal(Today("XT") + " 3.50 管理员", Db.Value("SELECT CONCAT(DH,' ',HJ,' ',CZY) FROM XT_ZB"));
            Assert.Equal(1L, Db.Value("SELECT COUNT(*) FROM XT_MX WHERE DH=@p0", Today("XT")));
        }

        [Fact]
        public void KeyChangedInKeySetRunsItsFunctionAtOnce()
        {
            Products();
            // The first FrmKeySet is left with Escape sent through ProcessDialogKey; the second
            // sets F9 on t结帐 and saves, after which F9 in the sale opens FrmPosXsJz at once.
            HandoverTests.FromMenu(Keys.D1,
                Ui.On<FrmPosXsEdit>(f => Ui.Key(f, Keys.F11)),
                Ui.On<FrmKeySet>(f => Ui.Call(f, "ProcessDialogKey", Keys.Escape)),
                Ui.On<FrmPosXsEdit>(f => Ui.Key(f, Keys.F11)),
                Ui.On<FrmKeySet>(f => { Ui.Key(Ui.Get<Control>(f, "t结帐"), Keys.F9); Ui.Click(f, "ButOk"); }),
                Ui.Msg("数据更新成功!"),
                Add("SP01"), Ui.On<FrmPosXsEdit>(f => Ui.Key(f, Keys.F9)),
                Ui.On<FrmPosXsJz>(f => f.Close()),
                Ui.On<FrmPosXsEdit>(f => f.Close()));
            string lr = (string)Db.Value("SELECT LR FROM SY_SET WHERE BM='A007'");
            // 120 is the integer value of Keys.F9; an entry with no key shows 无 and 0, the value
            // of Keys.None.
            Assert.Contains("结帐,F9,120\t", lr);
            Assert.Contains("钱箱,无,0\t", lr);
        }

        [Fact]
        public void ParkedSaleComesBackAndItsLinesChangeAndTheLockWantsThePassword()
        {
            Products();
            string shown = null;
            Ui.Step key(Keys k) => Ui.On<FrmPosXsEdit>(f => Ui.Key(f, k));
            Ui.Step type(string text) => Ui.On<FrmInput>(f => { Ui.Set(f, "t0", text); Ui.Click(f, "ButOk"); });
            // F8 is refused with nothing parked; F7 parks the SP01 sale. F8 is refused while SP02
            // is open, so Delete removes that line first. F8 then brings SP01 back, F6 with 4 sets
            // its quantity, and F10 is followed by two inputs.
            HandoverTests.FromMenu(Keys.D1,
                key(Keys.F8), Ui.Msg("没有挂单!"), Add("SP01"), key(Keys.F7),
                Add("SP02"), key(Keys.F8), Ui.Msg("请先挂单或结帐当前单据!"), key(Keys.Delete),
                key(Keys.F8), key(Keys.F6), type("4"), key(Keys.F10), type("9"), type("123"),
                Ui.On<FrmPosXsEdit>(f =>
                {
                    var g = Ui.Get<C1.Win.C1FlexGrid.C1FlexGrid>(f, "myC1FlexGrid1");
                    shown = g.Rows.Count + " " + g[1, "SPBM"] + " " + g[1, "SL"] + " " + g[1, "JE"] + " " + Ui.Get<Label>(f, "lHj").Text + " " + Ui.Get<Control>(f, "myPanel1").Visible;
                    f.Close();
                }));
            // 4 × 3.50 gives 14.00 on the line and in lHj.
            Assert.Equal("3 SP01 4 14.00 应收：14.00 True", shown);
        }
    }
}
