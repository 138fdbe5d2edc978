/*
 * A tree view that owner-draws every row: OnDrawNode fills the row with the system control colour,
 * shows a plus or a minus for nodes with children, and writes the node text in dim grey.
 * GetTopNodeIndex finds the position of a node's root within this tree. TreeListView_DrawNode is a
 * separate handler that paints rows blue or aqua by parent index, with red triangles for the
 * expand state and monospace text scaled to the row height.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace EvsaRex.CustomControls
{
    public class CustomTreeView : TreeView
    {
        public CustomTreeView()
        {
            // OwnerDrawAll hands the whole row, including lines, glyphs and text, to OnDrawNode.
            this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.ShowLines = false;
            // AlternateBackColor starts as the control's BackColor at construction time.
            this.AlternateBackColor = base.BackColor;

        }
        public Color AlternateBackColor { get; set; }
        private int GetTopNodeIndex(TreeNode node)
        {
            while (node.Parent != null)
            {
                node = node.Parent;
            }
            // Walks up to the root ancestor and returns its position in Nodes; IndexOf gives -1 if
            // that root is not in this tree's top-level list.
            return this.Nodes.IndexOf(node);
        }
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);

            // If node has no height (not visibile), exit.
            if (e.Bounds.Height == 0)
            {
                return;
            }

            // Paints the full row first, so the sign and text below draw on a clean background.
            using (var brush = new SolidBrush(SystemColors.Control)) e.Graphics.FillRectangle(brush, e.Bounds);

            if (e.Node.Nodes.Count > 0)
            {
                if (e.Node.IsExpanded == true)
                {
                    // The sign sits in a square as tall as the row, 4 px in from the left; a 20 px
                    // row gets the box from X+4 to X+24.
                    using (var brush = new SolidBrush(this.ForeColor))
                    e.Graphics.DrawString("-", this.Font, brush,
                                new Rectangle(e.Bounds.X + 4,
                                              e.Bounds.Y,
                                              e.Bounds.Height,
                                              e.Bounds.Height));
                } 
                else
                {
                    using (var brush = new SolidBrush(this.ForeColor))
                    e.Graphics.DrawString("+", this.Font, brush,
                               new Rectangle(e.Bounds.X + 4,
                                             e.Bounds.Y,
                                             e.Bounds.Height,
                                             e.Bounds.Height));
                }
            }
            // Text starts one row height to the right, leaving room for the sign, and is always
            // DimGray whatever ForeColor is.
            using (var brush = new SolidBrush(Color.DimGray))
            e.Graphics.DrawString(e.Node.Text, this.Font, brush,
                new Rectangle(e.Bounds.X + e.Bounds.Height, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
        }

        private void TreeListView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {

            // If node has no height (not visibile), exit.
            if (e.Bounds.Height == 0)
            {
                return;
            }

            // Children take their parent's index, so a root at index 3 and its direct children are
            // Aqua, while a root at index 2 is Blue.
            using (var brush = new SolidBrush(((e.Node.Parent?.Index ?? e.Node.Index) % 2 == 0) ? Color.Blue : Color.Aqua)) e.Graphics.FillRectangle(brush, e.Bounds);

            if (e.Node.Nodes.Count > 0)
            {
                if (e.Node.IsExpanded == false)
                {
                    // Collapsed rows get a right-pointing triangle; Height / 10 is integer
                    // division, so a 25 px row starts the triangle 2 px in.
                    e.Graphics.FillPolygon(System.Drawing.Brushes.Red, new PointF[]
                    {
                        new PointF(e.Bounds.X + e.Bounds.Height / 10, e.Bounds.Y + e.Bounds.Height / 10),
                        new PointF(e.Bounds.X + e.Bounds.Height / 10, e.Bounds.Y + e.Bounds.Height * 0.9f),
                        new PointF(e.Bounds.X + e.Bounds.Height, e.Bounds.Y + e.Bounds.Height / 2)
                    }
                    );
                }
                else
                {
                    // Expanded rows get a downward-pointing triangle with the same corner inset.
                    e.Graphics.FillPolygon(System.Drawing.Brushes.Red, new PointF[]
                   {
                        new PointF(e.Bounds.X + e.Bounds.Height / 10, e.Bounds.Y + e.Bounds.Height / 10),
                        new PointF(e.Bounds.X + e.Bounds.Height, e.Bounds.Y + e.Bounds.Height / 10),
                        new PointF(e.Bounds.X + e.Bounds.Height / 2, e.Bounds.Y + e.Bounds.Height)
                   }
                    );
                }
            }
            // The font size is 70% of the row height, e.g. 14 for a 20 px row, and a new Font is
            // made for every row.
            using (var font = new Font(FontFamily.GenericMonospace, e.Bounds.Height * 0.7f))
            using (var brush = new SolidBrush(Color.Black))
            e.Graphics.DrawString(e.Node.Text,
              font,
              brush,
              new Rectangle(
                  e.Bounds.X + e.Bounds.Height,
                  e.Bounds.Y,
                  e.Bounds.Width,
                  e.Bounds.Height
                  ));
        }
    }
}
