/*
 * Lets the user build a Wiegand output format as an ordered list of parity, data and constant
 * fields. Each field lives as the only control on a tab page in tbcFields, and the tab order is
 * the output bit order. Paint, bit counting, serialization and code generation all walk the pages
 * in that order and add up each field's GetOutputBitInfo length. Every edit (add, remove, shift,
 * deserialize) ends in UpdateControls, which pushes the current input and output bit counts into
 * each field and repaints the bit diagram. GenerateFormat emits the non-parity fields first, then
 * the parity fields, then the total bit count.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
  public class SheetWiegandOutputFormat : SheetOutputFormat
  {
    /// <summary>
    /// Field type codes. AddField uses them to pick the field class, and Serialize writes them so
    /// Deserialize can rebuild the same classes.
    /// </summary>
    public const int WIEGAND_FIELD_PARITY = 1;
    public const int WIEGAND_FIELD_DATA = 2;
    public const int WIEGAND_FIELD_CONSTANT = 3;

    /// <summary>
    /// Left margin in pixels for both bit rows. The paint routine also subtracts it on the right
    /// when it sizes bits.
    /// </summary>
    private const int Frame = 8;
    private const int MaxBitWidth = 16; //pixel per bit
    private const int BitHeight = 16; //pixel per bit
    private const int BitStub = 3; //pixel
    private const int ParityBitHeight = 6; //pixel

    /// <summary>
    /// Recomputed on every paint from the picture box width. DrawBit and DrawParityBit read it, so
    /// it must be set before they run.
    /// </summary>
    int BitWidth = MaxBitWidth;

    private System.ComponentModel.IContainer components = null;
    private Button btAddParity;
    private Button btRemoveField;
    public TabControl tbcFields;
    private Button btShiftLeft;
    private Button btShiftRight;
    private Label lMoveField;
    private Button btAddData;
    private Button btAddConstant;
    private Label lFormat;
    public PictureBox pbFormat;

    /// <summary>
    /// Indexed by tab position, and the same index is used for the input row and the output row, so
    /// one field's bits share a colour in both rows. Positions from 16 upward fall back to gray.
    /// </summary>
    private Brush[] BrushSet = new Brush[] { Brushes.LightBlue, Brushes.Honeydew, Brushes.LightPink, 
      Brushes.BlanchedAlmond,Brushes.DarkTurquoise, Brushes.AliceBlue, Brushes.Cornsilk, Brushes.LightGreen, Brushes.Tomato, Brushes.Wheat, 
      Brushes.WhiteSmoke, Brushes.PowderBlue, Brushes.Pink, Brushes.LightSteelBlue, Brushes.PaleGreen, Brushes.DarkSalmon};


    //////////////////////////////////////////////////////////////////////////
    public SheetWiegandOutputFormat(FormProject fProject, ConfiguredType ConfType)
      : base(fProject,ConfType)
    {
      // Controls must exist before UpdateControls reads tbcFields and the buttons.
      InitializeComponent();

      UpdateControls();
    }

    //////////////////////////////////////////////////////////////////////////
    public void SetDefaultTouchOutputFormat()
    {
      // Builds a one-field pass-through: a data field that starts at input bit 0 and spans every
      // input bit.
      TabPageWiegandOutputFieldData oField = (TabPageWiegandOutputFieldData)AddField(SheetWiegandOutputFormat.WIEGAND_FIELD_DATA);
      oField.udFirstDataBit.Value = 0;
      oField.udDataBitCount.Value = CalcInputBitCount();

      // Event handling starts on the project's touch sheet only after the field values above have
      // been set.
      fProject.shTouchWiegandOutputFormat.StartEventHandling();
      UpdateControls();
    }

    //////////////////////////////////////////////////////////////////////////
    public TabPageWiegandOutputField AddField(int WiegandFieldType)
    {
      TabPageWiegandOutputField oField = null;

      // Any other code, for example an unknown integer read by Deserialize, leaves oField null and
      // reaches the exception below.
      switch(WiegandFieldType)
      {
        case WIEGAND_FIELD_PARITY: oField = new TabPageWiegandOutputFieldParity(this, WiegandFieldType); break;
        case WIEGAND_FIELD_DATA: oField = new TabPageWiegandOutputFieldData(this, WiegandFieldType); break;
        case WIEGAND_FIELD_CONSTANT: oField = new TabPageWiegandOutputFieldConstant(this, WiegandFieldType); break;
      }

      if (oField == null)
      {
        throw new ApplicationException("Internal error 452");
      }

      // The field becomes Controls[0] of a new page appended at the end, so it is last in bit
      // order. Every other method relies on that position when it casts Controls[0]. AddField does
      // not start the field's event handling; its callers do.
      TabPage oTabPage = new TabPage();
      oTabPage.Location = new Point(4, 22);
      oTabPage.Padding = new Padding(3);
      oTabPage.Size = new Size(328, 275);
      oTabPage.UseVisualStyleBackColor = true;
      oTabPage.Controls.Add(oField);

      tbcFields.Controls.Add(oTabPage);

      return oField;
    }

    //////////////////////////////////////////////////////////////////////////
    public int CalcOutputBitCount()
    {
      int Count = 0;

      foreach (TabPage oTabPage in tbcFields.TabPages)
      {
        TabPageWiegandOutputField oField = (TabPageWiegandOutputField)oTabPage.Controls[0];

        // Each field reports its own output bits, and their lengths add up to the Wiegand frame
        // length.
        Count += oField.GetOutputBitInfo().Length;
      }
      return Count;
    }

    //////////////////////////////////////////////////////////////////////////
    public void StartEventHandling()
    {
      foreach (TabPage oTabPage in tbcFields.TabPages)
      {
        TabPageWiegandOutputField oField = (TabPageWiegandOutputField)oTabPage.Controls[0];
        // Fields created through AddField during Deserialize get their event handling here.
        oField.StartEventHandlingInternal();
      }
    }

    //////////////////////////////////////////////////////////////////////////
    private void btShiftLeft_Click(object sender, EventArgs e)
    {
      if (tbcFields.TabPages.Count==0)
      {
        return;
      }

      int Index = tbcFields.SelectedIndex;
      // Also covers SelectedIndex -1 (nothing selected). The first page cannot move left.
      if (Index <= 0)
      {
        return;
      }

      TabPage oTabPage = tbcFields.TabPages[Index];
      // The page moves by removing it and reinserting it one slot earlier. For example, with three
      // pages the selected page at 2 ends at 1. Selection is then set again so the moved page
      // stays selected.
      tbcFields.TabPages.RemoveAt(Index);
      Index--;
      tbcFields.TabPages.Insert(Index, oTabPage);
      tbcFields.SelectedIndex = Index;
      UpdateControls();

    }

    //////////////////////////////////////////////////////////////////////////
    private void btShiftRight_Click(object sender, EventArgs e)
    {
      if (tbcFields.TabPages.Count == 0)
      {
        return;
      }

      int Index = tbcFields.SelectedIndex;
      // The last page cannot move right. With three pages, index 1 moves to 2 and index 2 is
      // refused.
      if (Index >= tbcFields.TabPages.Count - 1)
      {
        return;
      }

      TabPage oTabPage = tbcFields.TabPages[Index];
      tbcFields.TabPages.RemoveAt(Index);
      Index++;
      tbcFields.TabPages.Insert(Index, oTabPage);
      tbcFields.SelectedIndex = Index;
      UpdateControls();
    }

    //////////////////////////////////////////////////////////////////////////
    private void btAddParity_Click(object sender, EventArgs e)
    {
      // TestMaxFieldCount from the base sheet can refuse the add, and then nothing changes.
      if (!TestMaxFieldCount())
      {
        return;
      }

      // A field added by the user starts its event handling at once. The new page is then
      // selected, since it was appended last.
      AddField(WIEGAND_FIELD_PARITY).StartEventHandlingInternal();
      tbcFields.SelectedIndex = tbcFields.TabPages.Count - 1;
      UpdateControls();
    }

    //////////////////////////////////////////////////////////////////////////
    private void btAddData_Click(object sender, EventArgs e)
    {
      if (!TestMaxFieldCount())
      {
        return;
      }

      AddField(WIEGAND_FIELD_DATA).StartEventHandlingInternal();
      tbcFields.SelectedIndex = tbcFields.TabPages.Count - 1;
      UpdateControls();
    }

    //////////////////////////////////////////////////////////////////////////
    private void btAddConstant_Click(object sender, EventArgs e)
    {
      if (!TestMaxFieldCount())
      {
        return;
      }

      AddField(WIEGAND_FIELD_CONSTANT).StartEventHandlingInternal();
      tbcFields.SelectedIndex = tbcFields.TabPages.Count - 1;
      UpdateControls();
    }

    //////////////////////////////////////////////////////////////////////////
    private void btRemoveField_Click(object sender, EventArgs e)
    {
      if (tbcFields.TabPages.Count==0)
      {
        fProject.Log.WriteLine("There is nothing to remove");
        return;
      }
      // The selected page is removed. Its field goes with the page and no longer counts toward
      // bits, paint or generation.
      int Index = tbcFields.SelectedIndex;
      tbcFields.TabPages.RemoveAt(Index);

      if (Index < tbcFields.TabPages.Count)
      {
        tbcFields.SelectedIndex = tbcFields.TabPages.Count;
      }
      else if (Index > 1)
      {
        tbcFields.SelectedIndex = Index - 1;
      }

      UpdateControls();
    }

    //////////////////////////////////////////////////////////////////////////
    private void DrawText(Graphics g, string Text, int x, int y, StringAlignment HorizontalAlignment, StringAlignment VerticalAlignment)
    {
      // The alignments pick which side of (x, y) the text sits on. For example, Center with Far
      // centres the text just above the point, which is how the tick numbers are placed.
      StringFormat String_Format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
      String_Format.Alignment = HorizontalAlignment;
      String_Format.LineAlignment = VerticalAlignment;
      g.DrawString(Text, Font, Brushes.Black, x, y, String_Format);
    }

    //////////////////////////////////////////////////////////////////////////
    private void DrawBit(Graphics g, int x, int y, Brush brush, bool Invert, string Text="")
    {
      // A bit labelled "?" is always filled red, whatever brush is passed.
      g.FillRectangle(Text=="?"?Brushes.Red:brush, x, y, BitWidth, BitHeight);
      g.DrawRectangle(Pens.DarkGray, x, y, BitWidth, BitHeight);

      if (Text == "")
      {
        return;
      }

      StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
      stringFormat.Alignment = StringAlignment.Center;
      stringFormat.LineAlignment = StringAlignment.Center;

      // Centres the label in the cell. With BitWidth 16 the text centre is x + 9, y + 9.
      DrawText(g, Text, x + (BitWidth / 2) + 1, y + (BitHeight / 2) + 1, StringAlignment.Center, StringAlignment.Center);
    }

    //////////////////////////////////////////////////////////////////////////
    private void DrawParityBit(Graphics g, int x, int y, Brush brush)
    {
      // The parity marker is a 6 px bar drawn beneath the output row, not a full bit cell.
      g.FillRectangle(brush, x, y, BitWidth, ParityBitHeight);
      g.DrawRectangle(Pens.DarkGray, x, y, BitWidth, ParityBitHeight);
    }

    //////////////////////////////////////////////////////////////////////////
    private void pbFormat_Paint(object sender, PaintEventArgs e)
    {
      Graphics g = e.Graphics;

      int Width = pbFormat.Width;
      int Height = pbFormat.Height;

      // Clears the box first, so an error message drawn in the catch block is not overlaid on an
      // old diagram.
      g.FillRectangle(Brushes.White, 0, 0, Width, Height);

      try
      {
        int InputBitCount = CalcInputBitCount();
        // Any exception in this block, this one included, is caught below and its message is drawn
        // instead of the diagram.
        if (InputBitCount == 0)
        {
          throw new ApplicationException("Please create a data source with a constant number of bits.");
        }
        int OutputBitCount = CalcOutputBitCount();

        int MaxBitCount = Math.Max(InputBitCount, OutputBitCount);
        // Both rows share one bit width, sized by the longer row, using integer division. The box
        // is 474 px wide, leaving 458 px. 26 bits gives 17 px, clamped to 16; 40 bits gives 11.
        // InputBitCount is at least 1 here, so MaxBitCount is never zero.
        BitWidth = (Width - 2 * Frame) / MaxBitCount;
        if (BitWidth > MaxBitWidth)
        {
          BitWidth = MaxBitWidth;
        }

        // Top of the input row. Its caption ends at y - 16 because of Far vertical alignment.
        int y = 32;

        DrawText(g, String.Format("Input Data ({0} Bits):", InputBitCount), 3, y - 16, StringAlignment.Near, StringAlignment.Far);

        // Runs one step past the last bit so the end tick is drawn. Ticks above the row fall every
        // 8 bits and ticks below every 10 bits. For 26 bits, the top ticks are 0, 8, 16, 24 and
        // 26, and the bottom ticks are 0, 10, 20 and 26.
        for (int i = 0; i < InputBitCount + 1; i++)
        {
          if (i < InputBitCount)
          {
            DrawBit(g, Frame + i * BitWidth, y, Brushes.White, false, "");
          }
          if ((i % 8 == 0) || (i == InputBitCount))
          {
            g.DrawLine(Pens.DarkGray, Frame + i * BitWidth, y - 3, Frame + i * BitWidth, y);
            DrawText(g, String.Format("{0}", i), Frame + i * BitWidth, y - 2, StringAlignment.Center, StringAlignment.Far);
          }
          if ((i % 10 == 0) || (i == InputBitCount))
          {
            g.DrawLine(Pens.DarkGray, Frame + i * BitWidth, y + BitHeight, Frame + i * BitWidth, y + BitHeight + BitStub);
            DrawText(g, String.Format("{0}", i), Frame + i * BitWidth, y + BitHeight + BitStub + 1, StringAlignment.Center, StringAlignment.Near);
          }
        }

        //draw the input fields
        for (int i = 0; i < tbcFields.TabPages.Count; i++)
        {
          TabPageWiegandOutputField oWOFormat = (TabPageWiegandOutputField)tbcFields.TabPages[i].Controls[0];

          // Parity fields are left out of the input row. Their covered bits are drawn under the
          // output row instead.
          if (oWOFormat is TabPageWiegandOutputFieldParity)
          {
            continue;
          }

          Brush brush = i >= BrushSet.Length ? Brushes.Gray : BrushSet[i];

          foreach (WiegandInputBitInfo BitInfo in oWOFormat.GetInputBitInfo())
          {
            // Colours the input positions the field reads. A later field overdraws an earlier one
            // at the same index.
            DrawBit(g, Frame + BitInfo.BitIndex * BitWidth, y, brush, false, BitInfo.Text);
          }
        }

        y = 96;
        DrawText(g, String.Format("Wiegand Output ({0} Bits):", OutputBitCount), 3, y - 16, StringAlignment.Near, StringAlignment.Far);

        for (int i = 0; i < OutputBitCount + 1; i++)
        {
          if (i < OutputBitCount)
          {
            DrawBit(g, Frame + i * BitWidth, y, Brushes.White, false, "");
          }
          if ((i % 8 == 0) || (i == OutputBitCount))
          {
            g.DrawLine(Pens.DarkGray, Frame + i * BitWidth, y - 3, Frame + i * BitWidth, y);
            DrawText(g, String.Format("{0}", i), Frame + i * BitWidth, y - 2, StringAlignment.Center, StringAlignment.Far);
          }
          if ((i % 10 == 0) || (i == OutputBitCount))
          {
            // Bottom ticks here reach ParityBitHeight further down, so they clear the parity bars.
            g.DrawLine(Pens.DarkGray, Frame + i * BitWidth, y + BitHeight, Frame + i * BitWidth, y + BitHeight + ParityBitHeight + BitStub);
            DrawText(g, String.Format("{0}", i), Frame + i * BitWidth, y + BitHeight + ParityBitHeight + BitStub + 1, StringAlignment.Center, StringAlignment.Near);
          }
        }

        //draw the output fields
        int Count = 0;
        // Count is the running output position across fields in tab order. This matches how
        // CalcOutputBitCount and GenerateFormat lay fields out.
        for (int i = 0; i < tbcFields.TabPages.Count; i++)
        {
          TabPageWiegandOutputField oWOFormat = (TabPageWiegandOutputField)tbcFields.TabPages[i].Controls[0];
          Brush brush = i >= BrushSet.Length ? Brushes.Gray : BrushSet[i];

          foreach (WiegandOutputBitInfo BitInfo in oWOFormat.GetOutputBitInfo())
          {
            DrawBit(g, Frame + (Count * BitWidth), y, brush, false, BitInfo.Text);
            Count++;
          }

          if (oWOFormat is TabPageWiegandOutputFieldParity)
          {
            // The bits a parity field covers (its input bit indexes) are marked by bars of the
            // field's colour under those output positions.
            foreach (WiegandInputBitInfo BitInfo in oWOFormat.GetInputBitInfo())
            {
              DrawParityBit(g, Frame + BitInfo.BitIndex * BitWidth, y + BitHeight, brush);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The message is centred in the whole box.
        StringFormat sfds1 = new StringFormat();
        sfds1.Alignment = StringAlignment.Center;
        sfds1.LineAlignment = StringAlignment.Center;
        e.Graphics.DrawString(ex.Message, Font, Brushes.Black, new Rectangle(0, 0, Width, Height), sfds1);
      }
    }

    //////////////////////////////////////////////////////////////////////////
    public override void UpdateControls()
    {
      int InputBitCount = CalcInputBitCount();
      foreach (TabPage oTabPage in tbcFields.TabPages)
      {
        TabPageWiegandOutputField oField = (TabPageWiegandOutputField)oTabPage.Controls[0];

        // Every field must see the input count before the output total is summed below, so the
        // total includes whatever those updates change.
        oField.UpdateInputBitCount(InputBitCount);
      }

      int OutputBitCount = CalcOutputBitCount();
      foreach (TabPage oTabPage in tbcFields.TabPages)
      {
        TabPageWiegandOutputField oField = (TabPageWiegandOutputField)oTabPage.Controls[0];

        oField.UpdateOutputBitCount(OutputBitCount);
      }

      // Moving needs at least two pages and room in that direction, matching the checks in the
      // shift handlers.
      btShiftLeft.Enabled = (tbcFields.TabPages.Count > 1) && (tbcFields.SelectedIndex > 0);
      btShiftRight.Enabled = (tbcFields.TabPages.Count > 1) && (tbcFields.SelectedIndex < tbcFields.TabPages.Count - 1);

      for (int i = 0; i < tbcFields.TabPages.Count; i++)
      {
        //systematic naming of the fields
        TabPageWiegandOutputField oField = (TabPageWiegandOutputField)tbcFields.TabPages[i].Controls[0];

        // Pages are renamed page0, page1, … and given TabIndex position + 1, so names and tab
        // order follow moves and removals.
        tbcFields.TabPages[i].Name = String.Format("page{0}", i);
        tbcFields.TabPages[i].TabIndex = i + 1;
        oField.UpdateControls();
      }

      // Invalidate schedules pbFormat_Paint, so the diagram reflects the counts just pushed into
      // the fields.
      pbFormat.Invalidate();
    }

    //////////////////////////////////////////////////////////////////////////
    public override int GetFieldCount()
    {
      return tbcFields.TabPages.Count;
    }

    //////////////////////////////////////////////////////////////////////////
    public override void RemoveFields()
    {
      // Always removes index 0 until no pages remain.
      while (GetFieldCount() > 0)
      {
        tbcFields.TabPages.RemoveAt(0);
      }
    }

    //////////////////////////////////////////////////////////////////////////
    public void Deserialize(ProjectReader br)
    {
      // Existing fields are dropped so the loaded list replaces them rather than adding to them.
      while (tbcFields.TabPages.Count>0)
      {
        tbcFields.TabPages.RemoveAt(0);
      }

      // Layout: field count, then for each field its type code followed by its own data. This
      // mirrors Serialize. An unknown type code throws from AddField.
      int TabCount = br.ReadInt();
      for (int i = 0; i<TabCount; i++)
      {
        int Type = br.ReadInt();
        TabPageWiegandOutputField oField = AddField(Type); 
        oField.Deserialize(br);
      }
      UpdateControls();
    }

    //////////////////////////////////////////////////////////////////////////
    public void Serialize(ProjectWriter bw)
    {
      // The count and fields are written inside a structure named "WiegandOutputFormat". TabCount
      // equals TabPages.Count.
      bw.DescendStructure("WiegandOutputFormat");

      bw.WriteInt(tbcFields.TabCount, "TabCount");
      foreach (TabPage oTabPage in tbcFields.TabPages)
      {
        TabPageWiegandOutputField oField = (TabPageWiegandOutputField)oTabPage.Controls[0];
        bw.WriteInt(oField.Type, "");
        oField.Serialize(bw);
      }

      bw.AscendStructure();
    }


    //////////////////////////////////////////////////////////////////////////
    public void GenerateFormat(StreamWriter sw)
    {
      // BitIndex is each field's absolute start in the output frame. It advances by every field's
      // length, parity fields included, in both passes.
      int BitIndex = 0; //tracks the absolute index into output wiegand bit sequence

      //Field Variables Section

      //we have to first generate all the non parity fields, because the parity oField contains the bit index where the parity
      //mask is applied.

      for (int i = 0; i < tbcFields.TabPages.Count; i++)
      {
        TabPage oTabPage = tbcFields.TabPages[i];
        TabPageWiegandOutputField oField = (TabPageWiegandOutputField)oTabPage.Controls[0];

        if (oField is TabPageWiegandOutputFieldParity)
        {
          //delay parity
        }
        else
        {
          // Fields, parity included, start where the previous ones ended. For parity(1), data(24),
          // parity(1), the data field gets start 1, and the parity fields get 0 and 25 in the
          // second pass. The page index and tab text are also passed to each field.
          oField.GenerateField(sw, i, oTabPage.Text, BitIndex);
        }
        BitIndex += oField.GetOutputBitInfo().Length;
      }

      //generate parity field
      BitIndex = 0; //tracks the absolute index into output wiegand bit sequence

      for (int i = 0; i < tbcFields.TabPages.Count; i++)
      {
        TabPage oTabPage = tbcFields.TabPages[i];
        TabPageWiegandOutputField oField = (TabPageWiegandOutputField)oTabPage.Controls[0];

        if (oField is TabPageWiegandOutputFieldParity)
        {
          // Parity output is written only after every other field, at the same start positions the
          // first pass would have given.
          oField.GenerateField(sw, i, oTabPage.Text, BitIndex);
        }

        BitIndex += oField.GetOutputBitInfo().Length;
      }

      //computation section: startup
      sw.WriteLine("        // ".PadRight(70, '-'));

      // After the second pass BitIndex equals the sum of all field lengths, the same value as
      // CalcOutputBitCount, and it is written as the frame length.
      sw.WriteLine(String.Format("        *OutBitCnt = {0};", BitIndex));
    }

    protected override void Dispose(bool disposing)
    {
      // components is only released when disposing is true and it was created.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the controls and wires the button Click handlers and pbFormat's Paint handler.
    /// Nothing is drawn or counted until UpdateControls runs after this.
    /// </summary>
    private void InitializeComponent()
    {
      tbcFields = new TabControl();
      btAddParity = new Button();
      btRemoveField = new Button();
      lMoveField = new Label();
      btShiftRight = new Button();
      btShiftLeft = new Button();
      btAddData = new Button();
      btAddConstant = new Button();
      lFormat = new Label();
      pbFormat = new PictureBox();
      ((System.ComponentModel.ISupportInitialize)pbFormat).BeginInit();
      SuspendLayout();
      // 
      // tbcFields
      // 
      tbcFields.Location = new Point(3, 3);
      tbcFields.Name = "tbcFields";
      tbcFields.SelectedIndex = 0;
      tbcFields.Size = new Size(351, 191);
      tbcFields.TabIndex = 40;
      // 
      // btAddParity
      // 
      btAddParity.Location = new Point(368, 56);
      btAddParity.Name = "btAddParity";
      btAddParity.Size = new Size(96, 30);
      btAddParity.TabIndex = 41;
      btAddParity.Text = "Add Parity";
      btAddParity.UseVisualStyleBackColor = true;
      btAddParity.Click += btAddParity_Click;
      // 
      // btRemoveField
      // 
      btRemoveField.Location = new Point(368, 164);
      btRemoveField.Name = "btRemoveField";
      btRemoveField.Size = new Size(96, 30);
      btRemoveField.TabIndex = 42;
      btRemoveField.Text = "Remove Field";
      btRemoveField.Click += btRemoveField_Click;
      // 
      // lMoveField
      // 
      lMoveField.AutoSize = true;
      lMoveField.Location = new Point(365, 4);
      lMoveField.Name = "lMoveField";
      lMoveField.Size = new Size(59, 13);
      lMoveField.TabIndex = 45;
      lMoveField.Text = "Move Field";
      // 
      // btShiftRight
      // 
      btShiftRight.Image = Properties.Resources.Arrow_Right_23x21;
      btShiftRight.Location = new Point(419, 20);
      btShiftRight.Name = "btShiftRight";
      btShiftRight.Size = new Size(45, 30);
      btShiftRight.TabIndex = 44;
      btShiftRight.UseVisualStyleBackColor = true;
      btShiftRight.Click += btShiftRight_Click;
      // 
      // btShiftLeft
      // 
      btShiftLeft.Image = Properties.Resources.Arrow_Left_23x21;
      btShiftLeft.Location = new Point(368, 20);
      btShiftLeft.Name = "btShiftLeft";
      btShiftLeft.Size = new Size(45, 30);
      btShiftLeft.TabIndex = 43;
      btShiftLeft.UseVisualStyleBackColor = true;
      btShiftLeft.Click += btShiftLeft_Click;
      // 
      // btAddData
      // 
      btAddData.Location = new Point(368, 92);
      btAddData.Name = "btAddData";
      btAddData.Size = new Size(96, 30);
      btAddData.TabIndex = 46;
      btAddData.Text = "Add Data";
      btAddData.UseVisualStyleBackColor = true;
      btAddData.Click += btAddData_Click;
      // 
      // btAddConstant
      // 
      btAddConstant.Location = new Point(368, 128);
      btAddConstant.Name = "btAddConstant";
      btAddConstant.Size = new Size(96, 30);
      btAddConstant.TabIndex = 47;
      btAddConstant.Text = "Add Constant";
      btAddConstant.UseVisualStyleBackColor = true;
      btAddConstant.Click += btAddConstant_Click;
      // 
      // lFormat
      // 
      lFormat.AutoSize = true;
      lFormat.Location = new Point(3, 205);
      lFormat.Name = "lFormat";
      lFormat.Size = new Size(88, 13);
      lFormat.TabIndex = 48;
      lFormat.Text = "Wiegand Format:";
      // 
      // pbFormat
      // 
      pbFormat.Location = new Point(3, 221);
      pbFormat.Name = "pbFormat";
      pbFormat.Size = new Size(474, 136);
      pbFormat.TabIndex = 49;
      pbFormat.TabStop = false;
      pbFormat.Paint += pbFormat_Paint;
      // 
      // SheetWiegandOutputFormat
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(pbFormat);
      Controls.Add(lFormat);
      Controls.Add(btAddConstant);
      Controls.Add(btAddData);
      Controls.Add(lMoveField);
      Controls.Add(btShiftRight);
      Controls.Add(btShiftLeft);
      Controls.Add(btRemoveField);
      Controls.Add(btAddParity);
      Controls.Add(tbcFields);
      Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      Name = "SheetWiegandOutputFormat";
      Size = new Size(480, 360);
      ((System.ComponentModel.ISupportInitialize)pbFormat).EndInit();
      ResumeLayout(false);
      PerformLayout();

    }

  }
}
