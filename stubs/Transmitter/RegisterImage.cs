// Stand-in for a DorneLin transmitter (a device this machine does not have): reads the plain data
// file Images/<model>.txt that holds one transmitter's identity, registers and legacy menus.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace TransmitterSim
{
    /// <summary>One numbered item of a legacy text menu: its label as printed and its value.</summary>
    public class MenuItem
    {
        public int Number { get; set; }
        public string Label { get; set; }
        public int Value { get; set; }
    }

    /// <summary>
    /// The contents of an image file. Each line is a keyword and its arguments; "#" starts a
    /// comment; a quoted argument may hold spaces and the escapes \r \n \" \\.
    /// </summary>
    internal class RegisterImage
    {
        public string Id;
        public string Announce;
        public string AdvertisePrefix;
        public string BootloaderVersion = "";
        public int SlaveRegister = -1;
        public bool SlaveHighByte;
        public int VBat;
        public readonly SortedDictionary<int, ushort> Coils = new SortedDictionary<int, ushort>();
        public readonly SortedDictionary<int, ushort> Inputs = new SortedDictionary<int, ushort>();
        public readonly SortedDictionary<int, ushort> Holdings = new SortedDictionary<int, ushort>();
        public readonly List<string> Ab24Lines = new List<string>();
        public readonly List<MenuItem> Settings = new List<MenuItem>();
        public readonly List<MenuItem> ControlBits = new List<MenuItem>();

        public bool IsLegacy => Announce != null;

        public static RegisterImage Load(string path)
        {
            var image = new RegisterImage();
            int lineNumber = 0;
            foreach (string line in File.ReadAllLines(path))
            {
                lineNumber++;
                List<string> t = Tokenize(line);
                if (t.Count == 0)
                {
                    continue;
                }
                try
                {
                    image.Apply(t);
                }
                catch (Exception ex)
                {
                    throw new InvalidDataException($"{path}:{lineNumber}: {ex.Message}", ex);
                }
            }
            return image;
        }

        private void Apply(List<string> t)
        {
            switch (t[0])
            {
                case "id":
                    Id = t[1];
                    break;
                case "announce":
                    Announce = t[1];
                    break;
                case "advertise":
                    AdvertisePrefix = t[1];
                    break;
                case "bootloader":
                    BootloaderVersion = t[1];
                    break;
                case "slave":
                    SlaveRegister = ParseNumber(t[1]);
                    SlaveHighByte = t[2] == "high";
                    break;
                case "vbat":
                    VBat = ParseNumber(t[1]);
                    break;
                case "coil":
                    Fill(Coils, t);
                    break;
                case "input":
                    Fill(Inputs, t);
                    break;
                case "holding":
                    Fill(Holdings, t);
                    break;
                case "ab24":
                    Ab24Lines.Add(t[1]);
                    break;
                case "setting":
                    Settings.Add(new MenuItem { Number = ParseNumber(t[1]), Label = t[2], Value = ParseNumber(t[3]) });
                    break;
                case "controlbit":
                    ControlBits.Add(new MenuItem { Number = ParseNumber(t[1]), Label = t[2], Value = ParseNumber(t[3]) });
                    break;
                default:
                    throw new InvalidDataException("unknown keyword " + t[0]);
            }
        }

        /// <summary>Numbers take one register each, quoted text two characters a register, high byte first.</summary>
        private static void Fill(SortedDictionary<int, ushort> map, List<string> t)
        {
            int address = ParseNumber(t[1]);
            for (int i = 2; i < t.Count; i++)
            {
                if (t[i].StartsWith("\"", StringComparison.Ordinal))
                {
                    string text = t[i].Substring(1);
                    for (int c = 0; c < text.Length; c += 2)
                    {
                        int high = text[c];
                        int low = c + 1 < text.Length ? text[c + 1] : 0;
                        map[address++] = (ushort)((high << 8) | low);
                    }
                }
                else
                {
                    map[address++] = (ushort)ParseNumber(t[i]);
                }
            }
        }

        public static ushort[] ToArray(SortedDictionary<int, ushort> map)
        {
            int size = 0;
            foreach (int address in map.Keys)
            {
                size = Math.Max(size, address + 1);
            }
            var array = new ushort[size];
            foreach (var pair in map)
            {
                array[pair.Key] = pair.Value;
            }
            return array;
        }

        private static int ParseNumber(string s)
        {
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return int.Parse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return int.Parse(s, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Splits a line into words. Quoted words come back without their closing quote; inside
        /// register lists they keep the opening one so text can be told from numbers, elsewhere it
        /// is dropped.
        /// </summary>
        private static List<string> Tokenize(string line)
        {
            var tokens = new List<string>();
            int i = 0;
            while (i < line.Length)
            {
                char c = line[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '#')
                {
                    break;
                }
                else if (c == '"')
                {
                    var sb = new StringBuilder("\"");
                    i++;
                    while (i < line.Length && line[i] != '"')
                    {
                        if (line[i] == '\\' && i + 1 < line.Length)
                        {
                            i++;
                            sb.Append(line[i] == 'r' ? '\r' : line[i] == 'n' ? '\n' : line[i]);
                        }
                        else
                        {
                            sb.Append(line[i]);
                        }
                        i++;
                    }
                    i++;
                    tokens.Add(sb.ToString());
                }
                else
                {
                    int start = i;
                    while (i < line.Length && !char.IsWhiteSpace(line[i]))
                    {
                        i++;
                    }
                    tokens.Add(line.Substring(start, i - start));
                }
            }
            bool registerList = tokens.Count > 0 && (tokens[0] == "coil" || tokens[0] == "input" || tokens[0] == "holding");
            if (!registerList)
            {
                for (int k = 0; k < tokens.Count; k++)
                {
                    if (tokens[k].StartsWith("\"", StringComparison.Ordinal))
                    {
                        tokens[k] = tokens[k].Substring(1);
                    }
                }
            }
            return tokens;
        }
    }
}
