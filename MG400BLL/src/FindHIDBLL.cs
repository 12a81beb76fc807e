using Common;
using System.Collections.Generic;

namespace MG400BLL
{
    /// <summary>
    /// 查找HID
    /// </summary>
    public class FindHIDBLL
    {
        /// <summary>
        /// 监控键盘
        /// </summary>
        /// <param name="KeyboardHookProc"></param>
        public void InHook(CommonClass.HookProc KeyboardHookProc)
        {
            // UnInsertHook runs before InsertHook so that a repeated InHook call replaces the
            // current hook instead of adding a second one on top of it.
            _Cmd.UnInsertHook();
            _Cmd.InsertHook(KeyboardHookProc);

        }
        /// <summary>
        /// Removes the keyboard hook. It may be called when no hook is installed, because InHook
        /// makes the same call before any hook exists.
        /// </summary>
        public void UnHook()
        {
            _Cmd.UnInsertHook();
        }


        /// <summary>
        /// 键盘--普通键盘、类xbox键盘
        /// </summary>
        public OpenType type = OpenType.Key_Type1;

        public CommonClass _Cmd = new CommonClass();

        public CommonEntity _CmdEntity = new CommonEntity();
        public protocol _myProtocol = new protocol();

        /// <summary>
        /// 保存特殊按键
        /// </summary>
        public List<int> SpecialKey = new List<int>();

        public int SendIndex = 0;

        public PointEntity _pEntity = new PointEntity();

        public mouseprotocl _myMouseProtocol = new mouseprotocl();
        /// <summary>
        /// 记录鼠标的移动轨迹
        /// </summary>
        public System.Collections.ArrayList myMList = new System.Collections.ArrayList();

        public List<int> myPontList = new List<int>();

        public byte[] CommonByte = new byte[24];

        private object obj = new object();
        private int HookLastIndex = 0;//用作inhook 中保存上次按键的索引
    }
}
