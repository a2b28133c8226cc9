/*
 * Provides a settings sheet for a card data source that either takes the tag's UID or sends an AID
 * select command and keeps the response, and it writes matching C source fragments for the chosen
 * mode. The radio buttons pick the mode, and each change asks the owning FormProject to refresh
 * its node text. GenerateVariables declares a constant array named Type{n}SelectAID, and the code
 * written by GenerateRequest copies that array by the same name, so both must be given the same
 * NodeIndex. Serialize and Deserialize keep the bit count, mode and AID text in one fixed order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class SheetDataSourceHCE : System.Windows.Forms.UserControl, ITagDataReader
    {
        private FormProject fProject;
        private UIDLengths Lengths;

        public SheetDataSourceHCE(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();

            this.fProject = fProject;
            this.Lengths = Lengths;

            // Lengths supplies the bit count choices, and a value of 0 is shown by GetDescription
            // as any length.
            Lengths.FillComboBox(cbBitCount);

            // Preset AIDs are stored as space separated hex text, which is the format
            // GenerateVariables and Deserialize parse back into bytes.
            cbAID.Items.Add(new cbAIDItem("HCE Demo V1.00", "F0 00 45 4C 41 54 45 43 52 46 49 44"));
            cbAID.Items.Add(new cbAIDItem("HCE Demo V1.02 or later", "A0 00 00 07 55 05 01"));
            cbAID.Items.Add(new cbAIDItem("MFP NFC", "F0 09 07 09 03 08 09"));
        }

        private void rbUID_CheckedChanged(object sender, EventArgs e)
        {
            // GetDescription depends on the mode and bit count, so the project node text is
            // refreshed whenever either of them changes.
            fProject.UpdateNodeText();
        }

        private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void rbFileData_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        public int GetUIDBitCount()
        {
            // With only one choice the list may have no selection yet, so that single item is
            // returned directly. Otherwise SelectedItem must be set, or the cast fails.
            if (cbBitCount.Items.Count == 1)
                return ((BitCountItem)cbBitCount.Items[0]).BitCount;

            return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
        }

        public void SetUIDBitCount(int BitCount)
        {
            // Looks up an entry that matches the requested count. If none is found, a new item is
            // appended so that a loaded project can keep a length missing from the list.
            BitCountItem Item = new BitCountItem(BitCount);

            int i = cbBitCount.Items.IndexOf(Item);
            if (i < 0)
                i = cbBitCount.Items.Add(Item);

            cbBitCount.SelectedIndex = i;
        }

        public string GetDescription()
        {
            if (rbUID.Checked)
            {
                int bc = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
                if (bc == 0)
                    return "UID, any length";
                else
                    return string.Format("UID, {0} bits", bc);
            }
            else if (rbFileData.Checked)
            {
                return string.Format("File Data");
            }
            return "";
        }

        public int GetDataBitCount()
        {
            if (rbUID.Checked)
                return GetUIDBitCount();
            // File data mode reports 0 here, because its length comes from the device response at
            // run time.
            return 0;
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

        public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
            if (rbUID.Checked)
            {
                return;
            }
            if (rbFileData.Checked)
            {
                cbAIDItem Item = (cbAIDItem)cbAID.SelectedItem;
                // A null SelectedItem means the user typed an AID by hand, so the raw combo text
                // is parsed instead.
                string AID = Item != null ? Item.Data : cbAID.Text;

                byte[] AIDBytes = Tools.ConvHexBytesSeparatedBySpaceToBytes(AID);
                // A null result means the text would not parse, and an empty array means nothing
                // was entered. Both stop generation with a message.
                if (AIDBytes == null)
                    throw new System.ApplicationException("AID contains illegal hex data");
                if (AIDBytes.Length == 0)
                    throw new System.ApplicationException("Please select an AID");

                // ckSendLe starts checked and hidden, so the user cannot clear it on this sheet.
                bool SendLe = ckSendLe.Checked;

                // The size is the AID length plus 6: five header bytes (CLA, INS, P1, P2, Lc) plus
                // one Le byte. For example, a 7 byte AID gives 13.
                sw.WriteLine("const byte Type{0}SelectAID[{1}] =", NodeIndex + 1, AIDBytes.Length + 6);
                sw.WriteLine("{");
                sw.WriteLine("    0x00,    // CLA (none-specific)");
                sw.WriteLine("    0xA4,    // INS (select file)");
                sw.WriteLine("    0x04,    // P1  (bitmask)");
                sw.WriteLine("    0x00,    // P2  (bitmask)");
                sw.WriteLine("    0x{0},    // Lc  (length of payload)", AIDBytes.Length.ToString("X2"));
                sw.Write("    ");
                for (int i = 0; i < AIDBytes.Length; ++i)
                {
                    sw.Write("0x{0}", AIDBytes[i].ToString("X2"));
                    // Commas separate the AID bytes. A comma after the last AID byte is written
                    // only when the Le line follows it.
                    if (i < AIDBytes.Length - 1)
                        sw.Write(',');
                }
                if (SendLe)
                    sw.Write(',');
                sw.WriteLine("    // Payload (AID)");
                if (SendLe)
                    sw.WriteLine("    0x00     // Le  (expected length)");
                sw.WriteLine("};");
            }
        }

        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            // The bit count check applies in both modes. With 64 selected, the emitted code
            // rejects any ID whose IDBitCnt is not 64, and 0 emits no check.
            int BitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
            if (BitCount > 0)
            {
                sw.WriteLine("    if (IDBitCnt != {0})", BitCount);
                sw.WriteLine("        return false;");
            }

            if (rbUID.Checked)
            {
                // The UID is truncated to the capacity of CardData.
                sw.WriteLine("    CardDataBitCnt = MIN(IDBitCnt,sizeof(CardData)*8);");
                sw.WriteLine("    CopyBits(CardData,0,ID,0,CardDataBitCnt);");
            }
            if (rbFileData.Checked)
            {
                string defname = string.Format("Type{0}SelectAID", NodeIndex + 1);
                sw.WriteLine("    int RXByteCnt;");
                sw.WriteLine("    byte TXRXBuffer[256+2];");
                sw.WriteLine("    CopyBytes(TXRXBuffer,{0},sizeof({0}));", defname);
                // The select command is sent from the same buffer that receives the reply. The
                // buffer is 256 bytes plus 2 so it can also hold the status word.
                sw.WriteLine("    if (!ISO14443_4_TDX(TXRXBuffer, sizeof({0}), &RXByteCnt, sizeof(TXRXBuffer)))", defname);
                sw.WriteLine("        return false;");

                sw.WriteLine("    // Expect at least status word plus 1 byte of pay load");
                sw.WriteLine("    if (RXByteCnt < 3)");
                sw.WriteLine("        return false;");
                
                sw.WriteLine("    // Check status word for 0x9000");
                sw.WriteLine("    if (TXRXBuffer[RXByteCnt-2] != 0x90 || TXRXBuffer[RXByteCnt-1] != 0x00)");
                sw.WriteLine("        return false;");
                
                sw.WriteLine("    // Pay load is response w/o status word");
                // The last two bytes are the status word. For example, a 10 byte reply gives 8
                // payload bytes, or 64 bits if CardData can hold them.
                sw.WriteLine("    int CardDataByteCnt = MIN(sizeof(CardData),RXByteCnt-2);");
                sw.WriteLine("    CardDataBitCnt = CardDataByteCnt*8;");
                sw.WriteLine("    CopyBytes(CardData,TXRXBuffer,CardDataByteCnt);");
            }
        }

        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
        {
        }

        public void Serialize(ProjectWriter bw)
        {
            // Deserialize must read these values in exactly this order: bit count, then mode, then
            // AID text.
            bw.DescendStructure("HCE");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            // The mode is written as 0 for UID and 1 for file data.
            bw.WriteInt(rbUID.Checked ? 0 : 1, "DataSource");
            bw.WriteString(cbAID.Text, "AID");
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            SetUIDBitCount(br.ReadInt());
            
            int DataSource = br.ReadInt();
            // Any value other than 0 or 1 leaves both radio buttons unchecked.
            rbUID.Checked = DataSource == 0;
            rbFileData.Checked = DataSource == 1;

            string AID = br.ReadString();
            // The stored text is restored as typed. It then becomes a preset selection only when
            // it parses to the same bytes as a preset, so differences in spacing in the text do
            // not matter.
            cbAID.Text = AID;
            byte[] AIDBytes = Tools.ConvHexBytesSeparatedBySpaceToBytes(AID);
            if (AIDBytes != null)
            {
                int i = 0;
                for (; i < cbAID.Items.Count; ++i)
                {
                    byte[] ItemBytes = Tools.ConvHexBytesSeparatedBySpaceToBytes(((cbAIDItem)cbAID.Items[i]).Data);
                    if (ItemBytes != null && Tools.CompBytes(AIDBytes, ItemBytes))
                        break;
                }
                if (i < cbAID.Items.Count)
                    cbAID.SelectedIndex = i;
            }
        }

        private class cbAIDItem
        {
            public string Name;
            public string Data;

            public cbAIDItem(string Name, string Data)
            {
                this.Name = Name;
                this.Data = Data;
            }

            public override string ToString()
            {
                // An item with an empty Name shows only its hex data in the drop-down.
                if (Name != "")
                    return Name + " (" + Data + ")";
                return Data;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and may be null when none were created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        private IContainer components = null;
        private System.Windows.Forms.Label lSeparator;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lAID;
        private System.Windows.Forms.ComboBox cbAID;
        private System.Windows.Forms.RadioButton rbFileData;
        private System.Windows.Forms.RadioButton rbUID;
        private System.Windows.Forms.ComboBox cbBitCount;
        /// <summary>
        /// Starts checked and hidden in InitializeComponent, which means the Le byte is emitted in
        /// file data mode.
        /// </summary>
        private System.Windows.Forms.CheckBox ckSendLe;

        private void InitializeComponent()
        {
            this.lSeparator = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lAID = new System.Windows.Forms.Label();
            this.cbAID = new System.Windows.Forms.ComboBox();
            this.rbFileData = new System.Windows.Forms.RadioButton();
            this.rbUID = new System.Windows.Forms.RadioButton();
            this.cbBitCount = new System.Windows.Forms.ComboBox();
            this.ckSendLe = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lSeparator
            // 
            this.lSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lSeparator.Location = new System.Drawing.Point(77, 181);
            this.lSeparator.Name = "lSeparator";
            this.lSeparator.Size = new System.Drawing.Size(336, 2);
            this.lSeparator.TabIndex = 49;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "Receive data from HCE device:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lAID
            // 
            this.lAID.AutoSize = true;
            this.lAID.Location = new System.Drawing.Point(170, 200);
            this.lAID.Name = "lAID";
            this.lAID.Size = new System.Drawing.Size(28, 13);
            this.lAID.TabIndex = 47;
            this.lAID.Text = "AID:";
            // 
            // cbAID
            // 
            this.cbAID.FormattingEnabled = true;
            this.cbAID.Location = new System.Drawing.Point(204, 197);
            this.cbAID.Name = "cbAID";
            this.cbAID.Size = new System.Drawing.Size(226, 21);
            this.cbAID.TabIndex = 46;
            // 
            // rbFileData
            // 
            this.rbFileData.AutoSize = true;
            this.rbFileData.Location = new System.Drawing.Point(51, 198);
            this.rbFileData.Name = "rbFileData";
            this.rbFileData.Size = new System.Drawing.Size(67, 17);
            this.rbFileData.TabIndex = 45;
            this.rbFileData.Text = "File Data";
            this.rbFileData.UseVisualStyleBackColor = true;
            this.rbFileData.CheckedChanged += new System.EventHandler(this.rbFileData_CheckedChanged);
            // 
            // rbUID
            // 
            this.rbUID.AutoSize = true;
            this.rbUID.Checked = true;
            this.rbUID.Location = new System.Drawing.Point(51, 147);
            this.rbUID.Name = "rbUID";
            this.rbUID.Size = new System.Drawing.Size(44, 17);
            this.rbUID.TabIndex = 44;
            this.rbUID.TabStop = true;
            this.rbUID.Text = "UID";
            this.rbUID.UseVisualStyleBackColor = true;
            this.rbUID.CheckedChanged += new System.EventHandler(this.rbUID_CheckedChanged);
            // 
            // cbBitCount
            // 
            this.cbBitCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBitCount.FormattingEnabled = true;
            this.cbBitCount.Location = new System.Drawing.Point(204, 146);
            this.cbBitCount.Name = "cbBitCount";
            this.cbBitCount.Size = new System.Drawing.Size(106, 21);
            this.cbBitCount.TabIndex = 43;
            this.cbBitCount.SelectedIndexChanged += new System.EventHandler(this.cbBitCount_SelectedIndexChanged);
            // 
            // ckSendLe
            // 
            this.ckSendLe.AutoSize = true;
            this.ckSendLe.Checked = true;
            this.ckSendLe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSendLe.Location = new System.Drawing.Point(204, 224);
            this.ckSendLe.Name = "ckSendLe";
            this.ckSendLe.Size = new System.Drawing.Size(66, 17);
            this.ckSendLe.TabIndex = 50;
            this.ckSendLe.Text = "Send Le";
            this.ckSendLe.UseVisualStyleBackColor = true;
            this.ckSendLe.Visible = false;
            // 
            // SheetDataSourceHCE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckSendLe);
            this.Controls.Add(this.lSeparator);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lAID);
            this.Controls.Add(this.cbAID);
            this.Controls.Add(this.rbFileData);
            this.Controls.Add(this.rbUID);
            this.Controls.Add(this.cbBitCount);
            this.Name = "SheetDataSourceHCE";
            this.Size = new System.Drawing.Size(480, 360);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
