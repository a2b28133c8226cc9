/*
 * Wraps how keypad input is reported: as a keypad command, a RAW message or an FMT message,
 * numbered 0, 1 and 2. Value alone decides equality and hash. ToCString emits the constant's own
 * name and throws for other values, and ToString gives the message-kind label or "Unknown".
 */
using System;

namespace Dallatix.AppBlaster
{
    public class OSDPKeypadReportOptionItem
    {
        public const int KEYBOARD_REPORTOPTION_KEYBOARDCOMMAND = 0;
        public const int KEYBOARD_REPORTOPTION_RAW = 1;
        public const int KEYBOARD_REPORTOPTION_FMT = 2;
        public int Value;

        /// <summary>
        /// Nothing limits Value here, so an unlisted number is kept until ToCString rejects it.
        /// </summary>
        public OSDPKeypadReportOptionItem(int Value)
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
            OSDPKeypadReportOptionItem o = obj as OSDPKeypadReportOptionItem;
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
                case KEYBOARD_REPORTOPTION_KEYBOARDCOMMAND:
                    return "KEYBOARD_REPORTOPTION_KEYBOARDCOMMAND";
                case KEYBOARD_REPORTOPTION_RAW:
                    return "KEYBOARD_REPORTOPTION_RAW";
                case KEYBOARD_REPORTOPTION_FMT:
                    return "KEYBOARD_REPORTOPTION_FMT";
            }
            // Raised for every value outside 0 to 2, negatives included.
            throw new System.ApplicationException("Internal error: Unknown data mode");
        }

        public override string ToString()
        {
            switch (Value)
            {
                case KEYBOARD_REPORTOPTION_KEYBOARDCOMMAND:
                    // Code 0 is shown as "KEYPAD message", the label for keypad-command reporting.
                    return "KEYPAD message";
                case KEYBOARD_REPORTOPTION_RAW:
                    return "RAW message";
                case KEYBOARD_REPORTOPTION_FMT:
                    return "FMT message";
            }
            return "Unknown";
        }
    }
}
