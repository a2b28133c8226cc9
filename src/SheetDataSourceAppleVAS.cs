/*
 * Edits and stores the settings of one VAS card-reading node and turns them into generated C
 * source. Each combo change asks FormProject to refresh the node caption through UpdateNodeText,
 * which reads GetDescription. At generation time GenerateDefinitions checks the sheet type,
 * GenerateSetParameter emits the parameter table, GenerateRequest emits the card read and length
 * checks, and GenerateOnCardDone emits a wait for removal. Serialize and Deserialize save and
 * restore the same five values in the same order.
 */
using System;
using System.IO;
using System.Windows.Forms;
namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceAppleVAS : UserControl, ITagDataReader
    {
        private FormProject fProject;

        /// <summary>
        /// The caller's lengths fill only cbBitCount, which the designer leaves hidden, yet
        /// GenerateRequest still reads its selection.
        /// </summary>
        private UIDLengths  Lengths;
        private UIDLengths  IDByteCounts;
        private int         SheetType;
        public SheetDataSourceAppleVAS(FormProject fProject, UIDLengths Lengths, int SheetType)
        {
            InitializeComponent();
            // fProject must be set before SelectedIndex is assigned below, because that assignment
            // raises cbIDByteCount_SelectedIndexChanged, which calls fProject.UpdateNodeText.
            this.fProject       = fProject;
            this.SheetType      = SheetType;
            this.Lengths        = Lengths;
            Lengths.FillComboBox(cbBitCount);
            IDByteCounts        = new UIDLengths(8, 256, 8);
            IDByteCounts.FillComboBox(cbIDByteCount);
            // Selecting the first entry gives GetDescription and GenerateRequest a SelectedItem to
            // cast from the start.
            cbIDByteCount.SelectedIndex = 0;
            // The key controls are only hidden; a key loaded by Deserialize is still emitted by
            // GenerateSetParameter when it is not blank.
            lPrivateKey.Visible = Settings.SupportAppleVASPrivateKey;
            tbPrivateKey.Visible = Settings.SupportAppleVASPrivateKey;
            hPrivateKey.Visible = Settings.SupportAppleVASPrivateKey;
        }
        private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }
        private void cbIDByteCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }
        private void btDemoValues_Click(object sender, EventArgs e)
        {
            SetDemoValues();
        }
        private void SetDemoValues()
        {
            cbTypeIdentifier.Text       = "pass.com.dallatix.mobilebadge.20";
            tbPrivateKey.Text           = "";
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
            // A value equal to no listed item, as BitCountItem defines equality, is appended and
            // selected, so a stored count outside the standard list is kept.
            BitCountItem TempItem = new BitCountItem(BitCount);
            int Index = cbBitCount.Items.IndexOf(TempItem);
            if(Index < 0)
                Index = cbBitCount.Items.Add(TempItem);
            cbBitCount.SelectedIndex = Index;
        }
        public int GetIDBitCount()
        {
            if(cbIDByteCount.Items.Count == 1)
                return ((BitCountItem)cbIDByteCount.Items[0]).BitCount;
            return ((BitCountItem)(cbIDByteCount.SelectedItem)).BitCount;
        }
        public void SetIDBitCount(int BitCount)
        {
            BitCountItem TempItem = new BitCountItem(BitCount);
            int Index = cbIDByteCount.Items.IndexOf(TempItem);
            if(Index < 0)
                Index = cbIDByteCount.Items.Add(TempItem);
            cbIDByteCount.SelectedIndex = Index;
        }
        public string GetDescription()
        {
            // Describes the required card-data count, not the hidden ID length; 0 reads as any
            // length, and 128 gives "ID, 128 bits".
            int BitCnt = ((BitCountItem)cbIDByteCount.SelectedItem).BitCount;
            if(BitCnt == 0)
                return "ID, any length";
            else
                return string.Format("ID, {0} bits", BitCnt);
        }
        public int GetDataBitCount()
        {
            return GetIDBitCount();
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
            // Only validates the sheet type; this source writes no #define lines.
            if(SheetType != TagDesc.TYPE_APPLE_VAS)
                throw new ApplicationException("Apple VAS, unknown mode of operation!");
        }
        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
        }
        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
            // Array names are 1-based: NodeIndex 0 emits Type1Params and the matching
            // SetParameters call at the end.
            sw.WriteLine("    const byte Type{0}Params[] =", NodeIndex + 1);
            sw.WriteLine("    {");
            sw.WriteLine("        CUSTOM_OPT_1, 1, CUSTOM_OPT_1_ON,");
            string TypeIdentifier = cbTypeIdentifier.Text.Trim();
            if(TypeIdentifier == "")
                throw new ApplicationException("Apple VAS, please specify a type identifier");
            // Each entry is tag, length, value; the length is the trimmed identifier's character
            // count, for example 32 for the demo identifier.
            sw.WriteLine("        APPLEPAY_MID1, {0}, {1},", TypeIdentifier.Length, Tools.ConvStringToCCharArray(TypeIdentifier));
            if(tbPrivateKey.Text.Trim() != "")
            {
                // The key is parsed as space-separated hex with 32 passed as the expected byte
                // count, matching the "(32 hex bytes)" hint.
                Byte[] PrivateKeyB   = Tools.ConvHexBytesSeparatedBySpaceToBytes("Apple VAS, private key", tbPrivateKey.Text, 32);
                sw.WriteLine("        APPLEPAY_PRIVATEKEY, {0}, {1},", PrivateKeyB.Length, Tools.ConvBytesToCHexString(PrivateKeyB));
            }   
            sw.WriteLine("        TLV_END");
            sw.WriteLine("    };");
            sw.WriteLine("    SetParameters(Type{0}Params, sizeof(Type{0}Params));", NodeIndex + 1);
        }
        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            // A non-zero length in the hidden list makes the generated code reject readers whose
            // IDBitCnt differs; 0 skips this check.
            int NecIDBitCount = ((BitCountItem)(cbBitCount.SelectedItem)).BitCount;
            if(NecIDBitCount > 0)
            {
                sw.WriteLine("    if (IDBitCnt != {0})", NecIDBitCount);
                sw.WriteLine("        return false;");
            }
            sw.WriteLine("    int CardDataByteCnt;");
            sw.WriteLine("    if (!AppleVAS_ReadCardData(CardData,&CardDataByteCnt,sizeof(CardData)))");
            sw.WriteLine("        return false;");
            // With conversion on, the generated code rewrites CardData through ScanHexString and
            // takes its result as the new byte count before the bit count is derived.
            if(ckConvertToBinary.Checked)
                sw.WriteLine("    CardDataByteCnt = ScanHexString(CardData,CardDataByteCnt);");
            sw.WriteLine("    CardDataBitCnt = CardDataByteCnt * 8;");
            int NecIDDataBitCount = ((BitCountItem)(cbIDByteCount.SelectedItem)).BitCount;
            // 0 accepts any length but still rejects empty data; otherwise the count must match
            // exactly, so 128 requires 16 bytes after any conversion.
            if(NecIDDataBitCount == 0)
            {
                sw.WriteLine("    if (CardDataBitCnt == 0)");
                sw.WriteLine("        return false;");
                return;
            }
            sw.WriteLine("    if (CardDataBitCnt != {0})", NecIDDataBitCount);
            sw.WriteLine("        return false;");
        }
        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
        {
        }
        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
        {
            sw.WriteLine("    ApplePayApp_WaitRemoved();");
        }
        public void Serialize(ProjectWriter bw)
        {
            // Values go inside an "AppleVAS" structure, in the order Deserialize reads them back.
            bw.DescendStructure("AppleVAS");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.WriteInt(GetIDBitCount(), "IDBitCount");
            bw.WriteString(cbTypeIdentifier.Text, "TypeIdentifier");
            bw.WriteString(tbPrivateKey.Text, "PrivateKey");
            bw.WriteBool(ckConvertToBinary.Checked, "ConvertToBinary");
            bw.AscendStructure();
        }
        public void Deserialize(ProjectReader br)
        {
            // Reads by position, so the order must stay UID count, ID count, type identifier, key,
            // conversion flag, as in Serialize.
            SetUIDBitCount(br.ReadInt());
            SetIDBitCount(br.ReadInt(44, 0));            
            cbTypeIdentifier.Text   = br.ReadString();
            tbPrivateKey.Text       = br.ReadString();
            ckConvertToBinary.Checked = br.ReadBool(36, false);
        }
    }
}
