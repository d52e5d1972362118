/*
 * Helpers that play the host program's part for the controls under test: they run code on a UI
 * thread, host controls in a window, pump messages while waiting, reach named or private members,
 * add devices to the static pool, and point the web API setting at a local listener.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Client.Comm.VideoEnum;
using Client.DataPool;
using Xunit;

// The pools, the settings and the open forms are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.GIS.Tests
{
    /// <summary>
    /// What a host program does around the controls: a UI thread, a window, the device pool.
    /// </summary>
    static class Ui
    {
        public static void Run(Action body)
        {
            Exception error = null;
            // WinForms controls need an STA thread, so each body runs on a new one and the caller
            // blocks until it ends.
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // The captured exception is rethrown with its first stack trace, so assertion failures
            // inside body fail the test.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static Form Show(Control control)
        {
            // Showing a host form creates the handles and raises Load, which some controls need
            // before they work; disposing the returned form also disposes the control.
            Form form = new Form { Width = 900, Height = 600 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Pumps messages until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // The condition is checked before the time limit, and messages are pumped every 10
                // ms, so timer and async UI work can run between checks.
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all nested controls; no match throws, and a control of another type fails
            // the cast.
            return (T)root.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name; the owner's own type must declare it.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static NodeModeEx AddDevice(string devId, int nOnline, double lat, double lng)
        {
            // Coordinates go into both the device model and the GPS model, because the tested code
            // reads either.
            NodeModeEx node = new NodeModeEx
            {
                oDvsModel = new DvsModel { szIDNO = devId, szName = devId, nOnline = nOnline, nWeiDu = lat, nJingDu = lng },
                oGPSVehicleModel = new GPSVehicleModel { DeviceId = devId, nWeiDu = lat, nJingDu = lng },
                oDeviceInfoModel = new DeviceInfoModel()
            };
            TreeNodeDataPool.Add(NodeType.mediaDevice, node);
            return node;
        }

        /// <summary>A loopback web API on a free port; the setting points at it.</summary>
        public static HttpListener ListenWebApi()
        {
            // Binding port 0 makes the system pick a free port, which is read back and released
            // for the HTTP listener.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Also changes the shared setting, so any later web call in the run goes to this port.
            LocalConfig.RunConfig.WebApiUrl = "http://127.0.0.1:" + port + "/";
            return listener;
        }
    }
}
