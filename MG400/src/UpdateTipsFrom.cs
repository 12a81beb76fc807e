/*
 * Borderless prompt that offers a firmware update. The constructors store the message and title,
 * and the Load handler copies them into the controls and applies the language texts and fonts. The
 * checkbox saves the "don't prompt again" setting to the current config file on every change. OK
 * sets _HID.openfw to true and starts UpdateFW, while Cancel sets it to false. Pressing the left
 * button on the form or on the message label drags the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using MG400.小界面;

namespace MG400
{
    public partial class UpdateTipsFrom : Form
    {
        private IContainer components = null;
        public string MsgName = string.Empty;
        public string Msgtitles = string.Empty;
        public string Path = string.Empty;

        /// <summary>
        /// Only this constructor sets Path, which the OK button hands to AutoUpdate; without one
        /// OK opens the update dialog for the user to choose the file.
        /// </summary>
        public UpdateTipsFrom(string msg, string title, string p)
        {
            InitializeComponent();
            MsgName = msg;
            Msgtitles = title;
            Path = p;

        }

        public UpdateTipsFrom(string msg, string title, bool show)
        {
            InitializeComponent();
            MsgName = msg;
            Msgtitles = title;
            // When Cancel is hidden, OK is the only button left on the dialog.
            this.btnCancel.Visible = show;
        }

        public UpdateTipsFrom(string msg, string title, bool show, bool ismove)
        {
            InitializeComponent();
            MsgName = msg;
            Msgtitles = title;
            this.btnCancel.Visible = show;
            if (ismove)
            {
            }
        }
        
        private void Msgtitle_Load(object sender, EventArgs e)
        {
            
            ShowTxt();
            setlan();
            
        }

        public void setlan()
        {          

            // The box starts unchecked, so setting Checked to true here raises CheckedChanged,
            // which writes the same value back to the config file.
            this.qqCheckBoxtips.Checked = MyXML.IsUpdateTip(MainForm.m_sCurConfigFile);
            // Indices 76, 77 and 169 must exist in liCurrentLan, or loading the form throws
            // ArgumentOutOfRangeException.
            this.btnCancel.Text = DeviceInfo.liCurrentLan[77];
            this.btnOK.Text = DeviceInfo.liCurrentLan[76];          
            this.qqCheckBoxtips.Text = DeviceInfo.liCurrentLan[169];
            SetFont();
        }

        private void SetFont()
        {
            this.msgtxt.Font = new Font(DeviceInfo._fontname, 8, FontStyle.Bold);
            this.btnOK.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold);
            this.btnCancel.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold);
            this.imageButton2.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqCheckBoxtips.Font = new Font(DeviceInfo._fontname, 9, FontStyle.Bold);
        }

        public void ShowTxt()
        {
            // The title appears on imageButton2, the image strip at the top left, because the form
            // has no border or caption.
            this.imageButton2.Text = Msgtitles;
            this.msgtxt.Text = MsgName;
        }       

        private void Msgtitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // Mouse capture is released first so the system command can take over the drag.
                // msgtxt_MouseDown repeats this so a press on the label also moves the form.
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, (int)CommonClass.WM.WM_SYSCOMMAND, 0xF011, 0); //移动窗体
            }
        }

        private void msgtxt_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, (int)CommonClass.WM.WM_SYSCOMMAND, 0xF011, 0); //移动窗体
            }
        }

        private void qqCheckBoxtips_CheckedChanged(object sender, EventArgs e)
        {
            // Checked is saved as 1 and unchecked as 0.
            int mode = this.qqCheckBoxtips.Checked ? 1:0;
            MyXML.CheckUpdateTip(MainForm.m_sCurConfigFile,mode);
        }

        private void btnCancel_MouseUp(object sender, MouseEventArgs e)
        {           
            DeviceInfo._HID.openfw = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // 更新固件
        private void btnOK_MouseUp(object sender, MouseEventArgs e)
        {
            // openfw is set before UpdateFW is created. This prompt closes as soon as AutoUpdate
            // returns or the window is shown, without waiting for the update to finish.
            DeviceInfo._HID.openfw = true;
            UpdateFW updFW = new UpdateFW();
            if (string.IsNullOrEmpty(Path)) updFW.Show(); else updFW.AutoUpdate(Path);
            this.Close();
        }     
    }
}
