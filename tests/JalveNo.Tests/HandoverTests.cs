/*
 * UI tests for FrmQtjb, reached with key 3 from the main window, and for the daily numbering from
 * GetXlh. The other test classes share LoggedIn and FromMenu. LoggedIn resets the databases and
 * writes operator 001 into tempconfig.ini. FromMenu places the caller's steps between a key press
 * on FrmPosMain and its close.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using JalveNo.Fquery;
using Xunit;
using ZnCommon.ZnClass;
using ZnDatabaseConnection.ZnPub;

namespace JalveNo.Tests
{
    public class HandoverTests
    {
        /// <summary>A fresh database with operator 001 管理员 logged in.</summary>
        internal static void LoggedIn()
        {
            Db.Reset();
            DataPublic._znrw.IniWriteN("tempconfig.ini", "UserBm", "001");
            DataPublic._znrw.IniWriteN("tempconfig.ini", "UserXm", "管理员");
        }

        /// <summary>Opens the main window, presses the menu key, runs the steps, then closes the main window.</summary>
        internal static void FromMenu(Keys key, params Ui.Step[] steps)
        {
            // The step list is the menu key, then the caller's steps, then Close on FrmPosMain, so
            // Run returns only once the main window is reached again.
            Ui.Run(Ui.Show(() => new FrmPosMain()), new[] { Ui.On<FrmPosMain>(f => Ui.Key(f, key)) }
                .Concat(steps).Concat(new[] { Ui.On<FrmPosMain>(f => f.Close()) }).ToArray());
        }

        [Fact]
        public void HandoverSavesTotalsSettlesDocumentsPrintsAndOpensDrawer()
        {
            LoggedIn();
            // Only 管理员's rows with JSSJ empty or NULL are expected in the totals: XK1 90 and XK2
            // 50 give 2 documents and 140.00, while XK3 belongs to another operator and stays out.
            Db.Run.ExecuteNonQuery("INSERT INTO XK_ZB (DH,CZY,JE,ZKK,HJ,ZF_XJ,JSSJ) VALUES ('XK1','管理员',100,10,90,90,''),('XK2','管理员',50,0,50,50,NULL),('XK3','别人',70,0,70,70,'')");
            Db.Run.ExecuteNonQuery("INSERT INTO XT_ZB (DH,CZY,JE,HJ,ZF_XJ,JSSJ) VALUES ('XT1','管理员',30,30,30,'')");
            Db.Run.ExecuteNonQuery("INSERT INTO JC_HYCZB (DH,CZY,SSJE,CZJE,JSSJ) VALUES ('CZ1','管理员',200,220,'')");
            Db.Run.ExecuteNonQuery("INSERT INTO JC_HYJFDX (DH,CZY,JF,CZJE,JSSJ) VALUES ('DX1','管理员',100,10,'')");
            string pdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            // Counting PDFs beforehand lets one new file be detected afterwards.
            int pdfs = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir).Length : 0;
            string drawer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "drawer.bin");
            // Deleting the QxPort file set by Db.Reset means the later byte check sees only what
            // this run wrote.
            File.Delete(drawer);
            string shown = null, details = null;
            FromMenu(Keys.D3,
                Ui.On<FrmQtjb>(f =>
                {
                    var g = Ui.Get<C1FlexGrid>(f, "myC1FlexGrid1");
                    // Joins column 0, DJLX, DS and HXJ for every row, including header row 0 and
                    // the total row.
                    shown = string.Join(";", Enumerable.Range(0, g.Rows.Count).Select(r => g[r, 0] + "," + g[r, "DJLX"] + "," + g[r, "DS"] + "," + g[r, "HXJ"]));
                    // recorded while the form is open: left for the next handover
                    Db.Run.ExecuteNonQuery("INSERT INTO XK_ZB (DH,CZY,JE,HJ,ZF_XJ,JSSJ) VALUES ('XK4','管理员',40,40,40,'')");
                    // F1 saves; the asserts expect the rows shown before XK4 was inserted.
                    Ui.Key(f, Keys.F1);
                }),
                Ui.Msg("数据保存成功!"),
                Ui.On<FrmQtjb>(f =>
                {
                    var g = Ui.Get<C1FlexGrid>(f, "myC1FlexGrid2");
                    // Tab index, line rows less the header and total rows, and the total's HXJ:
                    // 1:4:310.00 expects four type lines.
                    details = Ui.Get<TabControl>(f, "tabControl1").SelectedIndex + ":" + (g.Rows.Count - 2) + ":" + g[g.Rows.Count - 1, "HXJ"];
                    // The second F1 must report no documents, even though XK4 still has an empty
                    // JSSJ.
                    Ui.Key(f, Keys.F1);
                }),
                Ui.Msg("还没有单据!"),
                Ui.On<FrmQtjb>(f => { Ui.Key(f, Keys.F2); Ui.Key(f, Keys.F3); Ui.Key(f, Keys.Escape); }));
            // Traced: 140.00 − 30.00 for XT1, counted negative, + 200.00 CZ1 SSJE + 0 for DX1 =
            // 310.00 over 5 documents.
            Assert.Equal(",单据类型,单数,合计现金;,前台销售单,2,140.00;,前台退货单,1,-30.00;,会员充值单,1,200.00;,积分兑现单,1,0;合计,,5,310.00", shown);
            Assert.Equal("1:4:310.00", details);
            string dh = "JX" + ZnGeneral.GetServerTime().ToString("yyyyMMdd") + "0001";
            // SXJ 340.00 is 140 + 200, TXJ 30.00 is XT1, and HXJ 310.00 is their difference.
            Assert.Equal("5 340.00 30.00 310.00", string.Join(" ", Db.Run.GetDataTable("SELECT DS,SXJ,TXJ,HXJ FROM JS_POSZB WHERE DH=@p0", dh).Rows[0].ItemArray));
            Assert.Equal(4L, Db.Value("SELECT COUNT(*) FROM JS_POSMX WHERE DH=@p0", dh));
            // XK4, inserted after the grid was filled, must keep its empty JSSJ for the next
            // handover.
            Assert.Equal("", Db.Value("SELECT JSSJ FROM XK_ZB WHERE DH='XK4'"));
            // Only the five settled rows share the JSSJ written to JS_POSZB; XK3 and XK4 are not
            // among them.
            Assert.Equal(5L, Db.Value("SELECT COUNT(*) FROM (SELECT JSSJ FROM XK_ZB UNION ALL SELECT JSSJ FROM XT_ZB UNION ALL SELECT JSSJ FROM JC_HYCZB UNION ALL SELECT JSSJ FROM JC_HYJFDX) A WHERE JSSJ=(SELECT JSSJ FROM JS_POSZB)"));
            Assert.Equal(new byte[] { 0x1B, 0x70, 0x00, 0x19, 0xFA }, File.ReadAllBytes(drawer));
            // The PDF may appear later, so this polls up to 100 × 200 ms, 20 seconds, for the file
            // count to change.
            for (int i = 0; i < 100 && (!Directory.Exists(pdfDir) || Directory.GetFiles(pdfDir).Length == pdfs); i++) System.Threading.Thread.Sleep(200);
            Assert.Equal(pdfs + 1, Directory.GetFiles(pdfDir).Length);
        }

        [Fact]
        public void ColumnSettingsChangeBothLineGridsAndAreKept()
        {
            LoggedIn();
            string captions = null, again = null;
            FromMenu(Keys.D3,
                Ui.On<FrmQtjb>(f => Ui.Key(f, Keys.F4)),
                Ui.On<ZnCommon.MyControl.FrmInput>(f =>
                {
                    // F4 opened FrmInput; editing MC and XS in its DataTable stands in for a
                    // user's edit.
                    var view = Ui.Get<DataGridView>(f, "gridCols");
                    ((DataTable)view.DataSource).Select("ZD='DJLX'")[0]["MC"] = "类型";
                    ((DataTable)view.DataSource).Select("ZD='DS'")[0]["XS"] = false;
                    Ui.Click(f, "ButOk");
                }),
                Ui.On<FrmQtjb>(f =>
                {
                    var g1 = Ui.Get<C1FlexGrid>(f, "myC1FlexGrid1");
                    var g2 = Ui.Get<C1FlexGrid>(f, "myC1FlexGrid2");
                    captions = g1.Cols["DJLX"].Caption + g2.Cols["DJLX"].Caption + g1.Cols["DS"].Visible + g2.Cols["DS"].Visible;
                    f.Close();
                }),
                Ui.On<FrmPosMain>(f => Ui.Key(f, Keys.D3)),
                Ui.On<FrmQtjb>(f =>
                {
                    again = Ui.Get<C1FlexGrid>(f, "myC1FlexGrid1").Cols["DJLX"].Caption;
                    f.Close();
                }));
            // Both grids must show the new caption and both must hide DS.
            Assert.Equal("类型类型FalseFalse", captions);
            // FrmQtjb reopened from the main window still shows the new caption, so the setting
            // outlives the form.
            Assert.Equal("类型", again);
        }

        [Fact]
        public void DocumentNumbersFollowTheDayAndStartAgainEachDay()
        {
            LoggedIn();
            string today = "JX" + ZnGeneral.GetServerTime().ToString("yyyyMMdd");
            string yesterday = "JX" + ZnGeneral.GetServerTime().AddDays(-1).ToString("yyyyMMdd");
            Db.Run.ExecuteNonQuery("INSERT INTO JS_POSZB (DH) VALUES (@p0)", yesterday + "0009");
            // Yesterday's 0009 does not carry over: today's first number is 0001.
            Assert.Equal(today + "0001", ZnGeneralSql.GetXlh("JX", "DH", "JS_POSZB"));
            Db.Run.ExecuteNonQuery("INSERT INTO JS_POSZB (DH) VALUES (@p0),(@p1)", today + "0007", today + "0002");
            // With today's 0007 and 0002 present, the next is 0008, one past today's highest, not
            // the count plus one, 0003.
            Assert.Equal(today + "0008", ZnGeneralSql.GetXlh("JX", "DH", "JS_POSZB"));
        }
    }
}
