/*
 * Provides an editor page for a project node that reads card data either from the UID or from the
 * PAC. The radio buttons pick the source, and two drop-down lists of bit counts, where 0 means any
 * length, pick a required length. A mobile-access checkbox rounds out the settings. Each change
 * calls back into the owning FormProject so the node text is refreshed from GetDescription. The
 * same settings drive the C-like code written by GenerateSetParameter and GenerateRequest, and
 * they are stored and restored in a fixed positional order by Serialize and Deserialize.
 */
namespace Dallatix.AppBlaster
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    

    /// <summary>
    /// Implements ITagDataReader. The mask getters return null, and the definition, variable and
    /// card-found/done generators write nothing; only GenerateSetParameter and GenerateRequest emit
    /// code.
    /// </summary>
    public class SheetDataSourceHIDIClass : UserControl, ITagDataReader
    {
        /// <summary>
        /// Owning project form, notified through UpdateNodeText whenever a selection changes.
        /// </summary>
        private FormProject fProject;
        private UIDLengths UIDLengths;
        /// <summary>
        /// Built locally in the constructor; it fills the PAC length list and is not passed in by
        /// the caller.
        /// </summary>
        private UIDLengths PACLengths;
        private IContainer components;
        private ComboBox cbBitCount;
        private RadioButton rbUID;
        private RadioButton rbPAC;
        private ComboBox cbPACLength;
        private Label label1;
        private Label lSeparator;
        private CheckBox ckSupportIOS;

        //---------------------------------------------------------------------
        public SheetDataSourceHIDIClass(FormProject fProject, UIDLengths UIDLengths)
        {
            InitializeComponent();
           
            // Must be assigned before the SelectedIndex assignments below: the change handlers are
            // already wired by InitializeComponent, and setting an index fires them, so they call
            // fProject.
            this.fProject = fProject;
            this.UIDLengths = UIDLengths;

            // Entry 0 comes first and stands for any length, as GetDescription shows.
            cbBitCount.Items.Add(new BitCountItem(0));
            
            // Populate combo box
            foreach (int bc in UIDLengths.Lengths)
                this.cbBitCount.Items.Add(new BitCountItem(bc));
           
            this.cbBitCount.SelectedIndex = 0;
                       
            // The constructor arguments are passed as they stand; the resulting lengths fill
            // cbPACLength.
            this.PACLengths = new UIDLengths(26, 144);

            this.cbPACLength.Items.Add(new BitCountItem(0));//any length

            // Populate combo box
            foreach (int bc in PACLengths.Lengths)
                this.cbPACLength.Items.Add(new BitCountItem(bc));

            this.cbPACLength.SelectedIndex = 0;
            // Mobile-access code generation starts enabled for a new node; Deserialize may
            // override it.
            ckSupportIOS.Checked = true;
        }

        private void rbUID_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void rbPAC_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void cbPACLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }
        //---------------------------------------------------------------------
        public int GetUIDBitCount()
        {
            // We may need to use the bit count as specified in the XML file
            if (cbBitCount.Items.Count == 1)
                return ((BitCountItem)cbBitCount.Items[0]).BitCount;

            return ((BitCountItem)this.cbBitCount.SelectedItem).BitCount;

        }
        //---------------------------------------------------------------------
        public void SetUIDBitCount(int BitCount)
        {
            BitCountItem bci = new BitCountItem(BitCount);
            
            // See if it is already in the list
            int index = cbBitCount.Items.IndexOf(bci);
      
            // If not, add it
            if (index < 0)
                index = cbBitCount.Items.Add(bci);
      
            // Changing the index raises SelectedIndexChanged, which refreshes the node text.
            cbBitCount.SelectedIndex = index;
        }
        //---------------------------------------------------------------------
        public int GetPACBitCount()
        {
            // We may need to use the bit count as specified in the XML file
            if (cbPACLength.Items.Count == 1)
                return ((BitCountItem)cbPACLength.Items[0]).BitCount;

            return ((BitCountItem)this.cbPACLength.SelectedItem).BitCount;

        }
        //---------------------------------------------------------------------
        public void SetPACBitCount(int BitCount)
        {
            BitCountItem bci = new BitCountItem(BitCount);

            // See if it is already in the list
            int index = cbPACLength.Items.IndexOf(bci);

            // If not, add it
            if (index < 0)
                index = cbPACLength.Items.Add(bci);

            cbPACLength.SelectedIndex = index;
        }
        //---------------------------------------------------------------------
        public string GetDescription()
        {
            // Unlike GetUIDBitCount, this reads SelectedItem directly. With neither radio button
            // checked, as after loading a DataSource other than 0 or 1, the result is an empty
            // string.
            if (rbUID.Checked)
            {
                int nBits = ((BitCountItem)cbBitCount.SelectedItem).BitCount;

                if (nBits == 0)
                    return "UID, any length";
                else
                    return string.Format("UID, {0} bits", nBits);
            }
            else if (rbPAC.Checked)
            {
                int nBits = ((BitCountItem)cbPACLength.SelectedItem).BitCount;

                if (nBits == 0)
                    return "PAC, any length";
                else
                    return string.Format("PAC, {0} bits", nBits);
            }
            else
                return "";
        }
        //---------------------------------------------------------------------
        public int GetDataBitCount()
        {
            // Returns 0 both for an any-length selection and when no source is checked.
            if (rbUID.Checked)
                return GetUIDBitCount();
            else if (rbPAC.Checked)
                return GetPACBitCount();
            else
                return 0;
        }
        //---------------------------------------------------------------------
        public string GetLFMask()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public string GetHFMask1()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public string GetHFMask2()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public void GenerateDefinitions(System.IO.StreamWriter sw, int NodeIndex)
        {

        }
        //---------------------------------------------------------------------
        public void GenerateVariables(System.IO.StreamWriter sw, int NodeIndex)
        {

        }
        //---------------------------------------------------------------------
        public void GenerateSetParameter(System.IO.StreamWriter sw, int NodeIndex)
        {
            // With the checkbox cleared, nothing is written for this node.
            if (!ckSupportIOS.Checked)
                return;

            // The array name is numbered from 1. For example, NodeIndex 0 gives Type1Params, and
            // the SetParameters call below refers to that same name.
            sw.WriteLine("    const byte Type{0}Params[] =", NodeIndex + 1);
            sw.WriteLine("    {");
            sw.WriteLine("        CUSTOM_OPT_1, 1, CUSTOM_OPT_1_ON,");
            sw.WriteLine("        TLV_END");
            sw.WriteLine("    };");
            sw.WriteLine("    SetParameters(Type{0}Params, sizeof(Type{0}Params));", NodeIndex + 1);
        }
        //---------------------------------------------------------------------
        public void GenerateRequest(System.IO.StreamWriter sw, int NodeIndex)
        {
            // The UID length filter is emitted before the source branches, so it applies for both
            // UID and PAC. For example, 26 emits "if (IDBitCnt != 26)" followed by an early return
            // false.
            int nBits = ((BitCountItem)cbBitCount.SelectedItem).BitCount;

            if (nBits > 0)
            {
                // Check the ID bit count
                sw.WriteLine("    if (IDBitCnt != {0})", nBits);
                sw.WriteLine("        return false;");
            }
            if (rbUID.Checked)
            {
                // The generated copy is capped at the CardData buffer size in bits, so a longer ID
                // is truncated rather than overrunning.
                sw.WriteLine("    CardDataBitCnt = MIN(IDBitCnt,sizeof(CardData)*8);");
                sw.WriteLine("    CopyBits(CardData,0,ID,0,CardDataBitCnt);");
            }
            if (rbPAC.Checked)
            {
                // The generated PAC buffer is 32 bytes, and its size is passed to
                // ICLASS_GetPACBits as the limit.
                sw.WriteLine("    byte PACBits[32];");
                sw.WriteLine("    int PACBitCnt;");
                sw.WriteLine("    if (!ICLASS_GetPACBits(PACBits,&PACBitCnt,sizeof(PACBits)))");
                sw.WriteLine("        return false;");
                // nBits is reused here for the PAC length, which adds a second filter after the
                // UID one.
                nBits = ((BitCountItem)cbPACLength.SelectedItem).BitCount;

                if (nBits > 0)
                {
                    // Check the PAC bit count
                    sw.WriteLine("    if (PACBitCnt != {0})", nBits);
                    sw.WriteLine("        return false;");
                }
                sw.WriteLine("    CardDataBitCnt = MIN(PACBitCnt,sizeof(CardData)*8);");
                sw.WriteLine("    CopyBits(CardData,0,PACBits,0,CardDataBitCnt);");
            }
        }
        //---------------------------------------------------------------------
        public void GenerateOnCardFound(System.IO.StreamWriter sw, int NodeIndex)
        {

        }
        //---------------------------------------------------------------------
        public void GenerateOnCardDone(System.IO.StreamWriter sw, int NodeIndex)
        {

        }
        //---------------------------------------------------------------------
        public void Serialize(ProjectWriter bw)
        {
            // Values are written in this order, and Deserialize reads them back positionally in
            // the same order, so reordering either method breaks stored projects.
            bw.DescendStructure("ICLASS");
            bw.WriteInt(this.GetUIDBitCount(), "UIDBitCount");
            // UID is written as 0 and anything else as 1, so a state with no radio button checked
            // is saved as PAC.
            bw.WriteInt(rbUID.Checked? 0 : 1, "DataSource");
            bw.WriteInt(this.GetPACBitCount(), "PACBitCount");
            bw.WriteBool(this.ckSupportIOS.Checked, "SupportIOS");
            bw.AscendStructure();
        }

        //---------------------------------------------------------------------
        public void Deserialize(ProjectReader br)
        {
            // Goes through SetUIDBitCount so a stored length missing from the list is appended and
            // selected.
            this.SetUIDBitCount(br.ReadInt());

            int value = br.ReadInt();
            // Both radio buttons are set explicitly, so any value other than 0 or 1 leaves neither
            // checked.
            rbUID.Checked = (value == 0);
            rbPAC.Checked = (value == 1);

            this.SetPACBitCount(br.ReadInt());
            // The fourth value is read with the arguments passed as they stand.
            this.ckSupportIOS.Checked = br.ReadBool(51, false);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose; the base class then releases the
            // child controls.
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
            this.cbBitCount = new System.Windows.Forms.ComboBox();
            this.rbUID = new System.Windows.Forms.RadioButton();
            this.rbPAC = new System.Windows.Forms.RadioButton();
            this.cbPACLength = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lSeparator = new System.Windows.Forms.Label();
            this.ckSupportIOS = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbBitCount
            // 
            this.cbBitCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBitCount.FormattingEnabled = true;
            this.cbBitCount.Location = new System.Drawing.Point(167, 138);
            this.cbBitCount.Name = "cbBitCount";
            this.cbBitCount.Size = new System.Drawing.Size(106, 21);
            this.cbBitCount.TabIndex = 7;
            this.cbBitCount.SelectedIndexChanged += new System.EventHandler(this.cbBitCount_SelectedIndexChanged);
            // 
            // rbUID
            // 
            this.rbUID.AutoSize = true;
            this.rbUID.Checked = true;
            this.rbUID.Location = new System.Drawing.Point(95, 139);
            this.rbUID.Name = "rbUID";
            this.rbUID.Size = new System.Drawing.Size(44, 17);
            this.rbUID.TabIndex = 9;
            this.rbUID.TabStop = true;
            this.rbUID.Text = "UID";
            this.rbUID.UseVisualStyleBackColor = true;
            this.rbUID.CheckedChanged += new System.EventHandler(this.rbUID_CheckedChanged);
            // 
            // rbPAC
            // 
            this.rbPAC.AutoSize = true;
            this.rbPAC.Location = new System.Drawing.Point(95, 189);
            this.rbPAC.Name = "rbPAC";
            this.rbPAC.Size = new System.Drawing.Size(46, 17);
            this.rbPAC.TabIndex = 10;
            this.rbPAC.Text = "PAC";
            this.rbPAC.UseVisualStyleBackColor = true;
            this.rbPAC.CheckedChanged += new System.EventHandler(this.rbPAC_CheckedChanged);
            // 
            // cbPACLength
            // 
            this.cbPACLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPACLength.FormattingEnabled = true;
            this.cbPACLength.Location = new System.Drawing.Point(167, 188);
            this.cbPACLength.Name = "cbPACLength";
            this.cbPACLength.Size = new System.Drawing.Size(106, 21);
            this.cbPACLength.TabIndex = 23;
            this.cbPACLength.SelectedIndexChanged += new System.EventHandler(this.cbPACLength_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Read data from transponder:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lSeparator
            // 
            this.lSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lSeparator.Location = new System.Drawing.Point(121, 173);
            this.lSeparator.Name = "lSeparator";
            this.lSeparator.Size = new System.Drawing.Size(300, 2);
            this.lSeparator.TabIndex = 42;
            // 
            // ckSupportIOS
            // 
            this.ckSupportIOS.Location = new System.Drawing.Point(167, 229);
            this.ckSupportIOS.Name = "ckSupportIOS";
            this.ckSupportIOS.Size = new System.Drawing.Size(157, 17);
            this.ckSupportIOS.TabIndex = 43;
            this.ckSupportIOS.Text = "Support HID Mobile Access under iOS";
            this.ckSupportIOS.UseVisualStyleBackColor = true;
            // 
            // SheetDataSourceIClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckSupportIOS);
            this.Controls.Add(this.lSeparator);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbPACLength);
            this.Controls.Add(this.rbPAC);
            this.Controls.Add(this.rbUID);
            this.Controls.Add(this.cbBitCount);
            this.Name = "SheetDataSourceIClass";
            this.Size = new System.Drawing.Size(480, 360);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
