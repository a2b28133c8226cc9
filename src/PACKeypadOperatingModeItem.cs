/*
 * Wraps the keypad operating mode, OFF (0), ON (1) or CARDFIRST (2), with equality and hash code
 * taken from Value. ToCString emits the matching KEYBOARD_MODE_ symbol and throws for any other
 * value. ToString shows a label or "Unknown".
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACKeypadOperatingModeItem
    {
        public const int KEYBOARD_MODE_OFF = 0;
        public const int KEYBOARD_MODE_ON = 1;
        public const int KEYBOARD_MODE_CARDFIRST = 2;

        public int Value;

        public PACKeypadOperatingModeItem(int Value)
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

            PACKeypadOperatingModeItem item = obj as PACKeypadOperatingModeItem;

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
                case KEYBOARD_MODE_OFF:
                    return "KEYBOARD_MODE_OFF";

                case KEYBOARD_MODE_ON:
                    // ON is emitted as the NORMAL symbol, not under a name that matches the
                    // constant.
                    return "KEYBOARD_MODE_NORMAL";

                case KEYBOARD_MODE_CARDFIRST:
                    return "KEYBOARD_MODE_CARDFIRST";
            }
            // Reached for any Value outside 0 to 2, such as 3, so only the three defined modes can
            // be emitted.
            throw new ApplicationException("Internal error: Unknown data mode");
        }

        public override string ToString()
        {
            switch (this.Value)
            {
                case KEYBOARD_MODE_OFF:
                    return "Off";

                case KEYBOARD_MODE_ON:
                    return "On";

                case KEYBOARD_MODE_CARDFIRST:
                    return "PIN after Card";
            }
            return "Unknown";
        }
    }
}
