/*
 * Draws a drop-down-list combo box with bitmap backgrounds chosen by mouse state. The mouse enter,
 * leave, down and up overrides record a State value and invalidate. OnPaint then draws the dark or
 * light bitmap over the whole client area, the selected item's text through
 * StaticMethod.DrawComboBoxText, and, for some states, a gradient fill or a border. The shapes
 * come from _ptArray, a 344×72 rectangle scaled by the ratio of the control's size to the dark
 * bitmap's size. SetRegion builds it on the first invalidation, and OnSizeChanged rebuilds it on
 * every size change. OnDrawItem paints dropdown entries centred, with a fixed-colour background
 * for the focused entry.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Common.Class;

namespace ElreNor
{
    /// <summary>
    /// 物件級單選控制項的類別實作
    /// </summary>
    public class MyComboBox : ComboBox
    {

        private const int WS_VSCROLL = 0x00200000;
        private const int Winding = 2;

        public const int FormWidth = 160;
        public const int FormHeight = 18;
        Point[] _ptArray;

        private float _widthScale;
        private float _heightScale;

        /// <summary>
        /// Current visual state. Mouse events and OnSelectionChangeCommitted set it, OnPaint forces
        /// it to Disable while the control is disabled, and OnPaint's switch reads it.
        /// </summary>
        private State _state = State.MouseLeave;

        String strDarkImg = "ElreNor.Image.BtnComboBoxDark.png";
        String strLightImg = "ElreNor.Image.BtnComboBoxLight.png";

        /// <summary>
        /// Bitmap drawn for the leave, up, enable and disable states; its size is the basis for the
        /// shape scaling, and it is disposed with the control.
        /// </summary>
        public Bitmap BtnNormalStateBgImg = Common.Resource1.BtnComboBoxDark_png;
        /// <summary>
        /// Bitmap drawn for the enter and down states.
        /// </summary>
        public Bitmap BtnLightStateBgImg = Common.Resource1.BtnComboBoxLight;
        /// <summary>
        /// SetRegion adds the scaled polygon to this path, once.
        /// </summary>
        readonly GraphicsPath _path = new GraphicsPath();//正规化路径

        /// <summary>
        /// Cleared after the first SetRegion call, so the polygon is added to _path only once.
        /// </summary>
        bool _mBIsFirstSetRegion = true;
        /**
         *  +    SetStyle(ControlStyles.OptimizedDoubleBuffer, true);重绘控制项时对控制项加双重缓冲，可减轻闪烁问题。
         *  +    SetStyle(ControlStyles.UserPaint, true);控制项会自行绘制自己 (在内部) 而不是由作业系统绘制。若未设定这个样式，控制项即会通知作业系统它必须自行绘制。
         *  +    SetStyle(ControlStyles.SupportsTransparentBackColor, true);若 Alpha 元件小于 255 即让控制项接受透明度。此样式仅在同时设定 UserPaint 为 true 时才有作用。
         * https://msdn.microsoft.com/zh-cn/library/system.windows.forms.controlstyles(v=vs.110).aspx
         */
        public MyComboBox()
        {
            // DropDownList makes the box select-only, so the text shown is always SelectedItem,
            // which OnPaint draws itself.
            this.DropDownStyle = ComboBoxStyle.DropDownList; 
            try
            {
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.ResizeRedraw,true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            }
            catch
            {
            }
        }

        #region 重新定义Enter、Leave，Down、Up事件
        //滑鼠进入
        protected override void OnMouseEnter(EventArgs e)
        {
            _state = State.MouseEnter;
            Invalidate();

            base.OnMouseEnter(e);
        }

        //滑鼠离开
        protected override void OnMouseLeave(EventArgs e)
        {
            _state = State.MouseLeave;
            Invalidate();

            base.OnMouseLeave(e);
        }

        //按下滑鼠
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Other buttons return before base.OnMouseDown, so for them neither the state nor the
            // MouseDown event changes.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            _state = State.MouseDown;
            Invalidate();

            base.OnMouseDown(e);
        }

        //放开滑鼠
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only a left release moves to MouseUp, but every release repaints.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                _state = State.MouseUp;
            }

            Invalidate();

            base.OnMouseUp(e);
        }
        #endregion

        /// <summary>
        /// Runs SetRegion on each invalidation; after the first call it does nothing.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            SetRegion();
            base.OnInvalidated(e);
        }

        /// <summary>
        /// Scales a 344 by 72 rectangle by control size over dark-bitmap size. For example, a width
        /// scale of 0.5 and a height scale of 0.25 give corners (0,0), (172,0), (172,18) and
        /// (0,18), and the int casts drop any fractions. BtnNormalStateBgImg must be non-null here.
        /// </summary>
        public void SetRegion()
        {
            if (_mBIsFirstSetRegion)
            {

                float btnWidth = this.Width;
                float btnHeight = this.Height;

                //顶点水平及垂超始点为X:0,Y:0
                float normalBgImgWidth = BtnNormalStateBgImg.Width;
                float normalBgImgHeight = BtnNormalStateBgImg.Height;

                double widthScale = btnWidth / normalBgImgWidth;
                double heightScale = btnHeight / normalBgImgHeight;

                _widthScale = (float)widthScale;
                _heightScale = (float)heightScale;

                _ptArray = new[]
                               {
                                    new Point((int)(0 * (_widthScale)),(int)(0* _heightScale)),
                                   new Point((int)( 344* _widthScale),(int)(0* _heightScale)),
                                   new Point((int)((344)* _widthScale),(int)( 72* _heightScale)),
                                   new Point((int)(0* _widthScale),(int)( 72* _heightScale))
                               };
                _path.AddPolygon(_ptArray);
                _mBIsFirstSetRegion = false;
            }

        }

        /// <summary>
        /// Returns without drawing when the dark bitmap is null. A disabled control switches _state
        /// to Disable here, and it stays so until a mouse event or a committed selection changes
        /// it. The brushes, pen and paths are created for each paint and disposed after the switch.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            SuspendLayout();
            try
            {
                if (BtnNormalStateBgImg == null)
                {
                    return;
                }
                if (!Enabled)
                {
                    _state = State.Disable;
                }

                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;


                //控制项边框
                Rectangle rect = new Rectangle(0, 0, Width, Height);

                if (rect == Rectangle.Empty)
                {
                    return;
                }

                //设置边框路径
                GraphicsPath innerPath = CalculateShape.GetOffSetGraphicsPath(1, _ptArray);
                // Vertical gradient from translucent light blue at the top to fully transparent
                // white, laid over the bitmap in the enter and up states.
                LinearGradientBrush innerBrush = new LinearGradientBrush(rect, Color.FromArgb(85, Color.LightBlue), Color.FromArgb(0, Color.White), LinearGradientMode.Vertical);

                GraphicsPath outerPath = CalculateShape.GetOffSetGraphicsPath(2, _ptArray);
                PathGradientBrush outerBrush = new PathGradientBrush(outerPath);
                outerBrush.CenterColor = ControlPaint.DarkDark(Color.LightBlue);
                outerBrush.SurroundColors = new Color[] { Color.Gray };
                Pen rightLightBorderPen = new Pen(Color.LightBlue, 2f);

                // Enter draws the light bitmap, the text and the inner gradient; down draws the
                // light bitmap with a 2-pixel light-blue border, then the text. Leave draws the
                // dark bitmap and text, and up adds the inner gradient. Enable and disable fill
                // the outer path before the dark bitmap, which covers it where they overlap.
                switch (_state)
                {
                    case State.MouseEnter://滑鼠放上

                        g.DrawImage(BtnLightStateBgImg, rect);
                        if (SelectedItem != null)
                            StaticMethod.DrawComboBoxText(SelectedItem.ToString(), Font, ref g, ref rect, ForeColor, RightToLeft);
                        g.FillPath(innerBrush, innerPath);
                        break;
                    case State.MouseDown://按下滑鼠

                        g.DrawImage(BtnLightStateBgImg, rect);
                        g.DrawRectangle(rightLightBorderPen, rect);
                        if (SelectedItem != null)
                            StaticMethod.DrawComboBoxText(SelectedItem.ToString(), Font, ref g, ref rect, ForeColor, RightToLeft);
                        break;
                    case State.MouseLeave://滑鼠离开
                        g.DrawImage(BtnNormalStateBgImg, rect);
                        if (SelectedItem != null)
                            StaticMethod.DrawComboBoxText(SelectedItem.ToString(), Font, ref g, ref rect, ForeColor, RightToLeft);
                        break;
                    case State.MouseUp://放开滑鼠

                        g.DrawImage(BtnNormalStateBgImg, rect);
                        if (SelectedItem != null)
                            StaticMethod.DrawComboBoxText(SelectedItem.ToString(), Font, ref g, ref rect, ForeColor, RightToLeft);
                        g.FillPath(innerBrush, innerPath);
                        break;
                    case State.Enable:
                        g.FillPath(outerBrush, outerPath);
                        g.DrawImage(BtnNormalStateBgImg, rect);
                        if (SelectedItem != null)
                            StaticMethod.DrawComboBoxText(SelectedItem.ToString(), Font, ref g, ref rect, ForeColor, RightToLeft);
                        break;
                    case State.Disable:
                        g.FillPath(outerBrush, outerPath);
                        g.DrawImage(BtnNormalStateBgImg, rect);
                        if (SelectedItem != null)
                            StaticMethod.DrawComboBoxText(SelectedItem.ToString(), Font, ref g, ref rect, ForeColor, RightToLeft);
                        break;
                }
                innerPath.Dispose();
                innerBrush.Dispose();
                outerPath.Dispose();
                outerBrush.Dispose();
                rightLightBorderPen.Dispose();

            }
            catch
            {
            }
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Paints one dropdown entry; a negative index returns without drawing anything.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle itemBounds = e.Bounds;
            if (e.Index == -1 || e.Index < 0)
            {
                return;
            }

            Rectangle tempRect = itemBounds;

            // Width becomes Left + 6, so Right is 2×Left + 6; for an entry with Left 0, the
            // shifted X is 6.
            tempRect.Width = tempRect.Left + 6;
            itemBounds.X = tempRect.Right;

            String text = this.Items[e.Index].ToString();
            StringFormat strTemp = new StringFormat();
            strTemp.Alignment = StringAlignment.Center;
            using (SolidBrush mySolidBrush = new SolidBrush(BackColor))
            {
                if ((e.State & DrawItemState.Focus) == 0)
                {
                    mySolidBrush.Color = BackColor;
                    // The band starts 23 pixels left of the shifted X and is 15 pixels wider, so
                    // Left 0 and Width 100 give a band from X −17 to 98; the string is centred in
                    // the same band.
                    Rectangle repl = new Rectangle(itemBounds.X - 23, itemBounds.Y, itemBounds.Width + 15, itemBounds.Height);
                    e.Graphics.FillRectangle(mySolidBrush, repl);
                    mySolidBrush.Color = ForeColor;
                    // Text under two visible characters gets one extra pixel of width, which moves
                    // its centred position slightly.
                    if (text.Trim().Length < 2)
                    {
                        itemBounds.Width += 1;
                    }
                    Rectangle layoutRectangle = new Rectangle(itemBounds.X - 23, itemBounds.Y, itemBounds.Width + 15, itemBounds.Height);
                    e.Graphics.DrawString(text, Font, mySolidBrush, layoutRectangle, strTemp);
                }
                else
                {
                    // The focused entry uses a fixed RGB background with the system highlight text
                    // colour.
                    mySolidBrush.Color = Color.FromArgb(136, 27, 33);
                    Rectangle repl = new Rectangle(itemBounds.X - 23, itemBounds.Y, itemBounds.Width + 15, itemBounds.Height);
                    e.Graphics.FillRectangle(mySolidBrush, repl);
                    mySolidBrush.Color = SystemColors.HighlightText;
                    Rectangle layoutRectangle = new Rectangle(itemBounds.X - 23, itemBounds.Y, itemBounds.Width + 15, itemBounds.Height);
                    e.Graphics.DrawString(text, Font, mySolidBrush, layoutRectangle, strTemp);
                }
            }
            strTemp.Dispose();
        }

        #region OnSizeChanged
        /// <summary>
        /// Recomputes the scale factors and _ptArray from the new size each time, with the same
        /// arithmetic as SetRegion, while _path keeps the polygon SetRegion first added. The dark
        /// bitmap must be non-null here, or reading its Width throws.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            float btnWidth = this.Width;
            float btnHeight = this.Height;

            //顶点水平及垂超始点为X:0,Y:0
            float normalBgImgWidth = BtnNormalStateBgImg.Width;
            float normalBgImgHeight = BtnNormalStateBgImg.Height;

            double widthScale = btnWidth / normalBgImgWidth;
            double heightScale = btnHeight / normalBgImgHeight;

            //直角坐标系
            _widthScale = (float)widthScale;
            _heightScale = (float)heightScale;

            _ptArray = new[]
                               {
                                    new Point((int)(0 * (_widthScale)),(int)(0* _heightScale)),
                                   new Point((int)( 344* _widthScale),(int)(0* _heightScale)),
                                   new Point((int)((344)* _widthScale),(int)( 72* _heightScale)),
                                   new Point((int)(0* _widthScale),(int)( 72* _heightScale))
                               };

            
            base.OnSizeChanged(e);
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the dark bitmap is disposed here.
                BtnNormalStateBgImg.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// After a selection is committed, the state returns to MouseLeave, so the dark bitmap is
        /// drawn even while the pointer may still be over the control.
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            _state = State.MouseLeave;
            Invalidate();
            base.OnSelectionChangeCommitted(e);
        }

    }
}
