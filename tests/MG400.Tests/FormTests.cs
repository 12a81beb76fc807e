/*
 * Exercises the program's small dialogs inside the test process and, in one case, the whole
 * program in a process of its own. Most tests start the main window with Ui.Start, or with
 * Ui.Start(0) for no mouse. A test then opens a dialog, sets its controls by name through Ui.Get,
 * and runs its private handlers by name with Ui.Click or Ui.Call. A dialog that such a handler
 * opens is answered by a callback given to Ui.Answer before the call that opens it. Results are
 * checked in the controls, in the shared DeviceInfo._HID state, in the config file and in the
 * lines of Ui.LogLines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Common;
using ElreNor;
using MG400.小界面;
using Xunit;

namespace MG400.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Returns the text of the label named msgtxt, the message line that the tests compare.
        /// </summary>
        private static string Message(Msgtitle dialog)
        {
            return Ui.Get<Label>(dialog, "msgtxt").Text;
        }

        /// <summary>
        /// Runs xdotool to its end and returns the lines it printed.
        /// </summary>
        private static string[] Xdotool(string args)
        {
            // Output can only be redirected with UseShellExecute false, so both are set together.
            using (Process xdo = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // The whole output is read before WaitForExit, because waiting first could block
                // for good if xdotool filled the pipe and then waited for it to be read.
                string output = xdo.StandardOutput.ReadToEnd();
                xdo.WaitForExit();
                // Splitting on newlines with empty entries removed drops the trailing newline, so
                // no output gives an empty array and each element is one line, such as one window
                // id from a search.
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void LightColorShowsTheMouseStateAndApplySendsTheCommand()
        {
            // Ui.Start with no argument gives a main window that has found the stub mouse, unlike
            // Ui.Start(0) in the next test.
            using (MainForm main = Ui.Start())
            {
                // The light list is filled from the mouse's report after start-up, so the test
                // waits for its three entries before opening the dialog that reads them.
                Assert.True(Ui.Pump(() => DeviceInfo._HID.myLight.Count == 3));
                LightColor light = new LightColor(main);
                light.Show();
                Ui.Get<MyComboBox>(light, "mycomlight").SelectedIndex = 0;
                Ui.Get<MyComboBox>(light, "mycommode").SelectedIndex = 2;
                Ui.Get<MyComboBox>(light, "mycomwheel").SelectedIndex = 1;
                Ui.Get<MyComboBox>(light, "mycomled").SelectedIndex = 3;
                string shown = null;
                // Answer is set before the click because the message box opens during that click;
                // the callback keeps the message text and presses OK.
                Ui.Answer<MessageBoxEx>(d => { shown = Message(d); Ui.Click(d, "btnOK_Click"); });
                Ui.Click(light, "btnSt_MouseUp");
                light.Close();
                Assert.Equal("The setting was sent to the mouse.", shown);
                Assert.Contains("write mouse 04 cd 08 02 00 01 01 00 ", Ui.LogLines());
                Assert.Contains("state light mode=2 off=0 wheel=1 speed=1", Ui.LogLines());
                // The mouse's 0x03 report replaces the values Apply stored.
                Assert.True(Ui.Pump(() => DeviceInfo._HID.myLight[0] is byte));
                // After the report, the list holds the bytes 2, 1, 1, which match mode=2, wheel=1
                // and speed=1 in the log line above.
                Assert.Equal(new object[] { (byte)2, (byte)1, (byte)1 }, DeviceInfo._HID.myLight.ToArray());

                // A fresh dialog takes its choices from that list, so the combos come back at the
                // indexes chosen before Apply.
                LightColor again = new LightColor(main);
                again.Show();
                Assert.Equal(2, Ui.Get<MyComboBox>(again, "mycommode").SelectedIndex);
                Assert.Equal(1, Ui.Get<MyComboBox>(again, "mycomwheel").SelectedIndex);
                Assert.Equal(3, Ui.Get<MyComboBox>(again, "mycomled").SelectedIndex);

                // From the cycle mode to a colour mode, the speed sent is the one shown.
                Ui.Get<MyComboBox>(again, "mycommode").SelectedIndex = 0;
                Ui.Get<MyComboBox>(again, "mycommode").SelectedIndex = 3;
                Ui.Answer<MessageBoxEx>(d => Ui.Click(d, "btnOK_Click"));
                Ui.Click(again, "btnSt_MouseUp");
                Assert.Contains("state light mode=3 off=0 wheel=1 speed=1", Ui.LogLines());

                // Lights off sends mode 8 with the off flag, and the dialog then shows them off.
                Ui.Get<MyComboBox>(again, "mycomlight").SelectedIndex = 1;
                Ui.Answer<MessageBoxEx>(d => Ui.Click(d, "btnOK_Click"));
                Ui.Click(again, "btnSt_MouseUp");
                again.Close();
                Assert.Contains("state light mode=8 off=1 wheel=1 speed=3", Ui.LogLines());
                // The wait checks both type and value, so the list must hold the report's byte 8
                // and not what Apply stored before the next dialog reads it.
                Assert.True(Ui.Pump(() => DeviceInfo._HID.myLight[0] is byte && (byte)DeviceInfo._HID.myLight[0] == 8));
                LightColor off = new LightColor(main);
                off.Show();
                Assert.Equal(1, Ui.Get<MyComboBox>(off, "mycomlight").SelectedIndex);
                Assert.False(Ui.Get<MyComboBox>(off, "mycommode").Enabled);
                off.Close();

                // A light list of two entries is not read: the dialog opens with nothing chosen.
                DeviceInfo._HID.myLight.RemoveAt(2);
                LightColor partial = new LightColor(main);
                partial.Show();
                Assert.Equal(-1, Ui.Get<MyComboBox>(partial, "mycomwheel").SelectedIndex);
                partial.Close();
            }
        }

        [Fact]
        public void ApplyWithoutAMouseSaysTheSettingWasNotSent()
        {
            using (MainForm main = Ui.Start(0))
            {
                LightColor light = new LightColor(main);
                light.Show();
                string shown = null;
                Ui.Answer<MessageBoxEx>(d => { shown = Message(d); Ui.Click(d, "btnOK_Click"); });
                Ui.Click(light, "btnSt_MouseUp");
                light.Close();
                // Ui.Start(0) also shows a NotFunction notice, as the test of that form checks,
                // and the last one open is closed here.
                Application.OpenForms.OfType<NotFunction>().Last().Close();
                Assert.Equal("The setting could not be sent to the mouse.", shown);
            }
        }

        [Fact]
        public void MacroTypeReturnsTheChosenModeAndCount()
        {
            // The constructor's string gives the mode and the count: 2,10 shows as qq3 checked
            // with 10 in the box. Choosing qq4 then returns Type 3, so the radio numbers run one
            // above the mode.
            using (MacroType type = new MacroType("2,10"))
            {
                type.Show();
                Assert.True(Ui.Get<QQRadioButton>(type, "qq3").Checked);
                Assert.Equal("10", Ui.Get<TextBox>(type, "textBox1").Text);
                Ui.Get<QQRadioButton>(type, "qq4").Checked = true;
                Ui.Get<TextBox>(type, "textBox1").Text = "25";
                Ui.Click(type, "btnOk_MouseUp");
                Assert.Equal(DialogResult.OK, type.DialogResult);
                Assert.Equal(3, type.Type);
                Assert.Equal(25, type.Time);
            }
            using (MacroType type = new MacroType("0,1"))
            {
                type.Show();
                // With the count box emptied, Time keeps the 1 passed in and the untouched mode
                // stays 0.
                Ui.Get<TextBox>(type, "textBox1").Text = "";
                Ui.Click(type, "btnOk_MouseUp");
                Assert.Equal(0, type.Type);
                Assert.Equal(1, type.Time);
            }
            // A typed count above 65500 becomes 65500.
            using (MacroType type = new MacroType("0,1"))
            {
                type.Show();
                // txtTime_Click is run before typing, as a click on the count would be, and
                // xdotool then types 70000 into the box as real keys.
                Ui.Call(type, "txtTime_Click", null, EventArgs.Empty);
                TextBox box = Ui.Get<TextBox>(type, "textBox1");
                box.Text = "";
                System.Drawing.Point at = box.PointToScreen(new System.Drawing.Point(box.Width / 2, box.Height / 2));
                Ui.Xdo("mousemove " + at.X + " " + at.Y + " click 1 sleep 0.3 type --delay 50 70000");
                // A condition that never holds makes Pump use its whole 2000, which leaves time
                // for the typed keys to arrive.
                Ui.Pump(() => false, 2000);
                Ui.Click(type, "btnOk_MouseUp");
                Assert.Equal(65500, type.Time);
            }
        }

        [Fact]
        public void MacroTypeArrowsKeepTheCountBetweenOneAnd65500()
        {
            using (MacroType type = new MacroType("0,1"))
            {
                type.Show();
                ImageButton up = Ui.Get<ImageButton>(type, "imageButton6");
                ImageButton down = Ui.Get<ImageButton>(type, "imageButton11");
                // Both arrows share the handler imageButton11_MouseDown, which tells them apart by
                // the sender. Down at 1 stays 1, and up from 1 gives 2.
                Ui.Call(type, "imageButton11_MouseDown", down, null);
                Assert.Equal("1", Ui.Get<Label>(type, "txtTime").Text);
                Ui.Call(type, "imageButton11_MouseDown", up, null);
                Assert.Equal("2", Ui.Get<Label>(type, "txtTime").Text);
                // Setting the text box is enough for the next arrow to start from 65500, and up
                // stays there.
                Ui.Get<TextBox>(type, "textBox1").Text = "65500";
                Ui.Call(type, "imageButton11_MouseDown", up, null);
                Assert.Equal("65500", Ui.Get<Label>(type, "txtTime").Text);
            }
        }

        [Fact]
        public void UpdateTipsKeepsDontRemindInTheConfigCancelLeavesOpenfwFalseAndOkWithoutAFileOpensTheUpdateDialog()
        {
            using (MainForm main = Ui.Start())
            {
                UpdateTipsFrom tips = new UpdateTipsFrom("update?", "Mouse update", true);
                tips.Show();
                QQCheckBox box = Ui.Get<QQCheckBox>(tips, "qqCheckBoxtips");
                Assert.False(box.Checked);
                Assert.Equal("Don't remind", box.Text);
                box.Checked = true;
                // No button has been pressed yet, so the config was written as soon as the box was
                // checked.
                Assert.True(MyXML.IsUpdateTip(MainForm.m_sCurConfigFile));
                // openfw is set true first so that Cancel's reset to false can be seen.
                DeviceInfo._HID.openfw = true;
                Ui.Click(tips, "btnCancel_MouseUp");
                Assert.False(DeviceInfo._HID.openfw);
                Assert.Equal(DialogResult.Cancel, tips.DialogResult);

                UpdateTipsFrom again = new UpdateTipsFrom("update?", "Mouse update", true);
                again.Show();
                // The new dialog reads the saved choice back from the config.
                Assert.True(Ui.Get<QQCheckBox>(again, "qqCheckBoxtips").Checked);

                // Without a firmware file, OK opens the update dialog to choose one.
                int before = Ui.LogLines().Length;
                Ui.Click(again, "btnOK_MouseUp");
                UpdateFW update = Application.OpenForms.OfType<UpdateFW>().Last();
                Assert.True(update.Visible);
                Assert.True(Ui.Get<ImageButton>(update, "btnUp").Enabled);
                Ui.Pump(() => false, 300);
                // Only log lines written after OK are searched, and over Pump's 300 no write
                // beginning 04 cc cc may appear.
                Assert.DoesNotContain(Ui.LogLines().Skip(before), l => l.Contains("04 cc cc"));
                update.Close();
            }
        }

        [Fact]
        public void MsgtitleReturnsOkOrCancel()
        {
            using (MainForm main = Ui.Start())
            {
                Ui.Answer<Msgtitle>(d => Ui.Click(d, "btnOK_Click"));
                // ShowDialog blocks until the dialog closes, so the answer has to be registered
                // first.
                Assert.Equal(DialogResult.OK, new Msgtitle("Sure?", "Notice").ShowDialog());
                Ui.Answer<Msgtitle>(d => Ui.Click(d, "btnCancel_Click"));
                Assert.Equal(DialogResult.Cancel, new Msgtitle("Sure?", "Notice").ShowDialog());
            }
        }

        [Fact]
        public void NotFunctionOpensWhenNoMouseIsPluggedInAndThePluggedMouseBringsTheMainWindowBack()
        {
            using (MainForm main = Ui.Start(0))
            {
                // LastOrDefault gives null when no notice is open, and the next assertion then
                // fails.
                NotFunction notice = Application.OpenForms.OfType<NotFunction>().LastOrDefault();
                Assert.NotNull(notice);
                Assert.True(notice.Visible);
                Assert.Equal("No mouse is connected!", Ui.Get<Label>(notice, "label1").Text);
                // OK hides the notice but does not show the main window, which stays hidden until
                // a mouse appears.
                Ui.Click(notice, "btnOk_MouseUp");
                Assert.False(notice.Visible);
                Assert.False(main.Visible);

                // Nothing registered for the mouse's notices: Windows' DBT_DEVNODES_CHANGED finds it.
                Ui.MG400Stub_Plug(1);
                Assert.True(Ui.Pump(() => main.Visible, 8000));
                Assert.Equal("Mouse connected", Ui.Get<Label>(main, "labState").Text);
                // The notice was only hidden, so it is closed here.
                notice.Close();
            }
        }

        [Fact]
        public void ProgressBarFormFillsAndClosesAtItsMaximum()
        {
            ProgreessBarFormEx form = new ProgreessBarFormEx();
            ProgressBarNew bar = Ui.Get<ProgressBarNew>(form, "progressBarEx_New1");
            form.Show();
            // StartTime(5) drives the bar to 5. The wait accepts the form either disposed or
            // hidden, and the bar reference taken before Show still gives its last value.
            form.StartTime(5);
            Assert.True(Ui.Pump(() => form.IsDisposed || !form.Visible, 3000));
            Assert.Equal(5, bar.Value);
        }

        [Fact]
        public void OkOnTheExitQuestionEndsTheProgramAndCancelKeepsItRunning()
        {
            // The program as its users start it, in a process of its own, clicked with real X
            // input. Each click is repeated until it has worked: a window just shown may miss one.
            List<string> before = Xdotool("search --onlyvisible --name \"^(BRIVERIA GT200 Gaming Mouse|OK|Cancel)$\"").ToList();
            // Window ids that were already visible before the program started are removed from
            // every search, so windows left by other runs never count.
            Func<string, string[]> shown = name => Xdotool("search --onlyvisible --name \"^" + name + "$\"").Except(before).ToArray();
            // Clicks at an offset inside a window and waits up to 5000 for done, at most five
            // times. It stops early once done holds and returns done's final value.
            Func<string, int, int, Func<bool>, bool> click = (window, x, y, done) =>
            {
                for (int i = 0; i < 5 && !done(); i++)
                {
                    Xdotool("mousemove --window " + window + " " + x + " " + y + " click 1");
                    Ui.Pump(done, 5000);
                }
                return done();
            };
            // The assembly holding MainForm is started under mono from its own path, which is
            // quoted in case it contains spaces.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(MainForm).Assembly.Location + "\"") { UseShellExecute = false };
            start.EnvironmentVariables.Remove("MG400_STUB_LOG");
            using (Process program = Process.Start(start))
            {
                try
                {
                    string main = null, cancel = null, ok = null;
                    // The main window has up to 20000 to appear, and main keeps its window id.
                    Assert.True(Ui.Pump(() => (main = shown("BRIVERIA GT200 Gaming Mouse").FirstOrDefault()) != null, 20000));
                    // Clicking the main window at this offset brings up a window named Cancel, and
                    // clicking that window must make it disappear.
                    Assert.True(click(main, 449, 19, () => (cancel = shown("Cancel").FirstOrDefault()) != null));
                    Assert.True(click(cancel, 38, 14, () => !shown("Cancel").Contains(cancel)));
                    // WaitForExit(2000) returning false shows that the program kept running after
                    // Cancel.
                    Assert.False(program.WaitForExit(2000));
                    Assert.True(click(main, 449, 19, () => (ok = shown("OK").FirstOrDefault()) != null));
                    // This time the second click must end the process, and it must end with exit
                    // code 0.
                    Assert.True(click(ok, 38, 14, () => program.HasExited));
                    Assert.Equal(0, program.ExitCode);
                }
                finally
                {
                    // If an assertion failed first, the program is still running, so it is killed
                    // and does not outlive the test.
                    if (!program.HasExited)
                        program.Kill();
                }
            }
        }
    }
}
