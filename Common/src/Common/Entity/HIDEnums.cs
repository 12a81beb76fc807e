namespace HIDClass
{
    /// <summary>
    /// Modifier keys as the bits of a HID keyboard report's modifier byte.
    /// </summary>
    public enum LControl
    {
        LCONTROL = 0x01,
        LSHIFT = 0x02,
        LALT = 0x04,
        LWINDOWS = 0x08,
        RCONTROL = 0x10,
        RSHIFT = 0x20,
        RALT = 0x40,
        RWINDOWS = 0x80
    }

    /// <summary>
    /// Mouse codes of a macro's mouse events.
    /// </summary>
    public enum MouseEvent
    {
        MOUSE_LBUTTON = 1,
        MOUSE_RBUTTON = 2,
        MOUSE_MBUTTON = 3,
        MOUSE_LROLL = 6,
        MOUSE_HROLL = 7
    }
}

namespace HIDClass.Entity
{
    public enum ActionID
    {
        MACRO = 1
    }

    public enum HIDKey
    {
        ACT_MACRO = 9
    }

    public enum MacroState
    {
        run = 1
    }
}
