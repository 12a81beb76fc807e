using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MG400;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MG400.Tests
{
    /// <summary>
    /// Drives the forms as a user would: runs their handlers, answers their dialogs, pumps their
    /// messages, and reads the stand-in device's log.
    /// </summary>
    static class Ui
    {
        public static readonly string Log = Path.Combine(Path.GetTempPath(), "mg400-stub-" + Guid.NewGuid().ToString("N") + ".log");

        static Ui()
        {
            // The user's folder of a run of its own, where the program copies its language files.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "mg400-home-" + Guid.NewGuid().ToString("N")));
        }

        [DllImport("user32.dll")]
        public static extern void MG400Stub_Plug(int device);

        [DllImport("user32.dll")]
        public static extern void MG400Stub_Send(byte[] report);

        /// <summary>
        /// Pumps the window messages until the condition holds or the time is up.
        /// </summary>
        public static bool Pump(Func<bool> until, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        private static MethodInfo Method(object target, string method)
        {
            MethodInfo m = null;
            for (Type type = target.GetType(); m == null && type != null; type = type.BaseType)
                m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            return m;
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = Method(target, method);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            FieldInfo f = null;
            while (f == null && type != null) { f = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public); type = type.BaseType; }
            return (T)f.GetValue(target);
        }

        /// <summary>
        /// A left click of the control as the form wired it: its MouseUp, or its Click.
        /// </summary>
        public static void Click(object form, string handler)
        {
            MethodInfo m = Method(form, handler);
            object e = m.GetParameters()[1].ParameterType == typeof(MouseEventArgs) ? new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) : (object)EventArgs.Empty;
            try { m.Invoke(form, new object[] { form, e }); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// When a dialog of type T opens (modal or not), hands it to answer once it has loaded.
        /// </summary>
        public static System.Windows.Forms.Timer Answer<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (which == null || which(f)));
                if (dialog == null) return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// A fresh copy of the program's default config file, made the current one.
        /// </summary>
        public static string NewConfig()
        {
            string path = Path.Combine(Path.GetTempPath(), "mg400-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "MG400.xml"), path);
            MainForm.m_sCurConfigFile = path;
            return path;
        }

        /// <summary>
        /// The program's main window, shown with the given device plugged in (0 none, 1 the
        /// mouse, 2 the bootloader), after its Load has run.
        /// </summary>
        public static MainForm Start(int device = 1)
        {
            Environment.SetEnvironmentVariable("MG400_STUB_LOG", Log);
            NewConfig();
            DeviceInfo._HID.openfw = false;
            DeviceInfo._HID.endthread = true;
            if (DeviceInfo._HID.myThread != null) DeviceInfo._HID.myThread.Join();
            DeviceInfo._HID.myDeviceDetected = false;
            MG400Stub_Plug(device);
            MainForm main = new MainForm();
            main.Show();
            Pump(() => false, 300);
            return main;
        }

        /// <summary>
        /// Real X input, as a user gives it (xdotool), without waiting for it.
        /// </summary>
        public static void Xdo(string args)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", args) { UseShellExecute = false });
        }

        public static string[] LogLines()
        {
            return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
        }
    }
}
