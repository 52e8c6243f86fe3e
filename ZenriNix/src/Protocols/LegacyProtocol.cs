/*
 * Drives a transmitter with a single pulse length and rate over the legacy text serial link,
 * mirroring its settings into TxSettingHelper. Each operation runs its serial exchange on a
 * thread-pool task. GetValueLines turns replies into label-to-text pairs, which are copied into
 * current values, and saving sends the command list of each changed setting. Failures are reported
 * through OnSerialError and surface as false, an empty string or "Error", except in
 * DisconnectTxAsync and the pulse copy in SaveTxSettingsAsync. The placeholder "value" in a
 * command list marks where the written number goes, or which reply is the battery reading.
 */
using ZenriNix.DataModels;
using ZenriNix.Helpers.TxSettingHelp;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ZenriNix.Protocols
{
    using Interfaces;
    using System.Collections.Generic;
    public class LegacyProtocol : Protocol, IProtocol
    {
        /// <summary>
        /// Walks the command list in order and sends each entry; an entry equal to "value" is
        /// replaced by newValue written in decimal, so {"x", "value"} with 7 sends "x" and then
        /// "7". A null list throws inside the foreach and is caught by SaveTxSettingsAsync.
        /// </summary>
        private void SendNewSettingValue(int newValue, string[] legacySerialCommands)                     
        {
            foreach (string s in legacySerialCommands)                                                                  // legacySerialCommands usually only comprises one string, but in
            {                                                                                                           // rare cases two are required
                if (s == "value")                                                                                       // if string is "value" then we need to input the new value
                {
                    string command = Convert.ToString(newValue);
                    SendLegacySerialData(command);
                }
                else                                                                                                    // else we can simply send the string
                {
                    SendLegacySerialData(s);
                }
            }
        }

        public async Task<bool> HandshakeWithTxAsync()                                                              //Returns: True if the Tx responded to the PC's connection request
        {
            bool success = true;                                                                                    // used to return whether handshake and variant check was succesful
            await Task.Run(() =>                                                                                             // this task will run async to allow the main thread to keep running while connecting to Tx
            {
                // Waits 50 ms on the pool thread before sending the handshake command.
                Thread.Sleep(50);

                Dictionary<string, string> valueLines;
                try                                                                                                     // connect and get model number
                {
                    // try to get handshake and model number
                    valueLines = GetValueLines(SendLegacySerialData("ab24"));

                    // assign the version and model numbers to the setting model
                    TxSettingHelper.SetCurrentValue(Setting.ModelNo, valueLines["Variant"]);
                    // This label is spelled with a lower-case v, unlike the two-rate protocol. If
                    // it is missing, the indexer throws KeyNotFoundException after ModelNo has
                    // already been stored, so the model stays updated while the method returns
                    // false.
                    TxSettingHelper.SetCurrentValue(Setting.FirmwareVersion, valueLines["Firmware version"]);
                }
                catch (Exception)                                                                                       // error handling
                {
                    // Any failure in the exchange or a missing label lands here and turns into
                    // false; nothing is rethrown.
                    OnSerialError(new HelperLibrary.EventArg.StringEventArgs("Getting Settings Failed"));
                    success = false;
                }
            });
            return success;                                                                                               // is returned as true if no exception occured
        }
        
        /// <summary>
        /// Runs numbered commands 2, 5, 3 and 4 in that order, parsing only the replies to 2 and 3.
        /// Each label lookup stores its value immediately, so the first missing label aborts the
        /// rest and leaves a partly refreshed set of current values with a false result.
        /// </summary>
        public async Task<bool> GetTxSettingsAsync()                                                               // Returns: true if settings were read succesfully
        {
            bool success = true;

            // run as async task to improve responsiveness
            await Task.Run(() =>
            {
                try                                                                                                     // get settings
                {
                    Dictionary<string, string> valueLines;
                    valueLines = GetValueLines(SendLegacySerialData(2));

                    TxSettingHelper.SetCurrentValue(Setting.Frequency, valueLines["frequency setting = (10 x f) - 150"]);
                    TxSettingHelper.SetCurrentValue(Setting.PowerMode, valueLines["power setting"]);
                    TxSettingHelper.SetCurrentValue(Setting.SwitchOnDelay, valueLines["switch on delay (days)"]);
                    TxSettingHelper.SetCurrentValue(Setting.OnCycles1, valueLines["on time (cycles)"]);
                    TxSettingHelper.SetCurrentValue(Setting.OffTime1, valueLines["off time (1/10ths of seconds)"]);
                    TxSettingHelper.SetCurrentValue(Setting.OnTimex10Multiplier, valueLines["on time x10 multiplier"]);
                    TxSettingHelper.SetCurrentValue(Setting.IHystUpper0, valueLines["Ihyst. upper 0"]);
                    TxSettingHelper.SetCurrentValue(Setting.IHystLower0, valueLines["Ihyst. lower 0"]);
                    TxSettingHelper.SetCurrentValue(Setting.IHystUpper1, valueLines["Ihyst. upper 1"]);
                    TxSettingHelper.SetCurrentValue(Setting.IHystLower1, valueLines["Ihyst. lower 1"]);
                    TxSettingHelper.SetCurrentValue(Setting.IHystUpper2, valueLines["Ihyst. upper 2"]);
                    TxSettingHelper.SetCurrentValue(Setting.IHystLower2, valueLines["Ihyst. lower 2"]);
                    TxSettingHelper.SetCurrentValue(Setting.PHystUpper0, valueLines["Physt. upper 0"]);
                    TxSettingHelper.SetCurrentValue(Setting.PHystLower0, valueLines["Physt. lower 0"]);
                    TxSettingHelper.SetCurrentValue(Setting.PHystUpper1, valueLines["Physt. upper 1"]);
                    TxSettingHelper.SetCurrentValue(Setting.PHystLower1, valueLines["Physt. lower 1"]);
                    TxSettingHelper.SetCurrentValue(Setting.PHystUpper2, valueLines["Physt. upper 2"]);
                    TxSettingHelper.SetCurrentValue(Setting.PHystLower2, valueLines["Physt. lower 2"]);
                    TxSettingHelper.SetCurrentValue(Setting.BatteryCutoff, valueLines["10 x Vbat cutoff"]);
                    TxSettingHelper.SetCurrentValue(Setting.ModIndexLimit, valueLines["Mod. index lim"]);
                    // Unlike the two-rate protocol, no rate 2 labels are read from this reply.
                    TxSettingHelper.SetCurrentValue(Setting.DCOFrequency, valueLines["DCO frequency MHz"]);

                    // Sent for its effect only; its reply is dropped.
                    SendLegacySerialData(5);

                    valueLines = GetValueLines(SendLegacySerialData(3));

                    TxSettingHelper.SetCurrentValue(Setting.LogEnable, valueLines["CB0.5 Log data"]);
                    TxSettingHelper.SetCurrentValue(Setting.RegulationType, valueLines["CB0.6 Regulation (I = 0, P = 1)"]);
                    TxSettingHelper.SetCurrentValue(Setting.CellType, valueLines["CB0.7 Li cells (Alk = 0)"]);

                    SendLegacySerialData(4);
                    // Only pulse pair 1 is set up, and only when every lookup above succeeded.
                    TxSettingHelper.SetPulseLengthAndRate(1);
                }
                catch (Exception)                                                                                       // error handling
                {
                    OnSerialError(new HelperLibrary.EventArg.StringEventArgs("Getting Settings Failed"));
                    success = false;
                }
            });

            return success;
        }

        /// <summary>
        /// Sends the command list of each setting that WasChanged reports, in dictionary iteration
        /// order, and reports false on the first exception.
        /// </summary>
        public async Task<bool> SaveTxSettingsAsync()                                                                  //Returns: true if settings were succesfully sent to Tx
        {
            bool success = true;

            // run as async to improve responsiveness
            await Task.Run(() =>
            {
                // Copies the edited values of pulse length 1 and rate 1 into their current values.
                // Because this is outside the try, an exception here faults the task and the await
                // rethrows it to the caller.
                TxSettingHelper.SetCurrentValue(Setting.PulseLength1, TxSettingHelper.GetIntValue(Setting.PulseLength1));
                TxSettingHelper.SetCurrentValue(Setting.PulseRate1, TxSettingHelper.GetIntValue(Setting.PulseRate1));

                try                                                                                                     // write settings
                {
                    foreach (KeyValuePair<string, TxSettingModel> setting in GlobalConfig.ConnectedTx.TxSettings)
                    {
                        if (TxSettingHelper.WasChanged(setting.Key))                                                    // check if a setting was changed
                        {
                            // The current value is set only after all of this setting's commands
                            // were sent without throwing; earlier settings keep their updated
                            // values if a later one fails.
                            SendNewSettingValue(setting.Value.IntValue, setting.Value.LegacySerialCommands);           // send new setting value
                            setting.Value.IntCurrentValue = setting.Value.IntValue;                                    // update current value
                        }
                    }
                }
                catch (Exception)                                                                                       // error handling
                {
                    OnSerialError(new HelperLibrary.EventArg.StringEventArgs("Saving Settings Failed"));
                    success = false;
                }
            });

            return success;
        }

        /// <summary>
        /// Only the first entry of the Disconnect command list is sent, with delayCapture 50. The
        /// reply is ignored, and true is returned unless a serial exception escapes, since nothing
        /// here catches it.
        /// </summary>
        public async Task<bool> DisconnectTxAsync()
        {
            await Task.Run(() =>
            {
                SendLegacySerialData(TxSettingHelper.GetSetting(Setting.Disconnect).LegacySerialCommands[0], delayCapture: 50);
            });
            return true;
        }
        
        /// <summary>
        /// Each non-placeholder command in the ReadVBat list is sent and its reply saved; reaching
        /// "value" takes the last saved reply as the reading. If the list has no "value" entry, the
        /// reading stays empty.
        /// </summary>
        public async Task<string> ReadVBatAsync()
        {
            string batReading = "";
            string data = "";
            await Task.Run(() =>
            {
                try
                {
                    foreach (String s in TxSettingHelper.GetSetting(Setting.ReadVBat).LegacySerialCommands)
                    {
                        if (s != "value")                                                                       // if string is value, current data is then battery reading
                        {
                            data = SendLegacySerialData(s, delayCapture: 50);    
                        }
                        else
                        {
                            batReading = data;
                        }
                    }
                }
                catch (Exception)
                {
                    // The failure is only reported; execution continues to the cleanup with the
                    // reading gathered so far.
                    OnSerialError(new HelperLibrary.EventArg.StringEventArgs("Getting VBat Failed"));
                }

                try
                {
                    // Removes all copies of both fragments, so "10\n3.61\n\n>" becomes "3.61"; if
                    // the reply was null, Replace throws and the result is "Error".
                    batReading = batReading.Replace("10\n", "");
                    batReading = batReading.Replace("\n\n>", "");
                }
                catch
                {
                    batReading = "Error";
                }
            });

            return batReading;
        }

    }
}
