/*
 * Implements a TreeView that paints every node itself instead of relying on the native drawing.
 * OnDrawNode works leftwards from the node text. It fills the text box by selection or hover
 * state, then adds an optional ImageList picture, an optional check box, dashed grey connector
 * lines and a plus/minus glyph, and each decoration moves a running left edge. OnMouseMove
 * remembers the hovered node in currentNode and calls OnDrawNode directly through CreateGraphics.
 * It paints the new node Hot and the old one Default, and OnMouseLeave repaints the last one
 * Default. The methods ending in 2 are an image-based drawing variant plus helpers that repaint
 * neighbouring nodes after an expand or collapse.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Fenrotia
{
    public class BaseTreeView : TreeView
    {
        /// <summary>
        /// Text colour used only by OnDrawNode2; OnDrawNode draws text in black or white instead.
        /// </summary>
        private Color drawTextColor = Color.FromArgb(81, 81, 81);
        /// <summary>
        /// Node last painted Hot by OnMouseMove, so it can be repainted Default when the pointer
        /// reaches another node or leaves the control; null until the pointer first lands on a
        /// node.
        /// </summary>
        private TreeNode currentNode = null;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// OwnerDrawAll hands all node painting, including lines, glyphs and text, to OnDrawNode;
        /// hot tracking is on so the control reports hover changes.
        /// </summary>
        public BaseTreeView()
        {
            InitializeComponent();
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            FullRowSelect = true;
            HotTracking = true;
        }
        /// <summary>
        /// The control is added to the container before the same setup as the parameterless
        /// constructor, so the container can dispose it.
        /// </summary>
        public BaseTreeView(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            FullRowSelect = true;
            HotTracking = true;
        }
        /// <summary>
        /// Does nothing unless the node has a following sibling. Otherwise it expands the node and
        /// repaints, in Default state, its next sibling and then each ancestor's next sibling, so
        /// rows below the change are drawn again.
        /// </summary>
        protected void OnAfterExpand2(TreeViewEventArgs e)
        {
            if (e.Node.NextNode != null)
            {
                e.Node.Expand();
                TreeNode tn = e.Node;
                Graphics g = this.CreateGraphics();
                if (tn.NextNode != null)
                    OnDrawNode(new DrawTreeNodeEventArgs(g, tn.NextNode, new Rectangle(tn.NextNode.Bounds.X, tn.NextNode.Bounds.Y, tn.NextNode.Bounds.Width, tn.NextNode.Bounds.Height), TreeNodeStates.Default));
                // Climbs while the current node's parent has a next sibling. Example: for B under
                // A under root R, where A has sibling A2 and R has none, it paints A2 and then
                // stops because R.NextNode is null.
                while (tn.Parent != null && tn.Parent.NextNode != null)
                {
                    TreeNode tnn = tn.Parent.NextNode;
                    OnDrawNode(new DrawTreeNodeEventArgs(g, tnn, new Rectangle(tnn.Bounds.X, tnn.Bounds.Y, tnn.Bounds.Width, tnn.Bounds.Height), TreeNodeStates.Default));
                    tn = tn.Parent;
                }
            }
        }
        /// <summary>
        /// Calls the base handler first so the AfterCollapse event is raised, then repaints like
        /// OnAfterExpand2 but in the opposite order: ancestors' siblings first, then one more
        /// sibling.
        /// </summary>
        protected void OnAfterCollapse2(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            if (e.Node.NextNode != null)
            {
                e.Node.Collapse();
                TreeNode tn = e.Node;
                Graphics g = this.CreateGraphics();
                while (tn.Parent != null && tn.Parent.NextNode != null)
                {
                    TreeNode tnn = tn.Parent.NextNode;
                    OnDrawNode(new DrawTreeNodeEventArgs(g, tnn, new Rectangle(tnn.Bounds.X, tnn.Bounds.Y, tnn.Bounds.Width, tnn.Bounds.Height), TreeNodeStates.Default));
                    tn = tn.Parent;
                }
                // After the loop tn is the highest node reached, so this paints that node's next
                // sibling; if the loop never ran, it is the collapsed node's own next sibling.
                if (tn.NextNode != null)
                    OnDrawNode(new DrawTreeNodeEventArgs(g, tn.NextNode, new Rectangle(tn.NextNode.Bounds.X, tn.NextNode.Bounds.Y, tn.NextNode.Bounds.Width, tn.NextNode.Bounds.Height), TreeNodeStates.Default));
            }
        }
        /// <summary>
        /// Image-based drawing: a background picture chosen by state, an expand/collapse picture 15
        /// pixels left of the bounds, text at the bounds origin, and solid black connector lines
        /// when ShowLines is set.
        /// </summary>
        protected void OnDrawNode2(DrawTreeNodeEventArgs e)
        {
            Rectangle recText = e.Node.Bounds;
            if (e.Node.IsSelected)
            {
                // Width and height are reduced by 2, so the background leaves a two-pixel gap at
                // the right and bottom of Bounds.
                e.Graphics.DrawImage(ImageHelper.GetImage("TREE_SELECTED", "png"), recText.Left, recText.Top, recText.Width - 2, recText.Height - 2);
            }
            else if (((e.State & TreeNodeStates.Hot) != 0))
            {
                e.Graphics.DrawImage(ImageHelper.GetImage("TREE_HOVER", "png"), recText.Left, recText.Top, recText.Width - 2, recText.Height - 2);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, recText.Left, recText.Top, recText.Width - 2, recText.Height - 2);
            }
            // +- 图标
            if (e.Node.IsExpanded)
            {
                // A node that is not expanded and has no children gets no glyph.
                e.Graphics.DrawImage(ImageHelper.GetImage("TREE_NODEEXPEND", "png"), recText.X - 15, recText.Y + 5);
            }
            else if (!e.Node.IsExpanded && e.Node.Nodes.Count > 0)
            {
                e.Graphics.DrawImage(ImageHelper.GetImage("TREE_NODECOLLAPS", "png"), recText.X - 15, recText.Y + 5);
            }
            // Copying the control font with Regular style drops any bold or italic from it; the
            // font and brush are disposed right after the text is drawn.
            using (Font f = new Font(this.Font, FontStyle.Regular))
            {
                using (Brush b = new SolidBrush(drawTextColor))
                {
                    e.Graphics.DrawString(e.Node.Text, f, b, e.Node.Bounds.Left, e.Node.Bounds.Top);
                }
            }
            //child line
            if (ShowLines)
            {
                using (Pen p = new Pen(Color.Black, 1))
                {
                    //画当前节点的横线
                    Point pPoint = new Point(recText.Left, recText.Top + recText.Height / 2);
                    // The horizontal stub runs from the text's left edge 10 pixels left at the
                    // row's vertical middle.
                    Point pPoint2 = new Point(recText.Left - 10, recText.Top + recText.Height / 2);
                    // For nodes with children the stub stops 5 pixels sooner, at Left - 5, leaving
                    // room for the glyph.
                    if (e.Node.Nodes.Count > 0)
                    {
                        e.Graphics.DrawLine(p, pPoint, new Point(pPoint2.X + 5, pPoint2.Y));
                    }
                    else
                    {
                        e.Graphics.DrawLine(p, pPoint, pPoint2);
                    }
                    //画当前节点的纵线
                    //有前面的节点
                    if (e.Node.PrevNode != null)
                    {
                        //当前节点有子节点，该前面节点有子节点
                        if (e.Node.Nodes.Count > 0 && e.Node.PrevNode.Nodes.Count > 0)
                        {
                            // The vertical at x = Left - 10 joins this node to the previous
                            // sibling. It ends at the previous sibling's Bottom - 7 when that
                            // sibling has children, and starts at recText.Top + 3 when this node
                            // has children, so both glyphs stay uncovered.
                            Point pPoint3 = new Point(pPoint2.X, recText.Top + 3);
                            Point pPoint4 = new Point(pPoint2.X, e.Node.PrevNode.Bounds.Bottom - 7);
                            e.Graphics.DrawLine(p, pPoint3, pPoint4);
                        }
                        else if (e.Node.Nodes.Count <= 0 && e.Node.PrevNode.Nodes.Count > 0)
                        {
                            // Leaf after a parent: the line starts at this row's middle and rises
                            // to just below the previous sibling's glyph.
                            Point pPoint3 = pPoint2;
                            Point pPoint4 = new Point(pPoint2.X, e.Node.PrevNode.Bounds.Bottom - 7);
                            e.Graphics.DrawLine(p, pPoint3, pPoint4);
                        }
                        else if (e.Node.Nodes.Count > 0 && e.Node.PrevNode.Nodes.Count <= 0)
                        {
                            // The previous sibling is a leaf, so the line ends at its middle.
                            // Example: height 16 and previous Bottom 50 give y = 50 - 8 = 42.
                            Point pPoint3 = new Point(pPoint2.X, recText.Top + 3);
                            Point pPoint4 = new Point(pPoint2.X, e.Node.PrevNode.Bounds.Bottom - recText.Height / 2);
                            e.Graphics.DrawLine(p, pPoint3, pPoint4);
                        }
                        else
                        {
                            // Both nodes are leaves: middle of this row up to the middle of the
                            // previous one.
                            Point pPoint3 = pPoint2;
                            Point pPoint4 = new Point(pPoint2.X, e.Node.PrevNode.Bounds.Bottom - recText.Height / 2);
                            e.Graphics.DrawLine(p, pPoint3, pPoint4);
                        }
                    }
                    else if (e.Node.PrevNode == null && e.Node.Parent != null)
                    {
                        // A first child has no previous sibling, so its vertical rises to two
                        // pixels above its parent's bottom edge.
                        if (e.Node.Nodes.Count > 0)
                        {
                            Point pPoint3 = new Point(pPoint2.X, recText.Top + 3);
                            Point pPoint4 = new Point(pPoint2.X, e.Node.Parent.Bounds.Bottom - 2);
                            e.Graphics.DrawLine(p, pPoint3, pPoint4);
                        }
                        else
                        {
                            Point pPoint3 = pPoint2;
                            Point pPoint4 = new Point(pPoint2.X, e.Node.Parent.Bounds.Bottom - 2);
                            e.Graphics.DrawLine(p, pPoint3, pPoint4);
                        }
                    }
                    else if (e.Node.PrevNode == null && e.Node.Parent == null)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Toggles expansion only when the double-click point lies inside the node's own Bounds.
        /// The base handler runs afterwards so DoubleClick handlers still fire.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            TreeNode tnn = GetNodeAt(e.Location);
            if (tnn != null)
            {
                Rectangle r = new Rectangle(tnn.Bounds.Left - 0, tnn.Bounds.Y, tnn.Bounds.Width, tnn.Bounds.Height);
                if (r.Contains(e.Location))
                {
                    if (!tnn.IsExpanded) tnn.Expand(); else tnn.Collapse();
                }
            }
            base.OnMouseDoubleClick(e);
        }
        /// <summary>
        /// Selects the node under the pointer when the click falls inside its Bounds; unlike the
        /// other handlers it does not call the base handler.
        /// </summary>
        protected void OnMouseClick2(MouseEventArgs e)
        {
            TreeNode tnn = GetNodeAt(e.Location);
            if (tnn != null)
            {
                Rectangle r = new Rectangle(tnn.Bounds.Left - 0, tnn.Bounds.Y, tnn.Bounds.Width, tnn.Bounds.Height);
                if (r.Contains(e.Location))
                {
                    SelectedNode = tnn;
                }
            }
        }

        /// <summary>
        /// The hit rectangle is Bounds widened by 5 pixels on the right. Hover repaints happen only
        /// when the pointer reaches a node different from currentNode, which avoids repainting on
        /// every move within one node.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            TreeNode tnn = GetNodeAt(e.Location);
            if (tnn != null)
            {
                Rectangle r = new Rectangle(tnn.Bounds.Left - 0, tnn.Bounds.Y, tnn.Bounds.Width + 5, tnn.Bounds.Height);
                if (r.Contains(e.Location))
                {
                    Graphics g = this.CreateGraphics();
                    if (currentNode != tnn)
                    {
                        //绘制当前窗口
                        if (tnn != null)
                        {
                            // The new node is painted Hot before the old one is painted Default.
                            OnDrawNode(new DrawTreeNodeEventArgs(g, tnn, new Rectangle(tnn.Bounds.X, tnn.Bounds.Y, tnn.Bounds.Width, tnn.Bounds.Height), TreeNodeStates.Hot));
                        }
                        if (currentNode != null)
                        {
                            OnDrawNode(new DrawTreeNodeEventArgs(g, currentNode, new Rectangle(currentNode.Bounds.X, currentNode.Bounds.Y, currentNode.Bounds.Width, currentNode.Bounds.Height), TreeNodeStates.Default));
                        }
                    }
                    // Updated even when the node has not changed; GetNodeAt yields the same node
                    // as tnn here.
                    currentNode = GetNodeAt(e.Location);
                    g.Dispose();
                }
            }
        }
        /// <summary>
        /// override OnMouseLeave
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            //response OnMouseLeave event and Erase Rectangle
            if (currentNode != null)
            {
                // Repaints the last hovered node in Default state so its hover fill is replaced.
                Graphics g = this.CreateGraphics();
                OnDrawNode(new DrawTreeNodeEventArgs(g, currentNode, new Rectangle(currentNode.Bounds.X, currentNode.Bounds.Y, currentNode.Bounds.Width, currentNode.Bounds.Height), TreeNodeStates.Default));
            }
        }

        /// <summary>
        /// The whole drawing sits in a try with an empty catch, so any exception, for example from
        /// ImageHelper or the ImageList, ends painting of that node without an error.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            try
            {
                TreeNode tn = e.Node;
                Pen linePen = new Pen(Color.Black, 1);
                Pen pGreyPen = new Pen(Color.Gray, 1);
                Font drawFont = Font;
                // A node removed from its tree has a null TreeView; returning here avoids reading
                // BackColor, SelectedNode and ShowLines from it.
                if (tn.TreeView == null) { return; }
                Color backgroundColor = tn.TreeView.BackColor;
                TreeNode selectedNode = e.Node.TreeView.SelectedNode;
                bool showLines = tn.TreeView.ShowLines;
                // Ampersands are doubled so TextRenderer shows them literally instead of treating
                // them as mnemonic prefixes.
                string strText = tn.Text.Replace("&", "&&");
                Size sizeText = TextRenderer.MeasureText(strText, drawFont);
                //上一个节点的画刷
                Brush prevBrush = new SolidBrush(backgroundColor);
                //添加画图节点之间去掉的间距
                int TextLeft = tn.Bounds.Left - (sizeText.Width - tn.Bounds.Width) - 1;
                // TextLeft aligns the measured text to the node's right edge and TextTop centres
                // it vertically. Example: Left 40, Width 50, measured 56x14, Top 20, Height 18
                // give TextLeft 33 and TextTop 22.
                int TextTop = tn.Bounds.Top + (tn.Bounds.Height - sizeText.Height) / 2;
                // Running left edge: the image, check box and lines are each placed left of it and
                // move it further left.
                int tempLeft = TextLeft;

                //描红当前框
                Rectangle recSel = new Rectangle(TextLeft, TextTop, sizeText.Width, sizeText.Height);
                //使文本更靠上
                Rectangle recText = new Rectangle(recSel.Left, recSel.Top, sizeText.Width, sizeText.Height);

                // The selected node wins over hover. State exactly Selected gets a light fill and
                // black text; any other state of the selected node gets a dark blue fill, a dotted
                // rectangle one pixel outside the text box and white text.
                if (selectedNode == tn)
                {
                    if (e.State == TreeNodeStates.Selected)
                    {
                        prevBrush = new SolidBrush(Color.FromArgb(236, 233, 216));
                        e.Graphics.FillRectangle(prevBrush, new Rectangle(recSel.Location, new Size(recSel.Width, recSel.Height)));
                        TextRenderer.DrawText(
                                                      e.Graphics,
                                                      strText,
                                                      drawFont,
                                                      recText,
                                                      Color.Black,
                                                      Color.Transparent,
                                                      TextFormatFlags.Default);
                    }
                    else
                    {
                        prevBrush = new SolidBrush(Color.FromArgb(10, 36, 106));
                        e.Graphics.FillRectangle(prevBrush, new Rectangle(recSel.Location, new Size(recSel.Width, recSel.Height)));
                        Pen WiFocPen = new Pen(Color.Black, 1);
                        WiFocPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        e.Graphics.DrawRectangle(WiFocPen, new Rectangle(recSel.Left - 1, recSel.Top - 1, recSel.Width + 1, recSel.Height + 1));
                        TextRenderer.DrawText(
                                                      e.Graphics,
                                                      strText,
                                                      drawFont,
                                                      recText,
                                                      Color.White,
                                                      Color.Transparent,
                                                      TextFormatFlags.Default);
                    }
                }
                else if (((e.State & TreeNodeStates.Hot) != 0))
                {
                    prevBrush = new SolidBrush(Color.FromArgb(236, 233, 0));
                    e.Graphics.FillRectangle(prevBrush, new Rectangle(recSel.Location, new Size(recSel.Width, recSel.Height)));
                    TextRenderer.DrawText(
                                                  e.Graphics,
                                                  strText,
                                                  drawFont,
                                                  recText,
                                                  Color.Black,
                                                  Color.Transparent,
                                                  TextFormatFlags.Default);
                }
                else
                {
                    // Ordinary nodes are filled with the tree's BackColor over an area starting
                    // two pixels above and left of the text box.
                    e.Graphics.FillRectangle(prevBrush, new Rectangle(new Point(recSel.Left - 2, recSel.Top - 2), new Size(recSel.Width + 2, recSel.Height + 2)));
                    TextRenderer.DrawText(
                                                  e.Graphics,
                                                  strText,
                                                  drawFont,
                                                  recText,
                                                  Color.Black,
                                                  Color.Transparent,
                                                  TextFormatFlags.Default);
                }
                if (ImageList != null && ImageList.Images.Count != 0)
                {
                    // The image cell is 16x14, vertically centred on a 16-pixel height and placed
                    // 3 pixels left of the text; tempLeft then moves 19 pixels left.
                    int ImageTop = tn.Bounds.Top + (tn.Bounds.Height - 16) / 2;
                    Rectangle recImgae = new Rectangle(tempLeft - 3 - 16, ImageTop, 16, 14);

                    int imageIndex = tn.ImageIndex;
                    string imageKey = tn.ImageKey;
                    // A non-empty key found in the list takes priority. Otherwise an out-of-range
                    // index falls back to 0; for example, ImageIndex 5 with three images draws
                    // image 0.
                    if (imageKey != "" && ImageList.Images.ContainsKey(imageKey))
                    {
                        e.Graphics.DrawImage(ImageList.Images[imageKey], recImgae);
                    }
                    else
                    {
                        if (imageIndex < 0) imageIndex = 0;
                        else if (imageIndex > ImageList.Images.Count - 1) imageIndex = 0;
                        e.Graphics.DrawImage(ImageList.Images[imageIndex], recImgae);
                    }
                    // A one-pixel black border is drawn around the image cell.
                    e.Graphics.DrawRectangle(new Pen(Color.Black, 1), recImgae);
                    tempLeft = tempLeft - 3 - 16;
                }
                //画if节点
                if (CheckBoxes)
                {
                    Rectangle recImgae = new Rectangle(tn.Bounds.X - 15, tn.Bounds.Y, 4, 4);
                    // The check box is drawn 15 pixels left of the node bounds at their top, and
                    // tempLeft moves 18 pixels further left.
                    Point vLocation = tn.Bounds.Location;
                    vLocation.X = vLocation.X - 15;
                    if (tn.Checked)
                    {
                        CheckBoxRenderer.DrawCheckBox(e.Graphics, vLocation, CheckBoxState.CheckedNormal);
                    }
                    else
                    {
                        CheckBoxRenderer.DrawCheckBox(e.Graphics, vLocation, CheckBoxState.UncheckedNormal);
                    }
                    tempLeft = tempLeft - 15 - 3;
                }
                if (tn.TreeView == null) { return; }
                // The dashed horizontal runs 10 pixels left from tempLeft. The vertical at
                // tempLeft - 10 goes from bottom to middle for the first root node, spans the
                // whole row when another visible node follows, and ends at the middle for the last
                // visible node.
                if (showLines)
                {
                    float[] dashValue = { 2, 2 };
                    pGreyPen.DashStyle = DashStyle.Dash;
                    e.Graphics.DrawLine(pGreyPen, tempLeft, tn.Bounds.Top + tn.Bounds.Height / 2, tempLeft - 10, tn.Bounds.Top + tn.Bounds.Height / 2);
                    if (tn != null && tn.NextVisibleNode != null)
                    {
                        if (tn.TreeView.Nodes[0] == tn)
                            e.Graphics.DrawLine(pGreyPen, tempLeft - 10, tn.Bounds.Bottom, tempLeft - 10, tn.Bounds.Bottom - tn.Bounds.Height / 2);
                        else
                        {
                            // Starts the line slightly above the row when it is taller than 16:
                            // Height 20 gives Top - 2, and Height 16 gives Top.
                            int y = tn.Bounds.Top - (tn.Bounds.Height - 16) / 2;
                            e.Graphics.DrawLine(pGreyPen, tempLeft - 10, y, tempLeft - 10, tn.Bounds.Bottom);
                        }
                    }
                    else
                    {
                        int y = tn.Bounds.Top - (tn.Bounds.Height - 16) / 2;
                        e.Graphics.DrawLine(pGreyPen, tempLeft - 10, y, tempLeft - 10, tn.Bounds.Top + tn.Bounds.Height / 2);
                    }

                    // For each ancestor with a next sibling, a vertical is drawn from that
                    // ancestor's bottom to the sibling's top. It is shifted left by the same
                    // amount this node's decorations moved. Example: Bounds.X 60, tempLeft 41 and
                    // ancestor X 40 give x = 40 - 19 - 10 = 11.
                    int level = tn.Level;
                    TreeNode tnn = new TreeNode();
                    if (level != 0)
                    {
                        tnn = tn.Parent;

                        while (level > 0)
                        {
                            if (tnn.NextNode != null)
                            {
                                int x = tnn.Bounds.X - (tn.Bounds.X - tempLeft) - 10;

                                e.Graphics.DrawLine(pGreyPen, x, tnn.Bounds.Bottom, x, tnn.NextNode.Bounds.Top);
                            }
                            tnn = tnn.Parent;
                            level--;
                        }
                    }
                    // Moves tempLeft to the end of the dashed horizontal so the glyph sits there.
                    tempLeft -= 10;
                }
                if (e.Node.Nodes.Count > 0)
                {
                    // The 11x11 glyph starts 3 pixels left of tempLeft; with Height 18 its top is
                    // Bounds.Top + 4. The expanded or collapsed image is chosen by IsExpanded.
                    int PoxY = tn.Bounds.Top + (tn.Bounds.Height - 8) / 2 - 1;
                    Rectangle recImgae = new Rectangle(tempLeft - 4 + 1, PoxY, 11, 11);
                    if (e.Node.IsExpanded)
                    {
                        e.Graphics.DrawImage(ImageHelper.GetImage("减-树", "png"), recImgae);
                    }
                    else if (!e.Node.IsExpanded && e.Node.Nodes.Count > 0)
                    {
                        e.Graphics.DrawImage(ImageHelper.GetImage("加-树", "png"), recImgae);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container created in InitializeComponent before the base control
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
