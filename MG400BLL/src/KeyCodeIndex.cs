/*
 * Holds two 8 x 16 code layouts and two code-to-label maps, one of each per layout, chosen by
 * isType: 0 for the first, any other value for the second. InitCode hands the caller a fresh table
 * for the chosen layout with its reserved positions forced to RES, and CodeToIndex searches the
 * static keycode_table for a code's position, so that table must be set from InitCode before any
 * lookup. FindCode fills the shared myDictionary with readable key labels. InitCode and FindCode
 * are independent calls, and nothing ties their isType values together.
 */
using System;
using System.Collections.Generic;

namespace MG400BLL
{
    /// <summary>
    /// 键值与按键对照
    /// </summary>
    public class KeyCodeIndex
    {
        /// <summary>
        /// 8 x 16 = 128 matches the length of each table literal; the tables are not sized from
        /// these values, so changing them resizes nothing.
        /// </summary>
        static byte ROWS = 8;
        /// <summary>
        /// Positions run row by row, so position = row * COLUMNS + column.
        /// </summary>
        static byte COLUMNS = 16;
        /// <summary>
        /// RES is 0 and not readonly; a different value would change both what InitCode writes into
        /// the reserved positions and which position CodeToIndex(RES) finds.
        /// </summary>
        static byte RES = 0;
        static byte KEY_INDEX_BASE = 1;
        static byte MR = 0;
        static byte WIN_LK = 172;

        /// <summary>
        /// Holds 8 x 16 = 128 entries, one for each matrix position. It stays null until a caller
        /// passes it by ref to InitCode, and CodeToIndex throws until then.
        /// </summary>
        public static byte[] keycode_table;

        /// <summary>
        /// 扫描码
        /// </summary>
        public static Dictionary<int, string> myDictionary = new Dictionary<int, string>();

