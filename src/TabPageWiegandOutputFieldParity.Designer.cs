namespace Dallatix.AppBlaster {

	partial class TabPageWiegandOutputFieldParity {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.lBitCount = new System.Windows.Forms.Label();
			this.udParityBitCount = new System.Windows.Forms.NumericUpDown();
			this.lFirstBit = new System.Windows.Forms.Label();
			this.udFirstParityBit = new System.Windows.Forms.NumericUpDown();
			this.rbOddParity = new System.Windows.Forms.RadioButton();
			this.rbEvenParity = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.udParityStep = new System.Windows.Forms.NumericUpDown();
			this.lRangeFirstBit = new System.Windows.Forms.Label();
			this.lRangeBitCount = new System.Windows.Forms.Label();
			this.lRangeStep = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.udParityBitCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udFirstParityBit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udParityStep)).BeginInit();
			this.SuspendLayout();
			//
			// lBitCount
			//
			this.lBitCount.AutoSize = true;
			this.lBitCount.Location = new System.Drawing.Point(68, 47);
			this.lBitCount.Name = "lBitCount";
			this.lBitCount.Size = new System.Drawing.Size(79, 13);
			this.lBitCount.TabIndex = 49;
			this.lBitCount.Text = "Number of Bits:";
			this.lBitCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// udParityBitCount
			//
			this.udParityBitCount.Enabled = false;
			this.udParityBitCount.Location = new System.Drawing.Point(153, 45);
			this.udParityBitCount.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
			this.udParityBitCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.udParityBitCount.Name = "udParityBitCount";
			this.udParityBitCount.Size = new System.Drawing.Size(66, 20);
			this.udParityBitCount.TabIndex = 51;
			this.udParityBitCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// lFirstBit
			//
			this.lFirstBit.AutoSize = true;
			this.lFirstBit.Location = new System.Drawing.Point(103, 21);
			this.lFirstBit.Name = "lFirstBit";
			this.lFirstBit.Size = new System.Drawing.Size(44, 13);
			this.lFirstBit.TabIndex = 48;
			this.lFirstBit.Text = "First Bit:";
			this.lFirstBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// udFirstParityBit
			//
			this.udFirstParityBit.Enabled = false;
			this.udFirstParityBit.Location = new System.Drawing.Point(153, 19);
			this.udFirstParityBit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.udFirstParityBit.Name = "udFirstParityBit";
			this.udFirstParityBit.Size = new System.Drawing.Size(66, 20);
			this.udFirstParityBit.TabIndex = 50;
			//
			// rbOddParity
			//
			this.rbOddParity.AutoSize = true;
			this.rbOddParity.Location = new System.Drawing.Point(153, 131);
			this.rbOddParity.Name = "rbOddParity";
			this.rbOddParity.Size = new System.Drawing.Size(74, 17);
			this.rbOddParity.TabIndex = 52;
			this.rbOddParity.Text = "Odd Parity";
			this.rbOddParity.UseVisualStyleBackColor = true;
			//
			// rbEvenParity
			//
			this.rbEvenParity.AutoSize = true;
			this.rbEvenParity.Checked = true;
			this.rbEvenParity.Location = new System.Drawing.Point(153, 108);
			this.rbEvenParity.Name = "rbEvenParity";
			this.rbEvenParity.Size = new System.Drawing.Size(79, 17);
			this.rbEvenParity.TabIndex = 53;
			this.rbEvenParity.TabStop = true;
			this.rbEvenParity.Text = "Even Parity";
			this.rbEvenParity.UseVisualStyleBackColor = true;
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(84, 73);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 13);
			this.label1.TabIndex = 54;
			this.label1.Text = "Step Width:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// udParityStep
			//
			this.udParityStep.Enabled = false;
			this.udParityStep.Location = new System.Drawing.Point(153, 71);
			this.udParityStep.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
			this.udParityStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.udParityStep.Name = "udParityStep";
			this.udParityStep.Size = new System.Drawing.Size(66, 20);
			this.udParityStep.TabIndex = 55;
			this.udParityStep.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// lRangeFirstBit
			//
			this.lRangeFirstBit.AutoSize = true;
			this.lRangeFirstBit.Location = new System.Drawing.Point(225, 21);
			this.lRangeFirstBit.Name = "lRangeFirstBit";
			this.lRangeFirstBit.Size = new System.Drawing.Size(13, 13);
			this.lRangeFirstBit.TabIndex = 56;
			this.lRangeFirstBit.Text = "?";
			//
			// lRangeBitCount
			//
			this.lRangeBitCount.AutoSize = true;
			this.lRangeBitCount.Location = new System.Drawing.Point(225, 47);
			this.lRangeBitCount.Name = "lRangeBitCount";
			this.lRangeBitCount.Size = new System.Drawing.Size(13, 13);
			this.lRangeBitCount.TabIndex = 57;
			this.lRangeBitCount.Text = "?";
			//
			// lRangeStep
			//
			this.lRangeStep.AutoSize = true;
			this.lRangeStep.Location = new System.Drawing.Point(225, 73);
			this.lRangeStep.Name = "lRangeStep";
			this.lRangeStep.Size = new System.Drawing.Size(13, 13);
			this.lRangeStep.TabIndex = 58;
			this.lRangeStep.Text = "?";
			//
			// TabPageWiegandOutputFieldParity
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lRangeStep);
			this.Controls.Add(this.lRangeBitCount);
			this.Controls.Add(this.lRangeFirstBit);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.udParityStep);
			this.Controls.Add(this.rbEvenParity);
			this.Controls.Add(this.rbOddParity);
			this.Controls.Add(this.lBitCount);
			this.Controls.Add(this.udParityBitCount);
			this.Controls.Add(this.lFirstBit);
			this.Controls.Add(this.udFirstParityBit);
			this.Name = "TabPageWiegandOutputFieldParity";
			this.Size = new System.Drawing.Size(343, 165);
			((System.ComponentModel.ISupportInitialize)(this.udParityBitCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udFirstParityBit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udParityStep)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lBitCount;
		public System.Windows.Forms.NumericUpDown udParityBitCount;
		private System.Windows.Forms.Label lFirstBit;
		public System.Windows.Forms.NumericUpDown udFirstParityBit;
		private System.Windows.Forms.RadioButton rbOddParity;
		private System.Windows.Forms.RadioButton rbEvenParity;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.NumericUpDown udParityStep;
		private System.Windows.Forms.Label lRangeFirstBit;
		private System.Windows.Forms.Label lRangeBitCount;
		private System.Windows.Forms.Label lRangeStep;
	}
}
