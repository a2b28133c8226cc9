/*
 * Configures where one LEGIC tag node reads its data from, and generates the matching C-style
 * code. The source is either the tag's UID, with an optional required bit length, or a segment
 * found by a hex stamp and read at an offset. As an ITagDataReader, GenerateVariables emits a
 * stamp array named after NodeIndex+1, and GenerateRequest emits the checks and reads that refer
 * to it. The settings live in the controls; Serialize and Deserialize store them as a "LEGIC"
 * structure in one fixed field order. Edits ask the owning FormProject to refresh the node text,
 * which GetDescription supplies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class SheetDataSourceLegicSegment : UserControl , ITagDataReader
    {
        private FormProject fProject;

        public SheetDataSourceLegicSegment(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();
            // fProject is set before the combo box is filled, because selecting index 0 raises
            // SelectedIndexChanged, which calls fProject.UpdateNodeText.
            this.fProject = fProject;
            this.Lengths = Lengths;

            // Entry 0 means any UID length; the supported lengths follow it.
            cbBitCount.Items.Add(new BitCountItem(0));
            foreach (int BitCount in Lengths.Lengths)
                cbBitCount.Items.Add(new BitCountItem(BitCount));
            cbBitCount.SelectedIndex = 0;
        }

        private UIDLengths Lengths;

        private void rbUID_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void rbData_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void nudOffset_ValueChanged(object sender, EventArgs e)
        {
            // Offset plus byte count must stay within Maximum + 1 = 8192 bytes, so moving the
            // offset shrinks the count. For example, offset 8180 leaves room for 12 bytes, so a
            // count of 32 becomes 12.
            decimal MaxByteCount = nudOffset.Maximum - nudOffset.Value +1;
            if (nudByteCount.Value > MaxByteCount)
                nudByteCount.Value = MaxByteCount;
            fProject.UpdateNodeText(); 
        }

        private void nudByteCount_ValueChanged(object sender, EventArgs e)
        {
            // Raising the count pulls the offset back instead, e.g. count 5 at offset 8191 moves
            // the offset to 8192 - 5 = 8187.
            decimal MaxByteCount = nudOffset.Maximum - nudOffset.Value +1;
            if (nudByteCount.Value > MaxByteCount)
                nudOffset.Value = nudOffset.Maximum+1 - nudByteCount.Value;
            fProject.UpdateNodeText();
        }

        private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void tbStamp_TextChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        public int GetUIDBitCount()
        {
            // With no lengths supplied, the list holds only the any-length entry, so its bit count
            // of 0 is returned regardless of selection.
            if(cbBitCount.Items.Count==1)
                return ((BitCountItem) cbBitCount.Items[0]).BitCount;
            return ((BitCountItem) cbBitCount.SelectedItem).BitCount;
        }

        public void SetUIDBitCount(int BitCount)
        {
            BitCountItem bit = new BitCountItem(BitCount);
            // IndexOf finds an entry through BitCountItem equality. A count that is not in the
            // list is appended, so it can still be selected.
            int index = cbBitCount.Items.IndexOf(bit);
            if (index < 0)
            {
                index = cbBitCount.Items.Add(bit);
            }
            cbBitCount.SelectedIndex = index;
        }

        public string GetDescription()
        {
            if( rbUID.Checked)
            {
                int BitCount = ((BitCountItem) cbBitCount.SelectedItem).BitCount;
                if (BitCount == 0)
                    return "UID, any length";
                else
                    return string.Format("UID, {0} bits", BitCount);
            }
            if( rbData.Checked)
            {
                // The stamp text is parsed as space-separated hex bytes. Null signals a parse
                // failure, while an empty array matches any stamp.
                byte[] Stamp = Tools.ConvHexBytesSeparatedBySpaceToBytes(tbStamp.Text);
                if (Stamp == null)
                    return "Invalid stamp!";
                if (Stamp.Length == 0)
                    return "Any stamp";
                return string.Format("Stamp: {0}", Tools.ConvBytesToHexStringWithSpace(Stamp));
            }
            return "";
        }

        public int GetDataBitCount()
        {
            // A UID bit count of 0 means any length. In data mode the count is the number of bytes
            // read times 8, and with neither option checked it is 0.
            if (rbUID.Checked)
                return GetUIDBitCount();
            if (rbData.Checked)
                return (int)(nudByteCount.Value * 8);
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

        #region tag code generation

        public void GenerateDefinitions(System.IO.StreamWriter sw, int NodeIndex)
        {
            // no definitions needed
        }

        public void GenerateVariables(System.IO.StreamWriter sw, int NodeIndex)
        {
            // Only data mode needs the stamp array. For example, stamp "01 A2" at NodeIndex 0
            // emits const byte Type1Stamp[2] = { 0x01,0xA2 };, and an empty stamp emits a
            // zero-length array with no initializer.
            if (rbUID.Checked)
                return;
            byte[] Stamp = Tools.ConvHexBytesSeparatedBySpaceToBytes(tbStamp.Text);
            // Invalid or over-long stamps abort generation with an ApplicationException instead of
            // emitting code.
            if (Stamp == null)
                throw new ApplicationException("Stamp contains illegal hex data");
            if (Stamp.Length > 12)
                throw new ApplicationException("Length of stamp may not exceed 12 bytes");
            sw.Write("const byte Type{0}Stamp[{1}]", NodeIndex+1, Stamp.Length);
            if (Stamp.Length > 0)
            {
                sw.Write(" = { ");
                for (int i = 0; i < Stamp.Length; i++)
                {
                    sw.Write("0x{0}", Stamp[i].ToString("X2"));
                    if (i < Stamp.Length - 1)
                        sw.Write(",");
                }
                sw.Write(" }");
            }
            sw.WriteLine(";");
        }

        public void GenerateSetParameter(System.IO.StreamWriter sw, int NodeIndex)
        {
            // no set paramter needed
        }

        public void GenerateRequest(System.IO.StreamWriter sw, int NodeIndex)
        {
            // The length check is emitted in both modes whenever a specific UID length is
            // selected.
            int RequestedIDBitCnt = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
            if (RequestedIDBitCnt > 0)
            {
                sw.WriteLine("    if (IDBitCnt != {0})", RequestedIDBitCnt);
                sw.WriteLine("        return false;");
            }

            if (rbUID.Checked)
            {
                sw.WriteLine("    CardDataBitCnt = MIN(IDBitCnt,sizeof(CardData)*8);");
                sw.WriteLine("    CopyBits(CardData,0,ID,0,CardDataBitCnt);");
            }

            if (rbData.Checked)
            {
                // Data mode selects the tag and finds the segment whose stamp matches the
                // TypeNStamp array from GenerateVariables. It then reads nudByteCount bytes from
                // the offset and records their bit count, capped at the CardData size. If any step
                // fails, the generated code returns false.
                sw.WriteLine("    if (!LEGIC_Select(TagType))");
                sw.WriteLine("        return false;");
                sw.WriteLine("    if (!LEGIC_SearchSegmentByStamp(Type{0}Stamp,sizeof(Type{0}Stamp)))",NodeIndex+1);
                sw.WriteLine("        return false;");
                sw.WriteLine("    if (!LEGIC_ReadSegment({0},{1},CardData))",nudOffset.Value,nudByteCount.Value);
                sw.WriteLine("        return false;");
                sw.WriteLine("    CardDataBitCnt = MIN({0},sizeof(CardData)*8);", nudByteCount.Value*8);
            }
        }

        public void GenerateOnCardFound(System.IO.StreamWriter sw, int NodeIndex)
        {
            // no on card found handler needed
        }

        public void GenerateOnCardDone(System.IO.StreamWriter sw, int NodeIndex)
        {
            // no on card done handler needed
        }

        #endregion

        #region serialization___________________________________________________

        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("LEGIC");
            bw.WriteInt(GetUIDBitCount(),"UIDBitCount");
            // DataSource is 0 for UID and 1 for data.
            bw.WriteInt(rbUID.Checked?0:1,"DataSource");
            bw.WriteString(tbStamp.Text,"Stamp");
            bw.WriteInt((int)nudOffset.Value, "Offset");
            bw.WriteInt((int)nudByteCount.Value,"ByteCount");
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            SetUIDBitCount(br.ReadInt());
            int dataSource = br.ReadInt();
            // Any DataSource other than 0 or 1 leaves both options unchecked, so GetDescription
            // returns an empty string and GetDataBitCount returns 0.
            rbUID.Checked = (dataSource == 0);
            rbData.Checked = (dataSource == 1);
            tbStamp.Text = br.ReadString();
            // Setting the offset first may shrink the current count through
            // nudOffset_ValueChanged. The loaded count is then applied, and if it does not fit
            // after that offset, nudByteCount_ValueChanged moves the offset back.
            nudOffset.Value = br.ReadInt();
            nudByteCount.Value = br.ReadInt();
        }
        #endregion


        #region form designer generated code ___________________________________

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbData = new System.Windows.Forms.RadioButton();
            this.rbUID = new System.Windows.Forms.RadioButton();
            this.cbBitCount = new System.Windows.Forms.ComboBox();
            this.tbStamp = new System.Windows.Forms.TextBox();
            this.nudByteCount = new System.Windows.Forms.NumericUpDown();
            this.nudOffset = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lSeparator = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudByteCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(128, 192);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "Byte Count:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(152, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Offset:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(150, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "Stamp:";
            // 
            // rbData
            // 
            this.rbData.AutoSize = true;
            this.rbData.Location = new System.Drawing.Point(95, 139);
            this.rbData.Name = "rbData";
            this.rbData.Size = new System.Drawing.Size(48, 17);
            this.rbData.TabIndex = 22;
            this.rbData.Text = "Data";
            this.rbData.UseVisualStyleBackColor = true;
            this.rbData.CheckedChanged += new System.EventHandler(this.rbData_CheckedChanged);
            // 
            // rbUID
            // 
            this.rbUID.AutoSize = true;
            this.rbUID.Checked = true;
            this.rbUID.Location = new System.Drawing.Point(95, 88);
            this.rbUID.Name = "rbUID";
            this.rbUID.Size = new System.Drawing.Size(44, 17);
            this.rbUID.TabIndex = 21;
            this.rbUID.TabStop = true;
            this.rbUID.Text = "UID";
            this.rbUID.UseVisualStyleBackColor = true;
            this.rbUID.CheckedChanged += new System.EventHandler(this.rbUID_CheckedChanged);
            // 
            // cbBitCount
            // 
            this.cbBitCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBitCount.FormattingEnabled = true;
            this.cbBitCount.Location = new System.Drawing.Point(196, 87);
            this.cbBitCount.Name = "cbBitCount";
            this.cbBitCount.Size = new System.Drawing.Size(106, 21);
            this.cbBitCount.TabIndex = 20;
            this.cbBitCount.SelectedIndexChanged += new System.EventHandler(this.cbBitCount_SelectedIndexChanged);
            // 
            // tbStamp
            // 
            this.tbStamp.Location = new System.Drawing.Point(196, 138);
            this.tbStamp.Name = "tbStamp";
            this.tbStamp.Size = new System.Drawing.Size(182, 20);
            this.tbStamp.TabIndex = 31;
            this.tbStamp.TextChanged += new System.EventHandler(this.tbStamp_TextChanged);
            // 
            // nudByteCount
            // 
            this.nudByteCount.Location = new System.Drawing.Point(196, 190);
            this.nudByteCount.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudByteCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudByteCount.Name = "nudByteCount";
            this.nudByteCount.Size = new System.Drawing.Size(76, 20);
            this.nudByteCount.TabIndex = 33;
            this.nudByteCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudByteCount.ValueChanged += new System.EventHandler(this.nudByteCount_ValueChanged);
            // 
            // nudOffset
            // 
            this.nudOffset.Location = new System.Drawing.Point(196, 164);
            this.nudOffset.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.nudOffset.Name = "nudOffset";
            this.nudOffset.Size = new System.Drawing.Size(76, 20);
            this.nudOffset.TabIndex = 32;
            this.nudOffset.ValueChanged += new System.EventHandler(this.nudOffset_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 13);
            this.label3.TabIndex = 34;
            this.label3.Text = "Read data from transponder:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(384, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "(Hex)";
            // 
            // lSeparator
            // 
            this.lSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lSeparator.Location = new System.Drawing.Point(121, 122);
            this.lSeparator.Name = "lSeparator";
            this.lSeparator.Size = new System.Drawing.Size(300, 2);
            this.lSeparator.TabIndex = 43;
            // 
            // SheetDataSourceLegicSegment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lSeparator);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudByteCount);
            this.Controls.Add(this.nudOffset);
            this.Controls.Add(this.tbStamp);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbData);
            this.Controls.Add(this.rbUID);
            this.Controls.Add(this.cbBitCount);
            this.Name = "SheetDataSourceLegicSegment";
            this.Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(this.nudByteCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
        private IContainer components;

        private Label label5;
        private Label label4;
        private Label label2;
        private RadioButton rbData;
        private RadioButton rbUID;
        private ComboBox cbBitCount;
        private TextBox tbStamp;
        private NumericUpDown nudByteCount;
        private NumericUpDown nudOffset;
        private Label label3;
        private Label label1;
        private Label lSeparator;
    }
}
