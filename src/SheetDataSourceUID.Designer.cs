using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
  public partial class SheetDataSourceUID : UserControl, ITagDataReader
  {
    private FormProject fProject;

    private UIDLengths Lengths;

    private System.ComponentModel.IContainer components;

    private Label label3;

    public ComboBox cbBitCount;

    private ListBox lbBlacklisted;

    private System.Windows.Forms.Button btAdd;

    private System.Windows.Forms.TextBox tbID;

    private System.Windows.Forms.Button btDelete;

    private System.Windows.Forms.Button btEdit;

    private System.Windows.Forms.Label lBlacklisted;

    private System.Windows.Forms.GroupBox gbUIDBlacklist;

    private System.Windows.Forms.GroupBox gbUIDLengthFilter;

    private System.Windows.Forms.Label lHintBLELC;

    public SheetDataSourceUID(FormProject fProject, UIDLengths Lengths)
    {
      this.InitializeComponent();

      this.fProject = fProject;

      // add possible entreis with lengths taken from valid languages to combobox
      this.Lengths = Lengths;
      Lengths.FillComboBox(this.cbBitCount);

      // special care if base language of master card is currently used
      if (Lengths != null && Lengths.Lengths.Length == 1 && Lengths.Lengths[0] == 48)
        lHintBLELC.Visible = true;

    }


    private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.fProject.UpdateNodeText();
    }

    public int GetUIDBitCount()
    {
      if (this.cbBitCount.Items.Count == 1) // special handling for MasterCard BLELC (where only 48 bits are allowed)
        return ((BitCountItem)this.cbBitCount.Items[0]).BitCount;
      else // default (and normal) behaviour
        return ((BitCountItem)this.cbBitCount.SelectedItem).BitCount;
    }

    public void SetUIDBitCount(int BitCount)
    {
      BitCountItem BitCountItem = new BitCountItem(BitCount);
      int Index = this.cbBitCount.Items.IndexOf(BitCountItem);
      if (Index < 0)
        Index = this.cbBitCount.Items.Add(BitCountItem);
      this.cbBitCount.SelectedIndex = Index;
    }

    /// <summary>
    /// tries to add an ID Blacklist item to the project
    /// </summary>
    private void btAdd_Click(object sender, EventArgs e)
    {
      try
      {
        // convert string to bytes
        byte[] IDBytes = Tools.ConvHexBytesSeparatedBySpaceToBytes(this.tbID.Text);
        if (IDBytes == null)
          throw new ApplicationException("Value contains illegal hex data");

        if (IDBytes.Length == 0)
          throw new ApplicationException("Please specify at least one byte");

        if (IDBytes.Length > 16)
          throw new ApplicationException("Please specify a maximum of 16 bytes");

        foreach (BlacklistItem BI in this.lbBlacklisted.Items)
        {
          if (Tools.CompBytes(BI.Bytes, IDBytes))
            throw new ApplicationException("This value is already contained in the list");
        }

        this.lbBlacklisted.Items.Add(new BlacklistItem(IDBytes));
        this.tbID.Text = "";
      }
      catch (Exception ex)
      {
        fProject.Log.WriteLine(ex.Message);
      }
    }

    private void btEdit_Click(object sender, EventArgs e)
    {
      try
      {
        int Index = this.lbBlacklisted.SelectedIndex;
        if (Index < 0)
          throw new ApplicationException("Please select an item");

        this.tbID.Text = Tools.ConvBytesToHexStringWithSpace(((BlacklistItem)this.lbBlacklisted.Items[Index]).Bytes);
        this.lbBlacklisted.Items.RemoveAt(Index);
        this.tbID.Focus();
      }
      catch (Exception ex)
      {
        fProject.Log.WriteLine(ex.Message);
      }
    }

    private void btDelete_Click(object sender, EventArgs e)
    {
      try
      {
        int Index = this.lbBlacklisted.SelectedIndex;
        if (Index < 0)
          throw new ApplicationException("Please select an item");

        this.lbBlacklisted.Items.RemoveAt(Index);
      }
      catch (Exception ex)
      {
        fProject.Log.WriteLine(ex.Message);
      }
    }


    public string GetDescription()
    {
      int BitCnt = GetDataBitCount();
      if (BitCnt == 0)
        return "UID, any length";
      else
        return string.Format("UID, {0} bits", BitCnt);
    }

    public int GetDataBitCount()
    {
      return this.GetUIDBitCount();
    }

    public string GetLFMask()
    {
      return null;
    }

    public string GetHFMask1()
    {
      return null;
    }

    public string GetHFMask2()
    {
      return null;
    }

    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SheetDataSourceUID));
            this.cbBitCount = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbBlacklisted = new System.Windows.Forms.ListBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.tbID = new System.Windows.Forms.TextBox();
            this.btDelete = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.lBlacklisted = new System.Windows.Forms.Label();
            this.gbUIDBlacklist = new System.Windows.Forms.GroupBox();
            this.gbUIDLengthFilter = new System.Windows.Forms.GroupBox();
            this.lHintBLELC = new System.Windows.Forms.Label();
            this.gbUIDBlacklist.SuspendLayout();
            this.gbUIDLengthFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbBitCount
            // 
            this.cbBitCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBitCount.FormattingEnabled = true;
            this.cbBitCount.Location = new System.Drawing.Point(196, 24);
            this.cbBitCount.Name = "cbBitCount";
            this.cbBitCount.Size = new System.Drawing.Size(106, 21);
            this.cbBitCount.TabIndex = 4;
            this.cbBitCount.SelectedIndexChanged += new System.EventHandler(this.cbBitCount_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(157, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Accept UID with number of bits:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbBlacklisted
            // 
            this.lbBlacklisted.FormattingEnabled = true;
            this.lbBlacklisted.Location = new System.Drawing.Point(13, 73);
            this.lbBlacklisted.Name = "lbBlacklisted";
            this.lbBlacklisted.Size = new System.Drawing.Size(240, 69);
            this.lbBlacklisted.TabIndex = 7;
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(259, 18);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(70, 26);
            this.btAdd.TabIndex = 8;
            this.btAdd.Text = "Add";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // tbID
            // 
            this.tbID.Location = new System.Drawing.Point(13, 22);
            this.tbID.Name = "tbID";
            this.tbID.Size = new System.Drawing.Size(240, 20);
            this.tbID.TabIndex = 9;
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(259, 116);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(70, 26);
            this.btDelete.TabIndex = 10;
            this.btDelete.Text = "Delete";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(259, 84);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(70, 26);
            this.btEdit.TabIndex = 11;
            this.btEdit.Text = "Edit";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // lBlacklisted
            // 
            this.lBlacklisted.AutoSize = true;
            this.lBlacklisted.Location = new System.Drawing.Point(10, 57);
            this.lBlacklisted.Name = "lBlacklisted";
            this.lBlacklisted.Size = new System.Drawing.Size(207, 13);
            this.lBlacklisted.TabIndex = 12;
            this.lBlacklisted.Text = "IDs with following start pattern are ignored:";
            // 
            // gbUIDBlacklist
            // 
            this.gbUIDBlacklist.Controls.Add(this.lBlacklisted);
            this.gbUIDBlacklist.Controls.Add(this.btEdit);
            this.gbUIDBlacklist.Controls.Add(this.btDelete);
            this.gbUIDBlacklist.Controls.Add(this.tbID);
            this.gbUIDBlacklist.Controls.Add(this.btAdd);
            this.gbUIDBlacklist.Controls.Add(this.lbBlacklisted);
            this.gbUIDBlacklist.Location = new System.Drawing.Point(69, 192);
            this.gbUIDBlacklist.Name = "gbUIDBlacklist";
            this.gbUIDBlacklist.Size = new System.Drawing.Size(335, 153);
            this.gbUIDBlacklist.TabIndex = 13;
            this.gbUIDBlacklist.TabStop = false;
            this.gbUIDBlacklist.Text = "UID Black List";
            // 
            // gbUIDLengthFilter
            // 
            this.gbUIDLengthFilter.Controls.Add(this.label3);
            this.gbUIDLengthFilter.Controls.Add(this.cbBitCount);
            this.gbUIDLengthFilter.Location = new System.Drawing.Point(69, 90);
            this.gbUIDLengthFilter.Name = "gbUIDLengthFilter";
            this.gbUIDLengthFilter.Size = new System.Drawing.Size(335, 62);
            this.gbUIDLengthFilter.TabIndex = 14;
            this.gbUIDLengthFilter.TabStop = false;
            this.gbUIDLengthFilter.Text = "UID Length Filter";
            // 
            // lHintBLELC
            // 
            this.lHintBLELC.AutoSize = true;
            this.lHintBLELC.BackColor = System.Drawing.Color.Moccasin;
            this.lHintBLELC.Location = new System.Drawing.Point(28, 13);
            this.lHintBLELC.Name = "lHintBLELC";
            this.lHintBLELC.Size = new System.Drawing.Size(424, 65);
            this.lHintBLELC.TabIndex = 15;
            this.lHintBLELC.Text = resources.GetString("lHintBLELC.Text");
            this.lHintBLELC.Visible = false;
            // 
            // SheetDataSourceUID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lHintBLELC);
            this.Controls.Add(this.gbUIDLengthFilter);
            this.Controls.Add(this.gbUIDBlacklist);
            this.Name = "SheetDataSourceUID";
            this.Size = new System.Drawing.Size(480, 360);
            this.gbUIDBlacklist.ResumeLayout(false);
            this.gbUIDBlacklist.PerformLayout();
            this.gbUIDLengthFilter.ResumeLayout(false);
            this.gbUIDLengthFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    public class BlacklistItem
    {
      public byte[] Bytes;

      public BlacklistItem(byte[] Bytes)
      {
        this.Bytes = Bytes;
      }

      public override string ToString()
      {
        return Tools.ConvBytesToHexStringWithSpace(this.Bytes);
      }
    }

    public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
    {
    }

    public void GenerateVariables(StreamWriter sw, int NodeIndex)
    {
      if (this.lbBlacklisted.Items.Count == 0)
        return;

      // Generate Blacklist (1)
      for (int i = 0; i < this.lbBlacklisted.Items.Count; i++)
      {
        BlacklistItem BI = (BlacklistItem)this.lbBlacklisted.Items[i];
        sw.WriteLine("const byte Type" + (NodeIndex + 1).ToString() + "BlacklistItem" + i.ToString() + "[] = { " + BI.Bytes.Length.ToString() + "," + Tools.ConvBytesToCHexString(BI.Bytes) + " };");
      }

      // Generate Blacklist (2)
      sw.WriteLine("const byte* Type" + (NodeIndex + 1).ToString() + "Blacklist[] =");
      sw.WriteLine("{");
      for (int i = 0; i < this.lbBlacklisted.Items.Count; i++)
      {
        BlacklistItem BI = (BlacklistItem)this.lbBlacklisted.Items[i];
        sw.WriteLine("    Type" + (NodeIndex + 1).ToString() + "BlacklistItem" + i.ToString() + (i < this.lbBlacklisted.Items.Count - 1 ? "," : ""));
      }
      sw.WriteLine("};");
    }

    public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
    {
    }

    public void GenerateRequest(StreamWriter sw, int NodeIndex)
    {
      int IDBitCnt = ((BitCountItem)this.cbBitCount.SelectedItem).BitCount;

      if (IDBitCnt > 0)
      {
        sw.WriteLine("    if (IDBitCnt != {0})", IDBitCnt);
        sw.WriteLine("        return false;");
      }

      if (this.lbBlacklisted.Items.Count > 0)
      {
        sw.WriteLine("    for (int i=0; i<{0}; i++)", this.lbBlacklisted.Items.Count);
        sw.WriteLine("    {");
        sw.WriteLine("        int CmpCnt = MIN((IDBitCnt+7)/8,Type{0}Blacklist[i][0]);", (NodeIndex + 1).ToString());
        sw.WriteLine("        if (CompBytes(ID,&Type{0}Blacklist[i][1],CmpCnt))", (NodeIndex + 1).ToString());
        sw.WriteLine("            return false;");
        sw.WriteLine("    }");
      }

      sw.WriteLine("    CardDataBitCnt = MIN(IDBitCnt,sizeof(CardData)*8);");
      sw.WriteLine("    CopyBits(CardData,0,ID,0,CardDataBitCnt);");
    }

    public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
    {
    }

    public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
    {
    }

    public void Serialize(ProjectWriter bw)
    {
      bw.DescendStructure("UID");
      bw.WriteInt(this.GetUIDBitCount(), "UIDBitCount");

      // Black List
      bw.WriteString(this.tbID.Text, "ID");
      int Cnt = this.lbBlacklisted.Items.Count;
      bw.WriteInt(Cnt, "Count");
      for (int i = 0; i < Cnt; i++)
      {
        byte[] Bytes = ((BlacklistItem)this.lbBlacklisted.Items[i]).Bytes;
        bw.WriteInt(Bytes.Length, "Length");
        bw.WriteBytes(Bytes, "Bytes");
      }

      bw.AscendStructure();
    }

    public void Deserialize(ProjectReader br)
    {
      this.SetUIDBitCount(br.ReadInt());

      // Black List
      if (br.FileVersion >= 26)
      {
        this.tbID.Text = br.ReadString();
        int Cnt = br.ReadInt();
        for (int i = 0; i < Cnt; i++)
        {
          int Length = br.ReadInt();
          byte[] Bytes = br.ReadBytes(Length);
          this.lbBlacklisted.Items.Add(new BlacklistItem(Bytes));
        }
      }
    }
  }
}
