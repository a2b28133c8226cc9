/*
 * Wraps a beeper frequency and is compared and hashed by Value alone. Two specific codes get names
 * in both the C text and the display text. Any other value prints as its decimal number, with "
 * Hz" added for display.
 */
namespace Dallatix.AppBlaster
{
    public class OSDPBeeperFrequencyItem
    {
        public int Value;

        public OSDPBeeperFrequencyItem(int Value)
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
            OSDPBeeperFrequencyItem o = obj as OSDPBeeperFrequencyItem;
            if (o == null)
            {
                return false;
            }
            return Value == o.Value;
        }

        /// <summary>
        /// Unnamed values fall through the switch and are written as a plain decimal number.
        /// </summary>
        public string ToCString()
        {
            switch (Value)
            {
                case 0x0809:
                    return "BEEP_FREQUENCY_LOW";
                case 0x0960:
                    return "BEEP_FREQUENCY_HIGH";
            }
            return string.Format("{0}", Value);
        }

        /// <summary>
        /// Display text for the two named codes is just "Low" or "High".
        /// </summary>
        public override string ToString()
        {
            switch (Value)
            {
                case 0x0809:
                    return "Low";
                case 0x0960:
                    return "High";
            }
            return string.Format("{0} Hz", Value);
        }
    }
}
