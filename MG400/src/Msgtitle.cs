/*
 * A borderless, draggable message box that shows a title and a message and returns OK or Cancel to
 * its caller through DialogResult. The constructors only store the texts and flags. On Load,
 * ShowTxt copies the texts into the controls, and setlan replaces the button captions with
 * localized strings and applies the device font. OK either closes the dialog or ends the
 * application, depending on isexit.
 */
using Common;
using MG400.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MG400
{
	public class Msgtitle : Form
	{
		/// <summary>
		/// When true, OK ends the application instead of returning. Only the four-argument
		/// constructor sets it; otherwise it stays false.
		/// </summary>
		public bool isexit;

		public string MsgName = string.Empty;

		public string Msgtitles = string.Empty;


		private IContainer components = null;

		private Label msgtxt;

		private ImageButton btnOK;

		private ImageButton btnCancel;

		private ImageButton imageButton2;

		public Msgtitle(string msg, string title)
		{
			this.InitializeComponent();
			this.MsgName = msg;
			this.Msgtitles = title;
		}

		public Msgtitle(string msg, string title, bool show, bool exit)
		{
			this.InitializeComponent();
			this.MsgName = msg;
			this.Msgtitles = title;
			// Cancel is shown only when show is true; the two-argument constructor keeps the
			// designer's visible Cancel.
			this.btnCancel.Visible = show;
			this.isexit = exit;
		}

		private void Msgtitle_Load(object sender, EventArgs e)
		{
			// Texts are copied to the controls on Load, so MsgName and Msgtitles set after
			// construction but before showing still appear.
			this.ShowTxt();
			this.setlan();
		}

		public void setlan()
		{
			// CurrentLanList must hold at least 78 entries.
			this.btnOK.Text = MainForm.CurrentLanList[76];
			this.btnCancel.Text = MainForm.CurrentLanList[77];
			this.SetFont();
		}

		/// <summary>
		/// Each call builds new Font objects from DeviceInfo's font name and size, replacing the
		/// designer's fonts on all four controls.
		/// </summary>
		private void SetFont()
		{
			this.msgtxt.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold);
			this.btnOK.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold);
			this.btnCancel.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold);
			this.imageButton2.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold);
		}

		public void ShowTxt()
		{
			// The title is drawn as text over the image button at the top-left of the box.
			this.imageButton2.Text = this.Msgtitles;
			this.msgtxt.Text = this.MsgName;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.isexit)
			{
				// Confirm with isexit quits the whole application, so the caller never gets a
				// DialogResult back.
				Application.ExitThread();
				Application.Exit();
			}
			else
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel returns Cancel even when isexit is true.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void Msgtitle_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button starts a drag. Releasing capture before sending the system
			// command lets Windows move this title-less form.
			if (MouseButtons.Left == e.Button)
			{
				CommonClass.ReleaseCapture();
				CommonClass.SendMessage(base.Handle, (int)CommonClass.WM.WM_SYSCOMMAND, 0xF011, 0);
			}
		}

		/// <summary>
		/// The label covers the middle of the box, so it repeats the form's drag handling.
		/// </summary>
		private void msgtxt_MouseDown(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Left == e.Button)
			{
				CommonClass.ReleaseCapture();
				CommonClass.SendMessage(base.Handle, (int)CommonClass.WM.WM_SYSCOMMAND, 0xF011, 0);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Msgtitle));
			this.msgtxt = new Label();
			this.btnOK = new ImageButton();
			this.btnCancel = new ImageButton();
			this.imageButton2 = new ImageButton();
			((ISupportInitialize)this.btnOK).BeginInit();
			((ISupportInitialize)this.btnCancel).BeginInit();
			((ISupportInitialize)this.imageButton2).BeginInit();
			base.SuspendLayout();
			this.msgtxt.BackColor = Color.Transparent;
			this.msgtxt.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.msgtxt.ForeColor = Color.White;
			this.msgtxt.Location = new Point(16, 62);
			this.msgtxt.Name = "msgtxt";
			this.msgtxt.Size = new Size(309, 46);
			this.msgtxt.TabIndex = 1;
			this.msgtxt.Text = "需要提示的内容";
			this.msgtxt.TextAlign = ContentAlignment.MiddleCenter;
			this.msgtxt.MouseDown += new MouseEventHandler(this.msgtxt_MouseDown);
			this.btnOK.action = 0;
			this.btnOK.BackColor = Color.Transparent;
			this.btnOK.DefaultName = null;
			this.btnOK.DefaultValue = 0;
			this.btnOK.DialogResult = DialogResult.None;
			this.btnOK.DownImage = Resources.小_红按钮;
			this.btnOK.flag = 0;
			this.btnOK.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.btnOK.ForeColor = Color.White;
			this.btnOK.HoverImage = Resources.小_白按钮;
			this.btnOK.id = 0;
			this.btnOK.IsSmall = false;
			this.btnOK.Location = new Point(133, 129);
			this.btnOK.Name = "btnOK";
			this.btnOK.NormalImage = Resources.小_原按钮;
			this.btnOK.Size = new Size(77, 28);
			this.btnOK.SizeMode = PictureBoxSizeMode.AutoSize;
			this.btnOK.TabIndex = 64;
			this.btnOK.TabStop = false;
			this.btnOK.temptag = 0;
			this.btnOK.Text = "确认";
			this.btnOK.ToolTipText = null;
			this.btnOK.value = 0;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.action = 0;
			this.btnCancel.BackColor = Color.Transparent;
			this.btnCancel.DefaultName = null;
			this.btnCancel.DefaultValue = 0;
			this.btnCancel.DialogResult = DialogResult.None;
			this.btnCancel.DownImage = Resources.小_红按钮;
			this.btnCancel.flag = 0;
			this.btnCancel.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.HoverImage = Resources.小_白按钮;
			this.btnCancel.id = 0;
			this.btnCancel.IsSmall = false;
			this.btnCancel.Location = new Point(229, 130);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NormalImage = Resources.小_原按钮;
			this.btnCancel.Size = new Size(77, 28);
			this.btnCancel.SizeMode = PictureBoxSizeMode.AutoSize;
			this.btnCancel.TabIndex = 65;
			this.btnCancel.TabStop = false;
			this.btnCancel.temptag = 0;
			this.btnCancel.Text = "取消";
			this.btnCancel.ToolTipText = null;
			this.btnCancel.value = 0;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.imageButton2.action = 0;
			this.imageButton2.BackColor = Color.Transparent;
			this.imageButton2.DefaultName = null;
			this.imageButton2.DefaultValue = 0;
			this.imageButton2.DialogResult = DialogResult.None;
			this.imageButton2.DownImage = null;
			this.imageButton2.flag = 0;
			this.imageButton2.Font = new Font("微软雅黑", 10f, FontStyle.Bold);
			this.imageButton2.ForeColor = Color.White;
			this.imageButton2.HoverImage = null;
			this.imageButton2.id = 0;
			this.imageButton2.IsSmall = false;
			this.imageButton2.Location = new Point(5, 8);
			this.imageButton2.Name = "imageButton2";
			this.imageButton2.NormalImage = Resources.右边_共用主题框;
			this.imageButton2.Size = new Size(101, 27);
			this.imageButton2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.imageButton2.TabIndex = 148;
			this.imageButton2.TabStop = false;
			this.imageButton2.temptag = 0;
			this.imageButton2.ToolTipText = null;
			this.imageButton2.value = 0;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(48, 48, 48);
			this.BackgroundImage = Resources.GK1050_提示框;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			base.ClientSize = new Size(342, 182);
			base.Controls.Add(this.imageButton2);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.msgtxt);
			this.DoubleBuffered = true;
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "Msgtitle";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "GT200";
			base.Load += new EventHandler(this.Msgtitle_Load);
			base.MouseDown += new MouseEventHandler(this.Msgtitle_MouseDown);
			((ISupportInitialize)this.btnOK).EndInit();
			((ISupportInitialize)this.btnCancel).EndInit();
			((ISupportInitialize)this.imageButton2).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
