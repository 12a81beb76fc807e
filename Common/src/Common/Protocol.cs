/*
 * Builds fixed-layout command reports for a device and holds per-key macro data. GetProtocol
 * chooses a layout by tag string. It then writes header bytes, a command code taken from the
 * private constants or a literal, and values read from the instance's public fields. Callers
 * therefore set G_Number, Mode, CommonSum, SetType, R_Select or the mouse bytes before calling.
 * The caller supplies and owns the buffer; GetProtocol only fills indices in it. MacroList is a
 * separate record that pairs a list of entries with key and mode data.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class protocol
    {
        private const int Port_SET = 6;
        private const int Port_Rec = 2;
        private const int Device = 14;
        private const int ClearAll = 10;

        private const int ClearG = 7;

        private const int hook_Reply = 18;

        private const int KeyBoardMode = 19;

        private const int AutoCheck = 15;

        //校验的类型
        private const int AutoCheckType = 2,FLASH = 17;

        public int CommonType;
        public int G_Number;
        public int Mode;
        /// <summary>
        /// Writes into the buffer in place. An unknown tag writes nothing, and any index a case
        /// skips keeps its old contents. A buffer shorter than the case's highest index throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void GetProtocol(String tag, byte[] byteOut)
        {
            switch (tag)
            {
                case "TotalDowm":
                    byteOut[0] = 0;
                    byteOut[1] = 6;
                    byteOut[2] = hook_Reply;
                    // The byte cast keeps only the low 8 bits, so G_Number 300 is sent as 44.
                    byteOut[3] =(byte)G_Number;
                    byteOut[4] =(byte)Mode;
                    // CommonSum goes out high byte first: 0x1234 gives 0x12 then 0x34, and bits
                    // above 16 are lost.
                    byteOut[5] = (byte)(CommonSum >> 8);
                    byteOut[6] = (byte)CommonSum;
                    break;
                case "DowmCmd":
                    byteOut[0] = 0;
                    byteOut[1] = 6;
                    byteOut[2] = 1;
                    byteOut[3] =(byte)G_Number;
                    byteOut[4] = (byte)Mode;
                    break;
                case "EndCmd":
                    byteOut[0] = 0;
                    byteOut[1] = 6;
                    byteOut[2] = 1;
                    // Uses the same command code as DowmCmd, with 255 in the G_Number slot.
                    byteOut[3] = 255;
                    byteOut[4] = (byte)Mode;
                    byteOut[5] = 0;
                    break;
                case "ClearAll":
                    byteOut[0] = 0;
                    byteOut[1] = 6;
                    byteOut[2] = ClearAll;
                    byteOut[3] = 0;
                    byteOut[4] = 0;
                    byteOut[5] = 0;
                    break;
                case "ClearGKey":
                    byteOut[0] = 0;
                    byteOut[1] = 6;
                    byteOut[2] = ClearG;
                    byteOut[3] = (byte)G_Number;
                    byteOut[4] =(byte)Mode;
                    byteOut[5] = 0;
                    break;
                case "SetMode":
                    byteOut[0] = 0;
                    byteOut[1] = 6;
                    byteOut[2] = KeyBoardMode;
                    byteOut[3] = (byte)SetType;
                    byteOut[4] = (byte)Mode;
                    byteOut[5] = 0;
                    break;
                case "AutoCheck":
                     byteOut[0] = 0;
                    byteOut[1] = 6;
                    byteOut[2] = AutoCheck;
                    // Only four bytes are written for this layout.
                    byteOut[3] = AutoCheckType;
                   
                    break;
                case "FLASHSelect":
                    byteOut[0] = 0;
                    byteOut[1] = 6;
                    byteOut[2] = FLASH;
                    // The R_* fields below are distinct single bits, so any OR of them fits in
                    // this byte.
                    byteOut[3] = R_Select;
                    byteOut[4] = (byte)G_Number;
                    byteOut[5] = (byte)Mode;
                    break;
                case "MouseToHook":
                    // This layout has no leading 0 byte and zero-fills up to index 7, so it needs
                    // an eight-byte buffer.
                    byteOut[0] = 6;
                    byteOut[1] = MouseDevice;
                    byteOut[2] = (byte)Mode;
                    byteOut[3] = DeviceType;
                    byteOut[4] = MouseIndex;
                    byteOut[5] = 0;
                    byteOut[6] = 0;
        byteOut[7] = 0;
                    break;
                case "ChfaCmd":
                    byteOut[0] = 0;
                    byteOut[1] = 6;
                    byteOut[2] = 20;
                    byteOut[3] = 1;
                    byteOut[4] = (byte)G_Number;
                    byteOut[5] = (byte)Mode;
                    break;

            }
        }

        /// <summary>
        /// With zero defaults, TotalDowm and SetMode send 0 in these slots until the fields are
        /// set.
        /// </summary>
        public int CommonSum=0;
        public  int SetType=0;
        public byte R_Select=0;
        public byte R_USED = 0x01;
        public byte R_UNUSED = 0x02;
        public byte R_GKEY_VALID = 0x04;
        public byte R_GKEY_MODE_VALID = 0x08;
        public byte R_MODE_VALID = 0x10;
        public byte R_IN_EDIT = 0x20;
        public byte MouseDevice = 0xCC, DeviceType = 0x00, MouseIndex = 0x00;
    }

    public class MacroList
    {
        /// <summary>
        /// CmdList starts empty rather than null.
        /// </summary>
        public List<CommonListEntity> CmdList = new List<CommonListEntity>();
        public int KeyIndex;
        public byte  SpecialKey;
        public byte NormalKey;
        public String KeyName;
        public int AccessLen=0;
        public int Mode;
        public int Type;
        public int ID;
        public int MacroID;

    }
}
