/*
 * Configures a UID-based data source for the Safetrust sheet type, with the accepted UID length
 * chosen in a combo box filled from UIDLengths. Selection changes refresh the project node text,
 * which GetDescription derives from the same value. Generated code routes SEARCH_BLE to
 * SearchSafetrust and calls InitSafetrust. The generated request then copies the found ID into
 * CardData, optionally rejecting other lengths. Only the bit count is serialized.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetDataSourceSafetrust : UserControl, ITagDataReader
    {
        FormProject fProject;
        UIDLengths Lengths;
        int SheetType;

        public SheetDataSourceSafetrust(FormProject fProject, UIDLengths Lengths,int SheetType)
        {
            InitializeComponent();
            this.fProject = fProject;
            this.SheetType = SheetType;
            this.Lengths = Lengths;
            Lengths.FillComboBox(cbBitCount);
        }

        private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        public int GetUIDBitCount()
        {
			// A single choice is returned even if nothing has been selected.
			if (cbBitCount.Items.Count == 1)
				return ((BitCountItem)cbBitCount.Items[0]).BitCount;
			return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
        }

        public void SetUIDBitCount(int BitCount)
        {
            BitCountItem Item = new BitCountItem(BitCount);
            // Matching uses BitCountItem's Equals; an unknown count, such as one from a loaded
            // project, is appended and then selected.
            int Index = cbBitCount.Items.IndexOf(Item);
            if (Index < 0)
                Index = cbBitCount.Items.Add(Item);
            cbBitCount.SelectedIndex = Index;
        }

        public string GetDescription()
        {
			int BitCount = GetDataBitCount();
            // 0 means any length, so 34 gives "UID, 34 bits" and 0 gives "UID, any length".
            if (BitCount == 0)
            { 
				return "UID, any length";
            }
            return string.Format("UID, {0} bits", BitCount);
        }

        public int GetDataBitCount()
        {
            return GetUIDBitCount();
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
			// Any SheetType other than Safetrust stops generation.
			if (SheetType != TagDesc.TYPE_SAFETRUST)
			{
				throw new ApplicationException("Unknown mode of operation!");
			}
            // The #undef lets this definition replace an earlier SEARCH_BLE definition.
            sw.WriteLine("#undef SEARCH_BLE");
			sw.WriteLine("#define SEARCH_BLE(a,b,c,d)     SearchSafetrust(a,b,c,d)");
		}

        public void GenerateVariables(StreamWriter sw, int NodeIndex)
        {
        }

        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
			sw.WriteLine("    InitSafetrust();");
		}

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
			int BitCnt = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
			// For a positive count, IDs of any other length make the generated request return
			// false; 0 accepts any length.
			if (BitCnt > 0)
			{
				sw.WriteLine("    if (IDBitCnt != {0})", BitCnt);
				sw.WriteLine("        return false;");
			}
			// The bits copied are capped at CardData's capacity; for example, a 200-bit ID copied
			// into 16 bytes yields 128 bits.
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
            bw.DescendStructure("Safetrust");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
			bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
			SetUIDBitCount(br.ReadInt());
		}
    }
}
