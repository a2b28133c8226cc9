/*
 * Data source sheet with no settings: it only writes a fixed read request into the generated C
 * code and a project record holding the UID bit count. GenerateRequest emits a call to
 * WLiOSReadData that fills CardData and reports the number of bytes read, and the generated code
 * derives CardDataBitCnt from that number rather than from GetDataBitCount.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceWavelynxMeridian : UserControl, ITagDataReader
    {
        FormProject fProject;
        UIDLengths Lengths;

        public SheetDataSourceWavelynxMeridian(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();
            this.fProject = fProject;
            this.Lengths = Lengths;
        }

        /// <summary>
        /// Fixed at 256; the count written by Serialize is read back and passed to SetUIDBitCount,
        /// which discards it.
        /// </summary>
        public int GetUIDBitCount()
        {
            return 256;
        }

        public void SetUIDBitCount(int BitCount)
        {
        }

        public string GetDescription()
        {
            return String.Format("File Data");
        }

        /// <summary>
        /// 40 bits, matching the 5-byte limit passed to the generated read call (5 × 8 = 40).
        /// </summary>
        public int GetDataBitCount()
        {
            return 40;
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

        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
        }

        /// <summary>
        /// CardDataBitCnt comes from the bytes actually returned, so a 3-byte read gives 24 bits
        /// while GetDataBitCount still reports 40.
        /// </summary>
        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            sw.WriteLine("    int CardDataByteCnt;");
            sw.WriteLine("    if (!WLiOSReadData(CRYPTO_ENV0, &wlCustomSettings, CardData, sizeof(CardData), &CardDataByteCnt, 5))");
            sw.WriteLine("        return false;");
            sw.WriteLine("    CardDataBitCnt = CardDataByteCnt * 8;");
        }

        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex) { }

        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex) { }

        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("DallatixAccess");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.AscendStructure();
        }

        /// <summary>
        /// Reads only the bit count that Serialize wrote inside its structure.
        /// </summary>
        public void Deserialize(ProjectReader br)
        {
            SetUIDBitCount(br.ReadInt());
        }
    }
}
