/*
 * Wraps how keypad input is reported: as a KEYPAD message (0), a RAW message (1) or an FMT message
 * (2), compared and hashed by Value. ToCString returns the KEYBOARD_REPORTOPTION_ symbol whose
 * name matches the constant and throws an ApplicationException for any other number. ToString
 * gives the message label or "Unknown".
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACKeypadReportOptionItem
    {
        public const int KEYBOARD_REPORTOPTION_KEYBOARDCOMMAND = 0;
        public const int KEYBOARD_REPORTOPTION_RAW = 1;
        public const int KEYBOARD_REPORTOPTION_FMT = 2;

        public int Value;

        public PACKeypadReportOptionItem(int Value)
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

            PACKeypadReportOptionItem item = obj as PACKeypadReportOptionItem;

            if (item == null)
            {
                return false;
            }
            return this.Value == item.Value;
        }

        /// <summary>
        /// Each constant maps to the symbol with the same name. Adding an option therefore takes a
        /// new constant, a case here and a case in ToString.
        /// </summary>
        public string ToCString()
        {
            switch (this.Value)
            {
                case KEYBOARD_REPORTOPTION_KEYBOARDCOMMAND:
                    return "KEYBOARD_REPORTOPTION_KEYBOARDCOMMAND";

                case KEYBOARD_REPORTOPTION_RAW:
                    return "KEYBOARD_REPORTOPTION_RAW";

                case KEYBOARD_REPORTOPTION_FMT:
                    return "KEYBOARD_REPORTOPTION_FMT";
            }
            // Reached for values outside 0 to 2, such as -1.
            throw new ApplicationException("Internal error: Unknown data mode");
        }

        public override string ToString()
        {
            switch (this.Value)
            {
                case KEYBOARD_REPORTOPTION_KEYBOARDCOMMAND:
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
