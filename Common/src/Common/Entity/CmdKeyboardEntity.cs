using System.Collections.Generic;

namespace Common.Entity
{
    /// <summary>
    /// One recorded macro event: a key or mouse button going down or up, or a wheel step, with the
    /// delay that belongs to it.
    /// </summary>
    public class CmdKeyboardEntity
    {
        public int cmdIndex;
        public int cmdID;
        public int cmdMode;
        public string cmdName;
        public string cmdMouse;
        public int cmdMouseIndex;
        /// <summary>1 down, 0 up.</summary>
        public int cmdEvent;
        public int cmdSleep;
        public int cmdKeyCode;
        /// <summary>1 mouse (MouseEvent), 2 key (HID usage), 3 modifier (LControl).</summary>
        public int cmdType;
        public int cmdAction;
        public int cmdTag;
        public int cmdEventNumber;
    }

    /// <summary>
    /// A whole macro as stored: its events in order.
    /// </summary>
    public class CmdHookWholeEntity
    {
        public List<CmdKeyboardEntity> hookWho = new List<CmdKeyboardEntity>();
    }

    /// <summary>
    /// A key event as the keyboard hook saw it.
    /// </summary>
    public class KeyRecord
    {
        public int sleeptime;
        public int vCode;
        public int num;
        public string HookName;
    }
}
