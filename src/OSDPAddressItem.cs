/*
 * Wraps a device address in which any negative value means the address comes from the DIP switch.
 * Equality and hash code use only Value, so two wrappers with the same number compare equal.
 */
namespace Dallatix.AppBlaster
{
    public class OSDPAddressItem
    {
        public int Value;

        public OSDPAddressItem(int Value)
        {
            this.Value = Value;
        }

        public override int GetHashCode()
        {
            return Value;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            OSDPAddressItem o = obj as OSDPAddressItem;
            if (o == null)
            {
                return false;
            }
            return Value == o.Value;
        }

        /// <summary>
        /// -1 gives "OSDP_ADDRESS_DIP", and 5 gives "5".
        /// </summary>
        public string ToCString()
        {
            if (Value < 0)
            {
                return "OSDP_ADDRESS_DIP";
            }
            return Value.ToString();
        }

        public override string ToString()
        {
            if (Value < 0)
            {
                return "Selected by DIP-switch";
            }
            return Value.ToString();
        }
    }
}
