using System;
using System.Configuration;
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Diagnostics;

namespace Common
{
    /// <summary>
    /// Holds at most one device connection at a time: the matched interface paths, the open
    /// handles, the reader thread and the values last reported by the device.
    /// </summary>
    public class MyHID
    {
        #region "macro"
        /// <summary>
        /// Handlers of Macro are called on the reader thread, after a 0x09 reply passes its
        /// checksum test while TempTag is 1 or 2.
        /// </summary>
        public delegate void SendMacro_data();
        public event SendMacro_data Macro;
        #endregion
        #region "Dll Import"
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        #endregion

        #region "field"                 
        /// <summary>
        /// Set to true by FindTheHid when the target is not found but an enumerated path contains
        /// the hex VID and PID of the update device or of the bootloader; ExitfindMyDevice resets
        /// it to false before every search.
        /// </summary>
        public bool isMouseUpdate = false;
        public bool isMacroSend = false;
        public bool isKeySend = false;
        /// <summary>
        /// While true, ExitfindMyDevice reads the config but does not search.
        /// </summary>
        public bool openfw;
        public Byte lightType = 0;
        #endregion

        #region "Variable"
        /// <summary>
        /// Message id of every PostMessage to frmMainHandle; wParam carries the event code, for
        /// example 1001 after an arrival search has started the reader, 1002 after removal, 102 for
        /// a DPI report and 103 for a rate report.
        /// </summary>
        private const int USBState = 1125;
        /// <summary>
        /// Lets the WParam 537 branch of OnDeviceChange register notifications only once until a
        /// removal clears it.
        /// </summary>
        public bool isCount = false;
        /// <summary>
        /// Loop condition of the reader thread: setting it to true makes the loop stop after its
        /// current pass, which waits at most 200 ms. It starts out true and is set to false only
        /// just before a new reader thread starts.
        /// </summary>
        public bool endthread = true;
        /// <summary>
        /// While true, FindHID returns false without searching, so a second search cannot run over
        /// a live connection.
        /// </summary>
        public bool myDeviceDetected = false;
        public Thread myThread;
        public DeviceManagement MyDeviceManagement = new DeviceManagement();
        public Hid MyHid = new Hid();
        public ArrayList IntVidPid = new ArrayList();
        int MOUSEVID;
        public int MOUSEPID;
        /// <summary>
        /// Path of the matched interface; the read handle is opened on it and removal messages are
        /// matched against it.
        /// </summary>
        string myDevicePathName;
        /// <summary>
        /// Reassigned for each interface opened during enumeration; after a match it stays open on
        /// the matched path and is used to read the capabilities.
        /// </summary>
        public SafeFileHandle hidHandle;
        /// <summary>
        /// Path used to open writeHandle: the last path in devicePathNameList that contains the hex
        /// MOUSEPID and "col04".
        /// </summary>
        string myDevicePathOutput;
        string hidUsage;
        public SafeFileHandle readHandle;
        /// <summary>
        /// Opened without the overlapped flag, so WriteFile and the feature calls on it block until
        /// they complete.
        /// </summary>
        public SafeFileHandle writeHandle;
        public IntPtr deviceNotificationHandle;

        private Byte[] outputBuffer = new Byte[8];
        private bool[] boolKeyPress = new bool[8];

        public bool isSuccessOK = true;
        public byte TempIndex = 0;
        /// <summary>
        /// Picks what happens after a 0x09 reply passes the checksum test: 1 or 2 raise Macro, 3
        /// does nothing.
        /// </summary>
        public byte TempTag = 0;
        public bool CheckSumOk = false;
        public bool SendSuccessOk = false;
        /// <summary>
        /// Set from bytes 4 and 5 of a 0x09 reply only when at least one of them is nonzero,
        /// otherwise it keeps its previous value.
        /// </summary>
        public int FLASHSize = 0;
        private string DriverTag = string.Empty;

        //校验码
        public byte CheckSum = 0;


        //读取到的命令码
        public byte ResultData = 0;
        public bool PostMsg = true;

        public byte CurLEDWheelOpen = 1;
        public byte CurLEDOpen = 1;

        #region "Get from Mouse"                
        //鼠标宏定义                       
        //连发模式  1-开 0-关
        public int mousemodel = 1;

        //回报率
        public Byte CurRPRate = 1;
        /// <summary>
        /// LED 灯亮度
        /// </summary>
        public Byte CurLEDLevel = 1;
        //DPI等级
        public Byte CurDPILevel = 1;

        //DPI数据
        public string DPIData = string.Empty;
        #endregion


