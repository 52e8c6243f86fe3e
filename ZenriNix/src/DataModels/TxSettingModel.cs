/*
 * Describes one transmitter setting: where it is stored (register type, byte and address, or
 * legacy serial commands), its access level, and its value, either an int within a range or a
 * string with a length limit. Each current-value setter also copies into the matching working
 * value, so assigning a freshly read value resets any pending edit. Range and SelectedIndexOfValue
 * are recomputed on every read. For a non-custom setting, RangeDictionary is only built by reading
 * Range, so Range must be read before SelectedIndexOfValue can find anything.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZenriNix.DataModels
{
    public class TxSettingModel
    {
        public SettingType SettingType { get; set; }

        public RegisterType RegisterType { get; set; }
        public RegisterByte RegisterByte { get; set; }
        public int RegisterAdd { get; set; }

        public string[] LegacySerialCommands { get; set; }

        public AccessLevel AccessLevel { get; set; }
        public bool CustomRangeRequired { get; set; }
        public string[] Range { get { return GetRange(); } }
        public int SelectedIndexOfValue { get { return GetSelectedIndexOfNewValue(); } }
        public Dictionary<string, int> RangeDictionary { get; set; }
        public string StringCurrentValue
        {
            get { return mStringCurrentValue; }
            set
            {
                mStringCurrentValue = value;
                StringValue = value;
            }
        }
        public string StringValue { get; set; }
        public int MaxStringLength { get; set; }
        public int IntCurrentValue
        {
            get { return mIntCurrentValue; }
            set
            {
                mIntCurrentValue = value;
                IntValue = value;
            }
        }
        public int IntValue { get; set; }
        public int IntMaxValue { get; set; }
        public int IntMinValue { get; set; }

        private string mStringCurrentValue;
        private int mIntCurrentValue;

        private string[] GetRange()
        {
            // A custom range uses RangeDictionary exactly as it was assigned, so it must be set
            // beforehand or this line throws NullReferenceException.
            if (CustomRangeRequired)
            {
                return RangeDictionary.Keys.ToArray();
            }
            else
            {
                // Rebuilt on every read, replacing any earlier dictionary; IntMinValue 0 and
                // IntMaxValue 3 give keys "0" to "3", and a minimum above the maximum gives an
                // empty range.
                RangeDictionary = new Dictionary<string, int>();
                for (int i = IntMinValue; i <= IntMaxValue; i++)
                {
                    RangeDictionary.Add("" + i, i);
                }

                return RangeDictionary.Keys.ToArray();
            }
        }

        /// <summary>
        /// Position of IntValue in RangeDictionary's enumeration order, or -1 if it is absent or
        /// no range was built yet.
        /// </summary>
        private int GetSelectedIndexOfNewValue()
        {
            int retVal = 0;
            foreach (KeyValuePair<string, int> pair in RangeDictionary ?? new Dictionary<string, int>())
            {
                if (pair.Value == IntValue)
                {
                    return retVal;
                }
                retVal++;
            }

            return -1;
        }
    }
}
