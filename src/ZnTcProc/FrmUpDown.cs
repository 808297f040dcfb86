/*
 * Synchronises the till with the head office. Upload copies each local document whose SCBZ is
 * empty to the head office database and marks it as sent. Download replaces the local product
 * table with the head office's. Both first test the head office connection, built from the Zb keys
 * of dbconfig.ini, and stop with a message if it fails.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;
using SkqExtensions;
using ZnCommon.ZnClass;
using ZnDatabaseConnection;
using ZnDatabaseConnection.ZnPub;

namespace ZnTcProc.MyForm
{
    /// <summary>
    /// 上传下载: uploads the documents not yet uploaded to the head office named in dbconfig.ini, and
    /// downloads the head office's products.
    /// </summary>
    public class FrmUpDown : Form
    {
        /// <summary>
        /// Each entry is a header table and, where there is one, its lines table, joined by DH.
        /// </summary>
        private static readonly string[][] _docs =
        {
            new[] { "XK_ZB", "XK_MX" }, new[] { "XT_ZB", "XT_MX" }, new[] { "JS_POSZB", "JS_POSMX" }, new[] { "JC_HYCZB" }, new[] { "JC_HYJFDX" }
        };
        private readonly RunSqlCommon _runsqlcommon = new RunSqlCommon();
        /// <summary>
        /// This connection string is read when the form is built, while ZbOnline reads it again on
        /// each test.
        /// </summary>
        private readonly RunSqlCommon _zb = new RunSqlCommon(DataPublic.ZbConnectionString);

        public FrmUpDown()
        {
            InitializeComponent();
        }

        /// <summary>Whether the head office can be reached; if not, it says so.</summary>
        private static bool ZbOnline()
        {
            try
            {
                using (var conn = new MySqlConnection(DataPublic.ZbConnectionString))
                {
                    conn.Open();
                }
                return true;
            }
            catch (Exception ex)
            {
                SkqMess.Message("总部数据库连接失败!\n" + ex.Message);
                return false;
            }
        }

        private void ButUp_Click(object sender, EventArgs e)
        {
            if (!ZbOnline())
            {
                return;
            }
            int rows = 0;
            foreach (string[] doc in _docs)
            {
                foreach (DataRow zb in MySql.GetDataTable("*", doc[0], "IFNULL(SCBZ,'')=''").Rows)
                {
                    _zb.RunDataAdd(zb);
                    rows++;
                    if (doc.Length > 1)
                    {
                        // RunSqlCommon returns an unnamed DataTable, and RunDataAdd inserts into
                        // the TableName, so the lines table is named before copying.
                        DataTable mx = _runsqlcommon.GetDataTable("SELECT * FROM " + doc[1] + " WHERE DH=@p0", zb["DH"]);
                        mx.TableName = doc[1];
                        foreach (DataRow r in mx.Rows)
                        {
                            _zb.RunDataAdd(r);
                            rows++;
                        }
                    }
                    // A document is marked only after its header and all its lines were sent. rows
                    // counts both, so one header with three lines adds 4.
                    _runsqlcommon.ExecuteNonQuery("UPDATE " + doc[0] + " SET SCBZ='1' WHERE ID=@p0", zb["ID"]);
                }
            }
            SkqMess.Message(string.Format("上传完成,共上传{0}条记录!", rows));
        }

        private void ButDown_Click(object sender, EventArgs e)
        {
            if (!ZbOnline())
            {
                return;
            }
            DataTable sp = _zb.GetDataTable("SELECT * FROM JC_SPXXB");
            sp.TableName = "JC_SPXXB";
            _runsqlcommon.ExecuteNonQuery("DELETE FROM JC_SPXXB");
            foreach (DataRow r in sp.Rows)
            {
                // IDs are not copied, since RunDataAdd leaves out the ID column.
                _runsqlcommon.RunDataAdd(r);
            }
            SkqMess.Message(string.Format("下载完成,共下载{0}条商品!", sp.Rows.Count));
        }

        private void FrmUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape closes the form whichever button has the focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private Button AddButton(string name, string text, int x, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, Location = new Point(x, 40), Size = new Size(90, 40) };
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            AddButton("ButUp", "上传单据", 30, ButUp_Click);
            AddButton("ButDown", "下载商品", 140, ButDown_Click);
            AddButton("ButExit", "返回[ESC]", 250, (s, e) => Close());
            AutoScaleMode = AutoScaleMode.None;
            BackgroundImage = JalveNo.Properties.Resources.tool;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(370, 120);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            Name = "FrmUpDown";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "上传下载";
            KeyDown += FrmUpDown_KeyDown;
        }
    }
}
