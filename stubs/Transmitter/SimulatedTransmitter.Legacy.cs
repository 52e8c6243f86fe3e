// Stand-in for a DorneLin transmitter (a device this machine does not have): the text menus of the
// legacy models that LegacyProtocol and Legacy2Protocol drive. Each command is a line; the device
// echoes it, prints its reply, then a blank line and '>'.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace TransmitterSim
{
    public partial class SimulatedTransmitter
    {
        private enum Menu
        {
            Main,
            Settings,
            ControlBits
        }

        private readonly StringBuilder mLine = new StringBuilder();
        private Menu mMenu = Menu.Main;
        private MenuItem mPendingItem;

        /// <summary>Collects characters up to the end of a line and serves the line.</summary>
        private bool TryLegacyLine(List<byte[]> replies)
        {
            byte b = mRx[0];
            mRx.RemoveAt(0);
            if (b != '\n' && b != '\r')
            {
                mLine.Append((char)b);
                return true;
            }
            if (mLine.Length == 0)
            {
                return true;
            }

            string command = mLine.ToString().Trim();
            mLine.Clear();
            RequestServed();

            var text = new StringBuilder(command + "\r\n");
            foreach (string line in ServeLegacy(command))
            {
                text.Append(line + "\r\n");
            }
            text.Append("\r\n>");
            replies.Add(Encoding.ASCII.GetBytes(text.ToString()));
            return true;
        }

        private IEnumerable<string> ServeLegacy(string command)
        {
            int.TryParse(command, NumberStyles.None, CultureInfo.InvariantCulture, out int number);
            bool isNumber = command.Length > 0 && command.All(char.IsDigit);

            switch (mMenu)
            {
                case Menu.Main:
                    if (command == "ab24")
                    {
                        return mImage.Ab24Lines;
                    }
                    if (command == "2")
                    {
                        return LegacySettings.Select(s => $"{s.Label} = {s.Value}");
                    }
                    if (command == "3")
                    {
                        mMenu = Menu.Settings;
                        return new[] { "Settings menu" };
                    }
                    if (command == "5")
                    {
                        mMenu = Menu.ControlBits;
                        return new[] { "Control bits menu" };
                    }
                    if (command == "7")
                    {
                        return new[] { "Disconnected" };
                    }
                    return new[] { "Unknown command" };

                case Menu.Settings:
                case Menu.ControlBits:
                    if (!isNumber)
                    {
                        mPendingItem = null;
                        return new[] { "Unknown command" };
                    }
                    if (mPendingItem != null)
                    {
                        MenuItem item = mPendingItem;
                        mPendingItem = null;
                        int max = mMenu == Menu.ControlBits ? 1 : 255;
                        if (number > max)
                        {
                            return new[] { "Value out of range" };
                        }
                        item.Value = number;
                        return new[] { $"{item.Label} = {item.Value}" };
                    }
                    if (mMenu == Menu.Settings && number == 3 || mMenu == Menu.ControlBits && number == 4)
                    {
                        mMenu = Menu.Main;
                        return new[] { "Main menu" };
                    }
                    if (mMenu == Menu.ControlBits && number == 3)
                    {
                        return LegacyControlBits.Select(s => $"{s.Label} = {s.Value}");
                    }
                    if (mMenu == Menu.ControlBits && number == 10)
                    {
                        return new[] { string.Format(CultureInfo.InvariantCulture, "{0:0.00}V", mImage.VBat / 1000.0) };
                    }
                    IList<MenuItem> items = mMenu == Menu.Settings ? LegacySettings : LegacyControlBits;
                    mPendingItem = items.FirstOrDefault(s => s.Number == number);
                    if (mPendingItem == null)
                    {
                        return new[] { "Unknown item" };
                    }
                    return new[] { $"{mPendingItem.Label} = {mPendingItem.Value}", "Enter new value" };
            }
            return new string[0];
        }
    }
}
