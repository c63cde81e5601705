using System;
using System.Collections.Generic;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// The one-byte tokens of the monitor's logic programs and their lookups. The byte values are
    /// this program's own choice, made once here: every one is different and fits in a byte.
    /// </summary>
    public static class TOKENS
    {
        public const char END_TOKEN = (char)0x00;
        public const char START_ASSIGN = (char)0x01;
        public const char START_IF = (char)0x02;
        public const char START_ELSE = (char)0x03;
        public const char END_IF = (char)0x04;
        public const char PARENTHESIS = (char)0x05;
        public const char RPARENTHESIS = (char)0x06;
        public const char INTEGER = (char)0x07;
        public const char VARIABLE = (char)0x08;
        public const char OP_PLUS = (char)0x10;
        public const char OP_MINUS = (char)0x11;
        public const char OP_MULTIPLY = (char)0x12;
        public const char OP_DIVIDE = (char)0x13;
        public const char OP_GREATER_THAN = (char)0x14;
        public const char OP_LESS_THAN = (char)0x15;
        public const char OP_EQUALS = (char)0x16;
        public const char OP_OR = (char)0x17;
        public const char OP_AND = (char)0x18;
        public const char OP_NOR = (char)0x19;
        public const char OP_NAND = (char)0x1A;

        /// <summary>
        /// Prefix of the text shown for a variable code the config does not name: "#" and the
        /// code's eight hex digits, which StringToVariable turns back into the code.
        /// </summary>
        private const string UNKNOWN_VARIABLE = "#";

        /// <summary>
        /// The four-character code of a variable, alarm or relay display name, or null when the
        /// text names none of them (the caller then writes it as a number).
        /// </summary>
        public static string StringToVariable(string text, Common common)
        {
            LORLEVO_ConfigReader.ConfigReader config = common._config;
            for (int s = 0; s < config.NumInputVariableSections; s++)
            {
                int k = config.InputVariables[s].Text.IndexOf(text);
                if (k != -1) return config.InputVariables[s].Var[k];
            }
            for (int i = 0; i < config.NumRelayLabels; i++)
                if (config.RelayLabels[i].Title == text) return config.RelayLabels[i].Var;
            for (int w = 0; w < config.Alarms.Length; w++)
            {
                if (config.Alarms[w].AlarmEntries == null) continue;
                foreach (LORLEVO_ConfigReader.AlarmEntry alarm in config.Alarms[w].AlarmEntries)
                    if (alarm.Title == text && text != "Unused") return alarm.Var;
            }
            // A user relay whose label was written since this text was shown: its old title.
            for (int i = 0; i < config.NumRelayLabels; i++)
                if (config.RelayLabels[i].DefaultTitle != null && (text == config.RelayLabels[i].DefaultTitle || text.StartsWith(config.RelayLabels[i].DefaultTitle + " - "))) return config.RelayLabels[i].Var;
            if (text.StartsWith(UNKNOWN_VARIABLE) && text.Length == 9)
                return Norsarix.DeviceAccess.BaseProtocol.HexDecode(text.Substring(1));
            return null;
        }

        /// <summary>
        /// The display name of a four-character code; see UNKNOWN_VARIABLE for codes with none.
        /// </summary>
        public static string VariableToString(string var, Common common)
        {
            LORLEVO_ConfigReader.ConfigReader config = common._config;
            for (int s = 0; s < config.NumInputVariableSections; s++)
            {
                int k = config.InputVariables[s].Var.IndexOf(var);
                if (k != -1) return config.InputVariables[s].Text[k];
            }
            ReadRelayStrings(common);
            for (int i = 0; i < config.NumRelayLabels; i++)
                if (config.RelayLabels[i].Var == var) return config.RelayLabels[i].Title;
            for (int w = 0; w < config.Alarms.Length; w++)
            {
                if (config.Alarms[w].AlarmEntries == null) continue;
                string[] titles = ReadAlarmStrings(common, w, true);
                for (int j = 0; j < titles.Length; j++)
                    if (config.Alarms[w].AlarmEntries[j].Var == var && titles[j] != "Unused") return titles[j];
            }
            return UNKNOWN_VARIABLE + Norsarix.DeviceAccess.BaseProtocol.HexEncode(var);
        }

        /// <summary>
        /// The titles of all relay labels. A user relay ("%relay%") gets its title on first use:
        /// the default title, then " - " and the user text read from the monitor if it has one.
        /// </summary>
        public static string[] ReadRelayStrings(Common common)
        {
            LORLEVO_ConfigReader.ConfigReader config = common._config;
            string[] titles = new string[config.NumRelayLabels];
            for (int i = 0; i < config.NumRelayLabels; i++)
            {
                if (config.RelayLabels[i].Title == null)
                {
                    string user = common.ReadRelayString(config.RelayLabels[i].string_index);
                    if (string.IsNullOrEmpty(user))
                        config.RelayLabels[i].Title = config.RelayLabels[i].DefaultTitle;
                    else
                        config.RelayLabels[i].Title = config.RelayLabels[i].DefaultTitle + " - " + user;
                }
                titles[i] = config.RelayLabels[i].Title;
            }
            return titles;
        }

        /// <summary>
        /// The NE/NDE mask of the relay with this title; UInt64.MaxValue when it has none.
        /// </summary>
        public static ulong StringToNE_NDE_Mask(string title, Common common)
        {
            for (int i = 0; i < common._config.NumRelayLabels; i++)
                if (common._config.RelayLabels[i].Title == title) return common._config.RelayLabels[i].NE_NDE_Mask;
            return UInt64.MaxValue;
        }

        public static bool StringToReadOnly(string title, Common common)
        {
            for (int i = 0; i < common._config.NumRelayLabels; i++)
                if (common._config.RelayLabels[i].Title == title) return common._config.RelayLabels[i].read_only;
            return false;
        }

        /// <summary>
        /// The 16 titles of an absolute alarm word, "Unused" ones included. A user alarm
        /// ("%user%") with no title yet is read from the monitor when read_user is set, and keeps
        /// its default title when that read fails.
        /// </summary>
        public static string[] ReadAlarmStrings(Common common, int word, bool read_user)
        {
            LORLEVO_ConfigReader.AlarmEntry[] entries = common._config.Alarms[word].AlarmEntries;
            string[] titles = new string[entries.Length];
            for (int j = 0; j < entries.Length; j++)
            {
                if (entries[j].Title == null && read_user)
                    entries[j].Title = common.ReadAlarmString(entries[j].ID) ?? entries[j].DefaultTitle;
                titles[j] = entries[j].Title ?? entries[j].DefaultTitle;
            }
            return titles;
        }

        /// <summary>
        /// The "Alarms" menu: one submenu per alarm word in relative order, so submenu i is the
        /// word AlarmWordRelativeToAbsolute(i).
        /// </summary>
        public static VariableSelectorMenuEntry GetAlarmStrings(Common common)
        {
            List<VariableSelectorMenuEntry> words = new List<VariableSelectorMenuEntry>();
            for (int i = 0; i < Common.AlarmWordsTotal(common, true); i++)
            {
                int word = Common.AlarmWordRelativeToAbsolute(common, i, true);
                if (word == -1 || common._config.Alarms[word].AlarmEntries == null) continue;
                VariableSelectorMenuEntry entry = new VariableSelectorMenuEntry(common._config.Alarms[word].AlarmWordTitle);
                entry.Values = ReadAlarmStrings(common, word, true);
                words.Add(entry);
            }
            VariableSelectorMenuEntry alarms = new VariableSelectorMenuEntry("Alarms");
            alarms.SubMenu = words.ToArray();
            alarms._read_only = true;
            return alarms;
        }

        /// <summary>
        /// The menu of the logic editors: the [InputVariables] submenus, the relays and the alarms.
        /// Relays and alarms can be tested but not assigned.
        /// </summary>
        public static VariableSelectorMenuEntry[] GetMenuStrings(Common common)
        {
            List<VariableSelectorMenuEntry> menu = new List<VariableSelectorMenuEntry>();
            for (int s = 0; s < common._config.NumInputVariableSections; s++)
            {
                VariableSelectorMenuEntry entry = new VariableSelectorMenuEntry(common._config.InputVariables[s].Title);
                entry.Values = common._config.InputVariables[s].Text.ToArray();
                entry._read_only = common._config.InputVariables[s].ReadOnly;
                menu.Add(entry);
            }
            VariableSelectorMenuEntry relays = new VariableSelectorMenuEntry("Relays");
            relays.Values = ReadRelayStrings(common);
            relays._read_only = true;
            menu.Add(relays);
            menu.Add(GetAlarmStrings(common));
            return menu.ToArray();
        }
    }
}
