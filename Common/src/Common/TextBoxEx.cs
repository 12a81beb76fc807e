using System.Windows.Forms;

namespace Common
{
    public class TextBoxEx : RichTextBox
    {
        public TextBoxEx()
        {
            // The rich text box draws its own text, so UserPaint stays off (AllPaintingInWmPaint
            // takes effect only with it); UpdateStyles applies these styles to the existing handle.
            this.SetStyle(ControlStyles.UserPaint, false);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }
    }
}
