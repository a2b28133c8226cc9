/*
 * Settings sheet for a LEGIC Connect data source, whose only setting is the accepted UID length in
 * bits, picked from a combo box that the given UIDLengths fills. It returns no masks and writes no
 * definitions, variables or card handlers. What it does generate is a BLEInit call for the BLE
 * variant and, in the request, an optional length check followed by a copy of ID into CardData.
 * Changing the selection refreshes the project tree's node text. The count is saved inside a
 * "LegicConnect" structure and restored with SetUIDBitCount.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceLegicConnect : UserControl, ITagDataReader
    {
        /// <summary>
        /// LEGIC Connect credential, over BLE (IsBLE) or over HCE. The reader delivers the ID with
        /// the tag type of the type's mask; the sheet only checks its length and copies it.
        /// </summary>
        FormProject fProject;
        UIDLengths Lengths;
        bool IsBLE;

        public SheetDataSourceLegicConnect(FormProject fProject, UIDLengths Lengths, bool IsBLE)
        {
            InitializeComponent();
            this.fProject = fProject;
            this.Lengths = Lengths;
            this.IsBLE = IsBLE;
            // Needs cbBitCount, so it must follow InitializeComponent.
            Lengths.FillComboBox(cbBitCount);
        }

        private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        public int GetUIDBitCount()
        {
            // With a single choice, that item is used even if nothing is selected yet.
            if (cbBitCount.Items.Count == 1)
                return ((BitCountItem)cbBitCount.Items[0]).BitCount;
            return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
        }

        public void SetUIDBitCount(int BitCount)
        {
            BitCountItem Item = new BitCountItem(BitCount);
            // When IndexOf finds no matching item, the count is appended and selected, so a loaded
            // value that Lengths does not offer still shows.
            int Index = cbBitCount.Items.IndexOf(Item);
            if (Index < 0)
                Index = cbBitCount.Items.Add(Item);
            cbBitCount.SelectedIndex = Index;
        }

        public string GetDescription()
        {
            int BitCount = GetDataBitCount();
            // 0 is the "any length" choice, matching the request code that then skips the length
            // check.
            if (BitCount == 0)
                return "UID, any length";
            return string.Format("UID, {0} bits", BitCount);
        }

        public int GetDataBitCount()
        {
            return GetUIDBitCount();
        }

        /// <summary>
        /// The masks of the transponder type apply (BLELC or MIFARE).
        /// </summary>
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
            // Only the BLE variant needs the BLE module started in its mode.
            if (IsBLE)
                sw.WriteLine("    BLEInit(BLE_MODE_LEGIC_CONNECT);");
        }

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            int BitCnt = GetUIDBitCount();
            // With 0, no length check is emitted.
            if (BitCnt > 0)
            {
                sw.WriteLine("    if (IDBitCnt != {0})", BitCnt);
                sw.WriteLine("        return false;");
            }
            // Caps the copy at CardData's size in bits; if CardData were 16 bytes, a 200-bit ID
            // would copy only 128 bits.
            sw.WriteLine("    CardDataBitCnt = MIN(IDBitCnt,sizeof(CardData)*8);");
            sw.WriteLine("    CopyBits(CardData,0,ID,0,CardDataBitCnt);");
        }

        public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
        {
        }

        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("LegicConnect");
            // GetUIDBitCount is also used when there is only one choice, so the saved value never
            // depends on a selection.
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            SetUIDBitCount(br.ReadInt());
        }
    }
}
