using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SkqExtensions;
using ZnCommon.ZnClass;
using ZnDatabaseConnection;

namespace ZnCommon.MyControl
{
    public class ButtonFrame : Button
    {
    }

    public class MyTextBox : TextBox
    {
    }

    public class MyPanel : Panel
    {
    }

    public class MyC1FlexGrid : C1FlexGrid
    {
    }

    /// <summary>
    /// Grids bound to tables, with the columns' captions, widths, shown and order kept in SY_COLSET.
    /// </summary>
    public static class MyC1GridClass
    {
        public static void GetC1FlexGrid(C1FlexGrid grid, BindingSource bs, string table)
        {
            if (grid.DataSource != bs)
            {
                grid.DataSource = bs;
            }
            DataTable set = new RunSqlCommon().GetDataTable("SELECT * FROM SY_COLSET WHERE BM=@p0 ORDER BY XH", table);
            for (int c = 1; c < grid.Cols.Count; c++)
            {
                grid.Cols[c].Visible = false;
            }
            int pos = 1;
            foreach (DataRow r in set.Rows)
            {
                Column col = grid.Cols[r["ZD"].ToString()];
                if (col != null)
                {
                    col.Caption = r["MC"].ToString();
                    col.Width = r["KD"].ToInt();
                    col.Visible = Convert.ToBoolean(r["XS"]);
                    col.Move(pos++);
                }
            }
        }

        /// <summary>Adds a totals row over the named columns that the grid has; it is shown only.</summary>
        public static void AddRowHj(C1FlexGrid grid, string[] cols, bool hj)
        {
            if (grid.Cols.Count < 2)
            {
                return;
            }
            int row = grid.Rows.Add().Index;
            foreach (string name in cols.Where(grid.Cols.Contains))
            {
                decimal sum = 0;
                for (int r = 1; r < row; r++)
                {
                    sum += SkqConvert.ToDecimal(grid[r, name]);
                }
                grid[row, name] = sum;
            }
            if (hj)
            {
                grid[row, 0] = "合计";
            }
        }

        /// <summary>The column dialog: caption, width and shown of each column, saved to SY_COLSET.</summary>
        public static DialogResult ButGridColSet(string table, C1FlexGrid grid)
        {
            DataTable dt = MySql.GetDataTable("*", "SY_COLSET", "1=2");
            for (int c = 1; c < grid.Cols.Count; c++)
            {
                Column col = grid.Cols[c];
                dt.Rows.Add(null, table, col.Name, col.Caption, col.Width, col.Visible, c);
            }
            using (var frm = new FrmInput("表列设置", new string[0]))
            {
                var view = new DataGridView { Name = "gridCols", DataSource = dt, Dock = DockStyle.Top, Height = 300, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
                frm.Controls.Add(view);
                frm.ClientSize = new Size(420, 340);
                frm.Load += (s, e) =>
                {
                    foreach (string hidden in new[] { "ID", "BM", "XH" })
                    {
                        view.Columns[hidden].Visible = false;
                    }
                    view.Columns["ZD"].ReadOnly = true;
                    view.Columns["ZD"].HeaderText = "字段";
                    view.Columns["MC"].HeaderText = "标题";
                    view.Columns["KD"].HeaderText = "宽度";
                    view.Columns["XS"].HeaderText = "显示";
                };
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return DialogResult.Cancel;
                }
            }
            var run = new RunSqlCommon();
            run.ExecuteNonQuery("DELETE FROM SY_COLSET WHERE BM=@p0", table);
            foreach (DataRow r in dt.Rows)
            {
                run.RunDataAdd(r);
            }
            return DialogResult.OK;
        }
    }

    /// <summary>
    /// A small dialog with one box for each label, 确定 and 取消[ESC]; the boxes are named t0, t1, ...
    /// </summary>
    public class FrmInput : Form
    {
        protected readonly TextBox[] Boxes;

        public FrmInput(string title, string[] labels, params string[] values)
        {
            Text = title;
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            Boxes = new TextBox[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + i * 32), AutoSize = true });
                Boxes[i] = new TextBox { Name = "t" + i, Location = new Point(110, 12 + i * 32), Width = 180, Text = i < values.Length ? values[i] : "", UseSystemPasswordChar = labels[i].Contains("密码") };
                Controls.Add(Boxes[i]);
            }
            var ok = new Button { Name = "ButOk", Text = "确定", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            ok.Click += (s, e) => { if (Accept()) DialogResult = DialogResult.OK; };
            var cancel = new Button { Name = "ButCancel", Text = "取消[ESC]", Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            ClientSize = new Size(310, 60 + labels.Length * 32);
            ok.Location = new Point(ClientSize.Width - 180, ClientSize.Height - 35);
            cancel.Location = new Point(ClientSize.Width - 90, ClientSize.Height - 35);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Checks the values when 确定 is pressed: the dialog closes with OK only when this is true.</summary>
        protected virtual bool Accept()
        {
            return true;
        }

        /// <summary>Asks for the values; null when cancelled.</summary>
        public static string[] Ask(string title, string[] labels, params string[] values)
        {
            using (var frm = new FrmInput(title, labels, values))
            {
                return frm.ShowDialog() == DialogResult.OK ? frm.Boxes.Select(b => b.Text.Trim()).ToArray() : null;
            }
        }
    }
}
