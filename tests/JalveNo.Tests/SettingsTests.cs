/*
 * Checks FrmSysSet opened with key 9: it shows one tab page, OK writes QxPort to dbconfig.ini, and
 * Cancel leaves QxPort and ZbPort as they were.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZnDatabaseConnection.ZnPub;
using ZnJxc.Ajcsj;
using ZnTcProc.MyClass;

namespace JalveNo.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsFromTheMenuShowOnlyTheTillPageAndOkSavesButCancelDoesNot()
        {
            HandoverTests.LoggedIn();
            int pages = 0;
            HandoverTests.FromMenu(Keys.D9,
                Ui.On<FrmSysSet>(f => { pages = Ui.Get<TabControl>(f, "tabControl1").TabCount; Ui.Set(f, "tQxPort", "drawer2.bin"); Ui.Click(f, "ButOk"); }),
                Ui.On<FrmPosMain>(f => Ui.Key(f, Keys.D9)),
                Ui.On<FrmSysSet>(f => { Ui.Set(f, "tQxPort", "other.bin"); Ui.Set(f, "tZbPort", "1"); Ui.Click(f, "ButCancel"); }));
            Assert.Equal(1, pages);
            Assert.Equal("drawer2.bin", DataPublic._znrw.IniReadN("dbconfig.ini", "QxPort"));
            // 3306 is the value Db.Reset wrote, so the cancelled ZbPort of 1 never reached the
            // file.
            Assert.Equal("3306", DataPublic._znrw.IniReadN("dbconfig.ini", "ZbPort"));
            string drawer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "drawer2.bin");
            File.Delete(drawer);
            // OpenDrawer must create the file named by the saved QxPort in the test directory.
            new MyPos().OpenDrawer();
            Assert.True(File.Exists(drawer));
        }
    }
}
