namespace JalveNo.Frm
{
    partial class FrmKeySet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ButOk = new System.Windows.Forms.Button();
            this.ButCanel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.t结帐 = new ZnCommon.MyControl.MyTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t修改 = new ZnCommon.MyControl.MyTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t全清 = new ZnCommon.MyControl.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t删行 = new ZnCommon.MyControl.MyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.t会员 = new ZnCommon.MyControl.MyTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.t帮助 = new ZnCommon.MyControl.MyTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.t挂单 = new ZnCommon.MyControl.MyTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.t表列 = new ZnCommon.MyControl.MyTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.t解挂 = new ZnCommon.MyControl.MyTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.t锁机 = new ZnCommon.MyControl.MyTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.t钱箱 = new ZnCommon.MyControl.MyTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.t字号 = new ZnCommon.MyControl.MyTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.myPanel1 = new ZnCommon.MyControl.MyPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.t仓库 = new ZnCommon.MyControl.MyTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.t导购 = new ZnCommon.MyControl.MyTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.t商品 = new ZnCommon.MyControl.MyTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.t数量 = new ZnCommon.MyControl.MyTextBox();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButOk
            // 
            this.ButOk.Image = global::JalveNo.Properties.Resources.jbok;
            this.ButOk.Location = new System.Drawing.Point(59, 277);
            this.ButOk.Name = "ButOk";
            this.ButOk.Size = new System.Drawing.Size(86, 28);
            this.ButOk.TabIndex = 16;
            this.ButOk.Text = "确定";
            this.ButOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButOk.UseVisualStyleBackColor = true;
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // ButCanel
            // 
            this.ButCanel.Image = global::JalveNo.Properties.Resources.exit;
            this.ButCanel.Location = new System.Drawing.Point(179, 277);
            this.ButCanel.Name = "ButCanel";
            this.ButCanel.Size = new System.Drawing.Size(86, 28);
            this.ButCanel.TabIndex = 17;
            this.ButCanel.Text = "取消[ESC]";
            this.ButCanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButCanel.UseVisualStyleBackColor = true;
            this.ButCanel.Click += new System.EventHandler(this.ButCanel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(25, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "结帐";
            // 
            // t结帐
            // 
            this.t结帐.BackColor = System.Drawing.Color.White;
            this.t结帐.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t结帐.Location = new System.Drawing.Point(60, 106);
            this.t结帐.Name = "t结帐";
            this.t结帐.ReadOnly = true;
            this.t结帐.Size = new System.Drawing.Size(86, 23);
            this.t结帐.TabIndex = 4;
            this.t结帐.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t结帐.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t结帐.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(26, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(261, 27);
            this.label2.TabIndex = 4;
            this.label2.Text = "直接按键设置，F11为键盘，空格键为无";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t修改
            // 
            this.t修改.BackColor = System.Drawing.Color.White;
            this.t修改.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t修改.Location = new System.Drawing.Point(202, 106);
            this.t修改.Name = "t修改";
            this.t修改.ReadOnly = true;
            this.t修改.Size = new System.Drawing.Size(86, 23);
            this.t修改.TabIndex = 5;
            this.t修改.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t修改.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t修改.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(165, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "修改";
            // 
            // t全清
            // 
            this.t全清.BackColor = System.Drawing.Color.White;
            this.t全清.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t全清.Location = new System.Drawing.Point(202, 133);
            this.t全清.Name = "t全清";
            this.t全清.ReadOnly = true;
            this.t全清.Size = new System.Drawing.Size(86, 23);
            this.t全清.TabIndex = 7;
            this.t全清.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t全清.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t全清.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(165, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "全清";
            // 
            // t删行
            // 
            this.t删行.BackColor = System.Drawing.Color.White;
            this.t删行.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t删行.Location = new System.Drawing.Point(60, 133);
            this.t删行.Name = "t删行";
            this.t删行.ReadOnly = true;
            this.t删行.Size = new System.Drawing.Size(86, 23);
            this.t删行.TabIndex = 6;
            this.t删行.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t删行.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t删行.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(25, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "删行";
            // 
            // t会员
            // 
            this.t会员.BackColor = System.Drawing.Color.White;
            this.t会员.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t会员.Location = new System.Drawing.Point(60, 160);
            this.t会员.Name = "t会员";
            this.t会员.ReadOnly = true;
            this.t会员.Size = new System.Drawing.Size(86, 23);
            this.t会员.TabIndex = 8;
            this.t会员.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t会员.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t会员.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(25, 164);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 17);
            this.label7.TabIndex = 11;
            this.label7.Text = "会员";
            // 
            // t帮助
            // 
            this.t帮助.BackColor = System.Drawing.Color.White;
            this.t帮助.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t帮助.Location = new System.Drawing.Point(202, 241);
            this.t帮助.Name = "t帮助";
            this.t帮助.ReadOnly = true;
            this.t帮助.Size = new System.Drawing.Size(86, 23);
            this.t帮助.TabIndex = 15;
            this.t帮助.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t帮助.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t帮助.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(165, 245);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 17);
            this.label8.TabIndex = 15;
            this.label8.Text = "帮助";
            // 
            // t挂单
            // 
            this.t挂单.BackColor = System.Drawing.Color.White;
            this.t挂单.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t挂单.Location = new System.Drawing.Point(60, 187);
            this.t挂单.Name = "t挂单";
            this.t挂单.ReadOnly = true;
            this.t挂单.Size = new System.Drawing.Size(86, 23);
            this.t挂单.TabIndex = 10;
            this.t挂单.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t挂单.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t挂单.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(25, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 17);
            this.label6.TabIndex = 19;
            this.label6.Text = "挂单";
            // 
            // t表列
            // 
            this.t表列.BackColor = System.Drawing.Color.White;
            this.t表列.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t表列.Location = new System.Drawing.Point(202, 160);
            this.t表列.Name = "t表列";
            this.t表列.ReadOnly = true;
            this.t表列.Size = new System.Drawing.Size(86, 23);
            this.t表列.TabIndex = 9;
            this.t表列.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t表列.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t表列.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(165, 164);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 17);
            this.label9.TabIndex = 17;
            this.label9.Text = "表列";
            // 
            // t解挂
            // 
            this.t解挂.BackColor = System.Drawing.Color.White;
            this.t解挂.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t解挂.Location = new System.Drawing.Point(202, 187);
            this.t解挂.Name = "t解挂";
            this.t解挂.ReadOnly = true;
            this.t解挂.Size = new System.Drawing.Size(86, 23);
            this.t解挂.TabIndex = 11;
            this.t解挂.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t解挂.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t解挂.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(165, 191);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 17);
            this.label10.TabIndex = 21;
            this.label10.Text = "解挂";
            // 
            // t锁机
            // 
            this.t锁机.BackColor = System.Drawing.Color.White;
            this.t锁机.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t锁机.Location = new System.Drawing.Point(202, 214);
            this.t锁机.Name = "t锁机";
            this.t锁机.ReadOnly = true;
            this.t锁机.Size = new System.Drawing.Size(86, 23);
            this.t锁机.TabIndex = 13;
            this.t锁机.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t锁机.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t锁机.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(165, 218);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 17);
            this.label11.TabIndex = 25;
            this.label11.Text = "锁机";
            // 
            // t钱箱
            // 
            this.t钱箱.BackColor = System.Drawing.Color.White;
            this.t钱箱.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t钱箱.Location = new System.Drawing.Point(60, 214);
            this.t钱箱.Name = "t钱箱";
            this.t钱箱.ReadOnly = true;
            this.t钱箱.Size = new System.Drawing.Size(86, 23);
            this.t钱箱.TabIndex = 12;
            this.t钱箱.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t钱箱.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t钱箱.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(25, 218);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 17);
            this.label12.TabIndex = 23;
            this.label12.Text = "钱箱";
            // 
            // t字号
            // 
            this.t字号.BackColor = System.Drawing.Color.White;
            this.t字号.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t字号.Location = new System.Drawing.Point(60, 241);
            this.t字号.Name = "t字号";
            this.t字号.ReadOnly = true;
            this.t字号.Size = new System.Drawing.Size(86, 23);
            this.t字号.TabIndex = 14;
            this.t字号.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t字号.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t字号.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(25, 245);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 17);
            this.label13.TabIndex = 29;
            this.label13.Text = "字号";
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = System.Drawing.Color.Transparent;
            this.myPanel1.Controls.Add(this.label16);
            this.myPanel1.Controls.Add(this.t仓库);
            this.myPanel1.Controls.Add(this.label17);
            this.myPanel1.Controls.Add(this.t导购);
            this.myPanel1.Controls.Add(this.label14);
            this.myPanel1.Controls.Add(this.t商品);
            this.myPanel1.Controls.Add(this.label15);
            this.myPanel1.Controls.Add(this.t数量);
            this.myPanel1.Controls.Add(this.label2);
            this.myPanel1.Controls.Add(this.t字号);
            this.myPanel1.Controls.Add(this.ButOk);
            this.myPanel1.Controls.Add(this.label13);
            this.myPanel1.Controls.Add(this.ButCanel);
            this.myPanel1.Controls.Add(this.t锁机);
            this.myPanel1.Controls.Add(this.label1);
            this.myPanel1.Controls.Add(this.label11);
            this.myPanel1.Controls.Add(this.t结帐);
            this.myPanel1.Controls.Add(this.t钱箱);
            this.myPanel1.Controls.Add(this.label3);
            this.myPanel1.Controls.Add(this.label12);
            this.myPanel1.Controls.Add(this.t修改);
            this.myPanel1.Controls.Add(this.t解挂);
            this.myPanel1.Controls.Add(this.label5);
            this.myPanel1.Controls.Add(this.label10);
            this.myPanel1.Controls.Add(this.t删行);
            this.myPanel1.Controls.Add(this.t挂单);
            this.myPanel1.Controls.Add(this.label4);
            this.myPanel1.Controls.Add(this.label6);
            this.myPanel1.Controls.Add(this.t全清);
            this.myPanel1.Controls.Add(this.t表列);
            this.myPanel1.Controls.Add(this.label7);
            this.myPanel1.Controls.Add(this.label9);
            this.myPanel1.Controls.Add(this.t会员);
            this.myPanel1.Controls.Add(this.t帮助);
            this.myPanel1.Controls.Add(this.label8);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(315, 319);
            this.myPanel1.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(25, 56);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 17);
            this.label16.TabIndex = 36;
            this.label16.Text = "仓库";
            // 
            // t仓库
            // 
            this.t仓库.BackColor = System.Drawing.Color.White;
            this.t仓库.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t仓库.Location = new System.Drawing.Point(60, 52);
            this.t仓库.Name = "t仓库";
            this.t仓库.ReadOnly = true;
            this.t仓库.Size = new System.Drawing.Size(86, 23);
            this.t仓库.TabIndex = 0;
            this.t仓库.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t仓库.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t仓库.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(165, 56);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 17);
            this.label17.TabIndex = 37;
            this.label17.Text = "导购";
            // 
            // t导购
            // 
            this.t导购.BackColor = System.Drawing.Color.White;
            this.t导购.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t导购.Location = new System.Drawing.Point(202, 52);
            this.t导购.Name = "t导购";
            this.t导购.ReadOnly = true;
            this.t导购.Size = new System.Drawing.Size(86, 23);
            this.t导购.TabIndex = 1;
            this.t导购.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t导购.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t导购.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(25, 83);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 17);
            this.label14.TabIndex = 32;
            this.label14.Text = "商品";
            // 
            // t商品
            // 
            this.t商品.BackColor = System.Drawing.Color.White;
            this.t商品.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t商品.Location = new System.Drawing.Point(60, 79);
            this.t商品.Name = "t商品";
            this.t商品.ReadOnly = true;
            this.t商品.Size = new System.Drawing.Size(86, 23);
            this.t商品.TabIndex = 2;
            this.t商品.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t商品.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t商品.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(165, 83);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 17);
            this.label15.TabIndex = 33;
            this.label15.Text = "数量";
            // 
            // t数量
            // 
            this.t数量.BackColor = System.Drawing.Color.White;
            this.t数量.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t数量.Location = new System.Drawing.Point(202, 79);
            this.t数量.Name = "t数量";
            this.t数量.ReadOnly = true;
            this.t数量.Size = new System.Drawing.Size(86, 23);
            this.t数量.TabIndex = 3;
            this.t数量.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t数量.TextChanged += new System.EventHandler(this.KeyBox_TextChanged);
            this.t数量.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyBox_KeyDown);
            // 
            // FrmKeySet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::JalveNo.Properties.Resources.tool;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(315, 319);
            this.Controls.Add(this.myPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(331, 358);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(331, 358);
            this.Name = "FrmKeySet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.CancelButton = this.ButCanel;
            this.Text = "快捷键设置";
            this.Load += new System.EventHandler(this.FrmKeySet_Load);
            this.Shown += new System.EventHandler(this.FrmKeySet_Shown);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button ButOk;
        private System.Windows.Forms.Button ButCanel;
        private System.Windows.Forms.Label label1;
        private ZnCommon.MyControl.MyTextBox t结帐;
        private System.Windows.Forms.Label label2;
        private ZnCommon.MyControl.MyTextBox t修改;
        private System.Windows.Forms.Label label3;
        private ZnCommon.MyControl.MyTextBox t全清;
        private System.Windows.Forms.Label label4;
        private ZnCommon.MyControl.MyTextBox t删行;
        private System.Windows.Forms.Label label5;
        private ZnCommon.MyControl.MyTextBox t会员;
        private System.Windows.Forms.Label label7;
        private ZnCommon.MyControl.MyTextBox t帮助;
        private System.Windows.Forms.Label label8;
        private ZnCommon.MyControl.MyTextBox t挂单;
        private System.Windows.Forms.Label label6;
        private ZnCommon.MyControl.MyTextBox t表列;
        private System.Windows.Forms.Label label9;
        private ZnCommon.MyControl.MyTextBox t解挂;
        private System.Windows.Forms.Label label10;
        private ZnCommon.MyControl.MyTextBox t锁机;
        private System.Windows.Forms.Label label11;
        private ZnCommon.MyControl.MyTextBox t钱箱;
        private System.Windows.Forms.Label label12;
        private ZnCommon.MyControl.MyTextBox t字号;
        private System.Windows.Forms.Label label13;
        private ZnCommon.MyControl.MyPanel myPanel1;
        private System.Windows.Forms.Label label14;
        private ZnCommon.MyControl.MyTextBox t商品;
        private System.Windows.Forms.Label label15;
        private ZnCommon.MyControl.MyTextBox t数量;
        private System.Windows.Forms.Label label16;
        private ZnCommon.MyControl.MyTextBox t仓库;
        private System.Windows.Forms.Label label17;
        private ZnCommon.MyControl.MyTextBox t导购;
    }
}
