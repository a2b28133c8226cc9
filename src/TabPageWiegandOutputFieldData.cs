/*
 * Edits one data field of a Wiegand output format: a run of card-data bits set by a first bit and
 * a bit count, with optional reversal and inversion. UpdateControls bounds both spinners by the
 * sheet's input bit count. The value handlers keep first plus count in range, then ask the sheet
 * to refresh. GetInputBitInfo and GetOutputBitInfo report the field's bits, Serialize and
 * Deserialize keep the four settings in a fixed order, and GenerateField writes source lines that
 * copy the bits into OutBits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Dallatix.AppBlaster {
	public partial class TabPageWiegandOutputFieldData : TabPageWiegandOutputField {

		public TabPageWiegandOutputFieldData(SheetWiegandOutputFormat WiegandOutputFormat, int type) :
			base(WiegandOutputFormat, type) {
			InitializeComponent();
		}

		/// <summary>
		/// Keeps first + count within the count spinner's Maximum by shrinking the count, e.g.
		/// Maximum 26, count 10, first moved to 20 gives count 6; that change raises
		/// udBitCount_ValueChanged, which then finds the sum in range and changes nothing.
		/// </summary>
		void udFirstBit_ValueChanged(object sender, EventArgs e) {
			if (udFirstDataBit.Value + udDataBitCount.Value > udDataBitCount.Maximum) {
				udDataBitCount.Value = udDataBitCount.Maximum - udFirstDataBit.Value;
			}
			WiegandOutputFormat.UpdateControls();
		}
		/// <summary>
		/// Here the first bit gives way instead, so the value the user just edited is kept.
		/// </summary>
		void udBitCount_ValueChanged(object sender, EventArgs e) {
			if (udFirstDataBit.Value + udDataBitCount.Value > udDataBitCount.Maximum) {
				udFirstDataBit.Value = udDataBitCount.Maximum - udDataBitCount.Value;
			}
			WiegandOutputFormat.UpdateControls();
		}

		public override void StartEventHandlingInternal() {
			udDataBitCount.ValueChanged += new EventHandler(udBitCount_ValueChanged);
			udFirstDataBit.ValueChanged += new EventHandler(udFirstBit_ValueChanged);
		}

		public override void UpdateControls() {
			int MaxInputBitCount = WiegandOutputFormat.CalcInputBitCount();
			// With no input bits there is no valid range, so every control is disabled and the
			// range labels are blanked.
			if (MaxInputBitCount == 0) {
				udFirstDataBit.Enabled = false;
				udDataBitCount.Enabled = false;
				ckReverseBits.Enabled = false;
				ckInvertBits.Enabled = false;
				lRangeFirstBit.Text = "";
				lRangeBitCount.Text = "";
				Parent.Text = "Data (? Bits)";
			} else {
				udFirstDataBit.Enabled = true;
				udDataBitCount.Enabled = true;
				ckReverseBits.Enabled = true;
				ckInvertBits.Enabled = true;
				udFirstDataBit.Minimum = 0;
				// Bounds follow the input width N: first bit 0..N-1, count 1..N; each spinner
				// alone fits, but the pair can still overrun, e.g. N 26, first 20, count 10 moves
				// first to 16.
				udFirstDataBit.Maximum = MaxInputBitCount - 1;
				udDataBitCount.Minimum = 1;
				udDataBitCount.Maximum = MaxInputBitCount;
				if (udFirstDataBit.Value + udDataBitCount.Value > MaxInputBitCount) {
					udFirstDataBit.Value = MaxInputBitCount - udDataBitCount.Value;
				}
				lRangeFirstBit.Text = string.Format("({0}..{1})", udFirstDataBit.Minimum, udFirstDataBit.Maximum);
				lRangeBitCount.Text = string.Format("({0}..{1})", udDataBitCount.Minimum, udDataBitCount.Maximum);
				Parent.Text = string.Format("Data ({0} Bits)", udDataBitCount.Value);
			}
		}

		public override WiegandInputBitInfo[] GetInputBitInfo() {
			List<WiegandInputBitInfo> BitInfo = new List<WiegandInputBitInfo>();
			// One input entry per data bit, at consecutive positions from the first bit, each
			// tagged D.
			for (int i = 0; i < udDataBitCount.Value; i++) {
				BitInfo.Add(new WiegandInputBitInfo((int)udFirstDataBit.Value + i, "D"));
			}
			return BitInfo.ToArray();
		}

		public override WiegandOutputBitInfo[] GetOutputBitInfo() {
			List<WiegandOutputBitInfo> BitInfo = new List<WiegandOutputBitInfo>();
			for (int i = 0; i < udDataBitCount.Value; i++) {
				BitInfo.Add(new WiegandOutputBitInfo("D"));
			}
			return BitInfo.ToArray();
		}

		/// <summary>
		/// Reads in the order Serialize writes: first bit, count, reverse flag, invert flag.
		/// </summary>
		public override void Deserialize(ProjectReader br) {
			udFirstDataBit.Value = br.ReadInt();
			udDataBitCount.Value = br.ReadInt();
			ckReverseBits.Checked = br.ReadBool();
			ckInvertBits.Checked = br.ReadBool();
		}

		public override void Serialize(ProjectWriter bw) {
			bw.DescendStructure("WiegandOutputFieldData");
			bw.WriteInt((int)udFirstDataBit.Value, "FirstDataBit");
			bw.WriteInt((int)udDataBitCount.Value, "DataBitCount");
			bw.WriteBool(ckReverseBits.Checked, "ReverseBitOrder");
			bw.WriteBool(ckInvertBits.Checked, "InvertBits");
			bw.AscendStructure();
		}

		/// <summary>
		/// Emits a copy of count bits from CardData at the first bit into OutBits at BitOffset,
		/// then the optional swap and invert over that same output range, e.g. offset 1, first 0,
		/// count 24 gives CopyBits(OutBits, 1, CardData, 0, 24);.
		/// </summary>
		public override void GenerateField(StreamWriter sw, int FieldIndex, string Text, int BitOffset) {
			sw.WriteLine(("        // ------ " + Text + " ").PadRight(70, '-'));
			sw.WriteLine(string.Format(
				"        CopyBits(OutBits, {0}, CardData, {1}, {2});",
				BitOffset,
				udFirstDataBit.Value,
				udDataBitCount.Value
			));
			if (ckReverseBits.Checked) {
				sw.WriteLine(string.Format(
					"        SwapBits(OutBits, {0}, {1});",
					BitOffset,
					udDataBitCount.Value
				));			
			}
			if (ckInvertBits.Checked) {
				sw.WriteLine(string.Format(
					"        InvertBits(OutBits, {0}, {1});",
					BitOffset,
					udDataBitCount.Value
				));
			}
		}
	}
}
