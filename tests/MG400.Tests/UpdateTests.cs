/*
 * Tests the firmware update end to end: each test writes an Intel HEX file to the temp folder,
 * drives the UpdateFW dialog or the bootloader class against the device that the Ui helpers plug
 * in, and checks the lines that device writes to the shared log. Record builds one line of the
 * file, and Firmware builds the whole file, optionally with one record broken. The tests share the
 * static DeviceInfo._HID state and one log file, so they run one at a time. Tests that change the
 * device plug the mouse back in at the end, and some count the log lines first so they check only
 * lines written after that point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using MG400.小界面;
using Xunit;

namespace MG400.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// An Intel HEX record with its checksum.
        /// </summary>
        private static string Record(int address, int type, byte[] data)
        {
            // Fields are in Intel HEX order: data length, the address's high byte then low byte
            // (only the low 16 bits fit), then the record type.
            List<byte> bytes = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type };
            bytes.AddRange(data);
            // Minus binds tighter than &, so this is (0x100 - sum) & 0xFF, the two's complement of
            // the byte sum; the end record (length 0, address 0, type 1) sums to 1 and gets FF,
            // giving :00000001FF.
            bytes.Add((byte)(0x100 - bytes.Sum(b => b) & 0xFF));
            return ":" + string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        private static string Firmware(byte[] image, bool spoil = false)
        {
            // A type 4 record sets the upper address to 0x0001, so data at offset 0x10 lands at
            // 0x00010010, as the first test expects.
            StringBuilder text = new StringBuilder(Record(0, 4, new byte[] { 0x00, 0x01 }) + "\r\n");
            // Sixteen bytes per record, so 40 bytes give records of 16, 16 and 8 bytes at offsets
            // 0, 0x10 and 0x20.
            for (int offset = 0; offset < image.Length; offset += 16)
                text.Append(Record(offset, 0, image.Skip(offset).Take(16).ToArray()) + "\r\n");
            text.Append(Record(0, 1, new byte[0]) + "\r\n");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dld");
            string content = text.ToString();
            // The record at offset 16 is cut to its first 40 of 43 characters and ended with 00,
            // which drops its last data digit and its real checksum, so the file fails its check.
            if (spoil) content = content.Replace(Record(16, 0, image.Skip(16).Take(16).ToArray()), Record(16, 0, image.Skip(16).Take(16).ToArray()).Substring(0, 40) + "00");
            File.WriteAllText(file, content);
            return file;
        }

        [Fact]
        public void UpdateFromUpdateFWProgramsEveryByteAndTheMainWindowFindsTheMouseAgain()
        {
            // The values i*7 wrap past 255, so the image is not a plain count and a byte in the
            // wrong place would show.
            byte[] image = Enumerable.Range(0, 40).Select(i => (byte)(i * 7)).ToArray();
            string file = Firmware(image);
            using (MainForm main = Ui.Start())
            {
                UpdateFW update = new UpdateFW();
                ProgressBarNew bar = Ui.Get<ProgressBarNew>(update, "HexPro");
                // The progress is shown from the form's own thread.
                List<int> threads = new List<int>();
                bar.VisibleChanged += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                update.AutoUpdate(file);
                // First wait for the bootloader to finish, then for the main window to find the
                // mouse again once the device has switched back.
                Assert.True(Ui.Pump(() => Ui.LogLines().Any(l => l.StartsWith("bootloader exit")), 60000));
                Assert.True(Ui.Pump(() => DeviceInfo._HID.myDeviceDetected && Ui.Get<System.Windows.Forms.Label>(main, "labState").Text == "Mouse connected", 10000));

                string[] log = Ui.LogLines();
                Assert.Contains("write mouse 04 cc cc 00 00 00 00 00 ", log);
                Assert.Contains("device mouse -> bootloader", log);
                string[] programmed = log.Where(l => l.StartsWith("bootloader program ")).ToArray();
                // Each program line is split on spaces: field 2 is the address and field 3 the
                // data in lowercase hex.
                Assert.Equal(new[] { "00010000", "00010010", "00010020" }, programmed.Select(l => l.Split(' ')[2]));
                Assert.Equal(string.Concat(image.Select(b => b.ToString("x2"))), string.Concat(programmed.Select(l => l.Split(' ')[3])));
                Assert.Contains("bootloader exit 40 bytes", log);
                Assert.Contains("device bootloader -> mouse", log);
                // Maximum and Value count bytes, so all 40 bytes were programmed.
                Assert.Equal(40, bar.Maximum);
                Assert.Equal(40, bar.Value);
                Assert.False(DeviceInfo._HID.openfw);
                // Every visibility change of the bar came on this thread, the one pumping the
                // form's messages.
                Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads.Distinct());
                update.Close();
            }
        }

        [Fact]
        public void AFailedUpdateIsShownAndTheMainWindowIsNotToldItIsDone()
        {
            string file = Firmware(Enumerable.Range(0, 40).Select(i => (byte)i).ToArray(), spoil: true);
            using (MainForm main = Ui.Start())
            {
                UpdateFW update = new UpdateFW();
                update.AutoUpdate(file);
                Label status = Ui.Get<Label>(update, "labMouseUpdaeStrut");
                Assert.True(Ui.Pump(() => status.Text == "The firmware update failed. Press Update to try again.", 60000));
                Assert.True(Ui.Get<ImageButton>(update, "btnUp").Enabled);
                Assert.False(Ui.Get<PictureBox>(update, "picDonw").Visible);
                Ui.Pump(() => false, 500);
                // After the extra wait, openfw is still set, so the main window was not told the
                // update finished.
                Assert.True(DeviceInfo._HID.openfw);
                update.Close();
                // Plugs the mouse back in after the dialog is closed.
                Ui.MG400Stub_Plug(1);
            }
        }

        [Fact]
        public void ClosingTheDialogWhileItWaitsForTheBootloaderEndsTheSearch()
        {
            string file = Firmware(Enumerable.Range(0, 40).Select(i => (byte)i).ToArray());
            using (MainForm main = Ui.Start())
            {
                // Counts the lines so far, so only this test's lines are checked.
                int before = Ui.LogLines().Length;
                UpdateFW update = new UpdateFW();
                update.AutoUpdate(file);
                Assert.True(Ui.Pump(() => Ui.LogLines().Skip(before).Contains("device mouse -> bootloader")));
                update.Close();
                // Gives any search still running 25 seconds to log a bootloader enter line.
                Ui.Pump(() => false, 25000);
                Assert.DoesNotContain(Ui.LogLines().Skip(before), l => l.StartsWith("bootloader enter"));
                Ui.MG400Stub_Plug(1);
            }
        }

        [Fact]
        public void FirmwareWithAWrongChecksumIsRefusedBeforeAnythingIsSent()
        {
            string file = Firmware(Enumerable.Range(0, 40).Select(i => (byte)i).ToArray(), spoil: true);
            Ui.MG400Stub_Plug(2);
            int before = Ui.LogLines().Length;
            CUSBBootloader loader = new CUSB_HID_Bootloader();
            bool counted = false;
            loader.HexDataCheckSum += n => counted = true;
            // Finds the bootloader plugged in above by vendor ID 0x04b4 and product ID 0xe006.
            string path = new CyUSB.USBDeviceList(CyUSB.CyConst.DEVICES_HID, null)[0x04b4, 0xe006].Path;
            // Returns 1 for the broken file; no checksum count is raised and nothing is written to
            // the bootloader.
            Assert.Equal(1, loader.UpdateFirmware(file, path));
            Assert.False(counted);
            Assert.DoesNotContain(Ui.LogLines().Skip(before), l => l.StartsWith("write bootloader"));

            // A packet the bootloader refuses stops the update at that step.
            Assert.Equal((int)Steps.CONNECTTOUSB + 1, loader.UpdateFirmware(Firmware(new byte[] { 1, 2, 3 }), "\\\\?\\hid#none"));
            // Plugs the mouse back in.
            Ui.MG400Stub_Plug(1);
        }
    }
}
