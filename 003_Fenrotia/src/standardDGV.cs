/*
 * Extends DataGridView with alternating row colours, a drawn one-pixel border, vertical merging of
 * equal adjacent cells in chosen columns, and two-level column headers spanning several columns.
 * Row colours and the border are applied by event handlers that the colour property setters
 * subscribe. Merging and spanned headers are drawn in OnCellPainting, which hands data cells to
 * DrawCell and PaintingFont and draws the header cells listed in SpanRows itself; AddSpanHeader,
 * ClearSpanInfo and ReDrawHead maintain that table. The remaining overrides adjust clicking,
 * selection, scrolling, sorting and link text so that page code sees the same CellClick behaviour
 * on Mono as on .NET.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Fenrotia
{
    public class standardDGV : DataGridView
    {
        #region 构造函数
        public standardDGV()
        {
            // The defaults are written to the fields, not through the properties, so the
            // RowPrePaint and Paint handlers are not subscribed until a colour property is set.
            this.bordercolor = new Color?(Color.FromArgb(242, 242, 242));
            this.singlerowcolor = new Color?(Color.FromArgb(250, 250, 250));
            this.doublerowcolor = new Color?(Color.White);
            this.InitializeComponent();
            // UserPaint together with OptimizedDoubleBuffer and AllPaintingInWmPaint makes the
            // control paint itself into a back buffer; ResizeRedraw repaints the whole control on
            // resize.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
        }
        #endregion

 

        #region 相隔行行背景色
        //相隔行行背景色
        private bool flag = false;
        /// <summary>
        /// Colour for rows with an even RowIndex (0, 2, 4…), which are the first, third and fifth
        /// rows on screen; doublerowcolor covers odd indexes.
        /// </summary>
        private Color? singlerowcolor = null;
        private Color? doublerowcolor = null;
        private Color? bordercolor = null;

        [Description("单数行颜色")]
        [Category("自定义属性")]
        public Color? SingleRowColor
        {
            get
            {
                return this.singlerowcolor;
            }
            set
            {
                this.singlerowcolor = value;
                // flag is shared with DoubleRowColor, so StandardDgv_RowPrePaint is subscribed
                // once, whichever setter runs first; setting null later leaves it attached, and
                // the handler then skips that parity.
                if (this.singlerowcolor.HasValue && !flag)
                {
                    this.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.StandardDgv_RowPrePaint);
                    flag = true;
                }
            }
        }
        [Category("自定义属性")]
        [Description("偶数行颜色")]
        public Color? DoubleRowColor
        {
            get
            {
                return this.doublerowcolor;
            }
            set
            {
                this.doublerowcolor = value;
                if (this.doublerowcolor.HasValue && !flag)
                {
                    this.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.StandardDgv_RowPrePaint);
                    flag = true;
                }
            }
        }
        [Description("边框线颜色")]
        [Category("自定义属性")]
        public Color? BorderColor
        {
            get
            {
                return this.bordercolor;
            }
            set
            {
                this.bordercolor = value;
                if (this.bordercolor.HasValue)
                {
                    this.Paint += new PaintEventHandler(this.StandardDgv_Paint);
                }
            }
        }
        private void StandardDgv_Paint(object sender, PaintEventArgs e)
        {
            // With no border colour the standard single border is restored; otherwise the built-in
            // border is removed and replaced by a drawn rectangle.
            if (!this.BorderColor.HasValue)
            {
                this.BorderStyle = BorderStyle.FixedSingle;
                return;
            }
            this.BorderStyle = BorderStyle.None;
            Pen pen = new Pen(this.BorderColor.Value);
            // Width - 1 and Height - 1 keep the right and bottom edges inside the control, since
            // DrawRectangle covers one pixel more than its size; a 200×100 grid gets a frame from
            // (0,0) to (199,99).
            e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, base.Width - 1, base.Height - 1));
        }

        private void StandardDgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Skips indexes beyond the last row.
            if (e.RowIndex > base.Rows.Count - 1)
            {
                return;
            }
            DataGridViewRow dataGridViewRow = base.Rows[e.RowIndex];
            // RowIndex 0 takes SingleRowColor, RowIndex 1 DoubleRowColor, and so on; the colour is
            // written into the row's DefaultCellStyle before the row paints, so it stays on the
            // row.
            if (e.RowIndex % 2 == 0)
            {
                if (this.SingleRowColor.HasValue)
                {
                    dataGridViewRow.DefaultCellStyle.BackColor = this.SingleRowColor.Value;
                    return;
                }
            }
            else if (this.DoubleRowColor.HasValue)
            {
                dataGridViewRow.DefaultCellStyle.BackColor = this.DoubleRowColor.Value;
            }
        }
        #endregion

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #region 单元格合并

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Data cells go to DrawCell; of the header cells, only those in row -1 whose
                // column is in SpanRows are drawn here, and every other cell paints normally.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    this.DrawCell(e);
                }
                else
                {
                    if (e.RowIndex == -1)
                    {
                        //判断是否是二维表头栏位
                        if (SpanRows.ContainsKey(e.ColumnIndex))
                        {
                            Graphics g = e.Graphics;
                            //先画背景
                            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);

                            int l = e.CellBounds.Left;
                            // With a header from Top 0 to Bottom 40, t is 2, the dividing line is
                            // at (2 + 40) / 2 = 21 and each half is (40 - 2) / 2 = 19 high.
                            int t = e.CellBounds.Top + 2;
                            int r = e.CellBounds.Right;
                            int w = e.CellBounds.Bottom;
                            // Positions 1 and 3 pull the left or right edge in by 2 pixels so the
                            // outer edges of a group keep the header border; middle columns run
                            // edge to edge.
                            switch (SpanRows[e.ColumnIndex].Position)
                            {
                                case 1:     //起始列
                                    l += 2;
                                    break;
                                case 2:     //中间列
                                    break;
                                case 3:     //最后列
                                    r -= 2;
                                    break;
                            }

                            #region 绘制 始
                            g.FillRectangle(new SolidBrush(this._mergecolumnheaderbackcolor), l, t, r - l, (w - t) / 2);
                            g.DrawLine(new Pen(GridColor), l, (t + w) / 2, r, (t + w) / 2);
                            #endregion

                            #region 绘制 本列
                            StringFormat strFormat = new StringFormat();
                            strFormat.Alignment = StringAlignment.Center;
                            strFormat.LineAlignment = StringAlignment.Center;
                            g.DrawString("" + e.Value, e.CellStyle.Font, Brushes.Black, new Rectangle(l, (t + w) / 2, r - l, (w - t) / 2), strFormat);
                            #endregion

                            #region 绘制 合并
                            // The group text rectangle runs from the group's first column to its
                            // last. A column scrolled out of view gives an empty display
                            // rectangle, so the value goes negative and falls back to the row
                            // header width on the left or the control width on the right.
                            l = GetColumnDisplayRectangle(SpanRows[e.ColumnIndex].Left, true).Left - 2;
                            if (l < 0) l = GetCellDisplayRectangle(-1, -1, true).Width;

                            r = GetColumnDisplayRectangle(SpanRows[e.ColumnIndex].Right, true).Right - 2;
                            if (r < 0) r = this.Width;

                            // Each header cell of the group draws the same text over the whole
                            // span, so the pieces drawn by neighbouring cells coincide.
                            g.DrawString(SpanRows[e.ColumnIndex].Text, e.CellStyle.Font, Brushes.Black, new Rectangle(l, t, r - l, (w - t) / 2), strFormat);
                            #endregion

                            // Handled stops the default header painting from drawing over this.
                            e.Handled = true;
                        }
                    }
                }

                // Called in every case, so CellPainting subscribers still run after the custom
                // drawing.
                base.OnCellPainting(e);
            }
            catch { }
        }

        /// <summary>
        /// 单元格单击；单击列标题时也引发（RowIndex 为 -1），页面的全选写在这里
        /// </summary>
        public new event DataGridViewCellEventHandler CellClick;

        //本次单击列标题时基类已引发过 CellClick（.NET 引发，Mono 不引发）
        private bool headerCellClickRaised = false;

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            //Mono 在选中单击的行之前引发 CellClick（单击的单元格已是当前单元格），页面读 SelectedRows[0]：先选中单击的行。
            //不设 CurrentCell：Mono 设它时会把网格横向滚到单击的列，右边的链接列把左边的列（全部选择）滚出视野，又不显示横向滚动条
            if (e.RowIndex >= 0 && !this.Rows[e.RowIndex].Selected)
            {
                this.ClearSelection();
                this.Rows[e.RowIndex].Selected = true;
            }
            // Records whether this click was on a column header; OnColumnHeaderMouseClick relies
            // on running after OnCellClick for the same click, and it resets the flag.
            headerCellClickRaised = e.RowIndex == -1;
            base.OnCellClick(e);
            // base.OnCellClick raises the base event first, then the page's handlers on the hiding
            // CellClick; a handler subscribed through a DataGridView-typed reference gets only the
            // base event.
            CellClick?.Invoke(this, e);
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            //单击另一行时 Mono 随数据绑定的位置变化把网格横向滚到单击的列，左边的列（全部选择）滚出视野，又不显示横向滚动条：滚回原处
            int offset = this.HorizontalScrollingOffset;
            // The offset is read before the base call so it can be compared afterwards; only
            // mouse-driven changes are undone, so keyboard navigation may still scroll.
            bool result = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            if (throughMouseClick && this.HorizontalScrollingOffset != offset)
            {
                this.HorizontalScrollBar.Value = offset;
                this.OnResize(EventArgs.Empty);
            }
            return result;
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            //页面当复选框用的图片列不排序（Mono 排序时比较空的图片单元格抛出异常）
            if (this.Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                // SortMode changes before base.OnColumnHeaderMouseClick runs, so it already
                // applies to this click.
                this.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            //Mono 单击列标题不引发 CellClick，这里引发，页面的全选才会执行；.NET 已引发过的不再引发，否则全选执行两次又撤销了
            if (!headerCellClickRaised)
            {
                // Header raises use row index -1, the same value OnCellClick sees for a header
                // click on .NET.
                CellClick?.Invoke(this, new DataGridViewCellEventArgs(e.ColumnIndex, -1));
            }
            // Cleared every time so that a later header click is not mistaken for one already
            // raised.
            headerCellClickRaised = false;
            base.OnColumnHeaderMouseClick(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            //链接列显示列的文字（UseColumnTextForLinkValue 在 Mono 下不生效）
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Value == null && this.Columns[e.ColumnIndex] is DataGridViewLinkColumn)
            {
                // Only null values are replaced, so a link cell with its own value keeps it;
                // FormattingApplied tells the grid the value needs no further formatting.
                e.Value = ((DataGridViewLinkColumn)this.Columns[e.ColumnIndex]).Text;
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }

        #region 绘制单元格
        /// <summary>
        /// Merges a data cell with equal neighbours above and below in a MergeColumnNames column.
        /// It counts the run, returns unhandled when the run has fewer than 2 rows so the grid
        /// paints normally, and otherwise paints the background, the text and only the run's outer
        /// lines itself.
        /// </summary>
        private void DrawCell(DataGridViewCellPaintingEventArgs e)
        {
            //单元格内容 居中展示 缺省为居中
            if (e.CellStyle.Alignment == DataGridViewContentAlignment.NotSet) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //这里设置格线的颜色为标题格的颜色. 
            Brush girdLineBgBrush = new SolidBrush(this.GridColor);
            SolidBrush bgBrush = new SolidBrush(e.CellStyle.BackColor);
            SolidBrush foreBrush = new SolidBrush(e.CellStyle.ForeColor);
            int cellWidth;
            int UpRows = 0, DownRows = 0, count = 0, offset = 0;
            // Columns are matched by Name; columns not listed are left entirely to default
            // painting.
            if (MergeColumnNames.Contains(this.Columns[e.ColumnIndex].Name) && e.RowIndex != -1)
            {
                cellWidth = e.CellBounds.Width;
                Pen myGridLine = new Pen(girdLineBgBrush);
                string strCurrent = e.Value == null ? "" : e.Value.ToString().Trim();
                string strReset = CurrentRow.Cells[e.ColumnIndex].Value == null ? "" : CurrentRow.Cells[e.ColumnIndex].Value.ToString().Trim();
                if (!string.IsNullOrEmpty(strCurrent))
                {
                    // DownRows counts this row and the equal rows below, UpRows this row and the
                    // equal rows above, each scan stopping at the first different value; cellWidth
                    // becomes the narrowest cell in the run. With an empty value both scans are
                    // skipped and all counts stay 0.
                    for (int i = e.RowIndex; i < this.Rows.Count; i++)
                    {
                        if (Rows[i].Cells[e.ColumnIndex].Value.ToString().Equals(strCurrent))
                        {
                            DownRows++;
                            if (e.RowIndex != i)
                            {
                                cellWidth = (cellWidth < this.Rows[i].Cells[e.ColumnIndex].Size.Width ? cellWidth : this.Rows[i].Cells[e.ColumnIndex].Size.Width);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    for (int i = e.RowIndex; i >= 0; i--)
                    {
                        if (Rows[i].Cells[e.ColumnIndex].Value.ToString().Equals(strCurrent))
                        {
                            UpRows++;
                            if (e.RowIndex != i)
                            {
                                cellWidth = (cellWidth < this.Rows[i].Cells[e.ColumnIndex].Size.Width ? cellWidth : this.Rows[i].Cells[e.ColumnIndex].Size.Width);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    // This row is counted in both scans, hence the -1. With values A, A, A, B in
                    // rows 0–3, painting row 1 gives DownRows 2, UpRows 2 and count 3.
                    count = UpRows + DownRows - 1;
                    offset = (UpRows - DownRows);
                    // A single unmerged cell returns without Handled, so the default painter draws
                    // it.
                    if (count < 2)
                    {
                        return;
                    }
                }
                // Selection colours apply per row, and each row fills only its own bounds, so a
                // selected row inside a run shows its own slice highlighted.
                if (this.Rows[e.RowIndex].Selected)
                {
                    bgBrush.Color = e.CellStyle.SelectionBackColor;
                    foreBrush.Color = e.CellStyle.SelectionForeColor;
                }
                //用背景色填充单元格
                e.Graphics.FillRectangle(bgBrush, e.CellBounds);
                //以居中的方式填充单元格的内容
                PaintingFont(e, cellWidth, UpRows, DownRows, count);

                //如果是最后一栏,则绘制底部长线.
                if (DownRows == 1)
                {
                    // Only the last row of a run (DownRows 1) gets a bottom line, so inner rows
                    // show no horizontal divider; the right line is drawn on every row.
                    e.Graphics.DrawLine(myGridLine, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                    count = 0;
                }

                //绘制右边线
                e.Graphics.DrawLine(myGridLine, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                // Handled keeps the default painter from redrawing the cell and its grid lines.
                e.Handled = true;
            }
        }
        #endregion

        #region 绘制文字
        /// <summary>
        /// Places the text relative to the whole run rather than this cell: the run's top is Y -
        /// cellheight × (UpRows - 1) and its bottom is Y + cellheight × DownRows, so every row of
        /// the run computes the same absolute text position. Horizontal placement uses cellwidth,
        /// the narrowest width in the run.
        /// </summary>
        private void PaintingFont(DataGridViewCellPaintingEventArgs e, int cellwidth, int UpRows, int DownRows, int count)
        {
            SolidBrush foreBrush = new SolidBrush(e.CellStyle.ForeColor);
            int sizeheight = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Height;
            int sizewidth = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Width;
            int cellheight = e.CellBounds.Height;
            if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomCenter)
            {
                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, foreBrush, e.CellBounds.X + (cellwidth - sizewidth) / 2, e.CellBounds.Y + cellheight * DownRows - sizeheight);
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomLeft)
            {
                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, foreBrush, e.CellBounds.X, e.CellBounds.Y + cellheight * DownRows - sizeheight);
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomRight)
            {
                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, foreBrush, e.CellBounds.X + cellwidth - sizewidth, e.CellBounds.Y + cellheight * DownRows - sizeheight);
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
            {
                // Example: with cellheight 20, count 3 and text height 14, painting the middle row
                // (UpRows 2), the run's top is Y - 20 and the text starts (60 - 14) / 2 = 23 below
                // it, at Y + 3.
                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, foreBrush, e.CellBounds.X + (cellwidth - sizewidth) / 2, e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - sizeheight) / 2);
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleLeft)
            {
                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, foreBrush, e.CellBounds.X, e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - sizeheight) / 2);
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
            {
                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, foreBrush, e.CellBounds.X + cellwidth - sizewidth, e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - sizeheight) / 2);
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopCenter)
            {
                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, foreBrush, e.CellBounds.X + (cellwidth - sizewidth) / 2, e.CellBounds.Y - cellheight * (UpRows - 1));
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopLeft)
            {
                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, foreBrush, e.CellBounds.X, e.CellBounds.Y - cellheight * (UpRows - 1));
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopRight)
            {
                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, foreBrush, e.CellBounds.X + cellwidth - sizewidth, e.CellBounds.Y - cellheight * (UpRows - 1));
            }
            else
            {
                // Any other alignment is drawn as MiddleCenter.
                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, foreBrush, e.CellBounds.X + (cellwidth - sizewidth) / 2, e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - sizeheight) / 2);
            }
        }
        #endregion

        /// <summary>
        /// 合并几列显示
        /// </summary>
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor)),
          DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Localizable(true), MergableProperty(false)]
        [Category("单元格合并"), Browsable(true), Description("设置或获取合并列的集合")]
        public List<string> MergeColumnNames
        {
            get { return this._mergecolumnname; }
            set { this._mergecolumnname = value; }
        }

        #region 添加多列二维表头
        /// <summary>
        /// One entry per column of a spanned header group: Text is the group caption, Position is 1
        /// for the first column, 2 for a middle one and 3 for the last, and Left and Right are the
        /// group's first and last column indexes.
        /// </summary>
        struct SpanInfo
        {
            public string Text;
            public int Position;
            public int Left;
            public int Right;
            public SpanInfo(string Text, int Position, int Left, int Right)
            {
                this.Text = Text;
                this.Position = Position;
                this.Left = Left;
                this.Right = Right;
            }
        }
        /// <summary>
        /// Keyed by column index; OnCellPainting looks up header cells here.
        /// </summary>
        Dictionary<int, SpanInfo> SpanRows = new Dictionary<int, SpanInfo>();
        private List<string> _mergecolumnname = new List<string>();

        /// <summary>
        /// Fill for the top half of spanned headers.
        /// </summary>
        private Color _mergecolumnheaderbackcolor = SystemColors.Control;

        private System.ComponentModel.IContainer components = null;

        public void AddSpanHeader(int ColIndex, int ColCount, string Text)
        {
            // A group must cover at least two columns.
            if (ColCount < 2)
            {
                throw new Exception("行宽应大于等于2，合并1列无意义。");
            }
            // ColIndex 2 with ColCount 3 gives r = 4: column 2 is stored as first, 4 as last and 3
            // as middle, all with Left 2 and Right 4. Entries for columns already in another group
            // are overwritten.
            int r = ColIndex + ColCount - 1;
            SpanRows[ColIndex] = new SpanInfo(Text, 1, ColIndex, r);
            SpanRows[r] = new SpanInfo(Text, 3, ColIndex, r);

            for (int i = ColIndex + 1; i < r; i++)
            {
                SpanRows[i] = new SpanInfo(Text, 2, ColIndex, r);
            }
        }

        public void ClearSpanInfo()
        {
            // Only the table is cleared; headers keep their drawing until they next repaint.
            SpanRows.Clear();
        }

        public void ReDrawHead()
        {
            foreach (int ColIndex in SpanRows.Keys)
            {
                // Invalidates the header cell of each spanned column so that a changed caption or
                // colour is redrawn.
                this.Invalidate(GetCellDisplayRectangle(ColIndex, -1, true));
            }

        }

        /// <summary>
        /// 标题背景色
        /// </summary>
        [Category("二维表头"), Browsable(true), Description("二维表头的背景颜色")]
        public Color MergeColumnHeaderBackColor
        {
            get { return this._mergecolumnheaderbackcolor; }
            // The setter stores the colour without repainting; ReDrawHead applies it to the
            // visible spanned headers.
            set { this._mergecolumnheaderbackcolor = value; }
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and disposed only on Dispose(true).
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion    
    }
}
