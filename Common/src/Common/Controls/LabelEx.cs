using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A label that carries a key's record: code, line flag, number, read type, tag, time and
    /// position.
    /// </summary>
    public class LabelEx : Label
    {
        public byte _code;
        public bool _Line;
        public int _Num;
        public int _ReadType;
        public int _TempTag;
        public long _time;
        public int _X;
        public int _Y;
    }
}
