/*
 * Provides the settings page for a Google Pay Smart Tap data source and turns those settings into
 * generated C source. The constructor fills the combo boxes, and the bit-count getters and setters
 * plus Serialize and Deserialize move values between the controls and the project file;
 * Deserialize must read fields in the same order Serialize writes them. During code generation,
 * GenerateVariables emits a C function that finds the pass ID in nested NDEF records,
 * GenerateSetParameter emits a tag-length-value parameter array, and GenerateRequest emits the
 * call to that function followed by length checks. Invalid input is reported by throwing
 * ApplicationException.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceGooglePay : UserControl,ITagDataReader
    {
        private FormProject fProject;
        /// <summary>
        /// Entries for the hidden UID length combo box, supplied by the caller.
        /// </summary>
        private UIDLengths Lengths;
        /// <summary>
        /// Entries for the ID bit count combo box, created in the constructor.
        /// </summary>
        private UIDLengths IDByteCounts;

        /// <summary>
        /// Checked against TagDesc.TYPE_GOOGLE_PAY in GenerateDefinitions.
        /// </summary>
        private int SheetType;

        public SheetDataSourceGooglePay(FormProject fProject, UIDLengths Lengths, int SheetType)
        {
            InitializeComponent();

            this.fProject = fProject;
            this.SheetType = SheetType;
            this.Lengths = Lengths;

            // No index is selected here, so GetUIDBitCount and GenerateRequest rely on the list
            // having one item or on a later SetUIDBitCount.
            Lengths.FillComboBox(this.cbBitCount);
            IDByteCounts = new UIDLengths(8, 256, 8);
            IDByteCounts.FillComboBox(this.cbIDByteCount);
            // Selecting the first entry keeps SelectedItem non-null, because GetDescription and
            // GenerateRequest cast it without a null check.
            this.cbIDByteCount.SelectedIndex = 0;

            this.lPrivateKey.Visible = true;
            this.tbPrivateKey.Visible = true;
            this.hPrivateKey.Visible = true;
        }

        private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Asks the owning project form to refresh its node text after the count changes.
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
            // Fills all three fields with fixed values, overwriting anything the user typed.
            cbCollectorID.Text = "00000000";
            tbPrivateKey.Text = "";          // no private key for the demo version!
            tbKeyVersion.Text = "00 00 00 01";
        }

        public int GetUIDBitCount()
        {
            // With exactly one entry, that entry is returned even when nothing is selected;
            // otherwise a missing selection would make the cast dereference null.
            if (cbBitCount.Items.Count == 1)
                return ((BitCountItem)cbBitCount.Items[0]).BitCount;
            else
                return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
        }

        public void SetUIDBitCount(int BitCount)
        {
            // IndexOf matches by Equals, so whether an existing entry is found depends on how
            // BitCountItem compares; an unmatched value is appended so a loaded count can still be
            // selected.
            BitCountItem BitCountObj = new BitCountItem(BitCount);
            int Index = cbBitCount.Items.IndexOf(BitCountObj);
            if (Index < 0)
                Index = cbBitCount.Items.Add(BitCountObj);
            // Changing SelectedIndex raises SelectedIndexChanged, which refreshes the project node
            // text.
            cbBitCount.SelectedIndex = Index;
        }

        public int GetIDBitCount()
        {
            if (cbIDByteCount.Items.Count == 1)
                return ((BitCountItem)cbIDByteCount.Items[0]).BitCount;
            else
                return ((BitCountItem)cbIDByteCount.SelectedItem).BitCount;
        }

        /// <summary>
        /// Works like SetUIDBitCount but on the ID bit count list.
        /// </summary>
        public void SetIDBitCount(int BitCount)
        {
            BitCountItem BitCountObj = new BitCountItem(BitCount);
            int Index = cbIDByteCount.Items.IndexOf(BitCountObj);
            if (Index < 0)
                Index = cbIDByteCount.Items.Add(BitCountObj);
            cbIDByteCount.SelectedIndex = Index;
        }

        public string GetDescription()
        {
            // For example, a selection of 64 gives "ID, 64 bits", and 0 gives the any-length text.
            int IDBitCount = ((BitCountItem)cbIDByteCount.SelectedItem).BitCount;
            if (IDBitCount == 0)
                return "ID, any length";
            else
                return string.Format("ID, {0} bits", IDBitCount);
        }

        public int GetDataBitCount()
        {
            // The data bits produced by this source are exactly the pass ID bits.
            return GetIDBitCount();
        }

        public string GetLFMask()
        {
            // This source supplies none of the three masks.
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

        public byte[] ScanBytes(string Name, string Text, int ExpectedLength)
        {
            // A null result from the conversion is reported as a syntax error; a parse that
            // succeeds with the wrong count fails the length check, e.g. three bytes for the key
            // version gives "the long term key version must contain 4 bytes."
            byte[] Bytes = Tools.ConvHexBytesSeparatedBySpaceToBytes(Text);
            if (Bytes == null)
                throw new ApplicationException(string.Format("Google Pay Smart Tap, syntax error in the {0}.", Name));
            if (Bytes.Length != ExpectedLength)
                throw new ApplicationException(string.Format("Google Pay Smart Tap, the {0} must contain {1} bytes.", Name, ExpectedLength));
            return Bytes;
        }

        public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
        {
            // Nothing is written here; the method only rejects a sheet type other than Google Pay.
            if (SheetType != TagDesc.TYPE_GOOGLE_PAY)
                throw new ApplicationException("Google Pay Smart Tap, unknown mode of operation!");
        }

        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
            // Writes debug macros that either print or compile to nothing, depending on DEBUG in
            // the generated build.
            sw.WriteLine("#ifdef DEBUG");
            sw.WriteLine("#pragma message \"Debugging is turned on\"");
            sw.WriteLine("#define DEBUG_STRING(x)            hprintf(\"%s\\r\",x)");
            sw.WriteLine("#define DEBUG_PRINTF(f,...)        hprintf (f,__VA_ARGS__)");
            sw.WriteLine("#define DEBUG_HEX(Bytes,ByteCnt)   do { HostWriteHex(Bytes,ByteCnt*8,ByteCnt*2); HostWriteString(\"\\r\"); } while (false)");
            sw.WriteLine("#define DEBUG_DATALINE(a,b,c)      do { WriteDataLine(GetHostChannel(),a,b,c); HostWriteString(\"\\r\"); } while (false)");
            sw.WriteLine("#else");
            sw.WriteLine("#define DEBUG_STRING(x)");
            sw.WriteLine("#define DEBUG_PRINTF(f,...)");
            sw.WriteLine("#define DEBUG_HEX(Bytes,ByteCnt)");
            sw.WriteLine("#define DEBUG_DATALINE(a,b,c)");
            sw.WriteLine("#endif");
            sw.WriteLine("");
            // Declares the NDEF record layout and the parse/create prototypes used by the reader
            // below.
            sw.WriteLine("typedef struct __attribute__((__packed__))");
            sw.WriteLine("{");
            sw.WriteLine("    byte* Buffer;");
            sw.WriteLine("    int Length;");
            sw.WriteLine("    byte TypeLength;");
            sw.WriteLine("    byte IDLength;");
            sw.WriteLine("    int PayloadLength;");
            sw.WriteLine("    int TypeOffset;");
            sw.WriteLine("    int IDOffset;");
            sw.WriteLine("    int PayloadOffset;");
            sw.WriteLine("} NDEFRecord;");
            sw.WriteLine("");
            sw.WriteLine("void NDEF_ParseRecord(byte* Buffer, NDEFRecord* record);");
            sw.WriteLine("void NDEF_CreateRecord(byte TNF, bool MessageBegin, bool MessageEnd, bool ShortRecord, byte* Type, byte TypeLength, byte* ID, byte IDLength, byte* Payload, int PayloadLength, NDEFRecord* record);");
            sw.WriteLine("");
            // The emitted reader reads pass data into a 256-byte buffer, then descends three
            // levels of records: type "asv", inside it type "ly", inside that type "T" with ID
            // "n".
            sw.WriteLine("bool ReadPassIDGoogleSmartTap(byte* PassID, int* PassIDByteCnt, int MaxPassIDByteCnt)");
            sw.WriteLine("{");
            sw.WriteLine("    int PassDataByteCnt;");
            sw.WriteLine("    byte PassData[256];");
            sw.WriteLine("    TGPayEncryption GPayEnv = { .ServiceTypeBytes = { GPAY_SERVICETYPEBYTE_LOYALTY, GPAY_SERVICETYPEBYTE_ALL } };");
            sw.WriteLine("    if (!ReadCardDataGoogleSmartTap(&GPayEnv, PassData, &PassDataByteCnt, sizeof(PassData)))");
            sw.WriteLine("        return false;");
            sw.WriteLine("    byte* pPass = PassData;");
            sw.WriteLine("    NDEFRecord ServiceNDEFRecord;");
            sw.WriteLine("    do");
            sw.WriteLine("    {");
            sw.WriteLine("        NDEF_ParseRecord(pPass, &ServiceNDEFRecord);");
            // Advancing before the type test matters, because continue in a C do-while jumps to
            // the loop condition with the pointer already on the next record.
            sw.WriteLine("        pPass += ServiceNDEFRecord.Length;");
            sw.WriteLine("        if (ServiceNDEFRecord.TypeLength != 3 || strncmp((const char*)&ServiceNDEFRecord.Buffer[ServiceNDEFRecord.TypeOffset], \"asv\", 3))");
            sw.WriteLine("            continue;");
            sw.WriteLine("        byte* asv = &ServiceNDEFRecord.Buffer[ServiceNDEFRecord.PayloadOffset];");
            sw.WriteLine("        NDEFRecord GenericNDEFRecord;");
            sw.WriteLine("        do");
            sw.WriteLine("        {");
            sw.WriteLine("            NDEF_ParseRecord(asv, &GenericNDEFRecord);");
            sw.WriteLine("            asv += GenericNDEFRecord.Length;");
            sw.WriteLine("            if (GenericNDEFRecord.TypeLength != 2 || strncmp((const char*)&GenericNDEFRecord.Buffer[GenericNDEFRecord.TypeOffset], \"ly\", 2))");
            sw.WriteLine("                continue;");
            sw.WriteLine("            byte* gr = &GenericNDEFRecord.Buffer[GenericNDEFRecord.PayloadOffset];");
            sw.WriteLine("            NDEFRecord ServiceNumberNDEFRecord;");
            sw.WriteLine("            do");
            sw.WriteLine("            {");
            sw.WriteLine("                NDEF_ParseRecord(gr, &ServiceNumberNDEFRecord);");
            sw.WriteLine("                gr += ServiceNumberNDEFRecord.Length;");
            sw.WriteLine("                if (ServiceNumberNDEFRecord.TypeLength != 1 || strncmp((const char*)&ServiceNumberNDEFRecord.Buffer[ServiceNumberNDEFRecord.TypeOffset], \"T\", 1))");
            sw.WriteLine("                    continue;");
            sw.WriteLine("                if (ServiceNumberNDEFRecord.IDLength != 1 || strncmp((const char*)&ServiceNumberNDEFRecord.Buffer[ServiceNumberNDEFRecord.IDOffset], \"n\", 1))");
            sw.WriteLine("                    continue;");
            // The first payload byte is skipped and the rest is clipped to the caller's buffer,
            // e.g. an 11-byte payload copies 10 bytes when MaxPassIDByteCnt is at least 10.
            sw.WriteLine("                *PassIDByteCnt = MIN(ServiceNumberNDEFRecord.PayloadLength - 1, MaxPassIDByteCnt);");
            sw.WriteLine("                CopyBytes(PassID, &ServiceNumberNDEFRecord.Buffer[ServiceNumberNDEFRecord.PayloadOffset + 1], *PassIDByteCnt);");
            sw.WriteLine("                return true;");
            // The two inner levels stop at the record whose message-end flag is set; the outer
            // level stops at the end of the data read, and returning false there means no matching
            // record was found.
            sw.WriteLine("            } while (!NDEF_IsMESet(ServiceNumberNDEFRecord.Buffer[0]));");
            sw.WriteLine("        } while (!NDEF_IsMESet(GenericNDEFRecord.Buffer[0]));");
            sw.WriteLine("    } while (pPass < &PassData[PassDataByteCnt]);");
            sw.WriteLine("    return false;");
            sw.WriteLine("}");

        }

        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
            // The array name uses NodeIndex + 1, so node 0 produces Type1Params.
            sw.WriteLine(string.Format("    const byte Type{0}Params[] =", NodeIndex + 1));
            sw.WriteLine("    {");

            // Collector ID
            string CollectorID = cbCollectorID.Text.Trim();
            // Collector ID is the only required field; private key and key version are written
            // only when non-blank.
            if (CollectorID == "")
                throw new ApplicationException(string.Format("Google Pay Smart Tap, please specify a collector ID"));
            uint CollectorIDNum;
            try
            {
                // Convert.ToUInt32 throws on non-numeric text or values outside 0..4294967295;
                // both cases become one ApplicationException.
                CollectorIDNum = Convert.ToUInt32(CollectorID);
            }
            catch (Exception)
            {
                throw new ApplicationException("Google Pay Smart Tap, collector ID illegal value");
            }
            // Written as a tag, a length of 4 and the number's bytes produced by the macro.
            sw.WriteLine(string.Format("        GOOGLESMARTTAP_COLLECTORID, 4, CONVERT_INT_TO_BYTES_MSB({0}),", CollectorIDNum));

            // Private key
            if (tbPrivateKey.Text.Trim() != "")
            {
                // When given, the private key must parse to exactly 32 bytes.
                byte[] PrivateKey = ScanBytes("private key", tbPrivateKey.Text, 32);
                sw.WriteLine(string.Format("        GOOGLESMARTTAP_PRIVATEKEY, {0}, {1},", PrivateKey.Length, Tools.ConvBytesToCHexString(PrivateKey)));
            }

            // Long term key version
            if (tbKeyVersion.Text.Trim() != "")
            {
                // When given, the key version must parse to exactly 4 bytes.
                byte[] KeyVersion = ScanBytes("long term key version", tbKeyVersion.Text, 4);
                sw.WriteLine(string.Format("        GOOGLESMARTTAP_LONG_TERM_KEYVER, {0}, {1},", KeyVersion.Length, Tools.ConvBytesToCHexString(KeyVersion)));
            }

            // Marks the end of the parameter list; the SetParameters call that follows passes the
            // array and its sizeof.
            sw.WriteLine("        TLV_END");
            sw.WriteLine("    };");
            sw.WriteLine(string.Format("    SetParameters(Type{0}Params, sizeof(Type{1}Params));", NodeIndex + 1, NodeIndex + 1));
        }

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            // A UID bit count of 0 emits no UID length check.
            int UIDBitCnt = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
            if (UIDBitCnt > 0)
            {
                sw.WriteLine(string.Format("    if (IDBitCnt != {0})", UIDBitCnt));
                sw.WriteLine("        return false;");
            }
            sw.WriteLine("    int CardDataByteCnt;");
            // The pass ID is read into CardData, limited to that buffer's size.
            sw.WriteLine("    if (!ReadPassIDGoogleSmartTap(CardData,&CardDataByteCnt,sizeof(CardData)))");
            sw.WriteLine("        return false;");
            if (ckConvertToBinary.Checked)
                sw.WriteLine("    CardDataByteCnt = ScanHexString(CardData,CardDataByteCnt);");
            // For example, 8 bytes after conversion give 64 bits, which passes when 64 is selected
            // and fails when 72 is selected.
            sw.WriteLine("    CardDataBitCnt = CardDataByteCnt * 8;");

            // Compared against CardDataBitCnt. 0 accepts any non-empty pass ID.
            int CardDataBitCount = ((BitCountItem)cbIDByteCount.SelectedItem).BitCount;
            if (CardDataBitCount == 0)
            {
                sw.WriteLine("    if (CardDataBitCnt == 0)");
                sw.WriteLine("        return false;");
            }
            else
            {
                sw.WriteLine(string.Format("    if (CardDataBitCnt != {0})", CardDataBitCount));
                sw.WriteLine("        return false;");
            }
        }

        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
        {
            // nothing to do here
        }


        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
        {
            // Emitted after a card has been handled, with no condition.
            sw.WriteLine("    ApplePayApp_WaitRemoved();");
        }

        public void Serialize(ProjectWriter bw)
        {
            // Fields are written in a fixed order under a named structure; Deserialize reads them
            // back by position in the same order.
            bw.DescendStructure("GooglePay");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.WriteInt(GetIDBitCount(), "IDBitCount");
            bw.WriteString(cbCollectorID.Text, "CollectorID");
            bw.WriteString(tbPrivateKey.Text, "PrivateKey");
            bw.WriteString(tbKeyVersion.Text, "LongTermKeyVersion");
            bw.WriteBool(ckConvertToBinary.Checked, "ConvertToBinary");
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            // Restoring the counts goes through the setters, which also add values that are
            // missing from the lists.
            SetUIDBitCount(br.ReadInt());
            SetIDBitCount(br.ReadInt(44, 0));
            // The text fields are restored exactly as saved; they are validated only when code is
            // generated.
            cbCollectorID.Text = br.ReadString();
            tbPrivateKey.Text = br.ReadString();
            tbKeyVersion.Text = br.ReadString(52, "");
            ckConvertToBinary.Checked = br.ReadBool(36, false);
        }
    }
}
