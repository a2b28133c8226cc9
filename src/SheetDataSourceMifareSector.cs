/*
 * Configures one card data source, which is either the UID with an optional length filter or bytes
 * read from one block of a sector after a key login. Every edit that affects the summary calls
 * fProject.UpdateNodeText, and GetDescription and GetDataBitCount report the current choice.
 * GenerateRequest turns the settings into C statements that filter the card, read it and fill
 * CardData. Serialize and Deserialize store the same values in the same fixed order.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Dallatix.AppBlaster
{
    public class SheetDataSourceMifareSector : System.Windows.Forms.UserControl, ITagDataReader
    {
        private FormProject fProject = null;
        private UIDLengths Lengths = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbBitCount;
        private System.Windows.Forms.RadioButton rbUID;
        private System.Windows.Forms.RadioButton rbData;
        private System.Windows.Forms.Label lBlock;
        private System.Windows.Forms.Label lOffset;
        private System.Windows.Forms.Label lByteCount;
        private System.Windows.Forms.ComboBox cbKey;
        private System.Windows.Forms.Label lKey;
        private System.Windows.Forms.ComboBox cbKeyIndex;
        private System.Windows.Forms.Label lSector;
        private System.Windows.Forms.NumericUpDown nudSector;
        private System.Windows.Forms.NumericUpDown nudBlock;
        private System.Windows.Forms.NumericUpDown nudOffset;
        private System.Windows.Forms.NumericUpDown nudByteCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lKeyType;
        private System.Windows.Forms.Label lSeparator;
        private System.Windows.Forms.Label lUIDLength;
        private System.Windows.Forms.Label lFilter;
        private System.Windows.Forms.CheckBox ckCheckSAK;

        public SheetDataSourceMifareSector(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();

            this.fProject = fProject;
            this.Lengths = Lengths;

            // The first item has a bit count of 0, which stands for any UID length, as
            // GetDescription shows. The lengths supplied by Lengths follow it.
            cbBitCount.Items.Add(new BitCountItem(0));
            foreach (int Length in Lengths.Lengths)
                cbBitCount.Items.Add(new BitCountItem(Length));
            cbBitCount.SelectedIndex = 0;

            ckCheckSAK.Checked = false;
            cbKeyIndex.SelectedIndex = 0;
        }

        private void rbUID_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void rbData_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void nudSector_ValueChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void nudOffset_ValueChanged(object sender, EventArgs e)
        {
            // Keeps offset plus byte count within the 16-byte maximum. For example, offset 10 with
            // count 8 gives 18, so the count drops to 6. That change fires the byte-count handler,
            // which finds 16 and changes nothing more.
            if (nudOffset.Value + nudByteCount.Value > nudByteCount.Maximum)
                nudByteCount.Value = nudByteCount.Maximum - nudOffset.Value;
            fProject.UpdateNodeText();
        }

        private void nudByteCount_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the offset rule by lowering the offset instead. For example, offset 12 with
            // count 8 moves the offset to 8.
            if (nudOffset.Value + nudByteCount.Value > nudByteCount.Maximum)
                nudOffset.Value = nudByteCount.Maximum - nudByteCount.Value;
            fProject.UpdateNodeText();
        }

        public int GetUIDBitCount()
        {
            // With no lengths supplied, the list holds only the any-length item, so the result is
            // its bit count of 0.
            if (cbBitCount.Items.Count == 1)
                return ((BitCountItem)cbBitCount.Items[0]).BitCount;
            else
                return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
        }

        public void SetUIDBitCount(int BitCount)
        {
            BitCountItem bci = new BitCountItem(BitCount);
            int index = cbBitCount.Items.IndexOf(bci);
            // A stored length that is missing from the list is appended, so it can still be
            // selected and saved again.
            if (index < 0)
                index = cbBitCount.Items.Add(bci);
            cbBitCount.SelectedIndex = index;
        }

        public string GetDescription()
        {
            if (rbUID.Checked)
            {
                int BitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
                if (BitCount == 0)
                    return "UID, any length";
                else
                    return string.Format("UID, {0} bits", BitCount);
            }
            else if (rbData.Checked)
                return string.Format("Sector {0}", nudSector.Value);
            else
                return "";
        }

        /// <summary>
        /// For block data, the bit count is the byte count times 8; for example, 5 bytes give 40
        /// bits. With neither option checked, the result is 0.
        /// </summary>
        public int GetDataBitCount()
        {
            if (rbUID.Checked)
                return GetUIDBitCount();
            else if (rbData.Checked)
                return (int)nudByteCount.Value * 8;
            else
                return 0;
        }

        /// <summary>
        /// No masks are supplied for this source, so all three mask methods return null.
        /// </summary>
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

        /// <summary>
        /// This source emits no definitions, variables, parameter settings or card-found and
        /// card-done code; only GenerateRequest writes output.
        /// </summary>
        public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            int BitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
            // A bit count of 0 means any length, so the emitted code checks IDBitCnt only for a
            // fixed length.
            if (BitCount > 0)
            {
                sw.WriteLine(string.Format("    if (IDBitCnt != {0})", BitCount));
                sw.WriteLine("        return false;");
            }

            if (ckCheckSAK.Checked)
            {
                sw.WriteLine("    byte SAK;");
                sw.WriteLine("    if (!ISO14443A_GetSAK(&SAK))");
                sw.WriteLine("        return false;");
                // The emitted code rejects cards whose SAK value has bit 0x08 clear.
                sw.WriteLine("    if ((SAK & 0x08) == 0)");
                sw.WriteLine("        return false;");
            }

            if (rbUID.Checked)
            {
                // The copy is limited to the size of CardData in bits, so a longer UID is cut off.
                sw.WriteLine("    CardDataBitCnt = MIN(IDBitCnt,sizeof(CardData)*8);");
                sw.WriteLine("    CopyBits(CardData,0,ID,0,CardDataBitCnt);");
            }

            if (rbData.Checked)
            {
                string sKey = null;
                switch (cbKeyIndex.SelectedIndex)
                {
                    case 0: sKey = "KEYA"; break;
                    case 1: sKey = "KEYB"; break;
                }
                // The exceptions below are raised after the filter lines above have already been
                // written to sw.
                if (sKey == null)
                    throw new System.ApplicationException("Please select key type A or B");

                byte[] Key = Tools.ConvHexBytesSeparatedBySpaceToBytes(cbKey.Text);
                if (Key == null)
                    throw new System.ApplicationException("Key contains illegal hex data");
                if (Key.Length != 6)
                    throw new System.ApplicationException("Key must contain 6 bytes");

                sw.WriteLine("    const byte Key[6] = { " + Tools.ConvBytesToCHexString(Key) + " };");
                sw.WriteLine(string.Format("    if (!MifareClassic_Login(Key,{0},{1}))", sKey, nudSector.Value));
                sw.WriteLine("        return false;");
                sw.WriteLine("    byte Block[16];");
                // The absolute block number is sector times 4 plus block; for example, sector 2
                // and block 1 read block 9.
                sw.WriteLine(string.Format("    if (!MifareClassic_ReadBlock({0},Block))", nudSector.Value * 4 + nudBlock.Value));
                sw.WriteLine("        return false;");

                sw.WriteLine(string.Format("    CardDataBitCnt = MIN({0},sizeof(CardData)*8);", nudByteCount.Value * 8));
                // Offset plus byte count never exceeds 16 because of the value handlers above, so
                // the copy stays inside the 16-byte Block array.
                sw.WriteLine(string.Format("    CopyBytes(&CardData[0],&Block[{0}],{1});", nudOffset.Value, nudByteCount.Value));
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
            bw.DescendStructure("MIFAREClassic");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.WriteInt(ckCheckSAK.Checked ? 1 : 0, "CheckSAK");
            // Writes 0 for UID and 1 for block data, and Deserialize maps these values back to the
            // radio buttons.
            bw.WriteInt(rbUID.Checked ? 0 : 1, "DataSource");
            bw.WriteString(cbKey.Text, "Key");
            bw.WriteInt(cbKeyIndex.SelectedIndex, "KeyIndex");
            bw.WriteInt((int)nudSector.Value, "Sector");
            bw.WriteInt((int)nudBlock.Value, "Block");
            bw.WriteInt((int)nudOffset.Value, "Offset");
            bw.WriteInt((int)nudByteCount.Value, "ByteCount");
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            // Values are read in the same order that Serialize writes them, so any change to one
            // method must be made in the other.
            SetUIDBitCount(br.ReadInt());
            ckCheckSAK.Checked = br.ReadInt(39,0) != 0;
            int DataSource = br.ReadInt();
            rbUID.Checked = DataSource == 0;
            rbData.Checked = DataSource == 1;
            cbKey.Text = br.ReadString();
            cbKeyIndex.SelectedIndex = br.ReadInt();
            nudSector.Value = br.ReadInt();
            nudBlock.Value = br.ReadInt();
            nudOffset.Value = br.ReadInt();
            nudByteCount.Value = br.ReadInt();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbBitCount = new System.Windows.Forms.ComboBox();
            this.rbUID = new System.Windows.Forms.RadioButton();
            this.rbData = new System.Windows.Forms.RadioButton();
            this.lBlock = new System.Windows.Forms.Label();
            this.lOffset = new System.Windows.Forms.Label();
            this.lByteCount = new System.Windows.Forms.Label();
            this.cbKey = new System.Windows.Forms.ComboBox();
            this.lKey = new System.Windows.Forms.Label();
            this.cbKeyIndex = new System.Windows.Forms.ComboBox();
            this.lSector = new System.Windows.Forms.Label();
            this.nudSector = new System.Windows.Forms.NumericUpDown();
            this.nudBlock = new System.Windows.Forms.NumericUpDown();
            this.nudOffset = new System.Windows.Forms.NumericUpDown();
            this.nudByteCount = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lKeyType = new System.Windows.Forms.Label();
            this.lSeparator = new System.Windows.Forms.Label();
            this.lUIDLength = new System.Windows.Forms.Label();
            this.lFilter = new System.Windows.Forms.Label();
            this.ckCheckSAK = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudSector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudByteCount)).BeginInit();
            this.SuspendLayout();
            //
            // cbBitCount
            //
            this.cbBitCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBitCount.FormattingEnabled = true;
            this.cbBitCount.Location = new System.Drawing.Point(196, 51);
            this.cbBitCount.Name = "cbBitCount";
            this.cbBitCount.Size = new System.Drawing.Size(106, 21);
            this.cbBitCount.TabIndex = 7;
            this.cbBitCount.SelectedIndexChanged += new System.EventHandler(this.cbBitCount_SelectedIndexChanged);
            //
            // rbUID
            //
            this.rbUID.AutoSize = true;
            this.rbUID.Checked = true;
            this.rbUID.Location = new System.Drawing.Point(95, 141);
            this.rbUID.Name = "rbUID";
            this.rbUID.Size = new System.Drawing.Size(44, 17);
            this.rbUID.TabIndex = 9;
            this.rbUID.TabStop = true;
            this.rbUID.Text = "UID";
            this.rbUID.UseVisualStyleBackColor = true;
            this.rbUID.CheckedChanged += new System.EventHandler(this.rbUID_CheckedChanged);
            //
            // rbData
            //
            this.rbData.AutoSize = true;
            this.rbData.Location = new System.Drawing.Point(95, 182);
            this.rbData.Name = "rbData";
            this.rbData.Size = new System.Drawing.Size(48, 17);
            this.rbData.TabIndex = 10;
            this.rbData.Text = "Data";
            this.rbData.UseVisualStyleBackColor = true;
            this.rbData.CheckedChanged += new System.EventHandler(this.rbData_CheckedChanged);
            //
            // lBlock
            //
            this.lBlock.AutoSize = true;
            this.lBlock.Location = new System.Drawing.Point(153, 263);
            this.lBlock.Name = "lBlock";
            this.lBlock.Size = new System.Drawing.Size(37, 13);
            this.lBlock.TabIndex = 14;
            this.lBlock.Text = "Block:";
            //
            // lOffset
            //
            this.lOffset.AutoSize = true;
            this.lOffset.Location = new System.Drawing.Point(152, 289);
            this.lOffset.Name = "lOffset";
            this.lOffset.Size = new System.Drawing.Size(38, 13);
            this.lOffset.TabIndex = 17;
            this.lOffset.Text = "Offset:";
            //
            // lByteCount
            //
            this.lByteCount.AutoSize = true;
            this.lByteCount.Location = new System.Drawing.Point(128, 315);
            this.lByteCount.Name = "lByteCount";
            this.lByteCount.Size = new System.Drawing.Size(62, 13);
            this.lByteCount.TabIndex = 18;
            this.lByteCount.Text = "Byte Count:";
            //
            // cbKey
            //
            this.cbKey.FormattingEnabled = true;
            this.cbKey.Items.AddRange(new object[] {
            "FF FF FF FF FF FF",
            "A0 A1 A2 A3 A4 A5",
            "B0 B1 B2 B3 B4 B5",
            "D3 F7 D3 F7 D3 F7"});
            this.cbKey.Location = new System.Drawing.Point(196, 181);
            this.cbKey.Name = "cbKey";
            this.cbKey.Size = new System.Drawing.Size(144, 21);
            this.cbKey.TabIndex = 19;
            //
            // lKey
            //
            this.lKey.AutoSize = true;
            this.lKey.Location = new System.Drawing.Point(162, 184);
            this.lKey.Name = "lKey";
            this.lKey.Size = new System.Drawing.Size(28, 13);
            this.lKey.TabIndex = 20;
            this.lKey.Text = "Key:";
            //
            // cbKeyIndex
            //
            this.cbKeyIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyIndex.FormattingEnabled = true;
            this.cbKeyIndex.Items.AddRange(new object[] {
            "Key A",
            "Key B"});
            this.cbKeyIndex.Location = new System.Drawing.Point(196, 208);
            this.cbKeyIndex.Name = "cbKeyIndex";
            this.cbKeyIndex.Size = new System.Drawing.Size(76, 21);
            this.cbKeyIndex.TabIndex = 21;
            //
            // lSector
            //
            this.lSector.AutoSize = true;
            this.lSector.Location = new System.Drawing.Point(149, 237);
            this.lSector.Name = "lSector";
            this.lSector.Size = new System.Drawing.Size(41, 13);
            this.lSector.TabIndex = 12;
            this.lSector.Text = "Sector:";
            //
            // nudSector
            //
            this.nudSector.Location = new System.Drawing.Point(196, 235);
            this.nudSector.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.nudSector.Name = "nudSector";
            this.nudSector.Size = new System.Drawing.Size(76, 20);
            this.nudSector.TabIndex = 23;
            this.nudSector.ValueChanged += new System.EventHandler(this.nudSector_ValueChanged);
            //
            // nudBlock
            //
            this.nudBlock.Location = new System.Drawing.Point(196, 261);
            this.nudBlock.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.nudBlock.Name = "nudBlock";
            this.nudBlock.Size = new System.Drawing.Size(76, 20);
            this.nudBlock.TabIndex = 24;
            //
            // nudOffset
            //
            this.nudOffset.Location = new System.Drawing.Point(196, 287);
            this.nudOffset.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.nudOffset.Name = "nudOffset";
            this.nudOffset.Size = new System.Drawing.Size(76, 20);
            this.nudOffset.TabIndex = 25;
            this.nudOffset.ValueChanged += new System.EventHandler(this.nudOffset_ValueChanged);
            //
            // nudByteCount
            //
            this.nudByteCount.Location = new System.Drawing.Point(196, 313);
            this.nudByteCount.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.nudByteCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudByteCount.Name = "nudByteCount";
            this.nudByteCount.Size = new System.Drawing.Size(76, 20);
            this.nudByteCount.TabIndex = 26;
            this.nudByteCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudByteCount.ValueChanged += new System.EventHandler(this.nudByteCount_ValueChanged);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Read data from transponder:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(346, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "(Hex)";
            //
            // lKeyType
            //
            this.lKeyType.AutoSize = true;
            this.lKeyType.Location = new System.Drawing.Point(135, 211);
            this.lKeyType.Name = "lKeyType";
            this.lKeyType.Size = new System.Drawing.Size(55, 13);
            this.lKeyType.TabIndex = 40;
            this.lKeyType.Text = "Key Type:";
            //
            // lSeparator
            //
            this.lSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lSeparator.Location = new System.Drawing.Point(121, 170);
            this.lSeparator.Name = "lSeparator";
            this.lSeparator.Size = new System.Drawing.Size(300, 2);
            this.lSeparator.TabIndex = 43;
            //
            // lUIDLength
            //
            this.lUIDLength.AutoSize = true;
            this.lUIDLength.Location = new System.Drawing.Point(125, 54);
            this.lUIDLength.Name = "lUIDLength";
            this.lUIDLength.Size = new System.Drawing.Size(65, 13);
            this.lUIDLength.TabIndex = 44;
            this.lUIDLength.Text = "Length UID:";
            //
            // lFilter
            //
            this.lFilter.AutoSize = true;
            this.lFilter.Location = new System.Drawing.Point(71, 24);
            this.lFilter.Name = "lFilter";
            this.lFilter.Size = new System.Drawing.Size(32, 13);
            this.lFilter.TabIndex = 47;
            this.lFilter.Text = "Filter:";
            //
            // ckCheckSAK
            //
            this.ckCheckSAK.AutoSize = true;
            this.ckCheckSAK.Location = new System.Drawing.Point(196, 78);
            this.ckCheckSAK.Name = "ckCheckSAK";
            this.ckCheckSAK.Size = new System.Drawing.Size(81, 17);
            this.ckCheckSAK.TabIndex = 48;
            this.ckCheckSAK.Text = "Check SAK";
            this.ckCheckSAK.UseVisualStyleBackColor = true;
            //
            // SheetDataSourceMifareSector
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckCheckSAK);
            this.Controls.Add(this.lFilter);
            this.Controls.Add(this.lUIDLength);
            this.Controls.Add(this.lSeparator);
            this.Controls.Add(this.lKeyType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudByteCount);
            this.Controls.Add(this.nudOffset);
            this.Controls.Add(this.nudBlock);
            this.Controls.Add(this.nudSector);
            this.Controls.Add(this.cbKeyIndex);
            this.Controls.Add(this.lKey);
            this.Controls.Add(this.cbKey);
            this.Controls.Add(this.lByteCount);
            this.Controls.Add(this.lOffset);
            this.Controls.Add(this.lBlock);
            this.Controls.Add(this.lSector);
            this.Controls.Add(this.rbData);
            this.Controls.Add(this.rbUID);
            this.Controls.Add(this.cbBitCount);
            this.Name = "SheetDataSourceMifareSector";
            this.Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(this.nudSector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudByteCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
