/*
 * Lets the user pick which PAC bit length to accept, either any length (0) or one of the lengths
 * listed by UIDLengths(26, 144), and emits C code for the reader. GenerateSetParameter writes a
 * BLE init call that sounds two low beeps if it fails. GenerateRequest writes a length check when
 * a length is chosen, then copies the ID bits into CardData. The chosen length also serves as the
 * data bit count and the description, and it is the only value that Serialize stores and
 * Deserialize restores.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceHIDMobileAccessBLE: UserControl, ITagDataReader
    {
        FormProject fProject;
        UIDLengths PACLengths;

        public SheetDataSourceHIDMobileAccessBLE(FormProject fProject, UIDLengths UIDLengths)
        {
            InitializeComponent();
            this.fProject = fProject;
            PACLengths = new UIDLengths(26, 144);
            // Item 0 is added first and stands for any length; selecting it makes GenerateRequest
            // skip the length check and GetDescription report any length.
            cbPACLength.Items.Add(new BitCountItem(0));
            foreach (int BitCount in PACLengths.Lengths)
            {
                cbPACLength.Items.Add(new BitCountItem(BitCount));
            }
            cbPACLength.SelectedIndex = 0;
        }
        private void rbPAC_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }
        private void cbPACLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }
        public int GetPACBitCount()
        {
            // With a single item, that item is returned directly; otherwise the selected item is
            // read, which relies on a selection existing, as the constructor and SetPACBitCount
            // ensure.
            if (cbPACLength.Items.Count == 1)
            {
                return ((BitCountItem)cbPACLength.Items[0]).BitCount;
            }
            else
            {
                return ((BitCountItem)cbPACLength.SelectedItem).BitCount;
            }
        }
        public void SetPACBitCount(int BitCount)
        {
            // Looks for an item equal to the stored length; if none matches, the length is
            // appended, so the loaded value always ends up selected even when it is outside the
            // built list.
            var Item = new BitCountItem(BitCount);
            int Index = cbPACLength.Items.IndexOf(Item);
            if (Index < 0)
                Index = cbPACLength.Items.Add(Item);
            cbPACLength.SelectedIndex = Index;
        }
        #region INodeObject implementation

        public string GetDescription()
        {
            int BitCount = ((BitCountItem)cbPACLength.SelectedItem).BitCount;
            // 0 gives "PAC, any length"; 26 gives "PAC, 26 bits".
            if (BitCount == 0)
            {
                return "PAC, any length";
            }
            else
            {
                return string.Format("PAC, {0} bits", BitCount);
            }
        }
        #endregion INodeObject implementation

        #region ITagDataReader implementation
        public int GetDataBitCount()
        {
            return GetPACBitCount();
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
            sw.WriteLine("    if (!BLEInit(BLE_MODE_HID_MOBILE_ACCESS))");
            sw.WriteLine("    {");
            sw.WriteLine("        BeepLow();");
            sw.WriteLine("        BeepLow();");
            sw.WriteLine("    }");
        }
        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            // A chosen length of 26 emits "if (IDBitCnt != 26) return false;", so IDs of any other
            // length are rejected.
            int BitCount = ((BitCountItem)cbPACLength.SelectedItem).BitCount;
            if (BitCount > 0)
            {
                sw.WriteLine("    if (IDBitCnt != {0})", BitCount);
                sw.WriteLine("        return false;");
            }
            // Clamps the copied length to the CardData capacity in bits, so a longer ID is
            // truncated rather than overrunning the buffer.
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
            // Only the PAC bit count is stored, and Deserialize reads back that single int.
            bw.DescendStructure("HIDBLE");
            bw.WriteInt(GetPACBitCount(), "PACBitCount");
            bw.AscendStructure();
        }
        public void Deserialize(ProjectReader br)
        {
            SetPACBitCount(br.ReadInt());
        }
#endregion
    }
}
