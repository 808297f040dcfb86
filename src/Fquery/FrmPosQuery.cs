using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZnCommon.MyControl;
using ZnDatabaseConnection;

namespace JalveNo.Fquery
{
    /// <summary>
    /// 销售明细: the lines of the sales (or returns) dated in a range.
    /// </summary>
    public class FrmPosQuery : Form
    {
        private const string _strGrid = "XS_QUERY";
        private readonly BindingSource _bsQuery = new BindingSource();
        private DateTimePicker dtFrom, dtTo;
        private RadioButton rbXs, rbTh;
        private Button ButQuery;
        private MyC1FlexGrid myC1FlexGrid1;

        public FrmPosQuery()
        {
            InitializeComponent();
        }

        private void ButQuery_Click(object sender, EventArgs e)
        {
            string zb = rbXs.Checked ? "XK_ZB" : "XT_ZB", mx = rbXs.Checked ? "XK_MX" : "XT_MX";
            DataTable dt = new RunSqlCommon().GetDataTable(string.Format(
                "SELECT Z.DH,Z.RQ,Z.CZY,M.SPBM,M.SPMC,M.SL,M.DJ,M.JE FROM {0} Z JOIN {1} M ON M.DH=Z.DH WHERE SUBSTRING(Z.RQ,1,10) BETWEEN @p0 AND @p1 ORDER BY Z.DH,M.ID", zb, mx),
                dtFrom.Value.ToString("yyyy-MM-dd"), dtTo.Value.ToString("yyyy-MM-dd"));
            _bsQuery.DataSource = dt;
            MyC1GridClass.GetC1FlexGrid(myC1FlexGrid1, _bsQuery, _strGrid);
        }

        private void FrmPosQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void myC1FlexGrid1_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            MyC1GridClass.AddRowHj(myC1FlexGrid1, new[] { "SL", "JE" }, true);
        }

        private void InitializeComponent()
        {
            var top = new MyPanel { Dock = DockStyle.Top, Height = 40, BackColor = Color.Transparent };
            top.Controls.Add(new Label { Text = "日期", Location = new Point(10, 12), AutoSize = true, BackColor = Color.Transparent });
            dtFrom = new DateTimePicker { Name = "dtFrom", Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd", Location = new Point(50, 8), Width = 110 };
            top.Controls.Add(new Label { Text = "至", Location = new Point(165, 12), AutoSize = true, BackColor = Color.Transparent });
            dtTo = new DateTimePicker { Name = "dtTo", Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd", Location = new Point(190, 8), Width = 110 };
            rbXs = new RadioButton { Name = "rbXs", Text = "销售", Checked = true, Location = new Point(320, 10), Width = 55, BackColor = Color.Transparent };
            rbTh = new RadioButton { Name = "rbTh", Text = "退货", Location = new Point(380, 10), Width = 55, BackColor = Color.Transparent };
            ButQuery = new Button { Name = "ButQuery", Text = "查询", Location = new Point(450, 7), Size = new Size(75, 26) };
            ButQuery.Click += ButQuery_Click;
            top.Controls.AddRange(new Control[] { dtFrom, dtTo, rbXs, rbTh, ButQuery });
            myC1FlexGrid1 = new MyC1FlexGrid { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 9F) };
            myC1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            myC1FlexGrid1.AfterDataRefresh += myC1FlexGrid1_AfterDataRefresh;
            AutoScaleMode = AutoScaleMode.None;
            BackgroundImage = Properties.Resources.tool;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(784, 470);
            Controls.Add(myC1FlexGrid1);
            Controls.Add(top);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            KeyPreview = true;
            MinimizeBox = false;
            Name = "FrmPosQuery";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "销售明细";
            Load += ButQuery_Click;
            KeyDown += FrmPosQuery_KeyDown;
        }
    }
}
