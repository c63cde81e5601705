/*
 * Sets position, size, font and caption text for the second generator, grid, hybrid flag and
 * hybrid state controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlteLio;

namespace AlteLio.CustomControls
{
    public partial class HybridMain : UserControl
    {
        private void InitializeComponentPart2()
        {
            btnGen2ForceStop.Size = new System.Drawing.Size(75, 23);
            btnGen2ForceStop.TabIndex = 22;
            btnGen2ForceStop.Text = "Force Stop";
            btnGen2ForceStop.UseVisualStyleBackColor = true;

            lblGen2StopMins.AutoSize = true;
            lblGen2StopMins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2StopMins.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGen2StopMins.Location = new System.Drawing.Point(127, 6);
            lblGen2StopMins.Name = "lblGen2StopMins";
            lblGen2StopMins.Size = new System.Drawing.Size(28, 13);
            lblGen2StopMins.TabIndex = 28;
            lblGen2StopMins.Text = "mins";

            txtGen2StopTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGen2StopTime.Location = new System.Drawing.Point(TOOLTIP_WIDTH, 2);
            txtGen2StopTime.Name = "txtGen2StopTime";
            txtGen2StopTime.Size = new System.Drawing.Size(46, 20);
            txtGen2StopTime.TabIndex = 24;

            lblGen2LastStartDuration.AutoSize = true;
            lblGen2LastStartDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2LastStartDuration.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGen2LastStartDuration.Location = new System.Drawing.Point(170, 218);
            lblGen2LastStartDuration.Name = "lblGen2LastStartDuration";
            lblGen2LastStartDuration.Size = new System.Drawing.Size(23, 24);
            lblGen2LastStartDuration.TabIndex = 87;
            lblGen2LastStartDuration.Text = "Last\r\nDur";

            vfgGen2FuelGauge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vfgGen2FuelGauge.Location = new System.Drawing.Point(1, 64);
            vfgGen2FuelGauge.MaximumSize = new System.Drawing.Size(72, 110);
            vfgGen2FuelGauge.MinimumSize = new System.Drawing.Size(72, 110);
            vfgGen2FuelGauge.Name = "vfgGen2FuelGauge";
            vfgGen2FuelGauge.Size = new System.Drawing.Size(72, 110);
            vfgGen2FuelGauge.TabIndex = 42;

            lblGen2NotInstalled.AutoSize = true;
            lblGen2NotInstalled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            lblGen2NotInstalled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            lblGen2NotInstalled.Location = new System.Drawing.Point(67, 20);
            lblGen2NotInstalled.Name = "lblGen2NotInstalled";
            lblGen2NotInstalled.Size = new System.Drawing.Size(95, 16);
            lblGen2NotInstalled.TabIndex = 44;
            lblGen2NotInstalled.Text = "Not Installed";

            lblGen2StartLevel.AutoSize = true;
            lblGen2StartLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2StartLevel.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2StartLevel.Location = new System.Drawing.Point(83, 152);
            lblGen2StartLevel.Name = "lblGen2StartLevel";
            lblGen2StartLevel.Size = new System.Drawing.Size(58, 13);
            lblGen2StartLevel.TabIndex = 43;
            lblGen2StartLevel.Text = "Start Level";

            lblGen2StartPulse.AutoSize = true;
            lblGen2StartPulse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2StartPulse.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2StartPulse.Location = new System.Drawing.Point(83, 138);
            lblGen2StartPulse.Name = "lblGen2StartPulse";
            lblGen2StartPulse.Size = new System.Drawing.Size(58, 13);
            lblGen2StartPulse.TabIndex = 42;
            lblGen2StartPulse.Text = "Start Pulse";

            picGen2Icon.Image = global::AlteLio.Properties.Resources.Generator;
            picGen2Icon.Location = new System.Drawing.Point(9, 182);
            picGen2Icon.Name = "picGen2Icon";
            picGen2Icon.Size = new System.Drawing.Size(pollingFade, pollingFade);
            picGen2Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            picGen2Icon.TabIndex = 31;
            picGen2Icon.TabStop = false;

            pnlGen2Seg1.BackColor = System.Drawing.Color.Gray;
            pnlGen2Seg1.Location = new System.Drawing.Point(32, 211);
            pnlGen2Seg1.Name = "pnlGen2Seg1";
            pnlGen2Seg1.Size = new System.Drawing.Size(4, 100);
            pnlGen2Seg1.TabIndex = 41;

            btnGen2HoursWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnGen2HoursWrite.Location = new System.Drawing.Point(125, 33);
            btnGen2HoursWrite.Name = "btnGen2HoursWrite";
            btnGen2HoursWrite.Size = new System.Drawing.Size(19, 23);
            btnGen2HoursWrite.TabIndex = 37;
            btnGen2HoursWrite.Text = "W";
            btnGen2HoursWrite.UseVisualStyleBackColor = true;
            btnGen2HoursWrite.Visible = false;

            lblGen2kWhYesterday.AutoSize = true;
            lblGen2kWhYesterday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2kWhYesterday.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGen2kWhYesterday.Location = new System.Drawing.Point(135, 291);
            lblGen2kWhYesterday.Name = "lblGen2kWhYesterday";
            lblGen2kWhYesterday.Size = new System.Drawing.Size(TOOLTIP_WIDTH, 13);
            lblGen2kWhYesterday.TabIndex = 39;
            lblGen2kWhYesterday.Text = "kWh Yesterday";

            txtGen2kWhYesterday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGen2kWhYesterday.Location = new System.Drawing.Point(68, 287);
            txtGen2kWhYesterday.Name = "txtGen2kWhYesterday";
            txtGen2kWhYesterday.ReadOnly = true;
            txtGen2kWhYesterday.Size = new System.Drawing.Size(66, 20);
            txtGen2kWhYesterday.TabIndex = 38;
            txtGen2kWhYesterday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            lblGen2kWhToday.AutoSize = true;
            lblGen2kWhToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2kWhToday.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGen2kWhToday.Location = new System.Drawing.Point(135, 270);
            lblGen2kWhToday.Name = "lblGen2kWhToday";
            lblGen2kWhToday.Size = new System.Drawing.Size(63, 13);
            lblGen2kWhToday.TabIndex = 37;
            lblGen2kWhToday.Text = "kWh Today";

            txtGen2Hours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGen2Hours.Location = new System.Drawing.Point(TOOLTIP_WIDTH, 34);
            txtGen2Hours.Name = "txtGen2Hours";
            txtGen2Hours.Size = new System.Drawing.Size(45, 20);
            txtGen2Hours.TabIndex = 30;

            txtGen2kWhToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGen2kWhToday.Location = new System.Drawing.Point(68, 266);
            txtGen2kWhToday.Name = "txtGen2kWhToday";
            txtGen2kWhToday.ReadOnly = true;
            txtGen2kWhToday.Size = new System.Drawing.Size(66, 20);
            txtGen2kWhToday.TabIndex = 36;
            txtGen2kWhToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            lblGen2Hours.AutoSize = true;
            lblGen2Hours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2Hours.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGen2Hours.Location = new System.Drawing.Point(7, 38);
            lblGen2Hours.Name = "lblGen2Hours";
            lblGen2Hours.Size = new System.Drawing.Size(72, 13);
            lblGen2Hours.TabIndex = 29;
            lblGen2Hours.Text = "Genset Hours";

            txtGen2StartAttemptsRemaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGen2StartAttemptsRemaining.Location = new System.Drawing.Point(68, 245);
            txtGen2StartAttemptsRemaining.Name = "txtGen2StartAttemptsRemaining";
            txtGen2StartAttemptsRemaining.ReadOnly = true;
            txtGen2StartAttemptsRemaining.Size = new System.Drawing.Size(28, 20);
            txtGen2StartAttemptsRemaining.TabIndex = 26;
            txtGen2StartAttemptsRemaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            lblGen2StartAttemptsRemaining.AutoSize = true;
            lblGen2StartAttemptsRemaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2StartAttemptsRemaining.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGen2StartAttemptsRemaining.Location = new System.Drawing.Point(99, 249);
            lblGen2StartAttemptsRemaining.Name = "lblGen2StartAttemptsRemaining";
            lblGen2StartAttemptsRemaining.Size = new System.Drawing.Size(131, 13);
            lblGen2StartAttemptsRemaining.TabIndex = 25;
            lblGen2StartAttemptsRemaining.Text = "Starts Attempts Remaining";

            lblGen2FailedToStop.AutoSize = true;
            lblGen2FailedToStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2FailedToStop.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2FailedToStop.Location = new System.Drawing.Point(149, 132);
            lblGen2FailedToStop.Name = "lblGen2FailedToStop";
            lblGen2FailedToStop.Size = new System.Drawing.Size(72, 13);
            lblGen2FailedToStop.TabIndex = 19;
            lblGen2FailedToStop.Text = "Failed to Stop";

            lblGen2LowBatteryVolts.AutoSize = true;
            lblGen2LowBatteryVolts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2LowBatteryVolts.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2LowBatteryVolts.Location = new System.Drawing.Point(149, 117);
            lblGen2LowBatteryVolts.Name = "lblGen2LowBatteryVolts";
            lblGen2LowBatteryVolts.Size = new System.Drawing.Size(89, 13);
            lblGen2LowBatteryVolts.TabIndex = 18;
            lblGen2LowBatteryVolts.Text = "Low Battery Volts";

            lblGen2HighTemperature.AutoSize = true;
            lblGen2HighTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2HighTemperature.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2HighTemperature.Location = new System.Drawing.Point(149, 102);
            lblGen2HighTemperature.Name = "lblGen2HighTemperature";
            lblGen2HighTemperature.Size = new System.Drawing.Size(92, 13);
            lblGen2HighTemperature.TabIndex = 17;
            lblGen2HighTemperature.Text = "High Temperature";

            lblGen2LowOilPressure.AutoSize = true;
            lblGen2LowOilPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2LowOilPressure.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2LowOilPressure.Location = new System.Drawing.Point(149, 87);
            lblGen2LowOilPressure.Name = "lblGen2LowOilPressure";
            lblGen2LowOilPressure.Size = new System.Drawing.Size(86, 13);
            lblGen2LowOilPressure.TabIndex = 16;
            lblGen2LowOilPressure.Text = "Low Oil Pressure";

            lblGen2UrgentLowPower.AutoSize = true;
            lblGen2UrgentLowPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2UrgentLowPower.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2UrgentLowPower.Location = new System.Drawing.Point(149, 72);
            lblGen2UrgentLowPower.Name = "lblGen2UrgentLowPower";
            lblGen2UrgentLowPower.Size = new System.Drawing.Size(95, 13);
            lblGen2UrgentLowPower.TabIndex = 14;
            lblGen2UrgentLowPower.Text = "Urgent Low Power";

            lblGen2LowPower.AutoSize = true;
            lblGen2LowPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2LowPower.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2LowPower.Location = new System.Drawing.Point(149, 57);
            lblGen2LowPower.Name = "lblGen2LowPower";
            lblGen2LowPower.Size = new System.Drawing.Size(60, 13);
            lblGen2LowPower.TabIndex = 13;
            lblGen2LowPower.Text = "Low Power";

            lblGen2PhaseFail.AutoSize = true;
            lblGen2PhaseFail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2PhaseFail.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2PhaseFail.Location = new System.Drawing.Point(149, 42);
            lblGen2PhaseFail.Name = "lblGen2PhaseFail";
            lblGen2PhaseFail.Size = new System.Drawing.Size(56, 13);
            lblGen2PhaseFail.TabIndex = 12;
            lblGen2PhaseFail.Text = "Phase Fail";

            lblGen2Fail.AutoSize = true;
            lblGen2Fail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2Fail.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2Fail.Location = new System.Drawing.Point(149, 27);
            lblGen2Fail.Name = "lblGen2Fail";
            lblGen2Fail.Size = new System.Drawing.Size(23, 13);
            lblGen2Fail.TabIndex = 11;
            lblGen2Fail.Text = "Fail";

            lblGen2Alarms.AutoSize = true;
            lblGen2Alarms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2Alarms.Location = new System.Drawing.Point(149, 12);
            lblGen2Alarms.Name = "lblGen2Alarms";
            lblGen2Alarms.Size = new System.Drawing.Size(38, 13);
            lblGen2Alarms.TabIndex = 9;
            lblGen2Alarms.Text = "Alarms";

            lblGen2FixedPower.AutoSize = true;
            lblGen2FixedPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2FixedPower.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2FixedPower.Location = new System.Drawing.Point(83, 124);
            lblGen2FixedPower.Name = "lblGen2FixedPower";
            lblGen2FixedPower.Size = new System.Drawing.Size(65, 13);
            lblGen2FixedPower.TabIndex = 8;
            lblGen2FixedPower.Text = "Fixed Power";

            lblGen2Optimised.AutoSize = true;
            lblGen2Optimised.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2Optimised.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2Optimised.Location = new System.Drawing.Point(83, 110);
            lblGen2Optimised.Name = "lblGen2Optimised";
            lblGen2Optimised.Size = new System.Drawing.Size(53, 13);
            lblGen2Optimised.TabIndex = 7;
            lblGen2Optimised.Text = "Optimised";

            lblGen2Stopped.AutoSize = true;
            lblGen2Stopped.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2Stopped.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2Stopped.Location = new System.Drawing.Point(83, 82);
            lblGen2Stopped.Name = "lblGen2Stopped";
            lblGen2Stopped.Size = new System.Drawing.Size(47, 13);
            lblGen2Stopped.TabIndex = 6;
            lblGen2Stopped.Text = "Stopped";

            lblGen2Lockout.AutoSize = true;
            lblGen2Lockout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2Lockout.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2Lockout.Location = new System.Drawing.Point(83, 96);
            lblGen2Lockout.Name = "lblGen2Lockout";
            lblGen2Lockout.Size = new System.Drawing.Size(46, 13);
            lblGen2Lockout.TabIndex = 5;
            lblGen2Lockout.Text = "Lockout";

            lblGen2Running.AutoSize = true;
            lblGen2Running.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2Running.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2Running.Location = new System.Drawing.Point(83, 68);
            lblGen2Running.Name = "lblGen2Running";
            lblGen2Running.Size = new System.Drawing.Size(47, 13);
            lblGen2Running.TabIndex = 4;
            lblGen2Running.Text = "Running";

            lblGen2Retry.AutoSize = true;
            lblGen2Retry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2Retry.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2Retry.Location = new System.Drawing.Point(83, 54);
            lblGen2Retry.Name = "lblGen2Retry";
            lblGen2Retry.Size = new System.Drawing.Size(32, 13);
            lblGen2Retry.TabIndex = 3;
            lblGen2Retry.Text = "Retry";

            lblGen2DutyGen.AutoSize = true;
            lblGen2DutyGen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGen2DutyGen.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGen2DutyGen.Location = new System.Drawing.Point(7, 14);
            lblGen2DutyGen.Name = "lblGen2DutyGen";
            lblGen2DutyGen.Size = new System.Drawing.Size(79, 13);
            lblGen2DutyGen.TabIndex = 2;
            lblGen2DutyGen.Text = "Duty Generator";

            // --- grpGrid ---
            grpGrid.Controls.Add(txtGridLastStartDuration);
            grpGrid.Controls.Add(txtGridLastStart);
            grpGrid.Controls.Add(lblGridLastStartDurationUnit);
            grpGrid.Controls.Add(pnlGridManualStart);
            grpGrid.Controls.Add(lblGridLastStart);
            grpGrid.Controls.Add(pnlGridManualStop);
            grpGrid.Controls.Add(lblGridLastStartDuration);
            grpGrid.Controls.Add(lblGridNotInstalled);
            grpGrid.Controls.Add(picGridIcon);
            grpGrid.Controls.Add(pnlGridSeg1);
            grpGrid.Controls.Add(btnGridHoursWrite);
            grpGrid.Controls.Add(lblGridkWhYesterday);
            grpGrid.Controls.Add(txtGridkWhYesterday);
            grpGrid.Controls.Add(lblGridkWhToday);
            grpGrid.Controls.Add(txtGridkWhToday);
            grpGrid.Controls.Add(lblGridLostConditioned);
            grpGrid.Controls.Add(lblGridLostImmediate);
            grpGrid.Controls.Add(txtGridHours);
            grpGrid.Controls.Add(lblGridHours);
            grpGrid.Controls.Add(lblGridActive);
            grpGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grpGrid.Location = new System.Drawing.Point(505, 20);
            grpGrid.Name = "grpGrid";
            grpGrid.Size = new System.Drawing.Size(192, 311);
            grpGrid.TabIndex = 33;
            grpGrid.TabStop = false;
            grpGrid.Text = "Grid";

            txtGridLastStartDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGridLastStartDuration.Location = new System.Drawing.Point(137, 159);
            txtGridLastStartDuration.Name = "txtGridLastStartDuration";
            txtGridLastStartDuration.ReadOnly = true;
            txtGridLastStartDuration.Size = new System.Drawing.Size(30, 20);
            txtGridLastStartDuration.TabIndex = 135;
            txtGridLastStartDuration.Text = "8";
            txtGridLastStartDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            txtGridLastStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGridLastStart.Location = new System.Drawing.Point(28, 159);
            txtGridLastStart.Name = "txtGridLastStart";
            txtGridLastStart.ReadOnly = true;
            txtGridLastStart.Size = new System.Drawing.Size(85, 20);
            txtGridLastStart.TabIndex = 133;
            txtGridLastStart.Text = "23:59:59 28 Dec";

            lblGridLastStartDurationUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGridLastStartDurationUnit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGridLastStartDurationUnit.Location = new System.Drawing.Point(167, 162);
            lblGridLastStartDurationUnit.Margin = new System.Windows.Forms.Padding(0);
            lblGridLastStartDurationUnit.Name = "lblGridLastStartDurationUnit";
            lblGridLastStartDurationUnit.Size = new System.Drawing.Size(23, 16);
            lblGridLastStartDurationUnit.TabIndex = 137;
            lblGridLastStartDurationUnit.Text = "min";
            lblGridLastStartDurationUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            pnlGridManualStart.BackColor = System.Drawing.Color.Green;
            pnlGridManualStart.Controls.Add(label2);
            pnlGridManualStart.Controls.Add(txtGridStartTime);
            pnlGridManualStart.Controls.Add(btnGridForceStart);
            pnlGridManualStart.Location = new System.Drawing.Point(9, 98);
            pnlGridManualStart.Name = "pnlGridManualStart";
            pnlGridManualStart.Size = new System.Drawing.Size(166, 25);
            pnlGridManualStart.TabIndex = 46;

            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label2.Location = new System.Drawing.Point(127, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(28, 13);
            label2.TabIndex = 27;
            label2.Text = "mins";

            txtGridStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGridStartTime.Location = new System.Drawing.Point(TOOLTIP_WIDTH, 2);
            txtGridStartTime.Name = "txtGridStartTime";
            txtGridStartTime.Size = new System.Drawing.Size(46, 20);
            txtGridStartTime.TabIndex = 23;

            btnGridForceStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnGridForceStart.Location = new System.Drawing.Point(2, 1);
            btnGridForceStart.Name = "btnGridForceStart";
            btnGridForceStart.Size = new System.Drawing.Size(75, 23);
            btnGridForceStart.TabIndex = 21;
            btnGridForceStart.Text = "Force Start";
            btnGridForceStart.UseVisualStyleBackColor = true;

            lblGridLastStart.AutoSize = true;
            lblGridLastStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGridLastStart.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGridLastStart.Location = new System.Drawing.Point(4, 156);
            lblGridLastStart.Name = "lblGridLastStart";
            lblGridLastStart.Size = new System.Drawing.Size(25, 24);
            lblGridLastStart.TabIndex = 134;
            lblGridLastStart.Text = "Last\r\nStart\r\n";

            pnlGridManualStop.BackColor = System.Drawing.Color.Green;
            pnlGridManualStop.Controls.Add(label1);
            pnlGridManualStop.Controls.Add(btnGridForceStop);
            pnlGridManualStop.Controls.Add(txtGridStopTime);
            pnlGridManualStop.Location = new System.Drawing.Point(9, 125);
            pnlGridManualStop.Name = "pnlGridManualStop";
            pnlGridManualStop.Size = new System.Drawing.Size(166, 25);
            pnlGridManualStop.TabIndex = 131;

            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label1.Location = new System.Drawing.Point(127, 6);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(28, 13);
            label1.TabIndex = 28;
            label1.Text = "mins";

            btnGridForceStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnGridForceStop.Location = new System.Drawing.Point(2, 1);
            btnGridForceStop.Name = "btnGridForceStop";
            btnGridForceStop.Size = new System.Drawing.Size(75, 23);
            btnGridForceStop.TabIndex = 22;
            btnGridForceStop.Text = "Force Stop";
            btnGridForceStop.UseVisualStyleBackColor = true;

            txtGridStopTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGridStopTime.Location = new System.Drawing.Point(TOOLTIP_WIDTH, 2);
            txtGridStopTime.Name = "txtGridStopTime";
            txtGridStopTime.Size = new System.Drawing.Size(46, 20);
            txtGridStopTime.TabIndex = 24;

            lblGridLastStartDuration.AutoSize = true;
            lblGridLastStartDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGridLastStartDuration.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGridLastStartDuration.Location = new System.Drawing.Point(115, 156);
            lblGridLastStartDuration.Name = "lblGridLastStartDuration";
            lblGridLastStartDuration.Size = new System.Drawing.Size(23, 24);
            lblGridLastStartDuration.TabIndex = 136;
            lblGridLastStartDuration.Text = "Last\r\nDur";

            lblGridNotInstalled.AutoSize = true;
            lblGridNotInstalled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            lblGridNotInstalled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            lblGridNotInstalled.Location = new System.Drawing.Point(54, 20);
            lblGridNotInstalled.Name = "lblGridNotInstalled";
            lblGridNotInstalled.Size = new System.Drawing.Size(95, 16);
            lblGridNotInstalled.TabIndex = 45;
            lblGridNotInstalled.Text = "Not Installed";

            picGridIcon.Image = global::AlteLio.Properties.Resources.Power1;
            picGridIcon.Location = new System.Drawing.Point(6, 182);
            picGridIcon.Name = "picGridIcon";
            picGridIcon.Size = new System.Drawing.Size(pollingFade, pollingFade);
            picGridIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            picGridIcon.TabIndex = 0;
            picGridIcon.TabStop = false;

            pnlGridSeg1.BackColor = System.Drawing.Color.Gray;
            pnlGridSeg1.Location = new System.Drawing.Point(28, 211);
            pnlGridSeg1.Name = "pnlGridSeg1";
            pnlGridSeg1.Size = new System.Drawing.Size(4, 100);
            pnlGridSeg1.TabIndex = 44;

            btnGridHoursWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnGridHoursWrite.Location = new System.Drawing.Point(108, 35);
            btnGridHoursWrite.Name = "btnGridHoursWrite";
            btnGridHoursWrite.Size = new System.Drawing.Size(19, 23);
            btnGridHoursWrite.TabIndex = 40;
            btnGridHoursWrite.Text = "W";
            btnGridHoursWrite.UseVisualStyleBackColor = true;
            btnGridHoursWrite.Visible = false;

            lblGridkWhYesterday.AutoSize = true;
            lblGridkWhYesterday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGridkWhYesterday.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGridkWhYesterday.Location = new System.Drawing.Point(104, 291);
            lblGridkWhYesterday.Name = "lblGridkWhYesterday";
            lblGridkWhYesterday.Size = new System.Drawing.Size(TOOLTIP_WIDTH, 13);
            lblGridkWhYesterday.TabIndex = 43;
            lblGridkWhYesterday.Text = "kWh Yesterday";

            txtGridkWhYesterday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGridkWhYesterday.Location = new System.Drawing.Point(37, 287);
            txtGridkWhYesterday.Name = "txtGridkWhYesterday";
            txtGridkWhYesterday.ReadOnly = true;
            txtGridkWhYesterday.Size = new System.Drawing.Size(66, 20);
            txtGridkWhYesterday.TabIndex = 42;
            txtGridkWhYesterday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            lblGridkWhToday.AutoSize = true;
            lblGridkWhToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGridkWhToday.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGridkWhToday.Location = new System.Drawing.Point(104, 269);
            lblGridkWhToday.Name = "lblGridkWhToday";
            lblGridkWhToday.Size = new System.Drawing.Size(63, 13);
            lblGridkWhToday.TabIndex = 41;
            lblGridkWhToday.Text = "kWh Today";

            txtGridkWhToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGridkWhToday.Location = new System.Drawing.Point(37, 265);
            txtGridkWhToday.Name = "txtGridkWhToday";
            txtGridkWhToday.ReadOnly = true;
            txtGridkWhToday.Size = new System.Drawing.Size(66, 20);
            txtGridkWhToday.TabIndex = 40;
            txtGridkWhToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            lblGridLostConditioned.AutoSize = true;
            lblGridLostConditioned.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGridLostConditioned.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGridLostConditioned.Location = new System.Drawing.Point(62, TOOLTIP_WIDTH);
            lblGridLostConditioned.Name = "lblGridLostConditioned";
            lblGridLostConditioned.Size = new System.Drawing.Size(114, 13);
            lblGridLostConditioned.TabIndex = 34;
            lblGridLostConditioned.Text = "Grid Lost (Conditioned)";

            lblGridLostImmediate.AutoSize = true;
            lblGridLostImmediate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGridLostImmediate.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGridLostImmediate.Location = new System.Drawing.Point(62, 65);
            lblGridLostImmediate.Name = "lblGridLostImmediate";
            lblGridLostImmediate.Size = new System.Drawing.Size(106, 13);
            lblGridLostImmediate.TabIndex = 33;
            lblGridLostImmediate.Text = "Grid Lost (Immediate)";

            txtGridHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtGridHours.Location = new System.Drawing.Point(63, 36);
            txtGridHours.Name = "txtGridHours";
            txtGridHours.Size = new System.Drawing.Size(45, 20);
            txtGridHours.TabIndex = 32;

            lblGridHours.AutoSize = true;
            lblGridHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGridHours.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblGridHours.Location = new System.Drawing.Point(6, 40);
            lblGridHours.Name = "lblGridHours";
            lblGridHours.Size = new System.Drawing.Size(57, 13);
            lblGridHours.TabIndex = 31;
            lblGridHours.Text = "Grid Hours";

            lblGridActive.AutoSize = true;
            lblGridActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGridActive.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGridActive.Location = new System.Drawing.Point(6, 15);
            lblGridActive.Name = "lblGridActive";
            lblGridActive.Size = new System.Drawing.Size(59, 13);
            lblGridActive.TabIndex = 3;
            lblGridActive.Text = "Grid Active";

            pnlGen2Seg3.BackColor = System.Drawing.Color.Gray;
            pnlGen2Seg3.Location = new System.Drawing.Point(39, 332);
            pnlGen2Seg3.Name = "pnlGen2Seg3";
            pnlGen2Seg3.Size = new System.Drawing.Size(251, 4);
            pnlGen2Seg3.TabIndex = 34;

            // --- grpInternalFlags elements ---
            lblFastCharge.AutoSize = true;
            lblFastCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFastCharge.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblFastCharge.Location = new System.Drawing.Point(5, 14);
            lblFastCharge.Name = "lblFastCharge";
            lblFastCharge.Size = new System.Drawing.Size(64, 13);
            lblFastCharge.TabIndex = 35;
            lblFastCharge.Text = "Fast Charge";

            lblGenACMFail.AutoSize = true;
            lblGenACMFail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGenACMFail.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGenACMFail.Location = new System.Drawing.Point(6, 30);
            lblGenACMFail.Name = "lblGenACMFail";
            lblGenACMFail.Size = new System.Drawing.Size(99, 13);
            lblGenACMFail.TabIndex = 36;
            lblGenACMFail.Text = "Generator ACM Fail";

            lblAllRectifiersFail.AutoSize = true;
            lblAllRectifiersFail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAllRectifiersFail.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblAllRectifiersFail.Location = new System.Drawing.Point(6, 46);
            lblAllRectifiersFail.Name = "lblAllRectifiersFail";
            lblAllRectifiersFail.Size = new System.Drawing.Size(82, 13);
            lblAllRectifiersFail.TabIndex = 37;
            lblAllRectifiersFail.Text = "All Rectifiers Off";

            lblAllGenFailLockout.AutoSize = true;
            lblAllGenFailLockout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAllGenFailLockout.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblAllGenFailLockout.Location = new System.Drawing.Point(6, 62);
            lblAllGenFailLockout.Name = "lblAllGenFailLockout";
            lblAllGenFailLockout.Size = new System.Drawing.Size(87, 13);
            lblAllGenFailLockout.TabIndex = 38;
            lblAllGenFailLockout.Text = "All Gen Fail Lock";

            lblResumeCycle.AutoSize = true;
            lblResumeCycle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResumeCycle.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblResumeCycle.Location = new System.Drawing.Point(6, 78);
            lblResumeCycle.Name = "lblResumeCycle";
            lblResumeCycle.Size = new System.Drawing.Size(75, 13);
            lblResumeCycle.TabIndex = 39;
            lblResumeCycle.Text = "Resume Cycle";

            lbl1HourCharge.AutoSize = true;
            lbl1HourCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl1HourCharge.ForeColor = System.Drawing.SystemColors.ControlDark;
            lbl1HourCharge.Location = new System.Drawing.Point(6, 94);
            lbl1HourCharge.Name = "lbl1HourCharge";
            lbl1HourCharge.Size = new System.Drawing.Size(76, 13);
            lbl1HourCharge.TabIndex = 40;
            lbl1HourCharge.Text = "1 Hour Charge";

            lblManualGensetOverride.AutoSize = true;
            lblManualGensetOverride.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblManualGensetOverride.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblManualGensetOverride.Location = new System.Drawing.Point(106, 14);
            lblManualGensetOverride.Name = "lblManualGensetOverride";
            lblManualGensetOverride.Size = new System.Drawing.Size(122, 13);
            lblManualGensetOverride.TabIndex = 42;
            lblManualGensetOverride.Text = "Manual Genset Override";

            lblGenStartupTrial.AutoSize = true;
            lblGenStartupTrial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGenStartupTrial.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGenStartupTrial.Location = new System.Drawing.Point(106, 30);
            lblGenStartupTrial.Name = "lblGenStartupTrial";
            lblGenStartupTrial.Size = new System.Drawing.Size(114, 13);
            lblGenStartupTrial.TabIndex = 43;
            lblGenStartupTrial.Text = "Generator Startup Trial";

            lblRunningFixedPower.AutoSize = true;
            lblRunningFixedPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblRunningFixedPower.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblRunningFixedPower.Location = new System.Drawing.Point(106, 46);
            lblRunningFixedPower.Name = "lblRunningFixedPower";
            lblRunningFixedPower.Size = new System.Drawing.Size(108, 13);
            lblRunningFixedPower.TabIndex = 44;
            lblRunningFixedPower.Text = "Running Fixed Power";

            lblGenStopped.AutoSize = true;
            lblGenStopped.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGenStopped.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGenStopped.Location = new System.Drawing.Point(106, 78);
            lblGenStopped.Name = "lblGenStopped";
            lblGenStopped.Size = new System.Drawing.Size(97, 13);
            lblGenStopped.TabIndex = 45;
            lblGenStopped.Text = "Generator Stopped";

            lblMPPRapidRepeat.AutoSize = true;
            lblMPPRapidRepeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMPPRapidRepeat.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblMPPRapidRepeat.Location = new System.Drawing.Point(106, 94);
            lblMPPRapidRepeat.Name = "lblMPPRapidRepeat";
            lblMPPRapidRepeat.Size = new System.Drawing.Size(99, 13);
            lblMPPRapidRepeat.TabIndex = 46;
            lblMPPRapidRepeat.Text = "MPP Rapid Repeat";

            lblCommissioningCharge.AutoSize = true;
            lblCommissioningCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCommissioningCharge.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblCommissioningCharge.Location = new System.Drawing.Point(106, 110);
            lblCommissioningCharge.Name = "lblCommissioningCharge";
            lblCommissioningCharge.Size = new System.Drawing.Size(113, 13);
            lblCommissioningCharge.TabIndex = 47;
            lblCommissioningCharge.Text = "Commissioning Charge";

            lblStallPower.AutoSize = true;
            lblStallPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblStallPower.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblStallPower.Location = new System.Drawing.Point(106, 126);
            lblStallPower.Name = "lblStallPower";
            lblStallPower.Size = new System.Drawing.Size(103, 13);
            lblStallPower.TabIndex = 48;
            lblStallPower.Text = "Running Stall Power";

            lblAbort.AutoSize = true;
            lblAbort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAbort.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblAbort.Location = new System.Drawing.Point(233, 14);
            lblAbort.Name = "lblAbort";
            lblAbort.Size = new System.Drawing.Size(102, 13);
            lblAbort.TabIndex = 49;
            lblAbort.Text = "Hybrid System Abort";

            lblPreviousMPPFail.AutoSize = true;
            lblPreviousMPPFail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPreviousMPPFail.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblPreviousMPPFail.Location = new System.Drawing.Point(233, 30);
            lblPreviousMPPFail.Name = "lblPreviousMPPFail";
            lblPreviousMPPFail.Size = new System.Drawing.Size(93, 13);
            lblPreviousMPPFail.TabIndex = pollingFade;
            lblPreviousMPPFail.Text = "Previous MPP Fail";

            lblIgnoringGenDerating.AutoSize = true;
            lblIgnoringGenDerating.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblIgnoringGenDerating.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblIgnoringGenDerating.Location = new System.Drawing.Point(233, 46);
            lblIgnoringGenDerating.Name = "lblIgnoringGenDerating";
            lblIgnoringGenDerating.Size = new System.Drawing.Size(111, 13);
            lblIgnoringGenDerating.TabIndex = 51;
            lblIgnoringGenDerating.Text = "Ignoring Gen Derating";

            lblBatMCBOpen.AutoSize = true;
            lblBatMCBOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBatMCBOpen.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblBatMCBOpen.Location = new System.Drawing.Point(6, 126);
            lblBatMCBOpen.Name = "lblBatMCBOpen";
            lblBatMCBOpen.Size = new System.Drawing.Size(95, 13);
            lblBatMCBOpen.TabIndex = 52;
            lblBatMCBOpen.Text = "Battery MCB Open";

            // --- grpInternalFlags ---
            grpInternalFlags.Controls.Add(lblCurfew);
            grpInternalFlags.Controls.Add(lblAntistallGridOff);
            grpInternalFlags.Controls.Add(lblAntistallConfigOff);
            grpInternalFlags.Controls.Add(lblGridForced);
            grpInternalFlags.Controls.Add(lblGenForced);
            grpInternalFlags.Controls.Add(lblSolarInhibitingCycles);
            grpInternalFlags.Controls.Add(lblGenRunning);
            grpInternalFlags.Controls.Add(lblGenACMFail);
            grpInternalFlags.Controls.Add(lblFastCharge);
            grpInternalFlags.Controls.Add(lblAllRectifiersFail);
            grpInternalFlags.Controls.Add(lblBatMCBOpen);
            grpInternalFlags.Controls.Add(lblAllGenFailLockout);
            grpInternalFlags.Controls.Add(lblIgnoringGenDerating);
            grpInternalFlags.Controls.Add(lblResumeCycle);
            grpInternalFlags.Controls.Add(lblPreviousMPPFail);
            grpInternalFlags.Controls.Add(lbl1HourCharge);
            grpInternalFlags.Controls.Add(lblAbort);
            grpInternalFlags.Controls.Add(lblStallPower);
            grpInternalFlags.Controls.Add(lblManualGensetOverride);
            grpInternalFlags.Controls.Add(lblCommissioningCharge);
            grpInternalFlags.Controls.Add(lblGenStartupTrial);
            grpInternalFlags.Controls.Add(lblMPPRapidRepeat);
            grpInternalFlags.Controls.Add(lblRunningFixedPower);
            grpInternalFlags.Controls.Add(lblGenStopped);
            grpInternalFlags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grpInternalFlags.Location = new System.Drawing.Point(325, 336);
            grpInternalFlags.Name = "grpInternalFlags";
            grpInternalFlags.Size = new System.Drawing.Size(348, 146);
            grpInternalFlags.TabIndex = 54;
            grpInternalFlags.TabStop = false;
            grpInternalFlags.Text = "Hybrid States\\Flags";

            lblCurfew.AutoSize = true;
            lblCurfew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCurfew.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblCurfew.Location = new System.Drawing.Point(6, 110);
            lblCurfew.Name = "lblCurfew";
            lblCurfew.Size = new System.Drawing.Size(40, 13);
            lblCurfew.TabIndex = 60;
            lblCurfew.Text = "Curfew";

            lblAntistallGridOff.AutoSize = true;
            lblAntistallGridOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAntistallGridOff.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblAntistallGridOff.Location = new System.Drawing.Point(234, 126);
            lblAntistallGridOff.Name = "lblAntistallGridOff";
            lblAntistallGridOff.Size = new System.Drawing.Size(82, 13);
            lblAntistallGridOff.TabIndex = 59;
            lblAntistallGridOff.Text = "Antistall Grid Off";

            lblAntistallConfigOff.AutoSize = true;
            lblAntistallConfigOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAntistallConfigOff.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblAntistallConfigOff.Location = new System.Drawing.Point(234, 110);
            lblAntistallConfigOff.Name = "lblAntistallConfigOff";
            lblAntistallConfigOff.Size = new System.Drawing.Size(93, 13);
            lblAntistallConfigOff.TabIndex = 58;
            lblAntistallConfigOff.Text = "Antistall Config Off";

            lblGridForced.AutoSize = true;
            lblGridForced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGridForced.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGridForced.Location = new System.Drawing.Point(234, 94);
            lblGridForced.Name = "lblGridForced";
            lblGridForced.Size = new System.Drawing.Size(62, 13);
            lblGridForced.TabIndex = 57;
            lblGridForced.Text = "Grid Forced";

            lblGenForced.AutoSize = true;
            lblGenForced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGenForced.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGenForced.Location = new System.Drawing.Point(234, 78);
            lblGenForced.Name = "lblGenForced";
            lblGenForced.Size = new System.Drawing.Size(95, 13);
            lblGenForced.TabIndex = 56;
            lblGenForced.Text = "Generators Forced";

            lblSolarInhibitingCycles.AutoSize = true;
            lblSolarInhibitingCycles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSolarInhibitingCycles.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblSolarInhibitingCycles.Location = new System.Drawing.Point(233, 62);
            lblSolarInhibitingCycles.Name = "lblSolarInhibitingCycles";
            lblSolarInhibitingCycles.Size = new System.Drawing.Size(110, 13);
            lblSolarInhibitingCycles.TabIndex = 55;
            lblSolarInhibitingCycles.Text = "Solar Inhibiting Cycles";

            lblGenRunning.AutoSize = true;
            lblGenRunning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGenRunning.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblGenRunning.Location = new System.Drawing.Point(106, 62);
            lblGenRunning.Name = "lblGenRunning";
            lblGenRunning.Size = new System.Drawing.Size(97, 13);
            lblGenRunning.TabIndex = 54;
            lblGenRunning.Text = "Generator Running";

            grpHybridState.Controls.Add(txtHybridStart);
            grpHybridState.Controls.Add(txtCycleLengthSoFar);
            grpHybridState.Controls.Add(lblCycleLengthSoFar);
            grpHybridState.Controls.Add(txtHybridNextGeneratorTest);
            grpHybridState.Controls.Add(lblHybridNextGeneratorTest);
            grpHybridState.Controls.Add(txtHybridNextExtendedCharge);
            grpHybridState.Controls.Add(lblHybridNextExtendedCharge);
            grpHybridState.Controls.Add(txtHybridFinish);
            grpHybridState.Controls.Add(lblHybridFinish);
            grpHybridState.Controls.Add(txtHybrid1HAttempts);
            grpHybridState.Controls.Add(lblHybrid1HAttempts);
            grpHybridState.Controls.Add(lblHybridStart);
            grpHybridState.Controls.Add(txtHybridState);
            grpHybridState.Controls.Add(lblHybridState);
            grpHybridState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grpHybridState.Location = new System.Drawing.Point(700, 20);
            grpHybridState.Name = "grpHybridState";
            grpHybridState.Size = new System.Drawing.Size(250, 149);
            grpHybridState.TabIndex = 55;
            grpHybridState.TabStop = false;
            grpHybridState.Text = "Hybrid State";

            txtHybridStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtHybridStart.Location = new System.Drawing.Point(70, 35);
            txtHybridStart.Name = "txtHybridStart";
            txtHybridStart.ReadOnly = true;
            txtHybridStart.Size = new System.Drawing.Size(174, 20);
            txtHybridStart.TabIndex = 34;
            txtHybridStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            txtCycleLengthSoFar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtCycleLengthSoFar.Location = new System.Drawing.Point(86, 79);
            txtCycleLengthSoFar.Name = "txtCycleLengthSoFar";
            txtCycleLengthSoFar.ReadOnly = true;
            txtCycleLengthSoFar.Size = new System.Drawing.Size(56, 20);
            txtCycleLengthSoFar.TabIndex = 66;
            txtCycleLengthSoFar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            lblCycleLengthSoFar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCycleLengthSoFar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblCycleLengthSoFar.Location = new System.Drawing.Point(6, 82);
            lblCycleLengthSoFar.MaximumSize = new System.Drawing.Size(100000, 16);
            lblCycleLengthSoFar.MinimumSize = new System.Drawing.Size(0, 16);
            lblCycleLengthSoFar.Name = "lblCycleLengthSoFar";
            lblCycleLengthSoFar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCycleLengthSoFar.Size = new System.Drawing.Size(TOOLTIP_WIDTH, 13);
            lblCycleLengthSoFar.TabIndex = 65;
            lblCycleLengthSoFar.Text = "Cycle Progress";
            lblCycleLengthSoFar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            txtHybridNextGeneratorTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtHybridNextGeneratorTest.Location = new System.Drawing.Point(127, 126);
            txtHybridNextGeneratorTest.Name = "txtHybridNextGeneratorTest";
            txtHybridNextGeneratorTest.ReadOnly = true;
            txtHybridNextGeneratorTest.Size = new System.Drawing.Size(118, 20);
            txtHybridNextGeneratorTest.TabIndex = 64;
            txtHybridNextGeneratorTest.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            lblHybridNextGeneratorTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblHybridNextGeneratorTest.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblHybridNextGeneratorTest.Location = new System.Drawing.Point(6, 130);
            lblHybridNextGeneratorTest.MaximumSize = new System.Drawing.Size(100000, 16);
            lblHybridNextGeneratorTest.MinimumSize = new System.Drawing.Size(0, 16);
            lblHybridNextGeneratorTest.Name = "lblHybridNextGeneratorTest";
            lblHybridNextGeneratorTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblHybridNextGeneratorTest.Size = new System.Drawing.Size(121, 13);
            lblHybridNextGeneratorTest.TabIndex = 63;
            lblHybridNextGeneratorTest.Text = "Next Generator Test";
            lblHybridNextGeneratorTest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            txtHybridNextExtendedCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtHybridNextExtendedCharge.Location = new System.Drawing.Point(127, 103);
            txtHybridNextExtendedCharge.Name = "txtHybridNextExtendedCharge";
            txtHybridNextExtendedCharge.ReadOnly = true;
            txtHybridNextExtendedCharge.Size = new System.Drawing.Size(118, 20);
            txtHybridNextExtendedCharge.TabIndex = 62;
            txtHybridNextExtendedCharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            lblHybridNextExtendedCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblHybridNextExtendedCharge.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            lblHybridNextExtendedCharge.Location = new System.Drawing.Point(6, 107);
        }
    }
}
