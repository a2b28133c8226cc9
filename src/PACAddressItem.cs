/*
 * Wraps an integer address for selection lists, comparing and hashing by Value so two items with
 * the same number are equal. Any negative Value means the address comes from the DIP switch. In
 * that case ToCString emits OSDP_ADDRESS_DIP and ToString a readable label; other values print as
 * decimal, so 5 gives "5".
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACAddressItem
    {
        public int Value;

        public PACAddressItem(int Value)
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

            PACAddressItem item = obj as PACAddressItem;
            if (item == null)
            {
                return false;
            }
            return this.Value == item.Value;
        }

        public string ToCString()
        {
            if (this.Value < 0)
            {
                return "OSDP_ADDRESS_DIP";
            }
            return this.Value.ToString();
        }

        public override string ToString()
        {
            if (this.Value < 0)
            {
                return "Selected by DIP-switch";
            }
            return this.Value.ToString();
        }
    }
}
