using System;

namespace Dallatix.AppBlaster
{

    /// <summary>
    /// Selectable bias mode value.
    /// </summary>
    public class OSDPBiasTypeItem
    {
        /// <summary>
        /// DIP is negative and still a valid mode, so code must not treat -1 as "unset".
        /// </summary>
        public const int DIP = -1;
        public const int OFF = 0;
        public const int ON = 1;

        /// <summary>
        /// Only DIP, OFF and ON are accepted by ToCString; other values throw there but show as
        /// "Unknown" in ToString.
        /// </summary>
        public int Value;
        public OSDPBiasTypeItem(int Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Calculates a hash code for item search, just the value.
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            // Returns -1 for DIP; a negative hash is valid and still consistent with Equals.
            return Value;
        }

        /// <summary>
        /// Compares the value with the value of another instance
        /// </summary>
        /// <param name="obj">another instance of OSDPBiasTypeItem</param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            var portItem = obj as OSDPBiasTypeItem;
            if (portItem == null) return false;
            return Value == portItem.Value;
        }

        public string ToCString()
        {
            switch (Value)
            {
                case DIP:
                    return "OSDP_BIAS_DIP";
                case OFF:
                    return "OSDP_BIAS_OFF";
                case ON:
                    return "OSDP_BIAS_ON";
                default:
                    // Throws rather than writing an unknown constant into generated configuration.
                    throw new System.ApplicationException("Internal error: Unknown bias mode");
            }
        }

        public override string ToString()
        {
            switch (Value)
            {
                case DIP:
                    return "Selected by DIP-switch";
                case OFF:
                    return "Off";
                case ON:
                    return "On";
                default:
                    return "Unknown";
            }
        }
    }
}
