using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using Common;
using Common.Entity;
using ElreNor;
using MG400BLL;
using Xunit;

namespace MG400.Tests
{
    public class CommonTests
    {
        private static CmdKeyboardEntity Cmd(int index, int code, int down, int sleep)
        {
            return new CmdKeyboardEntity { cmdIndex = index, cmdKeyCode = code, cmdEvent = down, cmdSleep = sleep, cmdType = 2, cmdName = "k" + index };
        }

        [Fact]
        public void MacroIsWrittenFoundRenamedAndDeletedFromConfigAndKeyList()
        {
            string config = Ui.NewConfig();
            MyXML.WriteHook(config, "Macro_0", new ArrayList { Cmd(0, 4, 1, 30), Cmd(1, 4, 0, 12) });
            CmdHookWholeEntity found = MyXML.FindHook(config, "Macro_0");
            Assert.Equal(new[] { 4, 4 }, found.hookWho.Select(c => c.cmdKeyCode));
            Assert.Equal(new[] { 30, 12 }, found.hookWho.Select(c => c.cmdSleep));
            Assert.Equal("k1", found.hookWho[1].cmdName);

            // A rename is a delete and a write under the new name.
            MyXML.DeleteHook(config, "Macro_0");
            MyXML.WriteHook(config, "Fire", new ArrayList(found.hookWho));
            Assert.Empty(MyXML.FindHook(config, "Macro_0").hookWho);
            Assert.Equal(2, MyXML.FindHook(config, "Fire").hookWho.Count);

            File.WriteAllText(config, File.ReadAllText(config).Replace("<Key Index=\"2\" Macro=\"\" />", "<Key Index=\"2\" Macro=\"Fire\" />"));
            MyXML.DeleteHook(config, "Fire");
            MyXML.DeleteMacroList(config, "Fire");
            Assert.Empty(MyXML.FindHook(config, "Fire").hookWho);
            Assert.DoesNotContain("Macro=\"Fire\"", File.ReadAllText(config));
        }

        [Fact]
        public void ExportedMacroImportsEqualAndAWholeConfigIsNoMacroFile()
        {
            string config = Ui.NewConfig();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            MyXML.OutMacro(file, "Run", new ArrayList { Cmd(0, 7, 1, 40), Cmd(1, 7, 0, 15) });
            CmdHookWholeEntity back = MyXML.InMacro(file);
            Assert.Equal(new[] { "0 7 1 40", "1 7 0 15" }, back.hookWho.Select(c => c.cmdIndex + " " + c.cmdKeyCode + " " + c.cmdEvent + " " + c.cmdSleep));
            Assert.False(MyXML.IsXml(file, "//MyHooks"));
            Assert.True(MyXML.IsXml(config, "//MyHooks"));
            File.WriteAllText(file, "not xml");
            Assert.False(MyXML.IsXml(file, "//MyHooks"));
        }

        [Fact]
        public void UpdateReminderFlagIsStoredAndReadBack()
        {
            string config = Ui.NewConfig();
            Assert.False(MyXML.IsUpdateTip(config));
            MyXML.CheckUpdateTip(config, 1);
            Assert.True(MyXML.IsUpdateTip(config));
            MyXML.CheckUpdateTip(config, 0);
            Assert.False(MyXML.IsUpdateTip(config));
        }

        [Fact]
        public void LanguageListIsReadInOrderAndCopiedOnceIntoTheUserFolder()
        {
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                MyXML xml = new MyXML();
                DeviceInfo.InitFile();
                Assert.StartsWith(home, DeviceInfo.m_sLanFolderDir);
                Assert.True(DeviceInfo.liCurrentLan.Count >= 170);
                Assert.Equal(new[] { "OK", "Cancel" }, new[] { DeviceInfo.liCurrentLan[76], DeviceInfo.liCurrentLan[77] });

                // Once the user's copy exists it is what is read, and it is not copied again.
                string copy = Directory.GetFiles(DeviceInfo.m_sLanFolderDir, "*.xml")[0];
                File.WriteAllText(copy, File.ReadAllText(copy).Replace(">OK<", ">Fine<"));
                DeviceInfo.InitFile();
                Assert.Equal("Fine", DeviceInfo.liCurrentLan[76]);
                Assert.Equal("OK", xml.GetLanguageList(xml.LanFolderDir)[76]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
                DeviceInfo.InitFile();
            }
        }

