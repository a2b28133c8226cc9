/*
 * Edits how one output field is formatted: which card-data bits it takes, the radix, the digit
 * length and an optional prefix. UpdateByDataBitCount sets the bit ranges from the width of the
 * selected data. Serialize and Deserialize persist the controls in one fixed order, with fields
 * added by later file versions read last. GenerateField turns the current control state into C
 * source lines for one field. Change handlers keep FirstBit plus BitCount within the bit maximum
 * and tie a digit count of zero to Automatic.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Dallatix.AppBlaster
{
  public partial class TabPageOutputField : UserControl
  {
    private FormProject fProject;

    public TabPageOutputField(FormProject fProject)
    {
      // Assigned before InitializeComponent; UpdateTabPage also returns early while this or its
      // template chain is null.
      this.fProject = fProject;
      InitializeComponent();

      // TELMERIO preselects binary
      if (fProject.shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.TELMERIO_IBEACON)
      {
        // Only sets the initial radix; a later Deserialize overwrites it.
        rbOutputBin.Checked = true;
      }
    }


    /// <summary>
    /// Zero data bits forces All Bits and locks the bit selectors. Otherwise the ranges are rebuilt
    /// only when Some Bits was locked or the data width changed, so a repeat call with the same
    /// width keeps the user's values. Example: DataBitCount 26 gives FirstBit 0..25 and BitCount
    /// 1..26, with BitCount reset to 26.
    /// </summary>
    public void UpdateByDataBitCount(int DataBitCount)
    {
      if (DataBitCount == 0)
      {
        // No data selected => All bits has to be selected
        rbOutputSomeBits.Enabled = false;
        udFirstBit.Enabled = false;
        udBitCount.Enabled = false;
        rbOutputAllBits.Checked = true;
      }
      else
      {
        if ((rbOutputSomeBits.Enabled == false) || (udBitCount.Maximum != DataBitCount))
        {
          rbOutputSomeBits.Enabled = true;
          udFirstBit.Enabled = rbOutputSomeBits.Checked;
          udBitCount.Enabled = rbOutputSomeBits.Checked;
          udFirstBit.Minimum = 0;
          udFirstBit.Maximum = DataBitCount - 1;
          udFirstBit.Value = 0;
          udBitCount.Minimum = 1;
          udBitCount.Maximum = DataBitCount;
          // Limits are set before the values so NumericUpDown accepts them; FirstBit 0 plus
          // BitCount at maximum leaves the ValueChanged handlers nothing to adjust.
          udBitCount.Value = udBitCount.Maximum;
        }
      }
    }


    /// <summary>
    /// Reads in the order Serialize writes. The FirstBit and BitCount values must lie within the
    /// controls' current ranges, or NumericUpDown throws.
    /// </summary>
    public void Deserialize(ProjectReader br)
    {
      rbOutputAllBits.Checked = br.ReadBool();
      rbOutputSomeBits.Checked = !rbOutputAllBits.Checked;
      udFirstBit.Value = br.ReadInt();
      udBitCount.Value = br.ReadInt();

      // Any unknown radix code falls back to hexadecimal.
      int DefRadix = br.ReadInt();
      switch (DefRadix)
      {
        case (int)FieldSettings.NumberBase.BINARY:
          rbOutputBin.Checked = true;
          break;

        case (int)FieldSettings.NumberBase.OCTAL:
          rbOutputOct.Checked = true;
          break;

        case (int)FieldSettings.NumberBase.DECIMAL:
          rbOutputDec.Checked = true;
          break;

        case (int)FieldSettings.NumberBase.HEXADECIMAL:
          rbOutputHex.Checked = true;
          break;

        case (int)FieldSettings.NumberBase.ASCII:
          rbOutputASCII.Checked = true;
          break;

        default:
          rbOutputHex.Checked = true;
          break;
      }

      // Explicit number of digits
      int DigitCount = br.ReadInt();

      // Digit count configured automatically
      int UseDigitCountExact = 0;   // No
      // Files before version 18 carry no mode, so 0 (Minimum) is assumed.
      if (br.FileVersion >= 18)
      {
        UseDigitCountExact = br.ReadInt();
      }
      // A stored count of zero means Automatic whatever mode was stored.
      if (DigitCount == 0)
      {
        udDigits.Enabled = false;
        rbDigAuto.Checked = true;
        udDigits.Value = 0;
      }
      else
      {
        udDigits.Enabled = true;
        switch (UseDigitCountExact)
        {
          case 0:
          default:
            rbDigMin.Checked = true;
            break;
          case 1:
            rbDigExact.Checked = true;
            break;
          case 2:
            rbDigMax.Checked = true;
            break;
        }
        // Set after the radio button, because checking it runs rbDig_CheckedChanged, which sets
        // the digit count to 8; this line restores the stored count.
        udDigits.Value = DigitCount;
      }
      if (br.FileVersion >= 30)
      {
        tbPrefix.Text = br.ReadString();
      }
    }


    /// <summary>
    /// DigitCountAutomatic holds 0 for Automatic, else the digit count; DigitCountExact holds 0 for
    /// Minimum, 1 for Exact, 2 for Maximum. Example: Maximum with 6 digits writes 6, then 2.
    /// </summary>
    public void Serialize(ProjectWriter bw)
    {
      bw.DescendStructure("OutputField");
      bw.WriteBool(rbOutputAllBits.Checked, "OutputAllBits");
      bw.WriteInt((int)udFirstBit.Value, "FirstBit");
      bw.WriteInt((int)udBitCount.Value, "BitCount");

      // Stays hexadecimal if no format button is checked.
      int DefRadix = (int)FieldSettings.NumberBase.HEXADECIMAL;
      if (rbOutputBin.Checked)
      {
        DefRadix = (int)FieldSettings.NumberBase.BINARY;
      }
      else if (rbOutputOct.Checked)
      {
        DefRadix = (int)FieldSettings.NumberBase.OCTAL;
      }
      else if (rbOutputDec.Checked)
      {
        DefRadix = (int)FieldSettings.NumberBase.DECIMAL;
      }
      else if (rbOutputHex.Checked)
      {
        DefRadix = (int)FieldSettings.NumberBase.HEXADECIMAL;
      }
      else if (rbOutputASCII.Checked)
      {
        DefRadix = (int)FieldSettings.NumberBase.ASCII;
      }
      bw.WriteInt(DefRadix, "Radix");
      bw.WriteInt(rbDigAuto.Checked ? 0 : (int)udDigits.Value, "DigitCountAutomatic");
      bw.WriteInt(rbDigExact.Checked ? 1 : (rbDigMax.Checked ? 2 : 0), "DigitCountExact");
      bw.WriteString(tbPrefix.Text, "Prefix");
      bw.AscendStructure();
    }

    public void UpdateTabPage()
    {
      // To avoid errors when fProject is not yet constructed due to error call first param is fProject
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
      // MISABEX templates hide the format, length and prefix groups; only the bit selection stays
      // visible.
      bool Visible = ((fProject.shAppTemplate.ProjectTemplate.CustomType != ProjectTemplate.CustomTypes.MISABEX));
      gbLengthOfOutput.Visible = Visible;
      gbOutputFormat.Visible = Visible;
      gbPrefix.Visible = Visible;

      udFirstBit.Enabled = rbOutputSomeBits.Checked;
      udBitCount.Enabled = rbOutputSomeBits.Checked;
    }
    private void rbOutputSomeBits_CheckedChanged(object sender, EventArgs e)
    {
      UpdateTabPage();
    }

    private void rbOutputAllBits_CheckedChanged(object sender, EventArgs e)
    {
      UpdateTabPage();
    }

    /// <summary>
    /// Example: maximum 26, BitCount 26, FirstBit raised to 4 shrinks BitCount to 22. That change
    /// fires udBitCount_ValueChanged, which finds the sum equal to the maximum and does nothing.
    /// </summary>
    private void udFirstBit_ValueChanged(object sender, EventArgs e)
    {
      // Adapt BitCount, so that FirstBit + BitCount <= BitMax
      if (udFirstBit.Value + udBitCount.Value > udBitCount.Maximum)
      {
        udBitCount.Value = udBitCount.Maximum - udFirstBit.Value;
      }
    }

    /// <summary>
    /// Example: maximum 26, FirstBit 4, BitCount raised to 26 moves FirstBit back to 0.
    /// </summary>
    private void udBitCount_ValueChanged(object sender, EventArgs e)
    {
      // Adapt FirstBit, so that FirstBit + BitCount <= BitMax
      if (udFirstBit.Value + udBitCount.Value > udBitCount.Maximum)
      {
        udFirstBit.Value = udBitCount.Maximum - udBitCount.Value;
      }
    }

    /// <summary>
    /// Runs for the button being unchecked as well as the one being checked; any non-Automatic mode
    /// resets the count to 8.
    /// </summary>
    private void rbDig_CheckedChanged(object sender, EventArgs e)
    {
      if (rbDigAuto.Checked == true)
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

    private void udDigits_ValueChanged(object sender, EventArgs e)
    {
      // Reaching zero switches to Automatic, matching the zero that Serialize writes for that
      // mode.
      if (udDigits.Value == 0)
      {
        udDigits.Enabled = false;
        rbDigAuto.Checked = true;
      }
    }


    /// <summary>
    /// Writes one field's section of C code. The emitted lines use names such as CardData,
    /// WritePos, SumBitCnt and MIN that the surrounding generated code has to declare. OSDP copies
    /// raw bits and ignores radix, prefix and digit settings; the other path appends text to
    /// CardString.
    /// </summary>
    public void GenerateField(StreamWriter sw, int FieldIndex, string Text, bool IsOSDP)
    {
      Text += " (";
      if (IsOSDP)
      {
        Text += "Raw Binary";
      }
      else
      {

        if (rbOutputASCII.Checked)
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
      }
      Text += ")";

      // Example: Text "Field 1" in hexadecimal gives "    // ------ Field 1 (Hexadecimal) " padded
      // with dashes to 70 characters.
      sw.WriteLine(("    // ------ " + Text + " ").PadRight(70, '-'));
      if (IsOSDP)
      {
        // The field is capped by the bits still free in the output, MaxOutByteCnt*8 - SumBitCnt,
        // so it cannot overrun OutBits.
        if (rbOutputSomeBits.Checked == true)
        {
          // User defined limit to BitCount
          sw.WriteLine("    FieldBitCnt = MIN({0},MaxOutByteCnt*8 - SumBitCnt);", udBitCount.Value);  // DataBitCnt + BitCount
        }
        else
        {
          // Unlimited number of bits
          sw.WriteLine("    FieldBitCnt = MIN(CardDataBitCnt,MaxOutByteCnt*8 - SumBitCnt);");  // Use size of CardData = DataByteCnt
        }
        sw.WriteLine("    CopyBits(OutBits,SumBitCnt,CardData,{0},FieldBitCnt);", rbOutputSomeBits.Checked ? udFirstBit.Value : 0);
        sw.WriteLine("    SumBitCnt += FieldBitCnt;");
      }
      else
      {
        if (tbPrefix.Text != "")
        { // A prefix was defined
          // The name carries FieldIndex + 1, so each field gets its own constant; the prefix text
          // is written between the quotes as-is.
          sw.WriteLine("    const char *Prefix{0} = \"{1}\";", FieldIndex + 1, tbPrefix.Text);
          // The prefix is cut to the space left in CardString before it is copied.
          sw.WriteLine("    RemainingDigits = MaxCardStringLen - strlen(CardString);");
          sw.WriteLine("    MaxFieldDigits = MIN(RemainingDigits,strlen(Prefix{0}));", FieldIndex + 1);
          sw.WriteLine("    strncpy(WritePos,Prefix{0},MaxFieldDigits);", FieldIndex + 1);
          sw.WriteLine("    WritePos += MaxFieldDigits;");
          sw.WriteLine("    *WritePos = 0;");
        }
        // General handling of (min/max/exact) number of digits
        sw.WriteLine("    RemainingDigits = MaxCardStringLen - strlen(CardString);");
        // MinimumDigits stays 0 for Automatic and Maximum modes, so the default binary or hexadecimal
        // padding below still applies to them.
        int MinimumDigits = 0;
        // Example: Exact with 8 digits when 5 characters remain gives MaxFieldDigits 5 and
        // MinFieldDigits 5.
        if (rbDigAuto.Checked)
        {
          sw.WriteLine("    // Output all digits of the field");
          MinimumDigits = 0;  // No limit => All FieldBits are taken
          sw.WriteLine("    MaxFieldDigits = RemainingDigits;");
          sw.WriteLine("    MinFieldDigits = 0;");
        }
        else if (rbDigMin.Checked)
        {
          MinimumDigits = (int)udDigits.Value;
          sw.WriteLine("    // Minimum length of output is {0} digits", MinimumDigits);
          sw.WriteLine("    MaxFieldDigits = RemainingDigits;");
          sw.WriteLine("    MinFieldDigits = MIN(MaxFieldDigits, {0});", MinimumDigits);
        }
        else if (rbDigExact.Checked)
        {
          MinimumDigits = (int)udDigits.Value;
          sw.WriteLine("    // Length of output is exactly {0} digits", MinimumDigits);
          sw.WriteLine("    MaxFieldDigits = MIN(RemainingDigits, {0});", MinimumDigits);
          sw.WriteLine("    MinFieldDigits = MIN(MaxFieldDigits, {0});", MinimumDigits);
        }
        else if (rbDigMax.Checked)
        {
          sw.WriteLine("    // Maximum length of output is {0} digits", (int)(udDigits.Value));
          MinimumDigits = 0;
          sw.WriteLine("    MaxFieldDigits = MIN(RemainingDigits, {0});", (int)udDigits.Value);
          sw.WriteLine("    MinFieldDigits = 0;");
        }
        else
        {
          // Reached only if no length button is checked.
          throw new System.ApplicationException("Unexpected selection for number of digits");
        }
        // General handling of (first/number) of bits = FirstBit, BitCount
        int FirstBit;
        if (rbOutputSomeBits.Checked == true)
        {
          // User defined some bits from the card data
          FirstBit = (int)udFirstBit.Value;
          sw.WriteLine("    FieldBitCnt = {0};", udBitCount.Value); // DataBitCnt + BitCount
        }
        else
        {
          // User defined all bits prom the card data
          FirstBit = 0;
          sw.WriteLine("    FieldBitCnt = CardDataBitCnt;");  // Use size of CardData = DataByteCnt
        }

        if (rbOutputASCII.Checked)
        {
          // Handle ASCII as a special case, because we do not need any converion at all
          sw.WriteLine("    DigitCnt = MIN((FieldBitCnt + 7) / 8, MaxFieldDigits);");
          sw.WriteLine("    FillByteCount = MAX(MinFieldDigits - DigitCnt, 0);");   // Fill rest with "0"
          sw.WriteLine("    FillBytes((byte *)WritePos, '0', FillByteCount);");
          sw.WriteLine("    WritePos += FillByteCount;");
          sw.WriteLine("    CopyBits((byte *)WritePos, 0, CardData, {0}, DigitCnt*8);", FirstBit);
          sw.WriteLine("    WritePos += DigitCnt;");
          sw.WriteLine("    *WritePos = 0;");
        }
        else
        {
          // Convert data with one of the other radix bases to a string representation
          int DefaultRadix = 16;
          if (rbOutputBin.Checked)
          {
            DefaultRadix = 2;
          }
          else if (rbOutputOct.Checked)
          {
            DefaultRadix = 8;
          }
          else if (rbOutputDec.Checked)
          {
            DefaultRadix = 10;
          }
          else if (rbOutputHex.Checked)
          {
            DefaultRadix = 16;
          }

          // Default padding applies only when no minimum was chosen.
          if ((DefaultRadix == 2) && (MinimumDigits == 0))
          { // Binary digits are default
            sw.WriteLine("    // By default, the number of digits of a binary number is set to the number of bits");
            sw.WriteLine("    MinFieldDigits = MAX(FieldBitCnt, MinFieldDigits);");
          }
          else if ((DefaultRadix == 16) && (MinimumDigits == 0))
          { // Hexadecimal digits are default
            sw.WriteLine("    // By default, the number of digits of a hexadecimal number is a multiple of two");
            // Example: 20 bits round up to 3 bytes, so at least 6 hexadecimal digits.
            sw.WriteLine("    MinFieldDigits = MAX((FieldBitCnt + 7) / 8 * 2, MinFieldDigits);");
          }

          sw.WriteLine("    // Convert data to ASCII using radix {0}", DefaultRadix);
          // The call's result advances WritePos past the converted text.
          sw.WriteLine("    WritePos += ConvertBinaryToString(CardData, {0}, FieldBitCnt, WritePos, {1}, MinFieldDigits, MaxFieldDigits);", FirstBit, DefaultRadix);
        }
      }
    }
  }
}
