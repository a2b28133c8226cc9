/*
 * Holds the bit-manipulation settings for one project node and turns them into lines of generated
 * C-style code. The choices live only in the controls: Serialize writes them as a
 * "BitManipulation" structure, and Deserialize reads them back in the same order (radix, bit
 * order, byte order, append count). GenerateModify emits its steps in a fixed order:
 * string-to-binary conversion, bit reversal, byte reversal, then bit appending, so the generated
 * code runs them in that order. Changing the append count asks the owning FormProject to refresh
 * its node text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;

namespace Dallatix.AppBlaster
{
    public class SheetBitManipulation : UserControl
    {
        private FormProject fProject;

        public SheetBitManipulation(FormProject fProject)
        {
            this.fProject = fProject;
            InitializeComponent();
        }

        public void Deserialize(ProjectReader br)
        {
            // A stored radix of 10 selects decimal conversion and 16 selects hexadecimal; any
            // other value, including 0, falls back to no conversion.
            int ConversionRadix = br.ReadInt(41, 0);
            if (ConversionRadix == 10)
                rbDecToBinary.Checked = true;
            else if (ConversionRadix == 16)
                rbHexToBinary.Checked = true;
            else
                rbNoConversion.Checked = true;

            ckRevBitOrder.Checked = br.ReadBool();
            ckRevByteOrder.Checked = br.ReadBool();
            udAppendBits.Value = br.ReadInt(41,0);
        }

        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("BitManipulation");
            // No conversion is stored as 0, which matches the fallback in Deserialize.
            int ConversionRadix = 0;
            if (rbDecToBinary.Checked)
                ConversionRadix = 10;
            else if (rbHexToBinary.Checked)
                ConversionRadix = 16;

            bw.WriteInt(ConversionRadix, "ConversionRadix");
            bw.WriteBool(ckRevBitOrder.Checked, "ReverseBitOrder");
            bw.WriteBool(ckRevByteOrder.Checked, "ReverseByteOrder");
            bw.WriteInt((int)udAppendBits.Value, "AppendBits");
            bw.AscendStructure();
        }

        private void udAppendBits_ValueChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        public void GenerateModify(System.IO.StreamWriter sw)
        {
            sw.WriteLine("");
            if( udAppendBits.Value==0 &&
                rbDecToBinary.Checked==false &&
                rbHexToBinary.Checked==false &&
                ckRevBitOrder.Checked==false &&
                ckRevByteOrder.Checked==false
                )
            {
                sw.WriteLine("    // (No bit manipulation specified)");
                return;
            }

            // CardDataByteCnt is declared only when a later emitted step uses it. It rounds the
            // bit count up to whole bytes, e.g. 13 bits gives (13+7)/8 = 2.
            if( rbDecToBinary.Checked ||
                rbHexToBinary.Checked ||
                ckRevByteOrder.Checked
               )
                sw.WriteLine("    int CardDataByteCnt = (CardDataBitCnt+7)/8;");

            if(rbDecToBinary.Checked || rbHexToBinary.Checked)
            {
                int Radix = (rbDecToBinary.Checked) ? 10 : 16;
                /// Convert ASCII-number/hex-number to binary
                sw.WriteLine("    // Convert string to a binary number");
                // The generated conversion rejects data that is not a whole number of bytes or is
                // longer than the 32-byte Temp buffer. CardData is copied into Temp first so that
                // the conversion can write its result back into CardData.
                sw.WriteLine("    if (CardDataBitCnt % 8 != 0)");
                sw.WriteLine("        return false;");
                sw.WriteLine("    char Temp[32];");
                sw.WriteLine("    if (CardDataByteCnt > sizeof(Temp))");
                sw.WriteLine("        return false;");
                sw.WriteLine("    CopyBytes((byte *)Temp,CardData,CardDataByteCnt);");
                sw.WriteLine($"    if (!ConvertStringToBinary(Temp,CardDataByteCnt,CardData,CardDataByteCnt,{Radix}))");
                sw.WriteLine("        return false;");
            }
            if( ckRevBitOrder.Checked )
            {
                /// Swap bit order
                sw.WriteLine("    // Swap bit order");
                sw.WriteLine("    SwapBits(CardData, 0, CardDataBitCnt);");
            }

            if( ckRevByteOrder.Checked )
            {
                /// fill unused bits with "0"
                /// SwapBytes
                sw.WriteLine("    // Swap byte order");
                // (-CardDataBitCnt) & 7 is the number of bits up to the next byte boundary, e.g.
                // 13 bits gives 3 and 16 bits gives 0. These bits are cleared so the partial last
                // byte is zero-padded before the bytes are reversed.
                sw.WriteLine("    FillBits(CardData,CardDataBitCnt,false,(-CardDataBitCnt) & 7);");
                sw.WriteLine("    SwapBytes(CardData, CardDataByteCnt);");
            }

            if (udAppendBits.Value > 0)
            {
                sw.WriteLine("    // Append bits");
                // The append count, 0 to 128 from the control, is clamped to the room left in the
                // output. For example, MaxOutByteCnt 16 with 120 data bits allows MIN(16, 8) = 8
                // appended zero bits.
                sw.WriteLine($"    int AppendBitCnt = MIN({udAppendBits.Value}, MaxOutByteCnt * 8 - CardDataBitCnt);");
                sw.WriteLine("    FillBits(CardData,CardDataBitCnt,false,AppendBitCnt);");
                sw.WriteLine("    CardDataBitCnt += AppendBitCnt;");
            }

        }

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
            this.components = new System.ComponentModel.Container();
            this.gbBitByteOrder = new System.Windows.Forms.GroupBox();
            this.ckRevByteOrder = new System.Windows.Forms.CheckBox();
            this.ckRevBitOrder = new System.Windows.Forms.CheckBox();
            this.gbConversion = new System.Windows.Forms.GroupBox();
            this.rbNoConversion = new System.Windows.Forms.RadioButton();
            this.rbHexToBinary = new System.Windows.Forms.RadioButton();
            this.rbDecToBinary = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbAppendBits = new System.Windows.Forms.GroupBox();
            this.udAppendBits = new System.Windows.Forms.NumericUpDown();
            this.lMinDigits = new System.Windows.Forms.Label();
            this.gbBitByteOrder.SuspendLayout();
            this.gbConversion.SuspendLayout();
            this.gbAppendBits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAppendBits)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBitByteOrder
            // 
            this.gbBitByteOrder.Controls.Add(this.ckRevByteOrder);
            this.gbBitByteOrder.Controls.Add(this.ckRevBitOrder);
            this.gbBitByteOrder.Location = new System.Drawing.Point(108, 154);
            this.gbBitByteOrder.Name = "gbBitByteOrder";
            this.gbBitByteOrder.Size = new System.Drawing.Size(264, 87);
            this.gbBitByteOrder.TabIndex = 36;
            this.gbBitByteOrder.TabStop = false;
            this.gbBitByteOrder.Text = "Bit && Byte Order";
            // 
            // ckRevByteOrder
            // 
            this.ckRevByteOrder.AutoSize = true;
            this.ckRevByteOrder.Location = new System.Drawing.Point(20, 52);
            this.ckRevByteOrder.Name = "ckRevByteOrder";
            this.ckRevByteOrder.Size = new System.Drawing.Size(119, 17);
            this.ckRevByteOrder.TabIndex = 43;
            this.ckRevByteOrder.Text = "Reverse Byte Order";
            this.ckRevByteOrder.UseVisualStyleBackColor = true;
            // 
            // ckRevBitOrder
            // 
            this.ckRevBitOrder.AutoSize = true;
            this.ckRevBitOrder.Location = new System.Drawing.Point(20, 29);
            this.ckRevBitOrder.Name = "ckRevBitOrder";
            this.ckRevBitOrder.Size = new System.Drawing.Size(110, 17);
            this.ckRevBitOrder.TabIndex = 42;
            this.ckRevBitOrder.Text = "Reverse Bit Order";
            this.ckRevBitOrder.UseVisualStyleBackColor = true;
            // 
            // gbConversion
            // 
            this.gbConversion.Controls.Add(this.rbNoConversion);
            this.gbConversion.Controls.Add(this.rbHexToBinary);
            this.gbConversion.Controls.Add(this.rbDecToBinary);
            this.gbConversion.Location = new System.Drawing.Point(108, 38);
            this.gbConversion.Name = "gbConversion";
            this.gbConversion.Size = new System.Drawing.Size(264, 110);
            this.gbConversion.TabIndex = 39;
            this.gbConversion.TabStop = false;
            this.gbConversion.Text = "Convert Data";
            // 
            // rbNoConversion
            // 
            this.rbNoConversion.AutoSize = true;
            this.rbNoConversion.Checked = true;
            this.rbNoConversion.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rbNoConversion.Location = new System.Drawing.Point(20, 29);
            this.rbNoConversion.Name = "rbNoConversion";
            this.rbNoConversion.Size = new System.Drawing.Size(96, 17);
            this.rbNoConversion.TabIndex = 52;
            this.rbNoConversion.TabStop = true;
            this.rbNoConversion.Text = "Do not convert";
            this.rbNoConversion.UseVisualStyleBackColor = true;
            // 
            // rbHexToBinary
            // 
            this.rbHexToBinary.AutoSize = true;
            this.rbHexToBinary.Location = new System.Drawing.Point(20, 75);
            this.rbHexToBinary.Name = "rbHexToBinary";
            this.rbHexToBinary.Size = new System.Drawing.Size(203, 17);
            this.rbHexToBinary.TabIndex = 50;
            this.rbHexToBinary.Text = "Convert ASCII (hexadecimal) to binary";
            this.toolTip1.SetToolTip(this.rbHexToBinary, "Example:\r\nInput:    \"ABCDEF\"\r\n              (6 ASCII bytes)\r\nOutput:  0x00 0x00 0x00 " +
        "0xAB 0xCD 0xEF\r\n              (binary number, MSB, 6 bytes)\r\n");
            this.rbHexToBinary.UseVisualStyleBackColor = true;
            // 
            // rbDecToBinary
            // 
            this.rbDecToBinary.AutoSize = true;
            this.rbDecToBinary.Location = new System.Drawing.Point(20, 52);
            this.rbDecToBinary.Name = "rbDecToBinary";
            this.rbDecToBinary.Size = new System.Drawing.Size(180, 17);
            this.rbDecToBinary.TabIndex = 49;
            this.rbDecToBinary.Text = "Convert ASCII (decimal) to binary";
            this.toolTip1.SetToolTip(this.rbDecToBinary, "Example:\r\nInput:    \"123456\"\r\n              (6 ASCII bytes)\r\nOutput:  0x00 0x00 0x" +
        "00 0x01 0xE2 0x40\r\n              (binary number, MSB, 6 bytes)\r\n");
            this.rbDecToBinary.UseVisualStyleBackColor = true;
            // 
            // gbAppendBits
            // 
            this.gbAppendBits.Controls.Add(this.udAppendBits);
            this.gbAppendBits.Controls.Add(this.lMinDigits);
            this.gbAppendBits.Location = new System.Drawing.Point(108, 247);
            this.gbAppendBits.Name = "gbAppendBits";
            this.gbAppendBits.Size = new System.Drawing.Size(264, 69);
            this.gbAppendBits.TabIndex = 40;
            this.gbAppendBits.TabStop = false;
            this.gbAppendBits.Text = "Append Bits";
            // 
            // udAppendBits
            // 
            this.udAppendBits.Location = new System.Drawing.Point(20, 29);
            this.udAppendBits.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.udAppendBits.Name = "udAppendBits";
            this.udAppendBits.Size = new System.Drawing.Size(66, 20);
            this.udAppendBits.TabIndex = 53;
            this.udAppendBits.ValueChanged += new System.EventHandler(this.udAppendBits_ValueChanged);
            // 
            // lMinDigits
            // 
            this.lMinDigits.AutoSize = true;
            this.lMinDigits.Location = new System.Drawing.Point(92, 31);
            this.lMinDigits.Name = "lMinDigits";
            this.lMinDigits.Size = new System.Drawing.Size(24, 13);
            this.lMinDigits.TabIndex = 52;
            this.lMinDigits.Text = "Bits";
            this.lMinDigits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SheetBitManipulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbAppendBits);
            this.Controls.Add(this.gbConversion);
            this.Controls.Add(this.gbBitByteOrder);
            this.Name = "SheetBitManipulation";
            this.Size = new System.Drawing.Size(480, 360);
            this.gbBitByteOrder.ResumeLayout(false);
            this.gbBitByteOrder.PerformLayout();
            this.gbConversion.ResumeLayout(false);
            this.gbConversion.PerformLayout();
            this.gbAppendBits.ResumeLayout(false);
            this.gbAppendBits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAppendBits)).EndInit();
            this.ResumeLayout(false);

        }
        private IContainer components;
        private GroupBox gbBitByteOrder;
        public CheckBox ckRevByteOrder;
        public CheckBox ckRevBitOrder;
        private GroupBox gbConversion;
        public RadioButton rbNoConversion;
        public RadioButton rbHexToBinary;
        public RadioButton rbDecToBinary;
        private ToolTip toolTip1;
        private GroupBox gbAppendBits;
        public NumericUpDown udAppendBits;
        private Label lMinDigits;
    }
}
