/*
 * Provides a settings panel for an Ultralight C tag node that reads either the UID or a byte range
 * from one page, with optional authentication for page reads. The choices become description text,
 * saved project fields and generated C lines. GenerateVariables emits a key array named after the
 * node, and GenerateRequest refers to it by the same name, so both must get the same NodeIndex.
 * The offset and count handlers keep the range inside the emitted 16-byte page buffer. Serialize
 * and Deserialize rely on a shared field order.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Dallatix.AppBlaster
{
    public class SheetDataSourceUltralightC : System.Windows.Forms.UserControl, ITagDataReader
    {
        /// <summary>
        /// Owning project form, which gets an UpdateNodeText call whenever a selection changes.
        /// </summary>
        private FormProject fProject;
        private UIDLengths Lengths;

        public SheetDataSourceUltralightC(FormProject fProject, UIDLengths Lengths)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.fProject = fProject;
            this.Lengths = Lengths;

            // Bit count 0 means any UID length and suppresses the emitted length guard.
            cbBitCount.Items.Add(new BitCountItem(0));
            foreach (int i in Lengths.Lengths)
                cbBitCount.Items.Add(new BitCountItem(i));

            cbBitCount.SelectedIndex = 0;
        }

        private void rbUID_CheckedChanged(object sender, System.EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void rbData_CheckedChanged(object sender, System.EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void nudOffset_ValueChanged(object sender, System.EventArgs e)
        {
            // Clamps the count so offset plus count stays at most 16: offset 12 with count 8 makes
            // 20, so the count becomes 4. That change then re-runs the count handler, and 12 + 4 =
            // 16 passes.
            if (nudOffset.Value + nudByteCount.Value > nudByteCount.Maximum)
                nudByteCount.Value = nudByteCount.Maximum - nudOffset.Value;
            fProject.UpdateNodeText();
        }

        private void nudByteCount_ValueChanged(object sender, System.EventArgs e)
        {
            // When the count grows, the offset moves instead: count 10 with offset 9 sets the
            // offset to 6.
            if (nudOffset.Value + nudByteCount.Value > nudByteCount.Maximum)
                nudOffset.Value = nudByteCount.Maximum - nudByteCount.Value;
            fProject.UpdateNodeText();
        }

        private void cbBitCount_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void ckAuth_CheckedChanged(object sender, System.EventArgs e)
        {
            // The key box is editable only while authentication is on; Deserialize relies on this
            // handler to sync it.
            if (ckAuth.Checked)
                cbKey.Enabled = true;
            else
                cbKey.Enabled = false;
        }

        public int GetUIDBitCount()
        {
            // With only the any-length entry present, it is read directly and SelectedItem is not
            // used.
            if (cbBitCount.Items.Count == 1)
                return ((BitCountItem)cbBitCount.Items[0]).BitCount;

            return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
        }

        public void SetUIDBitCount(int BitCount)
        {
            BitCountItem bc = new BitCountItem(BitCount);

            // An unmatched value is appended and selected, so a loaded bit count is kept even if
            // it is not in Lengths.
            int i = cbBitCount.Items.IndexOf(bc);

            if (i < 0)
                i = cbBitCount.Items.Add(bc);

            cbBitCount.SelectedIndex = i;
        }

		public string GetDescription()
		{
            if (rbUID.Checked)
            {
                int iBitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;

                if (iBitCount == 0)
                    return "UID, any length";

                return string.Format("UID, {0} bits", iBitCount);
            }

            if (rbData.Checked)
                return string.Format("Page {0}", nudPage.Value);

            return "";
		}

        public int GetDataBitCount()
        {
            // UID mode reuses GetUIDBitCount; data mode converts bytes to bits, e.g. 6 bytes gives
            // 48.
            if (rbUID.Checked)
                return GetUIDBitCount();

            if (rbData.Checked)
                return (int)nudByteCount.Value * 8;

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
            // A key array is emitted only for data mode with authentication checked.
            if (rbUID.Checked)
                return;

            if (ckAuth.Checked)
            {
                byte[] Key = Tools.ConvHexBytesSeparatedBySpaceToBytes(cbKey.Text);

                // A null result counts as illegal hex; any length other than 16 bytes is also
                // rejected, and either exception stops generation.
                if (Key == null)
                    throw new ApplicationException("Key contains illegal hex data");
                if (Key.Length != 16)
                    throw new ApplicationException("Key must contain 16 bytes");

                // The name uses NodeIndex + 1, so node 0 gets Type1Key, and GenerateRequest refers
                // to that same name.
                sw.WriteLine("const byte Type{0}Key[{1}] =", NodeIndex + 1, Key.Length);
                sw.Write   ("    { ");
                for (int i = 0; i < Key.Length; i++)
                {
                    // Each byte is written as two uppercase hex digits with a comma between bytes,
                    // e.g. 0x0A,0xFF.
                    sw.Write("0x{0}", Key[i].ToString("X2"));
                    if (i < Key.Length -1)
                        sw.Write(",");
                }
                sw.WriteLine (" };");
            }
		}

		public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
		{
		}

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
		{
            int iBitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;

            if (iBitCount > 0)
            {
                sw.WriteLine("    if (IDBitCnt != {0})", iBitCount);
                sw.WriteLine("        return false;");
            }

            if (rbUID.Checked)
            {
                sw.WriteLine("    CardDataBitCnt = MIN(IDBitCnt,sizeof(CardData)*8);");
                sw.WriteLine("    CopyBits(CardData,0,ID,0,CardDataBitCnt);");
            }

            if (rbData.Checked)
            {
                // Authentication is emitted before the page read, so the generated request fails
                // early if it is refused.
                if (ckAuth.Checked)
                {
                    sw.WriteLine("    if (!MifareUltralightC_Authenticate(Type{0}Key))", NodeIndex + 1);
                    sw.WriteLine("        return false;");
                }

                sw.WriteLine("    byte Page[16];");
                // The offset and count handlers keep the CopyBytes range below inside this 16-byte
                // Page buffer.
                sw.WriteLine("    if (!MifareUltralight_ReadPage({0},Page))", nudPage.Value);
                sw.WriteLine("        return false;");

                sw.WriteLine("    CardDataBitCnt = MIN({0},sizeof(CardData)*8);", nudByteCount.Value * 8);
                sw.WriteLine("    CopyBytes(&CardData[0],&Page[{0}],{1});", nudOffset.Value, nudByteCount.Value);
            }
		}

        public void GenerateOnCardFound(System.IO.StreamWriter sw, int NodeIndex)
		{
		}

        public void GenerateOnCardDone(System.IO.StreamWriter sw, int NodeIndex)
		{
		}
        
        public void Serialize(ProjectWriter bw)
		{
			// Unlike the plain variant, this structure also stores Auth and Key, between
			// DataSource and Page.
			bw.DescendStructure("MIFAREUltralightC");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.WriteInt(rbUID.Checked ? 0 : 1, "DataSource");
            bw.WriteBool(ckAuth.Checked, "Auth");
            bw.WriteString(cbKey.Text, "Key");
            bw.WriteInt((int)nudPage.Value, "Page");
            bw.WriteInt((int)nudOffset.Value, "Offset");
            bw.WriteInt((int)nudByteCount.Value, "Count");
			bw.AscendStructure();
		}

		public void Deserialize(ProjectReader br)
		{
			// Reads in Serialize's order: bit count, source, auth flag, key text, page, offset,
			// count.
			SetUIDBitCount(br.ReadInt());
			int iDataSource = br.ReadInt();
			rbUID.Checked = (iDataSource == 0);
			rbData.Checked = (iDataSource == 1);
            // Setting Checked fires ckAuth_CheckedChanged, which enables or disables cbKey to
            // match.
            ckAuth.Checked = br.ReadBool();
            cbKey.Text = br.ReadString();
            nudPage.Value = br.ReadInt();
            nudOffset.Value = br.ReadInt();
            // The offset is applied before the count, so the offset handler may clamp the old
            // count before the stored one is set.
            nudByteCount.Value = br.ReadInt();
        }

        #region Wizard generated
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose; the base cleanup
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            rbData = new System.Windows.Forms.RadioButton();
            rbUID = new System.Windows.Forms.RadioButton();
            cbBitCount = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            lSeparator = new System.Windows.Forms.Label();
            nudByteCount = new System.Windows.Forms.NumericUpDown();
            nudOffset = new System.Windows.Forms.NumericUpDown();
            nudPage = new System.Windows.Forms.NumericUpDown();
            lByteCount = new System.Windows.Forms.Label();
            lOffset = new System.Windows.Forms.Label();
            lPage = new System.Windows.Forms.Label();
            ckAuth = new System.Windows.Forms.CheckBox();
            label4 = new System.Windows.Forms.Label();
            cbKey = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)nudByteCount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudOffset).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudPage).BeginInit();
            SuspendLayout();
            // 
            // rbData
            // 
            rbData.AutoSize = true;
            rbData.Location = new System.Drawing.Point(95, 139);
            rbData.Name = "rbData";
            rbData.Size = new System.Drawing.Size(48, 17);
            rbData.TabIndex = 22;
            rbData.Text = "Data";
            rbData.UseVisualStyleBackColor = true;
            rbData.CheckedChanged += rbData_CheckedChanged;
            // 
            // rbUID
            // 
            rbUID.AutoSize = true;
            rbUID.Checked = true;
            rbUID.Location = new System.Drawing.Point(95, 88);
            rbUID.Name = "rbUID";
            rbUID.Size = new System.Drawing.Size(44, 17);
            rbUID.TabIndex = 21;
            rbUID.TabStop = true;
            rbUID.Text = "UID";
            rbUID.UseVisualStyleBackColor = true;
            rbUID.CheckedChanged += rbUID_CheckedChanged;
            // 
            // cbBitCount
            // 
            cbBitCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbBitCount.FormattingEnabled = true;
            cbBitCount.Location = new System.Drawing.Point(196, 87);
            cbBitCount.Name = "cbBitCount";
            cbBitCount.Size = new System.Drawing.Size(106, 21);
            cbBitCount.TabIndex = 20;
            cbBitCount.SelectedIndexChanged += cbBitCount_SelectedIndexChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(48, 55);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(142, 13);
            label3.TabIndex = 34;
            label3.Text = "Read data from transponder:";
            label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lSeparator
            // 
            lSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lSeparator.Location = new System.Drawing.Point(121, 122);
            lSeparator.Name = "lSeparator";
            lSeparator.Size = new System.Drawing.Size(300, 2);
            lSeparator.TabIndex = 43;
            // 
            // nudByteCount
            // 
            nudByteCount.Location = new System.Drawing.Point(196, 255);
            nudByteCount.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            nudByteCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudByteCount.Name = "nudByteCount";
            nudByteCount.Size = new System.Drawing.Size(76, 20);
            nudByteCount.TabIndex = 51;
            nudByteCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudByteCount.ValueChanged += nudByteCount_ValueChanged;
            // 
            // nudOffset
            // 
            nudOffset.Location = new System.Drawing.Point(196, 229);
            nudOffset.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            nudOffset.Name = "nudOffset";
            nudOffset.Size = new System.Drawing.Size(76, 20);
            nudOffset.TabIndex = 50;
            nudOffset.ValueChanged += nudOffset_ValueChanged;
            // 
            // nudPage
            // 
            nudPage.Location = new System.Drawing.Point(196, 203);
            nudPage.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudPage.Name = "nudPage";
            nudPage.Size = new System.Drawing.Size(76, 20);
            nudPage.TabIndex = 49;
            // 
            // lByteCount
            // 
            lByteCount.AutoSize = true;
            lByteCount.Location = new System.Drawing.Point(128, 257);
            lByteCount.Name = "lByteCount";
            lByteCount.Size = new System.Drawing.Size(62, 13);
            lByteCount.TabIndex = 47;
            lByteCount.Text = "Byte Count:";
            // 
            // lOffset
            // 
            lOffset.AutoSize = true;
            lOffset.Location = new System.Drawing.Point(152, 231);
            lOffset.Name = "lOffset";
            lOffset.Size = new System.Drawing.Size(38, 13);
            lOffset.TabIndex = 46;
            lOffset.Text = "Offset:";
            // 
            // lPage
            // 
            lPage.AutoSize = true;
            lPage.Location = new System.Drawing.Point(155, 205);
            lPage.Name = "lPage";
            lPage.Size = new System.Drawing.Size(35, 13);
            lPage.TabIndex = 45;
            lPage.Text = "Page:";
            // 
            // ckAuth
            // 
            ckAuth.AutoSize = true;
            ckAuth.Location = new System.Drawing.Point(196, 140);
            ckAuth.Name = "ckAuth";
            ckAuth.Size = new System.Drawing.Size(86, 17);
            ckAuth.TabIndex = 52;
            ckAuth.Text = "Authenticate";
            ckAuth.UseVisualStyleBackColor = true;
            ckAuth.CheckedChanged += ckAuth_CheckedChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(428, 166);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(32, 13);
            label4.TabIndex = 54;
            label4.Text = "(Hex)";
            // 
            // cbKey
            // 
            cbKey.Enabled = false;
            cbKey.FormattingEnabled = true;
            cbKey.Items.AddRange(new object[] { "49 45 4D 4B 41 45 52 42 21 4E 41 43 55 4F 59 46" });
            cbKey.Location = new System.Drawing.Point(196, 163);
            cbKey.Name = "cbKey";
            cbKey.Size = new System.Drawing.Size(226, 21);
            cbKey.TabIndex = 53;
            // 
            // SheetDataSourceUltralightC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(label4);
            Controls.Add(cbKey);
            Controls.Add(ckAuth);
            Controls.Add(nudByteCount);
            Controls.Add(nudOffset);
            Controls.Add(nudPage);
            Controls.Add(lByteCount);
            Controls.Add(lOffset);
            Controls.Add(lPage);
            Controls.Add(lSeparator);
            Controls.Add(label3);
            Controls.Add(rbData);
            Controls.Add(rbUID);
            Controls.Add(cbBitCount);
            Name = "SheetDataSourceUltralightC";
            Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)nudByteCount).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudOffset).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudPage).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
        /// <summary>
        /// In InitializeComponent, cbKey starts disabled to match the unchecked ckAuth, and the
        /// page limit is 0–255.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton rbData;
        private System.Windows.Forms.RadioButton rbUID;
        private System.Windows.Forms.ComboBox cbBitCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lSeparator;
        private System.Windows.Forms.NumericUpDown nudByteCount;
        private System.Windows.Forms.NumericUpDown nudOffset;
        private System.Windows.Forms.NumericUpDown nudPage;
        private System.Windows.Forms.Label lByteCount;
        private System.Windows.Forms.Label lOffset;
        private System.Windows.Forms.Label lPage;
        private System.Windows.Forms.CheckBox ckAuth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbKey;
        #endregion
    }
}
