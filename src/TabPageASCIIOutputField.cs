/*
 * A WinForms control that holds the settings for one output field: which bits of the card data to
 * take, the number base, how the digit count is limited, and a text prefix. Deserialize and
 * Serialize read and write these settings in a fixed order. UpdateByDataBitCount and UpdateTabPage
 * set the control ranges and visibility from the data's bit count and the project template.
 * GenerateField writes C-style source lines that append the field to CardString through WritePos,
 * or, for PAC, copy raw bits into OutBits. The event handlers keep the first bit plus the bit
 * count within the maximum, and keep the digit count consistent with the Automatic choice.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class TabPageASCIIOutputField : UserControl
    {
        /// <summary>
        /// Owning project form; its template's custom type chooses the default radix in the
        /// constructor and which groups UpdateTabPage shows.
        /// </summary>
        private FormProject fProject;

        private System.ComponentModel.IContainer components;

        public RadioButton rbOutputBin;
        public NumericUpDown udDigits;
        private Label lMinDigits;

        public RadioButton rbOutputHex;
        public RadioButton rbOutputDec;
        private GroupBox gbOutputBits;

        private Label lBitCount;
        public NumericUpDown udBitCount;

        private Label lFirstBit;
        public RadioButton rbOutputSomeBits;
        public RadioButton rbOutputAllBits;
        public NumericUpDown udFirstBit;
        public RadioButton rbOutputASCII;
        public RadioButton rbOutputOct;
        public RadioButton rbDigExact;
        public RadioButton rbDigMin;
        public RadioButton rbDigMax;
        public RadioButton rbDigAuto;
        private GroupBox gbOutputFormat;
        private GroupBox gbLengthOfOutput;
        private GroupBox gbPrefix;
        private TextBox tbPrefix;

        public TabPageASCIIOutputField(FormProject fProject)
        {
            this.fProject = fProject;
            // Controls only exist after InitializeComponent, so the template-specific default
            // below must come after it.
            InitializeComponent();

            // OTIS_IBEACON templates start with binary output instead of the designer default,
            // hexadecimal.
            if (fProject.shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.OTIS_IBEACON)
            {
                rbOutputBin.Checked = true;
            }
        }

        /// <summary>
        /// With zero data bits, only All Bits stays selectable. Otherwise the ranges are rebuilt
        /// only when Some Bits was disabled or the maximum changed, so repeated calls with the same
        /// count keep the user's values. For example, 26 bits gives first bit 0..25 and bit count
        /// 1..26, reset to 0 and 26.
        /// </summary>
        public void UpdateByDataBitCount(int DataBitCount)
        {
            if (DataBitCount == 0)
            {
                rbOutputSomeBits.Enabled = false;
                udFirstBit.Enabled = false;
                udBitCount.Enabled = false;
                rbOutputAllBits.Checked = true;
            }
            else if ((!rbOutputSomeBits.Enabled) || (udBitCount.Maximum != DataBitCount))
            {
                rbOutputSomeBits.Enabled = true;
                // First bit and count remain editable only if Some Bits is already the chosen
                // option.
                udFirstBit.Enabled = rbOutputSomeBits.Checked;
                udBitCount.Enabled = rbOutputSomeBits.Checked;

                udFirstBit.Minimum = 0;
                udFirstBit.Maximum = DataBitCount - 1;
                // The first bit is zeroed before the count is raised to its maximum, so the
                // ValueChanged handlers see 0 + 26 ≤ 26 and leave both values alone.
                udFirstBit.Value = 0;

                udBitCount.Minimum = 1;
                udBitCount.Maximum = DataBitCount;
                udBitCount.Value = udBitCount.Maximum;
            }
        }

        /// <summary>
        /// Reads the values in the order Serialize writes them. DigitCountExact exists only from
        /// file version 18 and the prefix only from 30; older files fall back to Minimum mode and
        /// keep the current prefix text.
        /// </summary>
        public void Deserialize(ProjectReader br)
        {
            bool OutputAllBits = br.ReadBool();
            rbOutputAllBits.Checked = OutputAllBits;
            rbOutputSomeBits.Checked = !OutputAllBits;

            // Each assignment fires a ValueChanged handler that may lower the other value. For
            // example, with a maximum of 26, loading first bit 10 while the count is 26 cuts the
            // count to 16 before the stored count is read.
            udFirstBit.Value = br.ReadInt();
            udBitCount.Value = br.ReadInt();

            int RadixId = br.ReadInt();

            // Any radix id that is not recognised falls back to hexadecimal.
            if (RadixId == (int)FieldSettings.NumberBase.BINARY)
                rbOutputBin.Checked = true;
            else if (RadixId == (int)FieldSettings.NumberBase.OCTAL)
                rbOutputOct.Checked = true;
            else if (RadixId == (int)FieldSettings.NumberBase.DECIMAL)
                rbOutputDec.Checked = true;
            else if (RadixId == (int)FieldSettings.NumberBase.HEXADECIMAL)
                rbOutputHex.Checked = true;
            else if (RadixId == (int)FieldSettings.NumberBase.ASCII)
                rbOutputASCII.Checked = true;
            else
                rbOutputHex.Checked = true;

            // A digit count of 0 is how Automatic mode is stored.
            int DigitCountAutomatic = br.ReadInt();
            int DigitCountExact = 0;

            if (br.FileVersion >= 18)
                DigitCountExact = br.ReadInt();

            if (DigitCountAutomatic == 0)
            {
                udDigits.Enabled = false;
                rbDigAuto.Checked = true;
                udDigits.Value = 0;
            }
            else
            {
                // Checking a mode radio fires rbDig_CheckedChanged, which sets udDigits to 8, so
                // the stored count is assigned only after the mode is chosen.
                udDigits.Enabled = true;

                // Mode code 1 means Exact and 2 means Maximum; any other value, including 0, means
                // Minimum.
                if (DigitCountExact == 1)
                    rbDigExact.Checked = true;
                else if (DigitCountExact == 2)
                    rbDigMax.Checked = true;
                else
                    rbDigMin.Checked = true;

                udDigits.Value = DigitCountAutomatic;
            }

            if (br.FileVersion >= 30)
                tbPrefix.Text = br.ReadString();
        }

        /// <summary>
        /// Writes one "ASCIIOutputField" structure; the write order must match the read order in
        /// Deserialize.
        /// </summary>
        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("ASCIIOutputField");

            bw.WriteBool(rbOutputAllBits.Checked, "OutputAllBits");
            bw.WriteInt((int)udFirstBit.Value, "FirstBit");
            bw.WriteInt((int)udBitCount.Value, "BitCount");

            int Radix = (int)FieldSettings.NumberBase.HEXADECIMAL;

            if (rbOutputBin.Checked)
                Radix = (int)FieldSettings.NumberBase.BINARY;
            else if (rbOutputOct.Checked)
                Radix = (int)FieldSettings.NumberBase.OCTAL;
            else if (rbOutputDec.Checked)
                Radix = (int)FieldSettings.NumberBase.DECIMAL;
            else if (rbOutputHex.Checked)
                Radix = (int)FieldSettings.NumberBase.HEXADECIMAL;
            else if (rbOutputASCII.Checked)
                Radix = (int)FieldSettings.NumberBase.ASCII;

            bw.WriteInt(Radix, "Radix");

            // Automatic is encoded as digit count 0, which is the value Deserialize tests for.
            bw.WriteInt(rbDigAuto.Checked ? 0 : (int)udDigits.Value, "DigitCountAutomatic");
            // Minimum and Automatic both write mode code 0; they are told apart by the digit count
            // above.
            bw.WriteInt(rbDigExact.Checked ? 1 : (rbDigMax.Checked ? 2 : 0), "DigitCountExact");
            bw.WriteString(tbPrefix.Text, "Prefix");
            bw.AscendStructure();
        }

        /// <summary>
        /// Returns without changes if the project, template holder or template is missing.
        /// </summary>
        public void UpdateTabPage()
        {
            if (fProject == null)
            {
                return;
            }

            if (fProject.shAppTemplate == null)
            {
                return;
            }

            if (fProject.shAppTemplate.ProjectTemplate == null)
            {
                return;
            }

            // PRIMION templates hide the length, format and prefix groups; the bit range group
            // stays visible.
            bool IsNotPrimionTag = (fProject.shAppTemplate.ProjectTemplate.CustomType != ProjectTemplate.CustomTypes.PRIMION);

            gbLengthOfOutput.Visible = IsNotPrimionTag;
            gbOutputFormat.Visible = IsNotPrimionTag;
            gbPrefix.Visible = IsNotPrimionTag;
            // First bit and count are editable only while Some Bits is checked.
            udFirstBit.Enabled = rbOutputSomeBits.Checked;
            udBitCount.Enabled = rbOutputSomeBits.Checked;
        }

        public string GetTabName(int TabIndex)
        {
            // The name is one-based: index 0 gives "Field 1".
            return $"Field {TabIndex + 1}";
        }

        private void rbOutputSomeBits_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between All Bits and Some Bits fires both handlers; each one refreshes the
            // enable states.
            UpdateTabPage();
        }

        private void rbOutputAllBits_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTabPage();
        }

        /// <summary>
        /// udBitCount.Maximum serves as the total bit count. For example, with a maximum of 26 and
        /// a count of 26, moving the first bit to 4 lowers the count to 22.
        /// </summary>
        private void udFirstBit_ValueChanged(object sender, EventArgs e)
        {
            if (udFirstBit.Value + udBitCount.Value > udBitCount.Maximum)
                udBitCount.Value = udBitCount.Maximum - udFirstBit.Value;
        }

        /// <summary>
        /// For example, with a maximum of 26 and a first bit of 4, raising the count to 26 moves
        /// the first bit back to 0.
        /// </summary>
        private void udBitCount_ValueChanged(object sender, EventArgs e)
        {
            if (udFirstBit.Value + udBitCount.Value > udBitCount.Maximum)
                udFirstBit.Value = udBitCount.Maximum - udBitCount.Value;
        }

        /// <summary>
        /// Fires for both the radio being unchecked and the one being checked. Every non-Automatic
        /// mode resets the digit count to 8.
        /// </summary>
        private void rbDig_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDigAuto.Checked)
            {
                udDigits.Enabled = false;
                udDigits.Value = 0;
            }
            else
            {
                udDigits.Enabled = true;
                udDigits.Value = 8;
            }
        }

        /// <summary>
        /// Setting the count to 0 switches back to Automatic, so no other mode is ever left with
        /// zero digits.
        /// </summary>
        private void udDigits_ValueChanged(object sender, EventArgs e)
        {
            if (udDigits.Value == 0)
            {
                udDigits.Enabled = false;
                rbDigAuto.Checked = true;
            }
        }

        /// <summary>
        /// Text labels the generated header comment. IsPAC overrides the chosen format and takes
        /// the raw-bit path.
        /// </summary>
        public void GenerateField(System.IO.StreamWriter sw, int FieldIndex, string Text, bool IsPAC, string Indent)
        {
            Text += " (";

            if (IsPAC)
            {
                Text += "Raw Binary";
            }
            else if (rbOutputASCII.Checked)
            {
                Text += "ASCII";
            }
            else if (rbOutputBin.Checked)
            {
                Text += "Binary";
            }
            else if (rbOutputOct.Checked)
            {
                Text += "Octal";
            }
            else if (rbOutputDec.Checked)
            {
                Text += "Decimal";
            }
            else if (rbOutputHex.Checked)
            {
                Text += "Hexadecimal";
            }

            Text += ")";

            // The header line is padded with dashes to 70 characters.
            sw.WriteLine((Indent + "// ------ " + Text + " ").PadRight(70, '-'));

            // PAC output copies raw bits into OutBits, capped at the room left (MaxOutByteCnt*8 -
            // SumBitCnt), and advances SumBitCnt; the prefix and digit settings do not apply.
            if (IsPAC)
            {
                if (rbOutputSomeBits.Checked)
                {
                    sw.WriteLine(
                        $"{Indent}FieldBitCnt = MIN({udBitCount.Value},MaxOutByteCnt*8 - SumBitCnt);");
                }
                else
                {
                    sw.WriteLine($"{Indent}FieldBitCnt = MIN(CardDataBitCnt,MaxOutByteCnt*8 - SumBitCnt);");
                }
                    
                sw.WriteLine($"{Indent}CopyBits(OutBits,SumBitCnt,CardData,{(rbOutputSomeBits.Checked ? udFirstBit.Value : 0)},FieldBitCnt);");
                sw.WriteLine($"{Indent}SumBitCnt += FieldBitCnt;");
                return;
            }

            // The prefix becomes a per-field constant (Prefix1 for FieldIndex 0). It is cut to the
            // room left in CardString, and WritePos is advanced and the string re-terminated.
            if (tbPrefix.Text != "")
            {
                sw.WriteLine($"{Indent}const char *Prefix{FieldIndex+1} = \"{tbPrefix.Text}\";");
                sw.WriteLine($"{Indent}RemainingDigits = MaxCardStringLen - strlen(CardString);");
                sw.WriteLine($"{Indent}MaxFieldDigits = MIN(RemainingDigits,strlen(Prefix{FieldIndex+1}));");
                sw.WriteLine($"{Indent}strncpy(WritePos,Prefix{FieldIndex+1},MaxFieldDigits);");
                sw.WriteLine($"{Indent}WritePos += MaxFieldDigits;");
                sw.WriteLine($"{Indent}*WritePos = 0;");
            }

            // Recomputed after the prefix so that the room left reflects the characters already
            // written.
            sw.WriteLine($"{Indent}RemainingDigits = MaxCardStringLen - strlen(CardString);");
            // A nonzero MinimumDigits marks a user-set minimum; leaving it at 0 lets the binary
            // and hexadecimal defaults below apply.
            int MinimumDigits = 0;

            if (rbDigAuto.Checked)
            {
                sw.WriteLine(Indent + "// Output all digits of the field");
                MinimumDigits = 0;
                sw.WriteLine(Indent + "MaxFieldDigits = RemainingDigits;");
                sw.WriteLine(Indent + "MinFieldDigits = 0;");
            }
            else if (rbDigMin.Checked)
            {
                MinimumDigits = (int) udDigits.Value;
                sw.WriteLine($"{Indent}// Minimum length of output is {MinimumDigits} digits");
                sw.WriteLine($"{Indent}MaxFieldDigits = RemainingDigits;");
                sw.WriteLine($"{Indent}MinFieldDigits = MIN(MaxFieldDigits, {MinimumDigits});");
            }
            else if (rbDigExact.Checked)
            {
                // For example, Exact with 6 digits and 4 characters of room left gives
                // MaxFieldDigits 4 and MinFieldDigits 4.
                MinimumDigits = (int) udDigits.Value;
                sw.WriteLine($"{Indent}// Length of output is exactly {MinimumDigits} digits");
                sw.WriteLine($"{Indent}MaxFieldDigits = MIN(RemainingDigits, {MinimumDigits});");
                sw.WriteLine($"{Indent}MinFieldDigits = MIN(MaxFieldDigits, {MinimumDigits});");
            }
            else if (rbDigMax.Checked)
            {
                sw.WriteLine($"{Indent}// Maximum length of output is {udDigits.Value} digits");
                MinimumDigits = 0;
                sw.WriteLine($"{Indent}MaxFieldDigits = MIN(RemainingDigits, {udDigits.Value});");
                sw.WriteLine(Indent + "MinFieldDigits = 0;");
            }
            else
            {
                throw new ApplicationException("Unexpected selection for number of digits");
            }

            // All Bits starts at bit 0 and uses the whole CardDataBitCnt.
            int FirstBit;

            if (rbOutputSomeBits.Checked)
            {
                FirstBit = (int) udFirstBit.Value;
                sw.WriteLine($"{Indent}FieldBitCnt = {udBitCount.Value};");
            }
            else
            {
                FirstBit = 0;
                sw.WriteLine(Indent + "FieldBitCnt = CardDataBitCnt;");
            }

            // ASCII output treats each 8 bits as one character. For example, 20 bits gives
            // (20+7)/8 = 3 characters, left-padded with '0' up to MinFieldDigits.
            if (rbOutputASCII.Checked)
            {
                sw.WriteLine(Indent + "DigitCnt = MIN((FieldBitCnt + 7) / 8, MaxFieldDigits);");
                sw.WriteLine(Indent + "FillByteCount = MAX(MinFieldDigits - DigitCnt, 0);");
                sw.WriteLine(Indent + "FillBytes((byte *)WritePos, '0', FillByteCount);");
                sw.WriteLine(Indent + "WritePos += FillByteCount;");
                sw.WriteLine($"{Indent}CopyBits((byte *)WritePos, 0, CardData, {FirstBit}, DigitCnt*8);");
                sw.WriteLine(Indent + "WritePos += DigitCnt;");
                sw.WriteLine(Indent + "*WritePos = 0;");
                return;
            }

            // Hexadecimal is the radix when no other format radio is checked.
            int Radix = 16;

            if (rbOutputBin.Checked)
                Radix = 2;
            else if (rbOutputOct.Checked)
                Radix = 8;
            else if (rbOutputDec.Checked)
                Radix = 10;
            else if (rbOutputHex.Checked)
                Radix = 16;

            if (Radix == 2)
            {
                // Without a set minimum, binary output shows one digit per bit, so leading zero
                // bits are kept.
                if (MinimumDigits == 0)
                {
                    sw.WriteLine(Indent +
                                 "// By default, the number of digits of a binary number is set to the number of bits");
                    sw.WriteLine(Indent + "MinFieldDigits = MAX(FieldBitCnt, MinFieldDigits);");
                }
            }
            else
            {
                if (Radix == 16)
                {
                    if (MinimumDigits == 0)
                    {
                        sw.WriteLine(Indent +
                                     "// By default, the number of digits of a hexadecimal number is a multiple of two");
                        // For example, 12 bits gives (12+7)/8*2 = 4 hexadecimal digits. Decimal
                        // and octal get no such default.
                        sw.WriteLine(Indent + "MinFieldDigits = MAX((FieldBitCnt + 7) / 8 * 2, MinFieldDigits);");
                    }
                }
            }

            sw.WriteLine($"{Indent}// Convert data to ASCII using radix {Radix}");

            // The generated code adds the result of ConvertBinaryToString to WritePos, so that
            // result is the number of characters written.
            sw.WriteLine(
                $"{Indent}WritePos += ConvertBinaryToString(CardData, {FirstBit}, FieldBitCnt, WritePos, {Radix}, MinFieldDigits, MaxFieldDigits);");
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.gbOutputFormat.Location = new System.Drawing.Point(198, 30);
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
            this.udDigits.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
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
            this.gbOutputBits.Location = new System.Drawing.Point(13, 30);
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
            this.udBitCount.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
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
            this.udFirstBit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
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
            this.gbLengthOfOutput.Location = new System.Drawing.Point(133, 182);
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
            this.gbPrefix.Location = new System.Drawing.Point(13, 182);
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
            // TabPageASCIIOutputField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbPrefix);
            this.Controls.Add(this.gbOutputBits);
            this.Controls.Add(this.gbLengthOfOutput);
            this.Controls.Add(this.gbOutputFormat);
            this.Name = "TabPageASCIIOutputField";
            this.Size = new System.Drawing.Size(343, 328);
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
        #endregion
    }
}
