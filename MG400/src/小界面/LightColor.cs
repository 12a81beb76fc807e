/*
 * Borderless lighting dialog that reads three stored light codes into its lists on load, turns
 * each list choice into a code and sends those codes to the device on Apply. The selection
 * handlers share four int fields: mode, off flag, wheel and speed. Apply reads those fields, so
 * they must always match the visible lists. Two speed lists share one screen slot, and the mode
 * handler decides which one is shown and which one sets the speed. Load fixes the order: capture
 * the slots, fill the lists, then restore the selections, which raises the handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MG400.Properties;
using MG400.小界面;
using Common;

namespace MG400.小界面
{
    /// <summary>
    /// Borderless lighting dialog. On load it fills its lists from DeviceInfo._HID.myLight. Apply
    /// writes the choice to LightColorCmd and myLight, sends it, and shows the result without
    /// closing.
    /// </summary>
    public class LightColor : Form
    {
        /// <summary>
        /// Only Apply uses this, to write the chosen codes into its LightColorCmd.
        /// </summary>
        private MainForm _main;
        /// <summary>
        /// The on-screen slot of the visible speed list. Load captures it from mycomled's designer
        /// position, (356,107).
        /// </summary>
        private Point _point1;
        /// <summary>
        /// The parking slot for the hidden speed list. Load captures it from mycomled2's designer
        /// position, (356,34).
        /// </summary>
        private Point _point2;
        /// <summary>
        /// Mode code sent in packet byte 3 and stored in myLight[0]. It is the mode index 0 to 7,
        /// or 8 when the lights are off.
        /// </summary>
        private int lightvalue = 0;
        /// <summary>
        /// 1 when the lights-off entry is chosen and 0 when lights on is chosen. It goes to packet
        /// byte 4.
        /// </summary>
        private int lightOpenvalue = 0;
        /// <summary>
        /// Speed code 0 to 3, set only by whichever speed list is visible.
        /// </summary>
        private int lightspeed = 0;
        /// <summary>
        /// Wheel code: 0 for list index 0, otherwise 1.
        /// </summary>
        private int lightwheel = 0;
        private Label label1;
        private Label labMode;
        private Label labSpeed;
        private ImageButton btnCanel;
        private ImageButton btnSt;
        private Label labWheel;
        private ElreNor.MyComboBox mycomlight;
        private ElreNor.MyComboBox mycommode;
        private ElreNor.MyComboBox mycomled;
        private ElreNor.MyComboBox mycomwheel;
        private ImageButton btnClose;
        private ElreNor.MyComboBox mycomled2;
        private Label labTitle;
        private System.ComponentModel.IContainer components = null;

        public LightColor(MainForm main)
        {
            InitializeComponent();
            _main = main;
        }

        private void mycomlight_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lights on restores the mode and speed lists. lightvalue is set by the mode handler
            // when the mode changes.
            if (mycomlight.SelectedIndex == 0)
            {
                lightvalue = 0;
                lightOpenvalue = 0;
                mycommode.Enabled = true;
                mycomled.Enabled = true;
                mycomled2.Enabled = true;
            }
            if (mycomlight.SelectedIndex == 1)
            {
                lightvalue = 8;
                lightOpenvalue = 1;
                // This raises mycommode_SelectedIndexChanged when the index actually changes, and
                // that handler overwrites lightvalue.
                mycommode.SelectedIndex = 0;
                mycommode.Enabled = false;
                mycomled.Enabled = false;
                mycomled2.Enabled = false;
            }
        }

        private void mycommode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mode 0 shows mycomled2, which lacks the first mycomled entry, so this mode always
            // gets a non-zero speed. The visible list always takes the _point1 slot, and the speed
            // is the one it shows.
            if (mycommode.SelectedIndex == 0)
            {
                mycomled.Visible = false;
                mycomled2.Visible = true;
                mycomled2.Location = _point1;
                mycomled.Location = _point2;
                // When the selected index is already 0, setting it raises no event. Calling the
                // handler directly on the next line still makes lightspeed follow the shown list,
                // giving 3 for index 0.
                mycomled2.SelectedIndex = 0;
                mycomled2_SelectedIndexChanged(sender, e);

            }
            else
            {
                mycomled.Visible = true;
                mycomled2.Visible = false;
                mycomled2.Location = _point2;
                mycomled.Location = _point1;
                // No index is set here, so mycomled's current selection decides the speed. If that
                // selection is -1, no case matches and lightspeed keeps its old value.
                mycomled_SelectedIndexChanged(sender, e);
            }
            // Mode codes 0 to 7 follow the list order. Code 8 is reserved for lights off.
            lightvalue = mycommode.SelectedIndex;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Restores the stored state by selecting list entries. The selection handlers then
        /// recompute the four fields, so nothing reads myLight directly into them.
        /// </summary>
        private void LightColor_Load(object sender, EventArgs e)
        {
            if (DeviceInfo._LANGUAGE == "German")
            {
                // For German, the label is moved up and given twice the height, leaving room for a
                // second line of text.
                labSpeed.Location = new Point(273, 100);
                labSpeed.Size = new Size(82, 34);
            }
            else
            {
                labSpeed.Location = new Point(273, 111);
            }
            // The original slots must be captured before any selection below. The mode handler
            // swaps the two speed lists between these points, and before this both fields are
            // (0,0).
            _point1 = mycomled.Location;
            _point2 = mycomled2.Location;
            mycomled2.SelectedIndex = 0;
            // This must run before the selections below. Clearing and refilling the item lists
            // drops any selection made earlier.
            SetLanguage();
            // If the device thread has ended, or fewer than three codes are stored, nothing is
            // restored. The lists are left empty after SetLanguage and all four fields stay 0.
            if (!DeviceInfo._HID.endthread)
            {
                if (DeviceInfo._HID.myLight.Count >= 3)
                {
                    // Code 8 means the lights are off. Selecting index 1 runs the light handler,
                    // which disables the mode and speed lists.
                    if (Convert.ToInt32(DeviceInfo._HID.myLight[0]) == 8)
                    {
                        mycomlight.SelectedIndex = 1;
                    }
                    else
                    {
                        // SetLanguage cleared this list, so choosing index 0 counts as a change
                        // and runs the light handler, which re-enables the mode and speed lists.
                        mycomlight.SelectedIndex = 0;
                        // Code n selects mode index n for 0 to 7. Any other code selects nothing.
                        switch (Convert.ToInt32(DeviceInfo._HID.myLight[0]))
                        {
                            case 0:
                                mycommode.SelectedIndex = 0;
                                break;
                            case 1:
                                mycommode.SelectedIndex = 1;
                                break;
                            case 2:
                                mycommode.SelectedIndex = 2;
                                break;
                            case 3:
                                mycommode.SelectedIndex = 3;
                                break;
                            case 4:
                                mycommode.SelectedIndex = 4;
                                break;
                            case 5:
                                mycommode.SelectedIndex = 5;
                                break;
                            case 6:
                                mycommode.SelectedIndex = 6;
                                break;
                            case 7:
                                mycommode.SelectedIndex = 7;
                                break;
                        }
                    }
                    // Wheel codes other than 0 or 1 leave the wheel list unselected.
                    switch (Convert.ToInt32(DeviceInfo._HID.myLight[1]))
                    {
                        case 0:
                            mycomwheel.SelectedIndex = 0;
                            break;
                        case 1:
                            mycomwheel.SelectedIndex = 1;
                            break;
                    }
                    switch (Convert.ToInt32(DeviceInfo._HID.myLight[2]))
                    {
                        // Stored speed codes run in reverse of the list order. Code 1 selects
                        // index 3, and code 3 selects index 1.
                        case 0:
                            mycomled.SelectedIndex = 0;
                            break;
                        case 1:
                            mycomled.SelectedIndex = 3;
                            break;
                        case 2:
                            mycomled.SelectedIndex = 2;
                            break;
                        case 3:
                            mycomled.SelectedIndex = 1;
                            break;
                    }
                    // In mode 0 the mode handler has already set mycomled2 to index 0, which gives
                    // speed 3. Code 1 then picks index 2, giving speed 1, and code 2 picks index
                    // 1, giving speed 2. Code 3 has no case, so index 0 stays and speed 3 still
                    // holds. In other modes this handler returns early.
                    switch (Convert.ToInt32(DeviceInfo._HID.myLight[2]))
                    {
                        case 0:
                            mycomled2.SelectedIndex = 0;
                            break;
                        case 1:
                            mycomled2.SelectedIndex = 2;
                            break;
                        case 2:
                            mycomled2.SelectedIndex = 1;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 界面转换
        /// </summary>
        public void SetLanguage()
        {
            try
            {
                // Every string comes from MainForm.CurrentLanList by fixed position, so those
                // positions must match the list's order.
                labTitle.Text = MainForm.CurrentLanList[58];
                btnSt.Text = MainForm.CurrentLanList[95];
                btnCanel.Text = MainForm.CurrentLanList[77];


                labMode.Text = MainForm.CurrentLanList[90];
                labSpeed.Text = MainForm.CurrentLanList[91];
                labWheel.Text = MainForm.CurrentLanList[92];
                label1.Text = MainForm.CurrentLanList[166];

                labTitle.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize + 0, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                btnSt.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize + 0, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                btnCanel.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize + 0, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));

                label1.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize + 0, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                labMode.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize + 0, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                labSpeed.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize + 0, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                labWheel.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize + 0, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

                // Refilling a list leaves it with no selection. That is why Load makes its
                // selections after this method runs.
                mycomlight.Items.Clear();
                mycomlight.Items.AddRange(new object[] { MainForm.CurrentLanList[93], MainForm.CurrentLanList[94] });
                mycomlight.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize + 0, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

                mycommode.Items.Clear();
                // The eight entries, in this order, are mode codes 0 to 7, so reordering them
                // changes what is sent.
                mycommode.Items.AddRange(new object[] { MainForm.CurrentLanList[96], MainForm.CurrentLanList[97], MainForm.CurrentLanList[98], MainForm.CurrentLanList[99], MainForm.CurrentLanList[100], MainForm.CurrentLanList[101], MainForm.CurrentLanList[102], MainForm.CurrentLanList[103]});
                mycommode.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize + 0, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

                mycomled.Items.Clear();
                mycomled.Items.AddRange(new object[] { MainForm.CurrentLanList[104], MainForm.CurrentLanList[105], MainForm.CurrentLanList[106], MainForm.CurrentLanList[107]});
                mycomled.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize + 0, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

                mycomled2.Items.Clear();
                // These are the same strings as mycomled items 1 to 3, so index n here matches
                // index n+1 there.
                mycomled2.Items.AddRange(new object[] { MainForm.CurrentLanList[105], MainForm.CurrentLanList[106], MainForm.CurrentLanList[107] });

                // Uses the same two strings as the light list. Index 0 sends wheel code 0.
                mycomwheel.Items.Clear();
                mycomwheel.Items.AddRange(new object[] { MainForm.CurrentLanList[93], MainForm.CurrentLanList[94] });
                mycomwheel.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize + 0, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            }
            catch (Exception ex)
            {
                // Any missing entry in CurrentLanList stops the remaining assignments, and those
                // controls keep their designer text.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Example: in mode 3, choosing index 1 gives lightspeed 3, and Load maps stored code 3
        /// back to index 1.
        /// </summary>
        private void mycomled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the list that mode shows sets the speed.
            if (mycommode.SelectedIndex == 0) return;
            switch (mycomled.SelectedIndex)
            {
                // Index 0 gives speed 0. The other indices map in reverse: 1→3, 2→2, 3→1.
                case 0:
                    lightspeed = 0;
                    break;
                case 1:
                    lightspeed = 3;
                    break;
                case 2:
                    lightspeed = 2;
                    break;
                case 3:
                    lightspeed = 1;
                    break;
            }
        }

        private void mycomwheel_SelectedIndexChanged(object sender, EventArgs e)
        {
            //"开启"
            lightwheel = mycomwheel.SelectedIndex == 0 ? 0 : 1;
            btnClose.Focus();
        }

        private void LightColor_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();//释放鼠标
                // The form has no border. This hands a left-button press on the background to
                // Windows as a window move, so the dialog can be dragged.
                CommonClass.SendMessage(Handle, (int)CommonClass.WM.WM_SYSCOMMAND, 0xF011, 0);//拖动窗体
            }
        }

        private void pictureBoxEx1_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This list lacks mycomled's index 0, so its index n maps to the same speed as mycomled
        /// index n+1. Index 0 gives 3, index 1 gives 2 and index 2 gives 1. An index of -1 leaves
        /// lightspeed unchanged.
        /// </summary>
        private void mycomled2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mycommode.SelectedIndex != 0) return;
            switch (mycomled2.SelectedIndex)
            {
                case 0:
                    lightspeed = 3;
                    break;
                case 1:
                    lightspeed = 2;
                    break;
                case 2:
                    lightspeed = 1;
                    break;
            }
        }

        private void mycomlight_DropDownClosed(object sender, EventArgs e)
        {
            // All five lists share this handler, which moves focus to the title after a drop-down
            // closes.
            labTitle.Focus();
        }

        /// <summary>
        /// Closes without sending anything. myLight and LightColorCmd keep their earlier values.
        /// </summary>
        private void btnCanel_MouseUp(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void btnSt_MouseUp(object sender, MouseEventArgs e)
        {
            if (mycomlight.SelectedIndex == 1)
            {//关灯
                // The mode handler runs when the lights are switched off and sets lightvalue to 0.
                // This line puts the off code back before it is stored and sent.
                lightvalue = 8;
            }

            // Every field holds 0 to 8 here, so the byte casts lose nothing.
            _main.LightColorCmd.Byte4 = (byte)lightvalue;
            _main.LightColorCmd.Byte5 = (byte)lightOpenvalue;
            _main.LightColorCmd.Byte6 = (byte)lightwheel;
            _main.LightColorCmd.Byte7 = (byte)lightspeed;
            // The list keeps three entries in a fixed order: [0] mode or 8 for off, [1] wheel, [2]
            // speed. LightColor_Load reads them back by these positions. lightOpenvalue is sent
            // but not stored.
            DeviceInfo._HID.myLight.Clear();
            DeviceInfo._HID.myLight.Add(lightvalue);
            DeviceInfo._HID.myLight.Add(lightwheel);
            DeviceInfo._HID.myLight.Add(lightspeed);
            // Packet layout: three fixed header bytes, then mode, off flag, wheel and speed in
            // bytes 3 to 6. Byte 7 stays 0.
            byte[] data = new byte[8];
            data[0] = 0x06;
            data[1] = 0xcd;
            data[2] = 0x08;
            data[3] = _main.LightColorCmd.Byte4;
            data[4] = _main.LightColorCmd.Byte5;
            data[5] = _main.LightColorCmd.Byte6;
            data[6] = _main.LightColorCmd.Byte7;
            // The send result goes to the message dialog. This form stays open, so the user can
            // apply again.
            bool _revLight = DeviceInfo._HID.SetDataOut(data,false);
            MessageBoxEx msg = new MessageBoxEx(_revLight);
            msg.ShowDialog();
            msg.Dispose();
        }

        /// <summary>
        /// Disposes the designer container along with the form.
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
        /// Designer layout. mycomled2 starts in the parking slot above the mode list, and only the
        /// mode handler moves it. All five lists use the same DropDownClosed handler.
        /// </summary>
        private void InitializeComponent()
        {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MG400.小界面.LightColor));
      this.label1 = new System.Windows.Forms.Label();
      this.labMode = new System.Windows.Forms.Label();
      this.labSpeed = new System.Windows.Forms.Label();
      this.btnCanel = new Common.ImageButton();
      this.btnSt = new Common.ImageButton();
      this.labWheel = new System.Windows.Forms.Label();
      this.btnClose = new Common.ImageButton();
      this.mycomwheel = new ElreNor.MyComboBox();
      this.mycomled = new ElreNor.MyComboBox();
      this.mycommode = new ElreNor.MyComboBox();
      this.mycomlight = new ElreNor.MyComboBox();
      this.mycomled2 = new ElreNor.MyComboBox();
      this.labTitle = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnSt)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label1.ForeColor = System.Drawing.Color.White;
      this.label1.Location = new System.Drawing.Point(51, 68);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(91, 17);
      this.label1.TabIndex = 3;
      this.label1.Text = "LOGO";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // labMode
      // 
      this.labMode.BackColor = System.Drawing.Color.Transparent;
      this.labMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.labMode.ForeColor = System.Drawing.Color.White;
      this.labMode.Location = new System.Drawing.Point(273, 68);
      this.labMode.Name = "labMode";
      this.labMode.Size = new System.Drawing.Size(82, 17);
      this.labMode.TabIndex = 4;
      this.labMode.Text = "模式";
      this.labMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // labSpeed
      // 
      this.labSpeed.BackColor = System.Drawing.Color.Transparent;
      this.labSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.labSpeed.ForeColor = System.Drawing.Color.White;
      this.labSpeed.Location = new System.Drawing.Point(273, 111);
      this.labSpeed.Name = "labSpeed";
      this.labSpeed.Size = new System.Drawing.Size(82, 17);
      this.labSpeed.TabIndex = 5;
      this.labSpeed.Text = "速度";
      this.labSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnCanel
      // 
      this.btnCanel.action = 0;
      this.btnCanel.BackColor = System.Drawing.Color.Transparent;
      this.btnCanel.DefaultName = null;
      this.btnCanel.DefaultValue = 0;
      this.btnCanel.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnCanel.DownImage = ((System.Drawing.Image)(resources.GetObject("btnCanel.DownImage")));
      this.btnCanel.flag = 0;
      this.btnCanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.btnCanel.ForeColor = System.Drawing.Color.White;
      this.btnCanel.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnCanel.HoverImage")));
      this.btnCanel.id = 0;
      this.btnCanel.IsSmall = false;
      this.btnCanel.Location = new System.Drawing.Point(439, 166);
      this.btnCanel.Name = "btnCanel";
      this.btnCanel.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnCanel.NormalImage")));
      this.btnCanel.Size = new System.Drawing.Size(77, 28);
      this.btnCanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.btnCanel.TabIndex = 9;
      this.btnCanel.TabStop = false;
      this.btnCanel.temptag = ((byte)(0));
      this.btnCanel.Text = "取消";
      this.btnCanel.ToolTipText = null;
      this.btnCanel.value = 0;
      this.btnCanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCanel_MouseUp);
      // 
      // btnSt
      // 
      this.btnSt.action = 0;
      this.btnSt.BackColor = System.Drawing.Color.Transparent;
      this.btnSt.DefaultName = null;
      this.btnSt.DefaultValue = 0;
      this.btnSt.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnSt.DownImage = ((System.Drawing.Image)(resources.GetObject("btnSt.DownImage")));
      this.btnSt.flag = 0;
      this.btnSt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.btnSt.ForeColor = System.Drawing.Color.White;
      this.btnSt.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnSt.HoverImage")));
      this.btnSt.id = 0;
      this.btnSt.IsSmall = false;
      this.btnSt.Location = new System.Drawing.Point(339, 166);
      this.btnSt.Name = "btnSt";
      this.btnSt.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnSt.NormalImage")));
      this.btnSt.Size = new System.Drawing.Size(77, 28);
      this.btnSt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.btnSt.TabIndex = 8;
      this.btnSt.TabStop = false;
      this.btnSt.temptag = ((byte)(0));
      this.btnSt.Text = "应用";
      this.btnSt.ToolTipText = null;
      this.btnSt.value = 0;
      this.btnSt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSt_MouseUp);
      // 
      // labWheel
      // 
      this.labWheel.BackColor = System.Drawing.Color.Transparent;
      this.labWheel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.labWheel.ForeColor = System.Drawing.Color.White;
      this.labWheel.Location = new System.Drawing.Point(51, 111);
      this.labWheel.Name = "labWheel";
      this.labWheel.Size = new System.Drawing.Size(91, 17);
      this.labWheel.TabIndex = 11;
      this.labWheel.Text = "滚轮";
      this.labWheel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
      this.btnClose.Location = new System.Drawing.Point(530, 12);
      this.btnClose.Name = "btnClose";
      this.btnClose.NormalImage = global::MG400.Properties.Resources.CloseNormal;
      this.btnClose.Size = new System.Drawing.Size(19, 19);
      this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.btnClose.TabIndex = 16;
      this.btnClose.TabStop = false;
      this.btnClose.temptag = ((byte)(0));
      this.btnClose.ToolTipText = null;
      this.btnClose.value = 0;
      this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseUp);
      // 
      // mycomwheel
      // 
      this.mycomwheel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
      this.mycomwheel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.mycomwheel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.mycomwheel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.mycomwheel.ForeColor = System.Drawing.Color.White;
      this.mycomwheel.FormattingEnabled = true;
      this.mycomwheel.Items.AddRange(new object[] {
            "        开启",
            "        关闭"});
      this.mycomwheel.Location = new System.Drawing.Point(149, 108);
      this.mycomwheel.Name = "mycomwheel";
      this.mycomwheel.Size = new System.Drawing.Size(121, 24);
      this.mycomwheel.TabIndex = 15;
      this.mycomwheel.SelectedIndexChanged += new System.EventHandler(this.mycomwheel_SelectedIndexChanged);
      this.mycomwheel.DropDownClosed += new System.EventHandler(this.mycomlight_DropDownClosed);
      // 
      // mycomled
      // 
      this.mycomled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
      this.mycomled.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.mycomled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.mycomled.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.mycomled.ForeColor = System.Drawing.Color.White;
      this.mycomled.FormattingEnabled = true;
      this.mycomled.Items.AddRange(new object[] {
            "        常亮",
            "         慢",
            "         中",
            "         快"});
      this.mycomled.Location = new System.Drawing.Point(356, 107);
      this.mycomled.Name = "mycomled";
      this.mycomled.Size = new System.Drawing.Size(131, 24);
      this.mycomled.TabIndex = 14;
      this.mycomled.SelectedIndexChanged += new System.EventHandler(this.mycomled_SelectedIndexChanged);
      this.mycomled.DropDownClosed += new System.EventHandler(this.mycomlight_DropDownClosed);
      // 
      // mycommode
      // 
      this.mycommode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
      this.mycommode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.mycommode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.mycommode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.mycommode.ForeColor = System.Drawing.Color.White;
      this.mycommode.FormattingEnabled = true;
      this.mycommode.Items.AddRange(new object[] {
            "        循环   ",
            "         红     ",
            "         蓝    ",
            "         绿",
            "         紫 ",
            "         黄",
            "         青",
            "         白"});
      this.mycommode.Location = new System.Drawing.Point(356, 64);
      this.mycommode.Name = "mycommode";
      this.mycommode.Size = new System.Drawing.Size(131, 24);
      this.mycommode.TabIndex = 13;
      this.mycommode.SelectedIndexChanged += new System.EventHandler(this.mycommode_SelectedIndexChanged);
      this.mycommode.DropDownClosed += new System.EventHandler(this.mycomlight_DropDownClosed);
      // 
      // mycomlight
      // 
      this.mycomlight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
      this.mycomlight.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.mycomlight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.mycomlight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.mycomlight.ForeColor = System.Drawing.Color.White;
      this.mycomlight.FormattingEnabled = true;
      this.mycomlight.Items.AddRange(new object[] {
            "        开启",
            "        关闭"});
      this.mycomlight.Location = new System.Drawing.Point(150, 65);
      this.mycomlight.Name = "mycomlight";
      this.mycomlight.Size = new System.Drawing.Size(121, 24);
      this.mycomlight.TabIndex = 12;
      this.mycomlight.SelectedIndexChanged += new System.EventHandler(this.mycomlight_SelectedIndexChanged);
      this.mycomlight.DropDownClosed += new System.EventHandler(this.mycomlight_DropDownClosed);
      // 
      // mycomled2
      // 
      this.mycomled2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
      this.mycomled2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.mycomled2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.mycomled2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.mycomled2.ForeColor = System.Drawing.Color.White;
      this.mycomled2.FormattingEnabled = true;
      this.mycomled2.Items.AddRange(new object[] {
            "         慢",
            "         中",
            "         快"});
      this.mycomled2.Location = new System.Drawing.Point(356, 34);
      this.mycomled2.Name = "mycomled2";
      this.mycomled2.Size = new System.Drawing.Size(131, 24);
      this.mycomled2.TabIndex = 17;
      this.mycomled2.SelectedIndexChanged += new System.EventHandler(this.mycomled2_SelectedIndexChanged);
      this.mycomled2.DropDownClosed += new System.EventHandler(this.mycomlight_DropDownClosed);
      // 
      // labTitle
      // 
      this.labTitle.BackColor = System.Drawing.Color.Transparent;
      this.labTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.labTitle.ForeColor = System.Drawing.Color.White;
      this.labTitle.Location = new System.Drawing.Point(14, 12);
      this.labTitle.Name = "labTitle";
      this.labTitle.Size = new System.Drawing.Size(79, 17);
      this.labTitle.TabIndex = 18;
      this.labTitle.Text = "灯设置";
      this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // LightColor
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.ClientSize = new System.Drawing.Size(563, 225);
      this.Controls.Add(this.labTitle);
      this.Controls.Add(this.mycomled2);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.mycomwheel);
      this.Controls.Add(this.mycomled);
      this.Controls.Add(this.mycommode);
      this.Controls.Add(this.mycomlight);
      this.Controls.Add(this.labWheel);
      this.Controls.Add(this.btnCanel);
      this.Controls.Add(this.btnSt);
      this.Controls.Add(this.labSpeed);
      this.Controls.Add(this.labMode);
      this.Controls.Add(this.label1);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "LightColor";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "LightColor";
      this.Load += new System.EventHandler(this.LightColor_Load);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LightColor_MouseDown);
      ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnSt)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

        }
    }
}
