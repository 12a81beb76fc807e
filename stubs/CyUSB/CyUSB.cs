// Stand-in for the CyUSB library (the USB library UpdateFW uses, which can't be had here). It
// holds only the members the program calls, and lists the devices that are really present
// through the same Windows calls the program makes (setupapi and hid), so it sees whatever the
// system, or the stand-in for Windows in stubs/win32, has plugged in. PnP callbacks are kept but
// never raised: that needs a window of the library's own.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Common;
using Microsoft.Win32.SafeHandles;

namespace CyUSB
{
    public delegate void App_PnP_Callback(IntPtr pnpEvent, IntPtr hRemovedDevice);

    public static class CyConst
    {
        public const byte DEVICES_CYUSB = 0x01;
        public const byte DEVICES_HID = 0x04;
        public static readonly IntPtr DBT_DEVICEARRIVAL = new IntPtr(DeviceManagement.DBT_DEVICEARRIVAL);
        public static readonly IntPtr DBT_DEVICEREMOVECOMPLETE = new IntPtr(DeviceManagement.DBT_DEVICEREMOVECOMPLETE);
        // The interface class of devices bound to the CyUSB driver.
        public static readonly Guid CyUSBGuid = new Guid("AE18AA60-7F6A-11d4-97DD-00010229B959");
    }

    public class USBDevice
    {
        public string Path;
        public int VendorID;
        public int ProductID;
    }

    public class CyHidDevice : USBDevice
    {
    }

    /// <summary>
    /// A bulk endpoint: transfers go to or come from the device file.
    /// </summary>
    public class CyUSBEndPoint
    {
        private readonly CyUSBDevice device;
        private readonly bool input;

        internal CyUSBEndPoint(CyUSBDevice device, bool input)
        {
            this.device = device;
            this.input = input;
        }

        public bool XferData(ref byte[] buf, ref int len)
        {
            SafeFileHandle handle = device.Open();
            int done = 0;
            bool ok;
            if (input)
            {
                IntPtr buffer = Marshal.AllocHGlobal(len);
                ok = FileIO.ReadFile(handle, buffer, len, ref done, IntPtr.Zero);
                if (ok) Marshal.Copy(buffer, buf, 0, done);
                Marshal.FreeHGlobal(buffer);
            }
            else
            {
                ok = FileIO.WriteFile(handle, buf, len, ref done, IntPtr.Zero);
            }
            len = done;
            return ok;
        }
    }

    public class CyUSBDevice : USBDevice
    {
        public CyUSBEndPoint BulkInEndPt;
        public CyUSBEndPoint BulkOutEndPt;
        private SafeFileHandle handle;

        public CyUSBDevice()
        {
            BulkInEndPt = new CyUSBEndPoint(this, true);
            BulkOutEndPt = new CyUSBEndPoint(this, false);
        }

        internal SafeFileHandle Open()
        {
            if (handle == null || handle.IsInvalid)
                handle = FileIO.CreateFile(Path, (uint)(BaseCommon.EFileAccess.GenericRead | BaseCommon.EFileAccess.GenericWrite), (uint)(BaseCommon.EFileShare.Read | BaseCommon.EFileShare.Write), IntPtr.Zero, (uint)BaseCommon.ECreationDisposition.OpenExisting, 0, 0);
            return handle;
        }
    }

    /// <summary>
    /// The present devices of the kinds asked for (CyUSB-driver devices, HID devices).
    /// </summary>
    public class USBDeviceList : IDisposable
    {
        private readonly byte deviceMask;
        private readonly List<USBDevice> devices = new List<USBDevice>();
        public App_PnP_Callback PnPCallback;

        public USBDeviceList(byte DeviceMask, App_PnP_Callback fnCallback)
        {
            deviceMask = DeviceMask;
            PnPCallback = fnCallback;
            Add();
        }

        public int Count
        {
            get { return devices.Count; }
        }

        public USBDevice this[int index]
        {
            get { return index >= 0 && index < devices.Count ? devices[index] : null; }
        }

        public USBDevice this[int VID, int PID]
        {
            get { return devices.Find(d => d.VendorID == VID && d.ProductID == PID); }
        }

        /// <summary>
        /// Lists the present devices again, keeping the ones already listed.
        /// </summary>
        public void Add()
        {
            if ((deviceMask & CyConst.DEVICES_CYUSB) != 0) Scan(CyConst.CyUSBGuid, false);
            if ((deviceMask & CyConst.DEVICES_HID) != 0)
            {
                Guid hidGuid = Guid.Empty;
                Hid.HidD_GetHidGuid(ref hidGuid);
                Scan(hidGuid, true);
            }
        }

        /// <summary>
        /// Lets the devices and the PnP callback go.
        /// </summary>
        public void Dispose()
        {
            devices.Clear();
            PnPCallback = null;
        }

        /// <summary>
        /// Drops the devices that are no longer present.
        /// </summary>
        public void Remove(IntPtr hRemovedDevice)
        {
            devices.Clear();
            Add();
        }

        private void Scan(Guid guid, bool hid)
        {
            IntPtr set = DeviceManagement.SetupDiGetClassDevs(ref guid, IntPtr.Zero, IntPtr.Zero, DeviceManagement.DIGCF_PRESENT | DeviceManagement.DIGCF_INTERFACEDEVICE);
            try
            {
                DeviceManagement.SP_DEVICE_INTERFACE_DATA data = new DeviceManagement.SP_DEVICE_INTERFACE_DATA();
                data.cbSize = Marshal.SizeOf(data);
                for (int i = 0; DeviceManagement.SetupDiEnumDeviceInterfaces(set, IntPtr.Zero, ref guid, i, ref data); i++)
                {
                    int size = 0;
                    DeviceManagement.SetupDiGetDeviceInterfaceDetail(set, ref data, IntPtr.Zero, 0, ref size, IntPtr.Zero);
                    IntPtr detail = Marshal.AllocHGlobal(size);
                    Marshal.WriteInt32(detail, IntPtr.Size == 4 ? 4 + Marshal.SystemDefaultCharSize : 8);
                    string path = null;
                    if (DeviceManagement.SetupDiGetDeviceInterfaceDetail(set, ref data, detail, size, ref size, IntPtr.Zero))
                        path = Marshal.PtrToStringAuto(new IntPtr(detail.ToInt64() + 4));
                    Marshal.FreeHGlobal(detail);
                    if (path == null || devices.Exists(d => d.Path == path)) continue;
                    USBDevice device = hid ? (USBDevice)new CyHidDevice() : new CyUSBDevice();
                    device.Path = path;
                    if (!ReadIds(path, device)) continue;
                    devices.Add(device);
                }
            }
            finally
            {
                DeviceManagement.SetupDiDestroyDeviceInfoList(set);
            }
        }

        private static bool ReadIds(string path, USBDevice device)
        {
            SafeFileHandle handle = FileIO.CreateFile(path, 0, (uint)(BaseCommon.EFileShare.Read | BaseCommon.EFileShare.Write), IntPtr.Zero, (uint)BaseCommon.ECreationDisposition.OpenExisting, 0, 0);
            if (handle.IsInvalid) return false;
            Hid.HIDD_ATTRIBUTES attributes = new Hid.HIDD_ATTRIBUTES();
            attributes.Size = Marshal.SizeOf(attributes);
            bool ok = Hid.HidD_GetAttributes(handle, ref attributes);
            handle.Close();
            device.VendorID = attributes.VendorID;
            device.ProductID = attributes.ProductID;
            return ok;
        }
    }
}
