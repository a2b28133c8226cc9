/*
 * Configures a BLE data source in which the generated reader code receives an ID whose length the
 * user limits through cbBitCount, and the BLE module is set up with a TX power and four hex byte
 * fields. The controls are read when C code is generated. GenerateDefinitions turns them into
 * PACKID_BLE_* macros, and GenerateSetParameter emits code that builds arrays from those macros
 * and passes them to BLEPackIDSetParameters before BLEInit. GenerateRequest emits the ID length
 * check and the copy. Serialize and Deserialize store the bit length, the TX power and the four
 * fields in one fixed order; project files below FileVersion 19 hold only the bit length, and demo
 * values fill the rest.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceOrangePackIDBLE : UserControl, ITagDataReader
    {
        FormProject fProject;
        UIDLengths Lengths;
        /// <summary>
        /// Sheet type passed in by the caller; definition and parameter generation both accept only
        /// TagDesc.TYPE_BLE_MODE_ORANGE_PACK_ID.
        /// </summary>
        int SheetType;

        public SheetDataSourceOrangePackIDBLE(FormProject fProject, UIDLengths Lengths, int SheetType)
        {
            InitializeComponent();
            this.fProject = fProject;
            this.SheetType = SheetType;
            this.Lengths = Lengths;

            Lengths.FillComboBox(cbBitCount);
        }

        private void rbUID_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        /// <summary>
        /// Asks the project form to refresh the node text after the length changes.
        /// </summary>
        private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void rbData_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void btDemoValues_Click(object sender, EventArgs e)
        {
            SetDemoValues();
        }

        /// <summary>
        /// Used by the Demo Values button, and by Deserialize for project files that lack these
        /// fields.
        /// </summary>
        private void SetDemoValues()
        {
            udTXPower.Value = -6;
            cbCompanyID.Text = "05 43";
            cbContactlessID.Text = "00 00 00 01";
            cbZoneID.Text = "0F 0F 0F 0F 0F 0F";
            cbAccessMasterKey.Text = "11 22 33 44 55 66 77 88 99 00 AA BB CC DD EE FF";
        }

        /// <summary>
        /// With only one length available, that entry is returned even when nothing is selected;
        /// otherwise the selected BitCountItem decides.
        /// </summary>
        public int GetUIDBitCount()
        {
            if (cbBitCount.Items.Count == 1)
            {
                return ((BitCountItem)cbBitCount.Items[0]).BitCount;
            }

            return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
        }

        /// <summary>
        /// Looks up an item equal to a new BitCountItem through Items.IndexOf; when none matches,
        /// the value is appended and selected, so a stored length absent from the list still
        /// appears.
        /// </summary>
        public void SetUIDBitCount(int BitCount)
        {
            BitCountItem dummyItem = new BitCountItem(BitCount);
            int itemIndex = cbBitCount.Items.IndexOf(dummyItem);

            if (itemIndex < 0)
            {
                itemIndex = cbBitCount.Items.Add(dummyItem);
            }

            cbBitCount.SelectedIndex = itemIndex;
        }

        /// <summary>
        /// Always describes a UID: 0 bits gives "UID, any length" and 32 gives "UID, 32 bits".
        /// </summary>
        public string GetDescription()
        {
            int BitCount = GetDataBitCount();
            if (BitCount == 0)
            {
                return "UID, any length";
            }

            return String.Format("UID, {0} bits", BitCount);
        }

        public int GetDataBitCount()
        {
            return GetUIDBitCount();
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

        /// <summary>
        /// Parses space-separated hex text through Tools. A null result is reported as a syntax
        /// error and a wrong byte count as a length error, both as an ApplicationException naming
        /// the field, which propagates out of GenerateDefinitions.
        /// </summary>
        public byte[] ScanBytes(string Name, string Text, int ExpectedLength)
        {
            byte[] Data = Tools.ConvHexBytesSeparatedBySpaceToBytes(Text);
            if (Data == null)
            {
                throw new ApplicationException(String.Format("Syntax error in the {0}.",Name));
            }

            if (Data.Length != ExpectedLength)
            {
                throw new ApplicationException(String.Format("The {0} must contain {1} bytes.", Name, ExpectedLength));
            }

            return Data;
        }

        public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
        {
            // Any other sheet type aborts generation with an exception.
            if (SheetType != TagDesc.TYPE_BLE_MODE_ORANGE_PACK_ID)
            {
                throw new ApplicationException("Unknown mode of operation!");
            }

            sw.WriteLine();
            // Macro names are padded to 50 characters so the values line up. TX power is written
            // as an unsigned byte: adding 256 and masking keeps the low byte, so -6 gives 250,
            // written 0xFA, and 7 gives 263 & 0xFF = 7, written 0x07.
            sw.WriteLine("#define PACKID_BLE_TXPOWER".PadRight(50) + "0x" + ((((int)udTXPower.Value+256) & 0xFF).ToString("X2")));
            // The Company ID bytes pass through Tools.SwapBytes before being written; each field
            // must hold exactly the byte count its array declares in GenerateSetParameter (2, 4, 6
            // and 16).
            sw.WriteLine("#define PACKID_BLE_COMPANYID".PadRight(50) + Tools.ConvBytesToCHexString(Tools.SwapBytes(ScanBytes("Company ID", cbCompanyID.Text, 2))));
            sw.WriteLine("#define PACKID_BLE_CONTACTLESSID".PadRight(50) + Tools.ConvBytesToCHexString(ScanBytes("Service ID", cbContactlessID.Text, 4)));
            sw.WriteLine("#define PACKID_BLE_ZONEID".PadRight(50) + Tools.ConvBytesToCHexString(ScanBytes("Access ID", cbZoneID.Text, 6)));
            sw.WriteLine("#define PACKID_BLE_ACCESSMASTERKEY".PadRight(50) + Tools.ConvBytesToCHexString(ScanBytes("AccessMasterKey", cbAccessMasterKey.Text, 16)));
        }

        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
            if (SheetType != TagDesc.TYPE_BLE_MODE_ORANGE_PACK_ID)
            {
                throw new ApplicationException("Unknown mode of operation!");
            }

            sw.WriteLine();
            // These arrays expand the macros written by GenerateDefinitions, so those definitions
            // must come before this code in the generated output.
            sw.WriteLine("    const byte CompanyID[2] = { PACKID_BLE_COMPANYID };");
            sw.WriteLine("    const byte ContactlessID[4] = { PACKID_BLE_CONTACTLESSID };");
            sw.WriteLine("    const byte ZoneID[6] = { PACKID_BLE_ZONEID };");
            sw.WriteLine("    const byte AccessMasterKey[16] = { PACKID_BLE_ACCESSMASTERKEY };");
            sw.WriteLine("    const byte TXPower = PACKID_BLE_TXPOWER;");
            // The parameters are handed over before BLEInit is called in pack ID mode.
            sw.WriteLine("    BLEPackIDSetParameters(CompanyID, ContactlessID, ZoneID, AccessMasterKey, TXPower);");
            sw.WriteLine();
            sw.WriteLine("    BLEInit({0});", "BLE_MODE_PACK_ID");
        }

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            // A selection of 0 means any length and emits no check.
            int BitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;

            if (BitCount > 0)  // greater zero instead of Count = 1 !!!
            {
                sw.WriteLine("    if (IDBitCnt != {0})", BitCount);
                sw.WriteLine("        return false;");
            }

            // The copy is capped at the capacity of CardData in bits.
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
            bw.DescendStructure("OrangePackIDModeBLE");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            // TX power is saved as a whole number within the control's range of -20 to 20.
            bw.WriteInt((int)udTXPower.Value, "TXPower");
            bw.WriteString(cbCompanyID.Text, "CompanyID");
            bw.WriteString(cbContactlessID.Text, "ContactlessID");
            bw.WriteString(cbZoneID.Text, "ZoneID");
            bw.WriteString(cbAccessMasterKey.Text, "AccessMasterKey");
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            SetUIDBitCount(br.ReadInt());

            // Files with FileVersion below 19 carry only the bit count, so the remaining fields
            // get demo values instead of being read.
            if (br.FileVersion >= 19)
            {
                // Reads follow the write order of Serialize; a stored TX power outside -20 to 20
                // would make the NumericUpDown throw.
                udTXPower.Value = br.ReadInt();
                cbCompanyID.Text = br.ReadString();
                cbContactlessID.Text = br.ReadString();
                cbZoneID.Text = br.ReadString();
                cbAccessMasterKey.Text = br.ReadString();
            }
            else
            {
                SetDemoValues();
            }
        }
    }
}
