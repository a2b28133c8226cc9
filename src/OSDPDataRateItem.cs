using System;

namespace Dallatix.AppBlaster
{

    /// <summary>
    /// Selectable data rate value, -1 meaning selection by DIP-switch.
    /// </summary>
    public class OSDPDataRateItem
    {
        /// <summary>
        /// -1 is reserved for selection by DIP-switch; any other value is written out as a plain
        /// number.
        /// </summary>
        public int Value;
        public OSDPDataRateItem(int Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Calculates a hash code for item search, just the value.
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            return Value;
        }

        /// <summary>
        /// Compares the value with the value of another instance
        /// </summary>
        /// <param name="obj">another instance of OSDPDataRateItem</param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            var portItem = obj as OSDPDataRateItem;
            if (portItem == null) return false;
            // Equality on Value alone lets a stored rate find its entry in a list.
            return Value == portItem.Value;
        }

        public string ToCString()
        {
            // For example -1 gives "OSDP_BAUDRATE_DIP" and 9600 gives "9600"; no other value is
            // checked.
            return Value == -1 ? "OSDP_BAUDRATE_DIP" : "" + Value;
        }

        public override string ToString()
        {
            return Value == -1 ? "Selected by DIP-switch" : "" + Value;
        }
    }
}
