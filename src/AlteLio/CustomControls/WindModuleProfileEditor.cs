/*
 * Edits a wind converter profile of six voltage/power entries plus an incrementing and a
 * decrementing rate, and moves it to or from modules through the shared Common object. SetUp
 * builds textBoxTupleList, which pairs each text box with a variable name and a scale string. The
 * read, write and broadcast paths all walk that list in order, so its contents decide what goes
 * over the wire. Text colour tracks each box's state: red once edited or after a failure, dark
 * green after a good transfer. All transfers run on the UI thread with sleeps between messages, so
 * the control stays unresponsive until a pass ends.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using LORLEVO_ConfigReader;
namespace AlteLio.CustomControls
{
	public partial class WindModuleProfileEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Ordered list that ReadAllVariables and WriteAllVariables walk; it is rebuilt by SetUp,
		/// so it is empty until SetUp has run.
		/// </summary>
		private List<EditBoxTuple> textBoxTupleList = new List<EditBoxTuple>();



		/// <summary>
		/// Binds one text box to the module variable it holds and to the scale string passed to
		/// Common when converting that value.
		/// </summary>
		public struct EditBoxTuple
		{
			public TextBox textBox;
			public string scaleString;
			public string variableName;

			public EditBoxTuple(TextBox newTextBox, string newScaleString, string newVariableName)
			{
				this.textBox = newTextBox;
				this.scaleString = newScaleString;
				this.variableName = newVariableName;
			}
		}
		/// <summary>
		/// Turns an edited box red so unsent changes stand out until the next successful read or
		/// write sets it back to dark green.
		/// </summary>
		private void TextBoxTextChanged(object sender, EventArgs e)
		{
			if (sender == null) return;
			TextBox t = (TextBox)sender;
			t.ForeColor = Color.Red;
		}
		/// <summary>
		/// Milliseconds slept after each message, and between the two broadcast writes.
		/// </summary>
		private const int INTER_MESSAGE_SLEEP = 100;
        private CheckBox checkWindVersionNew;
        private Label lbl_pr2_dec;
        private Label lbl_pr2_dec_unit;
        private TextBox txt_pr2_dec;
        private Label lbl_pr1_inc;
        private Label lbl_pr1_inc_unit;
        private TextBox txt_pr1_inc;
        private Button btnBroadcast;
		private Button btnReadOne;
		private ControlList _control;
		private Common _common = null;

		public WindModuleProfileEditor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// _common and _control must be set before SetUp, which reads _control for the position.
		/// The parameterless constructor skips SetUp, leaving the list empty and _common null.
		/// </summary>
		public WindModuleProfileEditor(Common common, GroupBox gb, ControlList cont)
		{
			_common = common;
			_control = cont;
			InitializeComponent();
			this.SetUp();
			gb.Controls.Add(this);
		}

		public WindModuleProfileEditor(Common common, Form frm, ControlList cont)
		{
			_common = common;
			_control = cont;
			InitializeComponent();
			this.SetUp();
			frm.Controls.Add(this);
		}

		public WindModuleProfileEditor(Common common, Panel pnl, ControlList cont)
		{
			_common = common;
			_control = cont;
			InitializeComponent();
			this.SetUp();
			pnl.Controls.Add(this);
		}

		public WindModuleProfileEditor(Common common, ControlList cont)
		{
			_common = common;
			_control = cont;
			InitializeComponent();
			this.SetUp();
		}

		/// <summary>
		/// Safe to call repeatedly: the list is cleared first. It runs again whenever the firmware
		/// checkbox changes.
		/// </summary>
		public void SetUp()
		{
			this.Left = _control.X;
			this.Top = _control.Y;
			this.textBoxTupleList.Clear();

			textBoxTupleList.Add(new EditBoxTuple(this.txtP1_volts, "div10", "v1"));
			textBoxTupleList.Add(new EditBoxTuple(this.txtP2_volts, "div10", "v2"));
			textBoxTupleList.Add(new EditBoxTuple(this.txtP3_volts, "div10", "v3"));
			textBoxTupleList.Add(new EditBoxTuple(this.txtP4_volts, "div10", "v4"));
			textBoxTupleList.Add(new EditBoxTuple(this.txtP5_volts, "div10", "v5"));
			textBoxTupleList.Add(new EditBoxTuple(this.txtP6_volts, "div10", "v6"));

			textBoxTupleList.Add(new EditBoxTuple(this.txtP1_watts, "I", "p1"));
			textBoxTupleList.Add(new EditBoxTuple(this.txtP2_watts, "I", "p2"));
			textBoxTupleList.Add(new EditBoxTuple(this.txtP3_watts, "I", "p3"));
			textBoxTupleList.Add(new EditBoxTuple(this.txtP4_watts, "I", "p4"));
			textBoxTupleList.Add(new EditBoxTuple(this.txtP5_watts, "I", "p5"));
			textBoxTupleList.Add(new EditBoxTuple(this.txtP6_watts, "I", "p6"));

			// Only the rate boxes depend on the firmware checkbox: it picks "mult20" or "I" as
			// their scale string, while the variable names stay the same.
			if (checkWindVersionNew.Checked == true)
			{
				textBoxTupleList.Add(new EditBoxTuple(this.txt_pr1_inc, "mult20", "pR"));
				textBoxTupleList.Add(new EditBoxTuple(this.txt_pr2_dec, "mult20", "pr"));
			}
			else
			{
				textBoxTupleList.Add(new EditBoxTuple(this.txt_pr1_inc, "I", "pR"));
				textBoxTupleList.Add(new EditBoxTuple(this.txt_pr2_dec, "I", "pr"));
			}

			foreach (EditBoxTuple T in textBoxTupleList)
			{
				T.textBox.ForeColor = Color.DarkGreen;
				T.textBox.TextChanged += new EventHandler(TextBoxTextChanged);
			}
		}

		/// <summary>
		/// Single-module writes first confirm the device type. Broadcasts skip that check and send
		/// every value to targets 1 and 2 with type 0x63.
		/// </summary>
		private void WriteAllVariables(bool broadcast)
		{
			int c = 0;
			prgWriteProgress.Value = 0;
			lblWriteProgress.Text = "";
			lblWriteProgress.ForeColor = Color.Black;

			bool ok1, ok2;

			if (broadcast == false)
			{
				lblWriteProgress.Text = "Querying Module....";
				int deviceTypeID = _common.ReadDeviceID();
				// The device type is the high byte of the ID, e.g. 0x6312 gives 0x63. An ID of 0
				// is treated as a timeout and is checked first.
				int deviceType = (deviceTypeID & 0xFF00) >> 8;
				if (deviceTypeID == 0) //Timeout
				{
					lblWriteProgress.ForeColor = Color.Red;
					lblWriteProgress.Text = "Bad Module Comms! (No Values Written)";
					return;
				}
				else if (deviceType != 0x63) //Not Wind Converter
				{
					lblWriteProgress.ForeColor = Color.Red;
					lblWriteProgress.Text = "Not a Wind Module!";
					return;
				}
				else
				{
					lblWriteProgress.Text = "Writing Values.....";
				}
			}
			else
			{
				lblWriteProgress.Text = "Broadcasting Values.....";
			}

			int curCount = 0;

			prgWriteProgress.Minimum = 0;
			// Progress counts boxes, so with 14 entries the bar is half full after the seventh
			// write.
			prgWriteProgress.Maximum = this.textBoxTupleList.Count;

			foreach (EditBoxTuple T in textBoxTupleList)
			{
				if (broadcast == false)
				{
					ok1 = _common.WriteRectifierVariable(T.variableName, T.scaleString, T.textBox.Text);
				}
				else
				{
					ok1 = _common.WriteRectifierVariable(T.variableName, T.scaleString, T.textBox.Text, 1, 0x63);
					System.Threading.Thread.Sleep(INTER_MESSAGE_SLEEP);
					ok2 = _common.WriteRectifierVariable(T.variableName, T.scaleString, T.textBox.Text, 2, 0x63);
					ok1 = ok1 && ok2;
				}
				
				// When broadcasting, every box is shown green and c never grows, so the error
				// count only reflects single-module writes.
				if (ok1 || broadcast == true)
				{
					T.textBox.ForeColor = Color.DarkGreen;
				}
				else
				{
					T.textBox.ForeColor = Color.Red;
					c++;
				}
				curCount++;
				prgWriteProgress.Value = curCount;
				System.Threading.Thread.Sleep(INTER_MESSAGE_SLEEP);
			}

			if (c == 0)
			{
				if (broadcast == false)
				{
					lblWriteProgress.Text = "Completed write, no errors.";
				}
				else
				{
					lblWriteProgress.Text = "Broadcast done (please perform check)";
				}
			}
			else
			{
				lblWriteProgress.Text = "WARNING! There were " + c + " errors.";
			}

			if (broadcast == true)
			{
				MessageBox.Show("Broadcasting is best effort operation only. Settings should be confirmed in each unit by a manual readback.", "Broadcasting is best effort operation only.", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Reads the firmware version before the value loop, so any change to the checkbox rebuilds
		/// textBoxTupleList before it is enumerated.
		/// </summary>
		private void ReadAllVariables()
		{
			int c = 0;
			string valueString;
			prgWriteProgress.Value = 0;
			lblWriteProgress.Text = "";
			lblWriteProgress.ForeColor = Color.Black;
			lblWriteProgress.Text = "Querying Module....";
			int deviceTypeID = _common.ReadDeviceID();
			int deviceType = (deviceTypeID & 0xFF00) >> 8;
			if (deviceTypeID == 0) //Timeout
			{
				lblWriteProgress.ForeColor = Color.Red;
				lblWriteProgress.Text = "Bad Module Comms! (No Values Read)";
				return;
			}
			else if (deviceType != 0x63) //Not Wind Converter
			{
				lblWriteProgress.ForeColor = Color.Red;
				lblWriteProgress.Text = "Not a Wind Module!";
				return;
			}
			else
			{
				// A missing or non-numeric "SV" reply is ignored, and the checkbox keeps its
				// current state. A value above 20 selects the newer scaling.
				try
				{
					string sv = _common.ReadRectifierVariable("SV","S");
					int svi = int.Parse(sv);
					checkWindVersionNew.Checked = (svi > 20);
				}
				catch {}

				lblWriteProgress.Text = "Reading Values.....";
				int curCount = 0;

				prgWriteProgress.Minimum = 0;
				prgWriteProgress.Maximum = this.textBoxTupleList.Count;

				foreach (EditBoxTuple T in textBoxTupleList)
				{
					valueString = _common.ReadRectifierVariable(T.variableName, T.scaleString);
					if (valueString != null)
					{
						// Setting Text fires TextBoxTextChanged and turns the box red. The colour
						// assigned next overrides that, so this order must stay.
						T.textBox.Text = valueString;
						// "----" is treated as a failed read, even though a string came back.
						if (valueString == "----")
						{
							T.textBox.ForeColor = Color.Red;
							c++;
						}
						else
						{
							T.textBox.ForeColor = Color.DarkGreen;
						}
					}
					else
					{
						T.textBox.ForeColor = Color.Red;
						c++;
					}
					curCount++;
					prgWriteProgress.Value = curCount;
					System.Threading.Thread.Sleep(INTER_MESSAGE_SLEEP);
				}

				if (c == 0)
				{
					lblWriteProgress.ForeColor = Color.Black;
					lblWriteProgress.Text = "Completed read, no errors.";
				}
				else
				{
					lblWriteProgress.ForeColor = Color.Red;
					lblWriteProgress.Text = "WARNING! There were " + c + " errors.";
				}
			}
		}
		public void RefreshControl()
		{
			this.SetUp();
		}
		/// <summary>
		/// Draws nothing and always reports success.
		/// </summary>
		public bool PrintControl(ref PrintPageEventArgs e, ref Rectangle baseRect)
		{
			return true;
		}

		/// <summary>
		/// The button is disabled for the whole blocking write, so a second click cannot start an
		/// overlapping pass.
		/// </summary>
		private void btnWriteOne_Click(object sender, EventArgs e)
		{
			btnWriteOne.Enabled = false;
			this.WriteAllVariables(false);
			btnWriteOne.Enabled = true;
		}

		private void btnReadOne_Click(object sender, EventArgs e)
		{
			btnReadOne.Enabled = false;
			this.ReadAllVariables();
			btnReadOne.Enabled = true;
		}

		/// <summary>
		/// Broadcast only proceeds after OK is chosen. On cancel the button is re-enabled and
		/// nothing is sent.
		/// </summary>
		private void btnBroadcast_Click(object sender, EventArgs e)
		{
			btnBroadcast.Enabled = false;
			DialogResult userResult = MessageBox.Show("Are you sure you want to send this turbine profile to all wind modules in your system?", "Are you sure you wish to broadcast this profile?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
			if (userResult == DialogResult.Cancel)
			{
				lblWriteProgress.ForeColor = Color.Black;
				lblWriteProgress.Text = "Broadcast cancelled...";
				btnBroadcast.Enabled = true;
				return;
			}
			else
			{
				this.WriteAllVariables(true);
				btnBroadcast.Enabled = true;
			}
		}

#region Boilerplate

		/// <summary>
		/// Rebuilds the list so the rate boxes get the scale string that matches the chosen
		/// firmware generation.
		/// </summary>
		private void checkWindVersionNew_CheckedChanged(object sender, EventArgs e)
		{
			this.SetUp();
		}
		#endregion
	}

}
