using System.Windows.Forms;

namespace Common
{
    public class TextBoxEx : RichTextBox
    {
        public TextBoxEx()
        {
            // AllPaintingInWmPaint takes effect only with UserPaint set; UpdateStyles applies
            // these styles to the existing handle.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }
    }
}
