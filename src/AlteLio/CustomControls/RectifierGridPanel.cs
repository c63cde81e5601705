/*
 * Shows one bus's rectifiers as a vertical stack of seven shelf controls under a bus caption. The
 * constructor builds the shelves and wires their events, which the panel raises again with the bus
 * and shelf index added. UpdateModules takes per-shelf device counts and a flat status array, and
 * uses TranslateRectifierMap to pick each shelf's twelve entries. It then shows or hides shelves
 * and calls UpdateLayout only when visibility or a shelf's layout changed. UpdateLayout stacks the
 * visible shelves and resizes the panel to fit them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Norsarix.DeviceAccess;
using System.Drawing;

namespace AlteLio.CustomControls
{
    public class RectifierGridPanel : Panel
    {
        public delegate void ClearCommsAlarmEventHandler();
        public event ClearCommsAlarmEventHandler ClearCommsAlarmEvent;

        public delegate void SelectDeviceHandler(int bus, int row, int col, int devid);
        /// <summary>
        /// Raised with the panel's current bus, the shelf index 0-6 as the row, and the column and
        /// device id passed up from the shelf.
        /// </summary>
        public event SelectDeviceHandler SelectDeviceEvent;

        Label busLabel;
        ShelfControl[] shelves;
        /// <summary>
        /// Holds only 0 or 1, because SetBus ignores any other value.
        /// </summary>
        int bus;
        Common _common;

        public int Bus
        {
            get { return this.bus; }
            set { SetBus(value); }
        }


        public RectifierGridPanel(Common com, int _bus)
        {
            _common = com;
            this.SuspendLayout();

            busLabel = new Label();
            busLabel.AutoSize = true;
            busLabel.Left = 6;

            busLabel.Top = 0;


            shelves = new ShelfControl[7];

            for (int i = 0; i < 7; i++)
            {
                ShelfControl sc = new ShelfControl(com);
                sc.Left = 0;
                sc.Title = _common._config.getDisplayText("Shelf") + " " + (i+1);
                sc.ClearCommsAlarmEvent += new ShelfControl.ClearCommsAlarmEventHandler(OnClearCommsEvent);
                // Copies the loop index so each handler reports its own shelf; the for variable is
                // shared by all iterations, so capturing i would report 7 for every shelf.
                int x = i;

                sc.SelectDeviceEvent += new ShelfControl.SelectDeviceHandler
                    ((int col, int devid) =>
                        {
                            OnSelectedDevice(x, col, devid);
                        });
                shelves[i] = sc;
            }

            this.Controls.AddRange(shelves);
            this.Controls.Add(this.busLabel);
            SetBus(_bus);
            UpdateLayout();
        }

        public void SetBus(int _bus)
        {
            // Other values are ignored and the previous bus, 0 by default, stays; the caption
            // shows the bus one-based, so bus 1 reads as 2.
            if (_bus == 1 || _bus == 0)
            {
                this.bus = _bus;
                busLabel.Text = _common._config.getDisplayText("Bus") + " " + (this.bus + 1);
            }
        }


        public void UpdateLayout()
        {
            this.SuspendLayout();
            busLabel.Location = new Point(0, 0);
            int y = busLabel.Bottom + 4;
            bool first = true;
            bool prevIsSmall = false;

            int totalWidth = 0;
            foreach (ShelfControl sc in shelves)
            {
                if (!sc.Visible)
                    continue;

                // Four pixels separate shelves, except that a single-row shelf directly after
                // another single-row shelf gets no gap.
                if (!first)
                {
                    if (sc.Rows > 1)
                        y += 4;
                    else
                        y += prevIsSmall ? 0 : 4;
                }


                sc.Top = y;
                sc.Visible = true;
                prevIsSmall = sc.Rows == 1;

                y += sc.Height;
                
                if (sc.Width > totalWidth)
                    totalWidth = sc.Width;
				
				
				// Set inside the loop, so with no visible shelf the panel keeps its old size.
				this.Size =  new Size(totalWidth, y);

                first = false;

            }
            
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Maps a bus, column 0-11 and row 0-6 to an index into the flat status array, or 255 when
        /// out of range. Columns 0-8 use row*9+column, plus 64 on bus 1; columns 9-11 use
        /// row*3+(column-9), plus 128 on bus 0 or 149 on bus 1. Example: bus 0, column 10, row 2
        /// gives 2*3+1+128 = 135.
        /// </summary>
        public static int TranslateRectifierMap(int bus, int column, int row)
        {
            int index = 255;

            if (bus > 1)    //only support 2 buses
            {
                return 255;
            }

            if (column > 11) //only support 12 modules, 0-11
            {
                return 255;
            }

            if (row > 6)    //only support 7 rows (shelves)
            {
                return 255;
            }

            if (column < 9) //First 9 modules...
            {
                index = row * 9 + column;
                if (bus == 1)
                    index += 64;
            }
            else    //Last 3 modules..
            {
                index = row * 3 + (column - 9);
                if (bus == 0)
                    index += 128;
                else
                    index += 149;
            }

            return index;
        }

        /// <summary>
        /// rack_scheme holds a device count per shelf, seven per bus, so bus 1 reads entries 7-13;
        /// rectifier_status must reach every index TranslateRectifierMap returns, up to 169 for bus
        /// 1.
        /// </summary>
        public void UpdateModules(RectifierData[] rectifier_status, int[] rack_scheme)
        {
            bool layoutChanged = false;
				
            for (int shelf = 0; shelf < 7; shelf++)
            {
                ShelfControl sc = shelves[shelf];
                int deviceCount = rack_scheme[bus * 7 + shelf];
                if (deviceCount != 0)
                {
                    // Always twelve slots whatever the shelf's device count; a slot whose index
                    // maps to 255 stays null.
                    RectifierData[] row = new RectifierData[12];
                    for (int col = 0; col < 12; col++)
                    {
                        int index = TranslateRectifierMap(bus, col, shelf);
						if(index != 255)
							row[col] = rectifier_status[index];
                    }
                    layoutChanged |= sc.LayoutChanged;
                    sc.DeviceCount = deviceCount;
                    sc.UpdateDeviceStatus(row);

                    layoutChanged |= !sc.Visible;
                    sc.Visible = true;
                }
                else
                {
                    layoutChanged |= sc.Visible;
                    sc.Visible = false;
                }
            }

            if (layoutChanged)
                UpdateLayout();
        }



        void OnSelectedDevice(int row, int col, int devid)
        {
            if (SelectDeviceEvent != null)
                SelectDeviceEvent(bus, row, col, devid);
        }

    
        void OnClearCommsEvent()
        {
            if (ClearCommsAlarmEvent != null)
                ClearCommsAlarmEvent();
        }

    }
}