        /// <summary>
        /// 初始化键码表
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isType"></param>
        public static void InitCode(ref byte[] data, int isType)
        {
            // Both tables list positions row by row with COLUMNS entries per row. For example,
            // index 17 is row 1, column 1 (1 * 16 + 1).
            if (isType == 0)
            {
                // The literal is built on every call, and data is repointed at it, so the caller's
                // array is replaced, not filled; a null may be passed. The result always has 128
                // entries, and InitCode(ref keycode_table, 0) is the call that makes CodeToIndex
                // usable.
                byte[] keycode_table1 =
                {
                    56, 0, 75, 72, 71, 69, 15, 8, 0, 139, 177, 57, 0, 63, 59, 40,
                    55, 11, 76, 74, 70, 68, 42, 26, 54, 78, 39, 50, 0, 67, 13, 20,
                    0, 51, 36, 77, 28, 64, 53, 43, 17, 73, 37, 47, 24, 65, 45, 22,
                    0, 52, 38, 48, 12, 66, 46, 7, 183, 176, 19, 14, 41, 18, 61, 4,
                    137, 89, 92, 95, 83, 0, 16, 5, 0, 180, 0, 182, 32, 6, 30, 29,
                    98, 90, 93, 96, 84, 138, 34, 25, 99, 91, 94, 97, 85, 136, 35, 21,
                    0, 88, 0, 87, 86, 135, 60, 23, 0, 0, 0, 0, 179, 0, 33, 44,
                    0, 178, 181, 62, 58, 9, 31, 27, 79, 0, 0, 81, 80, 82, 10, 101,
                };
                // The positions set to RES below are reserved and must read RES whatever the table
                // literal holds there. CodeToIndex can still match them when asked for code RES.
                data = keycode_table1;
                // With RES at 0 the reserved positions are exactly the zeros of this literal, so
                // CodeToIndex(0) returns 1, the lowest reserved position.
                data[1] = RES;
                data[8] = RES;
                data[12] = RES;
                data[28] = RES;
                data[32] = RES;
                data[48] = RES;
                data[69] = RES;
                data[72] = RES;
                data[74] = RES;
                data[96] = RES;
                data[98] = RES;

                // 104 is row 6 (6 * 16 = 96), column 8; 112 is row 7, column 0, and 121 and 122
                // are row 7, columns 9 and 10.
                data[104] = RES;
                data[105] = RES;
                data[106] = RES;
                data[107] = RES;
                data[109] = RES;
                data[112] = RES;
                data[121] = RES;
                data[122] = RES;
            }
            else
            {
                // Same 8 x 16 shape as the first literal and also built on each call; it is chosen
                // for every isType other than 0, negatives included.
                byte[] keycode_table2 =
                {
                    0, 83, 75, 48, 84, 96, 85, 0, 0, 72, 74, 47, 50, 95, 97, 91,
                    0, 71, 73, 19, 40, 78, 0, 90, 0, 70, 42, 18, 52, 77, 87, 89,
                    137, 69, 46, 12, 51, 76, 94, 82, 0, 68, 45, 24, 15, 181, 93, 0,
                    0, 67, 39, 28, 14, 56, 92, 0, 0, 66, 38, 23, 13, 55, 0, 0,
                    58, 65, 37, 21, 11, 54, 135, 99, 41, 64, 36, 8, 10, 16, 0, 88,
                    0, 63, 35, 26, 9, 17, 80, 0, 0, 62, 34, 20, 7, 5, 180, 0,
                    0, 61, 33, 43, 22, 25, 101, 81, 0, 60, 32, 57, 4, 6, 182, 79,
                    138, 59, 31, 177, 29, 27, 136, 98, 139, 53, 30, 176, 179, 178, 44, 86,
                };
                // The reserved positions of the second layout differ from the first, so each list
                // must be kept in step with its own table.
                data = keycode_table2;
                // Here too the reserved positions are exactly the zeros of the literal while RES
                // is 0, and position 0 is one of them, so CodeToIndex(0) returns 0 in this layout.
                data[0] = RES;
                data[7] = RES;
                data[8] = RES;
                data[16] = RES;
                data[22] = RES;
                data[24] = RES;
                data[40] = RES;
                data[47] = RES;
                data[48] = RES;
                data[55] = RES;

                // 56 is row 3, column 8 (3 * 16 + 8), and 62 and 63 are the last two columns of
                // that row.
                data[56] = RES;
                data[62] = RES;
                data[63] = RES;
                data[78] = RES;
                data[80] = RES;
                data[87] = RES;
                data[88] = RES;
                data[95] = RES;
                data[96] = RES;
                data[104] = RES;
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key. A second call without clearing myDictionary
        /// therefore fails, including a call that switches layouts, and every code may appear only
        /// once within each branch.
        /// </summary>
        public static void FindCode(int isType)
        {
            // isType follows the same rule as InitCode: 0 selects the first layout and any other
            // value selects the second.
            if (isType == 0)
            {
                // Keys are ints, so hex letter case does not matter: 0x3b here and 0x3B in the
                // second branch are both 59.
                myDictionary.Add(0x35, "半/全");
                myDictionary.Add(0x3b, "F2");
                myDictionary.Add(0x3C, "F3");
                myDictionary.Add(0x3D, "F4");

                myDictionary.Add(0x3E, "F5");
                myDictionary.Add(0x3F, "F6");
                myDictionary.Add(0x40, "F7");
                myDictionary.Add(0x41, "F8");
                myDictionary.Add(0x42, "F9");

                myDictionary.Add(0x43, "F10");
                myDictionary.Add(0x44, "F11");
                myDictionary.Add(0x45, "F12");

                myDictionary.Add(0x46, "Print");
                myDictionary.Add(0x47, "Scroll");
                myDictionary.Add(0x48, "Pause");
                myDictionary.Add(0x53, "Num");

                myDictionary.Add(0x1e, "1");
                myDictionary.Add(0x1f, "2");
                myDictionary.Add(0x20, "3");
                myDictionary.Add(0x21, "4");
                myDictionary.Add(0x22, "5");
                myDictionary.Add(0x23, "6");
                myDictionary.Add(0x24, "7");
                myDictionary.Add(0x25, "8");
                myDictionary.Add(0x26, "9");
                myDictionary.Add(0x27, "0");

                myDictionary.Add(0x2d, "-");
                myDictionary.Add(0x2e, "=");
                myDictionary.Add(0x2a, "Back");

                myDictionary.Add(0x49, "Insert");
                myDictionary.Add(0x4a, "Home");
                myDictionary.Add(0x4b, "Pg_Up");

                myDictionary.Add(0xb0, "Left Control");
                myDictionary.Add(0xb1, "Left Shift");
                myDictionary.Add(0x39, "Caps");

                myDictionary.Add(0x2b, "Tab");
                myDictionary.Add(0x14, "Q");
                myDictionary.Add(0x1a, "W");
                myDictionary.Add(0x08, "E");
                myDictionary.Add(0x15, "R");

                myDictionary.Add(0x17, "T");
                myDictionary.Add(0x1c, "Y");
                myDictionary.Add(0x18, "U");
                myDictionary.Add(0x0c, "I");
                myDictionary.Add(0x12, "O");

                myDictionary.Add(0x13, "P");
                myDictionary.Add(0x2f, "[");
                myDictionary.Add(0x30, "]");

                myDictionary.Add(0xb3, "Left Win");

                myDictionary.Add(0x1d, "Z");
                myDictionary.Add(0x04, "A");
                myDictionary.Add(0x16, "S");
                myDictionary.Add(0x07, "D");

                myDictionary.Add(0x09, "F");
                myDictionary.Add(0x0a, "G");
                myDictionary.Add(0x0b, "H");
                myDictionary.Add(0x0d, "J");

                myDictionary.Add(0x0e, "K");
                myDictionary.Add(0x0f, "L");
                myDictionary.Add(0x33, ";");
                myDictionary.Add(0x34, "'");

                // 0x31 gets a label only in the first layout; the second branch adds no entry for
                // it.
                myDictionary.Add(0x31, "|");
                myDictionary.Add(0x28, "Enter");
                myDictionary.Add(0x54, "Keypad /");

                myDictionary.Add(0xb2, "Left Alt");

                myDictionary.Add(0x1b, "X");
                myDictionary.Add(0x06, "C");
                myDictionary.Add(0x19, "V");
                myDictionary.Add(0x05, "B");

                myDictionary.Add(0x11, "N");
                myDictionary.Add(0x10, "M");
                myDictionary.Add(0x36, ",");
                myDictionary.Add(0x37, ".");

                myDictionary.Add(0x38, "?");
                // The right-hand modifier labels are spelled differently per layout, e.g. "Reght
                // Shift" here and "Reight Shift" in the second, so labels should be compared only
                // within one layout.
                myDictionary.Add(0xb5, "Reght Shift");

                myDictionary.Add(0x4c, "Delete");
                myDictionary.Add(0x4d, "End");
                myDictionary.Add(0x4e, "Pg_Dwn");

                myDictionary.Add(0x5f, "Keypad 7");
                myDictionary.Add(0x60, "Keypad 8");

                myDictionary.Add(0x2c, "Space");

                myDictionary.Add(0xb6, "Reight Alt");

                myDictionary.Add(0xb7, "Reight Win");

                myDictionary.Add(0x65, "App");

                myDictionary.Add(0xb4, "Reght Control");

                myDictionary.Add(0x50, "Left");

                myDictionary.Add(0x5c, "Keypad 4");
                myDictionary.Add(0x5d, "Keypad 5");
                myDictionary.Add(0x5e, "Keypad 6");

                myDictionary.Add(0x57, "Keypad +");
                myDictionary.Add(0x61, "Keypad 9");
                myDictionary.Add(0x55, "Keypad *");
                myDictionary.Add(0x58, "Keypad Ent");
                myDictionary.Add(0x63, "Keypad .");

                myDictionary.Add(0x62, "Keypad 0");

                myDictionary.Add(0x4F, "Reight");
                myDictionary.Add(0x51, "Down");
                myDictionary.Add(0x52, "Up");

                myDictionary.Add(0x59, "Keypad 1");
                myDictionary.Add(0x5a, "Keypad 2");
                myDictionary.Add(0x5b, "Keypad 3");
                myDictionary.Add(0x56, "Keypad -");

                myDictionary.Add(0x29, "ESC");
                myDictionary.Add(0x3a, "F1");

                // Codes 0xf0 to 0xf5 are labelled only in the first layout. In the second layout a
                // lookup of these codes finds no entry.
                myDictionary.Add(0xf0, "G1");
                myDictionary.Add(0xf1, "G2");
                myDictionary.Add(0xf2, "G3");
                myDictionary.Add(0xf3, "G4");
                myDictionary.Add(0xf4, "G5");
                myDictionary.Add(0xf5, "G6");

                myDictionary.Add(0x8b, "无变换");
                myDictionary.Add(0x8a, "变换");
                myDictionary.Add(0x88, "ROMA");
                myDictionary.Add(0x89, "~");
                myDictionary.Add(0x32, "}");

                // 0x87 shares the "-" label with 0x2d, so in this layout a label does not always
                // lead back to one code.
                myDictionary.Add(0x87, "-");
            }
            else
            {
                // Mostly the same codes as the first branch in another order; lookups go by key,
                // so the order of these Add calls does not affect them.
                myDictionary.Add(0x53, "Num");

                myDictionary.Add(0x48, "Pause");
                myDictionary.Add(0x47, "Scroll");
                myDictionary.Add(0x46, "Print");

                myDictionary.Add(0x45, "F12");
                myDictionary.Add(0x44, "F11");
                myDictionary.Add(0x43, "F10");
                myDictionary.Add(0x42, "F9");
                myDictionary.Add(0x41, "F8");
                myDictionary.Add(0x40, "F7");
                myDictionary.Add(0x3F, "F6");
                myDictionary.Add(0x3E, "F5");
                myDictionary.Add(0x3D, "F4");
                myDictionary.Add(0x3C, "F3");
                myDictionary.Add(0x3B, "F2");
                myDictionary.Add(0x3A, "F1");

                myDictionary.Add(0x35, "半/全");

                myDictionary.Add(0x4B, "Pg_Up");
                myDictionary.Add(0x4A, "Home");
                myDictionary.Add(0x49, "Insert");

                myDictionary.Add(0x2A, "Back");
                myDictionary.Add(0x2D, "-");
                myDictionary.Add(0x27, "0");
                myDictionary.Add(0x26, "9");
                myDictionary.Add(0x25, "8");
                myDictionary.Add(0x24, "7");
                myDictionary.Add(0x23, "6");
                myDictionary.Add(0x22, "5");
                myDictionary.Add(0x21, "4");
                myDictionary.Add(0x20, "3");
                myDictionary.Add(0x1f, "2");
                myDictionary.Add(0x1e, "1");
                myDictionary.Add(0x30, "]");
                myDictionary.Add(0x2F, "[");
                myDictionary.Add(0x13, "P");
                myDictionary.Add(0x12, "O");
                myDictionary.Add(0x0C, "I");
                myDictionary.Add(0x18, "U");
                myDictionary.Add(0x1C, "Y");
                myDictionary.Add(0x17, "T");
                myDictionary.Add(0x15, "R");
                myDictionary.Add(0x08, "E");
                myDictionary.Add(0x1A, "W");
                myDictionary.Add(0x14, "Q");

                myDictionary.Add(0x2B, "Tab");
                myDictionary.Add(0x39, "Caps");
                myDictionary.Add(0xB1, "Left Shift");
                myDictionary.Add(0xB0, "Left Control");

                myDictionary.Add(0x54, "Keypad /");
                myDictionary.Add(0x32, "}");
                myDictionary.Add(0x28, "Enter");
                myDictionary.Add(0x34, "'");
                myDictionary.Add(0x33, ":");
                myDictionary.Add(0x0f, "L");
                myDictionary.Add(0x0e, "K");
                myDictionary.Add(0x0d, "J");
                myDictionary.Add(0x0b, "H");
                myDictionary.Add(0x0a, "G");
                myDictionary.Add(0x09, "F");
                myDictionary.Add(0x07, "D");
                myDictionary.Add(0x16, "S");
                myDictionary.Add(0x04, "A");
                myDictionary.Add(0x1D, "Z");
                myDictionary.Add(0xB3, "Left Win");
                myDictionary.Add(0x60, "Keypad 8");
                myDictionary.Add(0x5f, "Keypad 7");
                myDictionary.Add(0x4E, "Pg_Dwn");
                myDictionary.Add(0x4D, "End");
                myDictionary.Add(0x4C, "Delete");
                myDictionary.Add(0xB5, "Reight Shift");
                // 0x36 to 0x38 read "<", ">" and "/" here against ",", "." and "?" in the first
                // layout, and 0x33 reads ":" here against ";".
                myDictionary.Add(0x38, "/");
                myDictionary.Add(0x37, ">");
                myDictionary.Add(0x36, "<");
                myDictionary.Add(0x10, "M");
                myDictionary.Add(0x11, "N");
                myDictionary.Add(0x05, "B");
                myDictionary.Add(0x19, "V");
                myDictionary.Add(0x06, "C");
                myDictionary.Add(0x1B, "X");
                myDictionary.Add(0xB2, "Left Alt");
                myDictionary.Add(0xB6, "Reight Alt");

                myDictionary.Add(0x55, "Keypad *");
                myDictionary.Add(0x61, "Keypad 9");
                myDictionary.Add(0x57, "Keypad +");
                myDictionary.Add(0x5E, "Keypad 6");
                myDictionary.Add(0x5D, "Keypad 5");
                myDictionary.Add(0x5C, "Keypad 4");
                // In the second layout codes 0x87 and 0x89 get these labels instead of the symbols
                // used in the first layout.
                myDictionary.Add(0x87, "K56");
                myDictionary.Add(0x50, "Left");
                myDictionary.Add(0xB4, "Reight Control");
                myDictionary.Add(0x88, "ROMA");
                myDictionary.Add(0x2C, "Space");
                myDictionary.Add(0x5B, "Keypad 3");
                myDictionary.Add(0x5A, "Keypad 2");
                myDictionary.Add(0x59, "Keypad 1");
                myDictionary.Add(0x52, "Up");

                myDictionary.Add(0x63, "Keypad .");
                myDictionary.Add(0x58, "Keypad Ent");
                myDictionary.Add(0x51, "Down");
                myDictionary.Add(0x4F, "Reight");
                myDictionary.Add(0x62, "Keypad 0");
                myDictionary.Add(0x56, "Keypad -");
                myDictionary.Add(0x89, "K14");

                myDictionary.Add(0x29, "ESC");
                myDictionary.Add(0X8B, "无变换");
                myDictionary.Add(0X8a, "变换");
                myDictionary.Add(0x65, "App");

                myDictionary.Add(0x2E, "=");
            }
        }
        /// <summary>
        /// 键值转换为按键
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static byte CodeToIndex(byte code)
        {
            // FindIndex scans from position 0 and returns the first match, so a code stored twice
            // maps to its lower position. A missing code gives -1, which the cast turns into 255
            // in the default unchecked context; every real position is below 128. Example: after
            // InitCode with isType 0, code 56 is found at position 0 and code 0 at position 1.
            return (byte)Array.FindIndex(keycode_table, var => var == code);
        }
    }
}
