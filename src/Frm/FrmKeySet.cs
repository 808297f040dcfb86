using System;
using System.Windows.Forms;
using QuaromexExtensions;
using ZnCommon.MyControl;

namespace JalveNo.Frm
{
    /// <summary>
    /// 快捷键处理
    /// </summary>
    public partial class FrmKeySet : Form
    {
        public FrmKeySet()
        {
            InitializeComponent();

        }

        private readonly ZnDatabaseConnection.RunSqlCommon _runsqlcommon = new ZnDatabaseConnection.RunSqlCommon();
        public string[] RunKey { get; set; }

        private void FrmKeySet_Load(object sender, EventArgs e)
        {
            TextValue();
        }

        /// <summary>
        /// 文本值
        /// </summary>
        private void TextValue()
        {
            foreach (Control c in myPanel1.Controls)
            {
                var c2 = c as MyTextBox;
                if (c2 != null)
                {
                    // Each entry is "name,key text,key value". Every entry that does not match
                    // resets the box to "无", so a box ends with a value only if a matching entry
                    // breaks the loop. RunKey must be set before Load.
                    foreach (string t in RunKey)
                    {
                        string[] t2 = t.Split(',');
                        // Substring(1) drops the leading "t" of the box name, so box "t结帐" matches
                        // entry "结帐". The length check skips the empty last entry left by the
                        // tab-terminated save.
                        if (t2.Length >= 3 && c2.Name.Substring(1) == t2[0]) //如果名称相等
                        {
                            c2.Text = t2[1];
                            c2.Tag = t2[2];
                            break;
                        }
                        c2.Text = "无";
                        c2.Tag = 0;
                    }
                }
            }
        }

        private void FrmKeySet_Shown(object sender, EventArgs e)
        {
            t仓库.Focus();
        }

        private void myTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            var t = (MyTextBox)sender;
            // Space and the modifier keys mean "no key" and clear the box.
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.CapsLock || e.KeyCode == Keys.Menu
                || e.KeyCode == Keys.LMenu || e.KeyCode == Keys.RMenu || e.KeyCode == Keys.ShiftKey
                || e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Apps || e.KeyCode == Keys.LWin || e.KeyCode == Keys.RWin)
            {
                e.Handled = true;
                t.Text = "无";
                t.Tag = 0;
            }
            else if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Tab && e.KeyCode != Keys.F11 && e.KeyCode != Keys.Escape)
            {
                e.Handled = true;
                t.Text = e.KeyCode.ToStr();
                t.Tag = e.KeyValue;
            }

            // A key may serve only one function, so any other box showing the same key text is
            // cleared.
            if (t.Text != "无")//如果不是“无”
            {
                foreach (Control c in myPanel1.Controls)
                {
                    var c2 = c as MyTextBox;
                    if (c2 != null)
                    {
                        if (c2.Name != t.Name && c2.Text.Trim() == t.Text.Trim())
                        {
                            c2.Text = "无";
                            c2.Tag = 0;
                        }
                    }
                }
            }

        }

        private void myTextBox1_TextChanged(object sender, EventArgs e)
        {
            var t = (MyTextBox)sender;
            t.ForeColor = t.Text == "无" ? System.Drawing.Color.Red : System.Drawing.Color.Black;
        }

        private void ButOk_Click(object sender, EventArgs e)
        {
            string re = "";
            foreach (Control c in myPanel1.Controls)
            {
                var c2 = c as MyTextBox;
                if (c2 != null)
                {
                    re += string.Format("{0},{1},{2}\t", c2.Name.Substring(1), c2.Text.Trim(), c2.Tag);
                }
            }
            // Single quotes are doubled so the text stays inside the SQL literal.
            _runsqlcommon.ExecuteNonQuery(string.Format("UPDATE SY_SET SET LR='{0}' WHERE BM='A007'", re.Replace("'", "''")));
            // The caller gets the new map in the same format that TextValue reads.
            RunKey = re.Split('\t');
            QuaromexMess.Message("数据更新成功!", 1, null);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButCanel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
