/*
 * Drives the upload/download form through its menu entry against a local database and a
 * head-office database, then checks both. Upload must send each unmarked record once and mark it.
 * Download must replace the local product table. With an unreachable head office, both actions
 * must leave data unchanged.
 */
using System.Windows.Forms;
using Xunit;
using ZnDatabaseConnection;
using ZnDatabaseConnection.ZnPub;
using ZnTcProc.MyForm;

namespace JalveNo.Tests
{
    public class UpDownTests
    {
        /// <summary>
        /// Builds a step that clicks the named control on the open FrmUpDown.
        /// </summary>
        private static Ui.Step Click(string name)
        {
            return Ui.On<FrmUpDown>(f => Ui.Click(f, name));
        }

        [Fact]
        public void DocumentsUploadOnce()
        {
            HandoverTests.LoggedIn();
            Db.Run.ExecuteNonQuery("INSERT INTO XK_ZB (DH,SCBZ) VALUES ('XK1',''),('XK0','1'); INSERT INTO XK_MX (DH,SPBM) VALUES ('XK1','SP01'),('XK1','SP02'),('XK0','SP03')");
            Db.Run.ExecuteNonQuery("INSERT INTO JS_POSZB (DH,SCBZ) VALUES ('JX1',NULL); INSERT INTO JS_POSMX (DH,DJLX) VALUES ('JX1','前台销售单'); INSERT INTO JC_HYCZB (DH) VALUES ('CZ1')");
            // The expected 6 is XK1 with its two details, JX1 with its detail, and CZ1; XK0 is
            // already marked, so it is skipped. The second click finds nothing left and shows 0.
            HandoverTests.FromMenu(Keys.D7,
                Click("ButUp"), Ui.Msg("共上传6条记录"), Click("ButUp"), Ui.Msg("共上传0条记录"),
                Ui.On<FrmUpDown>(f => Ui.Key(f, Keys.Escape)));
            var zb = new RunSqlCommon(DataPublic.ZbConnectionString);
            Assert.Equal("XK1 SP01,SP02 JX1 1 CZ1", zb.GetDataTable("SELECT CONCAT_WS(' ',(SELECT GROUP_CONCAT(DH) FROM XK_ZB),(SELECT GROUP_CONCAT(SPBM ORDER BY SPBM) FROM XK_MX),(SELECT GROUP_CONCAT(DH) FROM JS_POSZB),(SELECT COUNT(*) FROM JS_POSMX),(SELECT GROUP_CONCAT(DH) FROM JC_HYCZB))").Rows[0][0]);
            // Empty and NULL flags both count as unsent, so 0 means every uploaded head row was
            // marked.
            Assert.Equal(0L, Db.Value("SELECT (SELECT COUNT(*) FROM XK_ZB WHERE SCBZ<>'1')+(SELECT COUNT(*) FROM JS_POSZB WHERE IFNULL(SCBZ,'')<>'1')"));
        }

        [Fact]
        public void DownloadReplacesProductsAndAnUnreachableHeadOfficeChangesNothing()
        {
            HandoverTests.LoggedIn();
            Db.Run.ExecuteNonQuery("INSERT INTO JC_SPXXB (BM,MC) VALUES ('SP01','旧')");
            new RunSqlCommon(DataPublic.ZbConnectionString).ExecuteNonQuery("INSERT INTO JC_SPXXB (BM,MC,DJ) VALUES ('SP08','新',2),('SP09','新',3)");
            // Pointing ZbPort at port 1 makes the later download and upload both fail to connect.
            HandoverTests.FromMenu(Keys.D7,
                Click("ButDown"), Ui.Msg("共下载2条商品"),
                Ui.On<FrmUpDown>(f => { DataPublic._znrw.IniWriteN("dbconfig.ini", "ZbPort", "1"); Ui.Click(f, "ButDown"); }),
                Ui.Msg("总部数据库连接失败"), Click("ButUp"), Ui.Msg("总部数据库连接失败"),
                Ui.On<FrmUpDown>(f => f.Close()));
            // SP01 is gone after the first download, and the failed second download left the table
            // as it was.
            Assert.Equal("SP08 2.00,SP09 3.00", Db.Value("SELECT GROUP_CONCAT(CONCAT(BM,' ',DJ) ORDER BY BM) FROM JC_SPXXB"));
        }
    }
}