        //Ver Info
        List<string> devicePathNameList = new List<string>();
        public int _DdpLeven;
        public int Ver = 0;
        public bool isVersion = false;
        public double Version = 1;
        /// <summary>
        /// Written by IsNewDevice: true only when byte 2 of the feature reply is 0x0e.
        /// </summary>
        public bool isNewVer = true;
        public bool isText = true;
        //New whether successful
        public bool isOpen = true;

        //Connection status
        private bool isConnect = false;
        public Byte[] _dpidata = new Byte[5];
        /// <summary>
        /// Result of the last search; it is returned unchanged when openfw is set or when reading
        /// the config throws.
        /// </summary>
        public bool DeviceFound = false;
        IntPtr _frmMainHandle;

        /// <summary>
        /// Target window of all posted messages and of device notification registration; a search
        /// started before it is set registers and posts to a zero handle.
        /// </summary>
        public IntPtr frmMainHandle
        {
            get { return _frmMainHandle; }
            set { _frmMainHandle = value; }
        }
        /// <summary>
        /// VID and PID of the update device and of the bootloader; they are used only to set
        /// isMouseUpdate when the normal device is not found.
        /// </summary>
        int VID = 0;
        int PID = 0;
        int BootloaderVID = 0;
        int BootloaderPID = 0;
        /// <summary>
        /// After a 0x05 report holds five bytes from that report, in the order bytes 2, 4, 5, 7, 6.
        /// </summary>
        public ArrayList arr = new ArrayList();
        /// <summary>
        /// After a 0x03 report holds that report's bytes 4, 5 and 6.
        /// </summary>
        public ArrayList myLight = new ArrayList();

        string debugString;
        #endregion
        #region "Usb Communication"
        /// <summary>
        /// Sets endthread first so that the Join inside FindHID can return once the old reader
        /// leaves its loop, and clears the path list so the new enumeration starts empty.
        /// </summary>
        public bool ExitfindMyDevice()
        {
            endthread = true;
            devicePathNameList.Clear();
            try
            {
                isMouseUpdate = false;                
                // Config values are hex strings, so "1A2B" parses to 6699. A missing key throws on
                // ToString and is swallowed, leaving DeviceFound at its previous value.
                VID = Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEVID"].ToString(), 16);
                PID = Convert.ToInt32(ConfigurationManager.AppSettings["TK500UPDATEPID"].ToString(), 16);
                BootloaderVID = Convert.ToInt32(ConfigurationManager.AppSettings["BootLoaderVID"].ToString(), 16);
                BootloaderPID = Convert.ToInt32(ConfigurationManager.AppSettings["BootLoaderPID"].ToString(), 16);
                MOUSEVID = Convert.ToInt32(ConfigurationManager.AppSettings["GT200VID"].ToString(), 16);
                MOUSEPID = Convert.ToInt32(ConfigurationManager.AppSettings["GT200PID"].ToString(), 16);
                // While openfw is set no search runs, and the previous DeviceFound is returned.
                if (!openfw) DeviceFound = FindHID(MOUSEVID, MOUSEPID);
            }
            catch (Exception) { }
            return DeviceFound;
        }

        //This routine searches the devices for the MyHid.
        public bool FindHID(int MOUSEVID, int MOUSEPID)
        {
            // When a device is already detected no search runs and false is returned, so calling
            // ExitfindMyDevice over a live connection sets DeviceFound to false.
            if (!myDeviceDetected)
            {
                if (myThread != null)
                {
                    // Join waits for the earlier reader thread to end; it returns only once
                    // endthread is true or the thread has ended some other way.
                    myThread.Join();
                }
                return FindTheHid(MOUSEVID, MOUSEPID);
            }
            else
                return false;
        }

        /// <summary>
        /// Acts only on m.WParam; any exception, including one from a search started here, is
        /// swallowed.
        /// </summary>
        public void OnDeviceChange(Message m)
        {
            //Check the m_Message's WParam property to see if a device has been attached or removed.
            try
            {
                // WParam 18 always re-registers notifications for the current path and window.
                if (m.WParam.ToInt32() == 18)
                { RegistDeviceNotifications(); }

                if (m.WParam.ToInt32() == 537 && !isCount)
                {
                    RegistDeviceNotifications();
                    isCount = true;
                }

                // Arrival branch: it searches only while no device is detected, and posts 1001
                // only when that search started a reader thread (endthread false), after blocking
                // the calling thread for 2000 ms.
                if (m.WParam.ToInt32() == DeviceManagement.DBT_DEVICEARRIVAL || m.WParam.ToInt32() == 7) //1				
                {
                    //Find the mouse device
                    if (!myDeviceDetected)
                    {
                        ExitfindMyDevice();
                        if (!endthread)
                        {
                            Thread.Sleep(2000);
                            FileIO.PostMessage(frmMainHandle, USBState, 1001, 1001);
                        }
                    }
                }
                else
                    if ((m.WParam.ToInt32() == DeviceManagement.DBT_DEVICEREMOVECOMPLETE))
                    {
                        //Find out if it's the MyHid.						
                        if (MyDeviceManagement.DeviceNameMatch(m, myDevicePathName))
                        {
                            isCount = false;
                            isConnect = false;
                            endthread = true;
                            myDeviceDetected = false;
                            FileIO.PostMessage(frmMainHandle, USBState, 1002, 1002);
                        }
                    }
            }
            catch (Exception) { }
        }

