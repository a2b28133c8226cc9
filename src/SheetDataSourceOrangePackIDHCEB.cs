/*
 * Edits and stores the settings of one pack-ID card-reading node and emits C source that reads the
 * card using three configured byte strings. GenerateDefinitions validates each text field as hex
 * of a fixed length and writes it as a #define; GenerateVariables declares byte arrays from those
 * macros; GenerateRequest passes the arrays to HCEPackIDReadData and checks the resulting bit
 * count. Combo changes refresh the node caption through FormProject.UpdateNodeText, and Serialize
 * and Deserialize keep the four values in one order.
 */
using System;
using System.IO;
using System.Windows.Forms;
namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceOrangePackIDHCEB : UserControl, ITagDataReader
    {
        private FormProject fProject;

        private UIDLengths  Lengths;
        private int         SheetType;
        public SheetDataSourceOrangePackIDHCEB(FormProject fProject, UIDLengths Lengths, int SheetType)
        {
            InitializeComponent();
            this.fProject   = fProject;
            this.SheetType  = SheetType;
            this.Lengths    = Lengths;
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
            cbContactlessID.Text    = "00 00 00 01";   
            cbZoneID.Text           = "0F 0F 0F 0F 0F 0F";   
            cbAccessMasterKey.Text  = "11 22 33 44 55 66 77 88 99 00 AA BB CC DD EE FF";   
        }
        /// <summary>
        /// A single entry is used whether or not it is selected; otherwise the current selection
        /// decides.
        /// </summary>
        public int GetUIDBitCount()
        {
            if(cbBitCount.Items.Count == 1)
                return ((BitCountItem)cbBitCount.Items[0]).BitCount;
            return ((BitCountItem)(cbBitCount.SelectedItem)).BitCount;
        }
        public void SetUIDBitCount(int BitCount)
        {
            // A value equal to no listed item is appended and selected, so a stored length outside
            // the list survives loading.
            BitCountItem TempItem = new BitCountItem(BitCount);
            int Index = cbBitCount.Items.IndexOf(TempItem);
            if(Index < 0)
                Index = cbBitCount.Items.Add(TempItem);
            cbBitCount.SelectedIndex = Index;
        }
        public string GetDescription()
        {
            // 0 reads as any length; 56 gives "UID, 56 bits".
            int BitCnt = GetDataBitCount();
            if(BitCnt == 0)
                return "UID, any length";
            else
                return string.Format("UID, {0} bits", BitCnt);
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
        /// Reports failures by field name: a null parse result is a syntax error, and any count
        /// other than ExpectedLength is rejected, so "00 00 00 01" passes with 4 but fails with 6.
        /// </summary>
        public Byte[] ScanBytes(string Name, string Text, int ExpectedLength)
        {
            Byte[]  Bytes = Tools.ConvHexBytesSeparatedBySpaceToBytes(Text);
            if(Bytes == null)
                throw new ApplicationException(string.Format("Syntax error in the {0}.", Name));
            if(Bytes.Length != ExpectedLength)
                throw new ApplicationException(string.Format("The {0} must contain {1} bytes.", Name, ExpectedLength));
            return Bytes;
        }
        public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
        {
            // Aborts generation unless the sheet type is the HCEB pack-ID type.
            if(SheetType != TagDesc.TYPE_HCEB_ORANGE_PACK_ID)
                throw new ApplicationException("Unknown mode of operation!");
            sw.WriteLine();
            // Macro names are padded to 50 characters so the values line up; each field is
            // validated as it is written, so a bad field throws before the later lines are
            // emitted.
            sw.WriteLine("#define PACKID_HCEB_CONTACTLESSID".PadRight(50) + Tools.ConvBytesToCHexString(ScanBytes("Service ID", cbContactlessID.Text, 4)));
            sw.WriteLine("#define PACKID_HCEB_ZONEID".PadRight(50) + Tools.ConvBytesToCHexString(ScanBytes("Access ID", cbZoneID.Text, 6)));
            sw.WriteLine("#define PACKID_HCEB_ACCESSMASTERKEY".PadRight(50) + Tools.ConvBytesToCHexString(ScanBytes("AccessMasterKey", cbAccessMasterKey.Text, 16)));
        }
        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
            sw.WriteLine();
            // These arrays expand the macros from GenerateDefinitions, so those lines must appear
            // earlier in the generated source.
            sw.WriteLine("const byte ContactlessID_B[] = { PACKID_HCEB_CONTACTLESSID };");
            sw.WriteLine("const byte ZoneID_B[] = { PACKID_HCEB_ZONEID };");
            sw.WriteLine("const byte AccessMasterKey_B[] = { PACKID_HCEB_ACCESSMASTERKEY };");
        }
        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
        }
        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            // The read call fills CardDataBitCnt itself, so no byte-to-bit step is emitted here.
            sw.WriteLine("    if (!HCEPackIDReadData(CardData,&CardDataBitCnt,sizeof(CardData),ContactlessID_B,ZoneID_B,AccessMasterKey_B))");
            sw.WriteLine("        return false;");
            int BitCnt = ((BitCountItem)(cbBitCount.SelectedItem)).BitCount;
            // 0 accepts any length; otherwise the bit count must match exactly.
            if(BitCnt > 0)
            {
                sw.WriteLine("    if (CardDataBitCnt != {0})", BitCnt);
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
            // Written in the order Deserialize reads: UID count, contactless ID, zone ID, master
            // key.
            bw.DescendStructure("OrangePackIDModeHCEB");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.WriteString(cbContactlessID.Text, "ContactlessID");
            bw.WriteString(cbZoneID.Text, "ZoneID");
            bw.WriteString(cbAccessMasterKey.Text, "AccessMasterKey");
            bw.AscendStructure();
        }
        public void Deserialize(ProjectReader br)
        {
            // Reads by position, so any change to the order in Serialize must be mirrored here.
            SetUIDBitCount(br.ReadInt());
            cbContactlessID.Text    = br.ReadString();
            cbZoneID.Text           = br.ReadString();
            cbAccessMasterKey.Text  = br.ReadString();
        }
   }
}
