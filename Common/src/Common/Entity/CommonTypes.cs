namespace Common
{
    /// <summary>
    /// The link a setting is made for.
    /// </summary>
    public enum CommonType
    {
        USB,
        RF
    }

    /// <summary>
    /// Keyboard layout.
    /// </summary>
    public enum OpenType
    {
        Key_Type1
    }

    /// <summary>
    /// A point of a recorded mouse path.
    /// </summary>
    public class PointEntity
    {
    }

    /// <summary>
    /// The mouse's report layout.
    /// </summary>
    public class mouseprotocl
    {
    }

    /// <summary>
    /// One command of a key's macro list.
    /// </summary>
    public class CommonListEntity
    {
    }
}