        //Use a routine from the DeviceManagement Class 
        //to request handle and event notifications for the device.
        private void RegistDeviceNotifications()
        {
            // Registers for the HID class GUID with whatever myDevicePathName and frmMainHandle
            // hold at the time of the call.
            Guid hidGuid = Guid.Empty;
            Hid.HidD_GetHidGuid(ref hidGuid);
            MyDeviceManagement.RegisterForDeviceNotifications(myDevicePathName, frmMainHandle, hidGuid, ref deviceNotificationHandle);
        }

        /// <summary>
        /// Runs in two phases over the HID interface list. While restart is true each interface is
        /// opened and its attributes are compared with the IDs; after a match restart is false and
        /// each further path is only added to devicePathNameList and the list is scanned for a
        /// write path. The loop ends when that scan sets myDeviceDetected or when enumeration
        /// fails. After cleanup it checks the capabilities, registers for notifications, opens the
        /// read and write handles and starts the reader thread.
        /// </summary>
        private bool FindTheHid(int myVendorID, int myProductID)
        {
            string devicePathName;
            Guid hidGuid = Guid.Empty;
            Int32 bytes = 0;
            bool success = false;

            bool restart = true;
            Int32 property = 0;
            IntPtr deviceInfoSet = new IntPtr();
            DeviceManagement.SP_DEVICE_INTERFACE_DATA interfaceData = new DeviceManagement.SP_DEVICE_INTERFACE_DATA();
            IntPtr detailDataBuffer = IntPtr.Zero;

            try
            {
                // Cleared first, so a search that throws early reports no device.
                myDeviceDetected = false;
                // The reader of an earlier connection has ended, so its handles are closed here.
                if (hidHandle != null) hidHandle.Close();
                if (readHandle != null) readHandle.Close();
                if (writeHandle != null) writeHandle.Close();
                Hid.HidD_GetHidGuid(ref hidGuid);

                //Get a handle to all devices that are part of the Hid class.
                //Fill in the DIGCF fields as appropriate for the type of devices you want.
                deviceInfoSet = DeviceManagement.SetupDiGetClassDevs(
                ref hidGuid,
                IntPtr.Zero,
                IntPtr.Zero,
                DeviceManagement.DIGCF_PRESENT | DeviceManagement.DIGCF_INTERFACEDEVICE);

                try
                {
                    //Begin with 0 and increment through the device information set until
                    //no more devices are available.
                    property = 0;

                    //The cbSize element of the MyInterfaceData structure must be set to
                    //the structure's size in bytes.
                    //The size is 28 bytes for 32-bit code and 32 bytes for 64-bit code.
                    interfaceData.cbSize = Marshal.SizeOf(interfaceData);

                    do
                    {
                        //Begin with 0 and increment through the device interface list.
                        //Get a handle to a device. Requires the Device Interface GUID.
                        //The returned handle is stored in InterfaceData.
                        success = DeviceManagement.SetupDiEnumDeviceInterfaces(
                            deviceInfoSet,
                            IntPtr.Zero,
                            ref hidGuid,
                            property,
                            ref interfaceData);

                        // Enumeration failed, which happens past the last interface; if a match
                        // was already found the list gets one last scan for a write path before
                        // the loop ends.
                        if (success == false)
                        {
                            if (restart == false)
                            {
                                try
                                {
                                    foreach (string s in devicePathNameList)
                                    {
                                        // Convert.ToString(x, 16) gives lowercase hex without
                                        // leading zeros, so PID 0x0A1B is looked for as "a1b", and
                                        // IndexOf compares case-sensitively.
                                        if (s.IndexOf(Convert.ToString(MOUSEPID, 16)) > -1)
                                        {
                                            if (s.IndexOf("col04") > -1 && s.IndexOf(Convert.ToString(MOUSEPID, 16)) > -1)
                                            {
                                                myDeviceDetected = true;
                                                myDevicePathOutput = s;
                                            }
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        else
                        {
                            //Get the device path name that Windows requires to communicate with the device.
                            //The first call to setupDiGetDeviceInterfaceDetail retrieves the required BufferSize.
                            success = DeviceManagement.SetupDiGetDeviceInterfaceDetail(deviceInfoSet,
                            ref interfaceData, IntPtr.Zero, 0, ref bytes, IntPtr.Zero);

                            //Allocate memory for the buffer that's passed to SetupDiGetDeviceInterfaceDetail.
                            detailDataBuffer = Marshal.AllocHGlobal(bytes);

                            //Store cbSize in the first bytes of the array. 
                            //The number of bytes varies with 32- and 64-bit systems.
                            Marshal.WriteInt32(detailDataBuffer, ((IntPtr.Size == 4) ? (4 + Marshal.SystemDefaultCharSize) : 8));

                            // Call SetupDiGetDeviceInterfaceDetail a second time to get the device path name.
                            // This time, pass a pointer to DetailDataBuffer and the returned BufferSize.
                            success = DeviceManagement.SetupDiGetDeviceInterfaceDetail(deviceInfoSet,
                            ref interfaceData, detailDataBuffer, bytes, ref bytes, IntPtr.Zero);

                            //Skip over cbsize (4 bytes) to get the device path name.
                            var pDevicePathName = new IntPtr(detailDataBuffer.ToInt64() + 4);

                            //Get the device path name from the structure.
                            devicePathName = Marshal.PtrToStringAuto(pDevicePathName);
                            // Every enumerated path is recorded, including those before the match,
                            // so both the write-path scan and the update-device check below see
                            // the whole set enumerated so far.
                            devicePathNameList.Add(devicePathName);
                            // No match yet: the interface is opened read-only and overlapped,
                            // sharing read and write, just to read its attributes.
                            if (restart == true)
                            {
                                hidHandle = FileIO.CreateFile(devicePathName, (uint)BaseCommon.EFileAccess.GenericRead, (uint)(BaseCommon.EFileShare.Read | BaseCommon.EFileShare.Write), IntPtr.Zero, (uint)BaseCommon.ECreationDisposition.OpenExisting, (uint)BaseCommon.EFileAttributes.Overlapped, 0);

                                // An invalid handle is neither checked further nor closed here;
                                // the loop moves on to the next interface.
                                if (!(hidHandle.IsInvalid))
                                {
                                    //The returned handle is valid, 
                                    //so find out if this is the device we're looking for.
                                    //Set the Size property of DeviceAttributes to the number of bytes in the structure.
                                    MyHid.DeviceAttributes.Size = Marshal.SizeOf(MyHid.DeviceAttributes);

                                    //Retrieve the information from the Hid driver about the device 
                                    //specified by the Handle that CreateFile returned.  
                                    //The information goes in a HIDD_ATTRIBUTES structure.           
                                    success = Hid.HidD_GetAttributes(hidHandle, ref MyHid.DeviceAttributes);

                                    //Find out if the device matches the one we're looking for.
                                    if (success == true)
                                    {
                                        // A vendor ID of 0 makes the search fall back to the
                                        // MOUSEVID and MOUSEPID fields.
                                        if (myVendorID != 0)
                                        {
                                            // Requiring "col04" in the path keeps only that
                                            // collection of the device, even though all its
                                            // collections share the same VID and PID.
                                            if ((MyHid.DeviceAttributes.VendorID == myVendorID) && (MyHid.DeviceAttributes.ProductID == myProductID) && devicePathName.IndexOf("col04") > -1)
                                            {
                                                myDevicePathName = devicePathName;
                                                // From the next pass on, interfaces are only listed
                                                // and scanned, not opened.
                                                restart = false;
                                            }
                                            else
                                            {
                                                //It's not a match, so close the handle.
                                                myDeviceDetected = false;
                                                hidHandle.Close();
                                            }
                                        }
                                        else
                                        {
                                            if ((MyHid.DeviceAttributes.VendorID == MOUSEVID) && (MyHid.DeviceAttributes.ProductID == MOUSEPID) && devicePathName.IndexOf("col04") > -1)
                                            {
                                                myDevicePathName = devicePathName;
                                                restart = false;
                                            }
                                            else
                                            {
                                                myDeviceDetected = false;
                                                hidHandle.Close();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Attributes could not be read, so the handle is closed
                                        // and the search continues.
                                        myDeviceDetected = false;
                                        hidHandle.Close();
                                    }
                                }
                            }
                            else
                            {
                                // After a match, each new path triggers a scan of the whole list;
                                // the matched path is already in it, so when it contains the hex
                                // PID the loop ends on the next interface or at the end of the
                                // enumeration.
                                try
                                {
                                    foreach (string s in devicePathNameList)
                                    {
                                        if (s.IndexOf(Convert.ToString(MOUSEPID, 16)) > -1)
                                        {
                                            if (s.IndexOf("col04") > -1 && s.IndexOf(Convert.ToString(MOUSEPID, 16)) > -1)
                                            {
                                                myDeviceDetected = true;
                                                myDevicePathOutput = s;
                                            }
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                            //Free the memory used by the detailDataBuffer.
                            Marshal.FreeHGlobal(detailDataBuffer);
                            // Zeroing the pointer keeps the finally block from freeing the same
                            // memory a second time.
                            detailDataBuffer = IntPtr.Zero;
                        }

                        //Increment property to look at the next device.
                        property++;
                    }

                    while (!myDeviceDetected && success);
                   
                }
                catch (Exception) { }
            }
            finally
            {
                //Free the memory reserved for devInfoSet by calling SetupDiDestroyDeviceInfoList.
                if (detailDataBuffer != IntPtr.Zero )
                {
                    // Reached only if an exception interrupted a pass between allocation and free.
                    Marshal.FreeHGlobal(detailDataBuffer);
                }
                if (deviceInfoSet != IntPtr.Zero)
                {
                    DeviceManagement.SetupDiDestroyDeviceInfoList(deviceInfoSet);
                }
            }
            try
            {
                // myDeviceDetected is set only by a list scan that also set myDevicePathOutput, so
                // the write path is known here.
                if (myDeviceDetected)
                {
                    //The device was detected.
                    //Register to receive notifications if the device is removed 
                    //or attached.
                    try
                    {
                        success = MyDeviceManagement.RegisterForDeviceNotifications(myDevicePathName,
                        frmMainHandle, hidGuid, ref deviceNotificationHandle);
                    }
                    catch (Exception) { }

                    //Learn the capabilities of the device.    
                    MyHid.Capabilities = MyHid.GetDeviceCapabilities(hidHandle);
                    // Returns before the update-device check and before the list is cleared, and
                    // no reader starts for this device.
                    if (MyHid.Capabilities.InputReportByteLength != 8) //判断是否是正确的底层。
                    {
                        myDeviceDetected = false;
                        return false;
                    }

                    // Handles are opened and the reader started only when notification
                    // registration succeeded; myDeviceDetected is returned either way.
                    if (success)
                    {
                        //Find out if the device is a system mouse or keyboard.      
                        hidUsage = MyHid.GetHidUsage(MyHid.Capabilities);

                        //Get the number of input and output buffers available.
                        GetInputReportBufferSize();

                        // Kept true while the handles are opened, so no reader loop can run before
                        // the thread below starts.
                        endthread = true;
                        // Overlapped, because MyThreadMethod reads with an OVERLAPPED structure
                        // and waits on its event.
                        readHandle = FileIO.CreateFile(myDevicePathName, (uint)BaseCommon.EFileAccess.GenericRead, (uint)(BaseCommon.EFileShare.Read | BaseCommon.EFileShare.Write), IntPtr.Zero, (uint)BaseCommon.ECreationDisposition.OpenExisting, (uint)BaseCommon.EFileAttributes.Overlapped, 0);
                        // Opened on myDevicePathOutput, which can differ from the read path, with
                        // read and write access for SetDataOut and the feature calls.
                        writeHandle = FileIO.CreateFile(myDevicePathOutput, (uint)BaseCommon.EFileAccess.GenericWrite | (uint)BaseCommon.EFileAccess.GenericRead, (uint)(BaseCommon.EFileShare.Read | BaseCommon.EFileShare.Write), IntPtr.Zero, (uint)BaseCommon.ECreationDisposition.OpenExisting, 0, 0);

                        if (readHandle.IsInvalid)
                        {
                            //The device isn't recognized as a MyHid.    
                            endthread = true;
                        }
                        else
                        {
                            //Save device version number for all device actions.
                            Ver = MyHid.DeviceAttributes.VersionNumber;
                            // Discards reports queued before the reader starts, so the thread sees
                            // only new ones.
                            MyHid.FlushQueue(readHandle);
                            //Initialize some buffers.                                                           
                            endthread = false;
                            //Start a thread for reading from the device.
                            ParameterizedThreadStart pts = new ParameterizedThreadStart(MyThreadMethod);
                            // The thread is a background thread, so it does not keep the process
                            // alive; its start argument is null and not read.
                            myThread = new Thread(pts);
                            myThread.IsBackground = true;
                            myThread.Start(null);
                        }
                    }
                }

                // Not found: the paths are checked for the update-device IDs and then the
                // bootloader IDs; for example PID 0x1234 and VID 0x5678 require both "1234" and
                // "5678" somewhere in one path.
                if (!myDeviceDetected)
                {
                    if (!isMouseUpdate)
                    {
                        foreach (string s in devicePathNameList)
                        {
                            if (s.IndexOf(Convert.ToString(PID, 16)) > -1)
                            {
                                if (s.IndexOf(Convert.ToString(VID, 16)) > -1)
                                {
                                    isMouseUpdate = true;
                                }
                            }
                        }
                    }
                    if (!isMouseUpdate)
                    {
                        foreach (string s in devicePathNameList)
                        {
                            if (s.IndexOf(Convert.ToString(BootloaderPID, 16)) > -1)
                            {
                                if (s.IndexOf(Convert.ToString(BootloaderVID, 16)) > -1)
                                {
                                    isMouseUpdate = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Cleared after a successful search so the next enumeration starts from an
                    // empty list.
                    devicePathNameList.Clear();
                }
                return myDeviceDetected;
            }
            catch (Exception)
            {
                return myDeviceDetected;
            }
        }

        //--------------------------------------------------------------
        // Gets the number of input buffers of the device.
        //--------------------------------------------------------------
        private void GetInputReportBufferSize()
        {
            // Any exception from the query is rethrown to FindTheHid, whose outer catch returns
            // myDeviceDetected.
            Int32 bufferSize = 0;

            try
            {
                // Call the GetNumInputBuffers routine to get the current number of buffers.
                bool success = MyHid.GetNumberOfInputBuffers(hidHandle, ref bufferSize);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void IsNewDevice()
        {
            // Byte 0 of the report is 0x06 and byte 1 is 0xC1; the same array receives the reply
            // read back below.
            byte[] outputBuffer = { 0x06, 0xC1, 0, 0, 0, 0, 0, 0 };
            bool success = Hid.HidD_SetFeature(writeHandle, outputBuffer, outputBuffer.Length);
            // Gives the device 30 ms to prepare the reply before the feature report is read back.
            Thread.Sleep(30);
            success = Hid.HidD_GetFeature(writeHandle, outputBuffer, outputBuffer.Length);
            if (outputBuffer[2] == 0x0e) isNewVer = true; else isNewVer = false;
        }
        //--------------------------------------------------------------------
        // The ReadInputReports thread routine sits in a loop and reads input reports.
        // When it receives reports it posts the results to the main form.
        //--------------------------------------------------------------------
        private void MyThreadMethod(object FormHandle)
        {
            // One event, one unmanaged report buffer and one unmanaged OVERLAPPED structure are
            // created once and reused for every read until the loop ends.
            IntPtr hEventObject = IntPtr.Zero;
            NativeOverlapped HidOverlapped = new NativeOverlapped();
            IntPtr lpOverLap = IntPtr.Zero;
            IntPtr unmanagedPointer = IntPtr.Zero;
            int numberOfBytesRead = 0;
            int result = 0;
            byte[] inputBuffer = null;
            Boolean success = false;

            int bufferSize = 0;

            try
            {
                //Create a buffer for an input report. 
                inputBuffer = new Byte[MyHid.Capabilities.InputReportByteLength];
                Hid.HidD_GetNumInputBuffers(readHandle, ref bufferSize);

                //Format an OVERLAPPED structure that's required for ReadFile to do overlapped I/O.
                //Create an event object for the overlapped structure's hEvent member.
                hEventObject = FileIO.CreateEvent(IntPtr.Zero, false, false, "");
                HidOverlapped.OffsetLow = 0;
                HidOverlapped.OffsetHigh = 0;
                HidOverlapped.EventHandle = hEventObject;

                //Allocate memory for the unmanaged input report buffer.       
                unmanagedPointer = Marshal.AllocHGlobal(inputBuffer.Length);

                //Allocate memory for the unmanaged overlapped structure.
                lpOverLap = Marshal.AllocHGlobal(Marshal.SizeOf(HidOverlapped));

                //Store the overlapped structure in unmanaged memory.   
                Marshal.StructureToPtr(HidOverlapped, lpOverLap, false);

                while (!endthread)
                {
                    if ((readHandle != null) || (!readHandle.IsInvalid))
                    {
                        //*** API call to ReadFile that does an overlapped read 
                        //and fills the unmanaged input buffer.
                        //The ReadFile call includes the optional pointer to the overlapped structure.
                        success = FileIO.ReadFile(readHandle, unmanagedPointer, inputBuffer.Length, ref numberOfBytesRead, lpOverLap);
                        int a = 0;
                        if (!success)
                        {
                            a = Hid.GetLastError();
                            a = Marshal.GetLastWin32Error();
                        }

                        //The WaitForSingleObject method waits for the event object to be signaled.
                        result = FileIO.WaitForSingleObject(hEventObject, 200);
                        
                        switch (result)
                        {
                            //The read operation completed successfully
                            case 0:
                                // Gets the byte count actually read, so only that many bytes are
                                // copied into the cleared managed buffer.
                                FileIO.GetOverlappedResult(readHandle, lpOverLap, ref numberOfBytesRead, false);
                                Array.Clear(inputBuffer, 0, inputBuffer.Length);
                                Marshal.Copy(unmanagedPointer, inputBuffer, 0, numberOfBytesRead);

                                // Only reports whose first byte, the report ID, is 4 are parsed;
                                // others are read and dropped.
                                if (inputBuffer[0] == 4)
                                {
                                    #region "判断结果进行相应操作  未解压"

                                    #region "处理操作完成的状态----消息"
                                    // Byte 3 selects the event; for 0xAA byte 4 picks the
                                    // sub-action. Both switches on byte 3 run for each report, and
                                    // their codes do not overlap.
                                    switch (inputBuffer[3])
                                    {
                                        case 0xAA:
                                            switch (inputBuffer[4])
                                            {
                                                case 0x11:
                                                    // Starts control.exe as a new process from the
                                                    // reader thread.
                                                    System.Diagnostics.Process.Start("control.exe");
                                                    break;
                                                case 0x22:
                                                    // Byte 2 of the report goes to the window as lParam,
                                                    // with wParam 200.
                                                    int Efuse = inputBuffer[2];
                                                    FileIO.PostMessage(frmMainHandle, USBState, 200, Efuse);
                                                    break;
                                                case 0x33:
                                                    // The two key codes are pressed in list order and
                                                    // then released in the same order, after which 105
                                                    // is posted.
                                                    List<int> num = new List<int>();
                                                    num.Add(0x11);
                                                    num.Add(0x43);
                                                    foreach (int s in num)
                                                    {
                                                        FileIO.keybd_event((byte)s, FileIO.MapVirtualKey((byte)s, 0), FileIO.KEYEVENTF_EXTENDEDKEY, 0);
                                                    }
                                                    foreach (int s in num)
                                                    {
                                                        // Each key gets two key-up events: one with the
                                                        // extended flag and its mapped scan code, one plain
                                                        // with scan code 0.
                                                        FileIO.keybd_event((byte)s, FileIO.MapVirtualKey((byte)s, 0), FileIO.KEYEVENTF_EXTENDEDKEY | FileIO.KEYEVENTF_KEYUP, 0);
                                                        FileIO.keybd_event((byte)s, 0, FileIO.KEYEVENTF_KEYUP, 0);
                                                    }
                                                    FileIO.PostMessage(frmMainHandle, USBState, 105, 1);
                                                    break;
                                                case 0x55:
                                                    //drag
                                                    FileIO.PostMessage(frmMainHandle, USBState, 104, 1);
                                                    break;

                                            }
                                            break;
                                        case 0xBB://获取底层版本号消息
                                            FileIO.PostMessage(frmMainHandle, USBState, 101, 1);
                                            break;
                                        case 0xCC://DPI灯IC休眠
                                            // Posts the stored CurDPILevel; this report does not
                                            // change it.
                                            FileIO.PostMessage(frmMainHandle, USBState, 106, CurDPILevel);
                                            break;
                                        case 0x09:
                                            Byte checksum = Convert.ToByte((inputBuffer[1] & 0xF0) >> 4);
                                            // Only the low nibble of byte 1 is compared: byte 1 =
                                            // 0x3A with CheckSum = 0x1A passes because both end in
                                            // A, and on a mismatch the rest of the 0x09 handling
                                            // is skipped.
                                            Byte checksumTemp = Convert.ToByte(inputBuffer[1] & 0xF);
                                            if (checksumTemp != (CheckSum & 0xF))
                                            {
                                                Debug.WriteLine("CheckSum 不正确！");
                                                break;
                                            }
                                            if (inputBuffer[4] != 0 || inputBuffer[5] != 0)
                                            {
                                                // Bytes 4 and 5 form a big-endian value: 0x01 and
                                                // 0x20 give 0x0120 = 288.
                                                int FlashSize = inputBuffer[4] << 8;
                                                FlashSize |= inputBuffer[5];
                                                FLASHSize = FlashSize;
                                            }

                                            switch (TempTag)
                                            {
                                                case 0x01:
                                                    if (Macro != null) Macro();
                                                    break;
                                                case 0x02:
                                                    if (Macro != null) Macro();
                                                    break;
                                                case 0x03:
                                                    break;
                                            }
                                            break;
                                    }
                                    #endregion
                                    #region "查询结果到变量中 的同时列出消息"
                                    #region "Apply---Value Work"

                                    switch (inputBuffer[3])
                                    {
                                        case 0x03:
                                            myLight.Clear();
                                            myLight.Add(inputBuffer[4]);
                                            myLight.Add(inputBuffer[5]);
                                            myLight.Add(inputBuffer[6]);
                                            // The rate comes from byte 2, and the three light
                                            // bytes are stored before the window is told with 103.
                                            CurRPRate = inputBuffer[2];
                                            FileIO.PostMessage(frmMainHandle, USBState, 103, CurRPRate);
                                            break;
                                        case 0x05:
                                            // arr is filled before 102 is posted, so the window
                                            // can read it when it handles the message.
                                            arr.Clear();
                                            arr.Add(inputBuffer[2]);
                                            arr.Add(inputBuffer[4]);
                                            arr.Add(inputBuffer[5]);
                                            arr.Add(inputBuffer[7]);
                                            arr.Add(inputBuffer[6]);
                                            // The DPI level comes from byte 1 of the 0x05 report.
                                            CurDPILevel = inputBuffer[1];
                                            FileIO.PostMessage(frmMainHandle, USBState, 102, CurDPILevel);
                                            break;
                                    }

                                    #endregion



                                    #endregion
                                    #endregion
                                }
                                break;

                            //The read operation has timed out so cancel the I/O request.
                            case 258:
                                // Cancelling the pending read frees the buffer and OVERLAPPED for
                                // the ReadFile of the next pass.
                                if (!readHandle.IsClosed)
                                {
                                    FileIO.CancelIo(readHandle);
                                }
                                break;


                            // Any other wait result also cancels the pending read, and the loop
                            // carries on.
                            default:
                                {
                                    if (!readHandle.IsClosed)
                                    {
                                        FileIO.CancelIo(readHandle);
                                    }
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // Ends the loop when readHandle is not usable.
                        endthread = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Each pass ends its read, by completion or CancelIo, so the event and the buffers
                // are no longer in use.
                FileIO.CloseHandle(hEventObject);
                Marshal.FreeHGlobal(unmanagedPointer);
                Marshal.FreeHGlobal(lpOverLap);
            }
        }

        #endregion
        #region "Send Report To Device"
        #region "SetDataOut"
        /// <summary>
        /// Overwrites byte 0 of the caller's array with report ID 4 and writes the whole array
        /// synchronously; returns false if writeHandle is null or invalid, or if an exception is
        /// thrown.
        /// </summary>
        public bool SetDataOut(Byte[] outputBuffer)
        {
            bool success = false;
            try
            {
                if ((writeHandle != null) && (!writeHandle.IsInvalid))
                {
                    outputBuffer[0] = 4;

                    int bytesWritten = 0;

                    success = FileIO.WriteFile(writeHandle, outputBuffer, outputBuffer.Length, ref bytesWritten, IntPtr.Zero);
                }
                return success;
            }
            catch (Exception)
            {
                return success;
            }
        }


        /// <summary>
        /// Same as the single-argument form, but with isSendnum false the same report is written
        /// twice; the result of the last write is returned.
        /// </summary>
        public bool SetDataOut(Byte[] outputBuffer, Boolean isSendnum)
        {
            bool success = false;
            try
            {
                if ((writeHandle != null) && (!writeHandle.IsInvalid))
                {
                    outputBuffer[0] = 4;

                    // isSendnum true gives one write and false gives two, counted down by the loop
                    // below.
                    int i = 1;
                    if (isSendnum) i = 1;
                    else i = 2;
                    int bytesWritten = 0;

                    while (i != 0)
                    {
                        success = FileIO.WriteFile(writeHandle, outputBuffer, outputBuffer.Length, ref bytesWritten, IntPtr.Zero);
                        i--;
                    }
                }
                return success;
            }
            catch (Exception)
            {
                return success;
            }
        }


        #endregion

        #endregion
    }
}
