/*
 * Lets the user pick one of four macro playback modes and a repeat count, then hands both back to
 * the caller through the public Type and Time fields. The constructor parses the starting values,
 * and Load checks the matching radio button and fills the count. The count has two overlapping
 * controls: the txtTime label always shows it, and the hidden textBox1 appears over it only while
 * the user types. Every path that changes the count copies textBox1 into txtTime so the two stay
 * in step. OK reads the checked radio's Tag and the count, then closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;
using MG400.Properties;

namespace MG400.小界面
{
    public partial class MacroType : Form
    {
        /// <summary>
        /// Playback mode, 0 to 3, matching the Tag of qq1 to qq4; it is set from the constructor
        /// argument and overwritten on OK.
        /// </summary>
        public int Type = 0;
        /// <summary>
        /// Repeat count; on OK it becomes the typed value, or 1 when the box is empty.
        /// </summary>
        public int Time = 0;
        public MacroType(string index)
        {
            InitializeComponent();
            // The argument must hold at least two comma-separated integers, e.g. "2,10" gives Type
            // 2 and Time 10.
            string[] str=index.Split(',');
            Type = Convert.ToInt32(str[0]);
            Time = Convert.ToInt32(str[1]);
        }

        private void picImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Commits any pending edit before hiding the box, so a typed count is kept when
                // the user starts dragging instead of pressing Enter.
                txtTime.Text = textBox1.Text.Trim();
                textBox1.Visible = false;
                Common.CommonClass.ReleaseCapture();
                Common.CommonClass.SendMessage(Handle, (int)CommonClass.WM.WM_SYSCOMMAND, 0xF010 + 1, 0);
            }
        }
        private void txtTime_Click(object sender, EventArgs e)
        {
            textBox1.Visible = true;
            textBox1.Focus();
            textBox1.Select();
        }

        private void MacroType_Load(object sender, EventArgs e)
        {
            // The editor starts hidden and brought to the front, so clicking the label later shows
            // it on top of the label.
            textBox1.Visible = false;
            textBox1.BringToFront();
            textBox1.Text = Time.ToString();
            txtTime.Text = Time.ToString();
            this.SetLanguage();
            // A Type outside 0 to 3 checks no radio button, and OK then keeps the constructor's
            // Type.
            switch (Type)
            {
                case 0:
                    qq1.Checked = true;
                    break;
                case 1:
                    qq2.Checked = true;
                    break;
                case 2:
                    qq3.Checked = true;
                    break;
                case 3:
                    qq4.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// 更新界面语言显示
        /// </summary>
        public void SetLanguage()
        {
            // Any failure here is swallowed, so controls not yet reached keep their designer text
            // and fonts.
            try
            {

                labMSG.Text = MainForm.CurrentLanList[133];  //宏指令运行模式
                qq1.Text = MainForm.CurrentLanList[134];  //每点击一次执行一次
                qq2.Text = MainForm.CurrentLanList[135];  //点击一次自动重复执行，再次点击停止
                qq3.Text = MainForm.CurrentLanList[136];  //点击按下自动重复执行指令
                qq4.Text = MainForm.CurrentLanList[137]; //点击按下自动重复执行
                btnOk.Text = MainForm.CurrentLanList[76];  //确定
                btnCanel.Text = MainForm.CurrentLanList[77];  //取消

                //使用系统字体
                qq1.Font=new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                qq2.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                qq3.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                qq4.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                labMSG.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                btnOk.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                btnCanel.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            }
            catch (Exception)
            {
            }


        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //失去焦点
            e.Handled = false;
            // The new character is not yet in the box when this runs.
            Keys key = (Keys)e.KeyChar;
            if (key == Keys.Enter)
            {
                e.Handled = true;
                txtTime.Text = textBox1.Text.Trim();
                textBox1.Visible = false;
            }
            else if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else if (!Char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
            try
            {
                //65500 最大
                if (!string.IsNullOrEmpty(textBox1.Text))
                {
                    // The new digit is not yet in the box, so the check reads the text as it will
                    // be with it, and a count above 65500 becomes 65500 without the digit.
                    string text = e.Handled || e.KeyChar == '\b' ? textBox1.Text : textBox1.Text.Remove(textBox1.SelectionStart, textBox1.SelectionLength).Insert(textBox1.SelectionStart, e.KeyChar.ToString());
                    int count = Convert.ToInt32(text);

                    if (count > 65500)
                    {
                        e.Handled = true;
                        textBox1.Text = "65500";
                        txtTime.Text = textBox1.Text;
                    }
                }
            }
            catch (Exception)
            {
                // Text that does not convert resets the count to 1.
                textBox1.Text = "1";
                txtTime.Text = textBox1.Text;
            }
   
        }

        private void imageButton11_MouseDown(object sender, MouseEventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            int time;
            // Text that does not parse counts as 1.
            if (!int.TryParse(textBox1.Text.Trim(), out time))
                time = 1;
            // Tag "0" is the up arrow and "1" the down arrow: 65500 stays at 65500 on up, and 1
            // stays at 1 on down.
            switch (btn.Tag.ToString())
            { 
                case "0":
                    time = time < 65500 ? ++time : time;
                    break;
                case "1":
                    time = time < 2 ? time : --time;
                    break;
            }
            textBox1.Text = time.ToString();
            txtTime.Text = textBox1.Text;
        }

 
        private void btnCanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Closes without changing Type or Time, so the caller keeps the constructor values.
            this.Close();
        }

        private void btnOk_MouseUp(object sender, MouseEventArgs e)
        {
            Time = 0;

            // Each radio's Tag holds its mode number, so the checked one decides Type.
            if (qq1.Checked)
            {
                Type = Convert.ToInt16(qq1.Tag);
            }
            if (qq2.Checked)
            {
                Type = Convert.ToInt16(qq2.Tag);
            }
            if (qq3.Checked)
            {
                Type = Convert.ToInt16(qq3.Tag);
            }
            if (qq4.Checked)
            {
                Type = Convert.ToInt16(qq4.Tag);
            }
 
                // Copies the box into the label first, so a count typed without pressing Enter is
                // still used.
                txtTime.Text = textBox1.Text;

            if (!string.IsNullOrEmpty(txtTime.Text.Trim()))
                Time = Convert.ToInt32(txtTime.Text.Trim());
            else
                Time = 1;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
}
}
