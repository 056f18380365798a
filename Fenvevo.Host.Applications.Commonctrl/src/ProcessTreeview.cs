using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Fenvevo.Host.Applications.Commonctrl
{
    public class ProcessTreeview : TreeView
    {
        public ProcessTreeview() : base()
        {

        }

        /// <summary>
        /// Only this constructor enables owner drawing and the connector lines; the parameterless
        /// one leaves the default TreeView behaviour.
        /// </summary>
        public ProcessTreeview(ImageList imglist) : base()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            DrawNode += ProcessTreeview_DrawNode;
            AfterCollapse += ProcessTreeview_AfterCollapse;
            LineColor = SystemColors.GrayText;
            ImageList = imglist;
        }

        void ProcessTreeview_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            try {
                // An image index at or past the list count means the node has no icon of its own,
                // so its drawn connector must be repainted after collapse.
                if (!CheckBoxes && ImageList != null && e.Node.ImageIndex >= ImageList.Images.Count)
                {
                    Invalidate(e.Node.Bounds);
                }
            }
            catch (Exception) { }
        }

        void ProcessTreeview_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                e.DrawDefault = true;
                // Default drawing still runs; the dotted connector is added only for nodes whose
                // image index falls outside the image list.
                if (ShowLines && ImageList != null && e.Node.ImageIndex >= ImageList.Images.Count)
                {
                    int width = ImageList.ImageSize.Width;
                    int height = ImageList.ImageSize.Height;
                    // Places the connector's vertical line half an icon width, plus 3 pixels, left
                    // of the text; with 16-pixel icons and text at 40, left is 29.
                    int left = e.Node.Bounds.Left - 3 - width / 2;
                    int center = (e.Node.Bounds.Top + e.Node.Bounds.Bottom) / 2;
                    using (Pen p = new Pen(LineColor, 1.0F))
                    {
                        p.DashStyle = DashStyle.Dot;
                        e.Graphics.DrawLine(p, left - width / 2, center, left + width / 2, center);
                        // The short downward stub links an expanded node to its children and is
                        // skipped when check boxes are shown.
                        if (!CheckBoxes && e.Node.IsExpanded)
                        {
                            e.Graphics.DrawLine(p, left, center, left, center + width / 2);
                        }
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
