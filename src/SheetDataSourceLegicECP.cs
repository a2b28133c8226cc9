/*
 * Presents a sheet with no settings and emits C code that reads a fixed 64 bytes (512 bits) of
 * file data through the LegicECPDemo functions. GenerateSetParameter writes a parameter table, a
 * SetParameters call and an init call. GenerateRequest writes the read into CardData and sets the
 * bit count. Serialize stores only the constant UID bit count, and Deserialize reads it back and
 * discards it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceLegicECP : UserControl, ITagDataReader
    {
        FormProject fProject;
        UIDLengths Lengths;

        public SheetDataSourceLegicECP(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();
            this.fProject = fProject;
            this.Lengths = Lengths;
        }
        public int GetUIDBitCount()
        {
            // Constant, written out by Serialize.
            return 256;
        }
        /// <summary>
        /// Ignores its argument; Deserialize calls it only to consume the stored int.
        /// </summary>
        public void SetUIDBitCount(int BitCount)
        {
        }
        #region INodeObject implementation

        public string GetDescription()
        {
            return string.Format("File Data");
        }
        #endregion INodeObject implementation

        #region ITagDataReader implementation
        public int GetDataBitCount()
        {
            // 512 bits is 64 bytes; GenerateRequest derives its byte count from this value.
            return 512;
        }
        public string GetLFMask()
        {
            return null; // No LF read mode
        }
        public string GetHFMask1()
        {
            return null; // No HF read mode
        }
        public string GetHFMask2()
        {
            return null; // No HF read mode
        }
        public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
        {
        }
        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
        }
        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
            // Both placeholders on these lines take NodeIndex + 1, so node 0 produces a table
            // named Type1Params that is passed to SetParameters below.
            sw.WriteLine("    const byte Type{0}Params[] =", NodeIndex + 1);
            sw.WriteLine("    {");
            sw.WriteLine("        CUSTOM_OPT_1, 1, CUSTOM_OPT_1_ON,");    // Disable I-Block XOR with APDU. APDUs do not use CRC.
            sw.WriteLine("        APPLEPAY_VASUPADATA, 8, 0x6A, 0x02, 0xC3, 0x02, 0x03, 0x02, 0x21, 0x13,");    // Disable Apple VAS, etc.
            sw.WriteLine("        TLV_END");
            sw.WriteLine("    };");
            sw.WriteLine("    SetParameters(Type{0}Params, sizeof(Type{0}Params));", NodeIndex + 1);
            // Emitted after SetParameters, so the generated program applies the parameters before
            // this init call.
            sw.WriteLine("    LegicECPDemo_Init();");
        }
        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            // 512 / 8 is evaluated here, so the generated line declares CardDataByteCnt = 64.
            sw.WriteLine(string.Format("    int CardDataByteCnt = {0};", GetDataBitCount() / 8));

            sw.WriteLine("    if (!LegicECPDemo_Read(CardData,0,CardDataByteCnt))");
            sw.WriteLine("        return false;");
            // Reached only after a successful read, giving CardDataBitCnt = 512.
            sw.WriteLine("    CardDataBitCnt = CardDataByteCnt * 8;");
        }
        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
        {
        }
        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
        {
        }
        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("DallatixAccess");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.AscendStructure();
        }
        public void Deserialize(ProjectReader br)
        {
            SetUIDBitCount(br.ReadInt());
        }
#endregion
    }
}
