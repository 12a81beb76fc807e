/*
 * Draws a custom progress bar instead of the native one. The constructor turns on user painting,
 * double buffering and a transparent background. OnPaint then fills a half-transparent white
 * backdrop, outlines it in BoxColor when IsDraw is set, and overlays a half-transparent red bar
 * whose length follows Value divided by Maximum.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Common
{
    public class ProgressBarNew : ProgressBar
    {
        /// <summary>
        /// This control never reads ValueEx; only the host uses it.
        /// </summary>
        public int ValueEx;

        [Category("Appearance")]
        [Description("cplor to show when the button is hovered over.")]
        private bool isDraw;

        [Category("Appearance")]
        [Description("cplor to show when the button is hovered over.")]
        private Color _color;

        [Category("Appearance")]
        [Description("cplor to show when the button is hovered over.")]
        private Color _boxColor;

        /// <summary>
        /// When true, OnPaint draws a one-pixel BoxColor outline over the backdrop.
        /// </summary>
        public bool IsDraw
        {
            get
            {
                return this.isDraw;
            }
            set
            {
                this.isDraw = value;
            }
        }

        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        public Color BoxColor
        {
            get
            {
                return _boxColor;
            }
            set
            {
                _boxColor = value;
            }
        }

        public ProgressBarNew()
        {
            // UserPaint makes Windows Forms call OnPaint instead of drawing the native bar.
            this.SetStyle(ControlStyles.UserPaint, true);
            // Painting goes to an off-screen buffer first, so each repaint of the bar does not
            // flicker.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Must follow the SupportsTransparentBackColor style above; Windows Forms rejects a
            // transparent BackColor otherwise.
            this.BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Starts one pixel wider than the control; only its Width is rescaled later to the
            // filled length.
            Rectangle rec = new Rectangle(0, 0, Width+1, this.Height);
            //绘制背景
            SolidBrush br = new SolidBrush(Color.FromArgb(128, Color.White));
            e.Graphics.FillRectangle(br, 1, 2, Width, Height);
            br.Dispose();
            //BoxColor
            if (isDraw == true)
            {
                // Width - 1 keeps the outline's right edge inside the control.
                Rectangle rec1 = new Rectangle(0, 0, this.Width - 1, this.Height-2);
                using (SolidBrush boxBrush = new SolidBrush(this.BoxColor))
                using (Pen pen = new Pen(boxBrush, 1f))
                    e.Graphics.DrawRectangle(pen, rec1);
            }

            // Example: Width 200, Value 50, Maximum 100 gives (int)(201 × 0.5) − 4 = 96. At Value
            // 0 this becomes −4.
            rec.Width = (int)(rec.Width * ((double)Value / Maximum)) - 4;
            br = new SolidBrush(Color.FromArgb(128, Color.Red));
            // Adding 8 to the scaled width makes the red bar 104 pixels wide in the example above.
            // At Value 0 it still shows a 4-pixel sliver.
            e.Graphics.FillRectangle(br, 1, 2, rec.Width + 8, rec.Height);
            br.Dispose();
            // Runs after the custom drawing, so Paint event handlers draw on top of the bar.
            base.OnPaint(e);
        }
               
    }
}
