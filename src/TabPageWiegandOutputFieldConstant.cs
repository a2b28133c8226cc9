/*
 * Implements a Wiegand output field whose bits are a fixed binary constant typed into a text box.
 * The field consumes no input bits, and each character of the text becomes one output bit. The
 * same text is persisted and emitted as a C byte array plus a CopyBits call at a given bit offset.
 * Once StartEventHandlingInternal has attached the handler, text changes ask the owning output
 * format sheet to refresh its controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dallatix.AppBlaster {
    public class TabPageWiegandOutputFieldConstant : TabPageWiegandOutputField {
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lBinary;
		private System.Windows.Forms.Label lBits;
		private System.Windows.Forms.TextBox tbConstant;

        public TabPageWiegandOutputFieldConstant(SheetWiegandOutputFormat WiegandOutputFormat, int type) : base(WiegandOutputFormat, type) {
            InitializeComponent();
        }

		void tbConstant_TextChanged(object sender, EventArgs e) {
            WiegandOutputFormat.UpdateControls();
		}

		/// <summary>
		/// The handler is attached here rather than in the constructor, so text set before this
		/// call triggers no refresh.
		/// </summary>
		public override void StartEventHandlingInternal() {
			this.tbConstant.TextChanged += new System.EventHandler(this.tbConstant_TextChanged);
		}

		public override void UpdateControls() {
			// The count includes every character, valid or not, so 10x1 shows Constant (4 Bits);
			// Parent must be set.
			this.Parent.Text = String.Format("Constant ({0} Bits)", GetOutputBitInfo().Length);
		}

		public override WiegandInputBitInfo[] GetInputBitInfo() {
			List<WiegandInputBitInfo> Bits = new List<WiegandInputBitInfo>();
			// Parameter has no INPUT bits
			return Bits.ToArray();
		}

		public override WiegandOutputBitInfo[] GetOutputBitInfo() {
			List<WiegandOutputBitInfo> Bits = new List<WiegandOutputBitInfo>();
			string s = tbConstant.Text;
			for (int i = 0; i < s.Length; i++) {
				char c = s[i];
				// Characters other than 0 and 1 still take a bit position but are marked ?, so
				// 10x1 yields 1, 0, ?, 1.
				if (c == '0' || c == '1') {
					Bits.Add(new WiegandOutputBitInfo(c.ToString()));
				} else {
					Bits.Add(new WiegandOutputBitInfo("?"));
				}
			}
			return Bits.ToArray();
		}

		public override void Deserialize(ProjectReader br) {
			tbConstant.Text = br.ReadString();
		}
		public override void Serialize(ProjectWriter bw) {
			bw.DescendStructure("WiegandOutputFieldConstant");
			{
				bw.WriteString(tbConstant.Text, "ConstantValue");
			}
			bw.AscendStructure();
		}

		public override void GenerateField(StreamWriter sw, int FieldIndex, string Text, int BitOffset) {
			// Writes a header comment line into the generated C, padded with dashes to 70
			// characters.
			sw.WriteLine(("        // ------ " + Text + " ").PadRight(70, '-'));
			sw.WriteLine(String.Format("        const byte Bits{0}[] = {{ {1} }};", FieldIndex, Tools.ConvBytesToCHexString(Tools.ConvBinaryStringToBytes("", tbConstant.Text, 0, 16))));
			// The bit count passed to CopyBits is the raw text length, matching the count from
			// GetOutputBitInfo.
			sw.WriteLine(String.Format("        CopyBits(OutBits, {0}, Bits{1}, 0, {2});", BitOffset, FieldIndex, tbConstant.Text.Length));
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.lBinary = new System.Windows.Forms.Label();
			this.lBits = new System.Windows.Forms.Label();
			this.tbConstant = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lBinary
			// 
			this.lBinary.AutoSize = true;
			this.lBinary.Location = new System.Drawing.Point(267, 72);
			this.lBinary.Name = "lBinary";
			this.lBinary.Size = new System.Drawing.Size(41, 13);
			this.lBinary.TabIndex = 5;
			this.lBinary.Text = "(binary)";
			// 
			// lBits
			// 
			this.lBits.AutoSize = true;
			this.lBits.Location = new System.Drawing.Point(34, 72);
			this.lBits.Name = "lBits";
			this.lBits.Size = new System.Drawing.Size(27, 13);
			this.lBits.TabIndex = 4;
			this.lBits.Text = "Bits:";
			// 
			// tbConstant
			// 
			this.tbConstant.Location = new System.Drawing.Point(67, 69);
			this.tbConstant.Name = "tbConstant";
			this.tbConstant.Size = new System.Drawing.Size(194, 20);
			this.tbConstant.TabIndex = 3;
			// 
			// TabPageWiegandOutputFieldConstant
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lBinary);
			this.Controls.Add(this.lBits);
			this.Controls.Add(this.tbConstant);
			this.Name = "TabPageWiegandOutputFieldConstant";
			this.Size = new System.Drawing.Size(343, 165);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
    }
}
