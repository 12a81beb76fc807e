/*
 * A small top-most window that shows a message label and two buttons over a background image. On
 * load it takes the label and OK texts from MainForm.CurrentLanList and the font from DeviceInfo.
 * Dragging on the picture moves the window. OK hides this window and, if one was given, the main
 * form, while the close button closes only this window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MG400.Properties;
using Common;

namespace MG400
{
    namespace 小界面
    {
        /// <summary>
        /// Top-most borderless notice that no device is connected.
        /// </summary>
        public class NotFunction : Form
        {
            private IContainer components = null;
            private PictureBox picImage;
            /// <summary>
            /// Set only by the MainForm constructor and read only by the OK handler.
            /// </summary>
            private MainForm _main;
            private ImageButton btnClose;
            private ImageButton btnOk;
            private System.Windows.Forms.Label label1;


            public NotFunction()
            {
                InitializeComponent();
            }

            /// <summary>
            /// The given main form is hidden when OK is pressed; the parameterless constructor
            /// leaves it null.
            /// </summary>
            public NotFunction(MainForm main)
            {
                InitializeComponent();
                _main = main;
            }

            /// <summary>
            /// The picture is docked to fill the form, so a press anywhere outside the label and
            /// buttons starts a drag.
            /// </summary>
            private void picImage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    CommonClass.ReleaseCapture();
                    // Same borderless drag as the other dialogs: release capture, then send the
                    // system move command.
                    CommonClass.SendMessage(this.Handle, (int)CommonClass.WM.WM_SYSCOMMAND, 0xf011, 0);
                }
            }

            private void btnClose_MouseUp(object sender, MouseEventArgs e)
            {
                // This closes only this notice; the main form is not touched.
                this.Close();
            }

            /// <summary>
            /// OK only hides this form and the main form, so both objects stay alive to be shown
            /// again; the close button closes it instead.
            /// </summary>
            private void btnOk_MouseUp(object sender, MouseEventArgs e)
            {
                // The null check covers a form built with the parameterless constructor.
                if (_main != null)
                    _main.Hide();
                this.Hide();
            }

            /// <summary>
            /// Load runs before the form is first shown, so the language texts are in place when it
            /// appears.
            /// </summary>
            private void NotFunction_Load(object sender, EventArgs e)
            {
                SetLanguage();
            }

            public void SetLanguage()
            {
                // Texts are set before fonts. A missing language entry leaves everything
                // unchanged. A font failure, such as _FontSize still 0, keeps the new texts with
                // the designer fonts; the catch swallows both.
                try
                {
                    this.label1.Text = MainForm.CurrentLanList[139];
                    this.btnOk.Text = MainForm.CurrentLanList[76];

                    this.label1.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold);
                    this.btnOk.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold);
                }
                catch (Exception)
                {

                }
            }
            /// <summary>
            /// InitializeComponent never assigns components, so here only the base disposal runs.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// The label, close button, OK button and picture are added in that order. The first
            /// control added is drawn in front, so the full-size picture stays behind the others.
            /// </summary>
            private void InitializeComponent()
            {
                this.picImage = new System.Windows.Forms.PictureBox();
                this.btnClose = new Common.ImageButton();
                this.btnOk = new Common.ImageButton();
                this.label1 = new System.Windows.Forms.Label();
                ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
                this.SuspendLayout();
                // 
                // picImage
                // 
                this.picImage.BackColor = System.Drawing.Color.Transparent;
                this.picImage.BackgroundImage = global::MG400.Properties.Resources.NotFunction;
                this.picImage.Dock = System.Windows.Forms.DockStyle.Fill;
                this.picImage.Location = new System.Drawing.Point(0, 0);
                this.picImage.Name = "picImage";
                this.picImage.Size = new System.Drawing.Size(352, 159);
                this.picImage.TabIndex = 0;
                this.picImage.TabStop = false;
                this.picImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseDown);
                // 
                // btnClose
                // 
                this.btnClose.action = 0;
                this.btnClose.BackColor = System.Drawing.Color.Transparent;
                this.btnClose.DefaultName = null;
                this.btnClose.DefaultValue = 0;
                this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
                this.btnClose.DownImage = global::MG400.Properties.Resources.CloseDown;
                this.btnClose.flag = 0;
                this.btnClose.ForeColor = System.Drawing.Color.White;
                this.btnClose.HoverImage = global::MG400.Properties.Resources.CloseHover;
                this.btnClose.id = 0;
                this.btnClose.IsSmall = false;
                this.btnClose.Location = new System.Drawing.Point(321, 12);
                this.btnClose.Name = "btnClose";
                this.btnClose.NormalImage = global::MG400.Properties.Resources.CloseNormal;
                this.btnClose.Size = new System.Drawing.Size(19, 19);
                this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
                this.btnClose.TabIndex = 5;
                this.btnClose.TabStop = false;
                this.btnClose.temptag = ((byte)(0));
                this.btnClose.ToolTipText = null;
                this.btnClose.value = 0;
                this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseUp);
                // 
                // btnOk
                // 
                this.btnOk.action = 0;
                this.btnOk.BackColor = System.Drawing.Color.Transparent;
                this.btnOk.DefaultName = null;
                this.btnOk.DefaultValue = 0;
                this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
                this.btnOk.DownImage = global::MG400.Properties.Resources.btnDown;
                this.btnOk.flag = 0;
                this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.btnOk.ForeColor = System.Drawing.Color.White;
                this.btnOk.HoverImage = global::MG400.Properties.Resources.btnHover;
                this.btnOk.id = 0;
                this.btnOk.IsSmall = false;
                this.btnOk.Location = new System.Drawing.Point(150, 110);
                this.btnOk.Name = "btnOk";
                this.btnOk.NormalImage = global::MG400.Properties.Resources.btnNormal;
                this.btnOk.Size = new System.Drawing.Size(77, 28);
                this.btnOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
                this.btnOk.TabIndex = 4;
                this.btnOk.TabStop = false;
                this.btnOk.temptag = ((byte)(0));
                this.btnOk.Text = "确定";
                this.btnOk.ToolTipText = null;
                this.btnOk.value = 0;
                this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOk_MouseUp);
                // 
                // label1
                // 
                this.label1.BackColor = System.Drawing.Color.Transparent;
                this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.label1.ForeColor = System.Drawing.Color.White;
                this.label1.Location = new System.Drawing.Point(132, 55);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(195, 52);
                this.label1.TabIndex = 6;
                this.label1.Text = "当前未连接到设备!";
                // 
                // NotFunction
                // 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.BackgroundImage = global::MG400.Properties.Resources.NotFunction;
                this.ClientSize = new System.Drawing.Size(352, 159);
                this.Controls.Add(this.label1);
                this.Controls.Add(this.btnClose);
                this.Controls.Add(this.btnOk);
                this.Controls.Add(this.picImage);
                this.DoubleBuffered = true;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.Name = "NotFunction";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "NotFunction";
                this.TopMost = true;
                this.Load += new System.EventHandler(this.NotFunction_Load);
                ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

            }
        }
    }
}
