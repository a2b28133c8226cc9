/*
 * Wraps a bias setting that is limited to DIP (-1), OFF (0) and ON (1), compared and hashed by
 * Value. ToCString maps each setting to its OSDP_BIAS symbol and throws an ApplicationException
 * for any other number. ToString returns "Unknown" instead, so an invalid value can still be shown
 * but cannot be emitted.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACBiasTypeItem
    {
        public const int DIP = -1;
        public const int OFF = 0;
        public const int ON = 1;

        public int Value;

        public PACBiasTypeItem(int Value)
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

            PACBiasTypeItem item = obj as PACBiasTypeItem;
            if (item == null)
            {
                return false;
            }
            return this.Value == item.Value;
        }

        public string ToCString()
        {
            switch (this.Value)
            {
                case DIP:
                    return "OSDP_BIAS_DIP";

                case OFF:
                    return "OSDP_BIAS_OFF";

                case ON:
                    return "OSDP_BIAS_ON";
            }

            // Reached only when Value is none of the three constants, for example 2.
            throw new ApplicationException("Internal error: Unknown bias mode");
        }

        public override string ToString()
        {
            switch (this.Value)
            {
                case DIP:
                    return "Selected by DIP-switch";

                case OFF: 
                    return "Off";

                case ON:
                    return "On";
            }
            return "Unknown";
        }
    }
}
