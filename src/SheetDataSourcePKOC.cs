/*
 * Holds the settings for a tag data source named PKOC and, through ITagDataReader, turns them into
 * C source text written to a StreamWriter. Two checkboxes select NFC and BLE support, and the
 * change handlers keep at least one of them on. Each generator method emits code only for the
 * checked transports. GenerateVariables declares static arrays named Type{NodeIndex+1}…, and
 * GenerateSetParameter refers to those names, so both must get the same NodeIndex and the same
 * checkbox state. Serialize and Deserialize store the fields in one fixed order.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class SheetDataSourcePKOC : System.Windows.Forms.UserControl, ITagDataReader
    {
        /// <summary>
        /// Owning project form; the byte-count handler calls UpdateNodeText on it.
        /// </summary>
        FormProject fProject;
        UIDLengths Lengths;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lSitePrivateKey;
        private System.Windows.Forms.TextBox tbSitePrivateKey;
        private System.Windows.Forms.Label hSitePrivateKey;
        private System.Windows.Forms.NumericUpDown nudReadByteCount;
        private System.Windows.Forms.Label lReadByteCount;
        private System.Windows.Forms.Label lBLEVersion;
        private System.Windows.Forms.ComboBox cbBLEVersion;
        private System.Windows.Forms.Label lReaderLocationID;
        private System.Windows.Forms.Label hReaderLocationID;
        private System.Windows.Forms.TextBox tbReaderLocationID;
        private System.Windows.Forms.Label lSiteID;
        private System.Windows.Forms.Label hSiteID;
        private System.Windows.Forms.TextBox tbSiteID;
        private System.Windows.Forms.Label hSourceGUUID;
        private System.Windows.Forms.TextBox tbSourceGUUID;
        private System.Windows.Forms.Label lSourceGUUID;
        private System.Windows.Forms.CheckBox ckECDHEMode;
        private System.Windows.Forms.TextBox tbBLEAdvertiseName;
        private System.Windows.Forms.Label lBLEAdvertiseName;
        private System.Windows.Forms.Button btTestValue;
        private System.Windows.Forms.Label hBLEAdvertiseName;
        private System.Windows.Forms.CheckBox ckSupportNFC;
        private System.Windows.Forms.CheckBox ckSupportBLE;
        private System.Windows.Forms.Label hReaderIDNFC;
        private System.Windows.Forms.TextBox tbReaderIDNFC;
        private System.Windows.Forms.Label lReaderIDNFC;
        private System.Windows.Forms.Label hReadByteCount;

        /// <summary>
        /// The version items must be added before SetDefault, because SelectedIndex = 1 needs a
        /// second item ("3"). UpdateDialog then sets enabled states to match the defaults.
        /// </summary>
        public SheetDataSourcePKOC(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();
            this.fProject = fProject;
            this.Lengths = Lengths;
            cbBLEVersion.Items.Add("2");
            cbBLEVersion.Items.Add("3");
            SetDefault();
            UpdateDialog();
        }

        /// <summary>
        /// Greys out the fields of unchecked transports, and the site key fields unless both BLE
        /// and ECDHE are on. Disabling a field does not clear its text. The generators check the
        /// checkboxes, not Enabled, to decide what to emit.
        /// </summary>
        public void UpdateDialog()
        {
            lReaderIDNFC.Enabled = ckSupportNFC.Checked;
            tbReaderIDNFC.Enabled = ckSupportNFC.Checked;
            hReaderIDNFC.Enabled = ckSupportNFC.Checked;
            lBLEVersion.Enabled = ckSupportBLE.Checked;
            cbBLEVersion.Enabled = ckSupportBLE.Checked;
            lBLEAdvertiseName.Enabled = ckSupportBLE.Checked;
            tbBLEAdvertiseName.Enabled = ckSupportBLE.Checked;
            hBLEAdvertiseName.Enabled = ckSupportBLE.Checked;
            lReaderLocationID.Enabled = ckSupportBLE.Checked;
            tbReaderLocationID.Enabled = ckSupportBLE.Checked;
            hReaderLocationID.Enabled = ckSupportBLE.Checked;
            lSiteID.Enabled = ckSupportBLE.Checked;
            tbSiteID.Enabled = ckSupportBLE.Checked;
            hSiteID.Enabled = ckSupportBLE.Checked;
            lSourceGUUID.Enabled = ckSupportBLE.Checked;
            tbSourceGUUID.Enabled = ckSupportBLE.Checked;
            hSourceGUUID.Enabled = ckSupportBLE.Checked;
            ckECDHEMode.Enabled = ckSupportBLE.Checked;
            lSitePrivateKey.Enabled = ckSupportBLE.Checked && ckECDHEMode.Checked;
            tbSitePrivateKey.Enabled = ckSupportBLE.Checked && ckECDHEMode.Checked;
            hSitePrivateKey.Enabled = ckSupportBLE.Checked && ckECDHEMode.Checked;
            lReadByteCount.Enabled = ckSupportBLE.Checked || ckSupportNFC.Checked;
            nudReadByteCount.Enabled = ckSupportBLE.Checked || ckSupportNFC.Checked;
        }

        public void SetDefault()
        {
            ckSupportNFC.Checked = true;
            ckSupportBLE.Checked = true;
            cbBLEVersion.SelectedIndex = 1;
        }

        /// <summary>
        /// Fixed at 256 bits whatever the settings are, and SetUIDBitCount below ignores its
        /// argument.
        /// </summary>
        public int GetUIDBitCount()
        {
            return 256;
        }

        public void SetUIDBitCount(int BitCount)
        {
        }

        private void ckECDHEMode_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDialog();
        }

        /// <summary>
        /// Unchecking NFC while BLE is off re-checks BLE. That fires BLE's own handler, which finds
        /// the rule satisfied and only refreshes the dialog.
        /// </summary>
        private void ckSupportNFC_CheckedChanged(object sender, EventArgs e)
        {
            if (!ckSupportNFC.Checked && !ckSupportBLE.Checked)
            {
                ckSupportBLE.Checked = true;
            }
            UpdateDialog();
        }

        /// <summary>
        /// Mirror of the NFC handler: unchecking BLE while NFC is off re-checks NFC, so the panel
        /// never ends up with neither transport.
        /// </summary>
        private void ckSupportBLE_CheckedChanged(object sender, EventArgs e)
        {
            if (!ckSupportNFC.Checked && !ckSupportBLE.Checked)
            {
                ckSupportNFC.Checked = true;
            }
            UpdateDialog();
        }

        /// <summary>
        /// GetDescription and GetDataBitCount both derive from this value, so the project is asked
        /// to update its node text after every change.
        /// </summary>
        private void nudByteCount_ValueChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        /// <summary>
        /// Fills every field with fixed sample values and turns on both transports and ECDHE.
        /// Setting the checkboxes fires their handlers, and UpdateDialog runs once more at the end.
        /// </summary>
        private void btTestValue_Click(object sender, EventArgs e)
        {
            ckSupportNFC.Checked = true;
            tbReaderIDNFC.Text = 			"B9 89 7E D0 52 72 43 41 97 9A B6 98 50 11 2D 80 " +
                                            "AD 0C BC 8F C3 53 42 7A B4 79 37 B5 EF CF F6 BE";
            ckSupportBLE.Checked = true;
            cbBLEVersion.SelectedIndex = 1;
            tbBLEAdvertiseName.Text = 		"TWN4TEST";
            tbReaderLocationID.Text =       "AD 0C BC 8F C3 53 42 7A B4 79 37 B5 EF CF F6 BE";
            tbSiteID.Text = 				"B9 89 7E D0 52 72 43 41 97 9A B6 98 50 11 2D 80";
            tbSourceGUUID.Text = 			"E7 A2 0D 1B 51 4D 40 D6 93 EF 5B 3E 9B B4 85 11";
            ckECDHEMode.Checked = true;
            tbSitePrivateKey.Text = 		"4F D9 0F 4A 9C 6C 6D D6 77 3D DA A5 78 CD 7B D8 " +
                                            "2B 1F BA E2 11 0F F2 A8 AC 92 7E 6B E7 6B C7 BB";
            nudReadByteCount.Value = 8;
            UpdateDialog();
        }

        public string GetDescription()
        {
            return string.Format("ID, {0} bytes", nudReadByteCount.Value);
        }

        /// <summary>
        /// Converts the byte count to bits. The designer limits it to 8–32, so the result ranges
        /// from 64 to 256; for example 8 bytes gives 64.
        /// </summary>
        public int GetDataBitCount()
        {
            return (int)nudReadByteCount.Value * 8;
        }

        public string GetLFMask()
        {
            return null;
        }

        /// <summary>
        /// Reports "MIFARE" only when NFC is on, matching the HFTAG_MIFARE branch that
        /// GenerateRequest emits.
        /// </summary>
        public string GetHFMask1()
        {
            if (ckSupportNFC.Checked == false)
                return null;
            return "MIFARE";
        }

        public string GetHFMask2()
        {
            if (ckSupportBLE.Checked == false)
                return null;
            return "BLE";
        }

        public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
        {
        }

        /// <summary>
        /// Each hex text box is parsed by Tools.ConvHexBytesSeparatedBySpaceToBytes with an
        /// expected byte count of 16 or 32. The first argument is a "PKOC, "-prefixed context
        /// string.
        /// </summary>
        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
            if (ckSupportNFC.Checked)
            {
                byte[] ReaderIDBytesNFC = Tools.ConvHexBytesSeparatedBySpaceToBytes("PKOC, " + tbReaderIDNFC.Text, tbReaderIDNFC.Text, 32);
                sw.WriteLine(string.Format("static byte Type{0}ReaderIDNFC[{1}] = {{ {2} }};", NodeIndex+1, tbReaderIDNFC.Text.Length, Tools.ConvBytesToCHexString(ReaderIDBytesNFC)));
            }

            if (ckSupportBLE.Checked)
            {
                // Only names longer than 21 characters are rejected here; a 22-character name
                // throws an ApplicationException carrying the label text. Any NFC array has
                // already been written to sw by then.
                if (tbBLEAdvertiseName.Text.Length > 21)
                {
                    throw new ApplicationException("PKOC, " + lBLEAdvertiseName.Text);
                }
                // The array length is the name's character count, and GenerateSetParameter passes
                // sizeof of this array as the name length.
                sw.WriteLine(string.Format("static byte Type{0}BLEAdvertiseName[{1}] = {{ {2} }};", NodeIndex + 1, tbBLEAdvertiseName.Text.Length, Tools.ConvStringToCCharArray(tbBLEAdvertiseName.Text)));
                byte[] ReaderLocationIDBytes = Tools.ConvHexBytesSeparatedBySpaceToBytes("PKOC, " + lReaderLocationID.Text, tbReaderLocationID.Text, 16);
                sw.WriteLine(string.Format("static byte Type{0}ReaderLocationID[16] = {{ {1} }};", NodeIndex + 1, Tools.ConvBytesToCHexString(ReaderLocationIDBytes)));
                byte[] SiteIDBytes = Tools.ConvHexBytesSeparatedBySpaceToBytes("PKOC, " + lSiteID.Text, tbSiteID.Text, 16);
                sw.WriteLine(string.Format("static byte Type{0}SiteID[16] = {{ {1} }};", NodeIndex + 1, Tools.ConvBytesToCHexString(SiteIDBytes)));
                byte[] SourceGUUIDBytes = Tools.ConvHexBytesSeparatedBySpaceToBytes("PKOC, " + lSourceGUUID.Text, tbSourceGUUID.Text, 16);
                sw.WriteLine(string.Format("static byte Type{0}SourceGUUID[16] = {{ {1} }};", NodeIndex + 1, Tools.ConvBytesToCHexString(SourceGUUIDBytes)));

                // The site key array is emitted only with ECDHE on, as is the PKOC_SetSiteKey call
                // that uses it.
                if (ckECDHEMode.Checked)
                {
                    byte[] SitePrivateKeyBytes = Tools.ConvHexBytesSeparatedBySpaceToBytes("PKOC, " + lSitePrivateKey.Text, tbSitePrivateKey.Text, 32);
                    sw.WriteLine(string.Format("static byte Type{0}SitePrivateKey[32] = {{ {1} }};", NodeIndex + 1, Tools.ConvBytesToCHexString(SitePrivateKeyBytes)));
                }
            }
        }

        /// <summary>
        /// The BLE version constant is built from the combo text: "3" becomes PKOC_BLE_VERSION_3.
        /// BLEInit is written after the parameter and key calls, and the read byte count is passed
        /// as the last argument.
        /// </summary>
        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
            if (ckSupportNFC.Checked)
            {
                sw.WriteLine("    PKOC_SetParamsNFC(" + string.Format("Type{0}ReaderIDNFC);", NodeIndex + 1));
            }

            if (ckSupportBLE.Checked)
            {
                sw.WriteLine("    PKOC_SetParamsBLE(PKOC_BLE_VERSION_" + cbBLEVersion.Text + ", " +
                    string.Format("Type{0}ReaderLocationID, ", NodeIndex + 1) +
                    string.Format("Type{0}SiteID, ", NodeIndex + 1) +
                    string.Format("Type{0}SourceGUUID,", NodeIndex + 1) +
                    string.Format("Type{0}BLEAdvertiseName, ", NodeIndex + 1) +
                    string.Format("sizeof(Type{0}BLEAdvertiseName),", NodeIndex + 1) +
                    string.Format("{0});", nudReadByteCount.Value));



                if (ckECDHEMode.Checked)
                {
                    sw.WriteLine("    PKOC_SetSiteKey(" + string.Format("Type{0}SitePrivateKey);", NodeIndex + 1));
                }
                sw.WriteLine("    BLEInit(BLE_MODE_PKOC);");
            }

        }

        /// <summary>
        /// For NFC, the emitted code reads MIN(sizeof(CardData), count) bytes and fails the request
        /// if PKOC_ReadNFC fails. With count 8 and a larger buffer, CardDataBitCnt becomes 64. For
        /// BLE, it copies up to the buffer's bit size from ID.
        /// </summary>
        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            if (ckSupportNFC.Checked)
            {
                sw.WriteLine("    if (TagType == HFTAG_MIFARE)");
                sw.WriteLine("    {");
                sw.WriteLine(string.Format("        int ReadByteCnt = MIN(sizeof(CardData),{0});",nudReadByteCount.Value));
                sw.WriteLine("        if (!PKOC_ReadNFC(CardData,ReadByteCnt))");
                sw.WriteLine("            return false;");
                sw.WriteLine("        CardDataBitCnt = ReadByteCnt*8;");
                sw.WriteLine("    }");
            }
            if (ckSupportBLE.Checked)
            {
                sw.WriteLine("    if (TagType == HFTAG_BLE)");
                sw.WriteLine("    {");
                sw.WriteLine("        CardDataBitCnt = MIN(IDBitCnt,sizeof(CardData)*8);");
                sw.WriteLine("        CopyBits(CardData,0,ID,0,CardDataBitCnt);");
                sw.WriteLine("    }");
            }
        }

        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
        {
        }

        /// <summary>
        /// Fields are written in a fixed order that Deserialize reads back by position. Adding,
        /// removing or reordering an entry here must be mirrored there.
        /// </summary>
        public void Serialize(ProjectWriter bw)
        {
            bw.WriteBool(ckSupportNFC.Checked, "SupportNFC");
            bw.WriteBool(ckSupportBLE.Checked, "SupportBLE");

            bw.WriteString(tbReaderIDNFC.Text, "ReaderIDNFC");
            bw.WriteString(tbReaderLocationID.Text, "ReaderLocationID");
            bw.WriteString(tbSiteID.Text, "SiteID");
            bw.WriteString(tbBLEAdvertiseName.Text, "BLEAdvertiseName");
            bw.WriteString(cbBLEVersion.Text, "BLEVersion");
            bw.WriteString(tbSourceGUUID.Text, "SourceGUUID");
            bw.WriteBool(ckECDHEMode.Checked, "ECDHEMode");
            bw.WriteString(tbSitePrivateKey.Text, "SitePrivateKey");
            bw.WriteInt((int)nudReadByteCount.Value, "ByteCount");
        }

        /// <summary>
        /// Setting each checkbox runs its handler. For any saved pair with at least one transport
        /// on, the second read overwrites any forced re-check. NumericUpDown throws if the stored
        /// count lies outside 8–32.
        /// </summary>
        public void Deserialize(ProjectReader br)
        {
            ckSupportNFC.Checked = br.ReadBool();
            ckSupportBLE.Checked = br.ReadBool();

            tbReaderIDNFC.Text = br.ReadString();
            tbReaderLocationID.Text = br.ReadString();
            tbSiteID.Text = br.ReadString();
            tbBLEAdvertiseName.Text = br.ReadString();
            cbBLEVersion.Text = br.ReadString();
            tbSourceGUUID.Text = br.ReadString();
            ckECDHEMode.Checked = br.ReadBool();
            tbSitePrivateKey.Text = br.ReadString();
            nudReadByteCount.Value = br.ReadInt();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, wires the checkbox, button and byte-count events, and limits the
        /// byte count to 8–32 with a default of 8. The checkboxes start unchecked until the
        /// constructor calls SetDefault.
        /// </summary>
        private void InitializeComponent()
        {
            lSitePrivateKey = new System.Windows.Forms.Label();
            tbSitePrivateKey = new System.Windows.Forms.TextBox();
            hSitePrivateKey = new System.Windows.Forms.Label();
            nudReadByteCount = new System.Windows.Forms.NumericUpDown();
            lReadByteCount = new System.Windows.Forms.Label();
            lBLEVersion = new System.Windows.Forms.Label();
            cbBLEVersion = new System.Windows.Forms.ComboBox();
            lReaderLocationID = new System.Windows.Forms.Label();
            hReaderLocationID = new System.Windows.Forms.Label();
            tbReaderLocationID = new System.Windows.Forms.TextBox();
            lSiteID = new System.Windows.Forms.Label();
            hSiteID = new System.Windows.Forms.Label();
            tbSiteID = new System.Windows.Forms.TextBox();
            hSourceGUUID = new System.Windows.Forms.Label();
            tbSourceGUUID = new System.Windows.Forms.TextBox();
            lSourceGUUID = new System.Windows.Forms.Label();
            ckECDHEMode = new System.Windows.Forms.CheckBox();
            tbBLEAdvertiseName = new System.Windows.Forms.TextBox();
            lBLEAdvertiseName = new System.Windows.Forms.Label();
            btTestValue = new System.Windows.Forms.Button();
            hBLEAdvertiseName = new System.Windows.Forms.Label();
            ckSupportNFC = new System.Windows.Forms.CheckBox();
            ckSupportBLE = new System.Windows.Forms.CheckBox();
            hReaderIDNFC = new System.Windows.Forms.Label();
            tbReaderIDNFC = new System.Windows.Forms.TextBox();
            lReaderIDNFC = new System.Windows.Forms.Label();
            hReadByteCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(nudReadByteCount)).BeginInit();
            SuspendLayout();
            // 
            // lSitePrivateKey
            // 
            lSitePrivateKey.AutoSize = true;
            lSitePrivateKey.Location = new System.Drawing.Point(31, 265);
            lSitePrivateKey.Name = "lSitePrivateKey";
            lSitePrivateKey.Size = new System.Drawing.Size(85, 13);
            lSitePrivateKey.TabIndex = 74;
            lSitePrivateKey.Text = "Site Private Key:";
            lSitePrivateKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSitePrivateKey
            // 
            tbSitePrivateKey.Location = new System.Drawing.Point(122, 262);
            tbSitePrivateKey.Name = "tbSitePrivateKey";
            tbSitePrivateKey.Size = new System.Drawing.Size(263, 20);
            tbSitePrivateKey.TabIndex = 83;
            // 
            // hSitePrivateKey
            // 
            hSitePrivateKey.AutoSize = true;
            hSitePrivateKey.Location = new System.Drawing.Point(391, 265);
            hSitePrivateKey.Name = "hSitePrivateKey";
            hSitePrivateKey.Size = new System.Drawing.Size(73, 13);
            hSitePrivateKey.TabIndex = 84;
            hSitePrivateKey.Text = "(32 hex bytes)";
            hSitePrivateKey.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudReadByteCount
            // 
            nudReadByteCount.Location = new System.Drawing.Point(122, 309);
            nudReadByteCount.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            nudReadByteCount.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            nudReadByteCount.Name = "nudReadByteCount";
            nudReadByteCount.Size = new System.Drawing.Size(76, 20);
            nudReadByteCount.TabIndex = 86;
            nudReadByteCount.Value = new decimal(new int[] { 8, 0, 0, 0 });
            nudReadByteCount.ValueChanged += nudByteCount_ValueChanged;
            // 
            // lReadByteCount
            // 
            lReadByteCount.AutoSize = true;
            lReadByteCount.Location = new System.Drawing.Point(25, 311);
            lReadByteCount.Name = "lReadByteCount";
            lReadByteCount.Size = new System.Drawing.Size(91, 13);
            lReadByteCount.TabIndex = 85;
            lReadByteCount.Text = "Read Byte Count:";
            // 
            // lBLEVersion
            // 
            lBLEVersion.AutoSize = true;
            lBLEVersion.Location = new System.Drawing.Point(48, 95);
            lBLEVersion.Name = "lBLEVersion";
            lBLEVersion.Size = new System.Drawing.Size(68, 13);
            lBLEVersion.TabIndex = 92;
            lBLEVersion.Text = "BLE Version:";
            lBLEVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBLEVersion
            // 
            cbBLEVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbBLEVersion.FormattingEnabled = true;
            cbBLEVersion.Location = new System.Drawing.Point(122, 92);
            cbBLEVersion.Name = "cbBLEVersion";
            cbBLEVersion.Size = new System.Drawing.Size(77, 21);
            cbBLEVersion.TabIndex = 93;
            // 
            // lReaderLocationID
            // 
            lReaderLocationID.AutoSize = true;
            lReaderLocationID.Location = new System.Drawing.Point(13, 148);
            lReaderLocationID.Name = "lReaderLocationID";
            lReaderLocationID.Size = new System.Drawing.Size(103, 13);
            lReaderLocationID.TabIndex = 94;
            lReaderLocationID.Text = "Reader Location ID:";
            lReaderLocationID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hReaderLocationID
            // 
            hReaderLocationID.AutoSize = true;
            hReaderLocationID.Location = new System.Drawing.Point(391, 148);
            hReaderLocationID.Name = "hReaderLocationID";
            hReaderLocationID.Size = new System.Drawing.Size(73, 13);
            hReaderLocationID.TabIndex = 96;
            hReaderLocationID.Text = "(16 hex bytes)";
            hReaderLocationID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbReaderLocationID
            // 
            tbReaderLocationID.Location = new System.Drawing.Point(122, 145);
            tbReaderLocationID.Name = "tbReaderLocationID";
            tbReaderLocationID.Size = new System.Drawing.Size(263, 20);
            tbReaderLocationID.TabIndex = 95;
            // 
            // lSiteID
            // 
            lSiteID.AutoSize = true;
            lSiteID.Location = new System.Drawing.Point(74, 174);
            lSiteID.Name = "lSiteID";
            lSiteID.Size = new System.Drawing.Size(42, 13);
            lSiteID.TabIndex = 97;
            lSiteID.Text = "Site ID:";
            lSiteID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hSiteID
            // 
            hSiteID.AutoSize = true;
            hSiteID.Location = new System.Drawing.Point(391, 174);
            hSiteID.Name = "hSiteID";
            hSiteID.Size = new System.Drawing.Size(73, 13);
            hSiteID.TabIndex = 99;
            hSiteID.Text = "(16 hex bytes)";
            hSiteID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbSiteID
            // 
            tbSiteID.Location = new System.Drawing.Point(122, 171);
            tbSiteID.Name = "tbSiteID";
            tbSiteID.Size = new System.Drawing.Size(263, 20);
            tbSiteID.TabIndex = 98;
            // 
            // hSourceGUUID
            // 
            hSourceGUUID.AutoSize = true;
            hSourceGUUID.Location = new System.Drawing.Point(391, 200);
            hSourceGUUID.Name = "hSourceGUUID";
            hSourceGUUID.Size = new System.Drawing.Size(73, 13);
            hSourceGUUID.TabIndex = 102;
            hSourceGUUID.Text = "(16 hex bytes)";
            hSourceGUUID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbSourceGUUID
            // 
            tbSourceGUUID.Location = new System.Drawing.Point(122, 197);
            tbSourceGUUID.Name = "tbSourceGUUID";
            tbSourceGUUID.Size = new System.Drawing.Size(263, 20);
            tbSourceGUUID.TabIndex = 101;
            // 
            // lSourceGUUID
            // 
            lSourceGUUID.AutoSize = true;
            lSourceGUUID.Location = new System.Drawing.Point(34, 200);
            lSourceGUUID.Name = "lSourceGUUID";
            lSourceGUUID.Size = new System.Drawing.Size(82, 13);
            lSourceGUUID.TabIndex = 100;
            lSourceGUUID.Text = "Source GUUID:";
            lSourceGUUID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckECDHEMode
            // 
            ckECDHEMode.AutoSize = true;
            ckECDHEMode.Location = new System.Drawing.Point(11, 234);
            ckECDHEMode.Name = "ckECDHEMode";
            ckECDHEMode.Size = new System.Drawing.Size(93, 17);
            ckECDHEMode.TabIndex = 103;
            ckECDHEMode.Text = "ECDHE Mode";
            ckECDHEMode.UseVisualStyleBackColor = true;
            ckECDHEMode.CheckedChanged += ckECDHEMode_CheckedChanged;
            // 
            // tbBLEAdvertiseName
            // 
            tbBLEAdvertiseName.Location = new System.Drawing.Point(122, 119);
            tbBLEAdvertiseName.Name = "tbBLEAdvertiseName";
            tbBLEAdvertiseName.Size = new System.Drawing.Size(263, 20);
            tbBLEAdvertiseName.TabIndex = 104;
            // 
            // lBLEAdvertiseName
            // 
            lBLEAdvertiseName.AutoSize = true;
            lBLEAdvertiseName.Location = new System.Drawing.Point(8, 122);
            lBLEAdvertiseName.Name = "lBLEAdvertiseName";
            lBLEAdvertiseName.Size = new System.Drawing.Size(108, 13);
            lBLEAdvertiseName.TabIndex = 105;
            lBLEAdvertiseName.Text = "BLE Advertise Name:";
            lBLEAdvertiseName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btTestValue
            // 
            btTestValue.Location = new System.Drawing.Point(358, 306);
            btTestValue.Name = "btTestValue";
            btTestValue.Size = new System.Drawing.Size(103, 38);
            btTestValue.TabIndex = 106;
            btTestValue.Text = "Test Values";
            btTestValue.UseVisualStyleBackColor = true;
            btTestValue.Click += btTestValue_Click;
            // 
            // hBLEAdvertiseName
            // 
            hBLEAdvertiseName.AutoSize = true;
            hBLEAdvertiseName.Location = new System.Drawing.Point(391, 122);
            hBLEAdvertiseName.Name = "hBLEAdvertiseName";
            hBLEAdvertiseName.Size = new System.Drawing.Size(87, 13);
            hBLEAdvertiseName.TabIndex = 107;
            hBLEAdvertiseName.Text = "(1-21 characters)";
            hBLEAdvertiseName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ckSupportNFC
            // 
            ckSupportNFC.AutoSize = true;
            ckSupportNFC.Location = new System.Drawing.Point(11, 11);
            ckSupportNFC.Name = "ckSupportNFC";
            ckSupportNFC.Size = new System.Drawing.Size(87, 17);
            ckSupportNFC.TabIndex = 108;
            ckSupportNFC.Text = "Support NFC";
            ckSupportNFC.UseVisualStyleBackColor = true;
            ckSupportNFC.CheckedChanged += ckSupportNFC_CheckedChanged;
            // 
            // ckSupportBLE
            // 
            ckSupportBLE.AutoSize = true;
            ckSupportBLE.Location = new System.Drawing.Point(11, 69);
            ckSupportBLE.Name = "ckSupportBLE";
            ckSupportBLE.Size = new System.Drawing.Size(86, 17);
            ckSupportBLE.TabIndex = 109;
            ckSupportBLE.Text = "Support BLE";
            ckSupportBLE.UseVisualStyleBackColor = true;
            ckSupportBLE.CheckedChanged += ckSupportBLE_CheckedChanged;
            // 
            // hReaderIDNFC
            // 
            hReaderIDNFC.AutoSize = true;
            hReaderIDNFC.Location = new System.Drawing.Point(391, 37);
            hReaderIDNFC.Name = "hReaderIDNFC";
            hReaderIDNFC.Size = new System.Drawing.Size(73, 13);
            hReaderIDNFC.TabIndex = 112;
            hReaderIDNFC.Text = "(32 hex bytes)";
            hReaderIDNFC.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbReaderIDNFC
            // 
            tbReaderIDNFC.Location = new System.Drawing.Point(122, 34);
            tbReaderIDNFC.Name = "tbReaderIDNFC";
            tbReaderIDNFC.Size = new System.Drawing.Size(263, 20);
            tbReaderIDNFC.TabIndex = 111;
            // 
            // lReaderIDNFC
            // 
            lReaderIDNFC.AutoSize = true;
            lReaderIDNFC.Location = new System.Drawing.Point(57, 37);
            lReaderIDNFC.Name = "lReaderIDNFC";
            lReaderIDNFC.Size = new System.Drawing.Size(59, 13);
            lReaderIDNFC.TabIndex = 110;
            lReaderIDNFC.Text = "Reader ID:";
            lReaderIDNFC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hReadByteCount
            // 
            hReadByteCount.AutoSize = true;
            hReadByteCount.Location = new System.Drawing.Point(204, 311);
            hReadByteCount.Name = "hReadByteCount";
            hReadByteCount.Size = new System.Drawing.Size(62, 13);
            hReadByteCount.TabIndex = 113;
            hReadByteCount.Text = "(8-32 bytes)";
            hReadByteCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SheetDataSourcePKOC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(hReadByteCount);
            Controls.Add(hReaderIDNFC);
            Controls.Add(tbReaderIDNFC);
            Controls.Add(lReaderIDNFC);
            Controls.Add(ckSupportBLE);
            Controls.Add(ckSupportNFC);
            Controls.Add(hBLEAdvertiseName);
            Controls.Add(btTestValue);
            Controls.Add(lBLEAdvertiseName);
            Controls.Add(tbBLEAdvertiseName);
            Controls.Add(ckECDHEMode);
            Controls.Add(hSourceGUUID);
            Controls.Add(tbSourceGUUID);
            Controls.Add(lSourceGUUID);
            Controls.Add(hSiteID);
            Controls.Add(tbSiteID);
            Controls.Add(lSiteID);
            Controls.Add(hReaderLocationID);
            Controls.Add(tbReaderLocationID);
            Controls.Add(lReaderLocationID);
            Controls.Add(cbBLEVersion);
            Controls.Add(lBLEVersion);
            Controls.Add(nudReadByteCount);
            Controls.Add(lReadByteCount);
            Controls.Add(hSitePrivateKey);
            Controls.Add(tbSitePrivateKey);
            Controls.Add(lSitePrivateKey);
            Name = "SheetDataSourcePKOC";
            Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(nudReadByteCount)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
