/*
 * Presents a sheet where the user enters a three-byte TCI, a sixteen-byte key, an offset and a
 * byte count, and turns them into C source lines for the reader program. GenerateSetParameter
 * writes a parameter table that carries the parsed TCI. GenerateRequest writes code that selects a
 * DESFire application, authenticates with the key, reads the chosen bytes into CardData and then
 * sends two more frames. Serialize and Deserialize save and restore the same five values in a
 * fixed order, and the UID bit count is a constant that setting cannot change.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceAccessGrid: UserControl, ITagDataReader
    {
        FormProject fProject;
        UIDLengths Lengths;

        public SheetDataSourceAccessGrid(FormProject fProject, UIDLengths Lengths)
        {
            InitializeComponent();
            this.fProject = fProject;
            this.Lengths = Lengths;
        }
        /// <summary>
        /// Constant value, written out by Serialize so the saved record keeps a UIDBitCount field.
        /// </summary>
        public int GetUIDBitCount()
        {
            return 256;
        }
        /// <summary>
        /// Ignores its argument; Deserialize calls it only to consume the stored UIDBitCount so the
        /// later reads stay aligned.
        /// </summary>
        public void SetUIDBitCount(int BitCount)
        {
        }
        #region GUI events
        private void btTestValues_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The node text comes from GetDescription, which shows the byte count, so it is refreshed
        /// on every change.
        /// </summary>
        private void nudByteCount_ValueChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }
        #endregion GUI events

        #region INodeObject implementation
        public string GetDescription()
        {
            // A byte count of 4 gives "ID, 4 bytes".
            return string.Format("ID, {0} bytes", nudByteCount.Value);
        }
        #endregion INodeObject implementation

        #region ITagDataReader implementation
        public int GetDataBitCount()
        {
            // The byte count is limited to 1..32, so this yields 8..256 bits; the default of 4
            // gives 32.
            return (int)nudByteCount.Value * 8;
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
            // Parses the TCI box text, written as space-separated hex bytes, into three bytes
            // before anything is written.
            byte[] TCI = Tools.ConvHexBytesSeparatedBySpaceToBytes("AccessGrid, TCI", tbTCI.Text, 3);

            sw.WriteLine("    const byte Type{0}Params[] =", 0, NodeIndex + 1);
            sw.WriteLine("    {");
            sw.WriteLine("        CUSTOM_OPT_1, 1, CUSTOM_OPT_1_ON,");    // Disable I-Block XOR with APDU. APDUs do not use CRC.
            // The declared entry length 8 counts the five fixed bytes plus the three TCI bytes, so
            // the TCI must parse to exactly three bytes for the entry to stay consistent.
            sw.WriteLine("        APPLEPAY_VASUPADATA, 8, 0x6A, 0x02, 0xC3, 0x02, 0x00, " + Tools.ConvBytesToCHexString(TCI) + ",");    // Disable Apple VAS, etc. Set Access Grid TCI
            sw.WriteLine("        TLV_END");
            sw.WriteLine("    };");
            sw.WriteLine("    SetParameters(Type{0}Params, sizeof(Type{1}Params));", 0, 0, NodeIndex + 1);
        }
        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            // The key is parsed to sixteen bytes and emitted as a static array whose size is taken
            // from Key.Length, so the array and its initializer always agree.
            byte[] Key = Tools.ConvHexBytesSeparatedBySpaceToBytes("AccessGrid, Key", tbKey.Text, 16);
            sw.WriteLine("    if (!DESFire_SelectApplication(CRYPTO_ENV0, 0xF56401))");
            sw.WriteLine("        return false;");
            sw.WriteLine(string.Format("    static const byte Key[{0}] = {{ {1} }};", Key.Length, Tools.ConvBytesToCHexString(Key)));
            sw.WriteLine("    if (!DESFire_Authenticate(CRYPTO_ENV0, 1, Key, sizeof(Key), DESF_KEYTYPE_AES, DESF_AUTHMODE_EV1))");
            sw.WriteLine("        return false;");
            // Offset (0..64) and byte count (1..32) are written as decimal literals; if the read
            // fails, the generated function returns false.
            sw.WriteLine(string.Format("    if (!DESFire_ReadData(CRYPTO_ENV0, 0, CardData, {0}, {1}, DESF_COMMSET_FULLY_ENC))", nudOffset.Value, nudByteCount.Value));
            sw.WriteLine("        return false;");
            // Computed at generation time, so a byte count of 4 emits CardDataBitCnt = 32.
            sw.WriteLine(string.Format("    CardDataBitCnt = {0};", GetDataBitCount()));
            // The 32-byte buffer is reused for both frames below: the one-byte deselect and the
            // five-byte command.
            sw.WriteLine("    byte TXRX[32];");
            sw.WriteLine("    int RXByteCnt;");
            sw.WriteLine("    const byte Deselect[] = { 0xC2 };");    // Deselect
            sw.WriteLine("    CopyBytes(TXRX, Deselect, sizeof(Deselect));");
            sw.WriteLine("    if (!ISO14443_4_TDX(TXRX, sizeof(Deselect), &RXByteCnt, sizeof(TXRX)))");
            sw.WriteLine("        return false;");
            sw.WriteLine("    const byte PropLastCommandIndicator[] = { 0x90, 0xEE, 0x00, 0x00, 0x00 };");
            sw.WriteLine("    memcpy(TXRX, PropLastCommandIndicator, sizeof(PropLastCommandIndicator));");
            sw.WriteLine("    if (!ISO14443_4_TDX(TXRX, sizeof(PropLastCommandIndicator), &RXByteCnt, sizeof(TXRX)))");
            sw.WriteLine("        return false;");
            // Reached only when every step above succeeded, since each failure returns false
            // first.
            sw.WriteLine("    WaitAppleRemoved = true;");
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
            // Fields are written in the order UIDBitCount, TCI, Key, Offset, ByteCount;
            // Deserialize reads them back in the same order without names, so both methods must
            // change together.
            bw.DescendStructure("AccessGrid");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.WriteString(tbTCI.Text, "TCI");
            bw.WriteString(tbKey.Text, "Key");
            bw.WriteInt((int)nudOffset.Value, "Offset");
            bw.WriteInt((int)nudByteCount.Value, "ByteCount");
            bw.AscendStructure();
        }
        public void Deserialize(ProjectReader br)
        {
            SetUIDBitCount(br.ReadInt());
            tbTCI.Text = br.ReadString();
            tbKey.Text = br.ReadString();
            // NumericUpDown throws when a value lies outside its range, so a stored offset must be
            // 0..64 and a stored byte count 1..32.
            nudOffset.Value = br.ReadInt();
            nudByteCount.Value = br.ReadInt();
        }
#endregion
    }
}
