/*
 * Binds one configured tag type to its tree node and its settings sheet, and derives display text
 * and bit counts from that sheet. The sheet must implement ITagDataReader, because both
 * calculation methods cast it and throw an ApplicationException when the cast fails. The
 * constructor leaves both output-format sheets null, so they have to be assigned later, before
 * anything reads them.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class ConfiguredType
    {
        public int SheetType;
        public string Name;
        public UIDLengths Lengths;
        private string LFMaskValue;
        private string HFMask1Value;
        private string HFMask2Value;
        public TreeNode Node;
        public Control Sheet;
        public SheetBitManipulation shBitManipulation;
        public SheetASCIIOutputFormat shOutputFormatASCII;
        public SheetWiegandOutputFormat shOutputFormatWiegand;

        /// <summary>
        /// Stores every argument as given; the three mask strings pass through the LFMask, HFMask1
        /// and HFMask2 properties into their backing fields.
        /// </summary>
        public ConfiguredType(int SheetType, string Name, UIDLengths Lengths, string LFMask, string HFMask1, string HFMask2, TreeNode Node, Control Sheet, SheetBitManipulation shBitManipulation)
        {
            this.SheetType = SheetType;
            this.Name = Name;
            this.Lengths = Lengths;
            this.LFMask = LFMask;
            this.HFMask1 = HFMask1;
            this.HFMask2 = HFMask2;
            this.Node = Node;
            this.Sheet = Sheet;
            this.shBitManipulation = shBitManipulation;
            this.shOutputFormatASCII = null;
            this.shOutputFormatWiegand = null;
        }

        public string LFMask
        {
            set
            {
                this.LFMaskValue = value;
            }
            get
            {
                return this.LFMaskValue;
            }
        }

        public string HFMask1
        {
            set
            {
                this.HFMask1Value = value;
            }
            get
            {
                return this.HFMask1Value;
            }
        }

        public string HFMask2
        {
            set
            {
                this.HFMask2Value = value;
            }
            get
            {
                return this.HFMask2Value;
            }
        }

        public string CalcNodeDescription()
        {
            ITagDataReader T = this.Sheet as ITagDataReader;

            if (T == null)
            {
                throw new ApplicationException("Internal error 1723");
            }

            // Appends the sheet's description in parentheses to Name, so a name "X" with
            // description "26 bit" gives "X (26 bit)".
            return this.Name + " (" + T.GetDescription() + ")";
        }

        public int CalcOverallBitCount()
        {
            ITagDataReader T = this.Sheet as ITagDataReader;

            if (T == null)
            {
                throw new ApplicationException("Internal error 1725");
            }

            int DataBits = T.GetDataBitCount();

            // Appended bits count only when the sheet reports data, so a zero count stays zero
            // instead of becoming just the appended bits. For example, 26 data bits with 8
            // appended give 34.
            if (DataBits > 0)
            {
                DataBits += (int)this.shBitManipulation.udAppendBits.Value;
            }

            return DataBits;
        }

        public override string ToString()
        {
            // Reads Node directly, so a null Node throws here.
            return this.Node.Text;
        }
    }
}
