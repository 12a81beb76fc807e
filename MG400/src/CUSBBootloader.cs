using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Common;
using CyUSB;
using Microsoft.Win32.SafeHandles;

namespace MG400
{
    public delegate void UpdateProgressHandler(int value);

    /// <summary>
    /// Writes a .dld firmware file (Intel HEX text) to the mouse's bootloader. Each packet is a
    /// 65-byte report: report ID 0, command (1 enter, 2 program, 3 exit), data length (at most
    /// 32), the 32-bit address high byte first, the data, then a checksum that brings the sum of
    /// bytes 1 to the checksum to 0. The bootloader answers each packet with report ID 0, the
    /// command and a status byte, 0 meaning done. The subclasses differ in their transport only.
    /// </summary>
    public abstract class CUSBBootloader : IBootloader, ITransport
    {
        public const int PacketLength = 65;
        public const int MaxData = 32;
        public const byte ENTER = 1;
        public const byte PROGRAM = 2;
        public const byte EXIT = 3;

        public event UpdatingStatusHandler OnStatusChange;
        public event UpdatingPacketsHandler OnSendPacket;
        /// <summary>
        /// The number of data bytes the file holds, raised once it is read.
        /// </summary>
        public event UpdateProgressHandler HexDataCheckSum;
        /// <summary>
        /// The number of data bytes of each packet the bootloader took.
        /// </summary>
        public event UpdateProgressHandler UpdateUIDelegate;

        public abstract bool ConnectToUSBDevice(string Path);
        public abstract bool DisconnectFromUSBDevice();
        public abstract bool WriteData(ref byte[] dataPkt);
        public abstract bool ReadData(out byte[] statusPacket);

        /// <summary>
        /// Returns 0 when the whole file was written, else the failing step's number plus one.
        /// </summary>
        public int UpdateFirmware(string filePath, string devicePath)
        {
            Status(Steps.PARSEDDLD);
            List<KeyValuePair<uint, byte[]>> records = ParseDld(filePath);
            if (records == null) return (int)Steps.PARSEDDLD + 1;
            int total = 0;
            foreach (KeyValuePair<uint, byte[]> record in records) total += record.Value.Length;
            if (HexDataCheckSum != null) HexDataCheckSum(total);

            Status(Steps.CONNECTTOUSB);
            if (!ConnectToUSBDevice(devicePath)) return (int)Steps.CONNECTTOUSB + 1;
            try
            {
                Status(Steps.ENTERBOOTLOADER);
                if (!Send(ENTER, 0, new byte[0])) return (int)Steps.ENTERBOOTLOADER + 1;
                Status(Steps.PROGRAM);
                foreach (KeyValuePair<uint, byte[]> record in records)
                {
                    for (int offset = 0; offset < record.Value.Length; offset += MaxData)
                    {
                        byte[] data = new byte[Math.Min(MaxData, record.Value.Length - offset)];
                        Array.Copy(record.Value, offset, data, 0, data.Length);
                        if (!Send(PROGRAM, record.Key + (uint)offset, data)) return (int)Steps.PROGRAM + 1;
                        if (UpdateUIDelegate != null) UpdateUIDelegate(data.Length);
                    }
                }
                Status(Steps.EXITBOOTLOADER);
                if (!Send(EXIT, 0, new byte[0])) return (int)Steps.EXITBOOTLOADER + 1;
            }
            finally
            {
                Status(Steps.DISCONNECTFROMUSB);
                DisconnectFromUSBDevice();
            }
            return 0;
        }

        private void Status(Steps step)
        {
            if (OnStatusChange != null) OnStatusChange(step, new object[0]);
        }

        private bool Send(byte command, uint address, byte[] data)
        {
            byte[] packet = new byte[PacketLength];
            packet[1] = command;
            packet[2] = (byte)data.Length;
            packet[3] = (byte)(address >> 24);
            packet[4] = (byte)(address >> 16);
            packet[5] = (byte)(address >> 8);
            packet[6] = (byte)address;
            Array.Copy(data, 0, packet, 7, data.Length);
            byte sum = 0;
            for (int i = 1; i < 7 + data.Length; i++) sum += packet[i];
            packet[7 + data.Length] = (byte)(0x100 - sum);
            if (OnSendPacket != null) OnSendPacket(Packets.OUT, packet);
            byte[] status;
            if (!WriteData(ref packet) || !ReadData(out status)) return false;
            if (OnSendPacket != null) OnSendPacket(Packets.IN, status);
            return status.Length > 2 && status[1] == command && status[2] == 0;
        }

