/*
 * Wraps the tamper mode, OFF (0), ON (1) or INVERTED (2), compared and hashed by Value. ToCString
 * maps each mode to a TAMPER_MODE_ symbol and throws an ApplicationException for other values.
 * ToString shows a label or "Unknown".
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACTamperModeItem
    {
        public const int OFF = 0;
        public const int ON = 1;
        public const int INVERTED = 2;

        public int Value;

        public PACTamperModeItem(int Value)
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

            PACTamperModeItem item = obj as PACTamperModeItem;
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
                case OFF: 
                    return "TAMPER_MODE_OFF";

                case ON:
                    // ON is emitted as the NORMAL symbol.
                    return "TAMPER_MODE_NORMAL";

                case INVERTED:
                    return "TAMPER_MODE_INVERTED";
            }

            // Any value outside 0 to 2, such as 3, stops here instead of producing a symbol.
            throw new ApplicationException("Internal error: Unknown tamper mode");
        }

        public override string ToString()
        {
            switch (this.Value)
            {
                case OFF: 
                    return "Off";

                case ON:
                    return "On";

                case INVERTED:
                    // INVERTED is labelled as a test mode when displayed.
                    return "Inverted test mode";
            }
            return "Unknown";
        }
    }
}
