/*
 * Holds static state that the program's forms share: the HID object, key and macro settings, and
 * the loaded language strings. InitFile chooses the language folder and reloads liCurrentLan from
 * it. When IsHighSystemVersion is true, the folder is a per-user copy that is created from the
 * bundled folder on first use. Forms that index liCurrentLan, such as UpdateTipsFrom.setlan, need
 * InitFile to have run first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Common;

namespace MG400
{
    public class DeviceInfo
    {
        public static bool IsUpdate = false;  //驱动回复复位灯光时界面是否需要更新
        public static int[] KeyFunction = new int[9]; //主控按键功能
        public static ArrayList SettingValue = new ArrayList();  //用于DPI的设置值
        public static ArrayList SendMacroDataCount = new ArrayList(); //宏多次发送时每次的数据包
        public static int[] MacroIndex = new int[9];  //当前设置的宏编码
        public static ArrayList m_arrayKeyRecordList = new ArrayList();

        public static List<string> liCurrentLan = new List<string>();  //语言包
        public static List<string> MacroName = new List<string>();  //宏名称
        public static string m_sLanFolderDir = string.Empty;

        public static MyHID _HID = new MyHID();  //HID类

        public static string _fontname = "宋体";
        public static string _LANGUAGE = string.Empty;
        public static float _FontSize = 0;

        // 初始化本机文件路径
        public static void InitFile()
        {
            MyXML _xml = new MyXML();
            if (_xml.IsHighSystemVersion())
            {
                string usrFolderPath = _xml.UserLanFolderDir;
                // The copy is made only when the user folder is missing, so an existing user
                // folder is kept as it is and later changes in the bundled folder are not copied
                // into it.
                if (!System.IO.Directory.Exists(usrFolderPath))
                {
                    System.IO.Directory.CreateDirectory(usrFolderPath);
                    _xml.CopyFolder(_xml.LanFolderDir, usrFolderPath);
                }
                m_sLanFolderDir = _xml.UserLanFolderDir;
            }
            else
            {
                m_sLanFolderDir = _xml.LanFolderDir;
            }

            #region 初始化语言文件

            // Clear empties the old list object before the reference is replaced, so any code
            // still holding the old list sees it empty.
            liCurrentLan.Clear();
            liCurrentLan = _xml.GetLanguageList(m_sLanFolderDir);

            #endregion
        }
    }
}
