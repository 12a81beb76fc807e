using System;

namespace Common
{
    /// <summary>
    /// The CreateFile flag values.
    /// </summary>
    public class BaseCommon
    {
        [Flags]
        public enum EFileAccess : uint
        {
            GenericRead = 0x80000000,
            GenericWrite = 0x40000000
        }

        [Flags]
        public enum EFileShare : uint
        {
            Read = 0x00000001,
            Write = 0x00000002
        }

        public enum ECreationDisposition : uint
        {
            OpenExisting = 3
        }

        [Flags]
        public enum EFileAttributes : uint
        {
            Overlapped = 0x40000000
        }
    }
}
