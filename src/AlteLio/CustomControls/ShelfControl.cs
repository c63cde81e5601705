/*
 * Shows one shelf of power modules as a grid of up to twelve small labels, followed by a title
 * label and a model label. The DeviceCount setter rebuilds the labels and calls UpdateLayout.
 * UpdateDeviceStatus reads a status array and matches each product id against the config's
 * rectifier list to set the model text and the shelf-kind flags. It then fills each box with its
 * current, an alarm colour and a tooltip. UpdateLayout sizes the grid and the control and raises
 * layoutChanged, which a parent reads once through LayoutChanged. Double-clicking a box raises
 * SelectDeviceEvent, and the shared context menu raises ClearCommsAlarmEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;


namespace AlteLio.CustomControls
{
    public class ShelfControl : UserControl
    {
        public delegate void ClearCommsAlarmEventHandler();
        public event ClearCommsAlarmEventHandler ClearCommsAlarmEvent;

        /// <summary>
        /// Raised with the clicked box's grid index, which may be remapped, and a device id; see
        /// LabelDoubleClick.
        /// </summary>
        public delegate void SelectDeviceHandler(int column, int devid);
        public event SelectDeviceHandler SelectDeviceEvent;

        private Common _common = null;
        private Label dots = null;
        private Label title = null;
        private Label modelnum = null;
        private ToolTip tooltip = null;
        /// <summary>
        /// One label per device, in display order; the array is replaced, never resized, whenever
        /// DeviceCount changes.
        /// </summary>
        private Label[] boxes = null;
        /// <summary>
        /// A single context menu shared by every box, so right-clicking any box offers the same
        /// clear-alarm command.
        /// </summary>
        private ContextMenuStrip menu = null;
        private ToolStripMenuItem clearAlarms = null;

        /// <summary>
        /// Recomputed on every UpdateDeviceStatus call from whether any module is an inverter; it
        /// sets the two-column, double-width layout.
        /// </summary>
        private bool isInverters;
        /// <summary>
        /// These four kind flags are only ever ORed in UpdateDeviceStatus, so once a module sets
        /// one it stays set for the control's life.
        /// </summary>
        private bool isConverters;
        private bool isNewConverters;
        private bool isSolar;
        private bool isWind;
        /// <summary>
        /// Set by UpdateLayout and cleared when LayoutChanged is read.
        /// </summary>
        private bool layoutChanged;

        public ShelfControl(Common com)
        {
            this.Name = "Shelf Control";

            title = new Label();
            title.Text = "Shelf";
            title.AutoSize = true;
            title.TextAlign = ContentAlignment.MiddleLeft;

            modelnum = new Label();
            modelnum.Text = "Unknown";
            modelnum.AutoSize = true;
            modelnum.TextAlign = ContentAlignment.MiddleLeft;

            dots = new Label();
            dots.Text = "● ● ●";
            dots.AutoSize = true;
            dots.TextAlign = ContentAlignment.MiddleCenter;
            dots.Visible = false;

            tooltip = new ToolTip();
            tooltip.IsBalloon = true;

            menu = new ContextMenuStrip();
            menu.Size = new System.Drawing.Size(182, 26);
            clearAlarms = new ToolStripMenuItem("Clear Comms Alarm");
            clearAlarms.Size = new System.Drawing.Size(182, 26);
            clearAlarms.Click += new System.EventHandler(this.clearAlarmsEvent);
            menu.Items.Add((ToolStripItem)clearAlarms);

            this.Controls.Add(dots);
            this.Controls.Add(title);
            this.Controls.Add(modelnum);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            _common = com;

            isInverters   = false;
            isConverters  = false;
            isNewConverters = false;
            isSolar       = false;
            isWind        = false;

            // Going through the setter with boxes still null creates an empty array and runs the
            // first layout, which shows the placeholder dots.
            DeviceCount = 0;
        }

        /// <summary>
        /// Matches the row count UpdateLayout computes: inverters sit two per row, so 5 inverters
        /// give (5+1)/2 = 3 rows; twelve other devices give 3 rows of 4; any other count is one
        /// row.
        /// </summary>
        public int Rows
        {
            get 
            {
                int count = DeviceCount;
                if (count > 0)
                {
                    if (isInverters == true)
                        return (count + 1) / 2;
                    else if (count == 12)
                        return (count + 3) / 4; // twelve boost converters
                }

                return 1;
            }
        }

        /// <summary>
        /// Zero devices returns 0 here, which is the case where UpdateLayout shows the dots instead
        /// of a grid.
        /// </summary>
        public int Columns
        {
            get
            {
                int count = DeviceCount;
                if (count > 0)
                {
                    if (isInverters == true)
                        return 2;
                    else if (count == 12)
                        return 4; // twelve boost converters
                }

                return count;
            }
        }

        //
        // detect whenever layout has been changed so parent window knows to adjust and re-layout
        //
        public bool LayoutChanged
        {
            // Reading clears the flag, so each layout change is reported to exactly one reader.
            get 
            {
                bool ret = layoutChanged;
                layoutChanged = false;
                return ret; 
            }
        }

        public string Title
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public int DeviceCount
        {
            get { return boxes.Length; }
            set
            {
                // Counts above twelve are capped, so at most twelve boxes exist.
                if (value > 12) value = 12;
                // An unchanged count keeps the existing boxes and their text, colours and
                // tooltips.
                if (boxes != null && boxes.Length == value) return;

                this.SuspendLayout();

                // delete existing boxes
                if (boxes != null)
                {
                    foreach (Label box in boxes)
                    {
                        this.Controls.Remove(box);
                        // Each removed box is disposed, so a reference held elsewhere to an old
                        // box becomes unusable.
                        box.Dispose();
                    }
                }

                // create new boxes
                boxes = new Label[value];
                for (int i = 0; i < value; i++)
                {
                    Label box = new Label();
                    box.Margin = new System.Windows.Forms.Padding(0);
                    box.Location = new System.Drawing.Point(0, 0);
                    // 32 wide by 18 high is the single-width cell; UpdateLayout resizes it to
                    // boxWidth - 2, which is 66 for inverters and so reaches MaximumSize.
                    box.Size = new System.Drawing.Size(32, 18);
                    box.MinimumSize = new System.Drawing.Size(32, 18);
                    box.MaximumSize = new System.Drawing.Size(66, 18);
                    box.BackColor = SystemColors.ControlDark;
                    box.TextAlign = ContentAlignment.MiddleCenter;
                    box.ContextMenuStrip = this.menu;
                    box.DoubleClick += new EventHandler(LabelDoubleClick);

                    this.Controls.Add(box);
                    boxes[i] = box;
                }

                // Every change of count ends in a re-layout, which also sets layoutChanged for the
                // parent.
                UpdateLayout();
            }
        }

        public Color GetPowerDeviceGridColor(Norsarix.DeviceAccess.RectifierData rectifier_status)
        {
            int alarm;
            int mask;
            bool hasAlarm = false;
            AlarmPriority.AlarmPriorities highest_alarm = AlarmPriority.AlarmPriorities.Unknown;
            AlarmPriority.AlarmPriorities alarm_priority = AlarmPriority.AlarmPriorities.Unknown;

            // Status 4 returns the default panel colour before any alarm bit is checked, so its
            // alarms never colour the box.
            if (rectifier_status.status == 4)
                return MonitorMain.panelColourDefault;

            MonitorMain.PowerModuleType module_type = MonitorMain.ProductID2PowerModuleType(rectifier_status.product_id);

            // Scans all 32 alarm bits and keeps the highest priority by enum order; with bits 0
            // and 5 set, both priorities are looked up and the greater one picks the colour.
            for (alarm = 0; alarm < 32; alarm++)
            {
                mask = 1 << alarm;
                if ((rectifier_status.alarm_status_32 & mask) != 0)
                {
                    hasAlarm = true;
                    alarm_priority = MonitorMain.GetAlarmPriority(_common, module_type, alarm);
                    if (alarm_priority > highest_alarm)
                        highest_alarm = alarm_priority;
                }
            }
            // No bit set gives the no-alarm colour rather than the colour for the Unknown
            // priority.
            if (!hasAlarm)
                return MonitorMain.panelColourNoAlarm;

            Color c = MonitorMain.GetAlarmColour(highest_alarm);
            return c;
        }
    
        public void UpdateDeviceStatus(Norsarix.DeviceAccess.RectifierData[] rectifier_status)
        {
            bool oldInvertersVal = false;
            bool changed = false;
            string modelNumber = "";
            string modelString = "Unknown";

            // The first pass spans the whole status array, not just the shown boxes, to find the
            // shelf's model name and module kinds.
            for (int i = 0; i < rectifier_status.Length; i++) 
            {
                Norsarix.DeviceAccess.RectifierData data = rectifier_status[i];
                // Status 0xFFFF: the module's read failed, so it tells nothing about the shelf.
                if (data == null || data.status == 0 || data.status == 0xffff)
                    continue; 
                // The low byte is matched against the config; the rest is the type code. For
                // example, product_id 0x0312 gives productCode 0x12 and typeCode 3.
                int productCode = data.product_id & 0xFF;
                int typeCode    = data.product_id >> 8;

                foreach (LORLEVO_ConfigReader.RectifierEntry rectifierEntry in _common._config.RectifierList)
                {
                    if (rectifierEntry.Var == null || rectifierEntry.Var == "")
                        continue;

                    int entryVal = 0;
                    try
                    {
                        // Var is read as hex, and entries that fail to parse are skipped rather
                        // than aborting the update.
                        entryVal = Int32.Parse(rectifierEntry.Var, System.Globalization.NumberStyles.HexNumber);
                    }
                    catch
                    {
                        continue;
                    }
                    if (productCode == entryVal)
                    {
                        // The first match sets the model name. Any later match with a different
                        // Type, from another module or a duplicate Var in the config, turns it
                        // into "Mixed".
                        if (modelNumber == "")
                        {
                            modelNumber = rectifierEntry.Type;
                            modelString = modelNumber;
                        }
                        else if (modelNumber != rectifierEntry.Type)
                        {
                            modelString = "Mixed";
                        }

                        isConverters = isConverters || Common.IsConverter(typeCode);
                        isNewConverters = isNewConverters || Common.IsNewConverter(data.product_id);
                        // oldInvertersVal collects whether any valid module is an inverter; it is
                        // stored in isInverters only after the boxes are filled.
                        oldInvertersVal = oldInvertersVal || Common.IsInverter(typeCode); 
                        isSolar = isSolar || Common.IsSolarConverter(typeCode);
                        isWind = isWind || Common.IsWindConverter(typeCode);
                    }
                }
            }
            if (modelnum.Text != modelString)
            {
                modelnum.Text = modelString;
                changed = true;
            }

            for (int i = 0; i < this.DeviceCount; i++)
            {
                string tooltiptext = "";
                Color color = SystemColors.ControlDark;
                string currenttext = "";

                Label box = boxes[i];
                Norsarix.DeviceAccess.RectifierData data;

                // When the array is shorter than the box count, the loop stops, and the remaining
                // boxes keep whatever they showed before.
                if (i >= rectifier_status.Length)
                    break;
                data = rectifier_status[i];
                
                if ((isConverters == true) && (isNewConverters == false))
                {   // fix data ordering for legacy boost converter shelf
                    // On a legacy converter shelf, boxes 9 to 11 are blanked, and box i shows
                    // entry 8 - i: box 0 shows entry 8 and box 8 shows entry 0.
                    if (i > 8) 
                    {
                        //display nothing
                        box.Text = "";
                        box.BackColor = color;
                        // The tip is cleared only if one exists, so a blank box is not re-set on
                        // every update.
                        if (tooltip.GetToolTip(box).Length > 0)
                            tooltip.SetToolTip(box, "");
                        continue;
                    }
                    else
                    {
                        data = (8 - i < rectifier_status.Length) ? rectifier_status[8 - i] : null;
                    }
                }

                string text = "";
                // The label prefix follows flag precedence, using isInverters as it stood before
                // this call, since the new value is stored after the loop.
                if (isInverters == true)
                    text = "Inverter";
                else if (isConverters == true)
                    text = "Converter";
                else if (isSolar == true)
                    text = "Solar Converter";
                else if (isWind == true)
                    text = "Wind Converter";
                else
                    text = "Rectifier";
                text += " # " + (i + 1) + "\r\n";

                // A failed read (status 0xFFFF) shows grey with no data.
                if (data != null && data.status == 0xffff)
                    currenttext = "----";
                else if (!(data == null) && data.status != 0)
                {
                    int productCode = data.product_id & 0xFF;
                    int typeCode    = data.product_id >> 8;

                    // Every config entry whose hex Var equals the product code has its Type
                    // appended, so duplicates appear one after another.
                    foreach (LORLEVO_ConfigReader.RectifierEntry rectifierEntry in _common._config.RectifierList)
                    {
                        if (rectifierEntry.Var == null || rectifierEntry.Var == "")
                            continue;

                        int entryVal = 0;
                        try
                        {
                            entryVal = Int32.Parse(rectifierEntry.Var, System.Globalization.NumberStyles.HexNumber);
                        }
                        catch
                        {
                            continue;
                        }
                        if (productCode == entryVal)
                        {
                            text += rectifierEntry.Type;
                        }
                    }

                    LORLEVO_ConfigReader.AlarmEntry[] alarmList;
                    // The alarm title list is chosen from this module's own type code, not from
                    // the shelf-wide flags.
                    if (Common.IsConverter(typeCode))
                        alarmList = _common._config.ConverterAlarmList;
                    else if (Common.IsInverter(typeCode))
                        alarmList = _common._config.InverterAlarmList;
                    else if (Common.IsSolarConverter(typeCode))
                        alarmList = _common._config.SolarConverterAlarmList;
                    else if (Common.IsWindConverter(typeCode))
                        alarmList = _common._config.WindConverterAlarmList;
                    else
                        alarmList = _common._config.RectifierAlarmList;

                    color = GetPowerDeviceGridColor(data);

                    if (data.alarm_status_32 != 0)
                    {
                        for (int alarm = 0; alarm < 32; alarm++)
                        {
                            if ((data.alarm_status_32 & (1 << alarm)) != 0)
                            {
                                // Bits beyond the chosen list's length are still set but add no
                                // title to the tooltip.
                                if (alarm < alarmList.Length)
                                   text += "\r\n" + alarmList[alarm].Title;
                            }
                        }
                    }
                    else
                    {
                        // Only status 4 with no alarm bits adds a title, taken from fixed entries
                        // of Alarms[5]: index 8 on converter shelves, index 3 otherwise.
                        if (data.status == 4)
                        {
                            if (isConverters == true) 
                                text += "\r\n" + _common._config.Alarms[5].AlarmEntries[8].Title;
                            else
                                text += "\r\n" + _common._config.Alarms[5].AlarmEntries[3].Title;
                        }
                    }
                    currenttext = data.current.ToString();
                }

                
                box.Text = currenttext;
                box.BackColor = color;
                string oldTip = tooltip.GetToolTip(box);
                // The tooltip is set only when its text differs, so unchanged tips are not
                // re-assigned on each update.
                if (oldTip != text)
                    tooltip.SetToolTip(box, text);
            }

            if (oldInvertersVal != isInverters)
            {
                isInverters = oldInvertersVal;
                changed = true;
            }
            
            // A re-layout happens only when the model text or the inverter flag changed, since
            // only these affect sizes and positions.
            if (changed)
                UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            int count = DeviceCount;
            // 34 is the 32-pixel box plus a 2-pixel gap; rows step by 20, which is the 18-pixel
            // box plus 2.
            int boxWidth = 34;
            int cols=0;
            int rows = 1;

            if (count > 0)
            {
                cols = count;
                if (isInverters == true)
                {
                    cols = 2;
                    boxWidth *= 2;
                }
                else if (count == 12) // twelve boost converters
                    cols = 4;
                // Ceiling division: 5 inverters give cols 2 and rows 3, 12 others give cols 4 and
                // rows 3, and 7 rectifiers give cols 7 and rows 1.
                rows = (count + cols - 1) / cols;
            }

            int boxGridHeight = 20 * rows;
            int totalWidth = boxWidth * cols + 5 + 50 + 5 + 96;

            // The dots replace the grid only when there are no devices.
            dots.Visible = ((cols == 0) ? true : false);
            if (cols == 0)
                totalWidth += (dots.Width + 20);

            int offX = 1;
            int offY = 1;
            int i      = 0;

            // set locations
            foreach (Label box in boxes)
            {
                box.Size = new System.Drawing.Size(boxWidth - 2, box.Height);
                box.Location = new System.Drawing.Point(offX, offY);
                offX += boxWidth;
                i++;
                // After cols boxes, placement wraps to the left edge of the next row.
                if (i == cols)
                {
                    i   = 0;
                    offX = 1;
                    offY += (box.Height + 2);
                }
            }

            offX = cols * boxWidth + 5;
            if (count == 0)
            {
                dots.Location = new System.Drawing.Point(5, (boxGridHeight - dots.Height) / 2 - 1);
                offX += (10 + dots.Width);
            }

            if (rows > 1)
            {
                // With several rows, the title and model are stacked and centred on the grid's
                // height, and the width comes from whichever label reaches further right.
                title.Location = new System.Drawing.Point(offX, (boxGridHeight - 2 * title.Height) / 2 - 3);
                modelnum.Location = new System.Drawing.Point(offX, boxGridHeight / 2 - 2);

                totalWidth = modelnum.Right;
                if (title.Right > totalWidth)
                    totalWidth = title.Right;
            }
            else
            {
                title.Location = new System.Drawing.Point(offX, (boxGridHeight - title.Height) / 2 - 1);
                // With one row, the model sits 55 pixels to the right of the title's left edge on
                // the same line.
                modelnum.Location = new System.Drawing.Point(offX + 50 + 5, (boxGridHeight - title.Height) / 2 - 1);

                totalWidth = modelnum.Right+2;
            }

            // The control's height is exactly the grid height, so even with no devices it is one
            // row (20) high.
            this.Size = new System.Drawing.Size(totalWidth, boxGridHeight);
            this.ResumeLayout(false);
            this.PerformLayout();

            dots.Update();
            // Flagged so the parent, through LayoutChanged, knows this control's size may have
            // changed.
            layoutChanged = true;
        }

        private void LabelDoubleClick(Object sender, EventArgs e)
        {
            if (SelectDeviceEvent == null)
                return;

            // find clicked panel
            int i = 0;
            // The clicked box is found by reference, and its index in boxes becomes the reported
            // column.
            foreach (Label box in this.boxes)
            {
                if ((Object)box == (sender as Label))
                {
                    // The device id depends on the model text prefix; inverter shelves report id
                    // 0x45, others 0.
                    if (modelnum.Text.StartsWith("IM"))
                        SelectDeviceEvent(i, 0x45); // Inverter at 0x45
                    else if (modelnum.Text.StartsWith("CM"))
                    {
                        // Mirrors the legacy ordering in UpdateDeviceStatus, so box 2 is reported
                        // as 6, matching the entry it displayed.
                        if (i <= 8 && modelnum.Text.EndsWith("HE") == false) // shelf order reversed except for new boost configuration
                            i = 8 - i; 
                        SelectDeviceEvent(i, 0);  // first converter
                    }
                    else
                        SelectDeviceEvent(i, 0);  // first rectifier
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// Fired from the shared context menu, so it does not tell which box was right-clicked.
        /// </summary>
        private void clearAlarmsEvent(Object sender, EventArgs e)
        {
            if (ClearCommsAlarmEvent != null)
                ClearCommsAlarmEvent();
        }
    }
}
