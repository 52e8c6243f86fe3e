/*
 * Holds application-wide state in static members: the active transmitter and protocol objects,
 * connection status, app mode and connection interface. Setters raise static change events through
 * raiser methods that marshal the call onto a WinForms control's thread when the handler's target
 * is a Control, and call it directly otherwise. ConnectedTxProtocol and ConnectedTxType derive
 * enum values from the concrete runtime types of SerialProtocol and ConnectedTx. Setting
 * TxIsConnected to false swaps both objects for legacy defaults before TxConnected fires, so
 * subscribers see the reset state.
 */
using ZenriNix.Interfaces;
using ZenriNix.Protocols;
using ZenriNix.Transmitters;
using HelperLibrary.EventArg;
using System;


namespace ZenriNix
{
    public static class GlobalConfig
    {
        private static bool _txIsConnected;
        private static AppMode mAppMode;
        private static ConnectionType mConnectionInterface;
        public static event EventHandler<EventArgs> AppModeChanged;
        private static void OnAppModeChanged(EventArgs e)
        {
            // Copying the event to a local keeps an unsubscribe on another thread, between the
            // null check and the call, from leaving a null delegate to invoke.
            EventHandler<EventArgs> handler = AppModeChanged;
            if (handler != null)
            {
                // For a multicast delegate, Target is the most recently added subscriber's target,
                // so when that is a Control the whole invocation list runs synchronously on that
                // control's thread.
                if (handler.Target is System.Windows.Forms.Control)
                {
                    (handler.Target as System.Windows.Forms.Control).Invoke(handler, null, e);
                }
                else
                {
                    // Static events have no sender, so null is passed.
                    handler.Invoke(null, e);
                }
            }
        }

        public static event EventHandler<EventArgs> ConnectionInterfaceChanged;
        private static void OnConnectionInterfaceChanged(EventArgs e)
        {
            EventHandler<EventArgs> handler = ConnectionInterfaceChanged;
            if (handler != null)
            {
                if (handler.Target is System.Windows.Forms.Control)
                {
                    (handler.Target as System.Windows.Forms.Control).Invoke(handler, null, e);
                }
                else
                {
                    handler.Invoke(null, e);
                }
            }
        }

        public static ITransmitter ConnectedTx { get; set; }
        public static IProtocol SerialProtocol { get; set; }
        public static bool Connecting { get; set; } = false;
        public static event EventHandler<BoolEventArgs> TxConnected;

        private static void OnTxConnected(BoolEventArgs e)
        {
            EventHandler<BoolEventArgs> handler = TxConnected;
            if (handler != null)
            {
                if (handler.Target is System.Windows.Forms.Control)
                {
                    (handler.Target as System.Windows.Forms.Control).Invoke(handler, null, e);
                }
                else
                {
                    handler.Invoke(null, e);
                }
            }
        }

        public static bool TxIsConnected
        {
            get { return _txIsConnected; }
            set
            {
                _txIsConnected = value;
                // A disconnect resets to the legacy transmitter and protocol, so ConnectedTxType
                // and ConnectedTxProtocol report DorneLin20 and Legacy rather than None afterwards.
                if (!_txIsConnected)
                {
                    ConnectedTx = new LegacyDorneLin20();
                    SerialProtocol = new LegacyProtocol();
                }

                // Unlike AppMode and ConnectionInterface, this fires on every assignment, even
                // when the value is unchanged.
                OnTxConnected(new BoolEventArgs(_txIsConnected));
            }
        }
        public static AppMode AppMode
        {
            get { return mAppMode; }
            set
            {
                // Assigning the current value raises no event, so subscribers only hear about real
                // changes.
                if (value != mAppMode)
                {
                    mAppMode = value;
                    OnAppModeChanged(EventArgs.Empty);
                }
            }
        }
        public static ConnectionType ConnectionInterface
        {
            get { return mConnectionInterface; }
            set
            {
                if (value != mConnectionInterface)
                {
                    mConnectionInterface = value;
                    OnConnectionInterfaceChanged(EventArgs.Empty);
                }
            }
        }
        public static ProtocolType ConnectedTxProtocol
        {
            get
            {
                // Type patterns never match null, so an unset SerialProtocol falls through to
                // None.
                switch (SerialProtocol)
                {
                    case LegacyProtocol _:
                        return ProtocolType.Legacy;

                    case Legacy2Protocol _:
                        return ProtocolType.Legaycy2;

                    case ModbusProtocol _:
                        return ProtocolType.Modbus;

                    default:
                        return ProtocolType.None;

                }
            }
        }
        public static DorneLinType ConnectedTxType
        {
            get
            {
                // Several concrete transmitter classes, one per protocol variant, collapse to one
                // model; for example MB2_DorneLin30 and MB_DorneLin30 both give DorneLin30. A null
                // ConnectedTx gives None.
                switch (ConnectedTx)
                {
                    case LegacyDorneLin20 _:
                        return DorneLinType.DorneLin20;

                    case Legacy2DorneLin20 _:
                        return DorneLinType.DorneLin20;

                    case MB_DorneLin20 _:
                        return DorneLinType.DorneLin20;

                    case MB2_DorneLin20 _:
                        return DorneLinType.DorneLin20;

                    case MB_DorneLin30 _:
                        return DorneLinType.DorneLin30;

                    case MB2_DorneLin30 _:
                        return DorneLinType.DorneLin30;

                    case MB2_DorneLin40 _:
                        return DorneLinType.DorneLin40;

                    case MB_DorneLin50 _:
                        return DorneLinType.DorneLin50;

                    case MB2_DorneLin50 _:
                        return DorneLinType.DorneLin50;

                    default:
                        return DorneLinType.None;

                }

            }
        }

        public static DorneLinType NewBleTxType { get; set; }
 
    }
}