        [Fact]
        public void ProtocolFillsOnlyTheBytesOfEachCommand()
        {
            protocol p = new protocol { G_Number = 3, Mode = 1, CommonSum = 300 };
            byte[] total = Enumerable.Repeat((byte)0xEE, 8).ToArray();
            p.GetProtocol("TotalDowm", total);
            Assert.Equal(new byte[] { 0, 6, 18, 3, 1, 0x01, 0x2C, 0xEE }, total);

            byte[] check = Enumerable.Repeat((byte)0xEE, 8).ToArray();
            p.GetProtocol("AutoCheck", check);
            Assert.Equal(new byte[] { 0, 6, 15, 2, 0xEE, 0xEE, 0xEE, 0xEE }, check);

            byte[] mouse = new byte[8];
            p.MouseIndex = 5;
            p.GetProtocol("MouseToHook", mouse);
            Assert.Equal(new byte[] { 6, 0xCC, 1, 0, 5, 0, 0, 0 }, mouse);

            p.G_Number = 256;
            byte[] end = new byte[8];
            p.GetProtocol("EndCmd", end);
            Assert.Equal(255, end[3]);
            p.GetProtocol("DowmCmd", end);
            Assert.Equal(0, end[3]);

            byte[] unknown = Enumerable.Repeat((byte)0xEE, 8).ToArray();
            p.GetProtocol("totaldowm", unknown);
            Assert.All(unknown, b => Assert.Equal(0xEE, b));
        }

        [Fact]
        public void KeyCodeTablesOfBothLayouts()
        {
            KeyCodeIndex.InitCode(ref KeyCodeIndex.keycode_table, 0);
            Assert.Equal(128, KeyCodeIndex.keycode_table.Length);
            Assert.Equal(0, KeyCodeIndex.keycode_table[8]);
            Assert.Equal(17, KeyCodeIndex.CodeToIndex(11));
            KeyCodeIndex.InitCode(ref KeyCodeIndex.keycode_table, 1);
            Assert.Equal(0, KeyCodeIndex.keycode_table[0]);
            Assert.Equal(1, KeyCodeIndex.CodeToIndex(83));

            KeyCodeIndex.myDictionary.Clear();
            KeyCodeIndex.FindCode(0);
            Assert.Equal("F2", KeyCodeIndex.myDictionary[0x3b]);
            Assert.Equal("G1", KeyCodeIndex.myDictionary[0xf0]);
            Assert.Throws<ArgumentException>(() => KeyCodeIndex.FindCode(0));
            KeyCodeIndex.myDictionary.Clear();
            KeyCodeIndex.FindCode(1);
            Assert.Equal("K56", KeyCodeIndex.myDictionary[0x87]);
            Assert.False(KeyCodeIndex.myDictionary.ContainsKey(0xf0));

            // Every key of a layout's table has its label in that layout.
            foreach (int layout in new[] { 0, 1 })
            {
                KeyCodeIndex.InitCode(ref KeyCodeIndex.keycode_table, layout);
                KeyCodeIndex.myDictionary.Clear();
                KeyCodeIndex.FindCode(layout);
                Assert.DoesNotContain(KeyCodeIndex.keycode_table, code => code != 0 && !KeyCodeIndex.myDictionary.ContainsKey(code));
            }
            KeyCodeIndex.myDictionary.Clear();
        }

        [Fact]
        public void VectorsAddSubtractScaleAndNormalize()
        {
            PointF v = new PointF(3, 4);
            Assert.Equal(5f, VectorMatch.ccpLength(v));
            Assert.Equal(new PointF(4, 6), VectorMatch.ccpAdd(v, new PointF(1, 2)));
            Assert.Equal(new PointF(2, 2), VectorMatch.ccpSub(v, new PointF(1, 2)));
            Assert.Equal(new PointF(6, 8), VectorMatch.ccpMult(v, 2));
            PointF n = VectorMatch.ccpNormalize(v);
            Assert.Equal(0.6f, n.X, 5);
            Assert.Equal(0.8f, n.Y, 5);
            Assert.True(float.IsNaN(VectorMatch.ccpNormalize(PointF.Empty).X));
        }
    }
}
