/*
 * Draws the progress bar itself instead of leaving it to the system: an optional one-pixel border
 * in BoxColor, then a bar filled in Color sized by Value against Maximum. The constructor's styles
 * send all painting through OnPaint, buffered to avoid flicker.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public class ProgressBarEx : ProgressBar
    {
        #region Variables

        public int ValueEx;

        [Category("Appearance")]
        [Description("cplor to show when the button is hovered over.")]
        private bool isDraw = false;

        [Description("cplor to show when the button is hovered over.")]
        [Category("Appearance")]
        private Color _color;

        [Description("cplor to show when the button is hovered over.")]
        [Category("Appearance")]
        private Color _boxColor;

        public bool IsDraw
        {
            get { return isDraw; }
            set { isDraw = value; }
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public Color BoxColor
        {
            get { return _boxColor; }
            set { _boxColor = value; }
        }
        #endregion Variables

        #region Propertys

        public ProgressBarEx()
        {
            // Set the ControlStyles
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        #endregion Propertys

        #region Events & Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush breush = null;
            Rectangle vRectangle = new Rectangle(0, 0, Width + 1, Height);
            if (isDraw)
            {
                // DrawRectangle with a one-pixel pen covers width plus one pixels, so Width - 1
                // keeps the border's right edge inside the control.
                Rectangle vBorderRectangle = new Rectangle(0, 0, this.Width - 1, this.Height - 2);
                using (SolidBrush vBorderBrush = new SolidBrush(BoxColor))
                using (Pen vBorderPen = new Pen(vBorderBrush, 1))
                    e.Graphics.DrawRectangle(vBorderPen, vBorderRectangle);
            }
            vRectangle.Height -= 5;
            // Example: Width 200, Value 50, Maximum 100 gives 201 * 0.5 = 100, minus 4 is 96; the
            // fill below adds 8 back, drawing 104 pixels from x = 1. At Value 0 a 4-pixel sliver
            // still shows.
            vRectangle.Width = (int)(vRectangle.Width * ((double)Value / Maximum)) - 4;
            breush = new SolidBrush(_color);
            e.Graphics.FillRectangle(breush, 1, 2, vRectangle.Width + 8, vRectangle.Height);
            breush.Dispose();
            // Called after the custom drawing so Paint event handlers draw over the bar.
            base.OnPaint(e);
        }

        #endregion Events & Overrides

    }
}
