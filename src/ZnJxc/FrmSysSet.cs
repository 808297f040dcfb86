/*
 * Edits keys of dbconfig.ini through one text box per key; the boxes are filled on Load and
 * written back on 确定. The Zb keys are the ones DataPublic.ZbConnectionString reads for the head
 * office connection.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using ZnDatabaseConnection.ZnPub;

namespace ZnJxc.Ajcsj
{
    /// <summary>
    /// 系统设置: the settings of dbconfig.ini, 系统 on tabPage1 and 前台 on tabPage2; 确定 writes them back.
    /// </summary>
    public class FrmSysSet : Form
    {
        public TabPage tabPage1;
        private TabPage tabPage2;
        private TabControl tabControl1;
        private Button ButOk, ButCancel;

        public FrmSysSet()
        {
            InitializeComponent();
        }

        private readonly List<TextBox> _boxes = new List<TextBox>();

        private void FrmSysSet_Load(object sender, EventArgs e)
        {
            foreach (TextBox box in _boxes)
            {
                // Each box is named t plus its key, so dropping the first character gives the key.
                box.Text = DataPublic._znrw.IniReadN("dbconfig.ini", box.Name.Substring(1));
            }
        }

        private void ButOk_Click(object sender, EventArgs e)
        {
            foreach (TextBox box in _boxes)
            {
                DataPublic._znrw.IniWriteN("dbconfig.ini", box.Name.Substring(1), box.Text.Trim());
            }
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private TabPage AddPage(string text, params string[] keys)
        {
            var page = new TabPage(text);
            for (int i = 0; i < keys.Length; i += 2)
            {
                // keys holds key and caption pairs, so i steps by 2 and the rows are 32 pixels
                // apart: i = 0 sits at y 18 and i = 2 at y 50.
                page.Controls.Add(new Label { Text = keys[i + 1], Location = new Point(15, 18 + i * 16), AutoSize = true });
                _boxes.Add(new TextBox { Name = "t" + keys[i], Location = new Point(110, 15 + i * 16), Width = 180, UseSystemPasswordChar = keys[i] == "ZbPwd" });
                page.Controls.Add(_boxes[_boxes.Count - 1]);
            }
            return page;
        }

        private void InitializeComponent()
        {
            tabPage1 = AddPage("系统", "SysName", "系统名称", "Czlx", "操作员称呼");
            tabPage2 = AddPage("前台", "QxPort", "钱箱端口", "ZbServer", "总部服务器", "ZbPort", "总部端口", "ZbDatabase", "总部数据库", "ZbUid", "总部用户", "ZbPwd", "总部密码");
            tabControl1 = new TabControl { Location = new Point(0, 0), Size = new Size(330, 260) };
            tabControl1.TabPages.AddRange(new[] { tabPage1, tabPage2 });
            ButOk = new Button { Name = "ButOk", Text = "确定", Location = new Point(140, 268), Size = new Size(80, 28) };
            ButCancel = new Button { Name = "ButCancel", Text = "取消[ESC]", Location = new Point(235, 268), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
            ButOk.Click += ButOk_Click;
            AcceptButton = ButOk;
            CancelButton = ButCancel;
            ClientSize = new Size(330, 305);
            Controls.AddRange(new Control[] { tabControl1, ButOk, ButCancel });
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            Name = "FrmSysSet";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "系统设置";
            Load += FrmSysSet_Load;
        }
    }
}
