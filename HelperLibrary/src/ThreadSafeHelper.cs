/*
 * Sets a control's Enabled or Text from any thread. When the control needs invoking, the change is
 * queued with BeginInvoke on the context control's UI thread and the call returns before it takes
 * effect; otherwise it is applied immediately.
 */
using System.Windows.Forms;

namespace HelperLibrary
{
    public static class ThreadSafeHelper
    {
        public static void EnableThreadSafe(this Control control, Control context, bool enable)
        {
            if (control.InvokeRequired)
            {
                context.BeginInvoke(new MethodInvoker(() => { control.Enabled = enable; }));
            }
            else
                control.Enabled = enable;
        }

        public static void UpdateTextThreadSafe(this Control control, Control context, string text)
        {
            if (control.InvokeRequired)
            {
                context.BeginInvoke(new MethodInvoker(() => { control.Text = text; }));
            }
            else
                control.Text = text;
        }
    }
}
