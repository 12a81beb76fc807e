/*
 * Declares the contracts for a firmware update over USB: an updater that reports progress per step
 * and per packet through events, and a transport that connects, writes and reads packets.
 */
using System.IO;
using System.Windows.Forms;
using CyUSB;


namespace MG400
{
    public delegate void UpdatingStatusHandler(Steps STEP, object[] result);
    /// <summary>
    /// The packet direction arrives with the raw bytes, so one handler can tell sent data from
    /// received data.
    /// </summary>
    public delegate void UpdatingPacketsHandler(Packets packet, byte[] data);
    //--------------------------------------------------------------------------
    public enum Packets
    {
        IN,
        OUT,
    };
    //--------------------------------------------------------------------------
    public enum Steps
    {
        /// <summary>
        /// Values are pinned from 0 to 5 in declaration order, so casting a step to int gives its
        /// position in the sequence.
        /// </summary>
        PARSEDDLD = 0,
        CONNECTTOUSB = 1,
        ENTERBOOTLOADER = 2,
        PROGRAM = 3,
        EXITBOOTLOADER = 4,
        DISCONNECTFROMUSB = 5,
        
    };

    //--------------------------------------------------------------------------
    public interface IBootloader
    {
        int UpdateFirmware(string filePath, string devicePath);
        /// <summary>
        /// Subscribers get the current step plus a result array whose contents the interface leaves
        /// open.
        /// </summary>
        event UpdatingStatusHandler OnStatusChange;
        event UpdatingPacketsHandler OnSendPacket;
    }
    
    //--------------------------------------------------------------------------
    public interface ITransport
    {
        bool ConnectToUSBDevice(string Path);
        bool DisconnectFromUSBDevice();

        /// <summary>
        /// Passed by ref, so an implementation may replace the caller's array.
        /// </summary>
        bool WriteData(ref byte[] dataPkt);

        /// <summary>
        /// Must assign statusPacket even when returning false.
        /// </summary>
        bool ReadData(out byte[] statusPacket);
    }

    
}
