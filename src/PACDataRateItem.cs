/*
 * Wraps a serial data rate, compared and hashed by Value. The value -1 means the DIP switch
 * selects the rate, and it becomes OSDP_BAUDRATE_DIP or a readable label. Every other value, such
 * as 9600, prints as its decimal number in both forms.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACDataRateItem
    {
        public int Value;

        public PACDataRateItem(int Value)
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

            PACDataRateItem item = obj as PACDataRateItem;
            if (item == null)
            {
                return false;
            }
            return this.Value == item.Value;
        }

        public string ToCString()
        {
            if (this.Value == -1)
            {
                return "OSDP_BAUDRATE_DIP";
            }

            // Reached only for values other than -1, so the result is the decimal text of Value.
            return (this.Value == -1 ? "OSDP_BAUDRATE_DIP" : this.Value.ToString()) ?? "";
        }

        public override string ToString()
        {
            if (this.Value == -1)
            {
                return "Selected by DIP-switch";
            }
            return this.Value.ToString();
        }
    }
}
