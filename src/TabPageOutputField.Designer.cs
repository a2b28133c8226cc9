namespace Dallatix.AppBlaster
{
  partial class TabPageOutputField
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.gbOutputFormat = new System.Windows.Forms.GroupBox();
      this.rbOutputOct = new System.Windows.Forms.RadioButton();
      this.rbOutputASCII = new System.Windows.Forms.RadioButton();
      this.rbOutputBin = new System.Windows.Forms.RadioButton();
      this.rbOutputHex = new System.Windows.Forms.RadioButton();
      this.rbOutputDec = new System.Windows.Forms.RadioButton();
      this.udDigits = new System.Windows.Forms.NumericUpDown();
      this.lMinDigits = new System.Windows.Forms.Label();
      this.gbOutputBits = new System.Windows.Forms.GroupBox();
      this.lBitCount = new System.Windows.Forms.Label();
      this.udBitCount = new System.Windows.Forms.NumericUpDown();
      this.lFirstBit = new System.Windows.Forms.Label();
      this.rbOutputSomeBits = new System.Windows.Forms.RadioButton();
      this.rbOutputAllBits = new System.Windows.Forms.RadioButton();
      this.udFirstBit = new System.Windows.Forms.NumericUpDown();
      this.gbLengthOfOutput = new System.Windows.Forms.GroupBox();
      this.rbDigAuto = new System.Windows.Forms.RadioButton();
      this.rbDigExact = new System.Windows.Forms.RadioButton();
      this.rbDigMin = new System.Windows.Forms.RadioButton();
      this.rbDigMax = new System.Windows.Forms.RadioButton();
      this.gbPrefix = new System.Windows.Forms.GroupBox();
      this.tbPrefix = new System.Windows.Forms.TextBox();
      this.gbOutputFormat.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.udDigits)).BeginInit();
      this.gbOutputBits.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.udBitCount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.udFirstBit)).BeginInit();
      this.gbLengthOfOutput.SuspendLayout();
      this.gbPrefix.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbOutputFormat
      // 
      this.gbOutputFormat.Controls.Add(this.rbOutputOct);
      this.gbOutputFormat.Controls.Add(this.rbOutputASCII);
      this.gbOutputFormat.Controls.Add(this.rbOutputBin);
      this.gbOutputFormat.Controls.Add(this.rbOutputHex);
      this.gbOutputFormat.Controls.Add(this.rbOutputDec);
      this.gbOutputFormat.Location = new System.Drawing.Point(188, 3);
      this.gbOutputFormat.Name = "gbOutputFormat";
      this.gbOutputFormat.Size = new System.Drawing.Size(130, 146);
      this.gbOutputFormat.TabIndex = 38;
      this.gbOutputFormat.TabStop = false;
      this.gbOutputFormat.Text = "Output Format:";
      // 
      // rbOutputOct
      // 
      this.rbOutputOct.AutoSize = true;
      this.rbOutputOct.Location = new System.Drawing.Point(16, 45);
      this.rbOutputOct.Name = "rbOutputOct";
      this.rbOutputOct.Size = new System.Drawing.Size(50, 17);
      this.rbOutputOct.TabIndex = 53;
      this.rbOutputOct.Text = "Octal";
      this.rbOutputOct.UseVisualStyleBackColor = true;
      // 
      // rbOutputASCII
      // 
      this.rbOutputASCII.AutoSize = true;
      this.rbOutputASCII.Location = new System.Drawing.Point(16, 114);
      this.rbOutputASCII.Name = "rbOutputASCII";
      this.rbOutputASCII.Size = new System.Drawing.Size(52, 17);
      this.rbOutputASCII.TabIndex = 52;
      this.rbOutputASCII.Text = "ASCII";
      this.rbOutputASCII.UseVisualStyleBackColor = true;
      // 
      // rbOutputBin
      // 
      this.rbOutputBin.AutoSize = true;
      this.rbOutputBin.Location = new System.Drawing.Point(16, 22);
      this.rbOutputBin.Name = "rbOutputBin";
      this.rbOutputBin.Size = new System.Drawing.Size(54, 17);
      this.rbOutputBin.TabIndex = 48;
      this.rbOutputBin.Text = "Binary";
      this.rbOutputBin.UseVisualStyleBackColor = true;
      // 
      // rbOutputHex
      // 
      this.rbOutputHex.AutoSize = true;
      this.rbOutputHex.Checked = true;
      this.rbOutputHex.Location = new System.Drawing.Point(16, 91);
      this.rbOutputHex.Name = "rbOutputHex";
      this.rbOutputHex.Size = new System.Drawing.Size(86, 17);
      this.rbOutputHex.TabIndex = 50;
      this.rbOutputHex.TabStop = true;
      this.rbOutputHex.Text = "Hexadecimal";
      this.rbOutputHex.UseVisualStyleBackColor = true;
      // 
      // rbOutputDec
      // 
      this.rbOutputDec.AutoSize = true;
      this.rbOutputDec.Location = new System.Drawing.Point(16, 68);
      this.rbOutputDec.Name = "rbOutputDec";
      this.rbOutputDec.Size = new System.Drawing.Size(63, 17);
      this.rbOutputDec.TabIndex = 49;
      this.rbOutputDec.Text = "Decimal";
      this.rbOutputDec.UseVisualStyleBackColor = true;
      // 
      // udDigits
      // 
      this.udDigits.Enabled = false;
      this.udDigits.Location = new System.Drawing.Point(84, 64);
      this.udDigits.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
      this.udDigits.Name = "udDigits";
      this.udDigits.Size = new System.Drawing.Size(66, 20);
      this.udDigits.TabIndex = 51;
      this.udDigits.ValueChanged += new System.EventHandler(this.udDigits_ValueChanged);
      // 
      // lMinDigits
      // 
      this.lMinDigits.AutoSize = true;
      this.lMinDigits.Location = new System.Drawing.Point(156, 66);
      this.lMinDigits.Name = "lMinDigits";
      this.lMinDigits.Size = new System.Drawing.Size(33, 13);
      this.lMinDigits.TabIndex = 5;
      this.lMinDigits.Text = "Digits";
      this.lMinDigits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbOutputBits
      // 
      this.gbOutputBits.Controls.Add(this.lBitCount);
      this.gbOutputBits.Controls.Add(this.udBitCount);
      this.gbOutputBits.Controls.Add(this.lFirstBit);
      this.gbOutputBits.Controls.Add(this.rbOutputSomeBits);
      this.gbOutputBits.Controls.Add(this.rbOutputAllBits);
      this.gbOutputBits.Controls.Add(this.udFirstBit);
      this.gbOutputBits.Location = new System.Drawing.Point(3, 3);
      this.gbOutputBits.Name = "gbOutputBits";
      this.gbOutputBits.Size = new System.Drawing.Size(179, 146);
      this.gbOutputBits.TabIndex = 37;
      this.gbOutputBits.TabStop = false;
      this.gbOutputBits.Text = "Output Bits:";
      // 
      // lBitCount
      // 
      this.lBitCount.AutoSize = true;
      this.lBitCount.Location = new System.Drawing.Point(18, 105);
      this.lBitCount.Name = "lBitCount";
      this.lBitCount.Size = new System.Drawing.Size(79, 13);
      this.lBitCount.TabIndex = 8;
      this.lBitCount.Text = "Number of Bits:";
      this.lBitCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // udBitCount
      // 
      this.udBitCount.Enabled = false;
      this.udBitCount.Location = new System.Drawing.Point(103, 103);
      this.udBitCount.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
      this.udBitCount.Name = "udBitCount";
      this.udBitCount.Size = new System.Drawing.Size(66, 20);
      this.udBitCount.TabIndex = 47;
      this.udBitCount.ValueChanged += new System.EventHandler(this.udBitCount_ValueChanged);
      // 
      // lFirstBit
      // 
      this.lFirstBit.AutoSize = true;
      this.lFirstBit.Location = new System.Drawing.Point(53, 79);
      this.lFirstBit.Name = "lFirstBit";
      this.lFirstBit.Size = new System.Drawing.Size(44, 13);
      this.lFirstBit.TabIndex = 4;
      this.lFirstBit.Text = "First Bit:";
      this.lFirstBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // rbOutputSomeBits
      // 
      this.rbOutputSomeBits.AutoSize = true;
      this.rbOutputSomeBits.Enabled = false;
      this.rbOutputSomeBits.Location = new System.Drawing.Point(16, 54);
      this.rbOutputSomeBits.Name = "rbOutputSomeBits";
      this.rbOutputSomeBits.Size = new System.Drawing.Size(72, 17);
      this.rbOutputSomeBits.TabIndex = 45;
      this.rbOutputSomeBits.Text = "Some Bits";
      this.rbOutputSomeBits.UseVisualStyleBackColor = true;
      this.rbOutputSomeBits.CheckedChanged += new System.EventHandler(this.rbOutputSomeBits_CheckedChanged);
      // 
      // rbOutputAllBits
      // 
      this.rbOutputAllBits.AutoSize = true;
      this.rbOutputAllBits.Checked = true;
      this.rbOutputAllBits.Location = new System.Drawing.Point(16, 31);
      this.rbOutputAllBits.Name = "rbOutputAllBits";
      this.rbOutputAllBits.Size = new System.Drawing.Size(56, 17);
      this.rbOutputAllBits.TabIndex = 44;
      this.rbOutputAllBits.TabStop = true;
      this.rbOutputAllBits.Text = "All Bits";
      this.rbOutputAllBits.UseVisualStyleBackColor = true;
      this.rbOutputAllBits.CheckedChanged += new System.EventHandler(this.rbOutputAllBits_CheckedChanged);
      // 
      // udFirstBit
      // 
      this.udFirstBit.Enabled = false;
      this.udFirstBit.Location = new System.Drawing.Point(103, 77);
      this.udFirstBit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.udFirstBit.Name = "udFirstBit";
      this.udFirstBit.Size = new System.Drawing.Size(66, 20);
      this.udFirstBit.TabIndex = 46;
      this.udFirstBit.ValueChanged += new System.EventHandler(this.udFirstBit_ValueChanged);
      // 
      // gbLengthOfOutput
      // 
      this.gbLengthOfOutput.Controls.Add(this.rbDigAuto);
      this.gbLengthOfOutput.Controls.Add(this.rbDigExact);
      this.gbLengthOfOutput.Controls.Add(this.rbDigMin);
      this.gbLengthOfOutput.Controls.Add(this.rbDigMax);
      this.gbLengthOfOutput.Controls.Add(this.udDigits);
      this.gbLengthOfOutput.Controls.Add(this.lMinDigits);
      this.gbLengthOfOutput.Location = new System.Drawing.Point(123, 155);
      this.gbLengthOfOutput.Name = "gbLengthOfOutput";
      this.gbLengthOfOutput.Size = new System.Drawing.Size(195, 111);
      this.gbLengthOfOutput.TabIndex = 39;
      this.gbLengthOfOutput.TabStop = false;
      this.gbLengthOfOutput.Text = "Length of Output:";
      // 
      // rbDigAuto
      // 
      this.rbDigAuto.AutoSize = true;
      this.rbDigAuto.Checked = true;
      this.rbDigAuto.Location = new System.Drawing.Point(16, 24);
      this.rbDigAuto.Name = "rbDigAuto";
      this.rbDigAuto.Size = new System.Drawing.Size(72, 17);
      this.rbDigAuto.TabIndex = 57;
      this.rbDigAuto.TabStop = true;
      this.rbDigAuto.Text = "Automatic";
      this.rbDigAuto.UseVisualStyleBackColor = true;
      this.rbDigAuto.CheckedChanged += new System.EventHandler(this.rbDig_CheckedChanged);
      // 
      // rbDigExact
      // 
      this.rbDigExact.AutoSize = true;
      this.rbDigExact.Location = new System.Drawing.Point(16, 64);
      this.rbDigExact.Name = "rbDigExact";
      this.rbDigExact.Size = new System.Drawing.Size(52, 17);
      this.rbDigExact.TabIndex = 56;
      this.rbDigExact.Text = "Exact";
      this.rbDigExact.UseVisualStyleBackColor = true;
      this.rbDigExact.CheckedChanged += new System.EventHandler(this.rbDig_CheckedChanged);
      // 
      // rbDigMin
      // 
      this.rbDigMin.AutoSize = true;
      this.rbDigMin.Location = new System.Drawing.Point(16, 44);
      this.rbDigMin.Name = "rbDigMin";
      this.rbDigMin.Size = new System.Drawing.Size(66, 17);
      this.rbDigMin.TabIndex = 54;
      this.rbDigMin.Text = "Minimum";
      this.rbDigMin.UseVisualStyleBackColor = true;
      this.rbDigMin.CheckedChanged += new System.EventHandler(this.rbDig_CheckedChanged);
      // 
      // rbDigMax
      // 
      this.rbDigMax.AutoSize = true;
      this.rbDigMax.Location = new System.Drawing.Point(16, 84);
      this.rbDigMax.Name = "rbDigMax";
      this.rbDigMax.Size = new System.Drawing.Size(69, 17);
      this.rbDigMax.TabIndex = 55;
      this.rbDigMax.Text = "Maximum";
      this.rbDigMax.UseVisualStyleBackColor = true;
      this.rbDigMax.CheckedChanged += new System.EventHandler(this.rbDig_CheckedChanged);
      // 
      // gbPrefix
      // 
      this.gbPrefix.Controls.Add(this.tbPrefix);
      this.gbPrefix.Location = new System.Drawing.Point(3, 155);
      this.gbPrefix.Name = "gbPrefix";
      this.gbPrefix.Size = new System.Drawing.Size(114, 111);
      this.gbPrefix.TabIndex = 40;
      this.gbPrefix.TabStop = false;
      this.gbPrefix.Text = "Prefix";
      // 
      // tbPrefix
      // 
      this.tbPrefix.Location = new System.Drawing.Point(20, 54);
      this.tbPrefix.Name = "tbPrefix";
      this.tbPrefix.Size = new System.Drawing.Size(76, 20);
      this.tbPrefix.TabIndex = 0;
      // 
      // TabPageOutputField
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbPrefix);
      this.Controls.Add(this.gbOutputBits);
      this.Controls.Add(this.gbLengthOfOutput);
      this.Controls.Add(this.gbOutputFormat);
      this.Name = "TabPageOutputField";
      this.Size = new System.Drawing.Size(322, 269);
      this.gbOutputFormat.ResumeLayout(false);
      this.gbOutputFormat.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.udDigits)).EndInit();
      this.gbOutputBits.ResumeLayout(false);
      this.gbOutputBits.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.udBitCount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.udFirstBit)).EndInit();
      this.gbLengthOfOutput.ResumeLayout(false);
      this.gbLengthOfOutput.PerformLayout();
      this.gbPrefix.ResumeLayout(false);
      this.gbPrefix.PerformLayout();
      this.ResumeLayout(false);
    }

    public System.Windows.Forms.RadioButton rbOutputBin;
    public System.Windows.Forms.NumericUpDown udDigits;
    private System.Windows.Forms.Label lMinDigits;
    public System.Windows.Forms.RadioButton rbOutputHex;
    public System.Windows.Forms.RadioButton rbOutputDec;
    private System.Windows.Forms.GroupBox gbOutputBits;
    private System.Windows.Forms.Label lBitCount;
    public System.Windows.Forms.NumericUpDown udBitCount;
    private System.Windows.Forms.Label lFirstBit;
    public System.Windows.Forms.RadioButton rbOutputSomeBits;
    public System.Windows.Forms.RadioButton rbOutputAllBits;
    public System.Windows.Forms.NumericUpDown udFirstBit;
    public System.Windows.Forms.RadioButton rbOutputASCII;
    public System.Windows.Forms.RadioButton rbOutputOct;
    public System.Windows.Forms.RadioButton rbDigExact;
    public System.Windows.Forms.RadioButton rbDigMin;
    public System.Windows.Forms.RadioButton rbDigMax;
    public System.Windows.Forms.RadioButton rbDigAuto;
    private System.Windows.Forms.GroupBox gbOutputFormat;
    private System.Windows.Forms.GroupBox gbLengthOfOutput;
    private System.Windows.Forms.GroupBox gbPrefix;
    private System.Windows.Forms.TextBox tbPrefix;
  }
}
