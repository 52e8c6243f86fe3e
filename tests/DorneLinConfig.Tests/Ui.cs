using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using HelperLibrary;
using TransmitterSim;
using Xunit;
using ZenriNix;
using ZenriNix.Helpers.PulseChartHelp;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorneLinConfig.Properties;

namespace DorneLinConfig.Tests
{
    /// <summary>
    /// Runs a test on its own STA thread with a WinForms message loop, as the program runs its
    /// main form, and reaches the form's private controls and handlers by name.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                OwnSyncContext();
                try { body(); }
                catch (Exception e) { failure = e; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(60000)) throw new TimeoutException("The body did not end");
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Runs the main form with its own message loop (Application.Run on an STA thread), as the
        /// program does, with the given transmitters in range (the default ones when null) and the
        /// saved interface, password (standard level by default) and check box choices. Waits for
        /// its connection panel and runs the body on the calling thread; the body reaches the form
        /// through On and Until. Then the form closes through its own teardown, so no handler of it
        /// stays subscribed to the static events later forms raise, and what the form and the test
        /// changed is put back.
        /// </summary>
        public static void WithMainForm(Action<DorneLinConfigForm> body, List<SimulatedTransmitter> inRange = null,
            string previousInterface = "default", string password = "123", bool showHeartbeat = false, bool showDualRate = false)
        {
            var settings = Settings.Default;
            var savedAir = Air.InRange;
            List<string> savedFilter = WindowsBleWatcher.NameFilter, savedDongleFilter = BleDongleHelper.NameFilter;
            string savedInterface = settings.PreviousConnectionInterface, savedPort = settings.PreviousComPort,
                savedPassword = settings.Password, savedFolder = settings.ScreenCaptureFolder;
            bool savedHeartbeat = settings.ShowHeartbeat, savedDualRate = settings.ShowDualRate;
            int savedChartTime = PulseChartHelper.ChartTime;
            Air.InRange = inRange ?? savedAir;
            settings.PreviousConnectionInterface = previousInterface;
            settings.Password = password;
            settings.ShowHeartbeat = showHeartbeat;
            settings.ShowDualRate = showDualRate;
            // As at the program's start: choosing the saved tab changes the interface, and a form
            // closed while connecting does not keep the next one from changing tabs or modes.
            GlobalConfig.ConnectionInterface = ConnectionType.None;
            GlobalConfig.Connecting = false;
            // The closing flags are static: a form closed earlier in this process leaves them set.
            SetStatic(typeof(DorneLinConfigForm), "mFormClosing", false);
            SetStatic(typeof(DorneLinConfigForm), "mFormReadyToClose", false);
            // So is the handle that serial exchanges hold: one a closed form left mid-exchange
            // would keep this form's own exchanges, and its closing, waiting.
            ((EventWaitHandle)typeof(DorneLinConfigForm).GetField("mWaitHandle", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Set();
            DorneLinConfigForm form = null;
            Exception failure = null, handlerFailure = null;
            // Mono, taking the test host for a non-interactive program, ends the application on an
            // exception that a message handler leaves, where Windows offers to continue: continue,
            // print it, and give it as the cause if the body then fails.
            ThreadExceptionEventHandler keepFailure = (s, e) =>
            {
                Console.WriteLine("The form's message handler threw: " + e.Exception);
                handlerFailure = handlerFailure ?? e.Exception;
            };
            Application.ThreadException += keepFailure;
            var loaded = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                try
                {
                    OwnSyncContext();
                    // Static lists the constructor fills: a form made earlier in this process left its controls there.
                    foreach (var list in new[] { "mComboBoxList", "mCheckBoxList", "mLabelList" })
                        ((System.Collections.IList)typeof(DorneLinConfigForm).GetField(list, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
                    form = new DorneLinConfigForm();
                    // Runs after the form's own Load handler has reached its first await.
                    form.Load += (s, e) => loaded.Set();
                    Application.Run(form);
                }
                catch (Exception e) { failure = e; loaded.Set(); }
            });
            // A form thread that hangs must not keep the test process from ending.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            loaded.Wait(20000);
            try
            {
                if (failure != null) throw new Exception(failure.Message, failure);
                if (!Until(form, () => Get<Label>(form, "label_ConnectionBanner").Text == "Not Connected"))
                    throw new TimeoutException("The connection panel did not show");
                body(form);
            }
            catch (Exception) when (handlerFailure != null || (form?.IsHandleCreated == false && thread.Join(5000) && failure != null))
            {
                // The form's own fault comes first: an exception its message handlers left, or the
                // one that ended its message loop while the body ran.
                Exception fault = handlerFailure ?? failure;
                throw new Exception(fault.Message, fault);
            }
            finally
            {
                if (form != null && !form.IsDisposed) form.BeginInvoke((Action)form.Close);
                // A form whose thread hangs would hang the restore below too.
                if (!thread.Join(30000)) throw new TimeoutException("The form's thread did not end");
                Application.ThreadException -= keepFailure;
                // The form closes the endcap's port as it closes; one whose message loop ended
                // before that left it open.
                if (SerialPortHelper.PortIsOpen) SerialPortHelper.ClosePort();
                DetachDisposed();
                Air.InRange = savedAir;
                WindowsBleWatcher.NameFilter = savedFilter;
                BleDongleHelper.NameFilter = savedDongleFilter;
                PulseChartHelper.ChartTime = savedChartTime;
                SetStatic(typeof(DorneLinConfigForm), "mCurrentAccessLevel", AccessLevel.Customer);
                SetStatic(typeof(FirmwareUploadControl), "TxType", DorneLinType.None);
                GlobalConfig.TxIsConnected = false;
                GlobalConfig.NewBleTxType = DorneLinType.None;
                settings.PreviousConnectionInterface = savedInterface;
                settings.PreviousComPort = savedPort;
                settings.Password = savedPassword;
                settings.ScreenCaptureFolder = savedFolder;
                settings.ShowHeartbeat = savedHeartbeat;
                settings.ShowDualRate = savedDualRate;
                settings.Save();
            }
        }

        /// <summary>
        /// Runs the body with the main form connected over Windows BLE to the transmitter, the only
        /// one in range, once its configuration has been read.
        /// </summary>
        public static void WithConnectedForm(SimulatedTransmitter tx, Action<DorneLinConfigForm> body, string password = "123", bool showDualRate = false)
        {
            WithMainForm(form =>
            {
                ConnectOverWindowsBle(form);
                Assert.True(Until(form, () => Get<Label>(form, "label_ConfigBanner").Text == "Configuration Synced", 15000), "no configuration read");
                body(form);
            }, new List<SimulatedTransmitter> { tx }, password: password, showDualRate: showDualRate);
        }

        /// <summary>Selects the "Windows 10 Bluetooth" tab and waits until it lists every transmitter in range.</summary>
        public static ListBox ScanOverWindowsBle(DorneLinConfigForm form)
        {
            var list = Get<ListBox>(Get<BleWindowsConnectionControl>(form, "bleWindowsConnectionControl"), "listBox_Devices");
            On(form, () => Get<TabControl>(form, "tabControl_CommsInterface").SelectedIndex = 0);
            Assert.True(Until(form, () => list.Items.Count == Air.InRange.Count), "the scan list did not fill");
            return list;
        }

        /// <summary>Picks the first transmitter the "Windows 10 Bluetooth" tab lists and presses Connect.</summary>
        public static void ConnectOverWindowsBle(DorneLinConfigForm form)
        {
            var list = ScanOverWindowsBle(form);
            On(form, () =>
            {
                list.SelectedIndex = 0;
                Get<Button>(Get<BleWindowsConnectionControl>(form, "bleWindowsConnectionControl"), "button_Connect").PerformClick();
            });
        }

        /// <summary>Opens the endcap's port on the "USB Endcap" tab, which lists it by its by-id name.</summary>
        public static void OpenPortOnUsbTab(DorneLinConfigForm form, Pty endcap)
        {
            var usb = Get<UsbConnectionControl>(form, "usbConnectionControl");
            Assert.True(Until(form, () => Get<ComboBox>(usb, "comboBox_ComPortSelect").Text.StartsWith(endcap.PortName + " ")), "the port is not listed");
            On(form, () => Get<Button>(usb, "button_ComPortOpenClose").PerformClick());
            Assert.True(Until(form, () => Get<Label>(usb, "label_COMPortStatus").Text == "COM Port Open"), "the port did not open");
        }

        /// <summary>A transmitter heard over BLE as the DorneLin50-5A01 of TransmitterSim.Air.InRange.</summary>
        public static SimulatedTransmitter DorneLin50()
        {
            return OverBle("MB2_DorneLin50", "DorneLin50-5A01");
        }

        public static SimulatedTransmitter OverBle(string model, string name, ulong address = 0x0004A35A5A01)
        {
            return new SimulatedTransmitter(model) { AdvertisedName = name, BluetoothAddress = address, Rssi = -58, OverBle = true };
        }

        /// <summary>
        /// Raises SerialPortHelper.SerialPort's DataReceived on the calling thread, as Windows does on
        /// a thread of its own when bytes arrive; Mono never raises it.
        /// </summary>
        public static void RaiseDataReceived()
        {
            var args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
            typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(SerialDataReceivedEventArgs) }, null)
                .Invoke(SerialPortHelper.SerialPort, new[] { args });
        }

