/*
 * Lets the user bind one key to each action text box on the panel. On load each box takes its key
 * name and key value from the matching RunKey entry, so RunKey must be set before the form loads.
 * A key press rebinds the box and clears any other box that already holds that key. OK writes
 * every box back as one tab-separated string, both to the database and to RunKey.
 */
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
        /// <summary>
        /// Each entry is "name,keyText,keyValue", where name is the box name without its first
        /// character.
        /// </summary>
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
                var box = c as MyTextBox;
                if (box != null)
                {
                    // Every entry that does not match resets the box to 无 and 0, and a match stops
                    // the loop. With no matching entry the box ends as 无.
                    foreach (string entry in RunKey)
                    {
                        string[] parts = entry.Split(',');
                        // Substring(1) drops the leading "t", so box t结帐 matches an entry named
                        // 结帐. Entries with fewer than three fields never match.
                        if (parts.Length >= 3 && box.Name.Substring(1) == parts[0]) //如果名称相等
                        {
                            box.Text = parts[1];
                            box.Tag = parts[2];
                            break;
                        }
                        box.Text = "无";
                        box.Tag = 0;
                    }
                }
            }
        }

        private void FrmKeySet_Shown(object sender, EventArgs e)
        {
            t仓库.Focus();
        }

        private void KeyBox_KeyDown(object sender, KeyEventArgs e)
        {
            var t = (MyTextBox)sender;
            // Space, Caps Lock, modifier, menu and Windows keys clear the binding instead of being
            // assigned.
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

            // Keeps each key on one action only. For example, pressing F2 here while another box
            // shows F2 resets that box to 无.
            if (t.Text != "无")//如果不是“无”
            {
                foreach (Control c in myPanel1.Controls)
                {
                    var other = c as MyTextBox;
                    if (other != null)
                    {
                        if (other.Name != t.Name && other.Text.Trim() == t.Text.Trim())
                        {
                            other.Text = "无";
                            other.Tag = 0;
                        }
                    }
                }
            }

        }

        private void KeyBox_TextChanged(object sender, EventArgs e)
        {
            var t = (MyTextBox)sender;
            t.ForeColor = t.Text == "无" ? System.Drawing.Color.Red : System.Drawing.Color.Black;
        }

        private void ButOk_Click(object sender, EventArgs e)
        {
            string keyMap = "";
            foreach (Control c in myPanel1.Controls)
            {
                var box = c as MyTextBox;
                if (box != null)
                {
                    // Builds entries such as "结帐,F1,112" followed by a tab, so the split below
                    // yields a trailing empty entry.
                    keyMap += string.Format("{0},{1},{2}\t", box.Name.Substring(1), box.Text.Trim(), box.Tag);
                }
            }
            // Single quotes are doubled so the map stays inside the SQL string literal.
            _runsqlcommon.ExecuteNonQuery(string.Format("UPDATE SY_SET SET LR='{0}' WHERE BM='A007'", keyMap.Replace("'", "''")));
            RunKey = keyMap.Split('\t');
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
