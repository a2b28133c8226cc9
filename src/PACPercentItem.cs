/*
 * Wraps a percentage for selection lists, compared and hashed by Value. ToCString emits the bare
 * number and ToString adds a percent sign, so 75 becomes "75" and "75%". Nothing here checks the
 * range of the value.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACPercentItem
    {
        public int Value;

        public PACPercentItem(int Value)
        {
            this.Value = Value;
        }

        public override int GetHashCode()
        {
            return this.Value;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PACPercentItem item = obj as PACPercentItem;
            if (item == null)
            {
                return false;
            }
            return this.Value == item.Value;
        }
        
        public string ToCString()
        {
            return this.Value.ToString();
        }

        public override string ToString()
        {
            return string.Format("{0}%", this.Value);
        }
    }
}