        /// <summary>
        /// The data records of an Intel HEX file, at their full addresses; null when there is no
        /// such file, a line is not a record or its checksum is wrong.
        /// </summary>
        public static List<KeyValuePair<uint, byte[]>> ParseDld(string filePath)
        {
            if (!File.Exists(filePath)) return null;
            List<KeyValuePair<uint, byte[]>> records = new List<KeyValuePair<uint, byte[]>>();
            uint baseAddress = 0;
            foreach (string rawLine in File.ReadAllLines(filePath))
            {
                string line = rawLine.Trim();
                if (line.Length == 0) continue;
                if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0) return null;
                byte[] bytes = new byte[(line.Length - 1) / 2];
                byte sum = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    if (!byte.TryParse(line.Substring(1 + 2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out bytes[i])) return null;
                    sum += bytes[i];
                }
                if (sum != 0 || bytes[0] != bytes.Length - 5) return null;
                byte[] data = new byte[bytes[0]];
                Array.Copy(bytes, 4, data, 0, data.Length);
                switch (bytes[3])
                {
                    case 0x00:
                        records.Add(new KeyValuePair<uint, byte[]>(baseAddress + (uint)(bytes[1] << 8 | bytes[2]), data));
                        break;
                    case 0x01:
                        return records;
                    case 0x02:
                        baseAddress = (uint)(data[0] << 8 | data[1]) << 4;
                        break;
                    case 0x04:
                        baseAddress = (uint)(data[0] << 8 | data[1]) << 16;
                        break;
                }
            }
            return records;
        }
    }

    /// <summary>
    /// The bootloader seen as a HID device: packets are written and read as reports.
    /// </summary>
    public class CUSB_HID_Bootloader : CUSBBootloader
    {
        private SafeFileHandle handle;

        public override bool ConnectToUSBDevice(string Path)
        {
            handle = FileIO.CreateFile(Path, (uint)(BaseCommon.EFileAccess.GenericRead | BaseCommon.EFileAccess.GenericWrite), (uint)(BaseCommon.EFileShare.Read | BaseCommon.EFileShare.Write), IntPtr.Zero, (uint)BaseCommon.ECreationDisposition.OpenExisting, 0, 0);
            return !handle.IsInvalid;
        }

        public override bool DisconnectFromUSBDevice()
        {
            if (handle != null) handle.Close();
            return true;
        }

        public override bool WriteData(ref byte[] dataPkt)
        {
            int written = 0;
            return FileIO.WriteFile(handle, dataPkt, dataPkt.Length, ref written, IntPtr.Zero) && written == dataPkt.Length;
        }

        public override bool ReadData(out byte[] statusPacket)
        {
            statusPacket = new byte[PacketLength];
            IntPtr buffer = Marshal.AllocHGlobal(PacketLength);
            try
            {
                int read = 0;
                if (!FileIO.ReadFile(handle, buffer, PacketLength, ref read, IntPtr.Zero)) return false;
                Marshal.Copy(buffer, statusPacket, 0, Math.Min(read, PacketLength));
                return read > 0;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
    }

    /// <summary>
    /// The bootloader on the CyUSB driver: packets go out of its bulk OUT endpoint and the
    /// answers come from its bulk IN endpoint.
    /// </summary>
    public class CUSB_CyUSB_Bootloader : CUSBBootloader
    {
        private CyUSBDevice device;

        public override bool ConnectToUSBDevice(string Path)
        {
            USBDeviceList devices = new USBDeviceList(CyConst.DEVICES_CYUSB, null);
            for (int i = 0; i < devices.Count; i++)
            {
                CyUSBDevice candidate = devices[i] as CyUSBDevice;
                if (candidate != null && candidate.Path == Path) device = candidate;
            }
            return device != null && device.BulkOutEndPt != null && device.BulkInEndPt != null;
        }

        public override bool DisconnectFromUSBDevice()
        {
            device = null;
            return true;
        }

        public override bool WriteData(ref byte[] dataPkt)
        {
            int length = dataPkt.Length;
            return device.BulkOutEndPt.XferData(ref dataPkt, ref length);
        }

        public override bool ReadData(out byte[] statusPacket)
        {
            statusPacket = new byte[PacketLength];
            int length = PacketLength;
            return device.BulkInEndPt.XferData(ref statusPacket, ref length) && length > 0;
        }
    }
}
