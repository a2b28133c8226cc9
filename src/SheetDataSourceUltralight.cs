/*
 * Provides a settings panel for a tag node that reads either the tag's UID or a byte range from
 * one page, and turns that choice into description text, saved project fields and generated C
 * source lines. Each control change calls UpdateNodeText on the owning project form. The offset
 * and byte-count handlers keep the chosen range inside the 16-byte page buffer that
 * GenerateRequest declares. Serialize and Deserialize must handle the same fields in the same
 * order, because reading goes by position.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Dallatix.AppBlaster
{
    public class SheetDataSourceUltralight : System.Windows.Forms.UserControl, ITagDataReader
    {
        /// <summary>
        /// Owning project form, notified through UpdateNodeText after every setting change.
        /// </summary>
        private FormProject fProject;
        private UIDLengths Lengths;

        public SheetDataSourceUltralight(FormProject fProject, UIDLengths Lengths)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.fProject = fProject;
            this.Lengths = Lengths;

            // Entry 0 comes first and stands for any UID length: GetDescription shows it as "UID,
            // any length" and GenerateRequest emits no length check for it.
            cbBitCount.Items.Add(new BitCountItem(0));
            foreach (int i in Lengths.Lengths)
                cbBitCount.Items.Add(new BitCountItem(i));

            // Starting on the any-length entry means SelectedItem is set before any getter casts
            // it.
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
            // Keeps offset plus count within nudByteCount.Maximum (16). With count 8, raising the
            // offset to 10 gives 18, so the count drops to 6. That change re-enters
            // nudByteCount_ValueChanged, where 10 + 6 = 16 passes the check.
            if (nudOffset.Value + nudByteCount.Value > nudByteCount.Maximum)
                nudByteCount.Value = nudByteCount.Maximum - nudOffset.Value;
            fProject.UpdateNodeText();
        }

        private void nudByteCount_ValueChanged(object sender, System.EventArgs e)
        {
            // This is the mirror rule: raising the count moves the offset back. With offset 8, a
            // count of 12 moves the offset to 4.
            if (nudOffset.Value + nudByteCount.Value > nudByteCount.Maximum)
                nudOffset.Value = nudByteCount.Maximum - nudByteCount.Value;
            fProject.UpdateNodeText();
        }

        private void cbBitCount_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        public int GetUIDBitCount()
        {
            // A single entry means only the any-length item exists, so it is read directly instead
            // of through SelectedItem.
            if (cbBitCount.Items.Count == 1)
                return ((BitCountItem)cbBitCount.Items[0]).BitCount;

            return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
        }

        public void SetUIDBitCount(int BitCount)
        {
            BitCountItem bc = new BitCountItem(BitCount);

            // If IndexOf finds no match, the value is appended, so a loaded bit count can still be
            // selected.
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
            if (rbUID.Checked)
            {
                if (cbBitCount.Items.Count == 1)
                    return ((BitCountItem)cbBitCount.Items[0]).BitCount;

                return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
            }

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
		}

		public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
		{
		}

        /// <summary>
        /// In either mode, a nonzero length first emits a guard that fails unless IDBitCnt matches.
        /// Page 4, offset 2 and count 4 produce ReadPage(4,Page), MIN(32,...) and
        /// CopyBytes(&amp;CardData[0],&amp;Page[2],4).
        /// </summary>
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
                sw.WriteLine("    byte Page[16];");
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
			bw.DescendStructure("MIFAREUltralight");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            // DataSource is written as 0 for UID and 1 otherwise.
            bw.WriteInt(rbUID.Checked ? 0 : 1, "DataSource");
            bw.WriteInt((int)nudPage.Value, "Page");
            bw.WriteInt((int)nudOffset.Value, "Offset");
            bw.WriteInt((int)nudByteCount.Value, "ByteCount");
			bw.AscendStructure();
		}

		public void Deserialize(ProjectReader br)
		{
			// Values are read by position in Serialize's order: bit count, source, page, offset,
			// count.
			SetUIDBitCount(br.ReadInt());
			int iDataSource = br.ReadInt();
			// Both buttons are set explicitly; any value other than 0 or 1 leaves both unchecked.
			rbUID.Checked = (iDataSource == 0);
			rbData.Checked = (iDataSource == 1);
            nudPage.Value = br.ReadInt();
            // The offset is set before the count, so its handler may clamp the current count
            // first; the next line then restores the stored count.
            nudOffset.Value = br.ReadInt();
            nudByteCount.Value = br.ReadInt();
        }

        #region Wizard generated
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose call, while the base cleanup runs
            // either way.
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
            nudByteCount.Location = new System.Drawing.Point(196, 191);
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
            nudOffset.Location = new System.Drawing.Point(196, 165);
            nudOffset.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            nudOffset.Name = "nudOffset";
            nudOffset.Size = new System.Drawing.Size(76, 20);
            nudOffset.TabIndex = 50;
            nudOffset.ValueChanged += nudOffset_ValueChanged;
            // 
            // nudPage
            // 
            nudPage.Location = new System.Drawing.Point(196, 139);
            nudPage.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudPage.Name = "nudPage";
            nudPage.Size = new System.Drawing.Size(76, 20);
            nudPage.TabIndex = 49;
            // 
            // lByteCount
            // 
            lByteCount.AutoSize = true;
            lByteCount.Location = new System.Drawing.Point(128, 193);
            lByteCount.Name = "lByteCount";
            lByteCount.Size = new System.Drawing.Size(62, 13);
            lByteCount.TabIndex = 47;
            lByteCount.Text = "Byte Count:";
            // 
            // lOffset
            // 
            lOffset.AutoSize = true;
            lOffset.Location = new System.Drawing.Point(152, 167);
            lOffset.Name = "lOffset";
            lOffset.Size = new System.Drawing.Size(38, 13);
            lOffset.TabIndex = 46;
            lOffset.Text = "Offset:";
            // 
            // lPage
            // 
            lPage.AutoSize = true;
            lPage.Location = new System.Drawing.Point(155, 141);
            lPage.Name = "lPage";
            lPage.Size = new System.Drawing.Size(35, 13);
            lPage.TabIndex = 45;
            lPage.Text = "Page:";
            // 
            // SheetDataSourceUltralight
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
            Name = "SheetDataSourceUltralight";
            Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)nudByteCount).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudOffset).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudPage).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
        /// <summary>
        /// In InitializeComponent, nudOffset allows 0–15, nudByteCount 1–16 and nudPage 0–255.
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
        #endregion
    }
}
