/*
 * A user control that wraps one group box, positions and sizes itself from a ControlList entry,
 * and passes refresh and print requests down to the child controls placed in that group box. Each
 * full constructor stores the shared Common and ControlList, builds the designer layout, runs
 * SetUp, attaches itself to the given parent and hands the inner group box back through gbox so
 * the caller can fill it. RefreshControl and PrintControl pick each child by its Name and cast it
 * to the matching type. printIndex carries PrintControl's position between calls so one group can
 * span several printed sheets.
 */
using LORLEVO_ConfigReader;
using AlteLio;
using AlteLio.CustomControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroVia
{
  public partial class RENVELINGroupBox : UserControl
  {
    private GroupBox groupBox1;
    /// <summary>
    /// Layout entry for this panel, read by SetUp and by the Panel constructor's full-width check.
    /// </summary>
    private ControlList _control;
    /// <summary>
    /// Shared state; only its _config is used here, for display text.
    /// </summary>
    private Common _common;

    /// <summary>
    /// Leaves _control and _common null, so SetUp must not be called on an instance built this way,
    /// since it reads both.
    /// </summary>
    public RENVELINGroupBox()
    {
      InitializeComponent();
    }
    //***************************************************************************
    public delegate void RENVELINRefreshControl(string text);
    public delegate void RENVELINPrintControl(string text);

    //***************************************************************************
    public RENVELINGroupBox(Common common, GroupBox gb, ControlList cont, out GroupBox gbox)
    {
      // Both fields must be set before SetUp, which reads them.
      _common = common;
      _control = cont;
      InitializeComponent();
      SetUp();
      gb.Controls.Add(this);
      // Callers add their child controls to this group box, which is the collection RefreshControl
      // and PrintControl walk.
      gbox = groupBox1;
    }

    //***************************************************************************
    public RENVELINGroupBox(Common common, Form frm, ControlList cont, out GroupBox gbox)
    {
      _common = common;
      _control = cont;
      InitializeComponent();
      SetUp();
      frm.Controls.Add(this);
      gbox = groupBox1;
    }

    //***************************************************************************
    public RENVELINGroupBox(Common common, Panel pnl, ControlList cont, out GroupBox gbox)
    {
      _common = common;
      _control = cont;
      InitializeComponent();
      SetUp();
      pnl.Controls.Add(this);
      gbox = groupBox1;
      // Only this Panel constructor checks SubType, and the match is exact and case-sensitive, so
      // only "FW" takes this branch.
      if (_control.SubType == "FW")  // Full Width 
      {
        // Bottom is left out of the anchor, so the group box's height no longer follows when this
        // control is resized; its width still does.
        groupBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
        // This runs after SetUp, so it overrides _control.Width. For example, a 600-wide panel
        // gives a width of 590; the anchor keeps that 10 px margin when the panel is resized.
        Width = pnl.Width - 10;
        Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
      }
    }

    //***************************************************************************
    public void SetUp()
    {
      // X and Y are relative to whichever parent the constructor then adds this control to.
      Left = _control.X;
      Top = _control.Y;
      groupBox1.Text = _control.String1;
      // The designer places a 417x302 group box inside 420x305, anchored on all four sides, so
      // setting Width to 300 makes the group box 297 wide and keeps the 3 px right and bottom
      // margins.
      Width = _control.Width;
      Height = _control.Height;

      // Disabling the group box also disables every child in it, so the panel is view-only; any
      // ReadType other than exactly "R" leaves it editable.
      if (_control.ReadType == "R")
      {
        groupBox1.ForeColor = System.Drawing.Color.Black;
        groupBox1.Enabled = false;
      }
      // Replaces the designer caption with the configured text for the "RefreshThisPanel" key.
      refreshThisPanelToolStripMenuItem.Text = _common._config.getDisplayText("RefreshThisPanel");
    }

    //***************************************************************************
    public void RefreshControl()
    {
      // An exception from any cast or child refresh is swallowed and ends the loop, so children
      // after the failing one are not refreshed.
      try
      {
        foreach (Control ctl in this.groupBox1.Controls)
        {
          // These are independent checks matched on the exact Name; a child with a listed Name but
          // a different type throws at the cast, and children with other names are skipped.
          if (ctl.Name == "BatteryCapacity")
          {
            BatteryCapacity tmp = (BatteryCapacity)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "RENVELINTextEdit")
          {
            RENVELINTextEdit tmp = (RENVELINTextEdit)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "FuelTankProfile")
          {
            AlteLio.CustomControls.FuelTankProfile tmp = (AlteLio.CustomControls.FuelTankProfile)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "WindModuleProfileEditor")
          {
            WindModuleProfileEditor tmp = (WindModuleProfileEditor)ctl;
            tmp.RefreshControl();
          }

          if (ctl.Name == "RENVELINCheckBox")
          {
            RENVELINCheckBox tmp = (RENVELINCheckBox)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "RENVELINComboBox")
          {
            RENVELINComboBox tmp = (RENVELINComboBox)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "RENVELINDigitalInput")
          {
            RENVELINDigitalInput tmp = (RENVELINDigitalInput)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "CustomScreen")
          {
            CustomScreen tmp = (CustomScreen)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "BitSelect")
          {
            BitSelect tmp = (BitSelect)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "AlarmStatus")
          {
            AlarmStatus tmp = (AlarmStatus)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "RENVELINSecurityInterface")
          {
            AlteLio.CustomControls.RENVELINSecurityInterface tmp = (AlteLio.CustomControls.RENVELINSecurityInterface)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "RENVELINTimeControl")
          {
            RENVELINTimeControl tmp = (RENVELINTimeControl)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "DPHRTCControl")
          {
            DPHRTCControl tmp = (DPHRTCControl)ctl;
            tmp.RefreshControl();
          }

          if (ctl.Name == "DPHNTP")
          {
            DPHNTP tmp = (DPHNTP)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "RENVELINSetTimeControl")
          {
            RENVELINSetTimeControl tmp = (RENVELINSetTimeControl)ctl;
            tmp.RefreshControl();
          }
          if (ctl.Name == "SNMPAlarmTrapSelector")
          {
            SNMPAlarmTrapSelector tmp = (SNMPAlarmTrapSelector)ctl;
            tmp.RefreshControl();
          }
          // Repaints after each child rather than once at the end, so the panel shows progress as
          // children refresh.
          this.Update();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// The child that did not fit on the last sheet; printing resumes there.
    /// </summary>
    private int printIndex = 0;

    //***************************************************************************
    public Boolean PrintControl(ref System.Drawing.Printing.PrintPageEventArgs e, ref Rectangle baseRect)
    {
      Boolean rtn = true;
      // Only the first sheet of a group refreshes, so continuation sheets print the same values
      // that were read for the first one.
      if (printIndex == 0)
        RefreshControl();
      // The caption is drawn on every call, so each continuation sheet repeats the group title
      // above the children that resume there.
      baseRect.Y += MonitorSnR.line_height_sub;
      e.Graphics.DrawString(groupBox1.Text, MonitorSnR.subFont, Brushes.Black, baseRect);
      baseRect.Y += MonitorSnR.line_spacer;
      try
      {
        // Only these Names are printed. AlarmStatus, RENVELINSecurityInterface, DPHRTCControl,
        // DPHNTP and RENVELINSetTimeControl are refreshed above but never drawn. Each printer
        // moves baseRect down by ref, so the order of the children sets their order on the page.
        for (; printIndex < this.groupBox1.Controls.Count; printIndex++)
        {
          // The index points into the group box's Controls collection, so adding or removing
          // children between sheets changes which child resumes.
          Control ctl = this.groupBox1.Controls[printIndex];
          if (ctl.Name == "BatteryCapacity")
          {
            BatteryCapacity tmp = (BatteryCapacity)ctl;
            rtn = tmp.PrintControl(ref e, ref baseRect);
          }
          else if (ctl.Name == "RENVELINTextEdit")
          {
            RENVELINTextEdit tmp = (RENVELINTextEdit)ctl;
            rtn = tmp.PrintControl(ref e, ref baseRect);
          }
          else if (ctl.Name == "FuelTankProfile")
          {
            AlteLio.CustomControls.FuelTankProfile tmp = (AlteLio.CustomControls.FuelTankProfile)ctl;
            rtn = tmp.PrintControl(ref e, ref baseRect);
          }
          else if (ctl.Name == "WindModuleProfileEditor")
          {
            WindModuleProfileEditor tmp = (WindModuleProfileEditor)ctl;
            rtn = tmp.PrintControl(ref e, ref baseRect);
          }

          else if (ctl.Name == "RENVELINCheckBox")
          {
            RENVELINCheckBox tmp = (RENVELINCheckBox)ctl;
            rtn = tmp.PrintControl(ref e, ref baseRect);
          }
          else if (ctl.Name == "RENVELINComboBox")
          {
            RENVELINComboBox tmp = (RENVELINComboBox)ctl;
            rtn = tmp.PrintControl(ref e, ref baseRect);
          }
          else if (ctl.Name == "RENVELINDigitalInput")
          {
            RENVELINDigitalInput tmp = (RENVELINDigitalInput)ctl;
            rtn = tmp.PrintControl(ref e, ref baseRect);
          }
          else if (ctl.Name == "CustomScreen")
          {
            CustomScreen tmp = (CustomScreen)ctl;
            rtn = tmp.PrintControl(ref e, ref baseRect);
          }
          else if (ctl.Name == "BitSelect")
          {
            BitSelect tmp = (BitSelect)ctl;
            rtn = tmp.PrintControl(ref e, ref baseRect);
          }

          else if (ctl.Name == "RENVELINTimeControl")
          {
            RENVELINTimeControl tmp = (RENVELINTimeControl)ctl;
            rtn = tmp.PrintControl(ref e, ref baseRect);
          }

          else if (ctl.Name == "SNMPAlarmTrapSelector")
          {
            SNMPAlarmTrapSelector tmp = (SNMPAlarmTrapSelector)ctl;
            rtn = tmp.PrintControl(ref e, ref baseRect);
          }
          this.Update();
          // A child that did not fit ends this sheet; the next call starts with it.
          if (!rtn)
            return false;
        }
      }
      catch
      {
      }
      // Every child was printed, or an exception ended the loop.
      printIndex = 0;
      // Any false result has already returned above and rtn starts true, so this returns true both
      // after a full print and after an exception.
      return rtn;
    }

    /// <summary>
    /// Handles Click on the whole strip rather than on its single item; a click on the menu
    /// refreshes every child in this group.
    /// </summary>
    private void contextMenuStrip1_Click(object sender, EventArgs e)
    {
      RefreshControl();
    }
  }
}
