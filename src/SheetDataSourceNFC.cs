/*
 * Configures an NFC tag data source as a sheet of the project form. The user picks whether the
 * generated reader code takes the card UID, filtered by a bit length chosen in cbBitCount, or an
 * NFC message record, optionally filtered by record type. As an ITagDataReader, the sheet answers
 * description and bit-count queries and writes C source fragments through its Generate methods,
 * where the UID or message choice decides which lines are emitted. Serialize and Deserialize store
 * the bit length, the source choice and the type text in one fixed order, and reading back relies
 * on that order.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceNFC : UserControl, ITagDataReader
    {
        /// <summary>
        /// Owning project form; every handled control change calls its UpdateNodeText.
        /// </summary>
        FormProject fProject;

        /// <summary>
        /// Length list supplied by the caller; the constructor uses it to fill cbBitCount.
        /// </summary>
        UIDLengths Lengths;

        public SheetDataSourceNFC(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();
            this.fProject = fProject;
            this.Lengths = Lengths;

            Lengths.FillComboBox(cbBitCount);
            // The type combo starts with one suggested entry; its default editable style lets any
            // other type text be typed in.
            cbType.Items.Add("NFCP2PDemo");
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
        /// the value is appended, so a stored length missing from the list is still shown and
        /// selected.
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
        /// Text for the project node: a bit count of 0 gives "UID, any length" and 64 gives "UID,
        /// 64 bits"; with neither source checked it returns an empty string.
        /// </summary>
        public string GetDescription()
        {
            if (rbUID.Checked)
            {
                int BitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
                if (BitCount == 0)
                {
                    return "UID, any length";
                }
                return String.Format("UID, {0} bits", BitCount);
            }

            if (rbMessage.Checked)
            {
                return String.Format("NFC Message");
            }

            return "";
        }

        /// <summary>
        /// Message mode reports 0 because the record length is only set at run time, from the
        /// received byte count.
        /// </summary>
        public int GetDataBitCount()
        {
            if (rbUID.Checked)
            {
                return GetUIDBitCount();
            }
            if (rbMessage.Checked)
            {
                return 0;
            }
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

        /// <summary>
        /// Only the message source emits the SNEP_Init call into the parameter setup.
        /// </summary>
        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
            if (rbMessage.Checked)
            {
                sw.WriteLine("    SNEP_Init();");
            }
        }

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            // The length check is written whatever source is chosen; a selection of 0 emits no
            // check at all.
            int BitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
            
            if (BitCount > 0)  // greater zero instead of Count = 1 !!!
            {
                sw.WriteLine("    if (IDBitCnt != {0})", BitCount);
                sw.WriteLine("        return false;");
            }
            
              // UID mode copies at most as many bits as CardData holds; for example, with an
              // 8-byte CardData, an 80-bit ID yields 64 copied bits.
              if (rbUID.Checked)
              { sw.WriteLine("    CardDataBitCnt = MIN(IDBitCnt,sizeof(CardData)*8);");
                sw.WriteLine("    CopyBits(CardData,0,ID,0,CardDataBitCnt);");
                }
            
            if (rbMessage.Checked)
            {
                sw.WriteLine("    if (!NDEF_WaitConnect())");
                sw.WriteLine("        return false;");
                // The type buffer has one spare byte: the receive call gets sizeof(RecordType)-1
                // as its limit, so the terminator written below always fits.
                sw.WriteLine("    byte RecordType[32+1];");
                sw.WriteLine("    int RecordTypeLength;");
                sw.WriteLine("    int CardDataByteCnt;");
                sw.WriteLine("    if (!NDEF_ReceiveRecord(RecordType,&RecordTypeLength,sizeof(RecordType)-1,");
                sw.WriteLine("                            CardData,&CardDataByteCnt,sizeof(CardData)))");
                sw.WriteLine("        return false;");
                sw.WriteLine("    RecordType[RecordTypeLength] = 0;");

                // An empty Type field emits no comparison, so any record type is accepted.
                if (cbType.Text != "")
                {
                    sw.WriteLine("    if (strcmp((char *)RecordType,\"{0}\") != 0)", cbType.Text);
                    sw.WriteLine("        return false;");
                }

                // The byte count becomes a bit count; for example, 12 received bytes give 96.
                sw.WriteLine("    CardDataBitCnt = CardDataByteCnt*8;");
            }
        }

        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
        {
            if (rbMessage.Checked)
            {
                // The emitted loop calls NDEF_ReceiveRecord with no buffers until it returns
                // false, consuming any records left after the one read in the request.
                sw.WriteLine("    while (NDEF_ReceiveRecord(NULL,NULL,0,NULL,NULL,0))");
                sw.WriteLine("        ;");
            }
        }

        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
        {
        }

        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("NFC");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            // DataSource is 0 for UID and 1 otherwise; Deserialize reads the three values back in
            // this same order.
            bw.WriteInt(rbUID.Checked ? 0 : 1, "DataSource");
            bw.WriteString(cbType.Text, "Type");
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            SetUIDBitCount(br.ReadInt());
            int DataSource = br.ReadInt();
            // A stored value other than 0 or 1 leaves both radio buttons unchecked, so
            // GetDescription then returns an empty string.
            rbUID.Checked = (DataSource == 0);
            rbMessage.Checked = (DataSource == 1);
            cbType.Text = br.ReadString();
        }
    }
}
