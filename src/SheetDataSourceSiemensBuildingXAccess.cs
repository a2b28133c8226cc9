/*
 * Configuration sheet for a Siemens Building X Access data source: the user enters hex-byte fields
 * and a byte count, and the class turns them into C source lines for a StreamWriter and into
 * project file records. GenerateSetParameter emits a parameter table carrying the VASUP-A bytes,
 * and GenerateRequest emits the two key arrays and a read call that fills CardData with the chosen
 * number of bytes. Serialize and Deserialize must keep the same field order, because Deserialize
 * reads the values back by position.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceSiemensBuildingXAccess : UserControl, ITagDataReader
    {
        FormProject fProject;
        UIDLengths Lengths;

        public SheetDataSourceSiemensBuildingXAccess(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();
            this.fProject = fProject;
            this.Lengths = Lengths;
        }

        /// <summary>
        /// Fixed at 256 bits; SetUIDBitCount ignores its argument, so a stored count changes
        /// nothing.
        /// </summary>
        public int GetUIDBitCount()
        {
            return 256;
        }

        public void SetUIDBitCount(int BitCount)
        {
        }

        /// <summary>
        /// Fills every field with sample values; setting the byte count raises ValueChanged only if
        /// it was not already 6.
        /// </summary>
        private void btTestValues_Click(object sender, EventArgs e)
        {
            tbVASUPA.Text = "6A 02 C3 02 02 20 41 23";

            tbAID.Text = "F5 69 F0";

            tbKey1.Text = "00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00";
            tbKey2.Text = "00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00";

            // Card number.
            nudByteCount.Value = 6;
        }

        /// <summary>
        /// GetDescription depends on the byte count, so the project node label is rebuilt whenever
        /// the count changes.
        /// </summary>
        private void nudByteCount_ValueChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        public string GetDescription()
        {
            return string.Format("ID, {0} bytes", nudByteCount.Value);
        }

        /// <summary>
        /// Byte count times eight, for example 6 bytes give 48 bits; the spin box limits the count
        /// to 1..32, so the result lies in 8..256.
        /// </summary>
        public int GetDataBitCount()
        {
            return ((int)nudByteCount.Value) * 8;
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
        /// VASUP-A is parsed with bounds of 4 and 20 bytes, and the parsed length is written before
        /// the bytes so the table entry carries its own size.
        /// </summary>
        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
            byte[] vasupa = Tools.ConvHexBytesSeparatedBySpaceToBytes("Building X Access, VASUP-A", tbVASUPA.Text, 4, 20);

            sw.WriteLine("    const byte SiemensBuildingXAccessParams[] =");
            sw.WriteLine("    {");
            sw.WriteLine("        CUSTOM_OPT_1, 1, CUSTOM_OPT_1_ON,");
            sw.WriteLine(String.Format("        APPLEPAY_VASUPADATA, {0}, {1}, ", vasupa.Length, Tools.ConvBytesToCHexString(vasupa)));
            sw.WriteLine("        TLV_END");
            sw.WriteLine("    };");
            sw.WriteLine("    SetParameters(SiemensBuildingXAccessParams, sizeof(SiemensBuildingXAccessParams));");
        }

        /// <summary>
        /// The three AID bytes are joined into one hex literal, for example bytes 12 34 56 become
        /// 0x123456; the byte count passed to the read call is GetDataBitCount() / 8, which gives
        /// back the spin box value.
        /// </summary>
        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            byte[] aid = Tools.ConvHexBytesSeparatedBySpaceToBytes("Building X Access, AID", tbAID.Text, 3);

            byte[] key1 = Tools.ConvHexBytesSeparatedBySpaceToBytes("Building X Access, Key 1", tbKey1.Text, 16);
            sw.WriteLine(String.Format("    static const byte Key1[{0}] = {{ {1} }};", key1.Length, Tools.ConvBytesToCHexString(key1)));

            byte[] key2 = Tools.ConvHexBytesSeparatedBySpaceToBytes("Building X Access, Key 2", tbKey2.Text, 16);
            sw.WriteLine(String.Format("    static const byte Key2[{0}] = {{ {1} }};", key2.Length, Tools.ConvBytesToCHexString(key2)));

            sw.WriteLine(String.Format(
                "    if (!SiemensBuildingXAccess_ReadData(Key1,Key2,0x{0}{1}{2},CardData,{3}))",
                aid[0].ToString("X2"), aid[1].ToString("X2"), aid[2].ToString("X2"),
                GetDataBitCount() / 8));
            sw.WriteLine("        return false;");
            // Uses the same value as GetDataBitCount, so 6 bytes set CardDataBitCnt to 48.
            sw.WriteLine(String.Format("    CardDataBitCnt = {0};", GetDataBitCount()));
        }

        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex) { }

        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex) { }

        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("SiemensBuildingXAccess");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.WriteString(tbVASUPA.Text, "");
            bw.WriteString(tbAID.Text, "");
            bw.WriteString(tbKey1.Text, "");
            bw.WriteString(tbKey2.Text, "");
            bw.WriteInt((int)nudByteCount.Value, "");
            bw.AscendStructure();
        }

        /// <summary>
        /// Reads in the order Serialize wrote: bit count, VASUP-A, AID, Key 1, Key 2, byte count.
        /// </summary>
        public void Deserialize(ProjectReader br)
        {
            SetUIDBitCount(br.ReadInt());
            tbVASUPA.Text = br.ReadString(53, "");
            tbAID.Text = br.ReadString();
            tbKey1.Text = br.ReadString();
            tbKey2.Text = br.ReadString();
            nudByteCount.Value = br.ReadInt();
        }
    }
}
