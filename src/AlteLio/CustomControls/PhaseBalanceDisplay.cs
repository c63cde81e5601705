/*
 * A WinForms control that shows three per-phase current bar graphs, fed from a background polling
 * thread. The polling side reads raw variables from _common._monitor and decodes them into
 * pollingPhaseBalanceInformation. The GUI side copies that struct into UIPhaseBalanceInformation
 * and pushes each phase's values into its graph. packetSemaphore guards every read or write of the
 * polling copy, with 100 ms waits. Init must be given a non-null Common before
 * QueryMonitorInPollingThread does any work, and CheckACMLayout must set isEnabled before packets
 * are read.
 */
namespace AlteLio.CustomControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;

    public class PhaseBalanceDisplay : UserControl
    {
        /// <summary>
        /// Cleared at the start of each CheckACMLayout and set only when the first ACM position
        /// reports a non-zero phase assignment; while false, QueryMonitorInPollingThread returns
        /// before reading the monitor.
        /// </summary>
        public bool isEnabled = false;
        /// <summary>
        /// Set false when the phase-assignment variable is reported as not present, and back to
        /// true once a non-empty reading of it arrives; a generic device error leaves it unchanged.
        /// </summary>
        public bool isSupported = true;
        /// <summary>
        /// Filled in per ACM slot by CheckACMLayout; only the first slot can become PhaseBalance.
        /// </summary>
        public enum ACMWidgetType { ACM, PhaseBalance, None };

        /// <summary>
        /// One complete set of readings; because it is a struct, assigning it copies every field,
        /// which is how the polling and GUI copies stay separate.
        /// </summary>
        public struct PhaseBalanceInformation
        {
            public double phase1Voltage;
            public double phase1TotalCurrent;
            public double phase1NorsarixCurrent;
            public double phase1ExternalCurrent;
            public bool phase1backoff;
            public bool phase1balanced;
            public int phase1backoffCounter;

            public double phase2Voltage;
            public double phase2TotalCurrent;
            public double phase2NorsarixCurrent;
            public double phase2ExternalCurrent;
            public bool phase2backoff;
            public bool phase2balanced;
            public int phase2backoffCounter;

            public double phase3Voltage;
            public double phase3TotalCurrent;
            public double phase3NorsarixCurrent;
            public double phase3ExternalCurrent;
            public bool phase3backoff;
            public bool phase3balanced;
            public int phase3backoffCounter;
            
            public int phaseBackoffMaximum;

            public double frequency;
            public double idealBalanceCurrent;
            public double limitCurrent;
            public double backoffThresholdCurrent;

            public int packetVersion;
            public bool dataValid;
            /// <summary>
            /// Written only by CheckACMLayout, never by DecodePacket, which sets fields one by one,
            /// so these keep their values across decodes.
            /// </summary>
            public ACMWidgetType ACMPosition1;
            public ACMWidgetType ACMPosition2;
        };

        private const int AC_MAINS_MONITOR1 = 1;
        private const int AC_MAINS_MONITOR2 = 2;

        private Common _common = null;

        private PhaseBalanceBarGraph phaseBalanceBarGraph1;
        private PhaseBalanceBarGraph phaseBalanceBarGraph2;
        private PhaseBalanceBarGraph phaseBalanceBarGraph3;

        /// <summary>
        /// Written by the polling thread (DecodePacket, CheckACMLayout), only while packetSemaphore
        /// is held.
        /// </summary>
        private PhaseBalanceInformation pollingPhaseBalanceInformation;
        /// <summary>
        /// The GUI thread's private snapshot, refreshed by SynchronisePacketData and read by
        /// UpdateInformationInGUIThread.
        /// </summary>
        public PhaseBalanceInformation UIPhaseBalanceInformation;
        /// <summary>
        /// Created with one free slot, so it acts as a mutex between the polling and GUI copies.
        /// </summary>
        public Semaphore packetSemaphore;

        /// <summary>
        /// Init(null) leaves _common null, so polling returns at once until Init is called again
        /// with a real Common.
        /// </summary>
        public PhaseBalanceDisplay()
        {
            InitializeComponent();
            Init(null);
        }

        public void Init(Common newCommon)
        {
            _common = newCommon;
            // Each call replaces the semaphore with a new one that has its single slot free.
            this.packetSemaphore = new Semaphore(1, 1);

            this.phaseBalanceBarGraph1.UpdateTitle("Phase 1");
            this.phaseBalanceBarGraph2.UpdateTitle("Phase 2");
            this.phaseBalanceBarGraph3.UpdateTitle("Phase 3");

            // All-zero values so the graphs draw an empty state before the first packet is
            // synchronised.
            this.phaseBalanceBarGraph1.UpdateInformation(0, 0, 0, 0, 0, 0, 0, 0, 0, false, false);
            this.phaseBalanceBarGraph2.UpdateInformation(0, 0, 0, 0, 0, 0, 0, 0, 0, false, false);
            this.phaseBalanceBarGraph3.UpdateInformation(0, 0, 0, 0, 0, 0, 0, 0, 0, false, false);

        }

        /// <summary>
        /// Waits at most 100 ms for the lock; on timeout it returns false and the previous UI
        /// snapshot stays in place.
        /// </summary>
        private bool SynchronisePacketData()
        {
            if (packetSemaphore.WaitOne(100))
            {
                this.UIPhaseBalanceInformation = pollingPhaseBalanceInformation;
                packetSemaphore.Release();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Wraps the shared decoder so every field is converted with this control's _common.
        /// </summary>
        private HybridMain.PacketValue FormatPacketField(string HexStringValue, string VarType)
        {
            return (HybridMain.FormatPacketField(HexStringValue, VarType, _common));
        }

        /// <summary>
        /// Returns an empty string instead of throwing when the field would run past the end, e.g.
        /// ("abc", 2, 2): 3 &lt; 4, so "" is returned.
        /// </summary>
        private string substring_helper(string str, int start, int length)
        {
            if (str.Length < (start + length))
            {
                return "";
            }
            return str.Substring(start, length);
        }

        /// <summary>
        /// Decodes fixed-position fields from a packet that starts with a two-character prefix, so
        /// data begins at offset 2. It writes the polling struct directly and takes no lock itself,
        /// so callers must hold packetSemaphore. Fields are stored as they are read, so an
        /// exception part-way leaves the earlier ones updated.
        /// </summary>
        public void DecodePacket(string packetString)
        {
            HybridMain.PacketValue temp;

            // A one-character field at offset 2, read just after the prefix; most later quantities
            // take two characters each.
            temp = FormatPacketField(substring_helper(packetString, 2, 1), "UI");
            int version = temp.intValue;

            temp = FormatPacketField(substring_helper(packetString, 3, 2), "div10");
            pollingPhaseBalanceInformation.phase1Voltage = temp.doubleValue;
            temp = FormatPacketField(substring_helper(packetString, 5, 2), "div10");
            pollingPhaseBalanceInformation.phase2Voltage = temp.doubleValue;
            temp = FormatPacketField(substring_helper(packetString, 7, 2), "div10");
            pollingPhaseBalanceInformation.phase3Voltage = temp.doubleValue;

            temp = FormatPacketField(substring_helper(packetString, 9, 2), "div10");
            pollingPhaseBalanceInformation.phase1TotalCurrent = temp.doubleValue;
            temp = FormatPacketField(substring_helper(packetString, 11, 2), "div10");
            pollingPhaseBalanceInformation.phase2TotalCurrent = temp.doubleValue;
            temp = FormatPacketField(substring_helper(packetString, 13, 2), "div10");
            pollingPhaseBalanceInformation.phase3TotalCurrent = temp.doubleValue;

            temp = FormatPacketField(substring_helper(packetString, 15, 2), "div10");
            pollingPhaseBalanceInformation.frequency = temp.doubleValue;

            temp = FormatPacketField(substring_helper(packetString, 17, 2), "div10");
            pollingPhaseBalanceInformation.phase1ExternalCurrent = temp.doubleValue;
            temp = FormatPacketField(substring_helper(packetString, 19, 2), "div10");
            pollingPhaseBalanceInformation.phase2ExternalCurrent = temp.doubleValue;
            temp = FormatPacketField(substring_helper(packetString, 21, 2), "div10");
            pollingPhaseBalanceInformation.phase3ExternalCurrent = temp.doubleValue;

            temp = FormatPacketField(substring_helper(packetString, 23, 2), "div10");
            pollingPhaseBalanceInformation.phase1NorsarixCurrent = temp.doubleValue;
            temp = FormatPacketField(substring_helper(packetString, 25, 2), "div10");
            pollingPhaseBalanceInformation.phase2NorsarixCurrent = temp.doubleValue;
            temp = FormatPacketField(substring_helper(packetString, 27, 2), "div10");
            pollingPhaseBalanceInformation.phase3NorsarixCurrent = temp.doubleValue;

            temp = FormatPacketField(substring_helper(packetString, 29, 2), "div10");
            pollingPhaseBalanceInformation.idealBalanceCurrent = temp.doubleValue;

            // A two-character flag field in which bits 0x08, 0x10 and 0x20 mark back-off on phases
            // 1, 2 and 3; e.g. 0x18 sets phase 1 and phase 2 back-off and clears phase 3.
            temp = FormatPacketField(substring_helper(packetString, 31, 2), "I");

            pollingPhaseBalanceInformation.phase1backoff = !((temp.intValue & 0x08) == 0);
            pollingPhaseBalanceInformation.phase2backoff = !((temp.intValue & 0x10) == 0);
            pollingPhaseBalanceInformation.phase3backoff = !((temp.intValue & 0x20) == 0);

            temp = FormatPacketField(substring_helper(packetString, 33, 2), "div10");
            pollingPhaseBalanceInformation.limitCurrent = temp.doubleValue;

            // The counters and the maximum are single characters at offsets 35 to 38, taken from
            // rawValue rather than intValue.
            temp = FormatPacketField(substring_helper(packetString, 35, 1), "I");
            pollingPhaseBalanceInformation.phase1backoffCounter = temp.rawValue;

            temp = FormatPacketField(substring_helper(packetString, 36, 1), "I");
            pollingPhaseBalanceInformation.phase2backoffCounter = temp.rawValue;

            temp = FormatPacketField(substring_helper(packetString, 37, 1), "I");
            pollingPhaseBalanceInformation.phase3backoffCounter = temp.rawValue;

            temp = FormatPacketField(substring_helper(packetString, 38, 1), "I");
            pollingPhaseBalanceInformation.phaseBackoffMaximum = temp.rawValue;

            // The last field occupies offsets 39 and 40, so a full packet is 41 characters
            // including the prefix.
            temp = FormatPacketField(substring_helper(packetString, 39, 2), "div10");
            pollingPhaseBalanceInformation.backoffThresholdCurrent = temp.doubleValue;

            return;
        }
        
        // ACM terminal layout detection
        public void CheckACMLayout()
        {
            // Reads the monitor's layout variables to decide which ACM slots are fitted and
            // whether slot 1 does phase balancing. It sets isEnabled and isSupported directly, but
            // stores the slot types only if the lock is free within 100 ms.
            HybridMain.PacketValue temp;
            string ACM1ConfigPacketString = null;
            int packet1;
            string VPhaseAssignmentPacketString = null;
           
            // An early return on any failure below leaves the control disabled.
            this.isEnabled = false;    // disabled by default
            
            // first read ACM configuration master variable (AC Main Monitors 1/2)
            try
            {
                ACM1ConfigPacketString = _common._monitor.ReadVariable_Raw("PB", "\x01", '\x01');
            }
            catch (Norsarix.DeviceAccess.DeviceAccessException E)     // catches obsolete legacy devices, too (no PB variable)
            {   }
            // With no configuration reply, neither slot type is updated and the stored ACMPosition
            // values keep their earlier contents.
            if ((ACM1ConfigPacketString == null) || (ACM1ConfigPacketString == ""))
            { return; }

            ACMWidgetType ACMPosition1type, ACMPosition2type;

            // The first two characters of the reply are decoded as an integer holding one presence
            // bit per slot.
            temp = FormatPacketField(ACM1ConfigPacketString.Substring(0, 2), "I");
            packet1 = temp.intValue;

            // Bit 0x2 marks slot 2 and bit 0x1 marks slot 1; e.g. a value of 2 gives slot 1 None
            // and slot 2 ACM, and isEnabled stays false.
            if ((packet1 & 0x2) != 0)
            { ACMPosition2type = ACMWidgetType.ACM; }
            else
            { ACMPosition2type = ACMWidgetType.None; }

            if ((packet1 & 0x1) != 0)
            {   // if ACM in 1st ACM position, check to see if it is a Phase Balance Monitor 
                ACMPosition1type = ACMWidgetType.ACM;
                try
                {
                    // Only checked when slot 1 is fitted; a non-zero phase assignment upgrades
                    // slot 1 from ACM to PhaseBalance and enables polling.
                    VPhaseAssignmentPacketString = _common._monitor.ReadVariable_Raw("P\x04", "\x01", '\x01');
                }
                catch (Norsarix.DeviceAccess.VariableNotPresentException E)   // device lacks the P4 variable
                { this.isSupported = false; }
                catch (Norsarix.DeviceAccess.DeviceAccessException E)     // catches obsolete legacy devices, too (though never expecting these here)
                { }
                if ((VPhaseAssignmentPacketString != null) && (VPhaseAssignmentPacketString != ""))
                {
                    this.isSupported = true;
                    temp = FormatPacketField(VPhaseAssignmentPacketString.Substring(0, 2), "I");
                    int VPhaseAssignmentPacket = temp.intValue;

                    if (VPhaseAssignmentPacket != 0)
                    {
                        this.isEnabled = true;
                        ACMPosition1type = ACMWidgetType.PhaseBalance;
                    }
                }
            }
            else
            { ACMPosition1type = ACMWidgetType.None; }

            // If the lock is not obtained, the slot types are dropped for this call, but isEnabled
            // keeps the value found above.
            if (packetSemaphore.WaitOne(100))
            {
                this.pollingPhaseBalanceInformation.ACMPosition1 = ACMPosition1type;
                this.pollingPhaseBalanceInformation.ACMPosition2 = ACMPosition2type;
                packetSemaphore.Release();
            }

            return;
        }

        /// <summary>
        /// Runs one poll cycle: an optional layout check, then a read and decode of the packet
        /// variable under the lock. Read and decode errors are swallowed, so a silent or
        /// nonconforming monitor leaves old or partly updated values in place.
        /// </summary>
        public void QueryMonitorInPollingThread(bool checkACMLayout)
        {
            string packetString = null;

            // Covers the state left by the constructor's Init(null).
            if (_common == null)
            { return; }
            
            if (checkACMLayout)
            {
                CheckACMLayout();
            }

            if (!this.isEnabled)     // nothing to query
            { return; }

            try
            {
                // On a device error packetString stays null; "**" + null yields just "**", so
                // every field lookup in DecodePacket gets an empty string.
                packetString = _common._monitor.ReadVariable_Raw("P\x01", "\x01", '\x01');
            }
            catch (Norsarix.DeviceAccess.DeviceAccessException E)  // throws error if monitor is non-responsive
            { }

            // If the lock is busy for 100 ms, the packet just read is discarded.
            if (packetSemaphore.WaitOne(100))  // lock it until we copy the new packet
            {
                try
                {
                    // The "**" prefix matches DecodePacket's offsets, which start at 2.
                    DecodePacket("**" + packetString);
                }
                catch (Exception X) // nonconforming device: ignore decoding error
                { }
                packetSemaphore.Release();
            }
        }

        /// <summary>
        /// Must run on the thread that owns the controls, since it calls into the child bar graphs.
        /// It refreshes the snapshot and then sends each phase its own currents, voltage, back-off
        /// state and counter.
        /// </summary>
        public void UpdateInformationInGUIThread()
        {
            // The return value is ignored; on a lock timeout the graphs are redrawn from the
            // previous snapshot.
            this.SynchronisePacketData();

            // idealBalanceCurrent, limitCurrent, backoffThresholdCurrent and phaseBackoffMaximum
            // are shared values, passed unchanged to all three graphs.
            this.phaseBalanceBarGraph1.UpdateInformation(this.UIPhaseBalanceInformation.phase1NorsarixCurrent,
                                                         this.UIPhaseBalanceInformation.phase1ExternalCurrent,
                                                         this.UIPhaseBalanceInformation.idealBalanceCurrent,
                                                         this.UIPhaseBalanceInformation.phase1TotalCurrent,
                                                         this.UIPhaseBalanceInformation.limitCurrent,
                                                         this.UIPhaseBalanceInformation.backoffThresholdCurrent,
                                                         this.UIPhaseBalanceInformation.phase1Voltage,
                                                         this.UIPhaseBalanceInformation.phase1backoffCounter,
                                                         this.UIPhaseBalanceInformation.phaseBackoffMaximum,
                                                         this.UIPhaseBalanceInformation.phase1backoff,
                                                         this.UIPhaseBalanceInformation.phase1balanced);

            this.phaseBalanceBarGraph2.UpdateInformation(this.UIPhaseBalanceInformation.phase2NorsarixCurrent,
                                                         this.UIPhaseBalanceInformation.phase2ExternalCurrent,
                                                         this.UIPhaseBalanceInformation.idealBalanceCurrent,
                                                         this.UIPhaseBalanceInformation.phase2TotalCurrent,
                                                         this.UIPhaseBalanceInformation.limitCurrent,
                                                         this.UIPhaseBalanceInformation.backoffThresholdCurrent,
                                                         this.UIPhaseBalanceInformation.phase2Voltage,
                                                         this.UIPhaseBalanceInformation.phase2backoffCounter,
                                                         this.UIPhaseBalanceInformation.phaseBackoffMaximum,
                                                         this.UIPhaseBalanceInformation.phase2backoff,
                                                         this.UIPhaseBalanceInformation.phase2balanced);

            this.phaseBalanceBarGraph3.UpdateInformation(this.UIPhaseBalanceInformation.phase3NorsarixCurrent,
                                                         this.UIPhaseBalanceInformation.phase3ExternalCurrent,
                                                         this.UIPhaseBalanceInformation.idealBalanceCurrent,
                                                         this.UIPhaseBalanceInformation.phase3TotalCurrent,
                                                         this.UIPhaseBalanceInformation.limitCurrent,
                                                         this.UIPhaseBalanceInformation.backoffThresholdCurrent,
                                                         this.UIPhaseBalanceInformation.phase3Voltage,
                                                         this.UIPhaseBalanceInformation.phase3backoffCounter,
                                                         this.UIPhaseBalanceInformation.phaseBackoffMaximum,
                                                         this.UIPhaseBalanceInformation.phase3backoff,
                                                         this.UIPhaseBalanceInformation.phase3balanced);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the semaphore created in Init is not
            // disposed by this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.phaseBalanceBarGraph3 = new AlteLio.CustomControls.PhaseBalanceBarGraph();
            this.phaseBalanceBarGraph2 = new AlteLio.CustomControls.PhaseBalanceBarGraph();
            this.phaseBalanceBarGraph1 = new AlteLio.CustomControls.PhaseBalanceBarGraph();
            this.SuspendLayout();
            // 
            // phaseBalanceBarGraph3
            // 
            this.phaseBalanceBarGraph3.Location = new System.Drawing.Point(-1, 65);
            this.phaseBalanceBarGraph3.Name = "phaseBalanceBarGraph3";
            this.phaseBalanceBarGraph3.Size = new System.Drawing.Size(280, 34);
            this.phaseBalanceBarGraph3.TabIndex = 2;
            // 
            // phaseBalanceBarGraph2
            // 
            this.phaseBalanceBarGraph2.Location = new System.Drawing.Point(-1, 32);
            this.phaseBalanceBarGraph2.Name = "phaseBalanceBarGraph2";
            this.phaseBalanceBarGraph2.Size = new System.Drawing.Size(280, 34);
            this.phaseBalanceBarGraph2.TabIndex = 1;
            // 
            // phaseBalanceBarGraph1
            // 
            this.phaseBalanceBarGraph1.Location = new System.Drawing.Point(-1, -1);
            this.phaseBalanceBarGraph1.Name = "phaseBalanceBarGraph1";
            this.phaseBalanceBarGraph1.Size = new System.Drawing.Size(280, 34);
            this.phaseBalanceBarGraph1.TabIndex = 0;
            // 
            // PhaseBalanceDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.phaseBalanceBarGraph3);
            this.Controls.Add(this.phaseBalanceBarGraph2);
            this.Controls.Add(this.phaseBalanceBarGraph1);
            this.Name = "PhaseBalanceDisplay";
            this.Size = new System.Drawing.Size(275, 100);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
