/*
 * Reads monitor values from the device through _common and its _monitor, and shows them in the
 * MonitorMain control. Context-menu handlers collect readings into arrays: AC meter values,
 * rectifier presence and rack scheme, alarm words, and the peripheral map. They then hand these
 * arrays to Update methods that fill text boxes, replace sentinel readings with "----" and place
 * optional group boxes in a flowing grid. The scanning section starts two worker threads. The
 * phase balancing thread polls phaseBalanceDisplay1 every 200 ms and posts each finished cycle to
 * the UI thread, where the AC meter boxes are rearranged. StopScanningThread ends both threads by
 * interrupting them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norsarix.DeviceAccess;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;

namespace AlteLio.CustomControls
{
	public partial class MonitorMain : UserControl
	{
		/// <summary>
		/// Bit 0 of the peripheral map enables AC monitor 1 (row 0) and bit 1 enables AC monitor 2
		/// (row 1). A disabled row is filled with "----". If the map text does not parse, val stays
		/// 0 and both rows become placeholders. For example, val = 2 leaves row 0 as dashes and
		/// reads row 1 from the device.
		/// </summary>
		void contextMenuStrip2_Click(object sender, EventArgs e)
		{
			// Column order is three voltages, three currents, frequency, then the alarm word.
			// UpdateACMonitorValues reads the values by these positions, so the order must match
			// it.
			String[,] ac_values = new String[2, 8];
			uint val;
			uint.TryParse(_common.ReadVariable(PeripheralMapParam, "I"), out val);
			if ((val & 1) != 0)
			{
				ac_values[0, 0] = _common.ReadVariable(ACPhase1VoltageParam, "div10");
				ac_values[0, 1] = _common.ReadVariable(ACPhase2VoltageParam, "div10");
				ac_values[0, 2] = _common.ReadVariable(ACPhase3VoltageParam, "div10");
				ac_values[0, 3] = _common.ReadVariable(ACPhase1CurrentParam, "div10");
				ac_values[0, 4] = _common.ReadVariable(ACPhase2CurrentParam, "div10");
				ac_values[0, 5] = _common.ReadVariable(ACPhase3CurrentParam, "div10");
				ac_values[0, 6] = _common.ReadVariable(ACPhase1FrequencyParam, "I");
				ac_values[0, 7] = _common.ReadVariable(ACMainsMonitor1Alarms, "I");
			}
			else
			{
				// "----" in column 0 is the value UpdateACMonitorValues checks to hide the whole
				// meter 1 box.
				ac_values[0, 0] = "----";
				ac_values[0, 1] = "----";
				ac_values[0, 2] = "----";
				ac_values[0, 3] = "----";
				ac_values[0, 4] = "----";
				ac_values[0, 5] = "----";
				ac_values[0, 6] = "----";
				ac_values[0, 7] = "----";
			}
			if ((val & 2) != 0)
			{
				ac_values[1, 0] = _common.ReadVariable(ACPhase4VoltageParam, "div10");
				ac_values[1, 1] = _common.ReadVariable(ACPhase5VoltageParam, "div10");
				ac_values[1, 2] = _common.ReadVariable(ACPhase6VoltageParam, "div10");
				ac_values[1, 3] = _common.ReadVariable(ACPhase4CurrentParam, "div10");
				ac_values[1, 4] = _common.ReadVariable(ACPhase5CurrentParam, "div10");
				ac_values[1, 5] = _common.ReadVariable(ACPhase6CurrentParam, "div10");
				ac_values[1, 6] = _common.ReadVariable(ACPhase4FrequencyParam, "I");
				ac_values[1, 7] = _common.ReadVariable(ACMainsMonitor2Alarms, "I");
			}
			else
			{
				ac_values[1, 0] = "----";
				ac_values[1, 1] = "----";
				ac_values[1, 2] = "----";
				ac_values[1, 3] = "----";
				ac_values[1, 4] = "----";
				ac_values[1, 5] = "----";
				ac_values[1, 6] = "----";
				ac_values[1, 7] = "----";
			}
			UpdateACMonitorValues(ac_values);
		}

		/// <summary>
		/// Makes up to five read attempts, sleeping 200 ms after each empty or failed one.
		/// VariableNotPresentException stops retrying at once, while DeviceAccessException just
		/// counts as a failed attempt. The result is right-padded with '0' to 44 hex digits, so a
		/// variable that is absent or never answered yields 44 zeros, which means no rectifiers
		/// present.
		/// </summary>
		public static String GetUniversalRectifierMap(Common common)
		{
			String map = "";
			int tries,
				digits_needed;
			for (tries = 0; tries < 5; tries++)
			{
				try
				{
					map = common._monitor.ReadVariable(RectifierMapParam);
				}
				catch (Norsarix.DeviceAccess.VariableNotPresentException)
				{
					break;
				}
				catch (Norsarix.DeviceAccess.DeviceAccessException)
				{
				}
				// Null and empty count as no answer. Null is turned into "" so that map.Length is
				// safe after the loop.
				if (map == null || map == "")
				{
					map = "";
					System.Threading.Thread.Sleep(200);
				}
				else
					break;
			}

			// For example, a reply of "FF03" (4 digits) gets 40 zeros appended to reach 44 digits.
			// Longer replies are returned unchanged.
			digits_needed = 44;
			if (map.Length < digits_needed)
			{
				int missing = digits_needed - map.Length;
				for (tries = 0; tries < missing; tries++)
				{
					map = map + "0";
				}
			}

			return map;
		}

		/// <summary>
		/// Always replaces rectifiers with a fresh array of Common.MaxRectifierCount entries, then
		/// decodes the rack scheme and walks the rectifier map. If the multi-read of rack positions
		/// throws, the method returns early. In that case rectifiers is all null, rack_scheme keeps
		/// its old values, and RectifierPresent is not touched.
		/// </summary>
		public static void GetRectifierStatusAndScheme(ref RectifierData[] rectifiers, ref int[] rack_scheme, Common common)
		{
			rectifiers = new RectifierData[Common.MaxRectifierCount];
			uint u;
			// A null rack_scheme, or one shorter than 14, is replaced by a zeroed 14-entry array.
			// A longer array is kept, and only its first 14 entries are overwritten below.
			if (rack_scheme == null)
			{
				rack_scheme = new int[14];
				for (u = 0; u < 14; u++)
					rack_scheme[u] = 0;
			}
			else if (rack_scheme.Length < 14)
			{
				rack_scheme = new int[14];
				for (u = 0; u < 14; u++)
					rack_scheme[u] = 0;
			}
			uint i, j;
			String map;

			String[] Params_RackPos = { RackPosition1Param, RackPosition2Param, RackPosition3Param, RackPosition4Param };
			String[] new_rack_scheme = null;
			try
			{
				new_rack_scheme = common._monitor.ReadVariableMulti(Params_RackPos);
			}
			catch (Norsarix.DeviceAccess.DeviceAccessException)
			{ return; }

			// Decoding runs only when all four words come back; otherwise rack_scheme keeps its
			// previous values. Words 0 and 2 give four 4-bit entries each and words 1 and 3 give
			// three each, for 4+3+4+3 = 14. For example, word 0 = 0x4321 gives entries 0 to 3 = 1,
			// 2, 3, 4.
			if (new_rack_scheme != null && new_rack_scheme.Length == 4)
			{
				//Each four bits represent a rack position as defined in enum E_RACKPOSTYPE (RectifierUsage.cs)
				int[] new_rack_scheme_2_bytes = new int[14];
				u = BaseProtocol.ToUint(new_rack_scheme[0]);
				new_rack_scheme_2_bytes[0] = (int)(u & 0x0F);
				new_rack_scheme_2_bytes[1] = (int)((u >> 4) & 0x0F);
				new_rack_scheme_2_bytes[2] = (int)((u >> 8) & 0x0F);
				new_rack_scheme_2_bytes[3] = (int)((u >> 12) & 0x0F);

				u = BaseProtocol.ToUint(new_rack_scheme[1]);
				new_rack_scheme_2_bytes[4] = (int)(u & 0x0F);
				new_rack_scheme_2_bytes[5] = (int)((u >> 4) & 0x0F);
				new_rack_scheme_2_bytes[6] = (int)((u >> 8) & 0x0F);

				u = BaseProtocol.ToUint(new_rack_scheme[2]);
				new_rack_scheme_2_bytes[7] = (int)(u & 0x0F);
				new_rack_scheme_2_bytes[8] = (int)((u >> 4) & 0x0F);
				new_rack_scheme_2_bytes[9] = (int)((u >> 8) & 0x0F);
				new_rack_scheme_2_bytes[10] = (int)((u >> 12) & 0x0F);

				u = BaseProtocol.ToUint(new_rack_scheme[3]);
				new_rack_scheme_2_bytes[11] = (int)(u & 0x0F);
				new_rack_scheme_2_bytes[12] = (int)((u >> 4) & 0x0F);
				new_rack_scheme_2_bytes[13] = (int)((u >> 8) & 0x0F);
				// Copies into the existing array rather than reassigning it, so the caller's array
				// sees the new scheme.
				Array.Copy(new_rack_scheme_2_bytes, rack_scheme, 14);
			}//End of "Is the parameter in response?" check

			map = GetUniversalRectifierMap(common);

			i = 0;
			// Each outer pass consumes two hex digits (one byte). The inner loop tests bits 0x01
			// to 0x80, so the lowest bit is the lowest rectifier index. For example, a first byte
			// of "05" marks rectifiers 0 and 2 present and 1 and 3 to 7 absent. Only the first 170
			// bits are used, although 44 digits hold 176. A non-hex pair makes uint.Parse throw,
			// and that exception is not caught here.
			for (j = 0; (map.Length > 0 && j < 170); map = map.Substring(2))
			{
				u = uint.Parse(map.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
				for (i = 1; i <= 0x80; i <<= 1)
				{
					if (j >= 170)
						break;
					if ((u & i) != 0)
					{
						// Fetches full data only for present rectifiers and keeps
						// Common.RectifierPresent in step. Both arrays must hold at least 170
						// entries.
						rectifiers[j] = common._monitor.GetRectifierData((int)j);
						common.RectifierPresent[j] = true;
					}
					else
					{
						rectifiers[j] = null;
						common.RectifierPresent[j] = false;
					}
					j++;
				}
			}
		}//End of GetRectifierStatus

		/// <summary>
		/// Refreshes the control's rack_scheme field in place through ref, then draws the freshly
		/// built rectifier array.
		/// </summary>
		void contextMenuStrip3_Click(object sender, EventArgs e)
		{
			RectifierData[] rectifiers = null;
			GetRectifierStatusAndScheme(ref rectifiers, ref rack_scheme, _common);
			UpdateRectifierStatus(rectifiers, rack_scheme);
		}//End of contextMenuStrip3_Click

		/// <summary>
		/// Returns AlarmWordAbsMax words, with alarm word N in slot N-1. Null is returned only when
		/// the first batch (words 1 to 11) cannot be read. Every later read is best effort and
		/// leaves its slots at 0 on failure. Which extra words are read depends on the cached
		/// hybrid type and phase-balancing support. As a side effect the alarm priority masks are
		/// refreshed on each call.
		/// </summary>
		public uint[] ReadAlarmWords()
		{
			String[] Params1 = {AlarmWord1Param,AlarmWord2Param,AlarmWord3Param,AlarmWord4Param,AlarmWord5Param,AlarmWord6Param,
								AlarmWord7Param,AlarmWord8Param,AlarmWord9Param,AlarmWord10Param,AlarmWord11Param
							   };
			String[] Params2 = {AlarmWord12Param,AlarmWord13Param,AlarmWord14Param,AlarmWord15Param,AlarmWord16Param};
			String[] Results;
			int AlarmWordsTotal;
			uint[] results = new uint[AlarmWordAbsMax];

			Results = null;
			try
			{
				Results = _common._monitor.ReadVariableMulti(Params1);
			}
			catch (Norsarix.DeviceAccess.DeviceAccessException)
			{ return null; }

			AlarmWordsTotal = Common.AlarmWordsTotal(_common, true); // true - take results from memory without device access

			// Runs over every slot, not just the 11 read. A slot past the returned array, or with
			// text that does not parse, lands in the catch and becomes 0. Slots 11 onward
			// therefore start at 0 before the later reads.
			for (int i = 0; i < results.Length; i++)
			{
				try
				{
					results[i] = BaseProtocol.ToUint(Results[i]);
				}
				catch
				{
					results[i] = 0;
				}
			}
			try
			{
				// Words 12 to 16 go to slots 11 to 15. A failed read leaves them at 0 without
				// stopping the rest.
				Results = _common._monitor.ReadVariableMulti(Params2);
				for (int i = 0; i < Results.Length; i++)
				{
					try
					{
						results[11 + i] = BaseProtocol.ToUint(Results[i]);
					}
					catch
					{
						results[11 + i] = 0;
					}
				}
			}
			catch (Norsarix.DeviceAccess.DeviceAccessException)
			{
			}

			// Alarm Word 20
			switch (Common.WhatHybridType(_common, true)) // true - take results from memory without device access
			{
				// Hybrid type 0 reads no extra words, type 1 reads only word 20 into slot 19, and
				// type 2 reads words 17 to 22 into slots 16 to 21.
				case 0:
					break;
				case 1:
					try
					{
						results[19] = BaseProtocol.ToUint(_common._monitor.ReadVariable(AlarmWord20Param));
					}
					catch (Norsarix.DeviceAccess.DeviceAccessException)
					{
					}
					break;
				case 2:
					String[] Params3 = {AlarmWord17Param,AlarmWord18Param,AlarmWord19Param,AlarmWord20Param,AlarmWord21Param,AlarmWord22Param};
					Results = null;
					try
					{
						Results = _common._monitor.ReadVariableMulti(Params3);
						for (int i = 0; i < Results.Length; i++)
							results[16 + i] = BaseProtocol.ToUint(Results[i]);
					}
					catch (Norsarix.DeviceAccess.DeviceAccessException)
					{
					}
					break;
			}

			// Alarm Word 23
			if (Common.PhaseBalancingSupported(_common, true)) // true - take results from memory without device access
			{
				try
				{
					// Word 23 goes to slot 22, and only when phase balancing is supported.
					results[22] = BaseProtocol.ToUint(_common._monitor.ReadVariable(AlarmWord23Param));
				}
				catch (Norsarix.DeviceAccess.DeviceAccessException)
				{
				}
			}
			// The first priority word is read from the device, and the other two from values held
			// in memory.
			String[] AlarmPriorityWords = new String[3];
			AlarmPriorityWords[0] = AlarmPriority.ReadAlarmPriority1(_common);
			AlarmPriorityWords[1] = AlarmPriority.ReadAlarmPriority2(_common, true); // true - take results from memory without device access
			AlarmPriorityWords[2] = AlarmPriority.ReadAlarmPriority3(_common, true); // true - take results from memory without device access
			AssignAlarmPriorityMasks(AlarmPriorityWords);

			return results;
		}

		/// <summary>
		/// A null result means the first alarm batch failed, so the display keeps its previous
		/// state.
		/// </summary>
		void contextMenuStrip4_Click(object sender, EventArgs e)
		{
			uint[] results = ReadAlarmWords();
			if (results != null)
				UpdateAlarmStatus(results);
		}//End of contextMenuStrip4_Click		

		/// <summary>
		/// Entry 0 is the peripheral map and entry 1 is the missing-peripheral mask. A reading that
		/// does not parse becomes 0.
		/// </summary>
		void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			uint[] PeripheralMap = new uint[2];
			uint.TryParse(_common.ReadVariable(PeripheralMapParam, "I"), out PeripheralMap[0]);
			uint.TryParse(_common.ReadVariable(PeripheralMissingParam, "I"), out PeripheralMap[1]);
			UpdatePeripheralMapValues(PeripheralMap);
		}//End of toolStripMenuItem4_Click

		void clearPeripheralMissingAlarmToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The menu item is hidden only when the write of 0 reports success, so a failed write
			// leaves it available for another try.
			if (_common.WriteVariable(PeripheralMissingParam, "I", "0"))
				clearPeripheralMissingAlarmToolStripMenuItem.Visible = false;
		}//End of clearPeripheralMissingAlarmToolStripMenuItem_Click

		/// <summary>
		/// Expects index 0 to 22 to be present, and 23 and 24 only on longer arrays. The sentinels
		/// 32767, 3276.7 and 3276,7 (either decimal separator) mean no reading and show as "----".
		/// Optional boxes are then placed one by one from a cursor that starts just below the DC
		/// metering box. Each shown box takes the current cell, and the cursor moves 141 px right
		/// while it is left of ThirdColumn, otherwise it wraps to the first column 52 px lower. The
		/// alarms box ends up below the last row.
		/// </summary>
		private void UpdateCoreMonitorValues(String[] core_values)
		{
			int CurrentColumn = groupBoxDCMetering.Left;
			// Two thirds of the way from the DC metering box to the rectifier status box, minus 2.
			// For example, with lefts 10 and 400: 10 + 390*2/3 - 2 = 268. Boxes then land at 10,
			// 151 and 292, since 151 < 268 but 292 is not, and the next box wraps. That gives
			// three per row.
			int ThirdColumn = CurrentColumn + (int)((double)(groupBoxRectStatus.Left - CurrentColumn) * 2 / 3) - 2;
			int TwoCells_MoreLeft_X = CurrentColumn;
			int TwoCells_MoreLeft_Y = groupBoxDCMetering.Top + groupBoxDCMetering.Height + 1;
			// System voltage uses a two-decimal form, so its no-reading sentinel is 327.67.
			if (core_values[0] == "327.67")
				textBoxSMVSys.Text = "----";
			else
				textBoxSMVSys.Text = core_values[0];
			textBoxSMIrect.Text = core_values[1];
			if (core_values[2] == "32767" || core_values[2] == "3276.7" || core_values[2] == "3276,7")
				textBoxSMIbatt.Text = "----";
			else
				textBoxSMIbatt.Text = core_values[2];
			if (core_values[3] == "32767" || core_values[3] == "3276.7" || core_values[3] == "3276,7")
				textBoxSMIload.Text = "----";
			else
				textBoxSMIload.Text = core_values[3];
			// Solar and wind currents are only in longer arrays. Otherwise those boxes keep
			// whatever text they had.
			if ((core_values != null) && (core_values.Length >= (AlarmWordAbsMax + 2)))
			{
				if (core_values[23] == "32767" || core_values[23] == "3276.7" || core_values[23] == "3276,7")
					textBoxSMISolar.Text = "----";
				else
					textBoxSMISolar.Text = core_values[23];
				if (core_values[24] == "32767" || core_values[24] == "3276.7" || core_values[24] == "3276,7")
					textBoxSMIWind.Text = "----";
				else
					textBoxSMIWind.Text = core_values[24];
			}
			try
			{
				// TryParse leaves ret at 0 on failure, so unparsable text such as "----" passes
				// the range test and is shown as-is in silver. Readings outside -40 to 100 are
				// replaced by "----".
				String value = core_values[4];
				float ret;
				ret = 0;
				float.TryParse(value, out ret);
				if (ret > 100 || ret < -40)
					value = "----";
				textBoxSMTbatt.Text = value;
				if (value == "----") textBoxSMTbatt.ForeColor = Color.Silver; else textBoxSMTbatt.ForeColor = Color.Black;
			}
			catch (FormatException)
			{
				textBoxSMTbatt.Text = "----";
				textBoxSMTbatt.ForeColor = Color.Silver;
			}
			try
			{
				String value = core_values[5];
				// Unlike battery temperature, room temperature uses float.Parse, so unparsable
				// text goes through the FormatException catch to "----".
				float ret = float.Parse(value);
				if (ret > 100 || ret < -40)
					value = "----";
				textBoxSMTroom.Text = value;
				if (value == "----") textBoxSMTroom.ForeColor = Color.Silver; else textBoxSMTroom.ForeColor = Color.Black;
			}
			catch (FormatException)
			{
				textBoxSMTroom.Text = "----";
				textBoxSMTroom.ForeColor = Color.Silver;
			}
			// Each converter or inverter box appears only when both its voltage and current are
			// real values. Boxes that are not shown take no cell, so later boxes move up to fill
			// the gap.
			if (core_values[6] != "----" && core_values[7] != "----")
			{
				groupBox_Converters_12V.Visible = true;
				groupBox_Converters_12V.Left = TwoCells_MoreLeft_X;
				groupBox_Converters_12V.Top = TwoCells_MoreLeft_Y;
				if (TwoCells_MoreLeft_X < ThirdColumn)
					TwoCells_MoreLeft_X += 141;
				else
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				textBox12V_V.Text = core_values[6];
				textBox12V_I.Text = core_values[7];
			}
			else
			{
				groupBox_Converters_12V.Visible = false;
			}
			if (core_values[8] != "----" && core_values[9] != "----")
			{
				groupBox_Converters_24V.Visible = true;
				groupBox_Converters_24V.Left = TwoCells_MoreLeft_X;
				groupBox_Converters_24V.Top = TwoCells_MoreLeft_Y;
				if (TwoCells_MoreLeft_X < ThirdColumn)
					TwoCells_MoreLeft_X += 141;
				else
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				textBox24V_I.Visible = true;
				textBox24V_V.Text = core_values[8];
				textBox24V_I.Text = core_values[9];
			}
			else
			{
				groupBox_Converters_24V.Visible = false;
			}
			if (core_values[10] != "----" && core_values[11] != "----")
			{
				groupBox_Converters_48V.Visible = true;
				groupBox_Converters_48V.Left = TwoCells_MoreLeft_X;
				groupBox_Converters_48V.Top = TwoCells_MoreLeft_Y;
				if (TwoCells_MoreLeft_X < ThirdColumn)
					TwoCells_MoreLeft_X += 141;
				else
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				textBox48V_V.Text = core_values[10];
				textBox48V_I.Text = core_values[11];
			}
			else
			{
				groupBox_Converters_48V.Visible = false;
			}
			if (core_values[12] != "----" && core_values[13] != "----")
			{
				groupBox_Converters_60V.Visible = true;
				groupBox_Converters_60V.Left = TwoCells_MoreLeft_X;
				groupBox_Converters_60V.Top = TwoCells_MoreLeft_Y;
				if (TwoCells_MoreLeft_X < ThirdColumn)
					TwoCells_MoreLeft_X += 141;
				else
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				textBox60V_V.Text = core_values[12];
				textBox60V_I.Text = core_values[13];
			}
			else
			{
				groupBox_Converters_60V.Visible = false;
			}
			if (core_values[14] != "----" && core_values[15] != "----")
			{
				groupBox_Inverters.Visible = true;
				groupBox_Inverters.Left = TwoCells_MoreLeft_X;
				groupBox_Inverters.Top = TwoCells_MoreLeft_Y;
				if (TwoCells_MoreLeft_X < ThirdColumn)
					TwoCells_MoreLeft_X += 141;
				else
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				textBox_Inv_V.Text = core_values[14];
				textBox_Inv_I.Text = core_values[15];
			}
			else
			{
				groupBox_Inverters.Visible = false;
			}
			// The custom value is also treated as absent when it is "7FFF". Its label, divisor and
			// units come from custom variable 0. A label lookup failure is ignored, and a format
			// or null failure keeps the previous value text.
			if (core_values[16] != null && core_values[16] != "----" && core_values[16] != "7FFF")
			{
				groupBox_Custom.Visible = true;
				groupBox_Custom.Left = TwoCells_MoreLeft_X;
				groupBox_Custom.Top = TwoCells_MoreLeft_Y;
				if (TwoCells_MoreLeft_X < ThirdColumn)
					TwoCells_MoreLeft_X += 141;
				else
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				try
				{
					groupBox_Custom.Text = _common.CustomVariables.GetLabel(0, false);
				}
				catch { }
				try
				{
					textBox_Custom.Text = (BaseProtocol.Divide1(core_values[16]) / _common.CustomVariables.GetDivisor(0)).ToString();
					label_Custom.Text = _common.CustomVariables.GetUnits(0);
				}
				catch (FormatException) { }
				catch (ArgumentNullException) { }
			}
			else
			{
				groupBox_Custom.Visible = false;
			}
			if (core_values[17] != null && core_values[17] != "----")
			{
				groupBox_FanControl1.Visible = true;
				groupBox_FanControl1.Left = TwoCells_MoreLeft_X;
				groupBox_FanControl1.Top = TwoCells_MoreLeft_Y;
				if (TwoCells_MoreLeft_X < ThirdColumn)
					TwoCells_MoreLeft_X += 141;
				else
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				textBox_Fan_Speed1.Text = core_values[17];
			}
			else
			{
				groupBox_FanControl1.Visible = false;
			}
			if (core_values[18] != null && core_values[18] != "----")
			{
				groupBox_FanControl2.Visible = true;
				groupBox_FanControl2.Left = TwoCells_MoreLeft_X;
				groupBox_FanControl2.Top = TwoCells_MoreLeft_Y;
				if (TwoCells_MoreLeft_X < ThirdColumn)
					TwoCells_MoreLeft_X += 141;
				else
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				textBox_Fan_Speed2.Text = core_values[18];
			}
			else
			{
				groupBox_FanControl2.Visible = false;
			}
			// Battery capacity accepts none of the integer or one-decimal sentinels.
			if (core_values[22] != null && core_values[22] != "----" && core_values[22] != "32767" && core_values[22] != "3276.7" && core_values[22] != "3276,7")
			{
				groupBox_BatteryCapacity.Visible = true;
				groupBox_BatteryCapacity.Left = TwoCells_MoreLeft_X;
				groupBox_BatteryCapacity.Top = TwoCells_MoreLeft_Y;
				if (TwoCells_MoreLeft_X < ThirdColumn)
					TwoCells_MoreLeft_X += 141;
				else
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				textBox_CapacityRemaining.Text = core_values[22];
			}
			else
			{
				groupBox_BatteryCapacity.Visible = false;
			}
			// Time remaining checks only the integer sentinel 32767.
			if (core_values[19] != null && core_values[19] != "----" && core_values[19] != "32767")
			{
				groupBox_TimeRemaining.Visible = true;
				groupBox_TimeRemaining.Left = TwoCells_MoreLeft_X;
				groupBox_TimeRemaining.Top = TwoCells_MoreLeft_Y;
				if (TwoCells_MoreLeft_X < ThirdColumn)
					TwoCells_MoreLeft_X += 141;
				else
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				textBox_TimeRemaining.Text = core_values[19];
			}
			else
			{
				groupBox_TimeRemaining.Visible = false;
			}
			// Hidden when the state is -1. This box uses a fixed 144 px threshold instead of
			// ThirdColumn. It wraps first if the cursor is past 144. After placing, it advances by
			// ThirdColumn rather than 141 when the cursor is still below 144. For example, with
			// the cursor at 10 and ThirdColumn 268, the box is placed at 10 and the cursor moves
			// to 278.
			if (core_values[20] != null && core_values[20] != "----" && core_values[20] != "-1")
			{
				if (TwoCells_MoreLeft_X > 144)
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				groupBox_HybridGenerator.Visible = true;
				groupBox_HybridGenerator.Left = TwoCells_MoreLeft_X;
				groupBox_HybridGenerator.Top = TwoCells_MoreLeft_Y;
				if (TwoCells_MoreLeft_X < 144)
					TwoCells_MoreLeft_X += ThirdColumn;
				else
				{
					TwoCells_MoreLeft_X = CurrentColumn;
					TwoCells_MoreLeft_Y += 52;
				}
				textBox_HybridGeneratorState.Text = _common.HybridState(core_values[20]);
				// HybridState turns the state code into text. State "0" shows "----" for the time
				// remaining instead of index 21.
				if (core_values[20] != "0")
					textBox_HybridGeneratorTimeRemaining.Text = core_values[21];
				else
					textBox_HybridGeneratorTimeRemaining.Text = "----";
			}
			else
			{
				groupBox_HybridGenerator.Visible = false;
			}
			// A row that is only partly filled still takes height. When the cursor has just
			// wrapped to the first column, the row below is already empty and no extra step is
			// needed.
			if (TwoCells_MoreLeft_X != CurrentColumn)
				TwoCells_MoreLeft_Y += 52;
			groupBoxAlarms.Top = TwoCells_MoreLeft_Y;
			return;
		}//End of UpdateCoreMonitorValues

		/// <summary>
		/// Changes the passed array in place while replacing sentinels. For each meter, the alarm
		/// word's bit groups turn fields red: 0x0007 first-phase voltage, 0x0008 its current,
		/// 0x0070 and 0x0080 the second phase, 0x0700 and 0x0800 the third, and 0x3000 frequency.
		/// For example, 0x0081 marks the first-phase voltage and the second-phase current. An alarm
		/// word that does not parse gives 0, so nothing is marked.
		/// </summary>
		private void UpdateACMonitorValues(String[,] ac_values)
		{
			uint u;
			int i;
			if (ac_values[0, 0] == "----")
			{
				groupBoxACMeter1.Visible = false;
			}
			else
			{
				for (i = 0; i < 6; i++)
				{
					if (ac_values[0, i] == "3276.7" || ac_values[0, i] == "3276,7")
						ac_values[0, i] = "----";
				}
				// Frequency is read with the "I" format, so its sentinel is the integer form
				// 32767.
				if (ac_values[0, 6] == "32767")
					ac_values[0, 6] = "----";
				// A phase-balance monitor in position 1 shows its own box instead (ACMWidgetsArrange).
				groupBoxACMeter1.Visible = phaseBalanceDisplay1.UIPhaseBalanceInformation.ACMPosition1 != PhaseBalanceDisplay.ACMWidgetType.PhaseBalance;
				textBox_Phase1_V.Text = ac_values[0, 0];
				textBox_Phase2_V.Text = ac_values[0, 1];
				textBox_Phase3_V.Text = ac_values[0, 2];
				textBox_Phase1_I.Text = ac_values[0, 3];
				textBox_Phase2_I.Text = ac_values[0, 4];
				textBox_Phase3_I.Text = ac_values[0, 5];
				textBox_Phase1_F.Text = ac_values[0, 6];

				uint.TryParse(ac_values[0, 7], out u);
				if ((u & 0x0007) != 0)
				{
					textBox_Phase1_V.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase1_V.BackColor = SystemColors.Control;
				}
				if ((u & 0x0008) != 0)
				{
					textBox_Phase1_I.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase1_I.BackColor = SystemColors.Control;
				}
				if ((u & 0x0070) != 0)
				{
					textBox_Phase2_V.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase2_V.BackColor = SystemColors.Control;
				}
				if ((u & 0x0080) != 0)
				{
					textBox_Phase2_I.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase2_I.BackColor = SystemColors.Control;
				}
				if ((u & 0x0700) != 0)
				{
					textBox_Phase3_V.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase3_V.BackColor = SystemColors.Control;
				}
				if ((u & 0x0800) != 0)
				{
					textBox_Phase3_I.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase3_I.BackColor = SystemColors.Control;
				}
				if ((u & 0x3000) != 0)
				{
					textBox_Phase1_F.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase1_F.BackColor = SystemColors.Control;
				}
			}
			if (ac_values[1, 0] == "----")
			{
				groupBoxACMeter2.Visible = false;
			}
			else
			{
				for (i = 0; i < 6; i++)
				{
					if (ac_values[1, i] == "3276.7" || ac_values[1, i] == "3276,7")
						ac_values[1, i] = "----";
				}
				if (ac_values[1, 6] == "32767")
					ac_values[1, 6] = "----";
				// Unlike meter 1, meter 2 is always shown when it has data. No phase-balance
				// position is checked.
				groupBoxACMeter2.Visible = true;
				textBox_Phase4_V.Text = ac_values[1, 0];
				textBox_Phase5_V.Text = ac_values[1, 1];
				textBox_Phase6_V.Text = ac_values[1, 2];
				textBox_Phase4_I.Text = ac_values[1, 3];
				textBox_Phase5_I.Text = ac_values[1, 4];
				textBox_Phase6_I.Text = ac_values[1, 5];
				textBox_Phase4_F.Text = ac_values[1, 6];

				uint.TryParse(ac_values[1, 7], out u);
				if ((u & 0x0007) != 0)
				{
					textBox_Phase4_V.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase4_V.BackColor = SystemColors.Control;
				}
				if ((u & 0x0008) != 0)
				{
					textBox_Phase4_I.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase4_I.BackColor = SystemColors.Control;
				}
				if ((u & 0x0070) != 0)
				{
					textBox_Phase5_V.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase5_V.BackColor = SystemColors.Control;
				}
				if ((u & 0x0080) != 0)
				{
					textBox_Phase5_I.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase5_I.BackColor = SystemColors.Control;
				}
				if ((u & 0x0700) != 0)
				{
					textBox_Phase6_V.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase6_V.BackColor = SystemColors.Control;
				}
				if ((u & 0x0800) != 0)
				{
					textBox_Phase6_I.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase6_I.BackColor = SystemColors.Control;
				}
				if ((u & 0x3000) != 0)
				{
					textBox_Phase4_F.BackColor = Color.Red;
				}
				else
				{
					textBox_Phase4_F.BackColor = SystemColors.Control;
				}
			}

		}//End of UpdateACMonitorValues

		#region Big Monitor Scanning Code
		/// <summary>
		/// Sets the auto-scan flag and button text first. A thread is created only if it is missing
		/// or has ended, so repeated calls never run two copies of either loop.
		/// </summary>
		void StartScanningThread()
		{
			System.Diagnostics.Debug.WriteLine("StartScanningThread");
			_common.mAutoScan = true;
			buttonStartScanning.Text = _common.getTranslation("buttonStopScanning");

			ThreadStart ts;
			if (scanningThread == null || !scanningThread.IsAlive)
			{
				ts = new ThreadStart(MonitorMainScan);
				scanningThread = new Thread(ts);
				scanningThread.Name = "MonitorMain Scanning Thread";
				scanningThread.Start();
			}
			if (phaseBalancingScanningThread == null || !phaseBalancingScanningThread.IsAlive)
			{
				ts = new ThreadStart(MonitorMainPhaseBalancingScan);
				phaseBalancingScanningThread = new Thread(ts);
				phaseBalancingScanningThread.Name = "MonitorMain Phase Balancing Scanning Thread";
				phaseBalancingScanningThread.Start();
			}
		}//End of StartScanningThread

		/// <summary>
		/// Interrupt takes effect when a thread next blocks, for example in Thread.Sleep. There is
		/// no Join, so a loop can still finish its current pass after this method returns and
		/// clears mAutoScan.
		/// </summary>
		void StopScanningThread()
		{
			System.Diagnostics.Debug.WriteLine("StopScanningThread");
			if (scanningThread != null && scanningThread.IsAlive)
			{
				System.Diagnostics.Debug.WriteLine("interrupt scanningThread");
				scanningThread.Interrupt();
			}
			if (phaseBalancingScanningThread != null && phaseBalancingScanningThread.IsAlive)
			{
				System.Diagnostics.Debug.WriteLine("interrupt phaseBalancingScanningThread");
				phaseBalancingScanningThread.Interrupt();
			}
			_common.mAutoScan = false;
			buttonStartScanning.Text = _common.getTranslation("buttonStartScanning");
		}//End of StopScanningThread

		/// <summary>
		/// Reports only the general scanning thread, not the phase balancing thread.
		/// </summary>
		bool ScanningThreadActive()
		{
			return scanningThread != null && scanningThread.IsAlive;
		}//End of ScanningThreadActive

		/// <summary>
		/// Each pass queries phaseBalanceDisplay1, posts PhaseBalancingScanCycleDone to the UI
		/// thread with BeginInvoke, and sleeps 200 ms. Any other exception, including one from the
		/// query or BeginInvoke, causes a 500 ms pause and a retry. An interrupt during either
		/// sleep ends the loop.
		/// </summary>
		private void MonitorMainPhaseBalancingScan()
		{
			System.Diagnostics.Debug.WriteLine("Start MonitorMainPhaseBalancingScan");
			for (; ; )
			{
				try
				{
					// ACMCheckCounter is decremented on every pass. After a full query it is set
					// to 10, then drops to 9, and passes at 9 down to 1 use the light query. The
					// full query therefore runs every 10th pass (about 2 s). When the display
					// reports no support it runs every 100th pass instead.
					if (ACMCheckCounter <= 0)
					{
						phaseBalanceDisplay1.QueryMonitorInPollingThread(true);
						ACMCheckCounter = 10;
						if (!phaseBalanceDisplay1.isSupported)
							ACMCheckCounter = 100;
					}
					else
					{
						phaseBalanceDisplay1.QueryMonitorInPollingThread(false);
					}
					ACMCheckCounter--;
					BeginInvoke(m_DelegatePhaseBalancingScanCycleDone);

					Thread.Sleep(0xC8); //200
				}
				catch (ThreadInterruptedException)
				{
					System.Diagnostics.Debug.WriteLine("Interrupted MonitorMainPhaseBalancingScan");
					break;
				}
				catch (Exception)
				{
					try
					{
						Thread.Sleep(0x1F4); //500
					}
					catch (ThreadInterruptedException)
					{
						System.Diagnostics.Debug.WriteLine("Interrupted MonitorMainPhaseBalancingScan");
						break;
					}
				}
			}
			System.Diagnostics.Debug.WriteLine("Exit MonitorMainPhaseBalancingScan");
		}//End of MonitorMainPhaseBalancingScan

		void ACMWidgetsArrange()
		{
			// Position 1 shows either the phase balancing box, 125 px high, or AC meter 1, 88 px
			// high, at the same top. Meter 2 is stacked after it. Whether a meter is shown is
			// left to UpdateACMonitorValues (peripheral map), except that the phase balancing box
			// replaces meter 1.
			int TopModifier = groupBoxDCMetering.Top;

			if (phaseBalanceDisplay1.UIPhaseBalanceInformation.ACMPosition1 == PhaseBalanceDisplay.ACMWidgetType.PhaseBalance)
			{
				grpPhaseBalancing.Top = TopModifier;
				groupBoxACMeter1.Top = TopModifier;
				grpPhaseBalancing.Visible = true;
				groupBoxACMeter1.Visible = false;
				TopModifier += 125;
			} else if (phaseBalanceDisplay1.UIPhaseBalanceInformation.ACMPosition1 == PhaseBalanceDisplay.ACMWidgetType.ACM)
			{
				grpPhaseBalancing.Top = TopModifier;
				groupBoxACMeter1.Top = TopModifier;
				grpPhaseBalancing.Visible = false;
				TopModifier += 88;
			} else if (phaseBalanceDisplay1.UIPhaseBalanceInformation.ACMPosition1 == PhaseBalanceDisplay.ACMWidgetType.None)
			{
				grpPhaseBalancing.Top = TopModifier;
				groupBoxACMeter1.Top = TopModifier;
				grpPhaseBalancing.Visible = false;
			}
			// Meter 2 stacks below whatever took position 1. It sits at the DC metering top when
			// position 1 is None. For any other position-2 value its top is left unchanged.
			if (phaseBalanceDisplay1.UIPhaseBalanceInformation.ACMPosition2 == PhaseBalanceDisplay.ACMWidgetType.ACM)
			{
				groupBoxACMeter2.Top = TopModifier;
				TopModifier += 88;
			} else if (phaseBalanceDisplay1.UIPhaseBalanceInformation.ACMPosition2 == PhaseBalanceDisplay.ACMWidgetType.None)
			{
				groupBoxACMeter2.Top = TopModifier;
			}

		}//End of ACMWidgetsArrange

		/// <summary>
		/// Runs on the UI thread for each finished poll cycle. Flipping the poll panel between
		/// black and white once per cycle lets the user see that polling continues.
		/// </summary>
		private void PhaseBalancingScanCycleDone()
		{
			phaseBalanceDisplay1.UpdateInformationInGUIThread();
			ACMWidgetsArrange();
			if (phaseBalancePollToggle)
			{
				pnlPhaseBalancePoll.BackColor = Color.Black;
			}
			else
			{
				pnlPhaseBalancePoll.BackColor = Color.White;
			}
			phaseBalancePollToggle = !phaseBalancePollToggle;
		}//End of PhaseBalancingScanCycleDone
		#endregion //Big Monitor Scanning Code
	}//End of MonitorMain
}//End of namespace
