/*
 * Wraps a beeper frequency in Hz, with equality and hash code taken from Value. Only two values
 * have names: 2057 maps to the low symbol and label, and 2400 to the high ones. Any other value
 * falls through to its plain number, so 3000 yields "3000" from ToCString and "3000 Hz" from
 * ToString.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACBeeperFrequencyItem
    {
        public int Value;

        public PACBeeperFrequencyItem(int Value)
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

            PACBeeperFrequencyItem item = obj as PACBeeperFrequencyItem;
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
                case 2057: 
                    return "BEEP_FREQUENCY_LOW";

                case 2400:
                    return "BEEP_FREQUENCY_HIGH";
            }
            // Frequencies without a name are emitted as a bare decimal literal.
            return string.Format("{0}", this.Value);
        }

        public override string ToString()
        {
            switch (this.Value)
            {
                case 2057: 
                    return "Low";

                case 2400:
                    return "High";
            }
            return string.Format("{0} Hz", this.Value);
        }
    }
}
