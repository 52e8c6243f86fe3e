using ZenriNix.DataModels;
using ZenriNix.Helpers.TxSettingHelp;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ZenriNix.Protocols
{
    using Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Register-based link. It keeps local copies of the coils and registers read from the device,
    /// so that a byte-wide setting can be rewritten without disturbing the other byte of its
    /// register.
    /// </summary>
    public class ModbusProtocol : Protocol, IProtocol
    {
        private byte mSlaveAddress;

        private readonly ushort mNbrCoils;
        private readonly int mCoilArraySize;

        // array of current register and coil values for all settings
        private byte[] coils;
        private UInt16[] inputRegisters;
        private UInt16[] holdingRegisters;


        public ModbusProtocol(byte slaveAddress, UInt16 nbrCoils, UInt16 nbrInReg, UInt16 nbrHoldReg)
        {
            mSlaveAddress = slaveAddress;

            mNbrCoils = nbrCoils;
            // Coils are packed eight per byte, so this is a ceiling division: 16 coils -> 2 bytes,
            // 17 -> 3. Zero coils also gives 1, because -1 / 8 truncates to 0.
            mCoilArraySize = 1 + ((nbrCoils - 1) / 8);
            coils = new byte[mCoilArraySize];

            inputRegisters = new UInt16[nbrInReg];
            holdingRegisters = new UInt16[nbrHoldReg];
        }


        public async Task<bool> HandshakeWithTxAsync()                                                              //Returns: True if the Tx responded to the PC's connection request
        {
            // 0xFF00 is the Modbus single-coil ON value and 0x0000 is OFF. A failed write gives
            // false without raising OnSerialError.
            if (!await HelperLibrary.ModbusApi.WriteSingleCoilAsync(mSlaveAddress, (UInt16)TxSettingHelper.GetSetting(Setting.ConnectionStatus).RegisterAdd, 0xFF00))            //send Connection Status high to initiate modbus communication
            {
                return false;
            }

            return true;
        }

        public async Task<bool> GetTxSettingsAsync()                                                                   // Returns: true if settings were read succesfully
        {
            // Read Coils
            List<byte> readOutControl = await HelperLibrary.ModbusApi.ReadCoilsAsync(mSlaveAddress, 0, mNbrCoils);
            if (readOutControl == null)                                                                                 // check for error
                return false;
            // Each array is replaced by the reply, so its length follows the reply. Later indexing
            // assumes the reply covers every address a setting uses.
            coils = readOutControl.ToArray();

            // Read Input Registers
            List<UInt16> readOutInput = await HelperLibrary.ModbusApi.ReadMultipleInputRegistersAsync(mSlaveAddress, 0, (ushort)inputRegisters.Length);
            if (readOutInput == null)                                                                                   // check for error
                return false;
            inputRegisters = readOutInput.ToArray();

            // Read Holding Registers
            List<UInt16> readOutHolding = await HelperLibrary.ModbusApi.ReadMultipleHoldingRegistersAsync(mSlaveAddress, 0, (ushort)holdingRegisters.Length);
            if (readOutHolding == null)                                                                                 // check for error
                return false;
            holdingRegisters = readOutHolding.ToArray();


            // loop through all settings and assign the current value
            foreach (KeyValuePair<string, TxSettingModel> setting in GlobalConfig.ConnectedTx.TxSettings)
            {
                if (setting.Value.SettingType == SettingType.String)                          // get string values  
                {
                    RegisterType regType = setting.Value.RegisterType;
                    int startAdd = setting.Value.RegisterAdd;
                    // Each register holds two characters. For example, MaxStringLength 8 at
                    // address 10 reads registers 10 to 13. An odd length drops the last character.
                    int endAdd = startAdd + setting.Value.MaxStringLength / 2;

                    string stringData = "";

                    if (regType == RegisterType.InputRegister)
                    {
                        for (int i = startAdd; i < endAdd; ++i)
                        {
                            // High byte first, so 0x4142 gives "AB". Zero padding bytes stay in
                            // the string as '\0' characters.
                            stringData += ((Char)((inputRegisters[i] >> 8) & 0xFF)).ToString();
                            stringData += ((Char)(inputRegisters[i] & 0xFF)).ToString();
                        }
                    }
                    else if (regType == RegisterType.HoldingRegister)
                    {
                        for (int i = startAdd; i < endAdd; ++i)
                        {
                            stringData += ((Char)((holdingRegisters[i] >> 8) & 0xFF)).ToString();
                            stringData += ((Char)(holdingRegisters[i] & 0xFF)).ToString();
                        }
                    }

                    setting.Value.StringCurrentValue = stringData;
                }
                else if (setting.Value.SettingType == SettingType.Int)   // get int values
                {

                    RegisterType regType = setting.Value.RegisterType;
                    RegisterByte regByte = setting.Value.RegisterByte;
                    int regAdd = setting.Value.RegisterAdd;

                    // if Register Type is Coil
                    if (regType == RegisterType.Coil)
                    {
                        // Bit position within the packed bytes, least significant bit first. For
                        // example, regAdd 11 -> byte 1, shift 3, which is bit 3 of the second
                        // byte.
                        int registerNumber = regAdd / 8;
                        int currentSetting = coils[registerNumber];
                        currentSetting = currentSetting >> regAdd - (8 * registerNumber);
                        currentSetting = currentSetting & 0x01;

                        setting.Value.IntCurrentValue = currentSetting;
                    }
                    // if Register Type is Input Register
                    else if (regType == RegisterType.InputRegister)
                    {
                        if (regByte == RegisterByte.Word)
                        {
                            setting.Value.IntCurrentValue = inputRegisters[regAdd];
                        }
                        else if (regByte == RegisterByte.HighByte)
                        {
                            // For 0x1234, the high byte is 0x12 and the low byte (& 0xFF) is 0x34.
                            setting.Value.IntCurrentValue = inputRegisters[regAdd] >> 8;
                        }
                        else if (regByte == RegisterByte.LowByte)
                        {
                            setting.Value.IntCurrentValue = inputRegisters[regAdd] & 0xFF;
                        }
                    }
                    // if Register Type is Holding Register
                    else if (regType == RegisterType.HoldingRegister)
                    {
                        if (regByte == RegisterByte.Word)
                        {
                            setting.Value.IntCurrentValue = holdingRegisters[regAdd];
                        }
                        else if (regByte == RegisterByte.HighByte)
                        {
                            setting.Value.IntCurrentValue = holdingRegisters[regAdd] >> 8;
                        }
                        else if (regByte == RegisterByte.LowByte)
                        {
                            setting.Value.IntCurrentValue = holdingRegisters[regAdd] & 0xFF;
                        }
                    }
                }
            }

            return true;
        }

        public async Task<bool> SaveTxSettingsAsync()                                                                  //Returns: true if settings were succesfully sent to Tx
        {
            try
            {
                // The first exception or failed write stops the loop. Settings already written keep
                // their updated current values, and the flash write below is skipped.
                foreach (KeyValuePair<string, TxSettingModel> setting in GlobalConfig.ConnectedTx.TxSettings)                //Update all TxSettingHelper objects that were changed and send the new setting to the Tx
                {
                    string key = setting.Key;                                                                           // key = setting name
                    int regAdd = setting.Value.RegisterAdd;                                                             // get register address
                    RegisterType regType = setting.Value.RegisterType;

                    if (setting.Value.SettingType == SettingType.String)                              // if setting = a string setting
                    {                         
                        if (TxSettingHelper.WasChanged(key))                                                        // check if a setting was changed
                        {
                            int byteLength = setting.Value.MaxStringLength;                                         // get settign string length
                            string newStringValue = setting.Value.StringValue;
                            
                            if (!await SendNewStringSettingValueAsync(newStringValue, regAdd, regType, byteLength)) // send new setting value
                            {
                                throw new Exception("Write failed");
                            }

                            setting.Value.StringCurrentValue = setting.Value.StringValue;                           // update current value
                        }
                    }
                    else if (setting.Value.SettingType == SettingType.Int)                                        // else if setting = an integer setting
                    {
                        if (TxSettingHelper.WasChanged(key))                                                        // check if a setting was changed
                        {

                            RegisterByte regByte = setting.Value.RegisterByte;                                      // get register byte
                            int newValue = setting.Value.IntValue;                                                  // get new int value for setting

                            if (!await SendNewIntSettingValueAsync(newValue, regAdd, regType, regByte))             // send new setting value
                            {
                                throw new Exception("Write failed");
                            }

                            setting.Value.IntCurrentValue = setting.Value.IntValue;                                 // update current value

                            // Later writes in this loop, the flash write and all later calls go to
                            // the new address. The address setting itself was sent to the old one.
                            if (key == Setting.ModbusAddress.ToString())
                                mSlaveAddress = (byte)newValue;
                        }
                    }

                    //otherwise setting type = unknown, and no new value will be sent

                }
            }
            catch (Exception)                                                                                    // error handling
            {
                OnSerialError(new HelperLibrary.EventArg.StringEventArgs("Saving Settings Failed"));
                return false;
            }

            // Send command to save new settings to flash
            if (!await HelperLibrary.ModbusApi.WriteSingleCoilAsync(mSlaveAddress, (UInt16)TxSettingHelper.GetSetting(Setting.WriteToFlash).RegisterAdd, 0xFF00))
            {
                return false;
            }

            // show the user that the EM Programmer loaded the new settings for 100ms (so text change can be seen on the screen)
            Thread.Sleep(100);

            return true;
        }

        public async Task<bool> DisconnectTxAsync()
        {
            // one attempt to communicate as TX may already be disconnected and will not communicate
            HelperLibrary.ModbusApi.NbrAttempts = 1;
            if (!await HelperLibrary.ModbusApi.WriteSingleCoilAsync(mSlaveAddress, (UInt16)TxSettingHelper.GetSetting(Setting.ConnectionStatus).RegisterAdd, 0))
            {
                HelperLibrary.ModbusApi.NbrAttempts = HelperLibrary.ModbusApi.Default_NbrAttempts;
                return false;
            }
            HelperLibrary.ModbusApi.NbrAttempts = HelperLibrary.ModbusApi.Default_NbrAttempts;
            return true;
        }

        public async Task<string> ReadVBatAsync()
        {
            string batReading;

            HelperLibrary.ModbusApi.NbrAttempts = 1;
            // while the Tx is sending modbus data, the EM Programmer can fall behind, so only wait 250ms for response for vbat request
            HelperLibrary.ModbusApi.Timeout_ms = GlobalConfig.ConnectionInterface == ConnectionType.UsbEndcap ? 250 : 1500;

            List<ushort> readOutInput = await HelperLibrary.ModbusApi.ReadMultipleInputRegistersAsync(mSlaveAddress, (UInt16)TxSettingHelper.GetSetting(Setting.ReadVBat).RegisterAdd, 1);
            HelperLibrary.ModbusApi.NbrAttempts = HelperLibrary.ModbusApi.Default_NbrAttempts;
            HelperLibrary.ModbusApi.Timeout_ms = HelperLibrary.ModbusApi.Default_Timeout_ms;

            // A failed read returns null rather than an error string, so callers must handle null.
            if (readOutInput == null)                                                                               // check for error
                return null;

            // convert Vbat to volts and to string
            double voltData = ((double)readOutInput[0]) / 1000;
            batReading = string.Format("{0:0.00}V", voltData);

            return batReading;
        }   

        public async Task<bool> EraseLogAsync()                                                                        //Returns: true if succes
        {
            try
            {
                // Both a false reply and an exception give false.
                if (!await HelperLibrary.ModbusApi.WriteSingleCoilAsync(mSlaveAddress, (UInt16)TxSettingHelper.GetSetting(Setting.EraseLog).RegisterAdd, 0xFF00))
                    return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        public async Task<string> UnloadLog()                                                               // Returns: log data string
        {
            string data = "";
            try
            {
                // The first word read at LogSize is used as the count of registers to read next,
                // starting at the address after LogSize.
                List<UInt16> readOutInput = await HelperLibrary.ModbusApi.ReadMultipleInputRegistersAsync(mSlaveAddress, (UInt16)TxSettingHelper.GetSetting(Setting.LogSize).RegisterAdd, 1);            // amount of cycles in log
                if (readOutInput == null)                                                                                  // check for error
                    return null;
                List<UInt16> readOutInputLog = await HelperLibrary.ModbusApi.ReadMultipleInputRegistersAsync(mSlaveAddress, (UInt16)(TxSettingHelper.GetSetting(Setting.LogSize).RegisterAdd + 1), readOutInput[0]);    // get log data from inb regs
                if (readOutInputLog == null)                                                                              // check for error
                    return null;

                foreach (UInt16 b in readOutInputLog)                                                                       // convert log data an append to string
                {
                    // Each register is cast to byte, which keeps only its low byte: 0x0123 -> 35.
                    // One value is written per line.
                    data += ((byte)b).ToString();
                    data += Environment.NewLine;
                }
            }
            catch
            {
                // Any exception replaces whatever partial data was built with this message.
                data = "Logging Not Supported";
            }
            
            return data;
        }

        private async Task<bool> SendNewStringSettingValueAsync(string newValue, int startAdd, RegisterType regType, int length)                     // function used to send new setting value
        {
            // if register type is a holding register
            if (regType == RegisterType.HoldingRegister)
            {
                // Packs two characters per register, high byte first: "ABCD" -> 0x4142, 0x4344.
                // newValue must have at least length characters or indexing throws. Types other
                // than holding registers return false without sending.
                UInt16[] newData = new UInt16[length / 2];

                for (int i = 0; i < length / 2; ++i)
                {
                    newData[i] |= newValue[i * 2 + 1];
                    newData[i] |= (UInt16)(newValue[i * 2] << 8);
                }

                // send all registers of the string at once
                if (!await HelperLibrary.ModbusApi.WriteMultipleHoldingRegistersAsync(mSlaveAddress, (UInt16)startAdd, (UInt16)(length / 2), newData))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        private async Task<bool> SendNewIntSettingValueAsync(int newValue, int regAdd, RegisterType regType, RegisterByte regByte)            // function used to send new setting value
        {
            // if its a coil, simple send the new value, coils should only ever exist as 1 or 0
            if (regType == RegisterType.Coil)
            {
                // newValue is sent unchanged as the coil write value.
                if (!await HelperLibrary.ModbusApi.WriteSingleCoilAsync(mSlaveAddress, (UInt16)regAdd, (UInt16)newValue))
                {
                    return false;
                }
                return true;
            }
            // if register type is a holding register
            else if (regType == RegisterType.HoldingRegister)
            {
                // if we need to reassign the high byte of the register
                // e.g. newValue = 5, RegVal = 0xFF00 -> convert newValue to 0x0500 and mask with RegVal zero out high byte i.e. 0xFF00 AND 0x00FF = 0x0000
                // i.e. RegVal = 0x0000 then add newValue << 8 to it: 0x0000 + (0x05 << 8) -> result = 0x0500 and Register Value is high byte is now 0x05 without affecting the low byte)
                if (regByte == RegisterByte.HighByte)
                {
                    // The untouched byte comes from the cached holdingRegisters, so this relies on
                    // the values from the last GetTxSettingsAsync.
                    holdingRegisters[regAdd] &= 0x00FF;
                    holdingRegisters[regAdd] |= (UInt16)(newValue << 8);
                }
                // if we need to reassign the low byte of the register, similar to high byte:
                // e.g. newValue = 5, RegVal = 0x0500 -> convert newValue to 0x0005 and mask with RegVal zero out low byte i.e. 0x0500 AND 0xFF00 = 0x0500
                // i.e. RegVal = 0x0500 then add newValue to it: 0x0500 + (0x0005) -> result = 0x0505 and Register Value is low byte is now 0x05 without affecting the high byte)
                else if (regByte == RegisterByte.LowByte)
                {
                    holdingRegisters[regAdd] &= 0xFF00;
                    holdingRegisters[regAdd] |= (UInt16)(newValue);
                }
                else if (regByte == RegisterByte.Word)
                {
                    // The cast keeps only the low 16 bits, e.g. 70000 -> 4464.
                    holdingRegisters[regAdd] = (UInt16)(newValue);
                }

                // send 1 register
                if (!await HelperLibrary.ModbusApi.WriteHoldingRegisterAsync(mSlaveAddress, (UInt16)regAdd, holdingRegisters[regAdd]))
                {
                    return false;
                }

                return true;
            }
            return false;
        }
    }
}
