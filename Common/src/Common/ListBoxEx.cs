/*
 * Owner-draws a list box whose entries are ListBoxItem objects, painting every row itself in
 * OnPaint as a number, an optional small image, a title and a time with an "ms" suffix, with the
 * selected row in red. PaintInitialize fills in default colors and rebuilds the shared brushes
 * before each paint, and one row rectangle is reused through the loop. A double click, when
 * canDoubleClick is set, lays a multiline TextBox over the selected row holding its title, and
 * OnClick copies the trimmed text back into that item's Title. Mouse wheel messages are dropped in
 * WndProc, and the vertical scrollbar style is removed from CreateParams unless VerticalScrollbar
 * is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Common
{
    /// <summary>
    /// 自绘图的listBox列表控件。
    /// </summary>
    public class ListBoxExx : ListBox
    {
        #region Class Vars

        /// <summary>
        /// Window style bit cleared from CreateParams so the control is created without a vertical
        /// scrollbar.
        /// </summary>
        private const int WS_VSCROLL = 0x00200000;
        private Color _TitleColor;
        private Color _DescriptionColor;
        private Color _BodyColor;
        private Color _SelectedColor;
        private Pen BorderPens;
        private Brush TitleBrush;
        private Brush DescriptionBrush;
        private Brush SelectedBrush;
        /// <summary>
        /// Shared row rectangle rewritten for each item in OnPaint, so after a paint it holds only
        /// the last row's bounds.
        /// </summary>
        private Rectangle ItemRec;
        /// <summary>
        /// Read by CreateParams; change it only through VerticalScrollbar so the window handle is
        /// recreated and the style takes effect.
        /// </summary>
        private bool verticalScrollbar = false;
        /// <summary>
        /// Backing field for canDoubleClick; while false, OnMouseDoubleClick never opens the title
        /// editor.
        /// </summary>
        bool _canDoubleClick = false;

        /// <summary>
        /// 是否可以修改Title标题。
        /// </summary>
        public bool canDoubleClick
        {
            get { return _canDoubleClick; }
            set { _canDoubleClick = value; }
        }

        #endregion Class Vars
        #region Constructor(s)
        /// <summary>
        /// Assigned as given; an empty color is replaced with black by PaintInitialize on the next
        /// paint, and the result feeds TitleBrush, which draws unselected rows.
        /// </summary>
        public Color TitleColor
        {
            get
            {
                return _TitleColor;
            }
            set
            {
                try
                {
                    _TitleColor = value;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Item 描述的颜色。
        /// </summary>
        public Color DescriptionColor
        {
            // Replaced with black by PaintInitialize when empty, and used to build
            // DescriptionBrush.
            get
            {
                return _DescriptionColor;
            }
            set
            {
                try
                {
                    _DescriptionColor = value;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// ListBoxExx的背景颜色。
        /// </summary>
        public Color BodyColor
        {
            // Replaced with LightSteelBlue by PaintInitialize when empty, and used to build
            // BorderPens.
            get
            {
                return _BodyColor;
            }
            set
            {
                try
                {
                    _BodyColor = value;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// 选中Item的颜色。
        /// </summary>
        public Color SelectedColor
        {
            // Replaced with white by PaintInitialize when empty, and used to build SelectedBrush;
            // the selected row itself is drawn with a red brush in DrawSelectItems.
            get
            {
                return _SelectedColor;
            }
            set
            {
                try
                {
                    _SelectedColor = value;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }


        /// <summary>
        /// One editor reused for every title edit; it becomes a child of the list only when
        /// OnMouseDoubleClick sets its Parent.
        /// </summary>
        TextBox txtEdit = new TextBox();
        /// <summary>
        /// 内部私有。
        /// </summary>
        ListBoxItem clickItem = null;

        /// <summary>
        /// With UserPaint set, the rows come from OnPaint; the ItemHeight of 50 is the row spacing
        /// that OnPaint and OnMouseDoubleClick use to place rows.
        /// </summary>
        public ListBoxExx()
            : base()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.ItemHeight = 50;
            ItemRec = new Rectangle();
        }
        #endregion Constructor(s)
        void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }       

        /// <summary>
        /// Every item is painted, including those scrolled above the top, which get a negative Y
        /// and are clipped. Each entry must be a ListBoxItem, or the casts in the draw methods
        /// throw InvalidCastException.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            PaintInitialize();
            for (int i = 0; i < this.Items.Count; i++)
            {
                ItemRec.X = 1;
                // Row position relative to the first visible item: with TopIndex 2, ItemHeight 50
                // and i 3, Y is (−2+3)×50 = 50, while rows above TopIndex land at negative Y.
                ItemRec.Y = (-TopIndex + i) * ItemHeight;
                ItemRec.Width = this.Width - 3;
                // Two pixels shorter than the spacing, leaving a gap between rows; the image
                // height in the draw methods is derived from this value.
                ItemRec.Height = ItemHeight-2;

                if (this.SelectedIndex == i)
                {
                    DrawSelectItems(pe, i, ItemRec);
                }
                else
                    DrawNormalItems(pe, i, ItemRec);
            }
            // Called after the rows are drawn, so handlers of the Paint event draw on top of them.
            base.OnPaint(pe);
        }

        /// <summary>
        /// Draws the selected row with a red brush created and disposed in each call. The text y is
        /// rec.Y + ItemHeight − 20, so with ItemHeight 50 a row at Y 50 has its text at 80; the
        /// columns start at x 25 for Num, 88 for Title and 250 for Time plus "ms".
        /// </summary>
        private void DrawSelectItems(PaintEventArgs pe, int Index, Rectangle rec)
        {
            SolidBrush redBrush = new SolidBrush(Color.Red);
          
            pe.Graphics.DrawString(((Common.ListBoxItem)this.Items[Index]).Num.ToString(), this.Font, redBrush, new PointF(25.0f, rec.Y + (ItemHeight - 20)));
            pe.Graphics.DrawString(((Common.ListBoxItem)this.Items[Index]).Title, this.Font, redBrush, new PointF(88f, rec.Y + (ItemHeight - 20)));
            pe.Graphics.DrawString(((Common.ListBoxItem)this.Items[Index]).Time.ToString() + "ms", this.Font, redBrush, new PointF(250f, rec.Y + (ItemHeight - 20)));
            // The image sits at x 68 between the number and title columns, 17 pixels wide and
            // rec.Height − 3 tall, which is 45 with ItemHeight 50; items without an image skip it.
            if (((Common.ListBoxItem)this.Items[Index]).ItemImage != null)
                pe.Graphics.DrawImage(((Common.ListBoxItem)this.Items[Index]).ItemImage, 68, rec.Y, 17, rec.Height-3);
            redBrush.Dispose();
        }

        /// <summary>
        /// Same layout as DrawSelectItems but with TitleBrush, which PaintInitialize must have
        /// created first; OnPaint calls them in that order.
        /// </summary>
        private void DrawNormalItems(PaintEventArgs pe, int Index, Rectangle rec)
        {
            pe.Graphics.DrawString(((Common.ListBoxItem)this.Items[Index]).Num.ToString(), this.Font, TitleBrush, new PointF(25.0f, rec.Y + (ItemHeight - 20)));
            pe.Graphics.DrawString(((Common.ListBoxItem)this.Items[Index]).Title, this.Font, TitleBrush, new PointF(88f, rec.Y + (ItemHeight - 20)));
            pe.Graphics.DrawString(((Common.ListBoxItem)this.Items[Index]).Time.ToString() + "ms", this.Font, TitleBrush, new PointF(250f, rec.Y + (ItemHeight - 20)));
            if (((Common.ListBoxItem)this.Items[Index]).ItemImage != null)
                pe.Graphics.DrawImage(((Common.ListBoxItem)this.Items[Index]).ItemImage, 68, rec.Y, 17, rec.Height-3);
        }

        private void DrawDisabledItems(PaintEventArgs pe, int Index)
        {
            return;
        }

        /// <summary>
        /// Repaints the whole list before raising MouseClick so the row that has just become
        /// selected is drawn in red.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            this.Refresh();
            base.OnMouseClick(e);
        }


        /// <summary>
        /// Commits an open title edit: trimmed text that is non-empty and shorter than 15
        /// characters becomes clickItem's Title, matching the 14-character MaxLength set when the
        /// editor opens. If the editor text matches the pattern below, the editor is hidden;
        /// otherwise clickItem is selected again. The list is then painted on a new Graphics and
        /// refreshed.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            string regexPhone = "^\\b+$";
            Regex r = new Regex(regexPhone);
            if (clickItem != null)
            {
                if (txtEdit.Visible == true)
                {
                    if (!string.IsNullOrEmpty(txtEdit.Text.Trim()))
                    {
                        // Text of 15 or more characters after trimming, or text that is only
                        // spaces, leaves the old title in place.
                        if (txtEdit.Text.Trim().Length < 15)
                        {
                            clickItem.Title = txtEdit.Text.Trim();
                        }
                    }
                }
            }

            if (r.IsMatch(this.txtEdit.Text))
            {
                txtEdit.Visible = false;
            }
            else
            {
                this.SelectedItem = clickItem;

            }
            PaintEventArgs ee = new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle);

            OnPaint(ee);
            this.Refresh();
        }

        private bool isnumeric(String itemvalue)
        {
            return isregex("^(-?[0-9]*[.]*[0-9]{0,3})$", itemvalue);
        }

        private bool isregex(String regexvalue, String itemvalue)
        {
            try
            {
                Regex reg1 = new Regex(regexvalue);
                if (reg1.IsMatch(itemvalue))
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Paints the rows directly on a new Graphics, disposes that Graphics, then refreshes the
        /// whole control.
        /// </summary>
        private void OnMouseWheel(object sender, MouseEventArgs e)
        {    
            PaintEventArgs ee = new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle);
            OnPaint(ee);
            ee.Graphics.Dispose();
            this.Refresh();
        }

        /// <summary>
        /// After repainting and raising DoubleClick, opens the editor only when canDoubleClick is
        /// set and a row is selected. The editor uses the same row arithmetic as OnPaint, so
        /// TopIndex 0 and index 2 put it at Y 100; it is Width − 20 wide and ItemHeight − 2 tall.
        /// clickItem keeps the edited item for OnClick.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            PaintEventArgs ee = new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle);
            OnPaint(ee);
            ee.Graphics.Dispose();
            this.Refresh();
            base.OnMouseDoubleClick(e);
            if (this.canDoubleClick && this.SelectedIndex >= 0)
            {
                int itemindex = this.SelectedIndex;
                clickItem = (ListBoxItem)this.Items[this.SelectedIndex];
                string txtValue = clickItem.Title;

                Rectangle rec;
                rec = new Rectangle();
                rec.X = 1;
                rec.Y = (-TopIndex + itemindex) * ItemHeight;
                rec.Width = Width-20;
                rec.Height = ItemHeight-2;
        
                txtEdit.Parent = this;
                // Caps typed input at 14 characters, the longest title OnClick accepts.
                txtEdit.MaxLength = 14;
                txtEdit.Location = new Point(rec.X, rec.Y);
                txtEdit.Multiline = true;
                txtEdit.Size = new Size(rec.Width, rec.Height);
                txtEdit.Visible = true;
                txtEdit.Text = txtValue;
                txtEdit.Focus();
                // Selecting all the text lets the first keystroke replace the old title.
                txtEdit.SelectAll();
            }
        }



        /// <summary>
        /// Initialize Painted objects
        /// </summary>
        private void PaintInitialize()
        {


            // Color.Empty in any of the four colors is replaced with a default here, so the
            // brushes built below never use an empty color.
            this.TitleColor = TitleColor.IsEmpty ? Color.Black : TitleColor;
            this.DescriptionColor = this.DescriptionColor.IsEmpty ? Color.Black : this.DescriptionColor;
            this.BodyColor = this.BodyColor.IsEmpty ? Color.LightSteelBlue : this.BodyColor;
            this.SelectedColor = this.SelectedColor.IsEmpty ? Color.White : this.SelectedColor;
            // The last paint's brushes and pen are replaced here, so they are released first.
            if (this.TitleBrush != null) this.TitleBrush.Dispose();
            if (this.DescriptionBrush != null) this.DescriptionBrush.Dispose();
            if (this.BorderPens != null) this.BorderPens.Dispose();
            if (this.SelectedBrush != null) this.SelectedBrush.Dispose();
            this.TitleBrush = new SolidBrush(this.TitleColor);
            this.DescriptionBrush = new SolidBrush(this.DescriptionColor);
            this.BorderPens = new Pen(this.BodyColor);
            this.SelectedBrush = new SolidBrush(this.SelectedColor);

        }

        /// <summary>
        /// Wheel messages return before base.WndProc, so the base list box never sees them and the
        /// wheel does not scroll the list.
        /// </summary>
        protected override void WndProc(ref Message m)
        {

            if (m.Msg == 0x20a /* WM_MOUSEWHEEL，WM_MOUSEWHEEL为0x20A  WM_MOUSEHWHEEL 为0x20E*/)
            {
                return;
            }

            base.WndProc(ref m);
        }
        /// <summary> 
        /// 获取创建控件时需要的参数。这个函数是继承来的，写好的控件，这里可以照搬，基本格式不用动。 
        /// </summary> 
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            // Read by Windows Forms when the handle is created; the AND NOT clears only WS_VSCROLL
            // and keeps every other style bit the base set.
            get
            {
                CreateParams result = base.CreateParams;
                if (!verticalScrollbar)
                    result.Style &= ~WS_VSCROLL;
                return result;
            }
        }
        /// <summary> 
        /// 获取或设置垂直滚动条显示与否的属性。 
        /// </summary> 
        public virtual bool VerticalScrollbar
        {
            get
            {
                return verticalScrollbar;
            }
            set
            {
                // RecreateHandle runs only on an actual change, because it destroys and rebuilds
                // the window so that CreateParams is read again.
                if (verticalScrollbar != value)
                {
                    verticalScrollbar = value;
                    this.RecreateHandle();
                }
            }
        }
    }
    /// <summary>
    /// 保存ListBoxExx数据的类。
    /// </summary>
    public class ListBoxItem
    {
        /// <summary>
        /// Starts empty, so an item painted before a title is set shows nothing in the title
        /// column; Description, by contrast, starts null.
        /// </summary>
        String _Title = String.Empty;
        String _Description;
        Image _Image;
        int tag;
        int _Time;
        int _num;
        bool _CheckImage;

        /// <summary>
        /// 是否选中图片，默认为不选中状态。
        /// </summary>
        public bool CheckImage
        {
            get { return _CheckImage; }
            set { _CheckImage = value; }
        }
        /// <summary>
        /// 显示的序列标号。
        /// </summary>
        public int Num
        {
            // Drawn in the first column at x 25.
            get { return _num; }
            set { _num = value; }
        }

        /// <summary>
        /// Drawn in the third column at x 250 with an "ms" suffix.
        /// </summary>
        public int Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        public int Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        /// <summary>
        /// Item的标题。
        /// </summary>
        public String Title
        {
            get { return _Title; }
            // Stores value.ToString(), so assigning null throws NullReferenceException and the
            // previous title is kept.
            set { _Title = value.ToString(); }
        }
        /// <summary>
        /// Item的描述。
        /// </summary>
        public String Description
        {
            get { return _Description; }
            // Like Title, assigning null throws NullReferenceException.
            set { _Description = value.ToString(); }
        }
        /// <summary>
        /// Item的图片。
        /// </summary>
        public Image ItemImage
        {
            get { return _Image; }
            set { _Image = value; }
        }
    }  
}
