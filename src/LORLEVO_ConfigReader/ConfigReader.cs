/*
 * Loads a tab-separated configuration file from the application folder into fixed-size tables of
 * relay labels, alarm words, page menus, per-page control layouts, save lists, equipment alarm
 * titles, status and display strings, and hybrid flags. Load reads the file one row at a time,
 * splits each row on tabs, and hands the columns to CheckLine with the section type set by the
 * most recent header row. CheckLine writes into the next free slot of that section's table and
 * then advances the section's counter. For page sections it also works out each control's position
 * from layout state that successive calls share. Callers then read the public tables or use the
 * lookup methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace LORLEVO_ConfigReader
{
    /// <summary>
    /// Load resets only the hybrid flag slots and, at each page marker, the page layout state. The
    /// other counters and lists keep their values, so a second Load continues from where the first
    /// left off rather than starting empty.
    /// </summary>
    public class ConfigReader
    {
        /// <summary>
        /// Picks both the file extension and the reader. "DAT" reads length-prefixed strings with
        /// BinaryReader, and any other value reads text lines.
        /// </summary>
        private string LoadType = "TXT";

        //All titles including 'overrides'
        public RelayLabelEntry[] RelayLabels = new RelayLabelEntry[256];
        /// <summary>
        /// Number of filled slots, which is also the index the next [RelayLabels] row is written
        /// to.
        /// </summary>
        public int NumRelayLabels;

        //Always in numerical order per equipment control 
        public AlarmWordEntry[] Alarms = new AlarmWordEntry[27];
        /// <summary>
        /// Bits filled in the current alarm word. Each section title row resets it to 0, and it is
        /// capped at 16.
        /// </summary>
        private int NumAlarms = 0;
        public int NumAlarmWords = 0;
        /// <summary>
        /// Sets the size of each word's entry array and the stride of alarm IDs: bit b of word w
        /// gets ID w * 16 + b.
        /// </summary>
        public int NumAlarmsPerWord = 16;
        /// <summary>
        /// Stays -1 until the first valid section title row, and alarm bit rows are rejected while
        /// it is -1.
        /// </summary>
        public int CurrentAlarmWord = -1;

        //Alarm title overrides
        public AlarmEntry[] HybridAlarmTitleOverrides = new AlarmEntry[100];
        public int NumHybridAlarmTitleOverrides = 0;

        //Legacy Hybrid Flags. We only support a fixed set of these.
        public LegacyHybridFlagEntry[] LegacyHybridFlags = new LegacyHybridFlagEntry[160];
        /// <summary>
        /// Count of stored flags. GetLegacyHybridFlag scans only this many slots.
        /// </summary>
        public int NumLegacyHybridFlags = 0;

        //IA Menu Submenus
        public InputVariableEntry[] InputVariables = new InputVariableEntry[50];
        /// <summary>
        /// Index of the submenu currently being filled. Only an "End Submenu" row advances it, so
        /// item rows go into the section opened by the last "Submenu" row.
        /// </summary>
        public int NumInputVariableSections;

        //Page names, and the page each one is on and its sub-page id.
        public PageList[] PageList = new PageList[256];
        /// <summary>
        /// Indexed by the number in the [Page N] marker, not by the order of rows in [Pages].
        /// </summary>
        public PageEntry[] PageEntry = new PageEntry[256];
        public int NumPages;
        public int PageEntryNum;

        /// <summary>
        /// Index of the next control slot in the current page. Each page marker resets it to 0 and
        /// gives the page a new 256-slot control array.
        /// </summary>
        public int NumControls;
        //Save Lists
        public SaveEntry[] SaveList = new SaveEntry[512];
        /// <summary>
        /// Counts and next free indexes for SaveList and RectSaveList respectively.
        /// </summary>
        public int NumSaveEntrys,NumRectSaveEntrys;
        public SaveEntry[] RectSaveList=new SaveEntry[512];

        /// <summary>
        /// Trans and TransX rows from every page land in this one table, and nothing in an entry
        /// records which page it came from.
        /// </summary>
        public Translation[] Translations=new Translation[1000];
        public int NumTranslations;

        /// <summary>
        /// A growing list, so unlike the arrays around it there is no fixed limit on rectifier
        /// types.
        /// </summary>
        public List<RectifierEntry> RectifierList = new List<RectifierEntry>();

        public AlarmEntry[] RectifierAlarmList = new AlarmEntry[16];
        int NumRectifierAlarms;

        public AlarmEntry[] ConverterAlarmList = new AlarmEntry[16];
        int NumConverterAlarms;

        public List<Translation> StatusMessages = new List<Translation>();

        public List<Translation> DisplayText = new List<Translation>();

        public AlarmEntry[] InverterAlarmList = new AlarmEntry[16];
        int NumInverterAlarms;

        public AlarmEntry[] StaticBypassAlarmList = new AlarmEntry[16];
        int NumStaticBypassAlarms;

        public AlarmEntry[] SolarConverterAlarmList = new AlarmEntry[32];
        int NumSolarConverterAlarms;

        public AlarmEntry[] WindConverterAlarmList = new AlarmEntry[32];
        int NumWindConverterAlarms;

        /// <summary>
        /// Layout cursor shared by successive page control rows. TextSpacer is the default vertical
        /// gap. lastX is the default X, raised by 10 for each open group box or tab control. lastY
        /// is the previous control's Y within its container. lastSpacer is the gap that the
        /// previous control's type asks for. GroupBoxX offsets top-level controls and moves them to
        /// the second column after [SPLIT].
        /// </summary>
        private int TextSpacer=22;
        private int GroupBoxWidth=340;
        private int lastX=0;
        private int lastY=0;
        private int GroupBoxX=0;
        private int GroupBoxY=0;
        private int GroupBoxStartID=0;
        private int TabPageX = 0;
        private int TabPageY = 0;
        private int TabPageStartID = 0;
        private int TabPageMaxHeight = 0;
        private int TabPageWidth = 340;
        private int lastSpacer=22;
        /// <summary>
        /// True between the opening and closing rows of a group box or tab control. While either
        /// flag is set, control X values are not shifted by GroupBoxX.
        /// </summary>
        private bool inGB=false;
        private bool inTP = false;


        /// <summary>
        /// Returns the text of the first status message whose ControlID equals ID. When none
        /// matches it returns ID itself, so an untranslated key is shown as is.
        /// </summary>
        public string getStatusMessage(string ID)
        {
            for (int i = 0; i < StatusMessages.Count; i++)
                if (ID == StatusMessages[i].ControlID)
                    return StatusMessages[i].StringValue;

            return ID;
        }

        /// <summary>
        /// Same first-match lookup as getStatusMessage, over the [Display Text] table, also falling
        /// back to the ID.
        /// </summary>
        public string getDisplayText(string ID)
        {
            for (int i = 0; i < DisplayText.Count; i++)
                if (ID == DisplayText[i].ControlID)
                    return DisplayText[i].StringValue;

            return ID;
        }


        /// <summary>
        /// Strips at most one double quote from each end, so a value written as "abc" with quotes
        /// becomes abc. An empty string is returned unchanged.
        /// </summary>
        public string RemoveQuotes(string Quote)
        {
            if (Quote.Length<1) return Quote;
            if (Quote[0] == '"') Quote = Quote.Remove(0, 1);
            if (Quote[Quote.Length - 1] == '"') Quote = Quote.Remove(Quote.Length - 1, 1);
            return Quote;
        }

        /// <summary>
        /// Linear search of the stored flags, returning the first entry whose code matches. An
        /// unmatched code, including 0, which CheckLine never stores, yields a new placeholder
        /// named Unused with code 0, priority 0 and isAlarm false.
        /// </summary>
        public LegacyHybridFlagEntry GetLegacyHybridFlag(long theCode)
        {
            LegacyHybridFlagEntry result=new LegacyHybridFlagEntry();
            result.Code = 0;
            result.Name = "Unused";
            result.Priority = 0;
            result.isAlarm = false;
            for (int i = 0; i < NumLegacyHybridFlags; i++)
            {
                if (LegacyHybridFlags[i].Code == theCode)
                {
                    return LegacyHybridFlags[i];
                }
            }
            return result;
        }

        /// <summary>
        /// Gap by which the next control is pushed down when that control has no explicit Y. Tall
        /// controls get fixed sizes and the rest get multiples of TextSpacer. For example,
        /// BatteryCapacity gives 22 * 3 - 1 = 65, DPHNTP gives 6 + 22 * 9 = 204, and
        /// ShelfSetupControl gives 22 * 7 / 2 = 77. Unlisted types, including the container marker
        /// rows, get 22.
        /// </summary>
        public int getSpacer(string Type)
        {
            switch (Type)
            {
                case "FuelTankProfile":
                    return 320;
                case "WindModuleProfileEditor":
                     return 340;
                case "BatteryCapacity":
                  return TextSpacer * 3 - 1;
                case "DPHRTCControl":
                    return 6+(TextSpacer*2);
                case "DPHNTP":
                    return 6+(TextSpacer*9);
                case "RENVELINSetTimeControl":
                    return 6+TextSpacer;
                case "RENVELINMonitorConnect":
                    return 430;
                case "RENVELINSecurityInterface":
                    return 6+(TextSpacer*2);
                case "RENVELINWebPageUpload":
                    return 6+(TextSpacer*4);
                case "BMMain":
                    return TextSpacer*13;
                case "MonitorSnR":
                    return TextSpacer * 7;
                case "ShelfSetupControl":
                    return TextSpacer * 7 / 2;
                case "BitSelect":
                    return 78;
                case "AlarmStatus":
                    return 78;
                default:
                    return TextSpacer;
            }
        }

        /// <summary>
        /// Returns the column at index, or an empty string when the row has fewer columns. This
        /// lets trailing columns be left off a row and read as blank.
        /// </summary>
        string checkhelper(string[] check, int index)
        {
            if (check.Length>index)
            {
                return check[index];
            }
            return "";
        }

        /// <summary>
        /// Parses one row of the given section type into the next free slot of that section's
        /// table. A counter is advanced only after its row has been read in full. So a row that
        /// throws partway leaves the count unchanged, and the next row overwrites its half-filled
        /// slot. The catch at the end swallows every exception, which drops the row silently: bad
        /// hex, short columns or a full table never stop the load.
        /// </summary>
        public void CheckLine(int EntryType, string[] check)
        {
            string x;
            try
            {
                switch (EntryType)
                {
                    // Type 0 covers rows outside any section, including the [End] row itself and a
                    // header row that follows an [End].
                    case 0:
                        break;
                    // A column 1 containing %relay% marks a user-editable label. Its title is left
                    // null, column 2 becomes the default title, and the number after the first
                    // seven characters is the string index, so %relay%12 gives 12. Any other
                    // column 1 is a fixed, read-only title.
                    case 1: //[RelayLabels]
                        RelayLabels[NumRelayLabels].ID = NumRelayLabels;
                        if (checkhelper(check, 1).Contains("%relay%"))
                        {
                            RelayLabels[NumRelayLabels].Title = null;
                            RelayLabels[NumRelayLabels].DefaultTitle = checkhelper(check, 2);
                            RelayLabels[NumRelayLabels].read_only = false;
                            RelayLabels[NumRelayLabels].string_index = int.Parse((checkhelper(check, 1)).Substring(7));
                        }
                        else
                        {
                            RelayLabels[NumRelayLabels].Title = checkhelper(check, 1);
                            RelayLabels[NumRelayLabels].DefaultTitle = null;
                            RelayLabels[NumRelayLabels].read_only = true;
                        }

                        //Word 1
                        RelayLabels[NumRelayLabels].Var = "";
                        // Column 3 holds eight hex digits that become four characters, one per
                        // pair, so 0A1B2C3D gives character codes 0x0A, 0x1B, 0x2C and 0x3D. Fewer
                        // than eight digits throws and drops the row.
                        RelayLabels[NumRelayLabels].Var += (char)Int32.Parse(checkhelper(check, 3).Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                        RelayLabels[NumRelayLabels].Var += (char)Int32.Parse(checkhelper(check, 3).Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                        RelayLabels[NumRelayLabels].Var += (char)Int32.Parse(checkhelper(check, 3).Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                        RelayLabels[NumRelayLabels].Var += (char)Int32.Parse(checkhelper(check, 3).Substring(6, 2), System.Globalization.NumberStyles.HexNumber);


                        // A hex mask in column 4 is stored as given. A blank column sets every bit
                        // of the 64-bit mask.
                        if (checkhelper(check, 4) != "")
                            RelayLabels[NumRelayLabels].NE_NDE_Mask = UInt64.Parse(checkhelper(check, 4), System.Globalization.NumberStyles.HexNumber);
                        else
                            RelayLabels[NumRelayLabels].NE_NDE_Mask = UInt64.MaxValue;

                        NumRelayLabels++;
                        break;
                    case 2: //[Alarms]
                        // Once NumAlarmWords exceeds the 27-word array, every later row of this
                        // section is skipped.
                        if (NumAlarmWords <= Alarms.Length)
                        {
                            x = checkhelper(check, 1);
                             if (x.StartsWith("[") && x.EndsWith("]"))  //if first token is bracketed with []s, it's a section title
                            {
                                var word_num = checkhelper(check, 2);  //second token is an alarm word index
                                var read_only = checkhelper(check, 3);   //third is whether or not the alarms are read-only
                                try {
                                    CurrentAlarmWord = Int32.Parse(word_num) - 1; //word number is 1-based in config, so decrement
                                    if (CurrentAlarmWord >= NumAlarmWords) //I guess if word number is 40, assume 39 is the highest alarm word
                                        NumAlarmWords = CurrentAlarmWord + 1; //since we decremented word number, add one to get total number of alarm words
                                } catch (FormatException) { //no word number, just an label, so make new alarm word
                                    CurrentAlarmWord = NumAlarmWords;
                                    NumAlarmWords++; 
                                }
                                // A word number of 0 gives -1 here. The throw drops the title row,
                                // and because CurrentAlarmWord stays -1, the bit rows that follow
                                // are dropped as well until a valid title appears.
                                if (CurrentAlarmWord == -1)
                                    throw new Exception("invalid alarm spec");

                                // A word number above 27 fails here with an index error after
                                // NumAlarmWords has already been raised past 27, so the guard
                                // above then skips the rest of the section.
                                Alarms[CurrentAlarmWord].AlarmWordTitle = x.Substring(1, x.Length - 2); //remove delimiting brackets []
                                Alarms[CurrentAlarmWord].ReadOnly = (read_only == "R");
                                // Each title row creates a new array, so a repeated word number
                                // discards the bits read earlier for that word.
                                Alarms[CurrentAlarmWord].AlarmEntries = new AlarmEntry[NumAlarmsPerWord];
                                NumAlarms = 0;
                            }
                            else //doesn't begin and end with [], so has to be an alarm in the current section
                            {
                                if (CurrentAlarmWord == -1)
                                    throw new Exception("invalid alarm spec");
                                // The literal 16 matches the default NumAlarmsPerWord used for the
                                // array made at the title row.
                                if (NumAlarms == 16)
                                    throw new Exception("too many alarm bits");
                                string y = checkhelper(check, 3);  //third token is the bitmask

                                // Example: the third bit row (NumAlarms 2) under word number 3
                                // (index 2) gets ID 2 * 16 + 2 = 34.
                                Alarms[CurrentAlarmWord].AlarmEntries[NumAlarms].ID = CurrentAlarmWord * NumAlarmsPerWord + NumAlarms;
                                // %user% is six characters long, so the digits after it give the
                                // string index, and %user%5 gives 5. Column 2 then supplies the
                                // default title.
                                if (x.Contains("%user%"))
                                {
                                    Alarms[CurrentAlarmWord].AlarmEntries[NumAlarms].Title = null;
                                    Alarms[CurrentAlarmWord].AlarmEntries[NumAlarms].DefaultTitle = checkhelper(check, 2);
                                    Alarms[CurrentAlarmWord].AlarmEntries[NumAlarms].string_index = int.Parse(x.Substring(6));
                                }
                                else
                                {
                                    Alarms[CurrentAlarmWord].AlarmEntries[NumAlarms].Title = x;
                                    Alarms[CurrentAlarmWord].AlarmEntries[NumAlarms].DefaultTitle = null;
                                }
                                Alarms[CurrentAlarmWord].AlarmEntries[NumAlarms].Var = "";
                                // Same eight-hex-digit to four-character encoding as the relay
                                // labels, read from column 3.
                                Alarms[CurrentAlarmWord].AlarmEntries[NumAlarms].Var += (char)Int32.Parse(y.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                                Alarms[CurrentAlarmWord].AlarmEntries[NumAlarms].Var += (char)Int32.Parse(y.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                                Alarms[CurrentAlarmWord].AlarmEntries[NumAlarms].Var += (char)Int32.Parse(y.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                                Alarms[CurrentAlarmWord].AlarmEntries[NumAlarms].Var += (char)Int32.Parse(y.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                                NumAlarms++;
                            }
                        }
                        break;
                    case 3: //[Pages]
                        PageList[NumPages].ID = NumPages;
                        // The first non-blank of columns 1, 2 and 3 becomes the title, and its
                        // column sets the menu level to 0, 1 or 2.
                        if (checkhelper(check, 1) == "")
                        {
                            if (checkhelper(check, 2) == "")
                            {
                                PageList[NumPages].Title = checkhelper(check, 3);
                                PageList[NumPages].Level = 2;
                            }
                            else
                            {
                                PageList[NumPages].Title = checkhelper(check, 2);
                                PageList[NumPages].Level = 1;
                            }
                        }
                        else
                        {
                            PageList[NumPages].Title = checkhelper(check, 1);
                            PageList[NumPages].Level = 0;
                        }
                        // Column 3 is stored as ExpertMode and column 5 as PageID on every row,
                        // whatever its level.
                        PageList[NumPages].ExpertMode = checkhelper(check, 3);
                        PageList[NumPages].PageID = checkhelper(check, 5);
                        NumPages++;
                        break;
                    case 4: //[Page ?]
                        // Trans rows carry the text and then the control ID, and TransX rows carry
                        // the same two columns in the opposite order. Neither kind creates a
                        // control.
                        if (checkhelper(check, 1) == "Trans")
                        {
                            Translations[NumTranslations].StringValue = checkhelper(check, 2);
                            Translations[NumTranslations].ControlID = checkhelper(check, 3);
                            NumTranslations++;
                        }
                        else if (checkhelper(check, 1) == "TransX")
                        {
                            Translations[NumTranslations].StringValue = checkhelper(check, 3);
                            Translations[NumTranslations].ControlID = checkhelper(check, 2);
                            NumTranslations++;
                        }
                        else
                        {
                            // Control row columns are: 1 type, 2 String1, 3 variable, 4 VarType, 5
                            // VarAddress, 6 SubType, 7 X, 8 Y, 9 String2, 10 String3, 11 ReadType,
                            // 12 Data, 13 Data2, 14 ToolTipText. The last three have surrounding
                            // quotes removed.
                            PageEntry[PageEntryNum].Controls[NumControls].Type = checkhelper(check, 1);
                            PageEntry[PageEntryNum].Controls[NumControls].String1 = checkhelper(check, 2);
                            PageEntry[PageEntryNum].Controls[NumControls].Var = ConvertVarString(checkhelper(check, 3));
                            PageEntry[PageEntryNum].Controls[NumControls].VarType = checkhelper(check, 4);
                            if (checkhelper(check, 5).Length > 0)
                                PageEntry[PageEntryNum].Controls[NumControls].VarAddress = (char)Int32.Parse(checkhelper(check, 5));
                            PageEntry[PageEntryNum].Controls[NumControls].SubType = checkhelper(check, 6);
                            // [SPLIT] starts a second column one group box width plus 10 to the
                            // right. lastY is set back by the previous gap plus the default one, so
                            // this control sits at -22 and the next one at 0.
                            if (PageEntry[PageEntryNum].Controls[NumControls].Type == "[SPLIT]")
                            {
                                GroupBoxX = GroupBoxWidth + 10;
                                TabPageX = GroupBoxWidth + 10;
                                lastY = -lastSpacer - TextSpacer;
                            }
                            // A blank or non-numeric X falls back to lastX, the current indent.
                            // This is 0 at page level and 10 more for each open container.
                            if (checkhelper(check, 7) == "")
                                PageEntry[PageEntryNum].Controls[NumControls].X = lastX;
                            else
                            {
                                try
                                {
                                    PageEntry[PageEntryNum].Controls[NumControls].X = Int32.Parse(checkhelper(check, 7));
                                }
                                catch { PageEntry[PageEntryNum].Controls[NumControls].X = lastX; }
                            }
                            // A blank Y stacks the control under the previous one, at lastY plus
                            // the gap asked for by the previous control's type. The first control
                            // on a page gets 0 + 22 = 22, and if it is a BMMain, the next one gets
                            // 22 + 286 = 308. This control's own gap is then saved for the next
                            // row.
                            if (checkhelper(check, 8) == "")
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].Y = lastY + lastSpacer;
                                lastSpacer = getSpacer(PageEntry[PageEntryNum].Controls[NumControls].Type);
                            }
                            else
                            {
                                // An explicit Y is used as is and still becomes lastY, so later
                                // controls stack below it. A non-numeric Y falls back to stacking.
                                try
                                {
                                    PageEntry[PageEntryNum].Controls[NumControls].Y = Int32.Parse(checkhelper(check, 8));
                                    lastSpacer = getSpacer(PageEntry[PageEntryNum].Controls[NumControls].Type);
                                }
                                catch 
                                {
                                    //Incase very last NULL is missing
                                    PageEntry[PageEntryNum].Controls[NumControls].Y = lastY + lastSpacer;
                                    lastSpacer = getSpacer(PageEntry[PageEntryNum].Controls[NumControls].Type);
                                }
                            }
                            // lastY follows the Y just set, so a container row below can use it as
                            // its own position.
                            lastY = PageEntry[PageEntryNum].Controls[NumControls].Y;
                            try
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].String2 = checkhelper(check, 9);
                            }
                            catch (IndexOutOfRangeException)
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].String2 = "";
                            }
                            try
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].String3 = checkhelper(check, 10);
                            }
                            catch (IndexOutOfRangeException)
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].String3 = "";
                            }
                            try
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].ReadType = checkhelper(check, 11); 
                            }
                            catch (IndexOutOfRangeException)
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].ReadType = "";
                            }
                            try
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].Data = RemoveQuotes(checkhelper(check, 12)); 
                            }
                            catch (IndexOutOfRangeException)
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].Data = "";
                            }
                            try
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].Data2 = RemoveQuotes(checkhelper(check, 13));
                            }
                            catch (IndexOutOfRangeException)
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].Data2 = "";
                            }
                            try
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].ToolTipText = RemoveQuotes(checkhelper(check, 14));
                            }
                            catch (IndexOutOfRangeException)
                            {
                                PageEntry[PageEntryNum].Controls[NumControls].ToolTipText = "";
                            }

                            // Only top-level controls are shifted by GroupBoxX. It is 0 until a
                            // [SPLIT] row or a group box with a numeric column 6 sets it, and
                            // after [SPLIT] such controls land at X + 350.
                            if (!inGB && !inTP)
                                PageEntry[PageEntryNum].Controls[NumControls].X += GroupBoxX;

                            switch (PageEntry[PageEntryNum].Controls[NumControls].Type)
                            {
                                case "[GroupBox]":
                                    inGB = true;
                                    // For containers, column 6 is reused as the box X and column 7
                                    // as the box Y. A blank Y places the box at the previous
                                    // control's position. A non-numeric column 6 is the SubType
                                    // (e.g. "FW") and keeps the box X.
                                    int boxX;
                                    if (Int32.TryParse(checkhelper(check, 6), out boxX))
                                        GroupBoxX = boxX;
                                    // With column 7 blank, lastY here is the box row's own Y,
                                    // which was just set from column 8 or by stacking.
                                    if (checkhelper(check, 7) != "")
                                        GroupBoxY = Int32.Parse(checkhelper(check, 7));
                                    else
                                        GroupBoxY = lastY;
                                    // Inner rows start from -5, so the first inner control with a
                                    // blank Y sits at -5 + 22 = 17 within the box, and their
                                    // default X is indented by 10.
                                    lastY = -5;
                                    lastX += 10;
                                    // Remembered so the closing row can write the box height back
                                    // into this control.
                                    GroupBoxStartID = NumControls;
                                    PageEntry[PageEntryNum].Controls[NumControls].X = GroupBoxX;
                                    PageEntry[PageEntryNum].Controls[NumControls].Y = GroupBoxY;
                                    PageEntry[PageEntryNum].Controls[NumControls].Width = GroupBoxWidth;
                                    break;
                                case "[End GroupBox]":
                                    lastX -= 10;
                                    inGB = false;
                                    // The closing row was itself stacked inside the box, so the
                                    // height is its Y plus 10, and lastY moves back to page
                                    // coordinates. Example: a box at Y 100 whose default-gap inner
                                    // controls sit at 17 and 39 puts the closing row at 61. That
                                    // gives height 71 and lastY 100 + 61 - 8 = 153, so the next
                                    // control sits at 175.
                                    PageEntry[PageEntryNum].Controls[GroupBoxStartID].Height = lastY+10;
                                    lastY = GroupBoxY+lastY-8;
                                    break;
                                // Tab controls work like group boxes but track the tallest page,
                                // because all pages share one position. Column 6 sets X only when
                                // given; otherwise TabPageX keeps its last value, which [SPLIT]
                                // also sets. Inner rows start from -15, so the first one stacks at
                                // 7.
                                case "[TabControl]":
                                    inTP = true;
                                    TabPageMaxHeight = 0;
                                    if (checkhelper(check, 6) != "")
                                        TabPageX = Int32.Parse(checkhelper(check, 6));
                                    if (checkhelper(check, 7) != "")
                                        TabPageY = Int32.Parse(checkhelper(check, 7));
                                    else
                                        TabPageY = lastY;
                                    lastY = -15;
                                    lastX += 10;
                                    TabPageStartID = NumControls;
                                    PageEntry[PageEntryNum].Controls[NumControls].X = TabPageX;
                                    PageEntry[PageEntryNum].Controls[NumControls].Y = TabPageY;
                                    PageEntry[PageEntryNum].Controls[NumControls].Width = TabPageWidth;
                                    break;
                                // Each new page records the tallest lastY so far and restarts
                                // stacking from -15 at the tab control's position.
                                case "[NewPage TabControl]":
                                    if (lastY > TabPageMaxHeight)
                                        TabPageMaxHeight = lastY;
                                    PageEntry[PageEntryNum].Controls[NumControls].X = TabPageX;
                                    PageEntry[PageEntryNum].Controls[NumControls].Y = TabPageY;
                                    PageEntry[PageEntryNum].Controls[NumControls].Width = TabPageWidth;
                                    lastY=TabPageY;
                                    lastY = -15;
                                    break;
                                case "[End TabControl]":
                                    if (lastY > TabPageMaxHeight)
                                        TabPageMaxHeight = lastY;
                                    lastX -= 10;
                                    inTP = false;
                                    // The height is the tallest page plus 35, and stacking resumes
                                    // 15 below that page. A tab control at 50 whose tallest page
                                    // ended at lastY 120 gets height 155, and lastY becomes 185.
                                    PageEntry[PageEntryNum].Controls[TabPageStartID].Height = TabPageMaxHeight+35;
                                    lastY = TabPageY + TabPageMaxHeight + 15;
                                    break;
                            }
                            // Container and [SPLIT] rows take a control slot too. A page has 256
                            // slots, and extra rows throw and are dropped.
                            NumControls++;
                        }
                        break;
                    case 5: //[InputVariables]
                        // Submenu opens a section at the current index without advancing it, and
                        // End Submenu advances the index. Item rows before any Submenu row have no
                        // Text list to add to, so they throw and are dropped.
                        if (checkhelper(check, 1) == "Submenu")
                        {
                            InputVariables[NumInputVariableSections] = new InputVariableEntry();
                            InputVariables[NumInputVariableSections].Text = new List<string>();
                            InputVariables[NumInputVariableSections].Var = new List<string>();
                            InputVariables[NumInputVariableSections].Title = checkhelper(check, 2);
                            if (checkhelper(check, 3) == "R")
                                InputVariables[NumInputVariableSections].ReadOnly = true;
                            else
                                InputVariables[NumInputVariableSections].ReadOnly = false;
                        }
                        else if (checkhelper(check, 1) == "End Submenu")
                        {
                            NumInputVariableSections++;
                        }
                        else
                        {
                            // Item rows use column 1 as the menu text and column 3 as the
                            // eight-hex-digit variable, turned into four characters as for relay
                            // labels.
                            InputVariables[NumInputVariableSections].Text.Add(checkhelper(check, 1));
                            x = "";
                            x += (char)Int32.Parse(checkhelper(check, 3).Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                            x += (char)Int32.Parse(checkhelper(check, 3).Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                            x += (char)Int32.Parse(checkhelper(check, 3).Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                            x += (char)Int32.Parse(checkhelper(check, 3).Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                            InputVariables[NumInputVariableSections].Var.Add(x);
                        }
                        break;
                    // The variable column goes through ConvertVarString. Description, Div, VarType
                    // and Filter are kept as raw strings.
                    case 10: //[SaveList] of variables
                        SaveList[NumSaveEntrys].Var = ConvertVarString(checkhelper(check, 1));
                        SaveList[NumSaveEntrys].Description=checkhelper(check, 2);
                        SaveList[NumSaveEntrys].Div=checkhelper(check, 3);
                        SaveList[NumSaveEntrys].VarType=checkhelper(check, 4);
                        SaveList[NumSaveEntrys].Filter=checkhelper(check, 5);
                        NumSaveEntrys++;
                        break;
                    // Same column layout as [SaveList], written into a separate table with its own
                    // counter.
                    case 11: //[RectSaveList] of variables
                        RectSaveList[NumRectSaveEntrys].Var = ConvertVarString(checkhelper(check, 1));
                        RectSaveList[NumRectSaveEntrys].Description = checkhelper(check, 2);
                        RectSaveList[NumRectSaveEntrys].Div = checkhelper(check, 3);
                        RectSaveList[NumRectSaveEntrys].VarType = checkhelper(check, 4);
                        RectSaveList[NumRectSaveEntrys].Filter = checkhelper(check, 5);
                        NumRectSaveEntrys++;
                        break;
                    case 12://Rectifier Types
                        // Columns 1 to 3 are kept as raw strings in a new entry per row.
                        RectifierEntry Tmp = new RectifierEntry();
                        Tmp.Var = checkhelper(check, 1);
                        Tmp.Type = checkhelper(check, 2);
                        Tmp.Description = checkhelper(check, 3);
                        RectifierList.Add(Tmp);
                        break;
                    case 13://Rectifier Alarms
                        // The slot's ID is its position, written before the counter is
                        // post-incremented on the next line. A 17th row throws on this line and
                        // leaves the count at 16. The other equipment alarm lists below follow the
                        // same pattern, with 32 slots for solar and wind.
                        RectifierAlarmList[NumRectifierAlarms].ID = NumRectifierAlarms;
                        RectifierAlarmList[NumRectifierAlarms++].Title = checkhelper(check, 1);
                        break;
                    case 14://Converter Alarms
                        ConverterAlarmList[NumConverterAlarms].ID = NumConverterAlarms;
                        ConverterAlarmList[NumConverterAlarms++].Title = checkhelper(check, 1);
                        break;
                    case 15://Status Strings
                        // Column 1 is the key and column 2 the text. Duplicates are kept, and
                        // getStatusMessage returns the earliest one.
                        Translation tmptransStatus = new Translation();
                        tmptransStatus.StringValue = checkhelper(check, 2);
                        tmptransStatus.ControlID = checkhelper(check, 1);
                        StatusMessages.Add(tmptransStatus);
                        break;
                    case 16://Display Text
                        // Same layout as status strings, and getDisplayText likewise returns the
                        // earliest duplicate.
                        Translation tmptransDisplay = new Translation();
                        tmptransDisplay.StringValue = checkhelper(check, 2);
                        tmptransDisplay.ControlID = checkhelper(check, 1);
                        DisplayText.Add(tmptransDisplay);
                        break;
                    case 17://Inverter Alarms
                        InverterAlarmList[NumInverterAlarms].ID = NumInverterAlarms;
                        InverterAlarmList[NumInverterAlarms++].Title = checkhelper(check, 1);
                        break;
                    case 18://Static Bypass Alarms
                        StaticBypassAlarmList[NumStaticBypassAlarms].ID = NumStaticBypassAlarms;
                        StaticBypassAlarmList[NumStaticBypassAlarms++].Title = checkhelper(check, 1);
                        break;
                    case 19://Solar Converter Alarms
                        SolarConverterAlarmList[NumSolarConverterAlarms].ID = NumSolarConverterAlarms;
                        SolarConverterAlarmList[NumSolarConverterAlarms++].Title = checkhelper(check, 1);
                        break;
                    case 20://Wind Converter Alarms
                        WindConverterAlarmList[NumWindConverterAlarms].ID = NumWindConverterAlarms;
                        WindConverterAlarmList[NumWindConverterAlarms++].Title = checkhelper(check, 1);
                        break;
                    case 21:    //Hybrid Alarms
                    case 22:    //Hybrid Flags
                        // Both sections fill one table and are told apart by isAlarm. Column 1
                        // must be 0x followed by at least six hex digits, of which only the first
                        // six are read, so 0x00012F gives 303. Any other value leaves Code at -1.
                        Int64 Code= -1;
                        if (checkhelper(check,1).StartsWith("0x"))
                        {
                            try
                            {
                                Code = Int64.Parse(checkhelper(check, 1).Substring(2, 6), System.Globalization.NumberStyles.HexNumber);
                            }
                            catch
                            {
                            }
                        }
                        // Rows with a blank or Unused name, or with a missing or zero code, are
                        // skipped without taking a slot.
                        if (checkhelper(check, 2) != "" && checkhelper(check, 2) != "Unused" && Code != -1 && Code!=0)
                        {
                            LegacyHybridFlags[NumLegacyHybridFlags].Name = checkhelper(check, 2);
                            LegacyHybridFlags[NumLegacyHybridFlags].Code = Code;
                            LegacyHybridFlags[NumLegacyHybridFlags].Priority = 0;
                            if (EntryType == 21)
                                LegacyHybridFlags[NumLegacyHybridFlags].isAlarm = true;
                            else
                                LegacyHybridFlags[NumLegacyHybridFlags].isAlarm = false;
                            NumLegacyHybridFlags++;
                        }
                        break;

                    case 23://Hybrid Alarm Title Overrides
                        // Parsed like an alarm bit row: column 1 is a title or %user% marker,
                        // column 2 the default title and column 3 the variable. The ID here is the
                        // override's position in this table.
                        HybridAlarmTitleOverrides[NumHybridAlarmTitleOverrides].ID = NumHybridAlarmTitleOverrides;
                        if (checkhelper(check, 1).Contains("%user%"))
                        {
                            HybridAlarmTitleOverrides[NumHybridAlarmTitleOverrides].Title = null;
                            HybridAlarmTitleOverrides[NumHybridAlarmTitleOverrides].DefaultTitle = checkhelper(check, 2);
                            HybridAlarmTitleOverrides[NumHybridAlarmTitleOverrides].string_index = int.Parse(checkhelper(check, 1).Substring(6));
                        }
                        else
                        {
                            HybridAlarmTitleOverrides[NumHybridAlarmTitleOverrides].Title = checkhelper(check, 1);
                            HybridAlarmTitleOverrides[NumHybridAlarmTitleOverrides].DefaultTitle = null;
                        }
                        HybridAlarmTitleOverrides[NumHybridAlarmTitleOverrides].Var = "";
                        HybridAlarmTitleOverrides[NumHybridAlarmTitleOverrides].Var +=
                            (char)Int32.Parse(checkhelper(check, 3).Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                        HybridAlarmTitleOverrides[NumHybridAlarmTitleOverrides].Var +=
                            (char)Int32.Parse(checkhelper(check, 3).Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                        HybridAlarmTitleOverrides[NumHybridAlarmTitleOverrides].Var +=
                            (char)Int32.Parse(checkhelper(check, 3).Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                        HybridAlarmTitleOverrides[NumHybridAlarmTitleOverrides].Var +=
                            (char)Int32.Parse(checkhelper(check, 3).Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                        NumHybridAlarmTitleOverrides++;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads Filename plus the LoadType extension from the application's startup folder, so
        /// Setup becomes Setup.TXT there. If the file cannot be opened or a page marker cannot be
        /// parsed, it shows a message and returns false. Row errors inside CheckLine never reach
        /// here, and tables filled before a failure keep their contents.
        /// </summary>
        public bool Load(string Filename)
        {
            string thefile=Path.Combine(Application.StartupPath,Filename+"."+LoadType);
            int EntryType=0;
            string OneLine;
            int LineCount=0;

            // Puts every flag slot back to the Unused placeholder before any row is read.
            for (int i = 0; i < LegacyHybridFlags.Length; i++)
            {
                LegacyHybridFlags[i].Code = 0;
                LegacyHybridFlags[i].Name = "Unused";
                LegacyHybridFlags[i].Priority = 0;
            }

            try
            {
                if (LoadType == "DAT")
                {
                    // Records are length-prefixed strings of the kind BinaryWriter.Write(string)
                    // produces. At most 10000 are read, and reaching the end of the stream ends
                    // the loop through the EndOfStreamException catch.
                    FileStream fs = new FileStream(thefile, FileMode.Open);
                    BinaryReader br = new BinaryReader(fs);

                    try
                    {
                        for (int i = 0; i < 10000; i++)
                        {
                            LineCount++;
                            OneLine = br.ReadString();
                            string[] check = OneLine.Split('\t');
                            // [End] is tested before CheckLine, so the [End] row itself is handled
                            // as type 0. Every other header is tested after CheckLine, so a header
                            // row is handed to CheckLine under the section it follows, and the new
                            // type applies from the next row on.
                            if (check[0] == "[End]") EntryType = 0;
                            this.CheckLine(EntryType, check);
                            if (check[0] == "[RelayLabels]") EntryType = 1;
                            if (check[0] == "[Alarms]") EntryType = 2;
                            // The later Contains("[Page ") test does not catch [Pages], because
                            // its fifth character is s, not a space.
                            if (check[0] == "[Pages]") EntryType = 3;
                            if (check[0] == "[InputVariables]") EntryType = 5;
                            if (check[0] == "[SaveList]") EntryType = 10;
                            if (check[0] == "[RectSaveList]") EntryType = 11;
                            if (check[0] == "[RectifierTypes]") EntryType = 12;
                            if (check[0] == "[RectifierAlarms]") EntryType = 13;
                            if (check[0] == "[ConverterAlarms]") EntryType = 14;
                            if (check[0] == "[Status Strings]") EntryType = 15;
                            if (check[0] == "[Display Text]") EntryType = 16;
                            if (check[0] == "[InverterAlarms]") EntryType = 17;
                            if (check[0] == "[StaticBypassAlarms]") EntryType = 18;
                            if (check[0] == "[SolarConverterAlarms]") EntryType = 19;
                            if (check[0] == "[WindConverterAlarms]") EntryType = 20;
                            // "[Page 12]" loses the first five characters and then the trailing
                            // bracket. That leaves " 12", which parses to 12. Each page marker
                            // gives a fresh control table and resets the column offset and the
                            // layout cursor.
                            if (check[0].Contains("[Page "))
                            {
                                string intnum = check[0].Remove(0, 5);
                                intnum = intnum.Remove(intnum.Length - 1, 1);
                                // A page number past 255, or a marker with no number, throws and
                                // fails the whole load through the outer catch.
                                PageEntryNum = Int32.Parse(intnum);
                                PageEntry[PageEntryNum].Controls = new ControlList[256];
                                NumControls = 0; //Reset control count
                                EntryType = 4;
                                GroupBoxX = 0;
                                GroupBoxY = 0;
                                lastX = 0;
                                lastY = 0;
                                lastSpacer = TextSpacer;
                            }
                            if (check[0] == "[Hybrid Alarms]") EntryType = 21;
                            if (check[0] == "[Hybrid Flags]") EntryType = 22;
                            if (check[0] == "[Hybrid Alarm Title Overrides]") EntryType = 23;
                        }
                    }
                    catch (EndOfStreamException)
                    {
                    }
                    br.Close();
                }
                else	//Text File
                {
                    // Reads until the end of the stream, with no record limit.
                    StreamReader sr = new StreamReader(thefile);

                    while (!sr.EndOfStream)
                    {
                        LineCount++;
                        OneLine = sr.ReadLine();
                        string[] check = OneLine.Split('\t');
                        // Same order as the binary branch: [End] is tested before CheckLine and
                        // every other header after it.
                        if (check[0] == "[End]") EntryType = 0;
                        this.CheckLine(EntryType, check);
                        if (check[0] == "[RelayLabels]") EntryType = 1;
                        if (check[0] == "[Alarms]") EntryType = 2;
                        if (check[0] == "[Pages]") EntryType = 3;
                        if (check[0] == "[InputVariables]") EntryType = 5;
                        if (check[0] == "[SaveList]") EntryType = 10;
                        if (check[0] == "[RectSaveList]") EntryType = 11;
                        if (check[0] == "[RectifierTypes]") EntryType = 12;
                        if (check[0] == "[RectifierAlarms]") EntryType = 13;
                        if (check[0] == "[ConverterAlarms]") EntryType = 14;
                        if (check[0] == "[Status Strings]") EntryType = 15;
                        if (check[0] == "[Display Text]") EntryType = 16;
                        if (check[0] == "[InverterAlarms]") EntryType = 17;
                        if (check[0] == "[StaticBypassAlarms]") EntryType = 18;
                        if (check[0] == "[SolarConverterAlarms]") EntryType = 19;
                        if (check[0] == "[WindConverterAlarms]") EntryType = 20;
                        if (check[0].Contains("[Page "))
                        {
                            string intnum = check[0].Remove(0, 5);
                            intnum = intnum.Remove(intnum.Length - 1, 1);
                            PageEntryNum = Int32.Parse(intnum);
                            PageEntry[PageEntryNum].Controls = new ControlList[256];
                            NumControls = 0; //Reset control count
                            EntryType = 4;
                            GroupBoxX = 0;
                            GroupBoxY = 0;
                            lastX = 0;
                            lastY = 0;
                            lastSpacer = TextSpacer;
                            // Text files also take the page title from the marker row's second
                            // column. A marker row without a tab throws here and fails the load.
                            PageEntry[PageEntryNum].Title = check[1];
                        }
                        if (check[0] == "[Hybrid Alarms]") EntryType = 21;
                        if (check[0] == "[Hybrid Flags]") EntryType = 22;
                        if (check[0] == "[Hybrid Alarm Title Overrides]") EntryType = 23;
                    }
                    sr.Close();
                }
            }
            catch
            {
                // LineCount counts the rows read so far, so it is 0 when the file could not be
                // opened.
                MessageBox.Show("Failed to Open the \""+thefile+"\" file. Error on line "+LineCount);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A value whose second character is a backslash is treated as a two-part address. The
        /// first character is kept, and the two uppercase hex digits after the backslash become one
        /// character, so A\1F becomes A followed by the character with code 0x1F. Longer values and
        /// lowercase or non-hex digits give an empty string. Values without a backslash at index 1
        /// come back unchanged.
        /// </summary>
        private string ConvertVarString(string var)
        {
            if (var.IndexOf('\\') == 1)
            {
                if (var.Length > 4)
                {
                    return "";
                }
                char a, b;
                b = var[2];
                // Subtracting 0x30 maps the digits 0 to 9 onto values 0 to 9, and subtracting 0x37
                // maps A to F onto 10 to 15, since 'A' is 0x41.
                if (b >= '0' && b <= '9') b = (char)((int)b - 0x30);
                else if (b >= 'A' && b <= 'F') b = (char)((int)b - 0x37);
                else return "";
                a = var[3];
                if (a >= '0' && a <= '9') a = (char)((int)a - 0x30);
                else if (a >= 'A' && a <= 'F') a = (char)((int)a - 0x37);
                else return "";
                // The high digit is shifted left by four and ORed with the low digit, so 1 and F
                // give 0x1F.
                b = (char)((int)b << 4 | (int)a);

                a = var[0];
                var = "";
                var += a;
                var += b;
            }
            return var;
        }
    }
}
