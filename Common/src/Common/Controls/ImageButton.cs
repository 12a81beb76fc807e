using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A picture that acts as a button: NormalImage at rest, HoverImage under the mouse, DownImage
    /// while pressed, its Text drawn centred over the image and ToolTipText shown on hover.
    /// </summary>
    public class ImageButton : PictureBox
    {
        private Image _normalImage;
        private Image _hoverImage;
        private Image _downImage;
        private string _toolTipText;
        private ToolTip _toolTip;
        private bool _hover;

        public int action;
        public int flag;
        public int id;
        public int value;
        public byte temptag;
        public bool IsSmall;
        public string DefaultName;
        public int DefaultValue;
        public DialogResult DialogResult { get; set; }

        public Image NormalImage
        {
            get { return _normalImage; }
            set { _normalImage = value; if (!_hover) Image = value; }
        }

        public Image HoverImage
        {
            get { return _hoverImage; }
            set { _hoverImage = value; if (_hover) Image = value ?? _normalImage; }
        }

        public Image DownImage
        {
            get { return _downImage; }
            set { _downImage = value; }
        }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                _toolTipText = value;
                if (_toolTip == null) _toolTip = new ToolTip();
                _toolTip.SetToolTip(this, value);
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        [Browsable(true)]
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            if (Enabled) Image = _hoverImage ?? _normalImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Image = _normalImage;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (Enabled && e.Button == MouseButtons.Left) Image = _downImage ?? _normalImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Image = _hover ? (_hoverImage ?? _normalImage) : _normalImage;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : Color.Gray,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }
    }
}
