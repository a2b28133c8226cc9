using System;

namespace Dallatix.AppBlaster
{

    /// <summary>
    /// Selectable tamper mode value.
    /// </summary>
    public class OSDPTamperModeItem
    {
        /// <summary>
        /// The constants are the only values ToCString accepts; any other Value makes it throw,
        /// while ToString falls back to "Unknown".
        /// </summary>
        public const int OFF = 0;
        public const int ON = 1;
        public const int INVERTED = 2;

        /// <summary>
        /// Value is a public mutable field that feeds GetHashCode, so changing it on an item held
        /// in a hashed collection breaks lookup.
        /// </summary>
        public int Value;
        public OSDPTamperModeItem(int Value)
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
        /// <param name="obj">another instance of OSDPTamperModeItem</param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            var portItem = obj as OSDPTamperModeItem;
            if (portItem == null) return false;
            // Equality rests on Value alone, so a fresh instance finds the matching entry in a
            // list or combo box.
            return Value == portItem.Value;
        }

        /// <summary>
        /// Returns the constant name written into generated firmware configuration; ON maps to the
        /// NORMAL constant, not an "ON" one.
        /// </summary>
        public string ToCString()
        {
            switch (Value)
            {
                case OFF:
                    return "TAMPER_MODE_OFF";
                case ON:
                    return "TAMPER_MODE_NORMAL";
                case INVERTED:
                    return "TAMPER_MODE_INVERTED";
                default:
                    // Throws rather than emitting a guessed constant, so an unknown value stops
                    // code generation.
                    throw new System.ApplicationException("Internal error: Unknown tamper mode");
            }
        }

        public override string ToString()
        {
            switch (Value)
            {
                case OFF:
                    return "Off";
                case ON:
                    return "On";
                case INVERTED:
                    return "Inverted test mode";
                default:
                    return "Unknown";
            }
        }
    }
}