        /// <summary>A path in the repository (the folder that holds stubs/).</summary>
        public static string RepositoryPath(string path)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
            return Path.Combine(dir.FullName, path);
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts every continuation to one static control,
        /// made on the first thread that touched the class (an earlier test's, gone by now): make it
        /// anew on this thread, so the form's awaits come back here.
        /// </summary>
        public static void OwnSyncContext()
        {
            var control = new Control();
            control.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, control);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// The form's controls subscribe to static events and never leave them (the program has one
        /// form for its whole life); a form closed by an earlier test would still answer. Drops every
        /// handler whose target is a disposed control.
        /// </summary>
        public static void DetachDisposed(bool formAssemblyToo = true)
        {
            // Reading a class's statics runs its static constructor: the form's assembly only once a form was made.
            var assemblies = new[] { typeof(GlobalConfig).Assembly, typeof(SerialPortHelper).Assembly, typeof(DorneLinConfigForm).Assembly };
            foreach (var field in assemblies.Take(formAssemblyToo ? 3 : 2).SelectMany(a => a.GetTypes()).Where(t => !t.ContainsGenericParameters)
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                .Where(f => !f.IsInitOnly && !f.IsLiteral && typeof(Delegate).IsAssignableFrom(f.FieldType)))
            {
                var handler = (Delegate)field.GetValue(null);
                if (handler != null)
                {
                    field.SetValue(null, handler.GetInvocationList().Where(h => !(h.Target is Control c && c.IsDisposed)).Aggregate((Delegate)null, Delegate.Combine));
                }
            }
        }

