/*
 * Owner-draws tree nodes from left to right along one running x position: first an 8-pixel expand
 * box for nodes with children, then the node's image, then its text. In any other draw mode, or
 * for a node with empty bounds, the control does the default drawing instead.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VSSDKAssist.Platform.ToolWindows.UI
{
    /// <summary>
    /// A TreeView that draws its own nodes when DrawMode is OwnerDrawAll: the expand box, the
    /// node's image (none when its index is outside the image list) and the text, highlighted
    /// when selected.
    /// </summary>
    public class ExtendedTreeView : TreeView
    {
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            if (this.DrawMode != TreeViewDrawMode.OwnerDrawAll || e.Node.Bounds.IsEmpty)
            {
                e.DrawDefault = true;
                return;
            }

            Graphics g = e.Graphics;
            // Indentation follows depth: a node at level 2 with Indent 19 starts at 2 × 19 + 4 =
            // 42 pixels.
            int x = e.Node.Level * this.Indent + 4;
            int middle = e.Bounds.Top + e.Bounds.Height / 2;
            g.FillRectangle(SystemBrushes.Window, e.Bounds);
            if (e.Node.Nodes.Count > 0)
            {
                g.DrawRectangle(Pens.Gray, x, middle - 4, 8, 8);
                g.DrawLine(Pens.Black, x + 2, middle, x + 6, middle);
                // The horizontal bar alone reads as a minus, and the vertical bar turns it into a
                // plus for collapsed nodes.
                if (!e.Node.IsExpanded)
                {
                    g.DrawLine(Pens.Black, x + 4, middle - 2, x + 4, middle + 2);
                }
            }
            // The box width is skipped even for leaf nodes, so the images and text of siblings
            // line up.
            x += 14;

            int index = e.Node.IsSelected ? e.Node.SelectedImageIndex : e.Node.ImageIndex;
            if (index < 0)
            {
                index = this.ImageIndex;
            }
            if (this.ImageList != null)
            {
                if (index >= 0 && index < this.ImageList.Images.Count)
                {
                    this.ImageList.Draw(g, x, middle - this.ImageList.ImageSize.Height / 2, index);
                }
                // Space for an image is reserved whenever an image list exists, even when the
                // index is out of range and nothing is drawn.
                x += this.ImageList.ImageSize.Width + 3;
            }

            Size size = TextRenderer.MeasureText(e.Node.Text, this.Font);
            Rectangle text = new Rectangle(x, e.Bounds.Top, size.Width, e.Bounds.Height);
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            if (selected)
            {
                g.FillRectangle(SystemBrushes.Highlight, text);
            }
            TextRenderer.DrawText(g, e.Node.Text, this.Font, text, selected ? SystemColors.HighlightText : this.ForeColor, TextFormatFlags.VerticalCenter);
        }
    }
}
