/*
 * Plain containers for configuration data: pages and their controls, saved variables, relay and
 * alarm labels, legacy hybrid flags, input variables, rectifiers and translated strings. Most
 * fields are strings. Entries nest through arrays, such as pages holding controls and alarm words
 * holding alarms.
 */
using System;
using System.Collections.Generic;

namespace LORLEVO_ConfigReader
{
    /// <summary>
    /// Copying this struct copies the Controls array reference, not its elements, so edits made
    /// through the array show in every copy.
    /// </summary>
    public struct PageEntry
    {
        public int ID;
        public string Title;
        public string PageID;
        public int Level;
        public ControlList[] Controls;
    }

    public struct PageList
    {
        public int ID;
        public string Title;
        public string PageID;
        public int Level;
        public string ExpertMode;
    }


    public struct SaveEntry
    {
        public string Var;
        public string Description;
        public string VarType;
        public string Div;
        public string Filter;
    }

    public struct ControlList
    {
        public string Type;
        public string String1;
        public string String2;
        public string String3;
        public string SubType;
        public string Var;
        public string VarType;
        /// <summary>
        /// Holds exactly one character, unlike the string fields around it.
        /// </summary>
        public char VarAddress;
        public string ReadType;
        public int X;
        public int Y;
        public int Height;
        public int Width;
        public string Data;
        public string Data2;
        public string ToolTipText;
    }

    public struct RelayLabelEntry
    {
        public int ID;
        public string Title;
        public string Var;
        public string DefaultTitle;
        /// <summary>
        /// Unsigned 64-bit value, so it can hold one bit for each of up to 64 positions.
        /// </summary>
        public UInt64 NE_NDE_Mask;
        public bool read_only;
        public int string_index;
    };

    public struct AlarmEntry
    {
        public int ID;
        public string Title;
        public string Var;
        public string DefaultTitle;
        public int string_index;
    };

    /// <summary>
    /// Groups one alarm word's entries under one title; ReadOnly applies to the whole group.
    /// </summary>
    public struct AlarmWordEntry
    {
        public string AlarmWordTitle;
        public bool ReadOnly;
        public AlarmEntry[] AlarmEntries;
    }

    public struct LegacyHybridFlagEntry
    {
        public string Name;
        public Int64 Code;
        public Byte Priority;
        public bool isAlarm;
    }

    /// <summary>
    /// In a default instance both lists are null, so they must be created before any Add call.
    /// </summary>
    public struct InputVariableEntry
    {
        public string Title;
        public bool ReadOnly;
        public List<string> Text;
        public List<string> Var;
    };
    public struct RectifierEntry
    {
        public string Var;
        public string Type;
        public string Description;
        public string DeviceType;
    };

    public struct Translation
    {
        public string ControlID;
        public string StringValue;
    }
}