        /// <summary>Runs the function on the control's UI thread and returns its result.</summary>
        public static T On<T>(Control control, Func<T> function)
        {
            return (T)control.Invoke(function);
        }

        public static void On(Control control, Action action)
        {
            control.Invoke(action);
        }

        /// <summary>Polls the condition on the control's UI thread until it holds or the time runs out.</summary>
        public static bool Until(Control control, Func<bool> condition, int timeoutMs = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!On(control, condition))
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        public static void SetStatic(Type type, string field, object value)
        {
            type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, value);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }
    }

    /// <summary>
    /// Answers each modal dialog as it opens, on whichever thread shows it: a message box is read
    /// into Texts and closed; any other dialog gets the answer given, run on its own thread.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly List<string> mTexts = new List<string>();
        private readonly HashSet<Form> mSeen = new HashSet<Form>();
        private readonly Action<Form> mAnswer;
        private readonly System.Threading.Timer mTimer;

        public Dialogs(Action<Form> answer = null)
        {
            mAnswer = answer;
            mTimer = new System.Threading.Timer(_ => Poll(), null, 50, 50);
        }

        /// <summary>The texts of the message boxes shown so far.</summary>
        public List<string> Texts
        {
            get { lock (mSeen) return mTexts.ToList(); }
        }

        private void Poll()
        {
            Form[] forms;
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            lock (mSeen)
            {
                foreach (Form dialog in forms.Where(f => f.Modal && f.IsHandleCreated && mSeen.Add(f)))
                {
                    if (dialog.GetType().Name == "MessageBoxForm")
                    {
                        mTexts.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog));
                        dialog.BeginInvoke(new Action(dialog.Close));
                    }
                    else if (mAnswer != null)
                    {
                        dialog.BeginInvoke(new Action(() => mAnswer(dialog)));
                    }
                }
            }
        }

        public void Dispose()
        {
            mTimer.Dispose();
        }
    }
}
