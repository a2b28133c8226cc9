/*
 * Wraps the keypad operating mode, with off, normal and compound as 0, 1 and 2. Equality and hash
 * use Value alone. ToCString returns the constant's own name for generated code and throws on
 * anything else. ToString gives the user label, showing normal as "On" and compound as the
 * PIN-before-card choice marked obsolete.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class OSDPKeypadOperatingModeItem
    {
        public const int KEYBOARD_MODE_OFF = 0;
        public const int KEYBOARD_MODE_NORMAL = 1;
        public const int KEYBOARD_MODE_COMPOUND = 2;
        public int Value;

        /// <summary>
        /// No range check here; values outside 0 to 2 only fail when converted to C text.
        /// </summary>
        public OSDPKeypadOperatingModeItem(int Value)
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
            OSDPKeypadOperatingModeItem o = obj as OSDPKeypadOperatingModeItem;
            if (o == null)
            {
                return false;
            }
            return Value == o.Value;
        }

        public string ToCString()
        {
            switch (Value)
            {
                case KEYBOARD_MODE_OFF:
                    return "KEYBOARD_MODE_OFF";
                case KEYBOARD_MODE_NORMAL:
                    return "KEYBOARD_MODE_NORMAL";
                case KEYBOARD_MODE_COMPOUND:
                    return "KEYBOARD_MODE_COMPOUND";
            }
            // Raised for any value other than 0, 1 or 2, where ToString returns "Unknown" instead.
            throw new System.ApplicationException("Internal error: Unknown data mode");
        }

        public override string ToString()
        {
            switch (Value)
            {
                case KEYBOARD_MODE_OFF:
                    return "Off";
                case KEYBOARD_MODE_NORMAL:
                    return "On";
                case KEYBOARD_MODE_COMPOUND:
                    return "PIN before card (obsolete function)";
            }
            return "Unknown";
        }
    }
}
