using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// The list of macro names: ListBoxExx rows that show only each item's Title, the selected
    /// one in red.
    /// </summary>
    public class ListBoxExxMacro : ListBoxExx
    {
        protected override void OnPaint(PaintEventArgs pe)
        {
            using (Brush titleBrush = new SolidBrush(TitleColor.IsEmpty ? Color.Black : TitleColor))
            {
                for (int i = TopIndex; i < Items.Count; i++)
                {
                    int y = (i - TopIndex) * ItemHeight;
                    if (y > Height) break;
                    ListBoxItem item = (ListBoxItem)Items[i];
                    pe.Graphics.DrawString(item.Title, Font, i == SelectedIndex ? Brushes.Red : titleBrush, new PointF(10f, y + (ItemHeight - Font.Height) / 2f));
                }
            }
        }
    }
}
