using System;
using System.Linq;
using HelperLibrary;
using ZenriNix;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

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
            var loaded = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                OwnSyncContext();
                try { body(); }
                catch (Exception e) { failure = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs the main form with its own message loop (Application.Run on an STA thread), as the
        /// program does, waits for its connection panel and runs the body on the calling thread;
        /// the body reaches the form through On and Until. Then the form closes through its own
        /// teardown, so no handler of it stays subscribed to the static events later forms raise.
        /// </summary>
        public static void WithMainForm(Action<DorneLinConfigForm> body)
        {
            // The closing flags are static: a form closed earlier in this process leaves them set.
            SetStatic(typeof(DorneLinConfigForm), "mFormClosing", false);
            SetStatic(typeof(DorneLinConfigForm), "mFormReadyToClose", false);
            DorneLinConfigForm form = null;
            Exception failure = null;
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
            finally
            {
                if (form != null && !form.IsDisposed) form.BeginInvoke((Action)form.Close);
                thread.Join(30000);
                DetachDisposed();
            }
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
}
