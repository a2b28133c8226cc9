/*
 * Reads card data over ISO 14443-4: the generated code sends a fixed select command and takes the
 * hex-text response as the card data. GenerateVariables declares the command as a per-node byte
 * array. GenerateRequest copies that array into a buffer, exchanges it, then validates and
 * converts the reply. There is nothing to configure: the UID bit count is fixed at 256, and
 * serialization writes and reads only that count.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceMobileBadgeModeNFC : UserControl, ITagDataReader
    {
        FormProject fProject;
        UIDLengths Lengths;

        public SheetDataSourceMobileBadgeModeNFC(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();
            this.fProject = fProject;
            this.Lengths = Lengths;
        }

        public int GetUIDBitCount()
        {
            return 256;
        }

        /// <summary>
        /// The count passed in by Deserialize is discarded here, so GetUIDBitCount keeps returning
        /// 256.
        /// </summary>
        public void SetUIDBitCount(int BitCount)
        {
        }

        public string GetDescription()
        {
            return string.Format("File Data");
		}

        public int GetDataBitCount()
        {
			return 128;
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
            byte[] AID = new byte[] { 0xA0, 0x00, 0x00, 0x07, 0x55, 0x05, 0x01 };
            bool UseLe = true;

            // The size is the AID length plus the five header bytes CLA, INS, P1, P2 and Lc, plus
            // one for Le: 7 + 6 = 13.
            sw.WriteLine("const byte Type{0}SelectAID[{1}] =", NodeIndex + 1, AID.Length + (UseLe ? 6 : 5));
            sw.WriteLine("{");
            sw.WriteLine("    0x00,    // CLA (none-specific)");
            sw.WriteLine("    0xA4,    // INS (select file)");
            sw.WriteLine("    0x04,    // P1  (bitmask)");
            sw.WriteLine("    0x00,    // P2  (bitmask)");
            // Lc is written as two hex digits of the AID length, here 07.
            sw.WriteLine("    0x{0},    // Lc  (length of payload)", AID.Length.ToString("X2"));
            sw.Write("    ");
            for (int i = 0; i < AID.Length; i++)
            {
                sw.Write("0x{0}", AID[i].ToString("X2"));
                // Commas separate the AID bytes; the last one gets a comma only when an Le byte
                // follows it.
                if (i < AID.Length - 1)
                    sw.Write(',');
            }
            if (UseLe)
                sw.Write(',');
            sw.WriteLine("    // Payload (AID)");
            if (UseLe)
                sw.WriteLine("    0x00     // Le  (expected length)");
            sw.WriteLine("};");
        }

        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            string Name = string.Format("Type{0}SelectAID", NodeIndex + 1);
            sw.WriteLine("    int RXByteCnt;");
            // Room for 256 bytes of response data plus the two-byte status word.
            sw.WriteLine("    byte TXRXBuffer[256+2];");
            sw.WriteLine("    CopyBytes(TXRXBuffer,{0},sizeof({0}));", Name);
            sw.WriteLine("    if (!ISO14443_4_TDX(TXRXBuffer, sizeof({0}), &RXByteCnt, sizeof(TXRXBuffer)))", Name);
            sw.WriteLine("        return false;");
            sw.WriteLine("    // Expect at least status word plus 1 byte of pay load");
            // A reply shorter than three bytes is a bare status word or less, which leaves no
            // payload.
            sw.WriteLine("    if (RXByteCnt < 3)");
            sw.WriteLine("        return false;");
            sw.WriteLine("    // Check status word for 0x9000");
            // The status word is the last two bytes; anything other than 90 00 is treated as no
            // card data.
            sw.WriteLine("    if (TXRXBuffer[RXByteCnt-2] != 0x90 || TXRXBuffer[RXByteCnt-1] != 0x00)");
            sw.WriteLine("        return false;");
            // Every payload character must be an ASCII hex digit before conversion, so a reply
            // such as "1A2G" is rejected.
            sw.WriteLine("    for (int i = 0; i < RXByteCnt-2; i++)");
            sw.WriteLine("    {");
            sw.WriteLine("        char Char = TXRXBuffer[i];");
            sw.WriteLine("        if (!((Char >= '0' && Char <= '9') ||");
            sw.WriteLine("              (Char >= 'A' && Char <= 'F') ||");
            sw.WriteLine("              (Char >= 'a' && Char <= 'f')))");
            sw.WriteLine("        {");
            sw.WriteLine("            return false;");
            sw.WriteLine("        }");
            sw.WriteLine("    }");
            sw.WriteLine("    // Convert pay load, which is ASCII, to binary");
            sw.WriteLine("    // Pay load is response w/o status word");
            // The status word is left out of the hex text. RXByteCnt is reused for the count that
            // ScanHexString returns, and CardData is then copied from TXRXBuffer.
            sw.WriteLine("    RXByteCnt = ScanHexString(TXRXBuffer,RXByteCnt-2);");
            // The copy is clamped to the size of CardData and then counted in bits; for example, 8
            // bytes give CardDataBitCnt 64.
            sw.WriteLine("    int CardDataByteCnt = MIN(sizeof(CardData),RXByteCnt);");
            sw.WriteLine("    CardDataBitCnt = CardDataByteCnt*8;");
            sw.WriteLine("    CopyBytes(CardData,TXRXBuffer,CardDataByteCnt);");
        }

        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
        {
        }

        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("MobileBadgeModeNFC");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            SetUIDBitCount(br.ReadInt());
        }
    }
}
