/*
 * Checks the MyHID connection held in DeviceInfo._HID against the stub mouse that Ui controls. The
 * tests cover finding the mouse, storing its status reports, writing reports, reacting to unplug
 * and plug, and the keyboard hook of FindHIDBLL. Ui.MG400Stub_Plug sets what is plugged in (0
 * nothing, 1 the mouse, 2 only the bootloader, as the tests show), and Ui.MG400Stub_Send feeds a
 * report to the program.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Common;
using MG400BLL;
using Xunit;

namespace MG400.Tests
{
    public class HidTests
    {
        [Fact]
        public void MouseIsFoundAndItsStatusReportsAreStored()
        {
            using (MainForm main = Ui.Start())
            {
                MyHID hid = DeviceInfo._HID;
                Assert.True(hid.myDeviceDetected);
                // Both lists are filled from reports read after start-up, so the test waits for
                // five and three entries.
                Assert.True(Ui.Pump(() => hid.arr.Count == 5 && hid.myLight.Count == 3));
                Assert.Equal(new object[] { (byte)4, (byte)8, (byte)16, (byte)64, (byte)32 }, hid.arr.ToArray());
                Assert.Equal(2, hid.CurDPILevel);
                Assert.Equal(1, hid.CurRPRate);
                Label dpi = Ui.Get<Label>(main, "labDpi");
                Assert.True(Ui.Pump(() => dpi.Text == "DPI level 2"));

                // A 0x09 report with a wrong checksum is dropped, and the reports after it are read.
                Ui.MG400Stub_Send(new byte[] { 4, 0x01, 0, 0x09, 0, 0, 0, 0 });
                Ui.MG400Stub_Send(new byte[] { 4, 3, 4, 5, 8, 16, 32, 64 });
                // Only the second report can move the label to level 3, so reaching that level
                // shows that reading went on after the dropped report.
                Assert.True(Ui.Pump(() => dpi.Text == "DPI level 3"));
            }
        }

        [Fact]
        public void SetDataOutWritesReportIdFourToTheMouse()
        {
            using (Ui.Start())
            {
                byte[] report = { 9, 1, 2, 3, 4, 5, 6, 7 };
                // The caller's array is changed in place: its first byte, 9 here, becomes report
                // id 4 before the write that the log line shows.
                Assert.True(DeviceInfo._HID.SetDataOut(report));
                Assert.Equal(4, report[0]);
                Assert.Contains("write mouse 04 01 02 03 04 05 06 07 ", Ui.LogLines());
            }
        }

        [Fact]
        public void NoMouseIsFoundWhenNoneOrOnlyTheBootloaderIsPlugged()
        {
            Ui.MG400Stub_Plug(0);
            // This MyHID is made directly rather than through Ui.Start, so only the plugged state
            // set just before counts.
            MyHID hid = new MyHID();
            Assert.False(hid.ExitfindMyDevice());
            Assert.False(hid.isMouseUpdate);
            Assert.False(hid.SetDataOut(new byte[8]));

            // With only the bootloader plugged in the mouse is still not found, but isMouseUpdate
            // turns true.
            Ui.MG400Stub_Plug(2);
            Assert.False(hid.ExitfindMyDevice());
            Assert.True(hid.isMouseUpdate);
            // The stub is set back to one mouse so that the tests that follow can find it.
            Ui.MG400Stub_Plug(1);
        }

        [Fact]
        public void RemovalPostedToTheWindowResetsTheConnectionAndArrivalFindsTheMouseAgain()
        {
            using (MainForm main = Ui.Start())
            {
                Label state = Ui.Get<Label>(main, "labState");
                Assert.Equal("Mouse connected", state.Text);
                Ui.MG400Stub_Plug(0);
                Assert.True(Ui.Pump(() => !DeviceInfo._HID.myDeviceDetected));
                Assert.True(DeviceInfo._HID.endthread);
                Assert.True(Ui.Pump(() => state.Text == "No mouse is connected!"));

                Ui.MG400Stub_Plug(1);
                // Finding the mouse again is given up to 8000.
                Assert.True(Ui.Pump(() => state.Text == "Mouse connected", 8000));
                Assert.True(DeviceInfo._HID.myDeviceDetected);
            }
        }

        [Fact]
        public void KeyboardHookHandsKeysToItsProcedureUntilUnhooked()
        {
            List<string> seen = new List<string>();
            FindHIDBLL bll = new FindHIDBLL();
            // The procedure records each event as message:key in hex, where 100 and 101 are
            // WM_KEYDOWN and WM_KEYUP and 41 is the virtual-key code of A.
            CommonClass.HookProc proc = (code, wParam, lParam) =>
            {
                CommonClass.KeyMSG key = (CommonClass.KeyMSG)Marshal.PtrToStructure(lParam, typeof(CommonClass.KeyMSG));
                // seen is locked here and wherever the test reads it, since the procedure and the
                // test can touch it at the same time.
                lock (seen) seen.Add(wParam.ToString("X") + ":" + key.vkCode.ToString("X"));
                return 0;
            };
            bll.InHook(proc);
            try
            {
                // Half a second passes before the key events so that the hook is in place.
                Thread.Sleep(500);
                FileIO.keybd_event(0x41, 0, 0, 0);
                FileIO.keybd_event(0x41, 0, FileIO.KEYEVENTF_KEYUP, 0);
                Assert.True(Ui.Pump(() => { lock (seen) return seen.Count >= 2; }));
                Assert.Equal(new[] { "100:41", "101:41" }, seen.Take(2));
            }
            finally
            {
                // A hook left installed would keep the run from ending.
                bll.UnHook();
            }

            // After UnHook, a key press must add nothing: the count is taken first and compared
            // after half a second.
            bll.UnHook();
            int count = seen.Count;
            FileIO.keybd_event(0x42, 0, 0, 0);
            FileIO.keybd_event(0x42, 0, FileIO.KEYEVENTF_KEYUP, 0);
            Thread.Sleep(500);
            Assert.Equal(count, seen.Count);
        }
    }
}
