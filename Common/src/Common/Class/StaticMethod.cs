using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElreNor;

namespace Common.Class
{
    /// <summary>
    /// Mouse states of a self-drawn control.
    /// </summary>
    public enum State
    {
        MouseEnter,
        MouseLeave,
        MouseDown,
        MouseUp,
        Enable,
        Disable
    }

    public class StaticMethod
    {
        /// <summary>
        /// Draws a combo box's text centred in its rectangle, right to left when asked.
        /// </summary>
        public static void DrawComboBoxText(string text, Font font, ref Graphics g, ref Rectangle rect, Color foreColor, RightToLeft rightToLeft)
        {
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            if (rightToLeft == RightToLeft.Yes) flags |= TextFormatFlags.RightToLeft;
            TextRenderer.DrawText(g, text.Trim(), font, rect, foreColor, flags);
        }
    }

    public class CalculateShape
    {
        /// <summary>
        /// The closed polygon through the points (clockwise on screen), each edge moved inwards by
        /// offset pixels.
        /// </summary>
        public static GraphicsPath GetOffSetGraphicsPath(int offset, Point[] points)
        {
            GraphicsPath path = new GraphicsPath();
            if (points == null || points.Length < 3) return path;
            PointF[] inner = new PointF[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                PointF prev = points[(i + points.Length - 1) % points.Length];
                PointF cur = points[i];
                PointF next = points[(i + 1) % points.Length];
                PointF e1 = VectorMatch.ccpNormalize(VectorMatch.ccpSub(cur, prev));
                PointF e2 = VectorMatch.ccpNormalize(VectorMatch.ccpSub(next, cur));
                PointF n1 = new PointF(-e1.Y, e1.X);
                PointF n2 = new PointF(-e2.Y, e2.X);
                PointF bisector = VectorMatch.ccpNormalize(VectorMatch.ccpAdd(n1, n2));
                float distance = offset / VectorMatch.ccpDot(bisector, n1);
                inner[i] = VectorMatch.ccpAdd(cur, VectorMatch.ccpMult(bisector, distance));
            }
            path.AddPolygon(inner);
            return path;
        }
    }
}
