/*
 * Keeps a list of named macros and the keyboard and mouse events of the selected one, and lets the
 * user record, insert, reorder, delete, import, export and save those events. Macro names come
 * from DeviceInfo.MacroName. A macro's commands are read from the config file with MyXML.FindHook
 * into cmdList and drawn as rows in listBoxExx1, and MyXML.WriteHook writes them back. Recording
 * installs KeyboardHookProc through the FindHIDBLL keyboard hook, and a second hook that runs
 * while the pointer is over btnMouse feeds mh_MouseClickEvent; both turn each event into a
 * CmdKeyboardEntity with a delay measured from startTime. EventCount, Index, insertIndex and
 * isAppend are shared by both hooks and the row-editing handlers, and saving calls MoveListTime
 * before writing so the delays reach their stored form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HIDClass;
using HIDClass.Entity;
using Common;
using Common.Entity;
using MG400BLL;
using MG400.Properties;
using System.IO;
using MG400.小界面;

namespace MG400.小界面
{
    /// <summary>
    /// Editor window for the macro list and the events of the selected macro. cmdList and
    /// listBoxExx1 are parallel: entry i of cmdList is shown as row i of listBoxExx1, so every add,
    /// insert, remove or swap has to be done on both.
    /// </summary>
    public class MacroEditor : Form
    {
        /// <summary>
        /// true appends events while recording; false inserts them at insertIndex.
        /// </summary>
        public bool isAppend;
        //宏状态
        public int statusAction = 2;
        /// <summary>
        /// Sent to the config file when a macro is saved.
        /// </summary>
        public int Count = 0;
        /// <summary>
        /// Set by the record and insert handlers and cleared by the stop and clear handlers.
        /// picImage_MouseEnter starts mouse capture only while it is true, so mouse events are
        /// taken only during a keyboard recording or insert session.
        /// </summary>
        public bool isMacroMouse;
        /// <summary>
        /// Owner form. Load, rename, delete, new, copy and save call its InitMacro, settool or
        /// MacroUpdate, so it has to be set before any of these run.
        /// </summary>
        public MainForm _mainform;
        /// <summary>
        /// listMacroName_MouseDown writes the clicked macro's title here, and btnSaveMacro_MouseUp
        /// reads it before deciding whether to write anything.
        /// </summary>
        public string MacroName;
        /// <summary>
        /// Mirrors the qqspeed check box. AddListBoxExItems, GetCmdKeyEntity, picImage_MouseEnter
        /// and mh_MouseClickEvent each read it, and while it is false they parse txtTime in place
        /// of the gap they measured.
        /// </summary>
        public bool isSpeed;
        /// <summary>
        /// Copied into cmdMouse of every keyboard command that GetCmdKeyEntity builds. The mouse
        /// commands built in mh_MouseClickEvent do not set cmdMouse.
        /// </summary>
        public string defaultMouseName;
        /// <summary>
        /// Copied into cmdMouseIndex, next to defaultMouseName, for each keyboard command.
        /// </summary>
        public int MouseIndex;
        /// <summary>
        /// The name row being renamed. Its Title is changed in place, so the same object in
        /// listMacroName shows the new name once the list repaints.
        /// </summary>
        public ListBoxItem ChangeNameItem;
        /// <summary>
        /// Rename dialog. Its nametext is read only after ShowDialog returns with DialogResult.OK.
        /// </summary>
        public ChangeMacroName changeName;
        private IContainer components = null;
        #region 鼠标钩子
        /// <summary>
        /// Mouse hook, created in Load. picImage_MouseEnter subscribes mh_MouseClickEvent and
        /// starts it, and picImage_MouseLeave stops it and removes the handler again.
        /// </summary>
        private Common.Class.Hook _hook;
        /// <summary>
        /// True from a key-down that gets past the repeat filter until the next key-up of any key.
        /// A key-up of a different key therefore clears it as well.
        /// </summary>
        private bool isKeyPress;
        private bool IsStart;
        private bool isScroll;
        #endregion

        ///记录变化状态
        public ArrayList cmdList = new ArrayList();
        ///键盘值
        private int keyCode = -1;
        /// <summary>
        /// 计数器
        /// </summary>
        public int EventCount = 0;
        /// <summary>
        /// Time of the previous recorded event; delays are measured from it.
        /// </summary>
        public DateTime startTime;
        ///特殊键值
        private int[] SpecialKeyArr = new int[] { 91, 92, 160, 161, 162, 163, 164, 165 };
        ///特殊键值List
        private List<int> SpecialKey = new List<int>();
        /// <summary>
        /// Owns the keyboard hook: InHook installs KeyboardHookProc and UnHook removes it. Its
        /// _Cmd.m field holds the last hooked key message, which KeyboardHookProc fills on every
        /// call and then reads.
        /// </summary>
        public FindHIDBLL _findHidBll;
        /// <summary>
        /// Cleared by both record handlers before the hook goes on. The insert handlers leave it as
        /// it is, so a key still listed from an earlier session is dropped on its first press until
        /// its key-up arrives.
        /// </summary>
        private List<int> datakey = new List<int>();
        /// <summary>
        /// Index follows EventCount and is used as the previous-row position when mouse recording
        /// starts.
        /// </summary>
        private int KeyDow = 0;
        /// <summary>
        /// Reset to 0 by ClearData and by import, set to the loaded count by DownLoadMacro, and
        /// raised once per recorded event. AddListBoxExItems treats an Index of 0 as the first row
        /// of a session, which has no earlier row that needs a delay.
        /// </summary>
        private int Index = 0;
        /// <summary>
        /// Delay of the latest key event, passed to AddListBoxExItems. On a key-down with
        /// EventCount 0 it is not updated, so it keeps whatever value the previous event left.
        /// </summary>
        private int Time = 0;
        /// <summary>
        /// Insert position in both lists, set from the clicked row.
        /// </summary>
        private int insertIndex = 0;
        /// <summary>
        /// Running count of the commands DownLoadMacro reads. When loading ends it becomes both
        /// Index and EventCount.
        /// </summary>
        private int num = 0;
        /// <summary>
        /// True while cmdList's delays are in their stored form, as loaded or saved, so that
        /// MoveListTime shifts them only once.
        /// </summary>
        private bool isTimeMoved = false;
        #region 构造函数
        /// <summary>
        /// Builds the controls and the mouse-free parts only. The scrollbar setup and the wheel
        /// handler that the other constructor adds are not applied here.
        /// </summary>
        public MacroEditor()
        {
            this.InitializeComponent();
            this.listMacroName.ItemHeight = 25;
            this._findHidBll = new FindHIDBLL();
        }

        /// <summary>
        /// Load calls _mainform, so the form must be built with this constructor. The parameterless
        /// one leaves _mainform null.
        /// </summary>
        public MacroEditor(MainForm mainform)
        {
            this.InitializeComponent();
            listBoxExx1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this._BindControl_MouseWheel);
            //键盘滚动条默认从0开始
            this.lmvScrollBar1._ThumbTop = 0;
            this.lmvScrollBar1.Value = 0;
            this.lmvScrollBar1.Maximum = 100;
            // These four scrollbar values are the same ones ClearData restores for an empty event
            // list.
            this.lmvScrollBar1.ThumbHeight = 90;

            this.listMacroName.ItemHeight = 25;
            this._findHidBll = new FindHIDBLL();

            this._mainform = mainform;
        }
        #endregion

        /// <summary>
        /// A left press on the form body releases capture and sends a system command to this
        /// window, which has no border.
        /// </summary>
        private void MacroEditor_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, (int)CommonClass.WM.WM_SYSCOMMAND,
                    0xF011, 0);
            }
        }

        //设置生成宏的文件名
        public string SetNewProFileName()
        {
            // Returns the first name "Macro_0", "Macro_1", … that no macro uses. With n names,
            // only n of the n + 1 candidates Macro_0..Macro_n can be taken, so the loop always
            // finds a free one. For example, {Macro_0, Macro_1} gives Macro_2.
            string Name = string.Empty;
            int s = 0;
            bool isHave = false;
            //查找所有宏的名字，出现和当前作比较
            for (int i = 0; i < DeviceInfo.MacroName.Count + 1; i++)
            {
                Name = "Macro_" + s;
                foreach (string name in DeviceInfo.MacroName)
                {
                    if (name == Name)//表示和现有的宏有重名，重新再比较一次
                    {
                        isHave = true;
                    }
                }
                if (isHave)
                {
                    s++;
                    isHave = false;
                }
                else
                {
                    return Name;
                }
            }
            return Name;
        }

        /// <summary>
        /// On any exception the same steps run once more, and a second failure propagates. The
        /// handler is removed before it is added, so it stays attached once even when both paths
        /// run.
        /// </summary>
        private void MacroEditor_Load(object sender, EventArgs e)
        {
            // Row-editing buttons stay off until a row is clicked or DownLoadMacro finds rows in
            // the first macro.
            EnabledButton(false);
            // txtTime still holds its designer text at this point. AddComboxItem below then
            // overwrites it through the combo box's SelectedIndexChanged handler.
            this.myComboBoxtime.Text = this.txtTime.Text;
            this.myComboBoxtime.DropDownHeight = 140;
            // The mouse hook has to exist before the pointer can enter btnMouse, because
            // picImage_MouseEnter uses _hook without checking it.
            this._hook = new Common.Class.Hook();

            // Texts and fonts are applied before the lists are filled, so the name rows added by
            // LoadMacro are drawn with the configured font.
            SetLanguage();
            AddComboxItem();
            try
            {
                // InitMacro runs first, and LoadMacro then builds the name list from
                // DeviceInfo.MacroName.
                _mainform.InitMacro(MainForm.m_sCurConfigFile);
                LoadMacro();
                LoadSpecialKey();
                listMacroName.MouseDoubleClick -= new MouseEventHandler(MacroNameItem_DoubleClick);
                listMacroName.MouseDoubleClick += new MouseEventHandler(MacroNameItem_DoubleClick);
            }
            catch (System.Exception)
            {
                _mainform.InitMacro(MainForm.m_sCurConfigFile);
                LoadMacro();
                LoadSpecialKey();
                listMacroName.MouseDoubleClick -= new MouseEventHandler(MacroNameItem_DoubleClick);
                listMacroName.MouseDoubleClick += new MouseEventHandler(MacroNameItem_DoubleClick);
            }

        }

        /// <summary>
        /// Fills all texts from the language list by fixed index and applies the configured font.
        /// </summary>
        public void SetLanguage()
        {
            // CurrentLanList must hold at least 133 entries, because index 132 is the highest one
            // read in this method.
            this.labTitle.Text = MainForm.CurrentLanList[108];
            this.btnInser.Text = MainForm.CurrentLanList[158];//插入
            this.btnDel.Text = MainForm.CurrentLanList[159];//删除
            this.btnUp.Text = MainForm.CurrentLanList[160];//上移
            this.btnDown.Text = MainForm.CurrentLanList[161];//下移
            this.MacroTitle.Text = MainForm.CurrentLanList[109];
            this.btnNew.ToolTipText = MainForm.CurrentLanList[110];//新建
            this.btnCopy.ToolTipText = MainForm.CurrentLanList[111];//复制
            this.btnDelete.ToolTipText = MainForm.CurrentLanList[112];//删除
            this.macroName.Text = MainForm.CurrentLanList[113];
            this.qqspeed.Text = MainForm.CurrentLanList[114];
            this.labelEx1.Text = MainForm.CurrentLanList[115];
            this.labelEx2.Text = MainForm.CurrentLanList[116];
            this.labelEx3.Text = MainForm.CurrentLanList[117];
            this.btnSt.Text = MainForm.CurrentLanList[118];
            this.btnStop.Text = MainForm.CurrentLanList[120];
            this.btnClear.Text = MainForm.CurrentLanList[122];
            this.btnMouse.Text = MainForm.CurrentLanList[124];

            this.labTime.Text = MainForm.CurrentLanList[125];
            this.btnImputMacro.Text = MainForm.CurrentLanList[126];
            this.btnImputMacro.ToolTipText = MainForm.CurrentLanList[127];
            this.btnOutMacro.Text = MainForm.CurrentLanList[128];
            this.btnOutMacro.ToolTipText = MainForm.CurrentLanList[129];
            this.btnSaveMacro.Text = MainForm.CurrentLanList[130];
            this.btnSaveMacro.ToolTipText = MainForm.CurrentLanList[131];
            this.btnCanel.Text = MainForm.CurrentLanList[132];

            // Every font here uses DeviceInfo._fontname and DeviceInfo._FontSize. Titles, labels
            // and buttons are bold, and only the two lists use the regular style.
            this.labTitle.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.MacroTitle.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.macroName.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.qqspeed.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labTime.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnMouse.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnSt.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnStop.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labCount.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnImputMacro.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnOutMacro.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveMacro.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnCanel.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.listMacroName.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.listBoxExx1.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnInser.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnUp.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnDown.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labelEx1.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labelEx2.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labelEx3.Font = new Font(DeviceInfo._fontname, DeviceInfo._FontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        }

        /// <summary> 
        /// 读取配置文件中的宏
        /// </summary> 
        public void LoadMacro()
        {
            // Fills the name list from DeviceInfo.MacroName and loads the first macro. With 50 or
            // more macros, New and Copy are disabled.
            for (int i = 1; i <= DeviceInfo.MacroName.Count; i++)
            {
                // The loop runs from 1, so entry i - 1 of DeviceInfo.MacroName becomes the row at
                // position i - 1, keeping the list in the same order as the names.
                ListBoxItem lbi = new ListBoxItem();
                lbi.Title = DeviceInfo.MacroName[i - 1];
                listMacroName.Items.Add(lbi);
            }
            // With no macros, Copy and Delete are turned off, and the event list keeps whatever
            // rows it already had.
            if (listMacroName.Items.Count > 0)
            {
                listMacroName.SelectedIndex = 0;
                ListBoxItem Lbi = listMacroName.Items[0] as ListBoxItem;
                // Setting SelectedIndex does not raise MouseClick, so the first macro's commands
                // are loaded here by calling DownLoadMacro directly.
                DownLoadMacro(Lbi);
                this.btnCopy.Enabled = true;
                this.btnDelete.Enabled = true;
                this.btnNew.Enabled = true;
            }
            else
            {
                this.btnCopy.Enabled = false;
                this.btnDelete.Enabled = false;
            }

            // This check runs last, so it decides the New and Copy states in both branches above.
            // For example, 49 macros enable both buttons and 50 disable both.
            if (this.listMacroName.Items.Count < 50)
            {
                btnNew.Enabled = true;
                btnCopy.Enabled = true;
            }
            else
            {
                btnNew.Enabled = false;
                btnCopy.Enabled = false;
            }
        }
        /// <summary> 
        /// 修改宏命令名称
        /// </summary> 
        private void MacroNameItem_DoubleClick(object sender, EventArgs e)
        {
            // Renames the selected macro only when the new name is not already used. The old entry
            // is deleted, and then cmdList, which holds the commands loaded for the selection, is
            // written under the new name.
            if (listMacroName.SelectedItem != null)
            {
                ChangeNameItem = listMacroName.SelectedItem as ListBoxItem;
                if (listMacroName.Items[listMacroName.SelectedIndex] == ChangeNameItem)
                {
                    changeName = new ChangeMacroName(ChangeNameItem);
                    // ShowDialog blocks until the rename dialog closes, and its DialogResult is
                    // read afterward.
                    changeName.ShowDialog();

                    if (changeName.DialogResult == DialogResult.OK)
                    {
                        // A name that already appears in DeviceInfo.MacroName leaves everything
                        // unchanged, and that includes entering the current name again.
                        bool isKeep = DeviceInfo.MacroName.Exists(var => var == changeName.nametext);
                        if (!isKeep)
                        {

                            //更改ini文件中的details文件名，cmds改变
                            string oldName = ChangeNameItem.Title;
                            string newName = changeName.nametext;
                            // The entry under the old name is deleted before the write, so the
                            // commands are not kept under both names.
                            MyXML.DeleteHook(MainForm.m_sCurConfigFile, ChangeNameItem.Title);
                            // The row in listMacroName is the same object as ChangeNameItem, so
                            // setting its Title renames the visible row.
                            ChangeNameItem.Title = changeName.nametext;

                            //把新命名写入xml
                            MyXML.WriteHook(MainForm.m_sCurConfigFile, ChangeNameItem.Title, cmdList);
                            // oldName must be present in DeviceInfo.MacroName; otherwise FindIndex
                            // returns -1 and the indexer throws.
                            int index = DeviceInfo.MacroName.FindIndex(var =>var== oldName);
                            DeviceInfo.MacroName[index] = newName;
                            // InitMacro reloads the macros from the config file, so the main form
                            // sees the new name.
                            _mainform.InitMacro(MainForm.m_sCurConfigFile);
                            changeName.Close();
                            // Invalidate repaints the name list so that the changed Title is
                            // shown.
                            listMacroName.Invalidate();
                        }
                    }
                }
            }
        }

        //添加comx的item
        public void AddComboxItem()
        {
            // Offers 100 delays from 10 ms to 1000 ms in 10 ms steps (i * 10).
            object[] objs = new object[100];
            for (int i = 1; i <= 100; i++)
            {
                objs[i - 1] = (i * 10).ToString() + "ms";

            }
            this.myComboBoxtime.Items.AddRange(objs);
            // Setting SelectedIndex to 0 raises SelectedIndexChanged, which copies the first
            // item's text into txtTime. After Load, the fixed delay is therefore 10ms and not the
            // designer's 12ms.
            myComboBoxtime.SelectedIndex = 0;
        }

        /// <summary>
        /// Appends on every call, so it is meant to run once per load.
        /// </summary>
        public void LoadSpecialKey()
        {
            // After one call, SpecialKey holds the eight codes 91, 92 and 160 to 165, and
            // GetCmdKeyEntity checks keyCode against them.
            foreach (int key in SpecialKeyArr)
            {
                SpecialKey.Add(key);
            }
        }
        /// <summary>  
        /// 宏命令名称列表MouseDown事件 
        /// </summary>  
        private void listMacroName_MouseDown(object sender, MouseEventArgs e)
        {
            // With no selection, Lbi is null and the exception is swallowed, leaving macroName and
            // MacroName unchanged.
            try
            {
                ListBoxItem Lbi = (ListBoxItem)listMacroName.SelectedItem;
                this.macroName.Text = Lbi.Title;
                this.MacroName = Lbi.Title;
            }
            catch (Exception)
            {
            }
        }

        private void imageButton7_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //录制
        private void imageButton2_Click(object sender, EventArgs e)
        {
            // Recording needs at least one macro in the name list. With none, the click does
            // nothing.
            if (listMacroName.Items.Count > 0)
            {
                // The name list is disabled, so the selected macro cannot change while the hook is
                // adding events.
                listMacroName.Enabled = false;
                // ClearData resets EventCount and Index, so a new recording starts at event 0.
                ClearData();
                isAppend = true;

                this.btnNew.Enabled = false;
                this.btnCopy.Enabled = false;
                this.btnDelete.Enabled = false;

                // The row-editing buttons stay off while recording; clicking a row afterward turns
                // them on again.
                EnabledButton(false);
                this.progressBar1.Value = 1;

                // datakey is cleared so no key still listed as held from an earlier session blocks
                // its first press.
                datakey.Clear();
                isMacroMouse = true;
                //快捷键开启钩子同时，鼠标钩子关闭
                _findHidBll.UnHook();
                // UnHook runs first, so KeyboardHookProc is installed once even when a session is
                // already running.
                _findHidBll.InHook(KeyboardHookProc);
            }
        }
        /// <summary>
        /// Enables or disables the row-editing buttons together.
        /// </summary>
        public void EnabledButton(bool isEnabled)
        {
            this.btnClear.Enabled = isEnabled;
            this.btnInser.Enabled = isEnabled;
            this.btnDel.Enabled = isEnabled;
            this.btnUp.Enabled = isEnabled;
            this.btnDown.Enabled = isEnabled;
        }
        //清除数据
        public void ClearData()
        {
            // Resets counters, rows, the insert position and the scrollbar for a new recording.
            Index = 0;
            EventCount = 0;
            insertIndex = 0;
            this.cmdList.Clear();
            // Events added after this are raw, so MoveListTime will shift them on the next save.
            isTimeMoved = false;
            this.listBoxExx1.Items.Clear();
            // The thumb goes back to the top with its starting height of 90, the same values the
            // constructor sets.
            lmvScrollBar1._ThumbTop = 0;
            lmvScrollBar1.Value = 0;
            lmvScrollBar1.Maximum = 100;
            lmvScrollBar1.ThumbHeight = 90;
            listMacroName.ItemHeight = 25;
        }

        /// <summary>
        /// 键盘钩子委托函数
        /// </summary>
        private int KeyboardHookProc(int nCode, Int32 wParam, IntPtr lParam)
        {
            // The message struct is copied into the shared _Cmd.m before the limit check, so
            // _Cmd.m holds the latest key even when nothing is recorded.
            _findHidBll._Cmd.m = (CommonClass.KeyMSG)Marshal.PtrToStructure(lParam, typeof(CommonClass.KeyMSG));
            // A fresh record is made on every call, and fields not set below keep their defaults.
            KeyRecord keyRecord = new KeyRecord();
            // A macro holds at most 84 events, numbered 0..83. Once EventCount reaches 84, the
            // hook returns without recording or updating the counter label.
            if (EventCount > 83)
                return 0;
            //增加键盘keydown事件
            if (wParam == CommonClass.WM_KEYDOWN || wParam == CommonClass.WM_SYSKEYDOWN)
            {
                // While a key is held, key-down repeats with the same vkCode arrive with
                // isKeyPress still true. They are ignored, so only the first press is recorded.
                if (_findHidBll._Cmd.m.vkCode == keyCode  && isKeyPress)
                {
                    return 0;
                }
                // datakey lists the keys that are currently down. A second key-down for one of
                // them is dropped, so each recorded key-down has exactly one matching key-up.
                if (datakey.Exists(var => var == _findHidBll._Cmd.m.vkCode))
                {
                    // This drop returns 1, while the repeat check above returns 0, so the hook's
                    // owner sees the two kinds of dropped key-down differently.
                    return 1;
                }
                // The key is listed before its row is built, so the key-up branch can find it and
                // take it out again.
                datakey.Add(_findHidBll._Cmd.m.vkCode);
                // statusAction is 2 for the first command of a macro and 0 for every later one.
                // GetCmdKeyEntity copies it into cmdAction.
                if (cmdList.Count == 0)
                {
                    statusAction = 2;
                }
                else
                {
                    statusAction = 0;
                }

                // The first event has no previous event to measure from, so its sleeptime stays at
                // the KeyRecord default and only later events get a measured delay.
                if (EventCount > 0)
                {
                    // Ticks are 100 ns units, so dividing by 10000 gives milliseconds. For
                    // example, a 2.5 s gap is 25,000,000 ticks, which gives 2500 ms. The result is
                    // capped at 60000 (one minute).
                    long sleeptime = (DateTime.Now.Ticks - startTime.Ticks) / 10000;
                    if (sleeptime > 60000) //最大一分钟
                        sleeptime = 60000;
                    // A zero or negative gap, for example two events inside one tick or a clock
                    // change, becomes 10 ms, so no stored delay is 0.
                    if (!(sleeptime > 0))
                        sleeptime = 10;
                    // vCode and num are set only when EventCount is above 0. On the first event of
                    // a session they keep their defaults.
                    keyRecord.sleeptime = (int)sleeptime;
                    keyRecord.vCode = _findHidBll._Cmd.m.vkCode;
                    keyRecord.num = EventCount;
                    // Time keeps this gap for AddListBoxExItems, which uses it for the row's delay
                    // while isSpeed is true.
                    Time = keyRecord.sleeptime;

                    if (cmdList.Count == 0)
                        statusAction = 2;
                    else
                        statusAction = 0;
                }
                // isKeyPress must be set before GetCmdKeyEntity runs, because cmdEvent is taken
                // from it: 1 for a key-down here, 0 for the key-up branch, which clears it first.
                isKeyPress = true;
                //键值转换开始
                if (_findHidBll._Cmd.m.vkCode == 13 && _findHidBll._Cmd.m.flags == 1)
                    keyCode = 108;
                else
                    keyCode = _findHidBll._Cmd.m.vkCode;
                // keyCode and statusAction must already be final at this point: the row is added
                // first, and GetCmdKeyEntity then reads both fields to build the matching command.
                AddListBoxExItems(1, _findHidBll._Cmd.m.vkCode, Time);
                // With isAppend true (recording) the command is appended. With isAppend false
                // (inserting) it goes in at position insertIndex, and CmdNo renumbers every command
                // and row.
                if (isAppend)
                {
                    // Appending keeps cmdList in the same order as the rows that AddListBoxExItems
                    // just appended.
                    cmdList.Add(GetCmdKeyEntity(keyRecord));
                }
                else
                {
                    // The row was inserted at the same insertIndex just before, so both lists stay
                    // paired before CmdNo renumbers them.
                    cmdList.Insert(insertIndex, GetCmdKeyEntity(keyRecord));
                    CmdNo();
                }

                // Index, EventCount and insertIndex all advance once per event. insertIndex moves
                // past the new entry, so consecutive inserted events stay in order.
                Index++;
                EventCount++;
                insertIndex++;
                // startTime marks this event, so the next event's delay is measured from here.
                startTime = DateTime.Now;

                // Invalidate repaints the rows, so the delay written to the previous row appears
                // at once.
                listBoxExx1.Invalidate();
            }

            //增加键盘keyup事件
            if (wParam == CommonClass.WM_KEYUP || wParam == CommonClass.WM_SYSKEYUP)
            {
                // Any key-up clears the flag, including one whose key-down was dropped by the
                // checks above.
                isKeyPress = false;
                // Taking the key out of datakey lets its next press be recorded. If the key is not
                // listed, Find returns 0 and nothing matching is removed.
                datakey.Remove(datakey.Find(var => var == _findHidBll._Cmd.m.vkCode));
                // If startTime has not been set since the form opened, it is DateTime.MinValue
                // with 0 ticks. The gap then comes out far above a minute and is capped to 60000,
                // which also happens to the first event recorded after a macro is loaded.
                long sleeptime = (DateTime.Now.Ticks - startTime.Ticks) / 10000;
                if (sleeptime > 60000) //最大一分钟
                    sleeptime = 60000;
                if (!(sleeptime > 0))
                    sleeptime = 10;
                keyRecord.sleeptime = (int)sleeptime;
                Time = keyRecord.sleeptime;

                keyRecord.vCode = _findHidBll._Cmd.m.vkCode;
                // num takes the current EventCount, which is the 0-based position this key-up
                // occupies when it is appended.
                keyRecord.num = EventCount;
                if (cmdList.Count == 0)
                    statusAction = 2;
                else
                    statusAction = 0;
                // On key-up the same substitution is made for flags 129, which is flag value 1
                // with bit 128 also set. As on key-down, keyCode is set before the command is built.
                if (_findHidBll._Cmd.m.vkCode == 13 && _findHidBll._Cmd.m.flags == 129)
                    keyCode = 108;
                else
                    keyCode = _findHidBll._Cmd.m.vkCode;
                // Flag 2 gives the row the up image, and the delay goes to the previous row as it
                // does for key-down.
                AddListBoxExItems(2, _findHidBll._Cmd.m.vkCode, Time);
                if (isAppend)
                {
                    cmdList.Add(GetCmdKeyEntity(keyRecord));
                }
                else
                {
                    cmdList.Insert(insertIndex, GetCmdKeyEntity(keyRecord));
                    CmdNo();
                }
                EventCount++;
                Index++;
                insertIndex++;
                startTime = DateTime.Now;
                listBoxExx1.Invalidate();
            }
            labCount.Text = EventCount + "/84";
            // progressBar1's Maximum is 84, the same as the event limit, so EventCount can be
            // shown directly.
            this.progressBar1.Value = EventCount;
            // Returns 1 for vkCode 13 on both key-down and key-up. The count is still updated
            // above, even when the event was not recorded.
            if (_findHidBll._Cmd.m.vkCode == 13)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Repaints the whole form whenever the event list or a scrollbar reports a wheel turn, so
        /// the drawn scrollbar keeps up with the list.
        /// </summary>
        public void _BindControl_MouseWheel(object sender, MouseEventArgs e)
        {
            this.Invalidate();
        }
        /// <summary>
        /// 往listox里添加item
        /// </summary>
        private void AddListBoxExItems(int Flag, int KeyValue, int sleepTime)
        {
            // The label is built from the raw hook code passed in, not from keyCode, so the 108
            // substitution does not change what the row shows.
            string Value = ValueToKey(KeyValue);
            ListBoxItem Lbi = new ListBoxItem();
            // While isSpeed is false, the delay passed in is discarded and the txtTime value is
            // used instead.
            if (!isSpeed)
            {

                // txtTime must hold an integer followed by exactly two characters, as in "12ms"
                // (giving 12). Any other text makes Convert.ToInt32 throw.
                sleepTime = Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
            }
            // An Index of 0 means this is the first event of the session, so there is no earlier
            // row to give a delay to. Flag 4 is handled only in this branch, and its row gets no
            // delay.
            if (Index <= 0)
            {
                if (Flag == 1)
                {
                    Lbi.Title = Value;
                    Lbi.Time = sleepTime;
                    Lbi.ItemImage = Resources.HongDown1;
                }
                else if (Flag == 2)
                {
                    Lbi.Title = Value;
                    Lbi.Time = sleepTime;
                    Lbi.ItemImage = Resources.HongUp1;
                }
                if (Flag == 4)
                {
                    Lbi.Title = Value;
                    Lbi.ItemImage = Resources.HongDown1;
                }
            }
            else
            {
                if (listBoxExx1.Items.Count > 0)
                {
                    // Once rows exist, the new delay is also written to the selected row, which is
                    // normally the previously added one.
                    ListBoxItem Lbi1 = (ListBoxItem)listBoxExx1.Items[this.listBoxExx1.SelectedIndex];
                    // A zero delay is raised to 10 before it is written to both the previous row
                    // and the new one.
                    if (sleepTime == 0)
                        sleepTime = 10;
                    Lbi1.Time = sleepTime;
                    switch (Flag)
                    {
                        case 1:
                            {
                                Lbi.Title = Value;
                                Lbi.ItemImage = Resources.HongDown1;
                                Lbi.Time = sleepTime;
                            }
                            break;
                        case 2:
                            {
                                Lbi.ItemImage = Resources.HongUp1;
                                Lbi.Title = Value;
                                Lbi.Time = sleepTime;
                            }
                            break;
                    }
                }
                listBoxExx1.Invalidate();
            }
            // Num is the 1-based display number, so it is EventCount + 1 before EventCount is
            // incremented.
            Lbi.Num = EventCount + 1;
            // Appending selects the new row, and the next call then treats that row as the
            // previous one when it writes the delay.
            if (isAppend)
            {
                listBoxExx1.Items.Add(Lbi);
                listBoxExx1.SelectedItem = Lbi;
            }
            else
            {
                // Insertion only happens when insertIndex is between 0 and Count inclusive.
                if (!(listBoxExx1.Items.Count < insertIndex))
                    listBoxExx1.Items.Insert(insertIndex, Lbi);
                listBoxExx1.SelectedIndex = insertIndex;
            }
            // Past 11 rows, each added row moves the thumb down 2 and shrinks it by 1.
            if (listBoxExx1.Items.Count > 11)
            {
                lmvScrollBar1._ThumbTop += 2;
                lmvScrollBar1.ThumbHeight -= 1;
                lmvScrollBar1.MouseWheel += new MouseEventHandler(_BindControl_MouseWheel);
            }
        }

        //按键值转换成字母或数字
        public string ValueToKey(int KeyValue)
        {
            // Display text for a virtual-key code. Keys with their own case get short labels; both
            // 46 and 110 show as "Del". Anything else uses the Keys enum name, so 65 shows "A" and
            // 0 shows "None".
            string value = string.Empty;
            switch (KeyValue)
            {
                case 46:
                    value = "Del";
                    break;
                case 110:
                    value = "Del";
                    break;
                case 106:
                    value = "*";
                    break;
                case 111:
                    value = "/";
                    break;
                case 48:
                    value = "0";
                    break;
                case 49:
                    value = "1";
                    break;
                case 50:
                    value = "2";
                    break;
                case 51:
                    value = "3";
                    break;
                case 52:
                    value = "4";
                    break;
                case 53:
                    value = "5";
                    break;
                case 54:
                    value = "6";
                    break;
                case 55:
                    value = "7";
                    break;
                case 56:
                    value = "8";
                    break;
                case 57:
                    value = "9";
                    break;
                case 191:
                    value = "/";
                    break;
                case 190:
                    value = ">";
                    break;
                case 188:
                    value = "<";
                    break;
                case 220:
                    value = "\\";
                    break;
                case 221:
                    value = "]";
                    break;
                case 219:
                    value = "[";
                    break;
                case 187:
                    value = "=";
                    break;
                case 189:
                    value = "-";
                    break;
                case 222:
                    value = "'";
                    break;
                case 186:
                    value = ";";
                    break;
                case 192:
                    value = "`";
                    break;
                case 20:
                    value = "Caps";
                    break;
                case 160:
                    value = "LShift";
                    break;
                case 162:
                    value = "LCtrl";
                    break;
                case 91:
                    value = "LWin";
                    break;
                case 164:
                    value = "LAlt";
                    break;
                case 161:
                    value = "RShift";
                    break;
                case 165:
                    value = "RAlt";
                    break;
                case 163:
                    value = "RCtrl";
                    break;
                default:
                    value = ((Keys)KeyValue).ToString();
                    break;
            }
            return value;
        }

        /// <summary>
        /// Builds a keyboard command from the current field state. keyCode, isKeyPress,
        /// statusAction and EventCount must already describe this event. Keys listed in SpecialKey
        /// get cmdType 3 with a LControl value; all other keys get cmdType 2 with the mapkey code.
        /// </summary>
        private CmdKeyboardEntity GetCmdKeyEntity(KeyRecord cmdKey)
        {
            CmdKeyboardEntity value = new CmdKeyboardEntity();
            // cmdIndex comes from the record's num, which the hook sets from EventCount on every
            // event except the first key-down of a session.
            value.cmdIndex = cmdKey.num;
            value.cmdID = (Int32)ActionID.MACRO;
            value.cmdMode =(int)HIDKey.ACT_MACRO;
            value.cmdName = cmdKey.HookName;
                value.cmdMouse = defaultMouseName;
                value.cmdMouseIndex = MouseIndex;
            value.cmdEvent = isKeyPress ? 1 : 0;
            if (!isSpeed)
            {

                // The record's delay is replaced as well, so the command and its row carry the
                // same fixed value.
                cmdKey.sleeptime = Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
            }
            value.cmdSleep = cmdKey.sleeptime;
            // The eight special codes are checked first. mapkey lists none of them and would give
            // 0, so ConvertToSpecialIndex supplies an LControl value for them instead.
            if (SpecialKey.Exists(temp => temp == keyCode))
            {
                value.cmdKeyCode = ConvertToSpecialIndex(keyCode);
                value.cmdType = 3;
            }
            else
            {
                // keyCode is cast to byte, so values above 255 wrap before lookup.
                value.cmdKeyCode = mapkey((byte)keyCode);
                value.cmdType = 2;
            }
            // The hook chooses statusAction from cmdList.Count just before it calls this method.
            value.cmdAction = statusAction;
            value.cmdTag = (int)MacroState.run;
            // cmdEventNumber is EventCount before the caller increments it, so it is 0-based like
            // cmdIndex.
            value.cmdEventNumber = EventCount;
            return value;
        }

        /// <summary>
        /// Maps the eight keys in SpecialKeyArr to LControl values. DeKeyCode is its inverse. Any
        /// other key gives 0.
        /// </summary>
        public int ConvertToSpecialIndex(int keyCode)
        {
            switch (keyCode)
            {
                case 91:
                    return (int)LControl.LWINDOWS;
                case 92:
                    return (int)LControl.RWINDOWS;
                case 160:
                    return (int)LControl.LSHIFT;
                case 161:
                    return (int)LControl.RSHIFT;
                case 162:
                    return (int)LControl.LCONTROL;
                case 163:
                    return (int)LControl.RCONTROL;
                case 164:
                    return (int)LControl.LALT;
                case 165:
                    return (int)LControl.RALT;
                default: return 0;
            }
        }

        //转换键值
        public int mapkey(byte tem)
        {
            // Converts a virtual-key code to the code stored in cmdKeyCode, which Dekey reverses.
            // Three ranges are offset: 65..90 subtract 61 (65 becomes 4, 90 becomes 29), 49..57
            // subtract 19 (49 becomes 30, 57 becomes 38), and 112..123 subtract 54 (112 becomes
            // 58, 123 becomes 69).
            byte b = 0;
            if (tem <= 90 && tem >= 65)
            {
                return tem - 61;
            }
            else if (tem <= 57 && tem >= 49)
            {
                return tem - 19;
            }
            else if (tem <= 123 && tem >= 112)
            {
                return tem - 54;
            }
            else
            {
                // 48 falls outside the digit range above, so it is listed here and maps to 39.
                // Keys not listed return 0.
                switch (tem)
                {
                    case 0x8: b = 42; break;
                    case 0x9: b = 43; break;
                    case 0xD: b = 40; break;
                    case 0x13: b = 72; break;
                    case 0x14: b = 57; break;
                    case 0x1B: b = 41; break;
                    case 0x20: b = 44; break;
                    case 0x21: b = 75; break;
                    case 0x22: b = 78; break;
                    case 0x23: b = 77; break;
                    case 0x24: b = 74; break;
                    case 0x25: b = 80; break;
                    case 0x26: b = 82; break;
                    case 0x27: b = 79; break;
                    case 0x28: b = 81; break;
                    case 0x2C: b = 70; break;
                    case 0x2D: b = 73; break;
                    case 0x2E: b = 76; break;
                    case 0x30: b = 39; break;
                    case 0x5D: b = 101; break;
                    case 0x60: b = 98; break;
                    case 0x61: b = 89; break;
                    case 0x62: b = 90; break;
                    case 0x63: b = 91; break;
                    case 0x64: b = 92; break;
                    case 0x65: b = 93; break;
                    case 0x66: b = 94; break;
                    case 0x67: b = 95; break;
                    case 0x68: b = 96; break;
                    case 0x69: b = 97; break;
                    case 0x6A: b = 85; break;
                    case 0x6B: b = 87; break;
                    case 0x6C: b = 88; break;
                    case 0x6D: b = 86; break;
                    case 0x6E: b = 99; break;
                    case 0x6F: b = 84; break;
                    case 0x90: b = 83; break;
                    case 0x91: b = 71; break;
                    case 0xC0: b = 53; break;
                    case 0xBB: b = 46; break;
                    case 0xBD: b = 45; break;
                    case 0xDB: b = 47; break;
                    case 0xDD: b = 48; break;
                    case 0xBA: b = 51; break;
                    case 0xDE: b = 52; break;
                    case 0xDC: b = 49; break;
                    case 0xBC: b = 54; break;
                    case 0xBE: b = 55; break;
                    case 0xBF: b = 56; break;
                    default: break;
                }
                return b;
            }
        }

        #region 取消、删除、复制、导入、导出、新增、保存按钮事件
        //取消
        private void imageButton3_Click(object sender, EventArgs e)
        {
            // Same reset as label7_MouseUp.
            listMacroName.Enabled = true;
            isMacroMouse = false;
            EventCount = 0;
            this.progressBar1.Value = 1;
            labCount.Text = "0/84";
            this.btnNew.Enabled = true;
            this.btnCopy.Enabled = true;
            this.btnDelete.Enabled = true;
            EnabledButton(false);
            ClearData();
            _findHidBll.UnHook();

        }
        //取消
        private void imageButton10_Click(object sender, EventArgs e)
        {
            // Same stop as label5_MouseUp.
            listMacroName.Enabled = true;
            btnNew.Enabled = true;
            btnCopy.Enabled = true;
            btnDelete.Enabled = true;
            btnClear.Enabled = true;
            btnInser.Enabled = true;
            isMacroMouse = false;
            listBoxExx1.Invalidate();
            _findHidBll.UnHook();
        }
        //调速
        private void qqspeed_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, measured delays are kept; when unchecked, every event uses the txtTime
            // value.
            isSpeed = this.qqspeed.Checked;
        }

        #endregion

        //保存记录下来最后一次的鼠标记录的时间
        public void MoveListTime()
        {
            // Shifts every delay one entry earlier, so a command's cmdSleep becomes the wait that
            // followed it. The last command gets the txtTime value. cmdList must not be empty,
            // because CmdList[Count - 1] is read unconditionally. Delays already in that form are
            // left as they are.
            if (isTimeMoved) return;
            // cmdList is an ArrayList, so its entries are first copied into a typed list. The
            // entity objects are shared, not cloned, so changing them here also changes the
            // originals.
            List<CmdKeyboardEntity> CmdList = new List<CmdKeyboardEntity>();
            for (int i = 0; i < cmdList.Count; i++)
            {
                CmdKeyboardEntity cmd = cmdList[i] as CmdKeyboardEntity;
                CmdList.Add(cmd);
            }
            // cmdList is emptied and then filled again in the same order, with the changed delays.
            cmdList.Clear();
            // Example: delays [0, 120, 80] with txtTime "12ms" become [120, 80, 12].
            // cmdEventNumber becomes 1..n-1 for the shifted entries, and the last entry keeps its
            // old number.
            for (int i = 1; i < CmdList.Count; i++)
            {
                CmdKeyboardEntity cmd = CmdList[i];
                CmdList[i - 1].cmdSleep = cmd.cmdSleep;
                CmdList[i - 1].cmdEventNumber = i;
                cmdList.Add(CmdList[i - 1]);
            }
            // txtTime has to parse here too. With "10ms", the last command's delay becomes 10.
            CmdList[CmdList.Count - 1].cmdSleep = Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
            cmdList.Add(CmdList[CmdList.Count - 1]);
            isTimeMoved = true;
        }

        #region 宏命令名称列表MouseClick事件 为宏界面赋名字值
        /// <summary>  
        /// 宏命令名称列表MouseClick事件  
        /// </summary>  
        private void listMacroName_MouseClick(object sender, MouseEventArgs e)
        {
            // DownLoadMacro replaces cmdList and the rows with the saved commands, so any unsaved
            // edits to the previously shown macro are dropped.
            ListBoxItem Lbi = this.listMacroName.SelectedItem as ListBoxItem;
            if (Lbi != null)
                DownLoadMacro(Lbi);
        }


        /// <summary>
        /// Loads the saved commands of one macro from the config file into cmdList and the rows.
        /// cmdIndex is renumbered 0-based, and the row's Num is 1-based.
        /// </summary>
        private void DownLoadMacro(ListBoxItem item)
        {
            // The counters, progress bar and label restart at zero, and the loop below counts them
            // back up as it reads each command.
            this.EventCount = 0;
            this.progressBar1.Value = 1;
            labCount.Text = "0/84";
            cmdList.Clear();
            // d holds each decoded virtual-key code until it is passed to ValueToKey.
            int d = 0;
            this.listBoxExx1.Items.Clear();
            num = 0;//记录事件序列编号
            #region
            // FindHook reads the macro's saved commands, and the loop below walks their hookWho
            // list in order.
            Common.Entity.CmdHookWholeEntity _cmds = MyXML.FindHook(MainForm.m_sCurConfigFile, item.Title);
            {
                lmvScrollBar1.Maximum = 100;
                lmvScrollBar1.ThumbHeight = 90;
                for (int i = 0; i < _cmds.hookWho.Count; i++)
                {
                    // The saved cmdIndex is overwritten, so a file's own numbering never affects
                    // row order.
                    _cmds.hookWho[i].cmdIndex = num;
                    num++;
                    // Maximum is set from the row count before this command's row is added, so it
                    // trails by one: on the first pass it is 0.
                    lmvScrollBar1.Maximum = this.listBoxExx1.Items.Count;
                    // ThumbHeight becomes the number of whole rows that fit in the list's height.
                    lmvScrollBar1.ThumbHeight = (this.listBoxExx1.Height / this.listBoxExx1.ItemHeight);
                    lmvScrollBar1._ThumbTop++;
                    progressBar1.Value = num;
                    labCount.Text = num.ToString() + "/84";
                    // The entity put into cmdList is the same one the row text is built from, so
                    // the two lists stay paired one to one.
                    cmdList.Add(_cmds.hookWho[i]);
                    CmdKeyboardEntity value = _cmds.hookWho[i];
                    // cmdEvent 0 gets the up image and any other value the down image. The
                    // exceptions are mouse code 6, which always shows the up image, and code 7,
                    // which always shows the down image, matching how the wheel events are shown
                    // when recorded.
                    if (_cmds.hookWho[i].cmdEvent == 0)
                    {
                        ListBoxItem s = new ListBoxItem();
                        s.ItemImage = Resources.HongUp1;
                        // cmdType 1 is a mouse command, whose cmdKeyCode picks the label. Type 2
                        // is a key decoded with Dekey, and type 3 a modifier decoded with
                        // DeKeyCode.
                        switch (value.cmdType)
                        {
                            case 1:
                                switch (value.cmdKeyCode)
                                {
                                    case 1:
                                        s.Title = MainForm.CurrentLanList[37];
                                        break;
                                    case 2:
                                        s.Title = MainForm.CurrentLanList[38];
                                        break;
                                    case 3:
                                        s.Title = MainForm.CurrentLanList[39];
                                        break;
                                    case 4:
                                        break;
                                    case 5:
                                        break;
                                    case 6:
                                        s.Title = MainForm.CurrentLanList[40];
                                        break;
                                    case 7:
                                        s.ItemImage = Resources.HongDown1;
                                        s.Title = MainForm.CurrentLanList[41];
                                        break;
                                }
                                break;
                            case 2:
                                d = Dekey(_cmds.hookWho[i].cmdKeyCode);
                                // 108 is the keyCode the hook stores for key 13 with flags 1, and
                                // it is shown as "Return" rather than with ValueToKey's text.
                                if (d == 108)
                                {
                                    s.Title = "Return";
                                }
                                else
                                {
                                    s.Title = ValueToKey(d);
                                }

                                break;
                            case 3:
                                // Type 3 holds an LControl value, so DeKeyCode turns it back into
                                // a virtual-key code. For example, LControl.LSHIFT gives 160,
                                // which ValueToKey shows as "LShift".
                                d = DeKeyCode(_cmds.hookWho[i].cmdKeyCode);
                                if (d == 108)
                                {
                                    s.Title = "Return";
                                }
                                else
                                {
                                    s.Title = ValueToKey(d);
                                }
                                break;

                        }
                        // For an up row the thumb goes back to the top and shrinks by one. Down
                        // rows leave the thumb as the top of the loop set it.
                        lmvScrollBar1._ThumbTop = 0;
                        lmvScrollBar1.ThumbHeight -= 1;
                        s.Num = num;
                        s.Time = _cmds.hookWho[i].cmdSleep;
                        this.listBoxExx1.Items.Add(s);
                    }
                    else
                    {
                        ListBoxItem s = new ListBoxItem();
                        s.ItemImage = Resources.HongDown1;

                        switch (value.cmdType)
                        {
                            case 1:
                                switch (value.cmdKeyCode)
                                {
                                    case 1:
                                        s.Title = MainForm.CurrentLanList[37];
                                        break;
                                    case 2:
                                        s.Title = MainForm.CurrentLanList[38];
                                        break;
                                    case 3:
                                        s.Title = MainForm.CurrentLanList[39];
                                        break;
                                    case 4:
                                        break;
                                    case 5:
                                        break;
                                    case 6:
                                        s.Title = MainForm.CurrentLanList[40];
                                        s.ItemImage = Resources.HongUp1;
                                        break;
                                    case 7:
                                        s.Title = MainForm.CurrentLanList[41];
                                        break;
                                }
                                break;
                            case 2:
                                d = Dekey(_cmds.hookWho[i].cmdKeyCode);
                                if (d == 108)
                                {
                                    s.Title = "Return";
                                }
                                else
                                {
                                    s.Title = ValueToKey(d);
                                }
                                break;
                            case 3:
                                d = DeKeyCode(_cmds.hookWho[i].cmdKeyCode);
                                if (d == 108)
                                {
                                    s.Title = "Return";
                                }
                                else
                                {
                                    s.Title = ValueToKey(d);
                                }
                                break;

                        }
                        s.Num = num;
                        s.Time = _cmds.hookWho[i].cmdSleep;
                        this.listBoxExx1.Items.Add(s);
                    }
                }
            }
            // Index and EventCount continue from the loaded count, so further recording or
            // inserting counts toward the same 84 limit.
            Index = num;
            EventCount = num;
            // A macro with rows selects its first row and turns on New, Clear and Insert. An empty
            // macro turns all the row-editing buttons off.
            if (listBoxExx1.Items.Count > 0)
            {
                listBoxExx1.SelectedIndex = 0;
                btnNew.Enabled = true;
                btnClear.Enabled = true;
                btnInser.Enabled = true;
            }
            else
            {
                EnabledButton(false);
            }
            // Inserting without a click on a row goes below the selected row, as after a click.
            insertIndex = listBoxExx1.SelectedIndex + 1;
            // Loaded delays are in their stored form; events added to an empty macro are not.
            isTimeMoved = cmdList.Count > 0;
            #endregion
        }
        #endregion

        #region
        /// <summary>
        /// Inverse of ConvertToSpecialIndex. Values outside the eight LControl cases give 0.
        /// </summary>
        public int DeKeyCode(int code)
        {
            int keys = 0;
            switch (code)
            {
                case (int)LControl.LWINDOWS:
                    keys = 91;
                    break;
                case (int)LControl.RWINDOWS:
                    keys = 92;
                    break;
                case (int)LControl.LSHIFT:
                    keys = 160;
                    break;
                case (int)LControl.RSHIFT:
                    keys = 161;
                    break;
                case (int)LControl.LCONTROL:
                    keys = 162;
                    break;
                case (int)LControl.RCONTROL:
                    keys = 163;
                    break;
                case (int)LControl.LALT:
                    keys = 164;
                    break;
                case (int)LControl.RALT:
                    keys = 165;
                    break;
            }
            return keys;
        }
        //转换键值
        public int Dekey(int tem)
        {
            // Inverse of mapkey. 4..29 add 61, 30..38 add 19, and 58..69 add 54. For example, 4
            // becomes 65, and 65 displays as "A" through ValueToKey. Unlisted codes give 0.
            byte b = 0;
            if (tem <= 29 && tem >= 4)
            {
                return tem + 61;
            }
            else if (tem <= 38 && tem >= 30)
            {
                return tem + 19;
            }
            else if (tem <= 69 && tem >= 58)
            {
                return tem + 54;
            }
            else
            {
                switch (tem)
                {
                    case 83: b = 0x90; break;
                    case 84: b = 0x6f; break;
                    case 70: b = 0x2c; break;
                    case 73: b = 0x2d; break;
                    case 74: b = 0x24; break;
                    case 75: b = 0x21; break;
                    case 76: b = 0x2e; break;
                    case 77: b = 0x23; break;
                    case 78: b = 0x22; break;
                    case 79: b = 0x27; break;
                    case 80: b = 0x25; break;
                    case 81: b = 0x28; break;
                    case 82: b = 0x26; break;
                    case 85: b = 0x6a; break;
                    case 86: b = 0x6d; break;
                    case 87: b = 0x6b; break;
                    case 89: b = 0x61; break;
                    case 90: b = 0x62; break;
                    case 91: b = 0x63; break;
                    case 92: b = 0x64; break;
                    case 93: b = 0x65; break;
                    case 94: b = 0x66; break;
                    case 95: b = 0x67; break;
                    case 96: b = 0x68; break;
                    case 97: b = 0x69; break;
                    case 98: b = 0x60; break;
                    case 99: b = 0x6e; break;
                    case 41: b = 0x1b; break;
                    case 53: b = 0xc0; break;
                    case 43: b = 0x9; break;
                    case 57: b = 0x14; break;
                    case 101: b = 0x5d; break;
                    case 44: b = 0x20; break;
                    case 42: b = 0x8; break;
                    case 46: b = 0xbb; break;
                    case 45: b = 0xbd; break;
                    case 39: b = 0x30; break;
                    case 47: b = 0xdb; break;
                    case 48: b = 0xdd; break;
                    case 221: b = 0x30; break;
                    case 40: b = 0x0D; break;
                    case 88: b = 0x6c; break;
                    case 51: b = 0xba; break;
                    case 52: b = 0xde; break;
                    case 49: b = 0xdc; break;
                    case 54: b = 0xbc; break;
                    case 55: b = 0xbe; break;
                    case 56: b = 0xbf; break;
                    case 71: b = 0x91; break;
                    case 72: b = 0x13; break;
                    default: break;
                }
                return b;
            }
        }
        #endregion

        #region exe文件 导入、导出
        //导出
        private void btnOut_MouseUp(object sender, MouseEventArgs e)
        {
            #region 导出
            // Export needs at least one command and one row. It writes the current cmdList under
            // the selected macro's title.
            if (cmdList.Count > 0 && this.listBoxExx1.Items.Count > 0)//无动作不给导出
            {

                string path = string.Empty;

                // The save dialog starts with no file name, lists only .xml files, and restores
                // the working directory once it closes.
                SaveFileDialog sf = new SaveFileDialog();
                sf.FileName = null;
                sf.Filter = "(*.xml)|*.xml";
                sf.RestoreDirectory = true;
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    path = sf.FileName;
                    // The selected macro's title is written into the file together with the
                    // commands; the chosen file name is used only as the path.
                    MyXML.OutMacro(path, (this.listMacroName.SelectedItem as ListBoxItem).Title, cmdList);
                }
            }
            #endregion
        }

        //导入
        private void imageButton4_MouseUp(object sender, MouseEventArgs e)
        {
            #region
            // Import is allowed while there are at most 50 macros. The file's name without its
            // extension becomes the macro name.
            if (!(this.listMacroName.Items.Count > 50))
            {
                // Index restarts at 0, and temp numbers the imported rows from 1.
                Index = 0;
                int temp = 0;
                string path = string.Empty;
                string FileNameWithoutExtension = string.Empty;

                OpenFileDialog FileP = new OpenFileDialog();
                FileP.Filter = "(*.xml)|*.xml";
                FileP.RestoreDirectory = true;
                if (FileP.ShowDialog() == DialogResult.OK)
                {
                    // The editor lists are cleared as soon as a file is chosen, before the name
                    // and format checks.
                    cmdList.Clear();
                    // Imported delays are treated as already in stored form, so a later save does
                    // not shift them again.
                    isTimeMoved = true;
                    this.listBoxExx1.Items.Clear();
                    path = FileP.FileName;
                    FileNameWithoutExtension = Path.GetFileNameWithoutExtension(path);
                    bool isTitle = false;
                    // The file is parsed only when IsXml returns false for the "//MyHooks" path. A
                    // true result shows message 153 instead.
                    if (MyXML.IsXml(path, "//MyHooks") == false)
                    {
                        foreach (ListBoxItem item in this.listMacroName.Items)
                        {
                            // A macro already named like the file stops the import, and message
                            // 152 is shown instead.
                            if (item.Title == FileNameWithoutExtension)
                            {
                                isTitle = true;
                                break;
                            }
                        }
                        if (!isTitle)
                        {

                            // InMacro reads the file's commands. They are added to cmdList in file
                            // order and labelled the same way DownLoadMacro labels saved commands.
                            CmdHookWholeEntity cmds = MyXML.InMacro(path);
                            #region 解析文件
                            for (int i = 0; i < cmds.hookWho.Count; i++)
                            {
                                temp++;
                                this.progressBar1.Value = temp;
                                labCount.Text = temp.ToString() + "/84";
                                cmdList.Add(cmds.hookWho[i]);
                                CmdKeyboardEntity value = cmds.hookWho[i];
                                if (cmds.hookWho[i].cmdEvent == 0)
                                {
                                    ListBoxItem s = new ListBoxItem();
                                    s.ItemImage = Resources.HongUp1;

                                    switch (value.cmdType)
                                    {
                                        case 1:
                                            switch (value.cmdKeyCode)
                                            {
                                                case 1:
                                                    s.Title = MainForm.CurrentLanList[37];
                                                    break;
                                                case 2:
                                                    s.Title = MainForm.CurrentLanList[38];
                                                    break;
                                                case 3:
                                                    s.Title = MainForm.CurrentLanList[39];
                                                    break;
                                                case 4:
                                                    break;
                                                case 5:
                                                    break;
                                                case 6:
                                                    s.Title = MainForm.CurrentLanList[40];
                                                    break;
                                                case 7:
                                                    s.ItemImage = Resources.HongDown1;
                                                    s.Title = MainForm.CurrentLanList[41];
                                                    break;
                                            }
                                            break;
                                        case 2:
                                            // Decoding writes into the keyCode field, which the
                                            // keyboard hook uses for its key-repeat check.
                                            keyCode = Dekey(cmds.hookWho[i].cmdKeyCode);
                                            if (keyCode == 108)
                                            {
                                                s.Title = "Return";
                                            }
                                            else
                                            {
                                                s.Title = ValueToKey(keyCode);
                                            }
                                            break;
                                        case 3:
                                            keyCode = DeKeyCode(cmds.hookWho[i].cmdKeyCode);
                                            if (keyCode == 108)
                                            {
                                                s.Title = "Return";
                                            }
                                            else
                                            {
                                                s.Title = ValueToKey(keyCode);
                                            }
                                            break;
                                    }
                                    // temp was raised at the top of the loop, so Num is 1-based,
                                    // like the rows DownLoadMacro builds.
                                    s.Num = temp;
                                    s.Time = cmds.hookWho[i].cmdSleep;
                                    this.listBoxExx1.Items.Add(s);
                                }
                                else
                                {
                                    ListBoxItem s = new ListBoxItem();
                                    s.ItemImage = Resources.HongDown1;
                                    switch (value.cmdType)
                                    {
                                        case 1:
                                            switch (value.cmdKeyCode)
                                            {
                                                case 1:
                                                    s.Title = MainForm.CurrentLanList[37];
                                                    break;
                                                case 2:
                                                    s.Title = MainForm.CurrentLanList[38];
                                                    break;
                                                case 3:
                                                    s.Title = MainForm.CurrentLanList[39];
                                                    break;
                                                case 4:
                                                    break;
                                                case 5:
                                                    break;
                                                case 6:
                                                    s.Title = MainForm.CurrentLanList[40];
                                                    s.ItemImage = Resources.HongUp1;
                                                    break;
                                                case 7:
                                                    s.Title = MainForm.CurrentLanList[41];
                                                    break;
                                            }
                                            break;
                                        case 2:
                                            keyCode = Dekey(cmds.hookWho[i].cmdKeyCode);
                                            if (keyCode == 108)
                                            {
                                                s.Title = "Return";
                                            }
                                            else
                                            {
                                                s.Title = ValueToKey(keyCode);
                                            }
                                            break;
                                        case 3:
                                            keyCode = DeKeyCode(cmds.hookWho[i].cmdKeyCode);
                                            if (keyCode == 108)
                                            {
                                                s.Title = "Return";
                                            }
                                            else
                                            {
                                                s.Title = ValueToKey(keyCode);
                                            }
                                            break;
                                    }
                                    s.Num = temp;
                                    s.Time = cmds.hookWho[i].cmdSleep;
                                    this.listBoxExx1.Items.Add(s);
                                }
                            }
                            // The name row is added only after every command has been parsed and
                            // shown.
                            ListBoxItem Lbi = new ListBoxItem();
                            Lbi.Title = FileNameWithoutExtension;
                            this.listMacroName.Items.Add(Lbi);
                            // The name also goes into DeviceInfo.MacroName, so SetNewProFileName
                            // and the rename check take it into account.
                            DeviceInfo.MacroName.Add(Lbi.Title);
                            this.listMacroName.SelectedItem = Lbi;

                            //存放文件
                            MyXML.WriteHook(MainForm.m_sCurConfigFile, FileNameWithoutExtension, cmdList);
                            #endregion
                        }
                        else
                        {
                            // Message 152 is shown as a topmost modal dialog, and the name list is
                            // left unchanged.
                            Title title = new Title(MainForm.CurrentLanList[152]);
                            title.TopMost = true;
                            title.ShowDialog();
                        }
                    }
                    else
                    {
                        // Message 153 is shown the same way when IsXml returns true.
                        Title title = new Title(MainForm.CurrentLanList[153]);
                        title.TopMost = true;
                        title.ShowDialog();
                    }


                }
            }
            #endregion
        }
        private void labelEx4_Click(object sender, EventArgs e)
        {

        }

        private void labelEx5_Click(object sender, EventArgs e)
        {
            // Each click moves the macro-list scrollbar's thumb down by one step.
            lmvScrollBar2._ThumbTop++;
            lmvScrollBar2.MouseWheel += new MouseEventHandler(_BindControl_MouseWheel);
        }

        /// <summary>
        /// Tag "0" raises the txtTime delay by 1 ms, and Tag "1" lowers it. The delay never goes
        /// below 1: for example, 12ms becomes 11ms, and 1ms stays 1ms.
        /// </summary>
        private void imageButton6_Click(object sender, EventArgs e)
        {
            ImageButton Img = sender as ImageButton;
            // Tag holds the string "0" or "1" set in the designer, and Convert.ToInt16 turns it
            // into the case number.
            int index = Convert.ToInt16(Img.Tag);
            switch (index)
            {
                case 0:
                    int time = Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
                    // Raising the delay has no upper limit, so values above the combo box's
                    // largest entry of 1000ms are possible.
                    txtTime.Text = (time + 1).ToString() + "ms";
                    break;
                case 1:
                    int time1 = Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));

                    if (!(time1 - 1 > 0))
                    {
                        txtTime.Text = time1.ToString() + "ms";
                    }
                    else
                    {
                        txtTime.Text = (time1 - 1).ToString() + "ms";
                    }
                    break;
            }
        }

        private void labUp_MouseUp(object sender, MouseEventArgs e)
        {
            // While Count is above 10, each release passes Count as the y value of
            // AutoScrollOffset and then lowers Count by one. For example, 12 gives a y of 12 and
            // leaves 11.
            if (Count > 10)
            {
                this.listMacroName.AutoScrollOffset = new Point(listMacroName.Location.X, Count--);
            }
        }

        private void imageButton1_MouseUp(object sender, MouseEventArgs e)
        {
            //新增宏命令
            if (!(this.listMacroName.Items.Count > 50))
            {
                // A new macro is written with an empty command list, so its entry exists in the
                // config file before anything is recorded. New is allowed while there are at most
                // 50 macros.
                string Temp = SetNewProFileName();
                ListBoxItem Lbi = new ListBoxItem();
                Lbi.Title = Temp;
                DeviceInfo.MacroName.Add(Temp);
                this.listMacroName.Items.Add(Lbi);
                listMacroName.SelectedItem = Lbi;

                cmdList.Clear();
                this.listBoxExx1.Items.Clear();
                // The new macro starts from nothing, as a new recording does.
                ClearData();
                // ClearData does not touch the counter label, so it is reset here.
                labCount.Text = "0/84";

                MyXML.WriteHook(MainForm.m_sCurConfigFile, Temp, cmdList);

                // The list has just gained an entry, so this check passes and Copy and Delete are
                // turned on.
                if (this.listMacroName.Items.Count > 0)
                {
                    this.btnCopy.Enabled = true;
                    this.btnDelete.Enabled = true;
                }
                // settool runs on the owner form after the new entry has been written to the
                // config file.
                _mainform.settool();
            }
            else
            {
                // With more than 50 macros, the click only turns New and Copy off.
                this.btnNew.Enabled = false;
                this.btnCopy.Enabled = false;
            }
        }

        private void picImage_MouseDown(object sender, MouseEventArgs e)
        {

        }

        //鼠标进入附近执行，非执行状态下才可以进行操作
        private void picImage_MouseEnter(object sender, EventArgs e)
        {
            // Mouse recording starts when the pointer enters the btnMouse area. This requires
            // recording or insert mode to be armed (isMacroMouse) and no mouse session already
            // running (IsStart).
            if (!IsStart && isMacroMouse)
            {
                if (listBoxExx1.Items.Count > 0)
                {
                    // If the selected row has no delay yet, the time since the last key event is
                    // written to the last added row before mouse events are added.
                    if ((listBoxExx1.Items[this.listBoxExx1.SelectedIndex] as ListBoxItem).Time == 0)
                    {
                        long sleeptime = (DateTime.Now.Ticks - startTime.Ticks) / 10000;
                        if (sleeptime > 60000) //最大一分钟
                            sleeptime = 60000;
                        if (!(sleeptime > 0))
                            sleeptime = 10;
                        if (!isSpeed)
                        {

                            sleeptime = Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
                        }
                        (listBoxExx1.Items[Index - 1] as ListBoxItem).Time = (int)sleeptime;
                        // startTime restarts here, so the first mouse event's delay is measured
                        // from this moment and not from the last key.
                        startTime = DateTime.Now;
                    }
                }
                else
                {
                    // With no rows yet, the first mouse event is measured from the moment the
                    // pointer entered.
                    startTime = DateTime.Now;

                }
                // The hover and down images change to show that capture is on, and
                // picImage_MouseLeave puts the other images back.
                this.btnMouse.HoverImage = Resources.宏录制_鼠标输入_1;
                this.btnMouse.DownImage = Resources.宏录制_鼠标输入_1;
                IsStart = true;
                isScroll = true;
                // Each subscription here is paired with the unsubscribe in picImage_MouseLeave,
                // and IsStart keeps it to one at a time. Removing with a new delegate works
                // because delegates compare by target and method.
                this._hook.OnMouseActivity += new MouseEventHandler(mh_MouseClickEvent);
                // The hook is given this window's handle before Start is called.
                this._hook.frmMouseHandle = this.Handle;
                this._hook.Start();
            }
        }

        /// <summary>
        /// Stops the mouse hook when the pointer leaves btnMouse. isScroll is cleared, so wheel
        /// codes 7 and 8 are ignored until the next enter.
        /// </summary>
        private void picImage_MouseLeave(object sender, EventArgs e)
        {
            if (IsStart)
            {
                this.btnMouse.HoverImage = Resources.宏录制_鼠标输入_2;
                this.btnMouse.DownImage = Resources.宏录制_鼠标输入_2;
                IsStart = false;
                isScroll = false;
                // Stop and the unsubscribe below undo the two steps that picImage_MouseEnter took.
                this._hook.Stop();
                this._hook.OnMouseActivity -= new MouseEventHandler(mh_MouseClickEvent);
            }
        }

        /// <summary>
        /// Receives the mouse hook's events while the pointer is over btnMouse. e.Clicks carries an
        /// event code here, not a click count: Left uses 1 (down) and 2 (up), Right uses 3 and 4,
        /// Middle uses 5 and 6, and no button uses 7 and 8, taken only while isScroll is set.
        /// </summary>
        public void mh_MouseClickEvent(object sender, MouseEventArgs e)
        {
            // Mouse events share the 84-event limit with keyboard events.
            if (EventCount < 84)
            {
                switch (e.Button)
                {
                    case MouseButtons.Left:
                        // The counters go up before the command is built, so the row number is
                        // EventCount and cmdIndex, 0-based as for keys, is EventCount - 1.
                        EventCount++;
                        Index++;
                        #region 解析event类型
                        // cmdType 1 marks a mouse command. Its cmdKeyCode holds the MouseEvent
                        // value that DownLoadMacro's label switch reads.
                        CmdKeyboardEntity cmd = new CmdKeyboardEntity();
                        cmd.cmdType = 1;
                        cmd.cmdIndex = EventCount - 1;
                        long sleeptime = (DateTime.Now.Ticks - startTime.Ticks) / 10000;
                        if (sleeptime > 60000) //最大一分钟
                            sleeptime = 60000;
                        if (!(sleeptime > 0))
                            sleeptime = 10;
                        // When the speed box is unchecked, the fixed delay from txtTime replaces
                        // the measured gap. The measurement still runs.
                        if (!isSpeed)
                        {

                            sleeptime = Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
                        }
                        cmd.cmdSleep = (int)sleeptime;
                        // Left carries codes 1 and 2. Code 1 stores cmdEvent 1 with the down
                        // image, and code 2 stores cmdEvent 0 with the up image.
                        switch (e.Clicks)
                        {
                            case 1:
                                cmd.cmdEvent = 1;
                                cmd.cmdKeyCode = (Int32)MouseEvent.MOUSE_LBUTTON;
                                ListBoxItem lb1 = new ListBoxItem();
                                // The label comes from DeviceInfo.liCurrentLan at index 37, while
                                // the loaders read MainForm.CurrentLanList at that same index.
                                lb1.Title = DeviceInfo.liCurrentLan[37];
                                lb1.Num = EventCount;
                                lb1.ItemImage = Resources.HongDown1;
                                lb1.Time = (int)sleeptime;
                                if (isAppend)
                                {
                                    listBoxExx1.Items.Add(lb1);
                                    listBoxExx1.SelectedItem = lb1;
                                }
                                else
                                {
                                    if (!(listBoxExx1.Items.Count < insertIndex))
                                        listBoxExx1.Items.Insert(insertIndex, lb1);
                                    listBoxExx1.SelectedIndex = insertIndex;
                                }
                                break;
                            case 2:
                                cmd.cmdEvent = 0;
                                cmd.cmdKeyCode = (Int32)MouseEvent.MOUSE_LBUTTON;
                                ListBoxItem lb2 = new ListBoxItem();
                                lb2.Title = DeviceInfo.liCurrentLan[37];
                                lb2.Num = EventCount;
                                lb2.ItemImage = Resources.HongUp1;
                                lb2.Time = (int)sleeptime;
                                if (isAppend)
                                {
                                    listBoxExx1.Items.Add(lb2);
                                    listBoxExx1.SelectedItem = lb2;
                                }
                                else
                                {
                                    if (!(listBoxExx1.Items.Count < insertIndex))
                                        listBoxExx1.Items.Insert(insertIndex, lb2);
                                    listBoxExx1.SelectedIndex = insertIndex;
                                }
                                break;
                        }
                        labCount.Text = EventCount + "/84";
                        this.progressBar1.Value = EventCount;
                        // Here Maximum follows the row count after the new row has been added.
                        lmvScrollBar1.Maximum = this.listBoxExx1.Items.Count;
                        // ThumbHeight is the number of rows that fit: 220 px list height divided
                        // by 22 px item height gives 10.
                        lmvScrollBar1.ThumbHeight = (this.listBoxExx1.Height / this.listBoxExx1.ItemHeight);
                        lmvScrollBar1._ThumbTop++;
                        lmvScrollBar1.MouseWheel += new MouseEventHandler(_BindControl_MouseWheel);
                        listBoxExx1.Invalidate();
                        // startTime restarts before the command is stored, so the next event of
                        // either kind is measured from here.
                        startTime = DateTime.Now;
                        // The row was already added or inserted above, and the command now goes to
                        // the same position in cmdList.
                        if (isAppend)
                            cmdList.Add(cmd);
                        else
                        {
                            cmdList.Insert(insertIndex, cmd);
                            CmdNo();
                        }
                        // insertIndex also advances in append mode. After a recording that began
                        // with ClearData, it therefore equals the number of events added.
                        insertIndex++;
                        #endregion
                        break;

                    // Middle carries codes 5 and 6. Both are stored as MOUSE_MBUTTON with label
                    // 39, and code 5 gets cmdEvent 1 while code 6 gets cmdEvent 0.
                    case MouseButtons.Middle:
                        EventCount++;
                        Index++;
                        #region 解析event类型
                        CmdKeyboardEntity cmd2 = new CmdKeyboardEntity();
                        cmd2.cmdType = 1;
                        cmd2.cmdIndex = EventCount - 1;
                        long sleeptime2 = (DateTime.Now.Ticks - startTime.Ticks) / 10000;
                        if (sleeptime2 > 60000) //最大一分钟
                            sleeptime2 = 60000;
                        if (!(sleeptime2 > 0))
                            sleeptime2 = 10;
                        if (!isSpeed)
                        {

                            sleeptime2 = Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
                        }
                        cmd2.cmdSleep = (int)sleeptime2;
                        switch (e.Clicks)
                        {
                            case 5:
                                cmd2.cmdEvent = 1;
                                cmd2.cmdKeyCode = (Int32)MouseEvent.MOUSE_MBUTTON;
                                ListBoxItem lb23 = new ListBoxItem();
                                lb23.Title = DeviceInfo.liCurrentLan[39];
                                lb23.Num = EventCount;
                                lb23.ItemImage = Resources.HongDown1;
                                lb23.Time = (int)sleeptime2;
                                if (isAppend)
                                {
                                    listBoxExx1.Items.Add(lb23);
                                    listBoxExx1.SelectedItem = lb23;
                                }
                                else
                                {
                                    if (!(listBoxExx1.Items.Count < insertIndex))
                                        listBoxExx1.Items.Insert(insertIndex, lb23);
                                    listBoxExx1.SelectedIndex = insertIndex;
                                }
                                break;
                            case 6:
                                cmd2.cmdEvent = 0;
                                cmd2.cmdKeyCode =(Int32) MouseEvent.MOUSE_MBUTTON;

                                ListBoxItem lb24 = new ListBoxItem();
                                lb24.Title = DeviceInfo.liCurrentLan[39];
                                lb24.Num = EventCount;
                                lb24.ItemImage = Resources.HongUp1;
                                lb24.Time = (int)sleeptime2;
                                if (isAppend)
                                {
                                    listBoxExx1.Items.Add(lb24);
                                    listBoxExx1.SelectedItem = lb24;
                                }
                                else
                                {
                                    if (!(listBoxExx1.Items.Count < insertIndex))
                                        listBoxExx1.Items.Insert(insertIndex, lb24);
                                    listBoxExx1.SelectedIndex = insertIndex;
                                }
                                break;
                        }
                        lmvScrollBar1.Maximum = this.listBoxExx1.Items.Count;
                        lmvScrollBar1.ThumbHeight = (this.listBoxExx1.Height / this.listBoxExx1.ItemHeight);
                        lmvScrollBar1._ThumbTop++;
                        lmvScrollBar1.MouseWheel += new MouseEventHandler(_BindControl_MouseWheel);
                        labCount.Text = EventCount + "/84";
                        this.progressBar1.Value = EventCount;
                        listBoxExx1.Invalidate();
                        startTime = DateTime.Now;
                        if (isAppend)
                            cmdList.Add(cmd2);
                        else
                        {
                            cmdList.Insert(insertIndex, cmd2);
                            CmdNo();
                        }
                        insertIndex++;
                        #endregion
                        break;

                    // With no button, only codes 7 and 8 add a command. Any other code leaves the
                    // counters and both lists unchanged.
                    case MouseButtons.None:
                        if (isScroll)
                        {
                            switch (e.Clicks)
                            {
                                // Code 7 is stored as MOUSE_LROLL with cmdEvent 1 and shown with
                                // the up image. Code 8 below is MOUSE_HROLL, also with cmdEvent 1,
                                // shown with the down image.
                                case 7:
                                    long sleeptime3 = (DateTime.Now.Ticks - startTime.Ticks) / 10000;
                                    if (sleeptime3 > 60000) //最大一分钟
                                        sleeptime3 = 60000;
                                    if (!(sleeptime3 > 0))
                                        sleeptime3 = 10;
                                    // Here the gap is measured before the counters go up, which
                                    // does not change its value.
                                    Index++;
                                    EventCount++;

                                    CmdKeyboardEntity cmd3 = new CmdKeyboardEntity();
                                    cmd3.cmdIndex = EventCount - 1;
                                    if (!isSpeed)
                                    {

                                        sleeptime3 = Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
                                    }
                                    cmd3.cmdEvent = 1;
                                    cmd3.cmdSleep = (int)sleeptime3;
                                    cmd3.cmdType = 1;
                                    cmd3.cmdKeyCode = (Int32)MouseEvent.MOUSE_LROLL;
                                    ListBoxItem lb31 = new ListBoxItem();
                                    lb31.Title = DeviceInfo.liCurrentLan[40];
                                    lb31.Num = EventCount;
                                    lb31.ItemImage = Resources.HongUp1;
                                    lb31.Time = (int)sleeptime3;
                                    if (isAppend)
                                    {
                                        listBoxExx1.Items.Add(lb31);
                                        listBoxExx1.SelectedItem = lb31;
                                    }
                                    else
                                    {
                                        if (!(listBoxExx1.Items.Count < insertIndex))
                                            listBoxExx1.Items.Insert(insertIndex, lb31);
                                        listBoxExx1.SelectedIndex = insertIndex;
                                    }
                                    lmvScrollBar1.Maximum = this.listBoxExx1.Items.Count;
                                    lmvScrollBar1.ThumbHeight = (this.listBoxExx1.Height / this.listBoxExx1.ItemHeight);
                                    lmvScrollBar1._ThumbTop++;
                                    lmvScrollBar1.MouseWheel += new MouseEventHandler(_BindControl_MouseWheel);
                                    labCount.Text = EventCount + "/84";
                                    this.progressBar1.Value = EventCount;
                                    listBoxExx1.Invalidate();
                                    startTime = DateTime.Now;
                                    if (isAppend)
                                        cmdList.Add(cmd3);
                                    else
                                    {
                                        cmdList.Insert(insertIndex, cmd3);
                                        CmdNo();
                                    }
                                    insertIndex++;
                                    break;
                                case 8:
                                    long sleeptime4 = (DateTime.Now.Ticks - startTime.Ticks) / 10000;
                                    if (sleeptime4 > 60000) //最大一分钟
                                        sleeptime4 = 60000;
                                    if (!(sleeptime4 > 0))
                                        sleeptime4 = 10;
                                    EventCount++;
                                    Index++;
                                    CmdKeyboardEntity cmd4 = new CmdKeyboardEntity();
                                    cmd4.cmdIndex = EventCount - 1;
                                    if (!isSpeed)
                                    {

                                        sleeptime4 = Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
                                    }
                                    cmd4.cmdEvent = 1;
                                    cmd4.cmdSleep = (int)sleeptime4;
                                    cmd4.cmdType = 1;
                                    cmd4.cmdKeyCode = (Int32)MouseEvent.MOUSE_HROLL;
                                    ListBoxItem lb41 = new ListBoxItem();
                                    lb41.Title = DeviceInfo.liCurrentLan[41];
                                    lb41.Num = EventCount;
                                    lb41.ItemImage = Resources.HongDown1;
                                    lb41.Time = (int)sleeptime4;
                                    if (isAppend)
                                    {
                                        listBoxExx1.Items.Add(lb41);
                                        listBoxExx1.SelectedItem = lb41;
                                    }
                                    else
                                    {
                                        if (!(listBoxExx1.Items.Count < insertIndex))
                                            listBoxExx1.Items.Insert(insertIndex, lb41);
                                        listBoxExx1.SelectedIndex = insertIndex;
                                    }
                                    lmvScrollBar1.Maximum = this.listBoxExx1.Items.Count;
                                    lmvScrollBar1.ThumbHeight = (this.listBoxExx1.Height / this.listBoxExx1.ItemHeight);
                                    lmvScrollBar1._ThumbTop++;
                                    lmvScrollBar1.MouseWheel += new MouseEventHandler(_BindControl_MouseWheel);
                                    labCount.Text = EventCount + "/84";
                                    this.progressBar1.Value = EventCount;
                                    listBoxExx1.Invalidate();
                                    startTime = DateTime.Now;
                                    if (isAppend)
                                        cmdList.Add(cmd4);
                                    else
                                    {
                                        cmdList.Insert(insertIndex, cmd4);
                                        CmdNo();
                                    }
                                    insertIndex++;
                                    break;
                            }
                        }
                        break;
                    // Right carries codes 3 and 4. Both are stored as MOUSE_RBUTTON with label 38,
                    // and code 3 gets cmdEvent 1 while code 4 gets cmdEvent 0.
                    case MouseButtons.Right:
                        Index++;
                        EventCount++;
                        #region 解析event类型
                        CmdKeyboardEntity cmd5 = new CmdKeyboardEntity();
                        cmd5.cmdIndex = EventCount - 1;
                        cmd5.cmdType = 1;
                        long sleeptime5 = (DateTime.Now.Ticks - startTime.Ticks) / 10000;
                        if (sleeptime5 > 60000) //最大一分钟
                            sleeptime5 = 60000;
                        if (!(sleeptime5 > 0))
                            sleeptime5 = 10;
                        if (!isSpeed)
                        {

                            sleeptime5 = Convert.ToInt32(txtTime.Text.Substring(0, txtTime.Text.Length - 2));
                        }
                        cmd5.cmdSleep = (int)sleeptime5;
                        switch (e.Clicks)
                        {
                            case 3:
                                cmd5.cmdEvent = 1;
                                cmd5.cmdKeyCode = (Int32)MouseEvent.MOUSE_RBUTTON;
                                ListBoxItem lb51 = new ListBoxItem();
                                lb51.Title = DeviceInfo.liCurrentLan[38];
                                lb51.Num = EventCount;
                                lb51.ItemImage = Resources.HongDown1;
                                lb51.Time = (int)sleeptime5;
                                if (isAppend)
                                {
                                    listBoxExx1.Items.Add(lb51);
                                    listBoxExx1.SelectedItem = lb51;
                                }
                                else
                                {
                                    if (!(listBoxExx1.Items.Count < insertIndex))
                                        listBoxExx1.Items.Insert(insertIndex, lb51);
                                    listBoxExx1.SelectedIndex = insertIndex;
                                }
                                break;
                            case 4:
                                cmd5.cmdEvent = 0;
                                cmd5.cmdKeyCode =(Int32) MouseEvent.MOUSE_RBUTTON;

                                ListBoxItem lb52 = new ListBoxItem();
                                lb52.Title = DeviceInfo.liCurrentLan[38];
                                lb52.Num = EventCount;
                                lb52.ItemImage = Resources.HongUp1;
                                lb52.Time = (int)sleeptime5;
                                if (isAppend)
                                {
                                    listBoxExx1.Items.Add(lb52);
                                    listBoxExx1.SelectedItem = lb52;
                                }
                                else
                                {
                                    if (!(listBoxExx1.Items.Count < insertIndex))
                                        listBoxExx1.Items.Insert(insertIndex, lb52);
                                    listBoxExx1.SelectedIndex = insertIndex;
                                }
                                break;
                        }

                        lmvScrollBar1.Maximum = this.listBoxExx1.Items.Count;
                        lmvScrollBar1.ThumbHeight = (this.listBoxExx1.Height / this.listBoxExx1.ItemHeight);
                        lmvScrollBar1._ThumbTop++;
                        lmvScrollBar1.MouseWheel += new MouseEventHandler(_BindControl_MouseWheel);
                        labCount.Text = EventCount + "/84";
                        this.progressBar1.Value = EventCount;
                        listBoxExx1.Invalidate();
                        startTime = DateTime.Now;
                        if (isAppend)
                            cmdList.Add(cmd5);
                        else
                        {
                            cmdList.Insert(insertIndex, cmd5);
                            CmdNo();
                        }
                        insertIndex++;
                        #endregion
                        break;
                }
            }
        }

        private void btnMouse_MouseEnter(object sender, EventArgs e)
        {

        }



        /// <summary> 
        /// ms下拉列表
        /// </summary> 
        private void myComboBoxtime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen delay into txtTime, where every "ms" parse reads it.
            this.txtTime.Text = this.myComboBoxtime.Text;
            // Focus moves to the close button, so the combo box does not keep it after a choice.
            this.btnCloase.Focus();
        }

        private void btnDel_MouseDown(object sender, MouseEventArgs e)
        {
            // The thumb height is reset before each delete, and it shrinks again below only while
            // more than 20 events remain.
            lmvScrollBar1.ThumbHeight = 90;
            ListBoxItem Lbi = listBoxExx1.SelectedItem as ListBoxItem;
            if (Lbi != null)
            {

                // Deletion finds the command whose cmdIndex equals the selected row position. This
                // only matches while cmdIndex is kept equal to the position, which CmdNo restores
                // after each change.
                int Index = listBoxExx1.SelectedIndex;
                for (int i = 0; i < cmdList.Count; i++)
                {
                    CmdKeyboardEntity Key = cmdList[i] as CmdKeyboardEntity;
                    if (Key.cmdIndex == Index)
                    {

                        this.listBoxExx1.Items.Remove(Lbi);
                        cmdList.Remove(Key);
                        break;
                    }
                }
                //重新选定item                
                if (listBoxExx1.Items.Count > 1 && listBoxExx1.Items.Count > Index)
                {
                    this.listBoxExx1.SelectedIndex = Index - 1;

                }
                // Removing the first row selects the new first row. The step above has just set
                // the selection to -1 in that case.
                if (Index == 0 && listBoxExx1.Items.Count > 0)
                {
                    this.listBoxExx1.SelectedIndex = 0;
                }
                // EventCount drops by one per click, and the 84 limit is checked against it.
                EventCount--;
                this.progressBar1.Value = EventCount;
                labCount.Text = EventCount + "/84";
                if (EventCount > 20)
                    lmvScrollBar1.ThumbHeight -= 1;
                if (listBoxExx1.Items.Count > 0)
                {
                    btnNew.Enabled = true;
                    btnOutMacro.Enabled = true;
                    btnImputMacro.Enabled = true;
                    btnSaveMacro.Enabled = true;
                    btnClear.Enabled = true;
                    btnInser.Enabled = true;
                }
                else
                {
                    EnabledButton(false);
                }
                // CmdNo closes the gap left in cmdIndex and Num. With rows numbered 1 to 5 and row
                // 3 removed, the rest become 1 to 4.
                CmdNo();
            }
        }


        /// <summary>
        /// 将序列值的清单按照数值顺序重新排列
        /// </summary>
        private void CmdNo()
        {
            // Renumbers after any insert, delete or move: cmdIndex and cmdEventNumber become the
            // 0-based position, and the row's Num becomes position + 1. listBoxExx1 must hold at
            // least cmdList.Count rows, or the row indexer throws.
            CmdKeyboardEntity Key;
            for (int i = 0; i < cmdList.Count; i++)
            {
                Key = cmdList[i] as CmdKeyboardEntity;
                Key.cmdIndex = i;
                Key.cmdEventNumber = i;
                ((ListBoxItem)this.listBoxExx1.Items[i]).Num = Key.cmdIndex + 1;
            }
        }

        #endregion

        private void imageButton1_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.listMacroName.Items.Count > 0)
            {
                // isAppend false switches the hook to insert mode at insertIndex. The existing
                // commands are kept, and EventCount continues from its current value.
                isAppend = false;
                isMacroMouse = true;
                EnabledButton(false);
                _findHidBll.UnHook();
                _findHidBll.InHook(KeyboardHookProc);
            }
        }

        /// <summary>
        /// Wired to btnUp's MouseUp. It swaps the selected entry with the one above in both lists,
        /// then CmdNo renumbers them.
        /// </summary>
        private void btnUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.listBoxExx1.Items.Count > 1 && cmdList.Count > 1)
                {
                    int index = this.listBoxExx1.SelectedIndex;
                    // The top row cannot move up. With index 2 selected, entries 1 and 2 swap, and
                    // the selection follows to 1.
                    if (index > 0)
                    {
                        ListBoxItem lbi = this.listBoxExx1.Items[index - 1] as ListBoxItem;
                        CmdKeyboardEntity cke = cmdList[index] as CmdKeyboardEntity;
                        cmdList[index] = cmdList[index - 1];
                        cmdList[index - 1] = cke;
                        // The rows are swapped through the indexer using lbi, which was saved
                        // above, so the rows change in step with cmdList.
                        this.listBoxExx1.Items[index - 1] = this.listBoxExx1.Items[index];
                        this.listBoxExx1.Items[index] = lbi;
                        this.listBoxExx1.SelectedIndex = index - 1;
                        this.listBoxExx1.Invalidate();
                        CmdNo();
                    }
                }
            }
        }

        private void btnDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.listBoxExx1.Items.Count > 1 && cmdList.Count > 1)
            {
                int index = this.listBoxExx1.SelectedIndex;
                if ((index + 1) < this.listBoxExx1.Items.Count)
                {
                    ListBoxItem lbi = this.listBoxExx1.Items[index + 1] as ListBoxItem;
                    CmdKeyboardEntity cke = cmdList[index + 1] as CmdKeyboardEntity;
                    cmdList[index + 1] = cmdList[index];
                    cmdList[index] = cke;
                    this.listBoxExx1.Items[index + 1] = this.listBoxExx1.Items[index];
                    this.listBoxExx1.Items[index] = lbi;
                    this.listBoxExx1.SelectedIndex = index + 1;
                    this.listBoxExx1.Invalidate();
                }
            }
        }

        private void listBoxExx1_MouseClick(object sender, MouseEventArgs e)
        {
            if (listBoxExx1.SelectedItem != null && listBoxExx1.Items.Count > 0)
            {
                ListBoxItem Lbi = listBoxExx1.SelectedItem as ListBoxItem;

                // Num is 1-based, so insertIndex becomes the position just after the clicked row.
                // For example, clicking row Num 3 (index 2) sets insertIndex to 3, and inserted
                // events go directly below that row.
                insertIndex = Lbi.Num;
                // Clicking a row is what turns the row-editing buttons on.
                EnabledButton(true);
            }
        }

        /// <summary>
        /// The label buttons share these three handlers. Hover shows the white image, a left press
        /// shows the red one, and leaving restores the normal one; each handler keeps the 90 by 28
        /// size.
        /// </summary>
        private void label17_MouseEnter(object sender, EventArgs e)
        {
            Label lab = sender as Label;
            lab.Size = new System.Drawing.Size(90, 28);
            lab.Image = Resources._90x28_白按钮;
        }

        private void label17_MouseLeave(object sender, EventArgs e)
        {
            Label lab = sender as Label;
            lab.Size = new System.Drawing.Size(90, 28);
            lab.Image = Resources._11111;
        }

        private void label17_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Label lab = sender as Label;
                lab.Size = new System.Drawing.Size(90, 28);
                lab.Image = Resources._90x28_红按钮;
            }
        }

        /// <summary>
        /// Swaps the selected entry with the one below in both lists, keeping cmdList and the rows
        /// paired, then CmdNo renumbers them.
        /// </summary>
        private void btnDown_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                if (this.listBoxExx1.Items.Count > 1 && cmdList.Count > 1)
                {
                    int index = this.listBoxExx1.SelectedIndex;
                    // The last row cannot move down. With index 2 of 5 rows selected, entries 2
                    // and 3 swap, and the selection follows to 3.
                    if ((index + 1) < this.listBoxExx1.Items.Count)
                    {
                        ListBoxItem lbi = this.listBoxExx1.Items[index + 1] as ListBoxItem;
                        CmdKeyboardEntity cke = cmdList[index + 1] as CmdKeyboardEntity;
                        cmdList[index + 1] = cmdList[index];
                        cmdList[index] = cke;
                        this.listBoxExx1.Items[index + 1] = this.listBoxExx1.Items[index];
                        this.listBoxExx1.Items[index] = lbi;
                        this.listBoxExx1.SelectedIndex = index + 1;
                        this.listBoxExx1.Invalidate();
                        CmdNo();
                    }
                }

            }
        }

        /// <summary>
        /// Clears the current recording. It resets the counters and rows and removes the keyboard
        /// hook, and leaves the config file untouched.
        /// </summary>
        private void label7_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                listMacroName.Enabled = true;
                isMacroMouse = false;
                EventCount = 0;
                this.progressBar1.Value = 1;
                labCount.Text = "0/84";
                this.btnNew.Enabled = true;
                this.btnCopy.Enabled = true;
                this.btnDelete.Enabled = true;
                EnabledButton(false);
                ClearData();
                _findHidBll.UnHook();
            }
        }

        private void label6_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lmvScrollBar1.ThumbHeight = 90;
                ListBoxItem Lbi = listBoxExx1.SelectedItem as ListBoxItem;
                if (Lbi != null)
                {

                    // Same deletion as btnDel_MouseDown. This is the handler wired to btnDel's
                    // MouseUp.
                    int Index = listBoxExx1.SelectedIndex;
                    for (int i = 0; i < cmdList.Count; i++)
                    {
                        CmdKeyboardEntity Key = cmdList[i] as CmdKeyboardEntity;
                        if (Key.cmdIndex == Index)
                        {

                            this.listBoxExx1.Items.Remove(Lbi);
                            cmdList.Remove(Key);
                            break;
                        }
                    }
                    //重新选定item                
                    if (listBoxExx1.Items.Count > 1 && listBoxExx1.Items.Count > Index)
                    {
                        this.listBoxExx1.SelectedIndex = Index - 1;

                    }
                    if (Index == 0 && listBoxExx1.Items.Count > 0)
                    {
                        this.listBoxExx1.SelectedIndex = 0;
                    }
                    EventCount--;
                    this.progressBar1.Value = EventCount;
                    labCount.Text = EventCount + "/84";
                    if (EventCount > 20)
                        lmvScrollBar1.ThumbHeight -= 1;
                    if (listBoxExx1.Items.Count > 0)
                    {
                        btnNew.Enabled = true;
                        btnOutMacro.Enabled = true;
                        btnImputMacro.Enabled = true;
                        btnSaveMacro.Enabled = true;
                        btnClear.Enabled = true;
                        btnInser.Enabled = true;
                    }
                    else
                    {
                        EnabledButton(false);
                    }
                    CmdNo();
                }

            }
           
        }

        /// <summary>
        /// Stops recording or inserting. The hook is removed, and the recorded entries stay in the
        /// lists.
        /// </summary>
        private void label5_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                listMacroName.Enabled = true;
                btnNew.Enabled = true;
                btnCopy.Enabled = true;
                btnDelete.Enabled = true;
                btnClear.Enabled = true;
                btnInser.Enabled = true;
                isMacroMouse = false;
                listBoxExx1.Invalidate();
                _findHidBll.UnHook();
            }
        }

        private void label3_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.listMacroName.Items.Count > 0)
                {
                    // Same as imageButton1_MouseDown. This handler is wired to btnInser.
                    isAppend = false;
                    isMacroMouse = true;
                    EnabledButton(false);
                    _findHidBll.UnHook();
                    _findHidBll.InHook(KeyboardHookProc);
                }
            }
        }

        private void btnConfig_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (listMacroName.Items.Count > 0)
                {
                    listMacroName.Enabled = false;
                    // Same start-recording steps as imageButton2_Click. This handler is wired to
                    // btnSt; at least one macro must exist.
                    ClearData();
                    isAppend = true;

                    this.btnNew.Enabled = false;
                    this.btnCopy.Enabled = false;
                    this.btnDelete.Enabled = false;

                    EnabledButton(false);
                    this.progressBar1.Value = 1;

                    datakey.Clear();
                    isMacroMouse = true;
                    //快捷键开启钩子同时，鼠标钩子关闭
                    _findHidBll.UnHook();
                    _findHidBll.InHook(KeyboardHookProc);
                }
            }
        }

        /// <summary>
        /// The hook delegate touches this form's controls, so it is removed before the form closes.
        /// </summary>
        private void btnCloase_MouseUp(object sender, MouseEventArgs e)
        {
            _findHidBll.UnHook();
            Close();
        }

        /// <summary>
        /// Same as the close button: the hook is removed before closing.
        /// </summary>
        private void btnCanel_MouseUp(object sender, MouseEventArgs e)
        {
            _findHidBll.UnHook();
            Close();
        }

        /// <summary>
        /// Copies the saved commands of the selected macro from the config file, not the unsaved
        /// rows on screen, under a fresh name from SetNewProFileName.
        /// </summary>
        private void btnCopy_MouseUp(object sender, MouseEventArgs e)
        {
            #region 复制
            if (this.listMacroName.SelectedItem != null)
            {
                CmdHookWholeEntity cmds = MyXML.FindHook(MainForm.m_sCurConfigFile, (listMacroName.SelectedItem as ListBoxItem).Title);
                cmdList.Clear();
                // The copied commands are in stored form, so MoveListTime must not shift them
                // again.
                isTimeMoved = true;
                foreach (var item in cmds.hookWho)
                {
                    cmdList.Add(item);
                }
                string Temp = SetNewProFileName();
                ListBoxItem Lbi = new ListBoxItem();
                Lbi.Title = Temp;
                this.listMacroName.Items.Add(Lbi);
                DeviceInfo.MacroName.Add(Lbi.Title);
                this.listMacroName.SelectedItem = Lbi;
                // Reaching 50 macros turns New and Copy off, and settool is called only while the
                // count is below that.
                if (this.listMacroName.Items.Count < 50)
                {
                    this.btnNew.Enabled = true;
                    this.btnCopy.Enabled = true;
                    _mainform.settool();
                }
                else
                {
                    this.btnNew.Enabled = false;
                    this.btnCopy.Enabled = false;
                }


                // The copy is written at once under its new name, so it exists in the config file
                // without a save.
                MyXML.WriteHook(MainForm.m_sCurConfigFile, Lbi.Title, cmdList);


            }
            #endregion
        }

        //删除
        private void btnDelete_MouseUp(object sender, MouseEventArgs e)
        {
            // After confirmation, the name is removed from DeviceInfo, from the list and from both
            // config sections. MacroUpdate is then called with the title, and the macros are
            // reloaded. Selection moves to the last macro, or to -1 when none are left.
            if (this.listMacroName.SelectedItem != null)
            {
                string macroTitle = (this.listMacroName.SelectedItem as ListBoxItem).Title;
                // Msgtitle asks for confirmation and names the macro. The button updates below run
                // whether or not the delete was confirmed.
                if (new Msgtitle(DeviceInfo.liCurrentLan[155]
                    + "‘" + macroTitle + "’", DeviceInfo.liCurrentLan[155]) { TopMost = true }.ShowDialog() == DialogResult.OK)
                {
                    //清除名称列表
                    DeviceInfo.MacroName.Remove(macroTitle);
                    this.listMacroName.Items.Remove(this.listMacroName.SelectedItem);
                    //更改ini文件中的details文件名，cmds改变
                    MyXML.DeleteHook(MainForm.m_sCurConfigFile, macroTitle);
                    //xml是删除该名称wherevalue
                    MyXML.DeleteMacroList(MainForm.m_sCurConfigFile, macroTitle);
                    _mainform.MacroUpdate(macroTitle);//初始化整个按键
                    this.listBoxExx1.Items.Clear();
                    cmdList.Clear();
                    // The editor is empty now, so the next events recorded are raw and will be
                    // shifted on save.
                    isTimeMoved = false;
                    _mainform.InitMacro(MainForm.m_sCurConfigFile);

                    this.listMacroName.SelectedIndex = this.listMacroName.Items.Count - 1;
                }
                // With no macros left, Copy and Delete go off. The count check after this one then
                // decides New and Copy again.
                if (this.listMacroName.Items.Count > 0)
                {
                    this.btnCopy.Enabled = true;
                    this.btnDelete.Enabled = true;
                }
                else
                {
                    this.btnCopy.Enabled = false;
                    this.btnDelete.Enabled = false;
                }
                if (this.listMacroName.Items.Count < 50)
                {
                    this.btnNew.Enabled = true;
                    this.btnCopy.Enabled = true;
                    _mainform.settool();
                }
                else
                {
                    this.btnNew.Enabled = false;
                    this.btnCopy.Enabled = false;
                }

            }
        }
        #region 保存
        /// <summary>
        /// Saving runs only while MacroName is null or empty and there is at least one macro and
        /// one command. MoveListTime must run before writing, because it shifts the delays into
        /// their stored form.
        /// </summary>
        private void btnSaveMacro_MouseUp(object sender, MouseEventArgs e)
        {

            if (this.listMacroName.SelectedItem != null)
            {
                if (this.listBoxExx1.Items.Count > 0)
                {
                    listBoxExx1.Invalidate();
                }
                // Saving removes the keyboard hook, which ends any recording or insert session
                // before the commands are written.
                _findHidBll.UnHook();
                #region
                if (string.IsNullOrEmpty(this.MacroName))
                {
                    if (this.listMacroName.Items.Count > 0 && cmdList.Count > 0)
                    {
                        // isExists records whether the selected title is already among the known
                        // macro names, and that decides which branch runs.
                        bool isExists = false;
                        foreach (string name in DeviceInfo.MacroName)
                        {
                            if ((this.listMacroName.SelectedItem as ListBoxItem).Title == name)
                            {
                                isExists = true;
                                break;
                            }
                        }
                        if (!isExists)
                        {
                            //清除最后的时间，也就是鼠标点击形成的停留时间
                            MoveListTime();

                            //写入文档文件
                            MyXML.WriteHook(MainForm.m_sCurConfigFile, (this.listMacroName.SelectedItem as ListBoxItem).Title, cmdList);

                            Title title = new Title(MainForm.CurrentLanList[138]);
                            title.BringToFront();
                            title.ShowDialog();
                        }
                        else
                        {
                            //清除最后的时间，也就是鼠标点击形成的停留时间
                            MoveListTime();
                            // An existing entry is deleted first, so the write replaces it instead
                            // of adding a second one.
                            MyXML.DeleteHook(MainForm.m_sCurConfigFile, (this.listMacroName.SelectedItem as ListBoxItem).Title);

                            //写入文档文件
                            MyXML.WriteHook(MainForm.m_sCurConfigFile, (this.listMacroName.SelectedItem as ListBoxItem).Title, cmdList);

                            Title title = new Title(MainForm.CurrentLanList[138]);
                            title.BringToFront();
                            title.ShowDialog();
                        }

                        // Count and settool update the config and the main form after either
                        // branch.
                        MyXML.MacroEditorCount(MainForm.m_sCurConfigFile, Count);
                        _mainform.settool();
                    }
                }
                #endregion
            }
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Disposes the designer's components container first, then lets the base form dispose
        /// itself.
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
        /// Several handlers are wired under other names: btnSt MouseUp to btnConfig_MouseUp,
        /// btnInser to label3_MouseUp, btnStop to label5_MouseUp, btnDel to label6_MouseUp,
        /// btnClear to label7_MouseUp, btnUp to btnUp_MouseDown, btnDown to btnDown_MouseUp, btnNew
        /// to imageButton1_MouseUp, btnImputMacro to imageButton4_MouseUp, btnOutMacro to
        /// btnOut_MouseUp, and both small arrow buttons to imageButton6_Click. txtTime starts as
        /// "12ms", progressBar1's Maximum is 84, and listBoxExx1 has 22-pixel rows in a 220-pixel
        /// height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MacroEditor));
            this.MacroTitle = new System.Windows.Forms.Label();
            this.macroName = new System.Windows.Forms.Label();
            this.labCount = new System.Windows.Forms.Label();
            this.labTime = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTime = new System.Windows.Forms.Label();
            this.imageButton11 = new Common.ImageButton();
            this.imageButton6 = new Common.ImageButton();
            this.labTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lmvScrollBar1 = new LM.CLibrary.Controls.LMVScrollBar();
            this.listBoxExx1 = new Common.ListBoxExx();
            this.myComboBoxtime = new ElreNor.MyComboBox();
            this.btnMouse = new Common.ImageButton();
            this.lmvScrollBar2 = new LM.CLibrary.Controls.LMVScrollBar();
            this.listMacroName = new Common.ListBoxExxMacro();
            this.progressBar1 = new Common.ProgressBarEx();
            this.labelEx5 = new Common.LabelEx();
            this.labUp = new Common.LabelEx();
            this.labelEx3 = new Common.LabelEx();
            this.labelEx2 = new Common.LabelEx();
            this.labelEx1 = new Common.LabelEx();
            this.qqspeed = new Common.QQCheckBox();
            this.btnCanel = new Common.ImageButton();
            this.btnDelete = new Common.ImageButton();
            this.btnCopy = new Common.ImageButton();
            this.btnCloase = new Common.ImageButton();
            this.btnSaveMacro = new Common.ImageButton();
            this.btnNew = new Common.ImageButton();
            this.btnOutMacro = new Common.ImageButton();
            this.btnImputMacro = new Common.ImageButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSt = new System.Windows.Forms.Label();
            this.btnInser = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Label();
            this.btnUp = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveMacro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOutMacro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImputMacro)).BeginInit();
            this.SuspendLayout();

            this.MacroTitle.BackColor = System.Drawing.Color.Transparent;
            this.MacroTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MacroTitle.ForeColor = System.Drawing.Color.White;
            this.MacroTitle.Location = new System.Drawing.Point(45, 47);
            this.MacroTitle.Name = "MacroTitle";
            this.MacroTitle.Size = new System.Drawing.Size(202, 17);
            this.MacroTitle.TabIndex = 2;
            this.MacroTitle.Text = "宏清单";
            this.MacroTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.macroName.BackColor = System.Drawing.Color.Transparent;
            this.macroName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.macroName.ForeColor = System.Drawing.Color.White;
            this.macroName.Location = new System.Drawing.Point(299, 47);
            this.macroName.Name = "macroName";
            this.macroName.Size = new System.Drawing.Size(332, 17);
            this.macroName.TabIndex = 0;
            this.macroName.Text = "宏录制";
            this.macroName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.labCount.AutoSize = true;
            this.labCount.BackColor = System.Drawing.Color.Transparent;
            this.labCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCount.ForeColor = System.Drawing.Color.White;
            this.labCount.Location = new System.Drawing.Point(519, 343);
            this.labCount.Name = "labCount";
            this.labCount.Size = new System.Drawing.Size(34, 17);
            this.labCount.TabIndex = 13;
            this.labCount.Text = "0/84";

            this.labTime.AutoSize = true;
            this.labTime.BackColor = System.Drawing.Color.Transparent;
            this.labTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTime.ForeColor = System.Drawing.Color.White;
            this.labTime.Location = new System.Drawing.Point(271, 390);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(80, 17);
            this.labTime.TabIndex = 14;
            this.labTime.Text = "指令周期时间";

            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::MG400.Properties.Resources.宏设置_秒红框;
            this.panel1.Controls.Add(this.txtTime);
            this.panel1.Controls.Add(this.imageButton11);
            this.panel1.Controls.Add(this.imageButton6);
            this.panel1.Location = new System.Drawing.Point(567, 406);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(85, 24);
            this.panel1.TabIndex = 28;
            this.panel1.Visible = false;

            this.txtTime.BackColor = System.Drawing.Color.Transparent;
            this.txtTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTime.ForeColor = System.Drawing.Color.White;
            this.txtTime.Location = new System.Drawing.Point(4, 4);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(60, 17);
            this.txtTime.TabIndex = 29;
            this.txtTime.Text = "12ms";
            this.txtTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.imageButton11.action = 0;
            this.imageButton11.DefaultName = null;
            this.imageButton11.DefaultValue = 0;
            this.imageButton11.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton11.DownImage = null;
            this.imageButton11.flag = 0;
            this.imageButton11.ForeColor = System.Drawing.Color.White;
            this.imageButton11.HoverImage = global::MG400.Properties.Resources.downHover;
            this.imageButton11.id = 0;
            this.imageButton11.IsSmall = false;
            this.imageButton11.Location = new System.Drawing.Point(71, 14);
            this.imageButton11.Name = "imageButton11";
            this.imageButton11.NormalImage = global::MG400.Properties.Resources.down;
            this.imageButton11.Size = new System.Drawing.Size(7, 7);
            this.imageButton11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton11.TabIndex = 27;
            this.imageButton11.TabStop = false;
            this.imageButton11.Tag = "1";
            this.imageButton11.temptag = ((byte)(0));
            this.imageButton11.ToolTipText = null;
            this.imageButton11.value = 0;
            this.imageButton11.Click += new System.EventHandler(this.imageButton6_Click);

            this.imageButton6.action = 0;
            this.imageButton6.DefaultName = null;
            this.imageButton6.DefaultValue = 0;
            this.imageButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton6.DownImage = null;
            this.imageButton6.flag = 0;
            this.imageButton6.ForeColor = System.Drawing.Color.White;
            this.imageButton6.HoverImage = global::MG400.Properties.Resources.upHover;
            this.imageButton6.id = 0;
            this.imageButton6.IsSmall = false;
            this.imageButton6.Location = new System.Drawing.Point(71, 4);
            this.imageButton6.Name = "imageButton6";
            this.imageButton6.NormalImage = global::MG400.Properties.Resources.up;
            this.imageButton6.Size = new System.Drawing.Size(7, 7);
            this.imageButton6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton6.TabIndex = 26;
            this.imageButton6.TabStop = false;
            this.imageButton6.Tag = "0";
            this.imageButton6.temptag = ((byte)(0));
            this.imageButton6.ToolTipText = null;
            this.imageButton6.value = 0;
            this.imageButton6.Click += new System.EventHandler(this.imageButton6_Click);

            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(8, 9);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(81, 17);
            this.labTitle.TabIndex = 30;
            this.labTitle.Text = "宏设置";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(658, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 32;

            this.lmvScrollBar1.AutoSize = true;
            this.lmvScrollBar1.BindControl = this.listBoxExx1;
            this.lmvScrollBar1.ColorBg = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.lmvScrollBar1.ColorLine = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.lmvScrollBar1.ImageDownArrow = ((System.Drawing.Image)(resources.GetObject("lmvScrollBar1.ImageDownArrow")));
            this.lmvScrollBar1.ImageThumb = global::MG400.Properties.Resources.mid;
            this.lmvScrollBar1.ImageUpArrow = ((System.Drawing.Image)(resources.GetObject("lmvScrollBar1.ImageUpArrow")));
            this.lmvScrollBar1.Location = new System.Drawing.Point(613, 99);
            this.lmvScrollBar1.Maximum = 100;
            this.lmvScrollBar1.Minimum = 100;
            this.lmvScrollBar1.Name = "lmvScrollBar1";
            this.lmvScrollBar1.Size = new System.Drawing.Size(13, 220);
            this.lmvScrollBar1.SmallChange = 10;
            this.lmvScrollBar1.TabIndex = 40;
            this.lmvScrollBar1.ThumbHeight = 90;
            this.lmvScrollBar1.Value = 0;

            this.listBoxExx1.BackColor = System.Drawing.Color.Transparent;
            this.listBoxExx1.BodyColor = System.Drawing.Color.Transparent;
            this.listBoxExx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxExx1.canDoubleClick = false;
            this.listBoxExx1.DescriptionColor = System.Drawing.Color.Black;
            this.listBoxExx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxExx1.FormattingEnabled = true;
            this.listBoxExx1.ItemHeight = 22;
            this.listBoxExx1.Location = new System.Drawing.Point(307, 99);
            this.listBoxExx1.Name = "listBoxExx1";
            this.listBoxExx1.SelectedColor = System.Drawing.Color.White;
            this.listBoxExx1.Size = new System.Drawing.Size(319, 220);
            this.listBoxExx1.TabIndex = 39;
            this.listBoxExx1.TitleColor = System.Drawing.Color.White;
            this.listBoxExx1.VerticalScrollbar = false;
            this.listBoxExx1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBoxExx1_MouseClick);

            this.myComboBoxtime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.myComboBoxtime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComboBoxtime.DropDownHeight = 130;
            this.myComboBoxtime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComboBoxtime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.myComboBoxtime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myComboBoxtime.ForeColor = System.Drawing.Color.White;
            this.myComboBoxtime.FormattingEnabled = true;
            this.myComboBoxtime.IntegralHeight = false;
            this.myComboBoxtime.ItemHeight = 17;
            this.myComboBoxtime.Location = new System.Drawing.Point(458, 384);
            this.myComboBoxtime.Name = "myComboBoxtime";
            this.myComboBoxtime.Size = new System.Drawing.Size(95, 23);
            this.myComboBoxtime.TabIndex = 34;
            this.myComboBoxtime.SelectedIndexChanged += new System.EventHandler(this.myComboBoxtime_SelectedIndexChanged);

            this.btnMouse.action = 0;
            this.btnMouse.DefaultName = null;
            this.btnMouse.DefaultValue = 0;
            this.btnMouse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMouse.DownImage = global::MG400.Properties.Resources.宏录制_鼠标输入_2;
            this.btnMouse.flag = 0;
            this.btnMouse.ForeColor = System.Drawing.Color.White;
            this.btnMouse.HoverImage = global::MG400.Properties.Resources.宏录制_鼠标输入_2;
            this.btnMouse.id = 0;
            this.btnMouse.IsSmall = false;
            this.btnMouse.Location = new System.Drawing.Point(567, 342);
            this.btnMouse.Name = "btnMouse";
            this.btnMouse.NormalImage = global::MG400.Properties.Resources.宏录制_鼠标输入_2;
            this.btnMouse.Size = new System.Drawing.Size(144, 58);
            this.btnMouse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMouse.TabIndex = 33;
            this.btnMouse.TabStop = false;
            this.btnMouse.temptag = ((byte)(0));
            this.btnMouse.Text = "鼠标输入区域";
            this.btnMouse.ToolTipText = null;
            this.btnMouse.value = 0;
            this.btnMouse.MouseEnter += new System.EventHandler(this.picImage_MouseEnter);
            this.btnMouse.MouseLeave += new System.EventHandler(this.picImage_MouseLeave);

            this.lmvScrollBar2.AutoSize = true;
            this.lmvScrollBar2.BindControl = this.listMacroName;
            this.lmvScrollBar2.ColorBg = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.lmvScrollBar2.ColorLine = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.lmvScrollBar2.ImageDownArrow = ((System.Drawing.Image)(resources.GetObject("lmvScrollBar2.ImageDownArrow")));
            this.lmvScrollBar2.ImageThumb = global::MG400.Properties.Resources.mid;
            this.lmvScrollBar2.ImageUpArrow = ((System.Drawing.Image)(resources.GetObject("lmvScrollBar2.ImageUpArrow")));
            this.lmvScrollBar2.Location = new System.Drawing.Point(234, 99);
            this.lmvScrollBar2.Maximum = 100;
            this.lmvScrollBar2.Minimum = 100;
            this.lmvScrollBar2.Name = "lmvScrollBar2";
            this.lmvScrollBar2.Size = new System.Drawing.Size(13, 300);
            this.lmvScrollBar2.SmallChange = 10;
            this.lmvScrollBar2.TabIndex = 29;
            this.lmvScrollBar2.ThumbHeight = 10;
            this.lmvScrollBar2.Value = 0;

            this.listMacroName.BackColor = System.Drawing.Color.Transparent;
            this.listMacroName.BodyColor = System.Drawing.Color.LightSteelBlue;
            this.listMacroName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listMacroName.canDoubleClick = false;
            this.listMacroName.DescriptionColor = System.Drawing.Color.Black;
            this.listMacroName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listMacroName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listMacroName.FormattingEnabled = true;
            this.listMacroName.ItemHeight = 25;
            this.listMacroName.Location = new System.Drawing.Point(48, 99);
            this.listMacroName.Name = "listMacroName";
            this.listMacroName.SelectedColor = System.Drawing.Color.White;
            this.listMacroName.Size = new System.Drawing.Size(199, 300);
            this.listMacroName.TabIndex = 17;
            this.listMacroName.TitleColor = System.Drawing.Color.White;
            this.listMacroName.VerticalScrollbar = false;
            this.listMacroName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listMacroName_MouseClick);

            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.BoxColor = System.Drawing.Color.Red;
            this.progressBar1.Color = System.Drawing.Color.Red;
            this.progressBar1.IsDraw = true;
            this.progressBar1.Location = new System.Drawing.Point(299, 345);
            this.progressBar1.Maximum = 84;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(214, 15);
            this.progressBar1.TabIndex = 23;

            this.labelEx5._code = ((byte)(0));
            this.labelEx5._Line = false;
            this.labelEx5._Num = 0;
            this.labelEx5._ReadType = 0;
            this.labelEx5._TempTag = 0;
            this.labelEx5._time = 0L;
            this.labelEx5._X = 0;
            this.labelEx5._Y = 0;
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.ForeColor = System.Drawing.Color.White;
            this.labelEx5.Image = global::MG400.Properties.Resources.down;
            this.labelEx5.Location = new System.Drawing.Point(47, 406);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(200, 23);
            this.labelEx5.TabIndex = 22;
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx5.Click += new System.EventHandler(this.labelEx5_Click);

            this.labUp._code = ((byte)(0));
            this.labUp._Line = false;
            this.labUp._Num = 0;
            this.labUp._ReadType = 0;
            this.labUp._TempTag = 0;
            this.labUp._time = 0L;
            this.labUp._X = 0;
            this.labUp._Y = 0;
            this.labUp.BackColor = System.Drawing.Color.Transparent;
            this.labUp.ForeColor = System.Drawing.Color.White;
            this.labUp.Image = global::MG400.Properties.Resources.up;
            this.labUp.Location = new System.Drawing.Point(47, 70);
            this.labUp.Name = "labUp";
            this.labUp.Size = new System.Drawing.Size(200, 23);
            this.labUp.TabIndex = 21;
            this.labUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labUp_MouseUp);

            this.labelEx3._code = ((byte)(0));
            this.labelEx3._Line = false;
            this.labelEx3._Num = 0;
            this.labelEx3._ReadType = 0;
            this.labelEx3._TempTag = 0;
            this.labelEx3._time = 0L;
            this.labelEx3._X = 0;
            this.labelEx3._Y = 0;
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx3.ForeColor = System.Drawing.Color.White;
            this.labelEx3.Location = new System.Drawing.Point(557, 71);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(74, 23);
            this.labelEx3.TabIndex = 20;
            this.labelEx3.Text = "延时";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.labelEx2._code = ((byte)(0));
            this.labelEx2._Line = false;
            this.labelEx2._Num = 0;
            this.labelEx2._ReadType = 0;
            this.labelEx2._TempTag = 0;
            this.labelEx2._time = 0L;
            this.labelEx2._X = 0;
            this.labelEx2._Y = 0;
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx2.ForeColor = System.Drawing.Color.White;
            this.labelEx2.Location = new System.Drawing.Point(375, 71);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(178, 23);
            this.labelEx2.TabIndex = 19;
            this.labelEx2.Text = "指令";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.labelEx1._code = ((byte)(0));
            this.labelEx1._Line = false;
            this.labelEx1._Num = 0;
            this.labelEx1._ReadType = 0;
            this.labelEx1._TempTag = 0;
            this.labelEx1._time = 0L;
            this.labelEx1._X = 0;
            this.labelEx1._Y = 0;
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.Location = new System.Drawing.Point(304, 71);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(67, 23);
            this.labelEx1.TabIndex = 18;
            this.labelEx1.Text = "编号";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.qqspeed.AutoSize = true;
            this.qqspeed.BackColor = System.Drawing.Color.Transparent;
            this.qqspeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqspeed.ForeColor = System.Drawing.Color.White;
            this.qqspeed.Location = new System.Drawing.Point(578, 44);
            this.qqspeed.Name = "qqspeed";
            this.qqspeed.Size = new System.Drawing.Size(51, 21);
            this.qqspeed.TabIndex = 11;
            this.qqspeed.Text = "调速";
            this.qqspeed.UseVisualStyleBackColor = false;
            this.qqspeed.CheckedChanged += new System.EventHandler(this.qqspeed_CheckedChanged);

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
            this.btnCanel.Location = new System.Drawing.Point(599, 436);
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnCanel.NormalImage")));
            this.btnCanel.Size = new System.Drawing.Size(77, 28);
            this.btnCanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCanel.TabIndex = 9;
            this.btnCanel.TabStop = false;
            this.btnCanel.temptag = ((byte)(0));
            this.btnCanel.Text = "取消";
            this.btnCanel.ToolTipText = "";
            this.btnCanel.value = 0;
            this.btnCanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCanel_MouseUp);

            this.btnDelete.action = 0;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.DefaultName = null;
            this.btnDelete.DefaultValue = 0;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.DownImage = global::MG400.Properties.Resources.宏_垃圾桶_红;
            this.btnDelete.flag = 0;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.HoverImage = global::MG400.Properties.Resources.宏_垃圾桶_高光_1;
            this.btnDelete.id = 0;
            this.btnDelete.IsSmall = false;
            this.btnDelete.Location = new System.Drawing.Point(181, 436);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormalImage = global::MG400.Properties.Resources.宏_垃圾桶_原;
            this.btnDelete.Size = new System.Drawing.Size(63, 28);
            this.btnDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnDelete.TabIndex = 8;
            this.btnDelete.TabStop = false;
            this.btnDelete.temptag = ((byte)(0));
            this.btnDelete.ToolTipText = "删除宏命令";
            this.btnDelete.value = 0;
            this.btnDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDelete_MouseUp);

            this.btnCopy.action = 0;
            this.btnCopy.BackColor = System.Drawing.Color.Transparent;
            this.btnCopy.DefaultName = null;
            this.btnCopy.DefaultValue = 0;
            this.btnCopy.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCopy.DownImage = global::MG400.Properties.Resources.宏_复制_红;
            this.btnCopy.flag = 0;
            this.btnCopy.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCopy.ForeColor = System.Drawing.Color.White;
            this.btnCopy.HoverImage = global::MG400.Properties.Resources.宏_复制_高光;
            this.btnCopy.id = 0;
            this.btnCopy.IsSmall = false;
            this.btnCopy.Location = new System.Drawing.Point(113, 436);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.NormalImage = global::MG400.Properties.Resources.宏_复制_原;
            this.btnCopy.Size = new System.Drawing.Size(63, 28);
            this.btnCopy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCopy.TabIndex = 7;
            this.btnCopy.TabStop = false;
            this.btnCopy.temptag = ((byte)(0));
            this.btnCopy.ToolTipText = "复制宏命令";
            this.btnCopy.value = 0;
            this.btnCopy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCopy_MouseUp);

            this.btnCloase.action = 0;
            this.btnCloase.DefaultName = null;
            this.btnCloase.DefaultValue = 0;
            this.btnCloase.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCloase.DownImage = global::MG400.Properties.Resources.CloseDown;
            this.btnCloase.flag = 0;
            this.btnCloase.ForeColor = System.Drawing.Color.White;
            this.btnCloase.HoverImage = global::MG400.Properties.Resources.CloseHover;
            this.btnCloase.id = 0;
            this.btnCloase.IsSmall = false;
            this.btnCloase.Location = new System.Drawing.Point(720, 13);
            this.btnCloase.Name = "btnCloase";
            this.btnCloase.NormalImage = global::MG400.Properties.Resources.CloseNormal;
            this.btnCloase.Size = new System.Drawing.Size(19, 19);
            this.btnCloase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCloase.TabIndex = 5;
            this.btnCloase.TabStop = false;
            this.btnCloase.temptag = ((byte)(0));
            this.btnCloase.ToolTipText = "";
            this.btnCloase.value = 0;
            this.btnCloase.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCloase_MouseUp);

            this.btnSaveMacro.action = 0;
            this.btnSaveMacro.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveMacro.DefaultName = null;
            this.btnSaveMacro.DefaultValue = 0;
            this.btnSaveMacro.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSaveMacro.DownImage = ((System.Drawing.Image)(resources.GetObject("btnSaveMacro.DownImage")));
            this.btnSaveMacro.flag = 0;
            this.btnSaveMacro.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveMacro.ForeColor = System.Drawing.Color.White;
            this.btnSaveMacro.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnSaveMacro.HoverImage")));
            this.btnSaveMacro.id = 0;
            this.btnSaveMacro.IsSmall = false;
            this.btnSaveMacro.Location = new System.Drawing.Point(494, 436);
            this.btnSaveMacro.Name = "btnSaveMacro";
            this.btnSaveMacro.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnSaveMacro.NormalImage")));
            this.btnSaveMacro.Size = new System.Drawing.Size(77, 28);
            this.btnSaveMacro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSaveMacro.TabIndex = 6;
            this.btnSaveMacro.TabStop = false;
            this.btnSaveMacro.temptag = ((byte)(0));
            this.btnSaveMacro.Text = "保存";
            this.btnSaveMacro.ToolTipText = "保存宏命令";
            this.btnSaveMacro.value = 0;
            this.btnSaveMacro.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSaveMacro_MouseUp);

            this.btnNew.action = 0;
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.DefaultName = null;
            this.btnNew.DefaultValue = 0;
            this.btnNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNew.DownImage = global::MG400.Properties.Resources.宏_新建_红;
            this.btnNew.flag = 0;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.HoverImage = global::MG400.Properties.Resources.宏_新建_高光_1;
            this.btnNew.id = 0;
            this.btnNew.IsSmall = false;
            this.btnNew.Location = new System.Drawing.Point(45, 436);
            this.btnNew.Name = "btnNew";
            this.btnNew.NormalImage = global::MG400.Properties.Resources.宏_新建_原;
            this.btnNew.Size = new System.Drawing.Size(63, 28);
            this.btnNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnNew.TabIndex = 4;
            this.btnNew.TabStop = false;
            this.btnNew.temptag = ((byte)(0));
            this.btnNew.ToolTipText = "新增宏命令";
            this.btnNew.value = 0;
            this.btnNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageButton1_MouseUp);

            this.btnOutMacro.action = 0;
            this.btnOutMacro.BackColor = System.Drawing.Color.Transparent;
            this.btnOutMacro.DefaultName = null;
            this.btnOutMacro.DefaultValue = 0;
            this.btnOutMacro.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOutMacro.DownImage = ((System.Drawing.Image)(resources.GetObject("btnOutMacro.DownImage")));
            this.btnOutMacro.flag = 0;
            this.btnOutMacro.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOutMacro.ForeColor = System.Drawing.Color.White;
            this.btnOutMacro.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnOutMacro.HoverImage")));
            this.btnOutMacro.id = 0;
            this.btnOutMacro.IsSmall = false;
            this.btnOutMacro.Location = new System.Drawing.Point(389, 436);
            this.btnOutMacro.Name = "btnOutMacro";
            this.btnOutMacro.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnOutMacro.NormalImage")));
            this.btnOutMacro.Size = new System.Drawing.Size(77, 28);
            this.btnOutMacro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnOutMacro.TabIndex = 5;
            this.btnOutMacro.TabStop = false;
            this.btnOutMacro.temptag = ((byte)(0));
            this.btnOutMacro.Text = "导出";
            this.btnOutMacro.ToolTipText = "导出宏命令";
            this.btnOutMacro.value = 0;
            this.btnOutMacro.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOut_MouseUp);

            this.btnImputMacro.action = 0;
            this.btnImputMacro.BackColor = System.Drawing.Color.Transparent;
            this.btnImputMacro.DefaultName = null;
            this.btnImputMacro.DefaultValue = 0;
            this.btnImputMacro.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnImputMacro.DownImage = ((System.Drawing.Image)(resources.GetObject("btnImputMacro.DownImage")));
            this.btnImputMacro.flag = 0;
            this.btnImputMacro.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImputMacro.ForeColor = System.Drawing.Color.White;
            this.btnImputMacro.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnImputMacro.HoverImage")));
            this.btnImputMacro.id = 0;
            this.btnImputMacro.IsSmall = false;
            this.btnImputMacro.Location = new System.Drawing.Point(284, 436);
            this.btnImputMacro.Name = "btnImputMacro";
            this.btnImputMacro.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnImputMacro.NormalImage")));
            this.btnImputMacro.Size = new System.Drawing.Size(77, 28);
            this.btnImputMacro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnImputMacro.TabIndex = 4;
            this.btnImputMacro.TabStop = false;
            this.btnImputMacro.temptag = ((byte)(0));
            this.btnImputMacro.Text = "导入";
            this.btnImputMacro.ToolTipText = "导入宏命令";
            this.btnImputMacro.value = 0;
            this.btnImputMacro.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageButton4_MouseUp);

            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(307, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 41;
            this.label2.Text = "label2";
            this.label2.Visible = false;

            this.btnSt.BackColor = System.Drawing.Color.Transparent;
            this.btnSt.ForeColor = System.Drawing.Color.White;
            this.btnSt.Image = ((System.Drawing.Image)(resources.GetObject("btnSt.Image")));
            this.btnSt.Location = new System.Drawing.Point(643, 71);
            this.btnSt.Name = "btnSt";
            this.btnSt.Size = new System.Drawing.Size(90, 28);
            this.btnSt.TabIndex = 200;
            this.btnSt.Text = "开始";
            this.btnSt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label17_MouseDown);
            this.btnSt.MouseEnter += new System.EventHandler(this.label17_MouseEnter);
            this.btnSt.MouseLeave += new System.EventHandler(this.label17_MouseLeave);
            this.btnSt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnConfig_MouseUp);

            this.btnInser.BackColor = System.Drawing.Color.Transparent;
            this.btnInser.ForeColor = System.Drawing.Color.White;
            this.btnInser.Image = ((System.Drawing.Image)(resources.GetObject("btnInser.Image")));
            this.btnInser.Location = new System.Drawing.Point(643, 107);
            this.btnInser.Name = "btnInser";
            this.btnInser.Size = new System.Drawing.Size(90, 28);
            this.btnInser.TabIndex = 201;
            this.btnInser.Text = "插入";
            this.btnInser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnInser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label17_MouseDown);
            this.btnInser.MouseEnter += new System.EventHandler(this.label17_MouseEnter);
            this.btnInser.MouseLeave += new System.EventHandler(this.label17_MouseLeave);
            this.btnInser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label3_MouseUp);

            this.btnStop.BackColor = System.Drawing.Color.Transparent;
            this.btnStop.ForeColor = System.Drawing.Color.White;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.Location = new System.Drawing.Point(643, 143);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(90, 28);
            this.btnStop.TabIndex = 203;
            this.btnStop.Text = "停止";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label17_MouseDown);
            this.btnStop.MouseEnter += new System.EventHandler(this.label17_MouseEnter);
            this.btnStop.MouseLeave += new System.EventHandler(this.label17_MouseLeave);
            this.btnStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label5_MouseUp);

            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.ForeColor = System.Drawing.Color.White;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(643, 215);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(90, 28);
            this.btnDel.TabIndex = 204;
            this.btnDel.Text = "删除";
            this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label17_MouseDown);
            this.btnDel.MouseEnter += new System.EventHandler(this.label17_MouseEnter);
            this.btnDel.MouseLeave += new System.EventHandler(this.label17_MouseLeave);
            this.btnDel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label6_MouseUp);

            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(643, 179);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 28);
            this.btnClear.TabIndex = 205;
            this.btnClear.Text = "清除";
            this.btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label17_MouseDown);
            this.btnClear.MouseEnter += new System.EventHandler(this.label17_MouseEnter);
            this.btnClear.MouseLeave += new System.EventHandler(this.label17_MouseLeave);
            this.btnClear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label7_MouseUp);

            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.ForeColor = System.Drawing.Color.White;
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.Location = new System.Drawing.Point(643, 251);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(90, 28);
            this.btnUp.TabIndex = 206;
            this.btnUp.Text = "上移";
            this.btnUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label17_MouseDown);
            this.btnUp.MouseEnter += new System.EventHandler(this.label17_MouseEnter);
            this.btnUp.MouseLeave += new System.EventHandler(this.label17_MouseLeave);
            this.btnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnUp_MouseDown);

            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.ForeColor = System.Drawing.Color.White;
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.Location = new System.Drawing.Point(643, 287);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(90, 28);
            this.btnDown.TabIndex = 207;
            this.btnDown.Text = "下移";
            this.btnDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label17_MouseDown);
            this.btnDown.MouseEnter += new System.EventHandler(this.label17_MouseEnter);
            this.btnDown.MouseLeave += new System.EventHandler(this.label17_MouseLeave);
            this.btnDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseUp);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.BackgroundImage = global::MG400.Properties.Resources.BRIVERIA_Macro;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(758, 484);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnInser);
            this.Controls.Add(this.btnSt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lmvScrollBar1);
            this.Controls.Add(this.myComboBoxtime);
            this.Controls.Add(this.btnMouse);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.lmvScrollBar2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelEx5);
            this.Controls.Add(this.labUp);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.listMacroName);
            this.Controls.Add(this.labTime);
            this.Controls.Add(this.labCount);
            this.Controls.Add(this.qqspeed);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnCloase);
            this.Controls.Add(this.btnSaveMacro);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnOutMacro);
            this.Controls.Add(this.btnImputMacro);
            this.Controls.Add(this.MacroTitle);
            this.Controls.Add(this.macroName);
            this.Controls.Add(this.listBoxExx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MacroEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MacroEditor";
            this.Load += new System.EventHandler(this.MacroEditor_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MacroEditor_MouseDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveMacro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOutMacro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImputMacro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label MacroTitle;
        private System.Windows.Forms.Label macroName;
        private Common.ImageButton btnNew;
        private Common.ImageButton btnSaveMacro;
        private Common.ImageButton btnOutMacro;
        private Common.ImageButton btnImputMacro;
        private Common.ImageButton btnCloase;
        private Common.ImageButton btnCopy;
        private Common.ImageButton btnDelete;
        private Common.ImageButton btnCanel;
        private Common.QQCheckBox qqspeed;
        private System.Windows.Forms.Label labCount;
        private System.Windows.Forms.Label labTime;
        private Common.ListBoxExxMacro listMacroName;
        private Common.LabelEx labelEx1;
        private Common.LabelEx labelEx2;
        private Common.LabelEx labelEx3;
        private Common.LabelEx labUp;
        private Common.LabelEx labelEx5;
        /// <summary>
        /// Its Maximum is 84, the event limit, so EventCount can be shown directly.
        /// </summary>
        private Common.ProgressBarEx progressBar1;
        private Common.ImageButton imageButton6;
        private Common.ImageButton imageButton11;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Holds the fixed delay as digits followed by "ms", and every delay parse in this form
        /// reads it. Its panel is hidden, so the combo box is the visible way to change it.
        /// </summary>
        private System.Windows.Forms.Label txtTime;
        /// <summary>
        /// Bound to listMacroName.
        /// </summary>
        private LM.CLibrary.Controls.LMVScrollBar lmvScrollBar2;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Label label1;
        private Common.ImageButton btnMouse;
        private ElreNor.MyComboBox myComboBoxtime;
        /// <summary>
        /// Event rows, one per entry in cmdList and in the same order.
        /// </summary>
        private Common.ListBoxExx listBoxExx1;
        /// <summary>
        /// Bound to listBoxExx1. The handlers adjust its Maximum, ThumbHeight and _ThumbTop
        /// directly as rows are added, loaded or removed.
        /// </summary>
        private LM.CLibrary.Controls.LMVScrollBar lmvScrollBar1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// btnSt through btnDown are labels that act as buttons. They respond on MouseUp through
        /// the handlers wired in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label btnSt;
        private System.Windows.Forms.Label btnInser;
        private System.Windows.Forms.Label btnStop;
        private System.Windows.Forms.Label btnDel;
        private System.Windows.Forms.Label btnClear;
        private System.Windows.Forms.Label btnUp;
        private System.Windows.Forms.Label btnDown;
        #endregion
    }
}
