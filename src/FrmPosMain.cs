/*
 * Shows the point-of-sale main menu: ten buttons in two columns, each opening a modal dialog or
 * closing the form, and a status strip showing the operator, a count of members whose birthday is
 * today and a licensing label. Init reads the user code and name from tempconfig.ini on load. It
 * runs again after the shift-login dialog, so later actions such as the password change use the
 * new code. Key presses reach FrmPosMain_KeyDown through KeyPreview and go to the same click
 * handlers the buttons use. An off-screen text box takes focus at start and in most handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZnCommon.MyControl;
using ZnCommon.ZnClass;
using ZnDatabaseConnection.ZnPub;
using JalveNo.Fquery;
using ZnTcProc.MyClass;
using ZnTcProc.MyForm;

namespace JalveNo
{
    public class FrmPosMain : Form
    {
        /// <summary>
        /// User code read from tempconfig.ini by Init; ButPassEdit_Click passes it to
        /// JxcMyCommon.PassEdit, so it must be refreshed whenever the login changes.
        /// </summary>
        private string _strBm;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel Lczy;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel Lsr;
        private ButtonFrame ButXs;
        private TextBox textBox1;
        private ButtonFrame ButQtjb;
        private ButtonFrame ButHygl;
        private ButtonFrame ButUpDown;
        private ButtonFrame ButLogin;
        private ButtonFrame ButPassEdit;
        private ButtonFrame ButPosQuery;
        private ButtonFrame ButTh;
        private ButtonFrame ButExit;
        private ButtonFrame ButSysSet;
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Left null unless the designer adds components, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private IContainer components = null;
        public FrmPosMain()
        {
            InitializeComponent();
        }
        private void FrmPosMain_Load(object sender, EventArgs e)
        {
            // This static property turns off the cross-thread access check for every control in
            // the process, not just this form.
            CheckForIllegalCrossThreadCalls = false;
            Init();
            Text = string.Format("{0} 【{1}】--前台销售", DataPublic._znrw.IniReadN("dbconfig.ini", "SysName"), ZnCfVer.GetJxcVerSoft(DataPublic.GetMess("ShhYhfAlK3VqmHPv5YHX9g=="), "ZnSoftConfig.dll"));
            // COUNT returns exactly one row, so Rows[0] is always present. The filter compares a
            // five-character slice of SR, starting at position 6, with today as MM-dd; on 15 March
            // it counts rows whose slice equals 03-15.
            Lsr.Text = string.Format("今天有[{0}]位过生日的会员　", ZnCommon.ZnClass.MySql.GetDataTable("COUNT(ID) AS NUM", "JC_HYXXB", string.Format("{0}='{1}'", ZnCommon.ZnClass.MySql.SqlSubString("SR", 6, 5), DateTime.Now.ToString("MM-dd"))).Rows[0]["NUM"].ToString());
            ZnCurrentClass._znsa.ZnSoftZc(this, toolStripStatusLabel1);
        }
        private void Init()
        {
            _strBm = DataPublic._znrw.IniReadN("tempconfig.ini", "UserBm");
            // The placeholders are out of argument order: {2} takes Czlx from dbconfig.ini as the
            // caption, and {1} takes the user name after it.
            Lczy.Text = string.Format("　用户编码：{0}　{2}：{1}　", _strBm, DataPublic._znrw.IniReadN("tempconfig.ini", "UserXm"), DataPublic._znrw.IniReadN("dbconfig.ini", "Czlx"));
        }
        private void FrmPosMain_Shown(object sender, EventArgs e)
        {
            textBox1.Focus();
        }
        /// <summary>
        /// Each key is the digit on its button's label. This only fires while a child control has
        /// focus because KeyPreview is set.
        /// Both 0 and Escape close the form.
        /// </summary>
        private void FrmPosMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Top-row and keypad digits share each case. The KeyEventArgs is passed on as plain
            // EventArgs, and no handler reads sender or e.
            switch (e.KeyCode)
            {
                case Keys.D1:
                case Keys.NumPad1:
                    ButXs_Click(sender, e);
                    break;
                case Keys.D2:
                case Keys.NumPad2:
                    ButTh_Click(sender, e);
                    break;
                case Keys.D3:
                case Keys.NumPad3:
                    ButQtjb_Click(sender, e);
                    break;
                case Keys.D4:
                case Keys.NumPad4:
                    ButPosQuery_Click(sender, e);
                    break;
                case Keys.D5:
                case Keys.NumPad5:
                    ButHygl_Click(sender, e);
                    break;
                case Keys.D6:
                case Keys.NumPad6:
                    ButPassEdit_Click(sender, e);
                    break;
                case Keys.D7:
                case Keys.NumPad7:
                    ButUpDown_Click(sender, e);
                    break;
                case Keys.D8:
                case Keys.NumPad8:
                    ButLogin_Click(sender, e);
                    break;
                case Keys.D9:
                case Keys.NumPad9:
                    ButSysSet_Click(sender, e);
                    break;
                case Keys.D0:
                case Keys.NumPad0:
                    ButExit_Click(sender, e);
                    break;
                case Keys.Escape:
                    ButExit_Click(sender, e);
                    break;
            }
        }
        private void ButXs_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            // FrmPosXsEdit is modal; forms shown with ShowDialog are not disposed on close, so
            // each handler disposes its dialog itself.
            var frmPosXsEdit = new Frm.FrmPosXsEdit("K");
            frmPosXsEdit.ShowDialog();
            frmPosXsEdit.Dispose();
        }
        private void ButTh_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            // Same dialog as ButXs_Click, opened with "T" instead of "K", matching the returns
            // label on this button.
            var frmPosXsEdit = new Frm.FrmPosXsEdit("T");
            frmPosXsEdit.ShowDialog();
            frmPosXsEdit.Dispose();
        }
        private void ButQtjb_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            var frmQtjb = new FrmQtjb();
            frmQtjb.ShowDialog();
            frmQtjb.Dispose();
        }
        private void ButPosQuery_Click(object sender, EventArgs e)
        {
            var frm = new FrmPosQuery();
            frm.ShowDialog();
            frm.Dispose();
            // Unlike the other handlers, focus returns to the hidden box after the dialog rather
            // than before it.
            textBox1.Focus();
        }

        private void ButHygl_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            var frmHyglBrow = new ZnJxc.Ihygl.FrmHyglBrow();
            frmHyglBrow.WindowState = FormWindowState.Maximized;
            frmHyglBrow.ShowDialog();
            frmHyglBrow.Dispose();
        }

        private void ButPassEdit_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            JxcMyCommon.PassEdit(_strBm);
        }

        private void ButUpDown_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            var frmUpDown = new FrmUpDown();
            frmUpDown.ShowDialog();
            frmUpDown.Dispose();
        }

        private void ButLogin_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            var frmLogin = new FrmLogin();
            frmLogin.ShowDialog();
            frmLogin.Dispose();
            // Re-reads the user code and operator label after login so _strBm and the status strip
            // reflect whoever is now signed in.
            Init();
        }

        private void ButSysSet_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            var frmSysSet = new ZnJxc.Ajcsj.FrmSysSet();
            // Setting a TabPage's Parent to null removes it from its TabControl, so this dialog
            // opens without its first tab.
            frmSysSet.tabPage1.Parent = null;
            frmSysSet.ShowDialog();
            frmSysSet.Dispose();
        }

        private void ButExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the shared look to one menu button and subscribes its click handler; calling it
        /// twice for the same button would subscribe the handler twice.
        /// </summary>
        private void SetupMenuButton(ButtonFrame button, string name, Point location, int tabIndex, string text, EventHandler click)
        {
            button.BackColor = Color.Transparent;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.FlatAppearance.BorderColor = Color.FromArgb(101, 147, 207);
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            button.Location = location;
            button.Name = name;
            // All buttons are 100x30; rows sit at y 73, 114, 155, 196, 237, a step of 41 (30
            // height plus 11 gap), in columns at x 243 and 366.
            button.Size = new Size(100, 30);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.UseVisualStyleBackColor = false;
            button.Click += click;
        }

        /// <summary>
        /// Builds the fixed layout. Equal minimum and maximum sizes lock the window at 540x380. The
        /// strip sits at y 319 with height 22, ending at the 341-pixel client height. The spring
        /// label pushes the birthday and licence labels right. The text box at (4407, 3330) lies
        /// outside the client area, so it takes focus without being seen.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmPosMain));
            statusStrip1 = new StatusStrip();
            Lczy = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            Lsr = new ToolStripStatusLabel();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            ButXs = new ButtonFrame();
            textBox1 = new TextBox();
            ButQtjb = new ButtonFrame();
            ButHygl = new ButtonFrame();
            ButUpDown = new ButtonFrame();
            ButLogin = new ButtonFrame();
            ButPassEdit = new ButtonFrame();
            ButPosQuery = new ButtonFrame();
            ButTh = new ButtonFrame();
            ButExit = new ButtonFrame();
            ButSysSet = new ButtonFrame();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // statusStrip1
            statusStrip1.BackgroundImage = Properties.Resources.tool;
            statusStrip1.BackgroundImageLayout = ImageLayout.Stretch;
            statusStrip1.GripStyle = ToolStripGripStyle.Visible;
            statusStrip1.Items.AddRange(new ToolStripItem[] { Lczy, toolStripStatusLabel2, Lsr, toolStripStatusLabel1 });
            statusStrip1.Location = new Point(0, 319);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(524, 22);
            statusStrip1.SizingGrip = false;
            statusStrip1.TabIndex = 0;
            statusStrip1.Text = "statusStrip1";
            // Lczy
            Lczy.Name = "Lczy";
            Lczy.Size = new Size(44, 17);
            Lczy.Text = "操作员";
            // toolStripStatusLabel2
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new Size(349, 17);
            toolStripStatusLabel2.Spring = true;
            // Lsr
            Lsr.Name = "Lsr";
            Lsr.Size = new Size(56, 17);
            Lsr.Text = "生日提醒";
            // toolStripStatusLabel1
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Padding = new Padding(8, 0, 8, 0);
            toolStripStatusLabel1.Size = new Size(60, 17);
            toolStripStatusLabel1.Text = "授　权";
            // ButXs
            SetupMenuButton(ButXs, "ButXs", new Point(243, 73), 0, "1.前台销售", ButXs_Click);
            // textBox1
            textBox1.Location = new Point(4407, 3330);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(11, 23);
            textBox1.TabIndex = 2;
            // the other menu buttons
            SetupMenuButton(ButQtjb, "ButQtjb", new Point(243, 114), 2, "3.前台交班", ButQtjb_Click);
            SetupMenuButton(ButHygl, "ButHygl", new Point(243, 155), 4, "5.会员管理", ButHygl_Click);
            SetupMenuButton(ButUpDown, "ButUpDown", new Point(243, 196), 6, "7.上传下载", ButUpDown_Click);
            SetupMenuButton(ButLogin, "ButLogin", new Point(366, 196), 7, "8.换班登录", ButLogin_Click);
            SetupMenuButton(ButPassEdit, "ButPassEdit", new Point(366, 155), 5, "6.修改密码", ButPassEdit_Click);
            SetupMenuButton(ButPosQuery, "ButPosQuery", new Point(366, 114), 3, "4.销售明细", ButPosQuery_Click);
            SetupMenuButton(ButTh, "ButTh", new Point(366, 73), 1, "2.前台退货", ButTh_Click);
            SetupMenuButton(ButExit, "ButExit", new Point(366, 237), 9, "0.退出系统", ButExit_Click);
            SetupMenuButton(ButSysSet, "ButSysSet", new Point(243, 237), 8, "9.系统设置", ButSysSet_Click);
            // FrmPosMain
            AutoScaleMode = AutoScaleMode.None;
            BackgroundImage = Properties.Resources.POSBACK;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(524, 341);
            Controls.Add(ButExit);
            Controls.Add(ButSysSet);
            Controls.Add(ButLogin);
            Controls.Add(ButPassEdit);
            Controls.Add(ButPosQuery);
            Controls.Add(ButTh);
            Controls.Add(ButUpDown);
            Controls.Add(ButHygl);
            Controls.Add(ButQtjb);
            Controls.Add(textBox1);
            Controls.Add(ButXs);
            Controls.Add(statusStrip1);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MaximumSize = new Size(540, 380);
            MinimizeBox = false;
            MinimumSize = new Size(540, 380);
            Name = "FrmPosMain";
            StartPosition = FormStartPosition.CenterScreen;
            Load += FrmPosMain_Load;
            Shown += FrmPosMain_Shown;
            KeyDown += FrmPosMain_KeyDown;
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
