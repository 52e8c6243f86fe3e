/*
 * Lets the user edit a packed 32-bit config word one field at a time. The constructor stacks a
 * label and a DropDownList for each ConfigParam value, 30 pixels apart, so the dialog's height
 * grows with the number of parameters. Each list starts on the option whose key matches that
 * field's current bits. Clicking OK runs ComposeConfigValue, which writes each selected field back
 * over the word that was passed in; Cancel leaves ConfigValue as it was passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenriNix;
using ZenriNix.Helpers.TxConfigHelp;

namespace DorneLinConfig
{
    /// <summary>
    /// Builds the 32-bit config word from one drop-down per ConfigParam, each preset from the word
    /// it is given; ConfigValue holds the composed word after OK. Bits no drop-down covers keep
    /// their value.
    /// </summary>
    public class ConfigValueGeneratorForm : Form
    {
        private readonly Dictionary<ConfigParam, ComboBox> mComboBoxes = new Dictionary<ConfigParam, ComboBox>();

        public int ConfigValue { get; private set; }

        public ConfigValueGeneratorForm(int configValue)
        {
            ConfigValue = configValue;
            Text = "Config Value";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            int y = 12;
            foreach (ConfigParam param in Enum.GetValues(typeof(ConfigParam)))
            {
                var comboBox = new ComboBox() { Name = "comboBox_" + param, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(130, y), Width = 150 };
                comboBox.Items.AddRange(param.GetConfigOptions());
                // This extracts one field. With mask 0x0C, offset 2 and word 0x0D, (0x0D & 0x0C)
                // >> 2 = 3, so the key for 3 is selected. A key that is not among the options
                // leaves the new box with no selection.
                comboBox.SelectedItem = param.GetParamKey((configValue & param.GetBitMask()) >> param.GetBitOffset());
                Controls.Add(new Label() { Text = param.ToString(), Location = new Point(12, y + 3), AutoSize = true });
                Controls.Add(comboBox);
                mComboBoxes.Add(param, comboBox);
                y += 30;
            }

            var button_OK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(124, y + 6) };
            var button_Cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(205, y + 6) };
            // Click runs before ShowDialog returns OK, so the caller reads the composed word;
            // Cancel never recomputes it.
            button_OK.Click += (s, e) => ConfigValue = ComposeConfigValue();
            Controls.AddRange(new Control[] { button_OK, button_Cancel });
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            ClientSize = new Size(292, y + 40);
        }

        private int ComposeConfigValue()
        {
            int configValue = ConfigValue;
            foreach (var pair in mComboBoxes)
            {
                if (pair.Value.SelectedItem == null) continue;
                configValue &= ~pair.Key.GetBitMask();
                // This clears the field, then ORs in the chosen value shifted into place and
                // masked so it cannot spill into neighbouring bits. For example, value 5 with
                // offset 2 and mask 0x0C gives (5 << 2) & 0x0C = 0x04.
                configValue |= (pair.Key.GetParamValue((string)pair.Value.SelectedItem) << pair.Key.GetBitOffset()) & pair.Key.GetBitMask();
            }
            return configValue;
        }
    }
}
