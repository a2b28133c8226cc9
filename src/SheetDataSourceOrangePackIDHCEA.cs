/*
 * Collects an ID length and three hex byte strings, and writes them out as C source text for a
 * card-reading step. Whenever the length selection changes, the owning project form is told to
 * refresh its node text. Each generation call takes a StreamWriter. The definitions call emits
 * #define lines whose values are parsed and length-checked from the combo boxes. The variables and
 * request calls emit code that refers to those defines by name, so the defines must come first in
 * the output. Serialize and Deserialize handle the same four values in the same order.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceOrangePackIDHCEA : UserControl, ITagDataReader
    {
        private FormProject fProject;
        private UIDLengths Lengths;
        private int SheetType;

        public SheetDataSourceOrangePackIDHCEA(FormProject fProject, UIDLengths Lengths, int SheetType)
        {
            InitializeComponent();

            this.fProject = fProject;
            this.SheetType = SheetType;
            this.Lengths = Lengths;

            // Fills the length choices; GetUIDBitCount and GenerateRequest read from this list
            // afterwards.
            Lengths.FillComboBox(cbBitCount);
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

        private void btDemoValues_Click(object sender, EventArgs e)
        {
            SetDemoValues();
        }

        private void SetDemoValues()
        {			
            cbContactlessID.Text = "00 00 00 01";
            cbZoneID.Text = "0F 0F 0F 0F 0F 0F";
            cbAccessMasterKey.Text = "11 22 33 44 55 66 77 88 99 00 AA BB CC DD EE FF";
        }

        /// <summary>
        /// With exactly one choice, that item is used even if nothing is selected; otherwise the
        /// current selection is cast, so a selection must exist.
        /// </summary>
        public int GetUIDBitCount()
        {
            if (cbBitCount.Items.Count == 1)
            { return ((BitCountItem)cbBitCount.Items[0]).BitCount; }
            return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
        }

        /// <summary>
        /// IndexOf compares with Equals, so matching depends on BitCountItem equality; a length not
        /// yet offered is appended, letting a loaded project restore it.
        /// </summary>
        public void SetUIDBitCount(int BitCount)
        {
            BitCountItem ItemToSet = new BitCountItem(BitCount);
            int index = cbBitCount.Items.IndexOf(ItemToSet);
            if (index < 0)
            {
                index = cbBitCount.Items.Add(ItemToSet);
            }
            cbBitCount.SelectedIndex = index;
        }

        public string GetDescription()
        {
            int BitCount = GetDataBitCount();
            // Zero stands for any length, e.g. 0 gives "UID, any length" and 26 gives "UID, 26
            // bits".
            if (BitCount == 0)
            {
                return "UID, any length";
            }
            return string.Format("UID, {0} bits", BitCount);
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
        /// A null result from the parser is a syntax error; e.g. "00 00 00 01" parses to 4 bytes
        /// and passes when ExpectedLength is 4. Name only appears in the error messages.
        /// </summary>
        public byte[] ScanBytes(string Name, string Text, int ExpectedLength)
        {
            byte[] Value = Tools.ConvHexBytesSeparatedBySpaceToBytes(Text);
            if (Value == null)
                throw new ApplicationException(string.Format("Syntax error in the {0}.", Name));
            if (Value.Length != ExpectedLength)
                throw new ApplicationException(string.Format("The {0} must contain {1} bytes.", Name, ExpectedLength));
            return Value;
        }

        public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
        {
            // Only this one sheet type is handled; any other throws before anything is written.
            if (SheetType != TagDesc.TYPE_HCEA_ORANGE_PACK_ID)
            {
                throw new ApplicationException("Unknown mode of operation!");
            }

            sw.WriteLine();
            // Padding to 50 columns aligns the values; if a later ScanBytes throws, the lines
            // before it are already in the stream.
            sw.WriteLine("#define PACKID_HCEA_CONTACTLESSID".PadRight(50) + Tools.ConvBytesToCHexString(ScanBytes("Service ID", cbContactlessID.Text, 4)));
            sw.WriteLine("#define PACKID_HCEA_ZONEID".PadRight(50) + Tools.ConvBytesToCHexString(ScanBytes("Access ID", cbZoneID.Text, 6)));
            sw.WriteLine("#define PACKID_HCEA_ACCESSMASTERKEY".PadRight(50) + Tools.ConvBytesToCHexString(ScanBytes("AccessMasterKey", cbAccessMasterKey.Text, 16)));
        }

        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
            sw.WriteLine();
            sw.WriteLine("const byte ContactlessID_A[] = { PACKID_HCEA_CONTACTLESSID };");
            sw.WriteLine("const byte ZoneID_A[] = { PACKID_HCEA_ZONEID };");
            sw.WriteLine("const byte AccessMasterKey_A[] = { PACKID_HCEA_ACCESSMASTERKEY };");
        }

        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
			// NodeIndex is zero-based, so node 0 writes Type1Params.
			sw.WriteLine("    const byte Type{0}Params[] =", NodeIndex + 1);
			sw.WriteLine("    {");
			sw.WriteLine("        ISO14443_CONTROL, 2, CONVERT_INT16_TO_BYTES_LSB(ISO14443_OMIT_AUTORESELECT_MSK), ");
			sw.WriteLine("        TLV_END");
			sw.WriteLine("    };");
			sw.WriteLine("    SetParameters(Type{0}Params, sizeof(Type{0}Params));", NodeIndex + 1);
        }

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            sw.WriteLine("    if (!HCEPackIDReadData(CardData,&CardDataBitCnt,sizeof(CardData),ContactlessID_A,ZoneID_A,AccessMasterKey_A))");
            sw.WriteLine("        return false;");

            // Reads SelectedItem directly, so a selection is required here even when the list has
            // one item. A count of 0 writes no length check; 32 writes "if (CardDataBitCnt !=
            // 32)".
            int BitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
            if (BitCount > 0)
            {
                sw.WriteLine("    if (CardDataBitCnt != {0})", BitCount);
                sw.WriteLine("        return false;");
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
            // The four values are written in the order Deserialize reads them back.
            bw.DescendStructure("OrangePackIDModeHCEA");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.WriteString(cbContactlessID.Text, "ContactlessID");
            bw.WriteString(cbZoneID.Text, "ZoneID");
            bw.WriteString(cbAccessMasterKey.Text, "AccessMasterKey");
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            // Reads in the order Serialize wrote; SetUIDBitCount adds the stored length if the
            // list lacks it.
            SetUIDBitCount(br.ReadInt());
            cbContactlessID.Text = br.ReadString();
            cbZoneID.Text = br.ReadString();
            cbAccessMasterKey.Text = br.ReadString();
        }
    }
}
