/*
 * Shows which alarms are enabled in the device's alarm mask words as a list, lets the user add
 * alarms from a context submenu and remove selected ones, and writes the list back as bit masks.
 * Setup builds the alarm menu once, then RefreshControl reads each mask word, fills the list box
 * and checks the matching menu items. WriteVar rebuilds every word from the titles left in the
 * list box, so the list box is the state that reads, edits and writes all share. button1 is shown
 * after an add or delete and hidden again after a successful read or write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    public partial class SNMPAlarmTrapSelector : UserControl
    {
        Common _common = null;

        LORLEVO_ConfigReader.ControlList _control;

        /// <summary>
        /// Index of the next list entry to print when the list spans several pages; it goes back to
        /// 0 once the last entry is printed.
        /// </summary>
        int print_index = 0;

        /// <summary>
        /// Set while the last read stopped before every word was read: the list then lacks the
        /// unread words' alarms, so WriteVar would clear them on the device.
        /// </summary>
        bool read_failed = false;
        /// <summary>
        /// Only builds the designer controls; Setup is not run, so no alarm menu is added.
        /// </summary>
        public SNMPAlarmTrapSelector()
        {
            InitializeComponent();
        
        }
        /// <summary>
        /// The constructors differ only in the container the control joins; _common and _control
        /// must be set before Setup, which reads config and display texts through _common.
        /// </summary>
        public SNMPAlarmTrapSelector(Common common, GroupBox gb, LORLEVO_ConfigReader.ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            Setup();
            gb.Controls.Add(this);
        }

        public SNMPAlarmTrapSelector(Common common, Form frm, LORLEVO_ConfigReader.ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            Setup();
            frm.Controls.Add(this);
        }
        public SNMPAlarmTrapSelector(Common common, Panel pnl, LORLEVO_ConfigReader.ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            Setup();
            pnl.Controls.Add(this);
        }

        /// <summary>
        /// Attaches to no parent, so the caller must add the control to a container.
        /// </summary>
        public SNMPAlarmTrapSelector(Common common, LORLEVO_ConfigReader.ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            Setup();
        }

        /// <summary>
        /// Built by Setup; RefreshControl and the delete handler cast alarms_menu.DropDownItems[i]
        /// to ToolStripMenuItem and walk its own DropDownItems, relying on the submenu-per-word
        /// layout.
        /// </summary>
        VariableSelectorMenuEntry alarms;
        ToolStripMenuItem alarms_menu;
       
        /// <summary>
        /// Appends the alarm entry to the context menu, so a second call would add a second alarms
        /// menu.
        /// </summary>
        public void Setup()
        {
            int num_alarm_masks = Common.AlarmWordsTotal(_common,true);
            toolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
            toolStripMenuItem2.Text = _common._config.getDisplayText("WriteValue");
            deleteToolStripMenuItem.Text = _common._config.getDisplayText("Delete");
            alarms = TOKENS.GetAlarmStrings(_common);
            alarms_menu = new ToolStripMenuItem(alarms.Title);
            // Three layouts: with no Values and no SubMenu the title item itself is clickable,
            // with SubMenu there is one submenu per word, and otherwise there is one flat list.
            if (alarms.Values == null)//Alarms needs to be in submenus
            {
                if (alarms.SubMenu == null)
                {
                    alarms_menu.Click += new EventHandler(item_Click);
                }
                else
                {
                    // Creates min(num_alarm_masks, SubMenu.Length) submenus; for example 3 active
                    // words and 5 submenus yield 3.
                    for (int i = 0; i < num_alarm_masks && i < alarms.SubMenu.Length; i++)
                    {
                        ToolStripMenuItem subitem = (ToolStripMenuItem)alarms_menu.DropDownItems.Add(alarms.SubMenu[i].Title);

                        foreach (string alarm in alarms.SubMenu[i].Values)
                        {
                            ToolStripItem val = subitem.DropDownItems.Add(alarm);
                            val.Click += new EventHandler(item_Click);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < alarms.Values.Length; i++)//Alarms are in just the one menu
                {
                    ToolStripItem val = alarms_menu.DropDownItems.Add(alarms.Values[i]);
                    val.Click += new EventHandler(item_Click);
                }
            }
            
            contextMenuStrip1.Items.Add(alarms_menu);
            
        }

        /// <summary>
        /// The Checked mark stops duplicates: clicking an already-checked alarm adds nothing, and
        /// delete clears the mark so the alarm can be added again.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (!item.Checked)
            {
                listBox1.Items.Add(item.Text);
                item.Checked = true;
                button1.Visible = true;
            }

        }

        /// <summary>
        /// Each active word is read as four hex digits, and bit j puts the title of AlarmEntries[j]
        /// in the list; for example "0005" sets bits 0 and 2, listing entries 0 and 2.
        /// </summary>
        public void RefreshControl()
        {
            int i, j,cc,bit;


            int num_alarm_masks = Common.AlarmWordsTotal(_common,true);
            int[] alarm_masks = new int[num_alarm_masks];

            for (i = 0; i < num_alarm_masks; i++)
                alarm_masks[i] = 0;

            listBox1.Items.Clear();
            // An exception at any word stops the loop, leaving only the earlier words' alarms in
            // the list and setting read_failed.
            try
            {
                for (i = 0; i < num_alarm_masks; i++)
                {
                    string I_result;
                    // The relative index i is mapped to an absolute index, which selects both the
                    // Alarms entry and the variable name.
                    int config_mask = Common.AlarmWordRelativeToAbsolute(_common, i,true);
                    // The variable name is "B" followed by the character whose code is the
                    // absolute word index.
                    I_result = _common.ReadVariable("B"+(char)config_mask, "H",(char)4);
                    System.Diagnostics.Debug.WriteLine("READ MASK : B" + config_mask.ToString() + " VAL=" + I_result);
                    // A "----" reply is treated as all bits clear.
                    if (I_result == "----")
                    {
                        I_result = "0000";
                    }
                    bit = int.Parse(I_result, System.Globalization.NumberStyles.HexNumber);

                    alarm_masks[i] = bit;
                    for (j = 0; j < _common._config.NumAlarmsPerWord; j++)
                    {
                        System.Windows.Forms.ToolStripItemCollection pri_list;
                        pri_list = ((ToolStripMenuItem)alarms_menu.DropDownItems[i]).DropDownItems;
                        ToolStripMenuItem MyAlarm = null;
                        // Menu items are matched by title, so if two share a title the last one is
                        // the one checked or unchecked.
                        for (cc = 0; cc < pri_list.Count; cc++)
                        {
                            if (pri_list[cc].Text == _common._config.Alarms[config_mask].AlarmEntries[j].Title)
                                MyAlarm = (ToolStripMenuItem)pri_list[cc];

                        }

                        if ((bit & (1 << j)) != 0)
                        {
                            listBox1.Items.Add(_common._config.Alarms[config_mask].AlarmEntries[j].Title);
                            if (MyAlarm != null)
                                MyAlarm.Checked = true;
                           
                        }
                        else
                        {
                            if (MyAlarm != null)
                                MyAlarm.Checked = false;
                        }
                    }
                }
                // Reached only after every word has been read and parsed.
                button1.Visible = false;
                read_failed = false;
            }
            catch
            {
                read_failed = true;
                _common.ShowStatusMessage("ReadFail", 0);
            }

            for(i=0;i<listBox1.Items.Count;i++)
            {
                System.Diagnostics.Debug.WriteLine("LISTBOX READ : I" + i.ToString() + " = " + listBox1.Items[i]);
            }
        }

        /// <summary>
        /// Re-reads the device, then draws entries from print_index, moving down one print line per
        /// entry.
        /// </summary>
        public bool PrintControl(ref System.Drawing.Printing.PrintPageEventArgs e, ref Rectangle baseRect)
        {
            int i = print_index;
            RefreshControl();
            while (i < listBox1.Items.Count)
            {
                baseRect.Y += MonitorSnR.line_height_print;

                // When the next line would pass the bottom margin, the position is stored and
                // false asks the caller for another page.
                if (baseRect.Y > e.MarginBounds.Bottom)
                {
                    print_index = i;
                    return false;
                }

                e.Graphics.DrawString(listBox1.Items[i].ToString(), MonitorSnR.printFont, System.Drawing.Brushes.Black, baseRect);
                i++;
            }
            print_index = 0;
            return true;
        }
   

        /// <summary>
        /// Bit j of a word is set when the title of entry j is in the list and is not "Unused"; for
        /// example, titles of entries 1 and 3 give 0b1010, sent as the decimal text "10" with type
        /// "I", while reads use "H" hex.
        /// </summary>
        public void WriteVar()
        {
           
            int i=0,j,bit;
            bool result = true;
            

            int num_alarm_masks = Common.AlarmWordsTotal(_common,true);

            // After a failed read nothing is written until a read succeeds.
            if (read_failed)
            {
                _common.ShowStatusMessage("WriteFail", 0);
                return;
            }

            // When the customer check fails, the user is prompted to log in, and the method
            // returns without writing if that login is not granted.
            if (!_common._mainapp.security.Authorised("Customer", "B\0"))//Check basic customer permission
            {//Not authorised - so prompt for login
                if (!_common._mainapp.LoginPrompt())//If we're not authorised by someone after that, we can just return.
                    return;
            }

            for (i = 0; i < listBox1.Items.Count; i++)
            {
                System.Diagnostics.Debug.WriteLine("LISTBOX : I" + i.ToString() + " = " + listBox1.Items[i]);
            }
            for (i = 0; i < num_alarm_masks; i++)
            {//Loop for as many alarm masks as can be used at this moment in time
                int config_mask = Common.AlarmWordRelativeToAbsolute(_common, i,true);
                bit = 0;
                for (j = 0; j < _common._config.NumAlarmsPerWord; j++)
                {
                    // A word whose config has no entries is still written, as 0.
                    if (_common._config.Alarms[config_mask].AlarmEntries == null)
                        continue;
                    if (listBox1.Items.Contains(_common._config.Alarms[config_mask].AlarmEntries[j].Title))
                    {
                        if (_common._config.Alarms[config_mask].AlarmEntries[j].Title != "Unused")
                        {
                            bit |= (1 << j);
                            System.Diagnostics.Debug.WriteLine("LIST : W" + config_mask.ToString() + " B" + j.ToString() + " Match=" + _common._config.Alarms[config_mask].AlarmEntries[j].Title);
                        }
                    }

                }
                System.Diagnostics.Debug.WriteLine("WRITE MASK : B" + config_mask.ToString() + " VAL=" + String.Format("{0:X}", bit));
                // Every word is written even after an earlier write fails, and the result is ANDed
                // so button1 hides only if all writes succeed.
                result &= _common.WriteVariable("B"+(char)config_mask, "I", bit.ToString(), (char)4);
            }
            if (result)
            {
                button1.Visible = false;
            }
           
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            WriteVar();
        }

        /// <summary>
        /// Removes the selected items one at a time, first unchecking any alarm menu item with the
        /// same text.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            while (listBox1.SelectedItems.Count > 0)
            {
                try
                {
                    for (int i = 0; i < alarms_menu.DropDownItems.Count; i++)
                    {
                        System.Windows.Forms.ToolStripItemCollection pri_list;
                        pri_list = ((ToolStripMenuItem)alarms_menu.DropDownItems[i]).DropDownItems;
                        for (int cc = 0; cc < pri_list.Count; cc++)
                        {
                            if (pri_list[cc].Text == listBox1.SelectedItems[0].ToString())
                                ((ToolStripMenuItem)pri_list[cc]).Checked = false;
                        }
                    }
                }
                catch
                {
                }
                listBox1.Items.Remove(listBox1.SelectedItems[0]);
                button1.Visible = true;
            }
        }

        /// <summary>
        /// Delete is offered only while at least one list entry is selected.
        /// </summary>
        private void listBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedItems.Count > 0)
            {
                deleteToolStripMenuItem.Visible = true;
            }
            else
            {
                deleteToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// button1 is a write shortcut that is visible only while list changes are waiting to be
        /// written.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            WriteVar();
        }
    }
}
