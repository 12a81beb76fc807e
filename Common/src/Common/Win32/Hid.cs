/*
 * Wraps hid.dll calls made on an open HID device handle. GetDeviceCapabilities follows the native
 * order: get the preparsed data, read the caps from it, then free it. GetHidUsage turns those caps
 * into a short name, and the last two methods pass straight through to the native calls.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Common
{
    /// <summary>
    /// hid.dll calls: the HID class GUID, a device's attributes and capabilities, its input
    /// buffers and feature reports.
    /// </summary>
    public class Hid
    {
        /// <summary>
        /// Sequential layout lets HidD_GetAttributes fill the struct by ref in native field order;
        /// the native call expects Size to hold the struct's byte size before the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct HIDD_ATTRIBUTES
        {
            public Int32 Size;
            public UInt16 VendorID;
            public UInt16 ProductID;
            public UInt16 VersionNumber;
        }

        /// <summary>
        /// HidP_GetCaps writes into this by ref, so field order and widths must stay as declared.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct HIDP_CAPS
        {
            public Int16 Usage;
            public Int16 UsagePage;
            public Int16 InputReportByteLength;
            public Int16 OutputReportByteLength;
            public Int16 FeatureReportByteLength;
            /// <summary>
            /// The 17 reserved shorts are marshalled inline; a different SizeConst would shift
            /// every field after it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public Int16[] Reserved;
            public Int16 NumberLinkCollectionNodes;
            public Int16 NumberInputButtonCaps;
            public Int16 NumberInputValueCaps;
            public Int16 NumberInputDataIndices;
            public Int16 NumberOutputButtonCaps;
            public Int16 NumberOutputValueCaps;
            public Int16 NumberOutputDataIndices;
            public Int16 NumberFeatureButtonCaps;
            public Int16 NumberFeatureValueCaps;
            public Int16 NumberFeatureDataIndices;
        }

        /// <summary>
        /// HidP_GetCaps returns this status on success; any other value is treated as failure.
        /// </summary>
        private const int HIDP_STATUS_SUCCESS = 0x110000;

        public HIDD_ATTRIBUTES DeviceAttributes;
        public HIDP_CAPS Capabilities;

        [DllImport("hid.dll")]
        public static extern void HidD_GetHidGuid(ref Guid HidGuid);

        [DllImport("hid.dll")]
        public static extern bool HidD_GetAttributes(SafeFileHandle HidDeviceObject, ref HIDD_ATTRIBUTES Attributes);

        [DllImport("hid.dll")]
        public static extern bool HidD_GetNumInputBuffers(SafeFileHandle HidDeviceObject, ref Int32 NumberBuffers);

        [DllImport("hid.dll")]
        public static extern bool HidD_FlushQueue(SafeFileHandle HidDeviceObject);

        [DllImport("hid.dll")]
        public static extern bool HidD_GetPreparsedData(SafeFileHandle HidDeviceObject, ref IntPtr PreparsedData);

        [DllImport("hid.dll")]
        public static extern bool HidD_FreePreparsedData(IntPtr PreparsedData);

        [DllImport("hid.dll")]
        public static extern Int32 HidP_GetCaps(IntPtr PreparsedData, ref HIDP_CAPS Capabilities);

        [DllImport("hid.dll")]
        public static extern bool HidD_SetFeature(SafeFileHandle HidDeviceObject, byte[] lpReportBuffer, Int32 ReportBufferLength);

        [DllImport("hid.dll")]
        public static extern bool HidD_GetFeature(SafeFileHandle HidDeviceObject, byte[] lpReportBuffer, Int32 ReportBufferLength);

        [DllImport("kernel32.dll")]
        public static extern int GetLastError();

        public HIDP_CAPS GetDeviceCapabilities(SafeFileHandle hidHandle)
        {
            IntPtr preparsedData = IntPtr.Zero;
            HIDP_CAPS caps = new HIDP_CAPS();
            // If no preparsed data is obtained, caps is returned with every field 0 and Reserved
            // null.
            if (HidD_GetPreparsedData(hidHandle, ref preparsedData))
            {
                // A failed read resets caps, so the caller gets all zeros and no partly filled
                // values.
                if (HidP_GetCaps(preparsedData, ref caps) != HIDP_STATUS_SUCCESS)
                    caps = new HIDP_CAPS();
                // Freed inside the success branch, the only path on which preparsed data was
                // allocated.
                HidD_FreePreparsedData(preparsedData);
            }
            return caps;
        }

        /// <summary>
        /// Names the top-level usage: a system mouse or keyboard, or the page and usage in hex.
        /// </summary>
        public string GetHidUsage(HIDP_CAPS caps)
        {
            // UsagePage * 256 + Usage: page 1, usage 2 gives 0x102 (mouse); page 1, usage 6 gives
            // 0x106 (keyboard). Other pairs print as hex, e.g. page 0xC, usage 1 gives "C 1".
            int usage = caps.UsagePage * 256 + caps.Usage;
            if (usage == 0x102) return "mouse";
            if (usage == 0x106) return "keyboard";
            return caps.UsagePage.ToString("X") + " " + caps.Usage.ToString("X");
        }

        public bool GetNumberOfInputBuffers(SafeFileHandle hidDeviceObject, ref Int32 numberOfInputBuffers)
        {
            return HidD_GetNumInputBuffers(hidDeviceObject, ref numberOfInputBuffers);
        }

        public bool FlushQueue(SafeFileHandle hidHandle)
        {
            return HidD_FlushQueue(hidHandle);
        }
    }
}
