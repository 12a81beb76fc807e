/*
 * Drives the macro editor, which lists macro names, shows the chosen macro's commands as numbered
 * rows beside its cmdList, records keys and mouse buttons, and saves, exports and imports macros
 * through the config file. Each test writes a macro named Fire into the config and opens the
 * editor on it. It then runs handlers by name and sends real key and mouse input. The checks
 * require rows and commands to stay paired and renumbered, and the name list, the config,
 * DeviceInfo.MacroName and the main window's macro combo to change together.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Entity;
using MG400.小界面;
using Xunit;

namespace MG400.Tests
{
    public class MacroEditorTests
    {
        /// <summary>
        /// Builds a keyboard command with cmdType 2 and a delay of 10. Codes 4 and 5 show as A and
        /// B in the rows, and down is 1 for a key-down and 0 for a key-up.
        /// </summary>
        private static CmdKeyboardEntity Key(int index, int code, int down)
        {
            return new CmdKeyboardEntity { cmdIndex = index, cmdEventNumber = index, cmdKeyCode = code, cmdEvent = down, cmdType = 2, cmdSleep = 10 };
        }

        /// <summary>
        /// The main window with a config holding "Fire" (A down, A up, B down, B up), and the
        /// editor opened from it.
        /// </summary>
        private static MacroEditor Open(out MainForm main)
        {
            // The macro is written after Ui.Start and before the editor is made, so the editor
            // loads it; the caller disposes main as well as the editor.
            main = Ui.Start();
            MyXML.WriteHook(MainForm.m_sCurConfigFile, "Fire", new ArrayList { Key(0, 4, 1), Key(1, 4, 0), Key(2, 5, 1), Key(3, 5, 0) });
            MacroEditor editor = new MacroEditor(main);
            editor.Show();
            // Pump with a condition that never holds only lets 200 pass before the editor is used.
            Ui.Pump(() => false, 200);
            return editor;
        }

        private static ListBoxExxMacro Names(MacroEditor editor) { return Ui.Get<ListBoxExxMacro>(editor, "listMacroName"); }
        private static ListBoxExx Rows(MacroEditor editor) { return Ui.Get<ListBoxExx>(editor, "listBoxExx1"); }

        /// <summary>
        /// Each row as "number title" beside its command as "index code down", to see that the
        /// two lists stay paired and numbered.
        /// </summary>
        private static string[] Pairs(MacroEditor editor)
        {
            // Rows and commands are paired by position, and every test that calls this also checks
            // that the two lists have equal lengths.
            ListBoxItem[] rows = Rows(editor).Items.Cast<ListBoxItem>().ToArray();
            CmdKeyboardEntity[] cmds = editor.cmdList.Cast<CmdKeyboardEntity>().ToArray();
            Assert.Equal(rows.Length, cmds.Length);
            // A pair such as 1 A | 0 4 1 is row number 1 beside command index 0, so rows count
            // from one and commands from zero.
            return rows.Select((r, i) => r.Num + " " + r.Title + " | " + cmds[i].cmdIndex + " " + cmds[i].cmdKeyCode + " " + cmds[i].cmdEvent).ToArray();
        }

        private static void Select(MacroEditor editor, string name)
        {
            ListBoxExxMacro names = Names(editor);
            // Setting SelectedItem does not raise MouseClick, so the editor's click handler is
            // then called directly with a left click at (10,10), which loads the chosen macro.
            names.SelectedItem = names.Items.Cast<ListBoxItem>().First(i => i.Title == name);
            Ui.Call(editor, "listMacroName_MouseClick", names, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        }

        private static void ClickRow(MacroEditor editor, int index)
        {
            // Works like Select for the rows list: the index is set and then
            // listBoxExx1_MouseClick is run.
            Rows(editor).SelectedIndex = index;
            Ui.Call(editor, "listBoxExx1_MouseClick", Rows(editor), new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        }

        private static void Press(params int[] keys)
        {
            // Each key gives a down and an up, so Press(0x41, 0x42) sends four events: A down, A
            // up, B down, B up.
            foreach (int key in keys)
            {
                FileIO.keybd_event((byte)key, 0, 0, 0);
                FileIO.keybd_event((byte)key, 0, FileIO.KEYEVENTF_KEYUP, 0);
            }
        }

        private static string[] Titles(MacroEditor editor)
        {
            return Names(editor).Items.Cast<ListBoxItem>().Select(i => i.Title).ToArray();
        }

        [Fact]
        public void NewCopyAndDeleteKeepTheListTheConfigAndTheMainWindowInStep()
        {
            MainForm main;
            using (MacroEditor editor = Open(out main))
            using (main)
            {
                Assert.Equal(new[] { "Fire" }, Titles(editor));
                Assert.Equal(4, editor.cmdList.Count);

                // Each New adds the next free Macro_ name: two clicks give Macro_0 and Macro_1 in
                // the editor, in the main window's combo and in the config.
                Ui.Click(editor, "imageButton1_MouseUp");
                Ui.Click(editor, "imageButton1_MouseUp");
                Assert.Equal(new[] { "Fire", "Macro_0", "Macro_1" }, Titles(editor));
                Assert.Equal(new[] { "Fire", "Macro_0", "Macro_1" }, Ui.Get<ComboBox>(main, "cboMacro").Items.Cast<string>());
                Assert.NotNull(MyXML.FindHook(MainForm.m_sCurConfigFile, "Macro_1"));

                // Copy takes the saved commands of the chosen macro.
                Select(editor, "Fire");
                Ui.Click(editor, "btnCopy_MouseUp");
                Assert.Equal("Macro_2", Titles(editor).Last());
                Assert.Equal(new[] { 4, 4, 5, 5 }, MyXML.FindHook(MainForm.m_sCurConfigFile, "Macro_2").hookWho.Select(c => c.cmdKeyCode));

                // Delete asks first; Cancel keeps the macro.
                File.WriteAllText(MainForm.m_sCurConfigFile, File.ReadAllText(MainForm.m_sCurConfigFile).Replace("<Key Index=\"3\" Macro=\"\" />", "<Key Index=\"3\" Macro=\"Macro_0\" />"));
                main.MacroUsed = "Macro_0";
                Select(editor, "Macro_0");
                Ui.Answer<Msgtitle>(d => Ui.Click(d, "btnCancel_Click"));
                // Cancel on the question leaves the name list as it was.
                Ui.Click(editor, "btnDelete_MouseUp");
                Assert.Contains("Macro_0", Titles(editor));
                Select(editor, "Macro_0");
                string asked = null;
                Ui.Answer<Msgtitle>(d => { asked = Ui.Get<Label>(d, "msgtxt").Text; Ui.Click(d, "btnOK_Click"); });
                Ui.Click(editor, "btnDelete_MouseUp");
                Assert.Equal("Delete the macro ‘Macro_0’", asked);
                Assert.Equal(new[] { "Fire", "Macro_1", "Macro_2" }, Titles(editor));
                Assert.DoesNotContain("Macro_0", DeviceInfo.MacroName);
                // FindHook still returns an entry for the deleted name, but that entry has no
                // commands.
                Assert.Empty(MyXML.FindHook(MainForm.m_sCurConfigFile, "Macro_0").hookWho);
                Assert.DoesNotContain("Macro=\"Macro_0\"", File.ReadAllText(MainForm.m_sCurConfigFile));
                Assert.Equal("", main.MacroUsed);
                // The deleted macro was the one loaded, so its commands are cleared as well.
                Assert.Empty(editor.cmdList);

                // The first free name is used again.
                Ui.Click(editor, "imageButton1_MouseUp");
                // Macro_1 and Macro_2 exist, so the lowest free number, 0, is taken again.
                Assert.Equal("Macro_0", Titles(editor).Last());
                editor.Close();
            }
        }

        [Fact]
        public void RenameByDoubleClickRefusesANameInUse()
        {
            MainForm main;
            using (MacroEditor editor = Open(out main))
            using (main)
            {
                // New adds Macro_0, so the rename below has a name that is already taken.
                Ui.Click(editor, "imageButton1_MouseUp");
                Select(editor, "Fire");
                ListBoxExxMacro names = Names(editor);
                Ui.Answer<ChangeMacroName>(d => { Ui.Get<TextBox>(d, "txtName").Text = "Macro_0"; Ui.Click(d, "btnOK_Click"); });
                // The double-click handler is run directly with the names list as sender. The
                // answered ChangeMacroName dialog gives Macro_0, which is in use, so Fire keeps
                // its name.
                Ui.Call(editor, "MacroNameItem_DoubleClick", names, EventArgs.Empty);
                Assert.Equal(new[] { "Fire", "Macro_0" }, Titles(editor));

                Ui.Answer<ChangeMacroName>(d => { Ui.Get<TextBox>(d, "txtName").Text = "Blast"; Ui.Click(d, "btnOK_Click"); });
                // Blast is free, so Fire is renamed in place: its commands move to Blast in the
                // config and Fire's entry is left with none.
                Ui.Call(editor, "MacroNameItem_DoubleClick", names, EventArgs.Empty);
                Assert.Equal(new[] { "Blast", "Macro_0" }, Titles(editor));
                Assert.Equal(new[] { 4, 4, 5, 5 }, MyXML.FindHook(MainForm.m_sCurConfigFile, "Blast").hookWho.Select(c => c.cmdKeyCode));
                Assert.Empty(MyXML.FindHook(MainForm.m_sCurConfigFile, "Fire").hookWho);
                Assert.Contains("Blast", DeviceInfo.MacroName);
                editor.Close();
            }
        }

        [Fact]
        public void RecordingTakesKeyDownsAndUpsWithFixedOrMeasuredDelaysUntilStopped()
        {
            MainForm main;
            using (MacroEditor editor = Open(out main))
            using (main)
            {
                // btnConfig_MouseUp starts recording, and the 300 sleep lets recording begin
                // before any keys are sent.
                Ui.Click(editor, "btnConfig_MouseUp");
                Thread.Sleep(300);
                FileIO.keybd_event(0x41, 0, 0, 0);
                // Two downs of A before its up record only one down, so A gives two commands
                // rather than three.
                FileIO.keybd_event(0x41, 0, 0, 0);
                FileIO.keybd_event(0x41, 0, FileIO.KEYEVENTF_KEYUP, 0);
                Assert.True(Ui.Pump(() => editor.cmdList.Count == 2));
                // Before qqspeed is checked each delay is the fixed 10; after it is checked, the
                // time between events is measured.
                Ui.Get<QQCheckBox>(editor, "qqspeed").Checked = true;
                Thread.Sleep(300);
                Press(0x42);
                Assert.True(Ui.Pump(() => editor.cmdList.Count == 4));
                Assert.Equal(new[] { "1 A | 0 4 1", "2 A | 1 4 0", "3 B | 2 5 1", "4 B | 3 5 0" }, Pairs(editor));
                int[] sleeps = editor.cmdList.Cast<CmdKeyboardEntity>().Select(c => c.cmdSleep).ToArray();
                Assert.Equal(10, sleeps[1]);
                // sleeps[2], B's down, holds the 300 waited before it, so while recording each
                // delay is the time since the previous event.
                Assert.InRange(sleeps[2], 250, 5000);
                // labCount shows the commands recorded against the limit of 84.
                Assert.Equal("4/84", Ui.Get<Label>(editor, "labCount").Text);

                // Keys that overlap: each key-up keeps its own key.
                FileIO.keybd_event(0x41, 0, 0, 0);
                FileIO.keybd_event(0x42, 0, 0, 0);
                FileIO.keybd_event(0x41, 0, FileIO.KEYEVENTF_KEYUP, 0);
                FileIO.keybd_event(0x42, 0, FileIO.KEYEVENTF_KEYUP, 0);
                Assert.True(Ui.Pump(() => editor.cmdList.Count == 8));
                Assert.Equal(new[] { "5 A | 4 4 1", "6 B | 5 5 1", "7 A | 6 4 0", "8 B | 7 5 0" }, Pairs(editor).Skip(4));

                // label5_MouseUp stops recording, so a key pressed afterwards must add nothing.
                Ui.Click(editor, "label5_MouseUp");
                Press(0x43);
                Thread.Sleep(300);
                Ui.Pump(() => false, 200);
                Assert.Equal(8, editor.cmdList.Count);

                // label7_MouseUp empties both the commands and the rows.
                Ui.Click(editor, "label7_MouseUp");
                Assert.Empty(editor.cmdList);
                Assert.Empty(Rows(editor).Items);
                editor.Close();
            }
        }

        [Fact]
        public void RecordingStopsAt84Events()
        {
            MainForm main;
            using (MacroEditor editor = Open(out main))
            using (main)
            {
                Ui.Click(editor, "btnConfig_MouseUp");
                Thread.Sleep(300);
                // 45 presses make 90 events, more than 84, so recording has to stop at 84.
                for (int i = 0; i < 45; i++) Press(0x41 + i % 26);
                Assert.True(Ui.Pump(() => editor.cmdList.Count == 84));
                // The extra wait checks that no more events arrive once the limit is reached.
                Ui.Pump(() => false, 300);
                Assert.Equal(84, editor.cmdList.Count);
                Assert.Equal("84/84", Ui.Get<Label>(editor, "labCount").Text);
                Ui.Click(editor, "label5_MouseUp");
                editor.Close();
            }
        }

        [Fact]
        public void MouseButtonsAndWheelAreRecordedOnlyOverTheMouseArea()
        {
            MainForm main;
            using (MacroEditor editor = Open(out main))
            using (main)
            {
                Ui.Click(editor, "btnConfig_MouseUp");
                // Only clicks over the btnMouse area are recorded.
                Control area = Ui.Get<Control>(editor, "btnMouse");
                Point center = area.PointToScreen(new Point(area.Width / 2, area.Height / 2));
                // X buttons 1 and 3 are left and right, and 4 and 5 are wheel up and down. A
                // button click is a down and an up while a wheel step is one event, which gives
                // six commands.
                Ui.Xdo("mousemove " + center.X + " " + center.Y + " sleep 0.5 click 1 sleep 0.2 click 3 sleep 0.2 click 4 sleep 0.2 click 5");
                Assert.True(Ui.Pump(() => editor.cmdList.Count == 6));
                Assert.Equal(new[] { "1 Left button", "2 Left button", "3 Right button", "4 Right button", "5 Wheel up", "6 Wheel down" },
                    Rows(editor).Items.Cast<ListBoxItem>().Select(r => r.Num + " " + r.Title));
                // Mouse commands have cmdType 1, and the wheel steps are codes 6 and 7, each with
                // event 1.
                Assert.Equal(new[] { "1 1 1", "1 1 0", "1 2 1", "1 2 0", "1 6 1", "1 7 1" },
                    editor.cmdList.Cast<CmdKeyboardEntity>().Select(c => c.cmdType + " " + c.cmdKeyCode + " " + c.cmdEvent));

                Point outside = area.PointToScreen(new Point(-200, -200));
                Ui.Xdo("mousemove " + outside.X + " " + outside.Y + " sleep 0.5 click 1");
                // The wait runs its full 1500, which leaves time for the outside click to be
                // recorded if it were going to be.
                Ui.Pump(() => false, 1500);
                Assert.Equal(6, editor.cmdList.Count);
                Ui.Click(editor, "label5_MouseUp");

                // Deleting a recorded mouse row deletes its own command.
                ClickRow(editor, 0);
                Ui.Click(editor, "label6_MouseUp");
                Assert.Equal(new[] { "1 Left button | 0 1 0", "2 Right button | 1 2 1", "3 Right button | 2 2 0", "4 Wheel up | 3 6 1", "5 Wheel down | 4 7 1" }, Pairs(editor));
                editor.Close();
            }
        }

        [Fact]
        public void InsertDeleteUpAndDownKeepRowsAndCommandsPairedAndNumbered()
        {
            MainForm main;
            using (MacroEditor editor = Open(out main))
            using (main)
            {
                Assert.Equal(new[] { "1 A | 0 4 1", "2 A | 1 4 0", "3 B | 2 5 1", "4 B | 3 5 0" }, Pairs(editor));
                // With row 1 clicked, label3_MouseUp puts what is recorded next below it: C's down
                // and up become rows 3 and 4, and the later commands shift down.
                ClickRow(editor, 1);
                Ui.Click(editor, "label3_MouseUp");
                Thread.Sleep(300);
                Press(0x43);
                // The count of 6 is the 4 loaded commands plus C's two events.
                Assert.True(Ui.Pump(() => editor.cmdList.Count == 6));
                Ui.Click(editor, "label5_MouseUp");
                Assert.Equal(new[] { "1 A | 0 4 1", "2 A | 1 4 0", "3 C | 2 6 1", "4 C | 3 6 0", "5 B | 4 5 1", "6 B | 5 5 0" }, Pairs(editor));

                ClickRow(editor, 3);
                // label6_MouseUp deletes the clicked row, here index 3, which is C's up.
                Ui.Click(editor, "label6_MouseUp");
                Assert.Equal(new[] { "1 A | 0 4 1", "2 A | 1 4 0", "3 C | 2 6 1", "4 B | 3 5 1", "5 B | 4 5 0" }, Pairs(editor));

                ClickRow(editor, 2);
                // btnUp_MouseDown swaps the selected row at index 2 with the row above it, and the
                // selection moves with it to index 1.
                Ui.Click(editor, "btnUp_MouseDown");
                Assert.Equal(new[] { "1 A | 0 4 1", "2 C | 1 6 1", "3 A | 2 4 0", "4 B | 3 5 1", "5 B | 4 5 0" }, Pairs(editor));
                Assert.Equal(1, Rows(editor).SelectedIndex);

                ClickRow(editor, 0);
                // btnDown_MouseUp swaps index 0 with index 1 and the selection follows to index 1,
                // so the delete after it removes A's down and not C.
                Ui.Click(editor, "btnDown_MouseUp");
                Assert.Equal(new[] { "1 C | 0 6 1", "2 A | 1 4 1", "3 A | 2 4 0", "4 B | 3 5 1", "5 B | 4 5 0" }, Pairs(editor));
                Ui.Click(editor, "label6_MouseUp");
                Assert.Equal(new[] { "1 C | 0 6 1", "2 A | 1 4 0", "3 B | 2 5 1", "4 B | 3 5 0" }, Pairs(editor));

                // A new macro starts counting again, and an insert without a click on a row goes
                // into it.
                Ui.Click(editor, "imageButton1_MouseUp");
                Ui.Click(editor, "label3_MouseUp");
                Thread.Sleep(300);
                Press(0x44);
                Assert.True(Ui.Pump(() => editor.cmdList.Count == 2));
                Ui.Click(editor, "label5_MouseUp");
                Assert.Equal(new[] { "1 D | 0 7 1", "2 D | 1 7 0" }, Pairs(editor));
                Assert.Equal("2/84", Ui.Get<Label>(editor, "labCount").Text);

                // After a recording longer than the macro loaded next, an insert without a click
                // on a row goes below the selected first row.
                Ui.Click(editor, "btnConfig_MouseUp");
                Thread.Sleep(300);
                Press(0x41, 0x42, 0x43);
                Assert.True(Ui.Pump(() => editor.cmdList.Count == 6));
                Ui.Click(editor, "label5_MouseUp");
                Select(editor, "Fire");
                Ui.Click(editor, "label3_MouseUp");
                Thread.Sleep(300);
                Press(0x45);
                // Fire's 4 commands plus E's two events give the 6 waited for.
                Assert.True(Ui.Pump(() => editor.cmdList.Count == 6));
                Ui.Click(editor, "label5_MouseUp");
                Assert.Equal(new[] { "1 A | 0 4 1", "2 E | 1 8 1", "3 E | 2 8 0", "4 A | 3 4 0", "5 B | 4 5 1", "6 B | 5 5 0" }, Pairs(editor));
                editor.Close();
            }
        }

        [Fact]
        public void SaveShiftsTheDelaysWritesAndSaysSo()
        {
            MainForm main;
            using (MacroEditor editor = Open(out main))
            using (main)
            {
                Ui.Click(editor, "imageButton1_MouseUp");
                // With measured delays on, the 400 waited between A's down and up is recorded on
                // the up.
                Ui.Get<QQCheckBox>(editor, "qqspeed").Checked = true;
                Ui.Click(editor, "btnConfig_MouseUp");
                Thread.Sleep(300);
                FileIO.keybd_event(0x41, 0, 0, 0);
                Ui.Pump(() => false, 400);
                FileIO.keybd_event(0x41, 0, FileIO.KEYEVENTF_KEYUP, 0);
                Assert.True(Ui.Pump(() => editor.cmdList.Count == 2));
                Ui.Click(editor, "label5_MouseUp");
                // held is the delay recorded on A's up, and the range allows for timing slack.
                int held = ((CmdKeyboardEntity)editor.cmdList[1]).cmdSleep;
                Assert.InRange(held, 300, 5000);
                string said = null;
                Ui.Answer<Title>(d => { said = Ui.Get<Label>(d, "msgtxt").Text; Ui.Click(d, "btnOK_Click"); });
                // Saving shows a Title dialog, which is answered with OK after its text is kept
                // for the check.
                Ui.Click(editor, "btnSaveMacro_MouseUp");
                Assert.Equal("The macro was saved.", said);
                // The key-down keeps the wait that followed it; the last event gets the list's delay.
                Assert.Equal(new[] { held, 10 }, MyXML.FindHook(MainForm.m_sCurConfigFile, "Macro_0").hookWho.Select(c => c.cmdSleep));
                Assert.Single(MyXML.FindHook(MainForm.m_sCurConfigFile, "Macro_0").hookWho.Where(c => c.cmdEvent == 1));

                // Saved again, or loaded and saved, the delays stay as they are.
                Ui.Answer<Title>(d => Ui.Click(d, "btnOK_Click"));
                Ui.Click(editor, "btnSaveMacro_MouseUp");
                Select(editor, "Macro_0");
                Ui.Answer<Title>(d => Ui.Click(d, "btnOK_Click"));
                Ui.Click(editor, "btnSaveMacro_MouseUp");
                // After both saves the delays are still held and 10, so a list that was already
                // saved is not shifted again.
                Assert.Equal(new[] { held, 10 }, MyXML.FindHook(MainForm.m_sCurConfigFile, "Macro_0").hookWho.Select(c => c.cmdSleep));
                editor.Close();
            }
        }

        /// <summary>
        /// Clicks into the file name box of the file dialog that opens, types the path and
        /// presses Enter, as a user does.
        /// </summary>
        private static void AnswerFileDialog(string path)
        {
            // The filter skips the main window and the editor, so only the file dialog's form is
            // answered.
            Ui.Answer<Form>(d =>
            {
                // The file name box is taken as the first ComboBox in the dialog's tree with
                // DropDown style, the editable kind.
                ComboBox name = Controls(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                Point at = name.PointToScreen(new Point(20, name.Height / 2));
                Ui.Xdo("mousemove " + at.X + " " + at.Y + " click 1 sleep 0.3 type --delay 20 \"" + path + "\"");
                // Enter is sent two seconds later so that the typed path has arrived first.
                Ui.Xdo("sleep 2 key Return");
            }, f => !(f is MainForm) && !(f is MacroEditor));
        }

        private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            // Walks the tree depth first, each control before its children, so every descendant is
            // visited and not only the direct children.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Controls(child)) yield return grandchild;
            }
        }

        [Fact]
        public void ExportAndImportAMacroRefusingAUsedNameAndAWholeConfig()
        {
            MainForm main;
            using (MacroEditor editor = Open(out main))
            using (main)
            {
                // A new directory under the temp path, named by a GUID, keeps the exported files
                // apart from other runs.
                string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string exported = Path.Combine(dir, "Burst.xml");
                // The answer is set before the export click whose file dialog it fills, and the
                // macro exported is the loaded Fire.
                AnswerFileDialog(exported);
                Ui.Click(editor, "btnOut_MouseUp");
                Assert.Equal(new[] { 4, 4, 5, 5 }, MyXML.InMacro(exported).hookWho.Select(c => c.cmdKeyCode));

                AnswerFileDialog(exported);
                // Import names the macro after the file, Burst, and loads its commands as the
                // rows.
                Ui.Click(editor, "imageButton4_MouseUp");
                Assert.Equal(new[] { "Fire", "Burst" }, Titles(editor));
                Assert.Equal(new[] { 4, 4, 5, 5 }, MyXML.FindHook(MainForm.m_sCurConfigFile, "Burst").hookWho.Select(c => c.cmdKeyCode));
                Assert.Equal(new[] { "1 A | 0 4 1", "2 A | 1 4 0", "3 B | 2 5 1", "4 B | 3 5 0" }, Pairs(editor));

                string said = null;
                AnswerFileDialog(exported);
                Ui.Answer<Title>(d => { said = Ui.Get<Label>(d, "msgtxt").Text; Ui.Click(d, "btnOK_Click"); });
                // A second import of the same file meets the name Burst, which is now taken.
                Ui.Click(editor, "imageButton4_MouseUp");
                Assert.Equal("A macro of that name exists already.", said);

                string config = Path.Combine(dir, "Other.xml");
                // A copy of the whole config is not a macro file, so it is refused and the list
                // stays unchanged.
                File.Copy(MainForm.m_sCurConfigFile, config);
                said = null;
                AnswerFileDialog(config);
                Ui.Answer<Title>(d => { said = Ui.Get<Label>(d, "msgtxt").Text; Ui.Click(d, "btnOK_Click"); });
                Ui.Click(editor, "imageButton4_MouseUp");
                Assert.Equal("This file is not a macro.", said);
                Assert.Equal(new[] { "Fire", "Burst" }, Titles(editor));
                editor.Close();
            }
        }
    }
}
