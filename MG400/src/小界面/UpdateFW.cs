/*
 * Shows a borderless, topmost dialog that writes a firmware file to the mouse. A .dld file is
 * chosen in the dialog, or passed to AutoUpdate, and a background thread then runs FindDevice,
 * SetUpdateMode and BootLoaderMode in turn. That thread sends one HID report, waits, and then
 * searches the CyUSB and HID device lists until FindBootLoaderDevice sets devicePath and
 * Bootloader. The chosen bootloader writes the file and raises events that size and advance the
 * progress bar through Invoke. A failure resets the status text and the Update button, while
 * success posts a message to the main window; DeviceInfo._HID.openfw is set from construction
 * until the form closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Common;
using MG400.Properties;
using CyUSB;

namespace MG400.小界面
{
    /// <summary>
    /// The controls change in phases: the instruction text and Update button at rest, then the
    /// spinner and red status line during the mode switch and search, then the progress bar once
    /// the write starts.
    /// </summary>
    public class UpdateFW : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ImageButton btntitle;
        private Label labFW;
        private Label labMouseUpdaeStrut;
        private ImageButton btnUp;
        private ImageButton btnClose;
        private PictureBox picDonw;
        private ProgressBarNew HexPro;
        private OpenFileDialog FOpenDlg;
        private Label labCount;

        /// <summary>
        /// FindBootLoaderDevice sets this together with devicePath, to the HID or CyUSB variant
        /// that matches the device found.
        /// </summary>
        public CUSBBootloader Bootloader;
        /// <summary>
        /// UpdateFW_MouseDown reads this flag, and UpdateProgressBarCount clears it when writing
        /// starts; nothing in this class sets it back to true.
        /// </summary>
        public bool MyMove = true;

        /// <summary>
        /// Both lists are created in BootLoaderMode and may be rebuilt in FindBootLoaderDevice, and
        /// the PnP handlers always work on whichever list is current.
        /// </summary>
        private USBDeviceList _cyDevices = null;
        private USBDeviceList _hidDevices = null;
        private CyUSBDevice _cyDevice = null;
        private CyHidDevice _hidDevice = null;

        /// <summary>
        /// This stays empty until a bootloader device matches, and BootLoaderMode's loop waits on
        /// it; nothing in this class clears it again.
        /// </summary>
        public string devicePath = null;
        public string FontName;
        /// <summary>
        /// The full path of the firmware file handed to UpdateFirmware, set before the worker
        /// thread starts.
        /// </summary>
        public string fName = string.Empty;
        public string fPath = string.Empty;

        /// <summary>
        /// This holds only the thread started by the button, since AutoUpdate keeps its thread in a
        /// local.
        /// </summary>
        private Thread Find;

        public UpdateFW()
        {
            InitializeComponent();
            // The cross-thread check is off; the worker thread's updates of the controls are
            // marshalled to this form's thread all the same.
            CheckForIllegalCrossThreadCalls = false;
            // These run after InitializeComponent so that they override the designer's visibility,
            // text and fonts.
            InitSettingControl();
            InitFont();
            SettingFont();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labFW = new Label();
            this.labMouseUpdaeStrut = new Label();
            this.picDonw = new PictureBox();
            this.FOpenDlg = new OpenFileDialog();
            this.labCount = new Label();
            this.btnClose = new ImageButton();
            this.btnUp = new ImageButton();
            this.btntitle = new ImageButton();
            this.HexPro = new ProgressBarNew();
            ((System.ComponentModel.ISupportInitialize)(this.picDonw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btntitle)).BeginInit();
            this.SuspendLayout();
            // 
            // labFW
            // 
            this.labFW.BackColor = Color.Transparent;
            this.labFW.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            this.labFW.ForeColor = Color.White;
            this.labFW.Location = new Point(6, 115);
            this.labFW.Name = "labFW";
            this.labFW.Size = new Size(389, 62);
            this.labFW.TabIndex = 155;
            this.labFW.Text = "请点击FW更新选择文件，更新过程中请勿断电或者插拔鼠标！";
            this.labFW.TextAlign = ContentAlignment.TopCenter;
            // 
            // labMouseUpdaeStrut
            // 
            this.labMouseUpdaeStrut.BackColor = Color.Transparent;
            this.labMouseUpdaeStrut.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            this.labMouseUpdaeStrut.ForeColor = Color.White;
            this.labMouseUpdaeStrut.Location = new Point(11, 176);
            this.labMouseUpdaeStrut.Name = "labMouseUpdaeStrut";
            this.labMouseUpdaeStrut.Size = new Size(377, 46);
            this.labMouseUpdaeStrut.TabIndex = 154;
            this.labMouseUpdaeStrut.Text = "鼠标正在进入更新模式，请稍候！";
            this.labMouseUpdaeStrut.TextAlign = ContentAlignment.TopCenter;
            this.labMouseUpdaeStrut.Visible = false;
            // 
            // picDonw
            // 
            this.picDonw.BackColor = Color.Transparent;
            this.picDonw.Image = Resources.Process;
            this.picDonw.Location = new Point(177, 136);
            this.picDonw.Name = "picDonw";
            this.picDonw.Size = new Size(37, 37);
            this.picDonw.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picDonw.TabIndex = 157;
            this.picDonw.TabStop = false;
            // 
            // labCount
            // 
            this.labCount.AutoSize = true;
            this.labCount.BackColor = Color.Transparent;
            this.labCount.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labCount.ForeColor = Color.White;
            this.labCount.Location = new Point(179, 78);
            this.labCount.Name = "labCount";
            this.labCount.Size = new Size(42, 26);
            this.labCount.TabIndex = 159;
            this.labCount.Text = "0%";
            // 
            // btnClose
            // 
            this.btnClose.action = 0;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DefaultName = null;
            this.btnClose.DefaultValue = 0;
            this.btnClose.DialogResult = DialogResult.None;
            this.btnClose.DownImage = Resources.KG610CloseDown;
            this.btnClose.flag = 0;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.HoverImage = Resources.KG610CloseHover;
            this.btnClose.id = 0;
            this.btnClose.IsSmall = false;
            this.btnClose.Location = new Point(376, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = Resources.KG610CloseNormal;
            this.btnClose.Size = new Size(19, 19);
            this.btnClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnClose.TabIndex = 156;
            this.btnClose.TabStop = false;
            this.btnClose.temptag = ((byte)(0));
            this.btnClose.ToolTipText = null;
            this.btnClose.value = 0;
            this.btnClose.MouseUp += new MouseEventHandler(this.btnClose_MouseUp);
            // 
            // btnUp
            // 
            this.btnUp.action = 0;
            this.btnUp.DefaultName = null;
            this.btnUp.DefaultValue = 0;
            this.btnUp.DialogResult = DialogResult.None;
            this.btnUp.DownImage = Resources._110x28_白按钮;
            this.btnUp.flag = 0;
            this.btnUp.ForeColor = Color.White;
            this.btnUp.HoverImage = Resources._110x28_红按钮;
            this.btnUp.id = 0;
            this.btnUp.IsSmall = false;
            this.btnUp.Location = new Point(145, 227);
            this.btnUp.Name = "btnUp";
            this.btnUp.NormalImage = Resources._110x28_原按钮;
            this.btnUp.Size = new Size(110, 28);
            this.btnUp.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnUp.TabIndex = 153;
            this.btnUp.TabStop = false;
            this.btnUp.temptag = ((byte)(0));
            this.btnUp.Text = "升  级";
            this.btnUp.ToolTipText = null;
            this.btnUp.value = 0;
            this.btnUp.MouseUp += new MouseEventHandler(this.btnUp_MouseUp);
            // 
            // btntitle
            // 
            this.btntitle.action = 0;
            this.btntitle.BackColor = Color.Transparent;
            this.btntitle.DefaultName = null;
            this.btntitle.DefaultValue = 0;
            this.btntitle.DialogResult = DialogResult.None;
            this.btntitle.DownImage = Resources.长共用主题框;
            this.btntitle.flag = 0;
            this.btntitle.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btntitle.ForeColor = Color.White;
            this.btntitle.HoverImage = Resources.长共用主题框;
            this.btntitle.id = 0;
            this.btntitle.IsSmall = false;
            this.btntitle.Location = new Point(6, 5);
            this.btntitle.Name = "btntitle";
            this.btntitle.NormalImage = Resources.长共用主题框;
            this.btntitle.Size = new Size(150, 27);
            this.btntitle.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btntitle.TabIndex = 152;
            this.btntitle.TabStop = false;
            this.btntitle.temptag = ((byte)(0));
            this.btntitle.Text = "鼠标更新";
            this.btntitle.ToolTipText = null;
            this.btntitle.value = 0;
            // 
            // HexPro
            // 
            this.HexPro.BackColor = Color.Transparent;
            this.HexPro.BoxColor = Color.Empty;
            this.HexPro.Color = Color.Empty;
            this.HexPro.IsDraw = false;
            this.HexPro.Location = new Point(30, 132);
            this.HexPro.Name = "HexPro";
            this.HexPro.Size = new Size(340, 23);
            this.HexPro.TabIndex = 158;
            // 
            // UpdateFW
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.GK1050_升级底框;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(401, 287);
            this.Controls.Add(this.labCount);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labFW);
            this.Controls.Add(this.labMouseUpdaeStrut);
            this.Controls.Add(this.picDonw);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btntitle);
            this.Controls.Add(this.HexPro);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "UpdateFW";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.UpdateFW_FormClosing);
            this.MouseDown += new MouseEventHandler(this.UpdateFW_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.picDonw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btntitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Texts come from the current language table by fixed index; UpdateFailed and
        /// UpdateProgressBarCount read entries 146 and 145 of the same table.
        /// </summary>
        public void InitFont()
        {
            labFW.Text = DeviceInfo.liCurrentLan[141];
            labMouseUpdaeStrut.Text = DeviceInfo.liCurrentLan[143];
            btnUp.Text = DeviceInfo.liCurrentLan[147];
            btntitle.Text = DeviceInfo.liCurrentLan[140];
        }
        /// <summary>
        /// The family comes from DeviceInfo._fontname, and the last argument is the GDI character
        /// set passed to Font.
        /// </summary>
        public void SettingFont()
        {
            labFW.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnUp.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold, GraphicsUnit.Point, 134);

            labMouseUpdaeStrut.Font = new Font(DeviceInfo._fontname, 8F, FontStyle.Bold, GraphicsUnit.Point, 134);

            btntitle.Font = new Font(DeviceInfo._fontname, 8F, FontStyle.Bold, GraphicsUnit.Point, 134);
        }
        private void InitSettingControl()
        {
            labCount.Visible = false;
            picDonw.Visible = false;
            labMouseUpdaeStrut.Visible = false;
            HexPro.Visible = false;
            this.ShowInTaskbar = false;
            // Set while this dialog exists and cleared in UpdateFW_FormClosing.
            DeviceInfo._HID.openfw = true;
        }

        /// <summary>
        /// Same flow as the button, but uses the given file and skips the file dialog.
        /// </summary>
        public void AutoUpdate(string dldFilePath)
        {
            this.Show();
            btnUp.Enabled = false;
            fName = dldFilePath;
            Thread thread = new Thread(new ThreadStart(FindDevice));
            // A background thread does not keep the program running once it is closed.
            thread.IsBackground = true;
            thread.Start();
            btnUp.Enabled = false;
            picDonw.Visible = true;
            labFW.Visible = false;
            labMouseUpdaeStrut.Visible = true;
            labMouseUpdaeStrut.ForeColor = Color.Red;
        }
        private void btnUp_MouseUp(object sender, MouseEventArgs e)
        {
            // Only .dld files are listed, starting in the program's folder; cancelling leaves the
            // form unchanged and starts no thread.
            FOpenDlg.Filter = "(*.dld)|*.dld";
            FOpenDlg.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            if (FOpenDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                labMouseUpdaeStrut.Visible = true;
                labMouseUpdaeStrut.ForeColor = Color.Red;
                btnUp.Enabled = false;
                picDonw.Visible = true;
                labFW.Visible = false;
                fName = FOpenDlg.FileName;

                // The search runs off the form's thread because SetUpdateMode blocks for 20
                // seconds and BootLoaderMode loops until a device appears.
                Find = new Thread(new ThreadStart(FindDevice));
                Find.IsBackground = true;
                Find.Start();
            }
        }
        /// <summary>
        /// Runs on a worker thread. An exception from the mode switch, the search or the update
        /// ends the thread and is shown as a failed update.
        /// </summary>
        public void FindDevice()
        {
            try
            {
                SetUpdateMode();
            }
            catch (Exception)
            {
                UpdateFailed();
            }
        }

        /// <summary>
        /// Shows on the form's thread that the update failed, and lets Update be pressed again.
        /// </summary>
        private void UpdateFailed()
        {
            // Invoke on a disposed form throws, so a closed dialog is left alone.
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                // This reruns the method on the form's thread and blocks the caller until it
                // finishes.
                Invoke(new UpdateIcon(UpdateFailed));
                return;
            }
            picDonw.Visible = false;
            labCount.Visible = false;
            labMouseUpdaeStrut.Text = DeviceInfo.liCurrentLan[146];
            btnUp.Enabled = true;
        }
        /// <summary>
        /// Sends the 8-byte report that asks the mouse to enter bootloader mode, then hands over to
        /// the search.
        /// </summary>
        public void SetUpdateMode()
        {
            // Only the first four bytes are assigned, so the remaining four stay zero.
            byte[] buf = new byte[8];
            buf[0] = 4;
            buf[1] = 204;
            buf[2] = 204;
            buf[3] = 0;
            // The report goes out over the program's shared HID connection, and any exception it
            // throws is caught in FindDevice.
            DeviceInfo._HID.SetDataOut(buf, false);
            Debug.WriteLine("进入BootLoader模式");
            // The bootloader search starts only after this 20000 ms wait.
            Thread.Sleep(20000);
            // The search runs on this same worker thread, after the wait above.
            BootLoaderMode();
        }

        public delegate void UpdateIcon();
        public UpdateIcon UpdateIconDelegate;


        public void BootLoaderMode()
        {
            // This stays false when the loop ends because the dialog was closed, and in that case
            // nothing is written.
            bool IsUpdate = false;

            // Both lists register PnP callbacks that rerun FindBootLoaderDevice on arrival or
            // removal, so devicePath can be set from those handlers as well as from this loop.
            _cyDevices = new USBDeviceList(CyConst.DEVICES_CYUSB, PnPCyUSBEventHandler);
            _hidDevices = new USBDeviceList(CyConst.DEVICES_HID, new App_PnP_Callback(PnPHIDEventHandler));

            // Exits once devicePath is non-empty, or once this dialog is closed. Exceptions are
            // swallowed and the search repeats.
            while (string.IsNullOrEmpty(devicePath) && !IsDisposed)
            {

                try
                {
                    FindBootLoaderDevice();
                    if (!string.IsNullOrEmpty(devicePath))
                    {

                        Debug.WriteLine("连接成功,准备升级");
                        IsUpdate = true;
                        break;
                    }
                    else
                    {
                        Debug.WriteLine("连接失败！");
                        IsUpdate = false;
                    }
                }
                catch (Exception)
                {
                    // ignored
                }

            }
            if (IsUpdate)
            {
                Invoke(new UpdateIcon(() => labCount.Visible = true));
                // UpdateProgressBarCount sets HexPro.Maximum, which UpdateProgressBarIndex
                // divides by. Both are attached before UpdateFirmware runs.
                Bootloader.HexDataCheckSum += UpdateProgressBarCount;

                Bootloader.UpdateUIDelegate += UpdateProgressBarIndex;
                // The write blocks this worker thread until it ends. Any nonzero return counts as
                // a failure, and an exception here propagates to FindDevice's catch.
                int ret = Bootloader.UpdateFirmware(fName, devicePath);
                if (ret != 0)
                {
                    UpdateFailed();
                    return;
                }

                // Notifies the main window, found by its title, with its USBState message, once the
                // firmware has been written.
                IntPtr hWnd = FileIO.FindWindow(null, "BRIVERIA GT200 Gaming Mouse");
                // PostMessage queues the message and returns without waiting for the main window
                // to handle it.
                FileIO.PostMessage(hWnd, MainForm.USBState, 0, 100);
            }


        }

        /// <summary>
        /// Raised through HexDataCheckSum with the total the bar should reach, this switches the
        /// form from the search display to the progress display.
        /// </summary>
        public void UpdateProgressBarCount(int Count)
        {
            // A closed dialog shows nothing, and the write goes on.
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                Invoke(new UpdateProgressHandler(UpdateProgressBarCount), Count);
                return;
            }

            // Clearing MyMove stops the form being dragged while firmware is written.
            MyMove = false;
            picDonw.Visible = false;
            labFW.Visible = false;
            // This sets the scale that UpdateProgressBarIndex compares against and divides by.
            HexPro.Maximum = Count;
            HexPro.Visible = true;
            labCount.Visible = false;
            labCount.Text = "0%";
            labMouseUpdaeStrut.Text = DeviceInfo.liCurrentLan[145];

        }

        /// <summary>
        /// Index is added to Value, so it is a step size, not a position. For example, with Maximum
        /// 200 and Value 50, 100/200 = 0.5 and 50 * 0.5 gives "25%".
        /// </summary>
        public void UpdateProgressBarIndex(int Index)
        {
            // A closed dialog shows nothing, and the write goes on.
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                Invoke(new UpdateProgressHandler(UpdateProgressBarIndex), Index);
                return;
            }

            // Once Value reaches Maximum, further steps are ignored.
            if (HexPro.Value < HexPro.Maximum)
            {
                HexPro.Value += Index;

                Debug.WriteLine(Convert.ToInt16(HexPro.Value * (100.0f / HexPro.Maximum)) + "%");
            }

        }


        /// <summary>
        /// This runs from the CyUSB notification, not from the worker loop. On removal it drops the
        /// handle before searching again, and on arrival it adds the new devices first.
        /// </summary>
        private void PnPCyUSBEventHandler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {

            if (pnpEvent.Equals(CyConst.DBT_DEVICEREMOVECOMPLETE))
            {
                _cyDevices.Remove(hRemovedDevice);
                FindBootLoaderDevice();
            }
            if (pnpEvent.Equals(CyConst.DBT_DEVICEARRIVAL))
            {

                _cyDevices.Add();
                FindBootLoaderDevice();
            }

        }

        /// <summary>
        /// It works like the CyUSB handler, but on the HID list.
        /// </summary>
        private void PnPHIDEventHandler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {

            if (pnpEvent.Equals(CyConst.DBT_DEVICEREMOVECOMPLETE))
            {
                _hidDevices.Remove(hRemovedDevice);
                FindBootLoaderDevice();
            }
            if (pnpEvent.Equals(CyConst.DBT_DEVICEARRIVAL))
            {
                _hidDevices.Add();
                FindBootLoaderDevice();
            }

        }
        /// <summary>
        /// When a device matches, Bootloader and devicePath are set together; when nothing matches,
        /// both keep their previous values.
        /// </summary>
        private void FindBootLoaderDevice()
        {
            try
            {
                // Searches both lists for VID 0x04B4/PID 0xE006 first and falls back to VID
                // 0x1A81/PID 0x2226. If both a CyUSB and a HID match exist, the CyUSB block runs
                // last, so its Bootloader and path win.
                if (_cyDevices.Count > 0) _cyDevice = _cyDevices[0x04B4, 0xE006] as CyUSBDevice;
                if (_hidDevices.Count > 0) _hidDevice = _hidDevices[0x04B4, 0xE006] as CyHidDevice;

                if (_cyDevice == null) _cyDevice = _cyDevices[0x1A81, 0x2226] as CyUSBDevice;
                if (_hidDevice == null)
                {
                    _hidDevice = _hidDevices[0x1A81, 0x2226] as CyHidDevice;

                    // HID devices are present but none match, so both lists are rebuilt with the
                    // same PnP callbacks to refresh them.
                    if (_hidDevices.Count > 0 && _hidDevice == null)
                    {
                        // The old lists are released before new ones replace them, so the next
                        // call searches fresh lists.
                        _cyDevices.Dispose();
                        _hidDevices.Dispose();
                        _cyDevices = new USBDeviceList(CyConst.DEVICES_CYUSB, PnPCyUSBEventHandler);
                        _hidDevices = new USBDeviceList(CyConst.DEVICES_HID, PnPHIDEventHandler);
                    }
                    Debug.WriteLine("_hiddevice:" + _hidDevice + "      hidList:" + _hidDevices.Count);
                }

                if (_hidDevice != null)
                {
                    Bootloader = new CUSB_HID_Bootloader();
                    devicePath = _hidDevice.Path;
                }

                if (_cyDevice != null)
                {
                    Bootloader = new CUSB_CyUSB_Bootloader();
                    devicePath = _cyDevice.Path;
                }

            }
            catch
            {
                // After any exception, this takes the CyUSB entry at [0, 0] without setting
                // devicePath, so BootLoaderMode's loop keeps searching.
                _cyDevice = _cyDevices[0, 0] as CyUSBDevice;
            }

        }
        /// <summary>
        /// Follows the HRESULT rule that non-negative values mean success.
        /// </summary>
        private bool SUCCEEDED(int hr)
        {
            return hr >= 0;
        }

        /// <summary>
        /// Releasing capture and sending WM_SYSCOMMAND lets the borderless form be dragged by its
        /// client area.
        /// </summary>
        private void UpdateFW_MouseDown(object sender, MouseEventArgs e)
        {
            // While MyMove is false, a press does not start a drag.
            if (MyMove == false) return;
            if (MouseButtons.Left == e.Button)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, (int)CommonClass.WM.WM_SYSCOMMAND, 0xF011, 0);
            }
        }

        private void UpdateFW_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This is cleared on every close, even while the worker thread is still running.
            DeviceInfo._HID.openfw = false;
        }

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            // Closing a form opened with Show disposes it, and the worker's IsDisposed checks
            // watch for that.
            Close();
        }
    }
}
