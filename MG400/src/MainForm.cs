/*
 * Runs the program's main window. On load it reads the language strings, fills the macro list from
 * the XML config, hands its handle to the shared HID object and checks whether the mouse is
 * present, should be offered the update tip, or neither. Afterwards WndProc passes device changes
 * to the HID object and turns state message 1125 into connection, DPI and rate label updates. Its
 * buttons open the light, macro editor, macro mode and firmware dialogs, and other windows read
 * the static CurrentLanList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Common;
using MG400.Properties;
using MG400.小界面;

namespace MG400
{
    /// <summary>
    /// The main window: finds the mouse, shows its state, and opens the light, macro and update
    /// dialogs. Windows and MyHID report to it through WM_DEVICECHANGE and message 1125.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// The light command LightColor sends last: mode, off flag, wheel and speed.
        /// </summary>
        public class LightCommand
        {
            /// <summary>
            /// All four start at 0, and the object lives as long as this window, not as long as any
            /// one dialog.
            /// </summary>
            public byte Byte4;
            public byte Byte5;
            public byte Byte6;
            public byte Byte7;
        }

        /// <summary>
        /// Sent by Windows when devices arrive or leave; handed on to the HID object.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        /// <summary>
        /// Private message number: the state code travels in WParam and the value in LParam.
        /// </summary>
        internal const int USBState = 1125;

        /// <summary>
        /// Static so other windows can read strings without a reference to this form. It is empty
        /// until MainForm_Load replaces it, so indexing it earlier throws; the indexes are fixed
        /// positions in the language file, e.g. 3 and 139 are the two connection texts.
        /// </summary>
        public static List<string> CurrentLanList = new List<string>();
        /// <summary>
        /// Built from the application base folder rather than the current directory, so it does not
        /// depend on how the program was started.
        /// </summary>
        public static string m_sCurConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "MG400.xml");

        public LightCommand LightColorCmd = new LightCommand();

        /// <summary>
        /// The macro the main window plays with MacroType's mode and count; empty when none.
        /// </summary>
        public string MacroUsed = string.Empty;
        /// <summary>
        /// MacroMode selects language entry 134 + MacroMode for the macro label; MacroTimes starts
        /// at 1.
        /// </summary>
        public int MacroMode = 0;
        public int MacroTimes = 1;

        private IContainer components = null;
        private Label labState;
        private Label labDpi;
        private Label labRate;
        private Label labMacro;
        private ComboBox cboMacro;
        private ImageButton btnLight;
        private ImageButton btnMacro;
        private ImageButton btnMacroType;
        private ImageButton btnUpdate;
        private ImageButton btnClose;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // InitFile must run first: it fills liCurrentLan, which every later step indexes.
            DeviceInfo.InitFile();
            CurrentLanList = DeviceInfo.liCurrentLan;
            // The language file's first strings name the language and its font.
            DeviceInfo._LANGUAGE = CurrentLanList[0];
            DeviceInfo._fontname = CurrentLanList[1];
            // The invariant culture parses a size such as 9.5 the same way on systems that use a
            // comma as decimal mark.
            DeviceInfo._FontSize = float.Parse(CurrentLanList[2], CultureInfo.InvariantCulture);
            // SetLanguage needs the font values just set, and InitMacro must fill MacroName before
            // settool copies it into the list.
            SetLanguage();
            InitMacro(m_sCurConfigFile);
            settool();

            // The handle is given before the search so the HID object can post its messages to
            // this window.
            DeviceInfo._HID.frmMainHandle = this.Handle;
            // True leads to the same text as state 1001 (entry 3).
            if (DeviceInfo._HID.ExitfindMyDevice())
            {
                labState.Text = CurrentLanList[3];
            }
            else if (DeviceInfo._HID.isMouseUpdate)
            {
                if (!MyXML.IsUpdateTip(m_sCurConfigFile))
                {
                    // Offers the first .dld file found in the program folder, or an empty path
                    // when there is none; ShowDialog holds up the rest of loading until the tip
                    // closes.
                    string[] firmware = Directory.GetFiles(Application.StartupPath, "*.dld");
                    new UpdateTipsFrom(CurrentLanList[9], CurrentLanList[140], firmware.Length > 0 ? firmware[0] : string.Empty).ShowDialog();
                }
            }
            else
            {
                // Show rather than ShowDialog, so the main window stays usable while it is open.
                new NotFunction(this).Show();
            }
        }

        public void SetLanguage()
        {
            this.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold);
            // Starts with entry 139, the same text state 1002 sets.
            labState.Text = CurrentLanList[139];
            btnLight.Text = CurrentLanList[58];
            btnMacro.Text = CurrentLanList[108];
            btnMacroType.Text = CurrentLanList[133];
            btnUpdate.Text = CurrentLanList[140];
        }

        /// <summary>
        /// Loads the names of the config file's macros into DeviceInfo.MacroName.
        /// </summary>
        public void InitMacro(string config)
        {
            // Cleared first so reloading the config does not add the names twice.
            DeviceInfo.MacroName.Clear();
            XmlDocument doc = new XmlDocument();
            // Load throws if the file is missing or is not well-formed XML; nothing here catches
            // it.
            doc.Load(config);
            // A Hook without a Name attribute adds an empty string, since GetAttribute returns
            // empty for a missing attribute.
            foreach (XmlElement hook in doc.SelectNodes("/Config/MyHooks/Hook"))
                DeviceInfo.MacroName.Add(hook.GetAttribute("Name"));
        }

        /// <summary>
        /// Refreshes the macro list from DeviceInfo.MacroName, keeping the choice where it stays.
        /// </summary>
        public void settool()
        {
            string chosen = cboMacro.Text;
            cboMacro.Items.Clear();
            cboMacro.Items.AddRange(DeviceInfo.MacroName.ToArray());
            // IndexOf gives -1 when the old name is gone, which clears the choice; example: old
            // "A", new list "B", "C" gives -1, then index 0 picks "B". An empty list stays at -1.
            cboMacro.SelectedIndex = cboMacro.Items.IndexOf(chosen);
            if (cboMacro.SelectedIndex < 0 && cboMacro.Items.Count > 0) cboMacro.SelectedIndex = 0;
        }

        /// <summary>
        /// A deleted macro is no longer played.
        /// </summary>
        public void MacroUpdate(string title)
        {
            // Matched by title text; the label is cleared with it, and any other playing macro is
            // left as is.
            if (MacroUsed == title)
            {
                MacroUsed = string.Empty;
                labMacro.Text = string.Empty;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Both handled messages still reach base.WndProc, so default processing is kept.
            if (m.Msg == WM_DEVICECHANGE)
            {
                DeviceInfo._HID.OnDeviceChange(m);
            }
            else if (m.Msg == USBState)
            {
                // WParam and LParam are read as 32-bit ints.
                OnUSBState(m.WParam.ToInt32(), m.LParam.ToInt32());
            }
            base.WndProc(ref m);
        }

        private void OnUSBState(int state, int value)
        {
            switch (state)
            {
                case 1001:
                    labState.Text = CurrentLanList[3];
                    // A reconnect also shows the window again.
                    this.Show();
                    break;
                case 1002:
                    labState.Text = CurrentLanList[139];
                    break;
                case 102:
                    // The value follows entry 4 and a space, e.g. 1600 gives entry 4 + " 1600".
                    labDpi.Text = CurrentLanList[4] + " " + value;
                    break;
                case 103:
                    labRate.Text = CurrentLanList[5] + " " + value;
                    break;
                case 0:
                    // UpdateFW's (0, 100): the update is over, so the mouse is searched again.
                    if (value == 100)
                    {
                        DeviceInfo._HID.openfw = false;
                        labState.Text = CurrentLanList[DeviceInfo._HID.ExitfindMyDevice() ? 3 : 139];
                    }
                    break;
            }
        }

        private void btnLight_MouseUp(object sender, MouseEventArgs e)
        {
            // Modal: this window waits until the light dialog closes.
            new LightColor(this).ShowDialog();
        }

        private void btnMacro_MouseUp(object sender, MouseEventArgs e)
        {
            new MacroEditor(this).ShowDialog();
        }

        private void btnMacroType_MouseUp(object sender, MouseEventArgs e)
        {
            // Without a chosen macro the mode dialog is not opened.
            if (cboMacro.SelectedIndex < 0) return;
            // The current mode and count go in as one "mode,count" string, e.g. "0,1" before any
            // change.
            MacroType macroType = new MacroType(MacroMode + "," + MacroTimes);
            if (macroType.ShowDialog() == DialogResult.OK)
            {
                MacroUsed = cboMacro.Text;
                MacroMode = macroType.Type;
                MacroTimes = macroType.Time;
                // Example: macro "M1", mode 1, count 3 gives "M1: " + entry 135 + " x3".
                labMacro.Text = MacroUsed + ": " + CurrentLanList[134 + MacroMode] + " x" + MacroTimes;
            }
        }

        private void btnUpdate_MouseUp(object sender, MouseEventArgs e)
        {
            // Modeless, so this window keeps handling device and state messages while the update
            // runs.
            new UpdateFW().Show();
        }

        private void btnClose_MouseUp(object sender, MouseEventArgs e)
        {
            // Blocks until the confirm box closes; only then can IsDisposed tell whether OK closed
            // this window too.
            new Msgtitle(CurrentLanList[6], CurrentLanList[13], true, true).ShowDialog();
            // OK has closed every window. Under Mono the quit it posts is lost with the main
            // window, and Application.Run would wait on.
            if (this.IsDisposed)
                Environment.Exit(0);
        }

        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button sends the system command; capture is released first so this
            // form no longer holds the mouse.
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, (int)CommonClass.WM.WM_SYSCOMMAND, 0xF011, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives the four text buttons the same three state images and white text; SizeMode
        /// AutoSize is used, so no size is set here.
        /// </summary>
        private ImageButton NewButton(string name, int x, int y, MouseEventHandler mouseUp)
        {
            ImageButton button = new ImageButton();
            button.BackColor = Color.Transparent;
            button.ForeColor = Color.White;
            button.NormalImage = Resources._127x28_原按钮;
            button.HoverImage = Resources._127x28_白按钮;
            button.DownImage = Resources._127x28_红按钮;
            button.Location = new Point(x, y);
            button.Name = name;
            button.SizeMode = PictureBoxSizeMode.AutoSize;
            button.MouseUp += mouseUp;
            return button;
        }

        private Label NewLabel(string name, int x, int y)
        {
            Label label = new Label();
            label.BackColor = Color.Transparent;
            label.ForeColor = Color.White;
            label.Location = new Point(x, y);
            label.Name = name;
            label.Size = new Size(270, 20);
            return label;
        }

        /// <summary>
        /// Controls are built first and added in one AddRange inside SuspendLayout; AutoScaleMode
        /// None keeps the fixed pixel positions at any system DPI. MainForm_Load is hooked here, so
        /// it runs before the window is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.labState = NewLabel("labState", 20, 50);
            this.labDpi = NewLabel("labDpi", 20, 75);
            this.labRate = NewLabel("labRate", 20, 100);
            this.labMacro = NewLabel("labMacro", 20, 160);
            this.cboMacro = new ComboBox();
            this.cboMacro.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMacro.Location = new Point(20, 130);
            this.cboMacro.Name = "cboMacro";
            this.cboMacro.Size = new Size(270, 24);
            this.btnLight = NewButton("btnLight", 310, 50, this.btnLight_MouseUp);
            this.btnMacro = NewButton("btnMacro", 310, 90, this.btnMacro_MouseUp);
            this.btnMacroType = NewButton("btnMacroType", 310, 130, this.btnMacroType_MouseUp);
            this.btnUpdate = NewButton("btnUpdate", 310, 170, this.btnUpdate_MouseUp);
            this.btnClose = new ImageButton();
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.NormalImage = Resources.CloseNormal;
            this.btnClose.HoverImage = Resources.CloseHover;
            this.btnClose.DownImage = Resources.CloseDown;
            this.btnClose.Location = new Point(440, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(19, 19);
            this.btnClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnClose.MouseUp += new MouseEventHandler(this.btnClose_MouseUp);
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(48, 48, 48);
            this.BackgroundImage = Resources.BRIVERIA_GT200Main;
            this.ClientSize = new Size(470, 220);
            this.Controls.AddRange(new Control[] { this.labState, this.labDpi, this.labRate, this.labMacro, this.cboMacro, this.btnLight, this.btnMacro, this.btnMacroType, this.btnUpdate, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = Resources.BRIVERIA_鼠_1;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BRIVERIA GT200 Gaming Mouse";
            this.Load += new EventHandler(this.MainForm_Load);
            this.MouseDown += new MouseEventHandler(this.MainForm_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
