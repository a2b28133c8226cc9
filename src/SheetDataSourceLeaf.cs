/*
 * Lets the user set up reading a byte range from a file on a LEAF transponder, with keys held on a
 * SAM card, and turns those settings into generated request code. The constructor fills the
 * designer-built controls with defaults. GenerateRequest checks the AID and file number, then
 * writes select, authenticate and read calls, each returning false on failure; the other generator
 * hooks write nothing. Serialize and Deserialize handle the seven settings by position, so their
 * order must match.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    // User control for reading a file from a LEAF transponder via a SAM card.
    public partial class SheetDataSourceLeaf : UserControl, ITagDataReader
    {
        /// <summary>
        /// Defaults are set after InitializeComponent so the designer ranges already apply. Each
        /// default must fit those ranges (tag key index at most 13, byte count 1 to 32), or
        /// NumericUpDown throws.
        /// </summary>
        public SheetDataSourceLeaf(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();
            nudSAMKeyIndex.Value     = 16;
            nudSAMKeyVersion.Value   = 0;
            tbTagAID.Text            = "F5 1C DB";
            nudTagKeyIndex.Value     = 5;
            tbTagFileNo.Text         = "02";
            nudTagOffset.Value       = 7;
            nudTagByteCount.Value    = 8;
        }

        public string GetDescription()
        {
            return "Read file";
        }

        /// <summary>
        /// Eight bytes give 64 bits, and the byte count range of 1 to 32 keeps the result between 8
        /// and 256.
        /// </summary>
        public int GetDataBitCount()
        {
            // This is LEAF-specific data, not tag UID/Data
            return (int)nudTagByteCount.Value * 8;
        }

        // These methods implement ITagDataReader for LEAF tags
        public string GetLFMask() { return null; }

        public string GetHFMask1() { return null; }

        public string GetHFMask2() { return null; }

        public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
        {
            // No additional definitions needed for LEAF
        }

        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
            // No additional variables needed beyond what's in the base
        }

        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
            // LEAF doesn't need tag-specific setup
        }

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            // Both fields are checked before anything is written. A bad entry therefore raises an
            // exception without leaving a partial request in the stream.
            byte[] aid = Tools.ConvHexBytesSeparatedBySpaceToBytes(tbTagAID.Text);
            if (aid == null)
            {
                throw new ApplicationException("LEAF: AID contains illegal hex data");
            }
            if (aid.Length != 3)
            {
                throw new ApplicationException("LEAF: AID must contain 3 bytes");
            }
            byte[] fileNo = Tools.ConvHexBytesSeparatedBySpaceToBytes(tbTagFileNo.Text);
            if (fileNo == null)
            {
                throw new ApplicationException("LEAF: FileNo contains illegal hex data");
            }
            if (fileNo.Length != 1)
            {
                throw new ApplicationException("LEAF: FileNo must contain 1 byte");
            }

            // The three AID bytes are packed into one hex literal, so "F5 1C DB" becomes 0xF51CDB.
            sw.WriteLine(string.Format("    if (!Leaf_SelectApplication(CRYPTO_ENV0, 0x{0:X2}{1:X2}{2:X2}))",
                aid[0], aid[1], aid[2]));
            sw.WriteLine("        return false;");
            sw.WriteLine(string.Format("    if (!Leaf_AuthenticateTag(CRYPTO_ENV0, {0}, {1}, {2}, ID, IDBitCnt/8))",
                nudSAMKeyIndex.Value, nudSAMKeyVersion.Value, nudTagKeyIndex.Value));
            sw.WriteLine("        return false;");
            sw.WriteLine(string.Format("    if (!Leaf_ReadCredentialData(CRYPTO_ENV0, 0x{0:X2}, CardData, {1}, {2}))",
                fileNo[0], nudTagOffset.Value, nudTagByteCount.Value));
            sw.WriteLine("        return false;");
            // MIN clamps the reported bit count to the CardData buffer. For example, 8 bytes give
            // 64 bits when the buffer holds at least 8 bytes.
            sw.WriteLine(string.Format("    CardDataBitCnt = MIN({0},sizeof(CardData))*8;", nudTagByteCount.Value));
        }

        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
        {
            // LEAF doesn't use onCardFound logic
        }

        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
        {
            // No cleanup needed
        }

        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("LEAF");
            bw.WriteInt((int)nudSAMKeyIndex.Value, "SAMKeyIndex");
            bw.WriteInt((int)nudSAMKeyVersion.Value, "SAMKeyVersion");
            bw.WriteString(tbTagAID.Text, "AID");
            bw.WriteInt((int)nudTagKeyIndex.Value, "TagKeyIndex");
            bw.WriteString(tbTagFileNo.Text, "TagFileNo");
            bw.WriteInt((int)nudTagOffset.Value, "TagOffset");
            bw.WriteInt((int)nudTagByteCount.Value, "TagByteCount");
            bw.AscendStructure();
        }

        /// <summary>
        /// Values are read by position, in the same order Serialize writes them. A stored int
        /// outside a control's Minimum and Maximum makes NumericUpDown throw.
        /// </summary>
        public void Deserialize(ProjectReader br)
        {
            nudSAMKeyIndex.Value = br.ReadInt();
            nudSAMKeyVersion.Value = br.ReadInt();
            tbTagAID.Text = br.ReadString();
            nudTagKeyIndex.Value = br.ReadInt();
            tbTagFileNo.Text = br.ReadString();
            nudTagOffset.Value = br.ReadInt();
            nudTagByteCount.Value = br.ReadInt();
        }
    }
}
