/*
 * Edits one parity bit of a Wiegand output format: its parity type and the bits it covers, set by
 * a first bit, a count and a step width. UpdateControls bounds the spinners by the sheet's output
 * bit count, and each control change only asks the sheet to refresh. GetInputBitInfo lists the
 * covered positions, while GetOutputBitInfo reports the one bit this field adds. GenerateField
 * writes one line that computes the parity over OutBits and writes it at the field's offset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Dallatix.AppBlaster {
	public partial class TabPageWiegandOutputFieldParity : TabPageWiegandOutputField {

		public TabPageWiegandOutputFieldParity(SheetWiegandOutputFormat WiegandOutputFormat, int type) :
			base(WiegandOutputFormat, type) {
			InitializeComponent();
		}

		void udFirstParityBit_ValueChanged(object sender, EventArgs e) {
			WiegandOutputFormat.UpdateControls();
		}
		void udParityBitCount_ValueChanged(object sender, EventArgs e) {
			WiegandOutputFormat.UpdateControls();
		}
		void udParityStep_ValueChanged(object sender, EventArgs e) {
			WiegandOutputFormat.UpdateControls();
		}
		void rbParity_CheckedChanged(object sender, EventArgs e) {
			WiegandOutputFormat.UpdateControls();
		}

		public override void StartEventHandlingInternal() {
			udFirstParityBit.ValueChanged += new EventHandler(udFirstParityBit_ValueChanged);
			udParityBitCount.ValueChanged += new EventHandler(udParityBitCount_ValueChanged);
			udParityStep.ValueChanged += new EventHandler(udParityStep_ValueChanged);
			rbOddParity.CheckedChanged += new EventHandler(rbParity_CheckedChanged);
			rbEvenParity.CheckedChanged += new EventHandler(rbParity_CheckedChanged);
		}

		public override void UpdateControls() {
			// Parity covers bits of the output, so the bound comes from the output bit count.
			int InputBitCount = WiegandOutputFormat.CalcOutputBitCount();
			if (InputBitCount == 0) {
				udFirstParityBit.Enabled = false;
				udParityBitCount.Enabled = false;
				udParityStep.Enabled = false;
				rbEvenParity.Enabled = false;
				rbOddParity.Enabled = false;
				lRangeFirstBit.Text = "";
				lRangeBitCount.Text = "";
				lRangeStep.Text = "";
			} else {
				udFirstParityBit.Enabled = true;
				udParityBitCount.Enabled = true;
				udParityStep.Enabled = true;
				rbEvenParity.Enabled = true;
				rbOddParity.Enabled = true;
				udFirstParityBit.Minimum = 0;
				udFirstParityBit.Maximum = InputBitCount - 1;
				udParityBitCount.Minimum = 1;
				// Caps the count so the last covered bit, first + (count-1)*step, stays below N;
				// the cast truncates, e.g. N 26, first 1, step 2 gives 24/2+1 = 13, covering bits
				// 1..25.
				udParityBitCount.Maximum = (int)((InputBitCount - udFirstParityBit.Value - 1) / udParityStep.Value) + 1;
				udParityStep.Minimum = 1;
				udParityStep.Maximum = 32;
				lRangeFirstBit.Text = string.Format("({0}..{1})", udFirstParityBit.Minimum, udFirstParityBit.Maximum);
				lRangeBitCount.Text = string.Format("({0}..{1})", udParityBitCount.Minimum, udParityBitCount.Maximum);
				lRangeStep.Text = string.Format("({0}..{1})", udParityStep.Minimum, udParityStep.Maximum);
			}
			// Set in both branches, since the field always adds one output bit, as
			// GetOutputBitInfo reports.
			Parent.Text = "Parity (1 Bit)";
		}

		public override WiegandInputBitInfo[] GetInputBitInfo() {
			List<WiegandInputBitInfo> BitInfo = new List<WiegandInputBitInfo>();
			// Positions step from the first bit, e.g. first 1, step 2, count 3 gives 1, 3, 5, each
			// tagged E or O by parity type.
			int Bit = (int)udFirstParityBit.Value;
			for (int i = 0; i < udParityBitCount.Value; i++) {
				BitInfo.Add(new WiegandInputBitInfo(Bit, rbEvenParity.Checked ? "E" : "O"));
				Bit += (int)udParityStep.Value;
			}
			return BitInfo.ToArray();
		}

		public override WiegandOutputBitInfo[] GetOutputBitInfo() {
			List<WiegandOutputBitInfo> BitInfo = new List<WiegandOutputBitInfo>();
			BitInfo.Add(new WiegandOutputBitInfo(rbEvenParity.Checked ? "E" : "O"));
			return BitInfo.ToArray();
		}

		public override void Deserialize(ProjectReader br) {
			udFirstParityBit.Value = br.ReadInt();
			udParityBitCount.Value = br.ReadInt();
			udParityStep.Value = br.ReadInt();
			// One stored bool holds the type, true for even; both radio buttons are set so neither
			// keeps a stale state.
			bool EvenParity = br.ReadBool();
			rbEvenParity.Checked = EvenParity;
			rbOddParity.Checked = !EvenParity;
		}

		public override void Serialize(ProjectWriter bw) {
			bw.DescendStructure("WiegandOutputFieldParity");
			bw.WriteInt((int)udFirstParityBit.Value, "FirstParityBit");
			bw.WriteInt((int)udParityBitCount.Value, "ParityBitCount");
			bw.WriteInt((int)udParityStep.Value, "ParityStepWidth");
			bw.WriteBool(rbEvenParity.Checked, "ParityType"); // Even : Odd
			bw.AscendStructure();
		}

		/// <summary>
		/// Example: offset 0, even, first 1, count 12, step 1 gives WriteBit(OutBits, 0,
		/// CalcEvenParity(OutBits, 1, 12, 1));.
		/// </summary>
		public override void GenerateField(StreamWriter sw, int FieldIndex, string Text, int BitOffset) {
			sw.WriteLine(("        // ------ " + Text + " ").PadRight(70, '-'));
			sw.WriteLine(string.Format(
				"        WriteBit(OutBits, {0}, Calc{1}Parity(OutBits, {2}, {3}, {4}));",
				BitOffset,
				rbEvenParity.Checked ? "Even" : "Odd",
				udFirstParityBit.Value,
				udParityBitCount.Value,
				udParityStep.Value
			));
		}
	}
}
