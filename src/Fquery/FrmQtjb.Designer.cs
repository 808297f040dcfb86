namespace JalveNo.Fquery
{
    partial class FrmQtjb
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQtjb));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ButAdd = new System.Windows.Forms.ToolStripButton();
            this.ButPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.myC1FlexGrid1 = new ZnCommon.MyControl.MyC1FlexGrid();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.myC1FlexGrid3 = new ZnCommon.MyControl.MyC1FlexGrid();
            this.myC1FlexGrid2 = new ZnCommon.MyControl.MyC1FlexGrid();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myC1FlexGrid1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myC1FlexGrid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myC1FlexGrid2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = global::JalveNo.Properties.Resources.tool;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButAdd,
            this.ButPrint,
            this.toolStripButton1,
            this.toolStripButton3,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(524, 31);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // ButAdd
            // 
            this.ButAdd.AutoToolTip = false;
            this.ButAdd.Image = global::JalveNo.Properties.Resources.jbok;
            this.ButAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButAdd.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.ButAdd.Name = "ButAdd";
            this.ButAdd.Size = new System.Drawing.Size(73, 21);
            this.ButAdd.Text = "交班[F1]";
            this.ButAdd.Click += new System.EventHandler(this.ButAdd_Click);
            // 
            // ButPrint
            // 
            this.ButPrint.AutoToolTip = false;
            this.ButPrint.Image = global::JalveNo.Properties.Resources.print;
            this.ButPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButPrint.Margin = new System.Windows.Forms.Padding(5);
            this.ButPrint.Name = "ButPrint";
            this.ButPrint.Size = new System.Drawing.Size(73, 21);
            this.ButPrint.Text = "打印[F2]";
            this.ButPrint.Click += new System.EventHandler(this.ButPrint_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoToolTip = false;
            this.toolStripButton1.Image = global::JalveNo.Properties.Resources.a00186;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(85, 21);
            this.toolStripButton1.Text = "开钱箱[F3]";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::JalveNo.Properties.Resources.jb988;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(73, 21);
            this.toolStripButton3.Text = "表列[F4]";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::JalveNo.Properties.Resources.exit;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(82, 21);
            this.toolStripButton2.Text = "返回[ESC]";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // myC1FlexGrid1
            // 
            this.myC1FlexGrid1.AutoClipboard = true;
            this.myC1FlexGrid1.BackColor = System.Drawing.Color.White;
            this.myC1FlexGrid1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.myC1FlexGrid1.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataOnly;
            this.myC1FlexGrid1.ColumnInfo = "10,1,0,0,0,100,Columns:0{Width:40;}\t";
            this.myC1FlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myC1FlexGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.myC1FlexGrid1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.myC1FlexGrid1.ForeColor = System.Drawing.Color.Black;
            this.myC1FlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.myC1FlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.myC1FlexGrid1.Language = C1.Util.Localization.Language.Chinese;
            this.myC1FlexGrid1.Location = new System.Drawing.Point(3, 3);
            this.myC1FlexGrid1.Name = "myC1FlexGrid1";
            this.myC1FlexGrid1.Rows.Count = 10;
            this.myC1FlexGrid1.Rows.DefaultSize = 20;
            this.myC1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.myC1FlexGrid1.Size = new System.Drawing.Size(510, 278);
            this.myC1FlexGrid1.StyleInfo = resources.GetString("myC1FlexGrid1.StyleInfo");
            this.myC1FlexGrid1.TabIndex = 5;
            this.myC1FlexGrid1.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.myC1FlexGrid1_AfterDataRefresh);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.ItemSize = new System.Drawing.Size(120, 18);
            this.tabControl1.Location = new System.Drawing.Point(0, 31);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(524, 310);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.BackgroundImage = global::JalveNo.Properties.Resources.tool;
            this.tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage1.Controls.Add(this.myC1FlexGrid1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(516, 284);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "当天未结算";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackgroundImage = global::JalveNo.Properties.Resources.tool;
            this.tabPage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage2.Controls.Add(this.splitContainer1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(516, 284);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "近7天已结算";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.myC1FlexGrid3);
            this.splitContainer1.Panel2.Controls.Add(this.myC1FlexGrid2);
            this.splitContainer1.Size = new System.Drawing.Size(510, 278);
            this.splitContainer1.SplitterDistance = 162;
            this.splitContainer1.TabIndex = 7;
            // 
            // myC1FlexGrid3
            // 
            this.myC1FlexGrid3.AutoClipboard = true;
            this.myC1FlexGrid3.BackColor = System.Drawing.Color.White;
            this.myC1FlexGrid3.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.myC1FlexGrid3.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataOnly;
            this.myC1FlexGrid3.ColumnInfo = "10,1,0,0,0,100,Columns:0{Width:40;}\t";
            this.myC1FlexGrid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myC1FlexGrid3.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.myC1FlexGrid3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.myC1FlexGrid3.ForeColor = System.Drawing.Color.Black;
            this.myC1FlexGrid3.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.myC1FlexGrid3.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.myC1FlexGrid3.Language = C1.Util.Localization.Language.Chinese;
            this.myC1FlexGrid3.Location = new System.Drawing.Point(0, 0);
            this.myC1FlexGrid3.Name = "myC1FlexGrid3";
            this.myC1FlexGrid3.Rows.Count = 10;
            this.myC1FlexGrid3.Rows.DefaultSize = 20;
            this.myC1FlexGrid3.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.myC1FlexGrid3.Size = new System.Drawing.Size(162, 278);
            this.myC1FlexGrid3.StyleInfo = resources.GetString("myC1FlexGrid3.StyleInfo");
            this.myC1FlexGrid3.TabIndex = 7;
            this.myC1FlexGrid3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.myC1FlexGrid3_MouseClick);
            // 
            // myC1FlexGrid2
            // 
            this.myC1FlexGrid2.AutoClipboard = true;
            this.myC1FlexGrid2.BackColor = System.Drawing.Color.White;
            this.myC1FlexGrid2.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.myC1FlexGrid2.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataOnly;
            this.myC1FlexGrid2.ColumnInfo = "10,1,0,0,0,100,Columns:0{Width:40;}\t";
            this.myC1FlexGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myC1FlexGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.myC1FlexGrid2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.myC1FlexGrid2.ForeColor = System.Drawing.Color.Black;
            this.myC1FlexGrid2.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.myC1FlexGrid2.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.myC1FlexGrid2.Language = C1.Util.Localization.Language.Chinese;
            this.myC1FlexGrid2.Location = new System.Drawing.Point(0, 0);
            this.myC1FlexGrid2.Name = "myC1FlexGrid2";
            this.myC1FlexGrid2.Rows.Count = 10;
            this.myC1FlexGrid2.Rows.DefaultSize = 20;
            this.myC1FlexGrid2.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.myC1FlexGrid2.Size = new System.Drawing.Size(344, 278);
            this.myC1FlexGrid2.StyleInfo = resources.GetString("myC1FlexGrid2.StyleInfo");
            this.myC1FlexGrid2.TabIndex = 6;
            this.myC1FlexGrid2.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.myC1FlexGrid2_AfterDataRefresh);
            // 
            // FrmQtjb
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JalveNo.Properties.Resources.tool;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(524, 341);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(540, 380);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(540, 380);
            this.Name = "FrmQtjb";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "前台交班";
            this.Load += new System.EventHandler(this.FrmQtjb_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmQtjb_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myC1FlexGrid1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myC1FlexGrid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myC1FlexGrid2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton ButAdd;
        private System.Windows.Forms.ToolStripButton ButPrint;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid3;
    }
}
