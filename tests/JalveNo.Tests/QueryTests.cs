/*
 * UI tests for FrmPosQuery, reached with key 4: line listings filtered by a one-day range and by
 * the rbXs or rbTh choice.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using JalveNo.Fquery;
using Xunit;

namespace JalveNo.Tests
{
    public class QueryTests
    {
        private static Ui.Step Query(DateTime day, bool returns, Action<string> shown)
        {
            return Ui.On<FrmPosQuery>(f =>
            {
                // Both ends of the range get the same day.
                Ui.Get<DateTimePicker>(f, "dtFrom").Value = Ui.Get<DateTimePicker>(f, "dtTo").Value = day;
                Ui.Get<RadioButton>(f, returns ? "rbTh" : "rbXs").Checked = true;
                Ui.Click(f, "ButQuery");
                var g = Ui.Get<C1FlexGrid>(f, "myC1FlexGrid1");
                // Starting at row 1 skips the header; column 0 is blank on line rows and holds 合计
                // on the total row.
                shown(string.Join(";", Enumerable.Range(1, g.Rows.Count - 1).Select(r => g[r, 0] + " " + g[r, "DH"] + " " + g[r, "SPBM"] + " " + g[r, "JE"])));
            });
        }

        [Fact]
        public void LinesShowOnlyInTheirDateRangeAndReturnsOnlyUnderReturns()
        {
            HandoverTests.LoggedIn();
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // XK1 and XT1 fall today at 10:00, XK2 on a fixed earlier day.
            Db.Run.ExecuteNonQuery("INSERT INTO XK_ZB (DH,RQ) VALUES ('XK1',@p0),('XK2','2026-01-05 09:00:00'); INSERT INTO XT_ZB (DH,RQ) VALUES ('XT1',@p0)", today + " 10:00:00");
            Db.Run.ExecuteNonQuery("INSERT INTO XK_MX (DH,SPBM,SL,JE) VALUES ('XK1','SP01',1,3.5),('XK1','SP02',2,12),('XK2','SP03',1,5); INSERT INTO XT_MX (DH,SPBM,SL,JE) VALUES ('XT1','SP01',1,3.5)");
            string a = null, b = null, c = null, d = null;
            HandoverTests.FromMenu(Keys.D4,
                Query(DateTime.Now, false, s => a = s), Query(new DateTime(2026, 1, 5), false, s => b = s),
                Query(DateTime.Now, true, s => c = s), Query(new DateTime(2026, 1, 6), false, s => d = s),
                Ui.On<FrmPosQuery>(f => Ui.Key(f, Keys.Escape)));
            // Today's sales add to 3.50 + 12.00 = 15.50. XT1 shows only in c, under rbTh. d, a day
            // with no documents, shows a total of 0 and nothing else.
            Assert.Equal(" XK1 SP01 3.50; XK1 SP02 12.00;合计   15.50", a);
            Assert.Equal(" XK2 SP03 5.00;合计   5.00", b);
            Assert.Equal(" XT1 SP01 3.50;合计   3.50", c);
            Assert.Equal("合计   0", d);
        }
    }
}
