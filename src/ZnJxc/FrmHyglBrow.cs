/*
 * Member management form. A grid lists the members matching the search text, and toolbar buttons
 * or F1 to F5 add, edit or delete a member, or record a top-up or a points redemption. Each change
 * goes through RunSqlCommon and is followed by Query, which rebinds the grid. Top-ups and
 * redemptions write a document row with an empty SCBZ, which FrmUpDown later uploads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SkqExtensions;
using ZnCommon.MyControl;
using ZnCommon.ZnClass;
using ZnDatabaseConnection;
using ZnDatabaseConnection.ZnPub;

namespace ZnJxc.Ihygl
{
    /// <summary>
    /// 会员管理: the members, their top-ups (JC_HYCZB) and point redemptions (JC_HYJFDX).
    /// </summary>
    public class FrmHyglBrow : Form
    {
        private const string _strTable = "JC_HYXXB";
        private readonly RunSqlCommon _runsqlcommon = new RunSqlCommon();
        private readonly BindingSource _bsQuery = new BindingSource();
        /// <summary>
        /// Read once when the form is built, from the UserXm that FrmLogin writes. It is stored as
        /// CZY on each top-up or redemption.
        /// </summary>
        private readonly string _strUser = DataPublic._znrw.IniReadN("tempconfig.ini", "UserXm");
        private ToolStrip toolStrip1;
        private TextBox tSearch;
        private MyC1FlexGrid myC1FlexGrid1;

        public FrmHyglBrow()
        {
            InitializeComponent();
        }

        private DataRowView Current
        {
            get { return _bsQuery.Current as DataRowView; }
        }

        private void Query(object sender, EventArgs e)
        {
            // Any part of the card, name or phone matches. Empty text gives %%, which lists every
            // member with at least one of the three not NULL.
            string s = "%" + tSearch.Text.Trim() + "%";
            DataTable dt = _runsqlcommon.GetDataTable("SELECT * FROM JC_HYXXB WHERE BM LIKE @p0 OR XM LIKE @p0 OR SJ LIKE @p0 ORDER BY BM", s);
            _bsQuery.DataSource = dt;
            MyC1GridClass.GetC1FlexGrid(myC1FlexGrid1, _bsQuery, _strTable);
        }

        private void Edit(DataRowView row)
        {
            // A null row means a new member: id 0 and no values, so FrmHyglEdit uses its defaults.
            // Otherwise the five values must stay in the order of FrmHyglEdit's labels.
            using (var frm = new FrmHyglEdit(row == null ? 0 : row["ID"].ToInt(), row == null ? new string[0] : new[] { row["BM"].ToString(), row["XM"].ToString(), row["SJ"].ToString(), row["SR"].ToString(), row["ZK"].ToString() }))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Query(null, null);
                }
            }
        }

        private void ButDel_Click(object sender, EventArgs e)
        {
            if (Current != null && MessageBox.Show("确定删除会员 " + Current["BM"] + " 吗?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                _runsqlcommon.ExecuteNonQuery("DELETE FROM JC_HYXXB WHERE ID=@p0", Current["ID"]);
                Query(null, null);
            }
        }

        /// <summary>充值 (JC_HYCZB, the balance grows) or 兑现 (JC_HYJFDX, the points shrink).</summary>
        private void AddDoc(string table, string prefix, string[] labels)
        {
            if (Current == null)
            {
                return;
            }
            // labels[0] is the dialog title and labels[1] and labels[2] are the two fields. A null
            // answer ends without saving.
            string[] v = FrmInput.Ask(labels[0], new[] { labels[1], labels[2] });
            if (v == null)
            {
                return;
            }
            decimal first = SkqConvert.ToDecimal(v[0]), czje = SkqConvert.ToDecimal(v[1]);
            // Checked against the points loaded in the grid row. Example: with JF 50 in the row,
            // redeeming 80 is refused.
            if (table == "JC_HYJFDX" && first > SkqConvert.ToDecimal(Current["JF"]))
            {
                SkqMess.Message("积分不足!");
                return;
            }
            DataTable dt = MySql.GetDataTable("*", table, "1=2");
            DataRow dr = dt.NewRow();
            dr["DH"] = ZnGeneralSql.GetXlh(prefix, "DH", table);
            dr["RQ"] = SkqConvert.ToDateTimeString(ZnGeneral.GetServerTime());
            dr["HYBM"] = Current["BM"];
            // For a top-up the first field is the cash taken (SSJE), and for a redemption it is
            // the points given (JF). CZJE holds the second field in both cases.
            dr[table == "JC_HYCZB" ? "SSJE" : "JF"] = first;
            dr["CZJE"] = czje;
            dr["CZY"] = _strUser;
            dr["JSSJ"] = "";
            // An empty SCBZ marks the document as not uploaded. FrmUpDown sends such rows and then
            // sets it to 1.
            dr["SCBZ"] = "";
            _runsqlcommon.RunDataAdd(dr);
            if (table == "JC_HYCZB")
            {
                // The balance grows by the credited amount, not by the cash: taking 100 for a 120
                // top-up adds 120 to YE.
                _runsqlcommon.ExecuteNonQuery("UPDATE JC_HYXXB SET YE=YE+@p0 WHERE ID=@p1", czje, Current["ID"]);
            }
            else
            {
                _runsqlcommon.ExecuteNonQuery("UPDATE JC_HYXXB SET JF=JF-@p0 WHERE ID=@p1", first, Current["ID"]);
            }
            // Query rebinds the grid, so the selected row is saved and restored around it.
            int row = myC1FlexGrid1.Row;
            Query(null, null);
            myC1FlexGrid1.Row = row;
            SkqMess.Message("数据保存成功!");
        }

        private void FrmHyglBrow_KeyDown(object sender, KeyEventArgs e)
        {
            // The key's position picks the toolbar item at the same position, from F1 (ButAdd) to
            // Escape (ButExit). This array and the order of the AddButton calls must stay matched.
            int i = Array.IndexOf(new[] { Keys.F1, Keys.F2, Keys.F3, Keys.F4, Keys.F5, Keys.Escape }, e.KeyCode);
            if (i >= 0)
            {
                toolStrip1.Items[i].PerformClick();
            }
        }

        private void AddButton(string name, string text, EventHandler click)
        {
            var button = new ToolStripButton(text) { Name = name };
            button.Click += click;
            toolStrip1.Items.Add(button);
        }

        /// <summary>
        /// Controls are added as grid, then search panel, then toolbar. WinForms docks them in
        /// reverse order, so the toolbar takes the top, the panel sits below it and the grid fills
        /// the rest. KeyPreview lets KeyDown see the F keys first.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, BackgroundImage = JalveNo.Properties.Resources.tool };
            AddButton("ButAdd", "新增[F1]", (s, e) => Edit(null));
            AddButton("ButEdit", "修改[F2]", (s, e) => { if (Current != null) Edit(Current); });
            AddButton("ButDel", "删除[F3]", ButDel_Click);
            AddButton("ButCz", "充值[F4]", (s, e) => AddDoc("JC_HYCZB", "CZ", new[] { "会员充值", "收取现金", "充值金额" }));
            AddButton("ButDx", "兑现[F5]", (s, e) => AddDoc("JC_HYJFDX", "DX", new[] { "积分兑现", "兑现积分", "支付现金" }));
            AddButton("ButExit", "返回[ESC]", (s, e) => Close());
            var search = new MyPanel { Dock = DockStyle.Top, Height = 32 };
            search.Controls.Add(new Label { Text = "查找(卡号/姓名/手机)", Location = new Point(10, 8), AutoSize = true });
            search.Controls.Add(tSearch = new TextBox { Name = "tSearch", Location = new Point(150, 5), Width = 180 });
            tSearch.TextChanged += Query;
            myC1FlexGrid1 = new MyC1FlexGrid { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 9F) };
            myC1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            myC1FlexGrid1.MouseDoubleClick += (s, e) => { if (Current != null) Edit(Current); };
            ClientSize = new Size(784, 470);
            Controls.Add(myC1FlexGrid1);
            Controls.Add(search);
            Controls.Add(toolStrip1);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            KeyPreview = true;
            MinimizeBox = false;
            Name = "FrmHyglBrow";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "会员管理";
            Load += Query;
            KeyDown += FrmHyglBrow_KeyDown;
        }
    }

    /// <summary>
    /// A member's card, name, phone, birthday and discount; the card must be given and not used by another member.
    /// </summary>
    public class FrmHyglEdit : FrmInput
    {
        private readonly int _id;

        public FrmHyglEdit(int id, string[] values)
            : base(id == 0 ? "新增会员" : "修改会员", new[] { "会员卡号", "姓名", "手机", "生日(yyyy-MM-dd)", "折扣(%)" }, values.Length > 0 ? values : new[] { "", "", "", "", "100" })
        {
            _id = id;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a message and returns
        /// false. The card check skips the member's own ID, so an edit that keeps the card passes.
        /// </summary>
        protected override bool Accept()
        {
            var run = new RunSqlCommon();
            DateTime sr;
            decimal zk;
            if (Boxes[0].Text.Trim() == "")
            {
                SkqMess.Message("会员卡号不能为空!");
            }
            else if (run.GetDataTable("SELECT ID FROM JC_HYXXB WHERE BM=@p0 AND ID<>@p1", Boxes[0].Text.Trim(), _id).Rows.Count > 0)
            {
                SkqMess.Message("会员卡号已被使用!");
            }
            else if (Boxes[3].Text.Trim() != "" && !DateTime.TryParseExact(Boxes[3].Text.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out sr))
            {
                SkqMess.Message("生日格式应为 yyyy-MM-dd!");
            }
            else if (!decimal.TryParse(Boxes[4].Text.Trim(), out zk))
            {
                SkqMess.Message("折扣应为数字!");
            }
            else
            {
                // The birthday is stored as the trimmed text, blank when not given. The INSERT
                // uses only @p0 to @p4, so the sixth value, the ID, binds only for the UPDATE.
                string sql = _id == 0 ? "INSERT INTO JC_HYXXB (BM,XM,SJ,SR,ZK) VALUES (@p0,@p1,@p2,@p3,@p4)"
                    : "UPDATE JC_HYXXB SET BM=@p0,XM=@p1,SJ=@p2,SR=@p3,ZK=@p4 WHERE ID=@p5";
                run.ExecuteNonQuery(sql, Boxes[0].Text.Trim(), Boxes[1].Text.Trim(), Boxes[2].Text.Trim(), Boxes[3].Text.Trim(), zk, _id);
                return true;
            }
            return false;
        }
    }
}
