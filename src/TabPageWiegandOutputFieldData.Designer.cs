namespace Dallatix.AppBlaster {

	partial class TabPageWiegandOutputFieldData {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.lBitCount = new System.Windows.Forms.Label();
			this.udDataBitCount = new System.Windows.Forms.NumericUpDown();
			this.lFirstBit = new System.Windows.Forms.Label();
			this.udFirstDataBit = new System.Windows.Forms.NumericUpDown();
			this.ckReverseBits = new System.Windows.Forms.CheckBox();
			this.ckInvertBits = new System.Windows.Forms.CheckBox();
			this.lRangeFirstBit = new System.Windows.Forms.Label();
			this.lRangeBitCount = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.udDataBitCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udFirstDataBit)).BeginInit();
			this.SuspendLayout();
			//
			// lBitCount
			//
			this.lBitCount.AutoSize = true;
			this.lBitCount.Location = new System.Drawing.Point(68, 59);
			this.lBitCount.Name = "lBitCount";
			this.lBitCount.Size = new System.Drawing.Size(79, 13);
			this.lBitCount.TabIndex = 8;
			this.lBitCount.Text = "Number of Bits:";
			this.lBitCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// udDataBitCount
			//
			this.udDataBitCount.Enabled = false;
			this.udDataBitCount.Location = new System.Drawing.Point(153, 57);
			this.udDataBitCount.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
			this.udDataBitCount.Name = "udDataBitCount";
			this.udDataBitCount.Size = new System.Drawing.Size(66, 20);
			this.udDataBitCount.TabIndex = 47;
			//
			// lFirstBit
			//
			this.lFirstBit.AutoSize = true;
			this.lFirstBit.Location = new System.Drawing.Point(103, 33);
			this.lFirstBit.Name = "lFirstBit";
			this.lFirstBit.Size = new System.Drawing.Size(44, 13);
			this.lFirstBit.TabIndex = 4;
			this.lFirstBit.Text = "First Bit:";
			this.lFirstBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// udFirstDataBit
			//
			this.udFirstDataBit.Enabled = false;
			this.udFirstDataBit.Location = new System.Drawing.Point(153, 31);
			this.udFirstDataBit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.udFirstDataBit.Name = "udFirstDataBit";
			this.udFirstDataBit.Size = new System.Drawing.Size(66, 20);
			this.udFirstDataBit.TabIndex = 46;
			//
			// ckReverseBits
			//
			this.ckReverseBits.AutoSize = true;
			this.ckReverseBits.Enabled = false;
			this.ckReverseBits.Location = new System.Drawing.Point(153, 94);
			this.ckReverseBits.Name = "ckReverseBits";
			this.ckReverseBits.Size = new System.Drawing.Size(110, 17);
			this.ckReverseBits.TabIndex = 48;
			this.ckReverseBits.Text = "Reverse Bit Order";
			this.ckReverseBits.UseVisualStyleBackColor = true;
			//
			// ckInvertBits
			//
			this.ckInvertBits.AutoSize = true;
			this.ckInvertBits.Enabled = false;
			this.ckInvertBits.Location = new System.Drawing.Point(153, 117);
			this.ckInvertBits.Name = "ckInvertBits";
			this.ckInvertBits.Size = new System.Drawing.Size(73, 17);
			this.ckInvertBits.TabIndex = 49;
			this.ckInvertBits.Text = "Invert Bits";
			this.ckInvertBits.UseVisualStyleBackColor = true;
			//
			// lRangeFirstBit
			//
			this.lRangeFirstBit.AutoSize = true;
			this.lRangeFirstBit.Location = new System.Drawing.Point(225, 33);
			this.lRangeFirstBit.Name = "lRangeFirstBit";
			this.lRangeFirstBit.Size = new System.Drawing.Size(13, 13);
			this.lRangeFirstBit.TabIndex = 57;
			this.lRangeFirstBit.Text = "?";
			//
			// lRangeBitCount
			//
			this.lRangeBitCount.AutoSize = true;
			this.lRangeBitCount.Location = new System.Drawing.Point(225, 59);
			this.lRangeBitCount.Name = "lRangeBitCount";
			this.lRangeBitCount.Size = new System.Drawing.Size(13, 13);
			this.lRangeBitCount.TabIndex = 58;
			this.lRangeBitCount.Text = "?";
			//
			// TabPageWiegandOutputFieldData
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lRangeBitCount);
			this.Controls.Add(this.lRangeFirstBit);
			this.Controls.Add(this.ckInvertBits);
			this.Controls.Add(this.ckReverseBits);
			this.Controls.Add(this.lBitCount);
			this.Controls.Add(this.udDataBitCount);
			this.Controls.Add(this.lFirstBit);
			this.Controls.Add(this.udFirstDataBit);
			this.Name = "TabPageWiegandOutputFieldData";
			this.Size = new System.Drawing.Size(343, 165);
			((System.ComponentModel.ISupportInitialize)(this.udDataBitCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udFirstDataBit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lBitCount;
		public System.Windows.Forms.NumericUpDown udDataBitCount;
		private System.Windows.Forms.Label lFirstBit;
		public System.Windows.Forms.NumericUpDown udFirstDataBit;
		private System.Windows.Forms.CheckBox ckReverseBits;
		private System.Windows.Forms.CheckBox ckInvertBits;
		private System.Windows.Forms.Label lRangeFirstBit;
		private System.Windows.Forms.Label lRangeBitCount;
	}
}
