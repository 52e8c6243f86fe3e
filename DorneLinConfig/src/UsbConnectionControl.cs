/*
 * Lets the user pick a serial port from a list and open or close it through the static
 * SerialPortHelper, showing the port state in a button and a coloured status label. The button
 * only requests opening or closing. The controls are updated when SerialPortHelperMessageProvider
 * raises PortOpened, which routes true to OnComPortConnected and false to OnComPortDisconnected.
 * The list is refreshed on load and on each click of the drop-down, and the last opened port, kept
 * in user Settings, is preselected.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using HelperLibrary;

using ZenriNix;
using DorneLinConfig.Properties;
using HelperLibrary.EventArg;

namespace DorneLinConfig
{
    public partial class UsbConnectionControl : UserControl
    {
        private static readonly Color mNegativeColor = DorneLinConfigForm.NegativeBackgroundColor;
        private static readonly Color mPositiveColor = DorneLinConfigForm.PositiveColor;

        private static readonly string AppName = DorneLinConfigForm.AppName;

        public UsbConnectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Waits at least 250 ms, polling every 10 ms on the calling thread, before updating the
        /// UI. The drop-down is left disabled, so the selection cannot change while the port is
        /// open.
        /// </summary>
        private void OnComPortConnected()
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            while (stopwatch.ElapsedMilliseconds < 250)
            {
                System.Threading.Thread.Sleep(10);
            }

            button_ComPortOpenClose.Text = "Close COM Port";
            button_ComPortOpenClose.Enabled = true;

            label_Information.Text = "Press RESET button on USB endcap to connect to DorneLin";
            label_COMPortStatus.BackColor = mPositiveColor;
            label_COMPortStatus.Text = "COM Port Open";


            // Update Previous COM Port
            Settings.Default.PreviousComPort = SerialPortHelper.ConnectedPortShortName;

            Settings.Default.PreviousConnectionInterface = "USB Endcap";
            Settings.Default.Save();
        }

        private void OnComPortDisconnected()
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            while (stopwatch.ElapsedMilliseconds < 250)
            {
                System.Threading.Thread.Sleep(10);
            }

            comboBox_ComPortSelect.Enabled = true;

            button_ComPortOpenClose.Text = "Open COM Port";
            button_ComPortOpenClose.Enabled = true;

            label_Information.Text = "";
            label_COMPortStatus.BackColor = mNegativeColor;
            label_COMPortStatus.Text = "COM Port Closed";
        }

        public async Task GetComPorts()
        {
            // Skips refreshing while a port is open, so the list and its selection are not cleared
            // under a live connection.
            if (SerialPortHelper.SerialPort.IsOpen)
            {
                return;
            }

            comboBox_ComPortSelect.Items.Clear();
            comboBox_ComPortSelect.SelectedIndex = -1;

            try
            {
                List<string> result = await SerialPortHelper.GetLongPortNames(null);

                if (result.Count == 0)
                {
                    // An empty list is turned into an exception so it shares the catch path, which
                    // also handles any failure from GetLongPortNames.
                    throw new ArgumentNullException();
                }

                label_Information.Text = "";
                comboBox_ComPortSelect.Items.AddRange(result.ToArray());
            }
            catch
            {
                label_Information.Text = "No COM Ports Found";
                return;
            }

            if (comboBox_ComPortSelect.Items.Count > 0)
            {
                string PrevPort = Settings.Default.PreviousComPort;

                int i = 0;

                foreach (Object str in comboBox_ComPortSelect.Items)
                {
                    // Matches the short name at the start of the long name, so "COM1" does not
                    // match "COM10".
                    if(str.ToString().StartsWith(PrevPort + " "))
                    {
                       i = comboBox_ComPortSelect.Items.IndexOf(str);
                    }

                }

                // Defaults to the first entry when nothing matches; when several entries match,
                // the last one wins. Example: with "COM3" saved and the items "COM1 (x)" and "COM3
                // (y)", the index becomes 1.
                comboBox_ComPortSelect.SelectedIndex = i;
               
            }

        }

        public void TerminateInterface()
        {
            if (SerialPortHelper.PortIsOpen)
            {
                SerialPortHelper.ClosePort();
            }
        }



        /* ================================================
         * Event Handler
        ================================================== */
        private async void UsbConnectionControl_Load(Object sender, EventArgs e)
        {
            label_COMPortStatus.BackColor = mNegativeColor;
            label_COMPortStatus.ForeColor = Color.White;
            label_Information.Text = "";
            label_COMPortStatus.Text = "COM Port Closed";

            // Static event; the handler receives true when a port opens and false when it closes.
            SerialPortHelperMessageProvider.PortOpened += SerialPortHelper_PortOpened;

            await GetComPorts();
        }

        private void Button_ComPortOpenClose_Click(Object sender, EventArgs e)
        {
            // Both controls are disabled first to block repeated clicks. The failure paths
            // re-enable them, and on success they stay disabled until the PortOpened handler
            // re-enables the button.
            comboBox_ComPortSelect.Enabled = false;
            button_ComPortOpenClose.Enabled = false;

            if (SerialPortHelper.PortIsOpen == false)
            {  
                if (comboBox_ComPortSelect.SelectedIndex == -1)
                {
                    label_Information.Text = "Please select a COM Port from the drop-down";
                    comboBox_ComPortSelect.Enabled = true;
                    button_ComPortOpenClose.Enabled = true;
                    return;
                }

                // Passes the displayed long name, not the short name, to OpenPort.
                if (!SerialPortHelper.OpenPort(comboBox_ComPortSelect.Text))
                {
                    label_Information.Text = "Please select a valid COM Port";
                    comboBox_ComPortSelect.Enabled = true;
                    button_ComPortOpenClose.Enabled = true;
                    return;
                }
            }
            else
            {
                // When ClosePort reports failure, the user is told to restart and Application.Exit
                // is called, with the controls still disabled.
                if (!SerialPortHelper.ClosePort())
                {
                    MessageBox.Show("COM Port Crashed" +
                        "\n\nPlease restart " + AppName + " application.",
                        AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Refreshes the list each time the drop-down is clicked; this does nothing while the port
        /// is open.
        /// </summary>
        private async void ComboBox_ComPortSelect_Click(Object sender, EventArgs e)
        {
            await GetComPorts();
        }

        private void SerialPortHelper_PortOpened(Object sender, BoolEventArgs e)
        {
            if (e.Value)
            {
                OnComPortConnected();
            }
            else
            {
                OnComPortDisconnected();
            }
        }

    }

}
