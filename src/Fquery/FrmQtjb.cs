/*
 * Shows one operator's shift handover. On load it totals the operator's unsettled sales, returns,
 * member recharges and points cash-outs into one summary row each, and lists the handovers of the
 * last seven days. Saving (F1) writes a handover header and the summary rows under one number as
 * its details, then stamps the source documents with the handover time so later loads no longer
 * count them. Clicking a header row loads that handover's detail rows into the right-hand grid,
 * and printing uses those rows. The save relies on state the load sets: the filter, the per-table
 * ID limits and the summary table.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using ZnTcProc.MyClass;
using ZnCommon.MyControl;
using ZnCommon.ZnClass;
using ZnDatabaseConnection;
using ZnDatabaseConnection.ZnPub;
using SkqExtensions;

namespace JalveNo.Fquery
{
    /// <summary>
    /// 功能介绍：前台交班功能
    /// 创建日期：2014/11/13
    /// </summary>
    public partial class FrmQtjb : Form
    {
        #region 变量定义
        /// <summary>
        /// Writes the new header and detail rows during the save, and runs the UPDATEs that settle
        /// the source documents.
        /// </summary>
        private readonly RunSqlCommon _runsqlcommon = new RunSqlCommon();
        /// <summary>
        /// Used only to open the cash drawer (F3).
        /// </summary>
        private readonly MyPos mp = new MyPos();
        /// <summary>
        /// Binds the current unsettled summary (_dtQuery1) to the first tab's grid.
        /// </summary>
        private readonly BindingSource _bsQuery1 = new BindingSource();//查询过滤数据
        /// <summary>
        /// Binds the recent handover headers (_dtQuery3); its Current row decides which handover is
        /// shown and printed.
        /// </summary>
        private readonly BindingSource _bsQuery3 = new BindingSource();//查询过滤数据
        /// <summary>
        /// Binds the selected handover's detail rows (_dtQuery2) to the right-hand grid on the
        /// second tab.
        /// </summary>
        private readonly BindingSource _bsQuery2 = new BindingSource();//查询过滤数据

        /// <summary>
        /// Detail table; both detail grids use its column layout, and the summary rows are saved
        /// into it.
        /// </summary>
        private const string _strTable1 = "JS_POSMX";
        private DataTable _dtQuery1;
        private DataTable _dtQuery3;

        /// <summary>
        /// Header table, one row per handover, keyed by DH and listed by JSSJ.
        /// </summary>
        private const string _strTable2 = "JS_POSZB";
        private DataTable _dtQuery2;
        #endregion

        /// <summary>
        /// Operator name, used in the title, in the filter and as the saved header's CZY.
        /// </summary>
        private readonly string _strUser = ZnDatabaseConnection.ZnPub.DataPublic._znrw.IniReadN("tempconfig.ini", "UserXm"); //操作员
        private string strWhere;
        private readonly Hashtable _htMaxId = new Hashtable(); //载入时各表计入合计的最大ID
        /// <summary>
        /// 初始化函数
        /// </summary>
        public FrmQtjb()
        {
            InitializeComponent();
        }
        #region 窗体加载
        private void FrmQtjb_Load(object sender, EventArgs e)
        {
            this.Text = this.Text + "--" + _strUser;
            
            // Built once on load and reused by the save's UPDATE, so the documents marked settled
            // are picked by the same operator and empty-JSSJ filter as the totals shown here. The
            // UPDATE also stops at each table's highest ID counted here, so a document recorded
            // while the form is open is left for the next handover.
            strWhere = string.Format("CZY='{0}' AND (JSSJ='' OR JSSJ IS NULL)", (_strUser ?? "").Replace("'", "''"));
            // Aggregate columns end in "1" so QueryRowAdd can match them to detail columns by
            // name. Here CZJE1 is the amount actually paid (SSJE) and JLJE1 is the bonus on top,
            // e.g. recharges worth 600 that were paid with 500 give CZJE 500 and JLJE 100.
            DataTable dtCzb = MySql.GetDataTable("COUNT(ID) AS DS1, SUM(SSJE) AS CZJE1,(SUM(CZJE)- SUM(SSJE)) AS JLJE1, MAX(ID) AS MAXID", "JC_HYCZB", strWhere);
            DataTable dtJfdx = MySql.GetDataTable("COUNT(ID) AS DS1,SUM(CZJE) AS DXJE1, MAX(ID) AS MAXID", "JC_HYJFDX", strWhere);
            DataTable dtQt = MySql.GetDataTable("COUNT(ID) AS DS1,SUM(JE) AS JE1,SUM(ZKK) AS ZKK1,SUM(HJ) AS HJ1,SUM(TJE) AS TJE1,SUM(ZF_XJ) AS ZF_XJ1,SUM(ZF_SK) AS ZF_SK1,SUM(ZF_CZK) AS ZF_CZK1,SUM(ZF_DJQ) AS ZF_DJQ1, MAX(ID) AS MAXID", "XK_ZB", strWhere);
            DataTable dtQttd = MySql.GetDataTable("COUNT(ID) AS DS1,SUM(JE) AS JE1,SUM(ZKK) AS ZKK1,SUM(HJ) AS HJ1,SUM(TJE) AS TJE1,SUM(ZF_XJ) AS ZF_XJ1,SUM(ZF_SK) AS ZF_SK1,SUM(ZF_CZK) AS ZF_CZK1,SUM(ZF_DJQ) AS ZF_DJQ1, MAX(ID) AS MAXID", "XT_ZB", strWhere);
            // Keeps each table's highest counted ID, keyed by each result's TableName; the save
            // looks these up by the four table names.
            foreach (DataTable dt in new[] { dtCzb, dtJfdx, dtQt, dtQttd }) _htMaxId[dt.TableName] = dt.Rows[0]["MAXID"].ToInt();
            // The never-true filter returns only the detail table's columns, giving an empty table
            // with its schema.
            _dtQuery1 = MySql.GetDataTable("*", _strTable1, "1=2");
            // The order of these calls is the order the rows are shown in the grid and saved.
            QueryRowAdd(dtQt.Rows[0], "前台销售单");
            QueryRowAdd(dtQttd.Rows[0], "前台退货单");
            QueryRowAdd(dtCzb.Rows[0], "会员充值单");
            QueryRowAdd(dtJfdx.Rows[0], "积分兑现单");

            _bsQuery1.DataSource = _dtQuery1;
            MyC1GridClass.GetC1FlexGrid(myC1FlexGrid1, _bsQuery1, _strTable1);
            
            // Clone copies only the columns, so the right-hand grid is bound but empty until a
            // handover is selected.
            _dtQuery2 = _dtQuery1.Clone();
            _bsQuery2.DataSource =_dtQuery2;
            MyC1GridClass.GetC1FlexGrid(myC1FlexGrid2, _bsQuery2, _strTable1);
            
            // Compares the first ten characters of JSSJ as text against the date seven days ago,
            // so only handovers from that date on are listed, newest first.
            _dtQuery3 = MySql.GetDataTable("*", _strTable2, MySql.SqlSubString("JSSJ",1,10) + ">='" + JxcMyCommon.DateTimeToString(DateTime.Now.AddDays(-7), 10) + "'","JSSJ DESC");
            _bsQuery3.DataSource = _dtQuery3;
            _bsQuery3.Sort = "JSSJ DESC";
            MyC1GridClass.GetC1FlexGrid(myC1FlexGrid3, _bsQuery3, _strTable2);
            myC1FlexGrid3.ExtendLastCol = true;

            myC1FlexGrid3.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            myC1FlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            myC1FlexGrid2.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            
            // Simulates one left click so the details of the current handover are shown when the
            // form opens.
            myC1FlexGrid3_MouseClick(sender, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 1));

        }
        /// <summary>
        /// 向查询当前交班信息的变量添加数据
        /// </summary>
        /// <param name="drtj"></param>
        /// <param name="strLx"></param>
        private void QueryRowAdd(DataRow drtj, string strLx)
        {
            // Copies each detail column whose name plus "1" exists in the aggregate row, e.g. DS
            // from DS1 and ZF_XJ from ZF_XJ1; columns with no match stay empty.
            DataRow drNew = _dtQuery1.NewRow();
            foreach (DataColumn column in _dtQuery1.Columns)
            {
                string strFieldName = column.ColumnName;
                if (drtj.Table.Columns.Contains(strFieldName + "1"))
                {
                    drNew[strFieldName] = drtj[strFieldName + "1"];
                }
            }
            drNew["DJLX"] = strLx;
            // Cash in (SXJ) is the sales' cash payments or the recharges' paid amount, and cash
            // out (TXJ) is the returns' cash; the points cash-out row sets neither.
            if (strLx == "前台销售单")
            {
                drNew["SXJ"] = drNew["ZF_XJ"];
            }
            else if (strLx == "前台退货单")
            {
                drNew["TXJ"] = drNew["ZF_XJ"];
            }
            else if (strLx == "会员充值单")
            {
                drNew["SXJ"] = drNew["CZJE"];
            }
            // Net cash HXJ is SXJ minus TXJ for this row; summed over the rows, sales cash 300,
            // returns cash 50 and recharges 200 give 450.
            drNew["HXJ"] = SkqConvert.ToDecimal(drNew["SXJ"]) - SkqConvert.ToDecimal(drNew["TXJ"]);
            _dtQuery1.Rows.Add(drNew);
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused grid and the shortcuts
        /// work anywhere on the form.
        /// </summary>
        private void FrmQtjb_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    ButAdd_Click(sender, e);
                    break;
                case Keys.F2:
                    ButPrint_Click(sender, e);
                    break;
                case Keys.F3:
                    toolStripButton1_Click(sender, e);
                    break;
                case Keys.F4:
                    toolStripButton3_Click(sender, e);
                    break;
                case Keys.Escape:
                    toolStripButton2_Click(sender, e);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 按钮处理
        /// <summary>
        /// 交班保存方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButAdd_Click(object sender, EventArgs e)
        {
            // Refuses to save when the summary rows count no documents at all.
            if (_dtQuery1.Compute("SUM(DS)", "").ToInt() < 1)
            {
                SkqMess.Message("还没有单据!");
                return;
            }
            
            // Uses server time rather than local time, so every handover time comes from one
            // clock. This same string goes into the header and into the settled documents.
            string strSjDate = SkqConvert.ToDateTimeString(ZnGeneral.GetServerTime());
            DataRow drNew = _dtQuery3.NewRow();
            // Gets a new handover number, which every detail row below also carries.
            drNew["dh"] = ZnGeneralSql.GetXlh("JX","DH",_strTable2);
            drNew["CZY"] = _strUser;
            drNew["jssj"] = strSjDate;
            drNew["ds"] = _dtQuery1.Compute("SUM(DS)", "");
            drNew["sxj"] = _dtQuery1.Compute("SUM(SXJ)", "");
            drNew["txj"] = _dtQuery1.Compute("SUM(TXJ)","");
            drNew["hxj"] = _dtQuery1.Compute("SUM(HXJ)","");
            // Also added to the local headers, so the new handover appears in the list without a
            // reload.
            _dtQuery3.Rows.Add(drNew);
            
            _runsqlcommon.RunDataAdd(drNew);

            // Stamps each summary row with the handover number and saves it as a detail; the clear
            // afterwards empties the first tab's summary.
            for (int i = 0; i < _dtQuery1.Rows.Count; i++)
            {
                _dtQuery1.Rows[i]["DH"] = drNew["dh"];
                _runsqlcommon.RunDataAdd(_dtQuery1.Rows[i]);
            }
            _dtQuery1.Rows.Clear();

            // Runs after the header and detail rows are written. The same strSjDate is written to
            // the handover's jssj, which ties these documents to that handover; only those counted
            // on load (ID up to the highest then) are marked.
            string[] strTables = { "JC_HYCZB", "JC_HYJFDX", "XK_ZB", "XT_ZB" };
            foreach (string strTableName in strTables)
            {
                string sqlStr = string.Format("UPDATE {0} SET JSSJ='{1}' WHERE {2} AND ID<={3}",
                    strTableName,
                    strSjDate, strWhere, _htMaxId[strTableName]);
                _runsqlcommon.ExecuteNonQuery(sqlStr);
            }

            // Switches to the history tab. With the DESC sort the new handover sorts first, and
            // row 1 is the first row under the grid's header, so the simulated click then shows
            // the details of the current row.
            tabControl1.SelectedTab = tabPage2;
            myC1FlexGrid3.Row = 1;
            myC1FlexGrid3_MouseClick(sender, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 1));
            
            SkqMess.Message("数据保存成功!");
        }
        /// <summary>
        /// 打印交班单
        /// </summary>
        private void ButPrint_Click(object sender, EventArgs e)
        {
            // Prints the right-hand detail grid, with header fields taken from the current
            // handover row; nothing prints when no handover is selected.
            DataRowView drv = _bsQuery3.Current as DataRowView;
            if (drv != null)
            {
                Hashtable ht = JxcMyCommon.GetPrintHs(_strTable2,drv.Row);
                ZnGeneral.MyPrint(myC1FlexGrid2, 82, ht);
            }
            else
            {
                SkqMess.Message("请选择已结算单据后继续!");
            }
        }
        /// <summary>
        /// 打开钱箱
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            mp.OpenDrawer();
        }
        /// <summary>
        /// 表列设置
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Both detail grids share the JS_POSMX layout, so after an OK in the column dialog
            // both are rebound.
            if (MyC1GridClass.ButGridColSet(_strTable1, myC1FlexGrid1) == DialogResult.OK)
            {
                MyC1GridClass.GetC1FlexGrid(myC1FlexGrid1, _bsQuery1, _strTable1);
                MyC1GridClass.GetC1FlexGrid(myC1FlexGrid2, _bsQuery2, _strTable1);
            }
        }

        /// <summary>
        /// 退出界面
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        /// <summary>
        /// 支付方式添加汇总行
        /// </summary>
        private void myC1FlexGrid1_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Adds a totals row over these columns after each data refresh of the summary grid.
            MyC1GridClass.AddRowHj(myC1FlexGrid1, new string[] { "DS", "JE", "ZKK", "HJ", "TJE", "ZF_XJ", "ZF_SK", "ZF_CZK", "ZF_DJQ","CZJE","JLJE","DXJE", "SXJ", "TXJ", "HXJ" }, true);
        }

        /// <summary>
        /// Adds the same totals row to the selected handover's details.
        /// </summary>
        private void myC1FlexGrid2_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            MyC1GridClass.AddRowHj(myC1FlexGrid2, new string[] { "DS", "JE", "ZKK", "HJ", "TJE", "ZF_XJ", "ZF_SK", "ZF_CZK", "ZF_DJQ", "CZJE", "JLJE", "DXJE", "SXJ", "TXJ", "HXJ" }, true);
        }

        /// <summary>
        /// 右下角表格点击显示收银员交班信息的汇总情况
        /// </summary>
        private void myC1FlexGrid3_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a single left click, real or simulated, reloads the details.
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                DataRowView drv = _bsQuery3.Current as DataRowView;
                if (drv != null)
                {
                    // Fetches all detail rows of the current handover by its DH, doubling any
                    // quotes, and rebinds the grid to them.
                    _dtQuery2 = MySql.GetDataTable("*", _strTable1,"DH='"+Convert.ToString(drv["DH"]).Replace("'", "''")+"'");
                    _bsQuery2.DataSource=_dtQuery2;
                    MyC1GridClass.GetC1FlexGrid(myC1FlexGrid2, _bsQuery2, _strTable1);
                }
            }
        }
    }
}
