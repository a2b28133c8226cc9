/*
 * Names an LED colour by a small integer, from black 0 to white 7, plus a separate RGB option of
 * -1. The same value is turned into three texts: a colour-option C name, a colour-value C name and
 * a display name. The three methods differ in which values they accept, so a caller needs the one
 * that fits the value it holds.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class OSDPColor
    {
        // Color option
        public const int RGB = -1;
        // Color values
        public const int BLACK = 0;
        public const int RED = 1;
        public const int GREEN = 2;
        public const int AMBER = 3;
        public const int BLUE = 4;
        public const int MAGENTA = 5;
        public const int CYAN = 6;
        public const int WHITE = 7;
        /// <summary>
        /// Set freely, since nothing checks that it is one of the constants; the conversions below
        /// decide what an out-of-range value does.
        /// </summary>
        public int Value;

        public OSDPColor(int Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Accepts RGB and black to white, which covers every constant; any other value throws.
        /// </summary>
        public string GetCColorOption()
        {
            if (Value == RGB)
            {
                return "OSDP_COLOR_OPTION_RGB";
            }
            if (Value == BLACK)
            {
                return "OSDP_COLOR_OPTION_BLACK";
            }
            if (Value == RED)
            {
                return "OSDP_COLOR_OPTION_RED";
            }
            if (Value == GREEN)
            {
                return "OSDP_COLOR_OPTION_GREEN";
            }
            if (Value == AMBER)
            {
                return "OSDP_COLOR_OPTION_AMBER";
            }
            if (Value == BLUE)
            {
                return "OSDP_COLOR_OPTION_BLUE";
            }
            if (Value == MAGENTA)
            {
                return "OSDP_COLOR_OPTION_MAGENTA";
            }
            if (Value == CYAN)
            {
                return "OSDP_COLOR_OPTION_CYAN";
            }
            if (Value == WHITE)
            {
                return "OSDP_COLOR_OPTION_WHITE";
            }
            // Reached only for values that are neither RGB nor 0 to 7.
            throw new System.ApplicationException("Internal error, unexpected color");
        }

        /// <summary>
        /// Has no RGB case, so RGB and any value outside 0 to 7 throw. For example, 4 gives
        /// "OSDP_LED_COLOR_BLUE".
        /// </summary>
        public string GetCColorValue()
        {
            if (Value == BLACK)
            {
                return "OSDP_LED_COLOR_BLACK";
            }
            if (Value == RED)
            {
                return "OSDP_LED_COLOR_RED";
            }
            if (Value == GREEN)
            {
                return "OSDP_LED_COLOR_GREEN";
            }
            if (Value == AMBER)
            {
                return "OSDP_LED_COLOR_AMBER";
            }
            if (Value == BLUE)
            {
                return "OSDP_LED_COLOR_BLUE";
            }
            if (Value == MAGENTA)
            {
                return "OSDP_LED_COLOR_MAGENTA";
            }
            if (Value == CYAN)
            {
                return "OSDP_LED_COLOR_CYAN";
            }
            if (Value == WHITE)
            {
                return "OSDP_LED_COLOR_WHITE";
            }
            throw new System.ApplicationException("Internal error, unexpected color");
        }

        /// <summary>
        /// Never throws, because unmatched values show as "Unknown". The LED-on action's combo box
        /// matches against this text when selecting a colour.
        /// </summary>
        public override string ToString()
        {
            if (Value == RGB)
            {
                return "RGB";
            }
            if (Value == BLACK)
            {
                return "Black";
            }
            if (Value == RED)
            {
                return "Red";
            }
            if (Value == GREEN)
            {
                return "Green";
            }
            if (Value == AMBER)
            {
                return "Amber";
            }
            if (Value == BLUE)
            {
                return "Blue";
            }
            if (Value == MAGENTA)
            {
                return "Magenta";
            }
            if (Value == CYAN)
            {
                return "Cyan";
            }
            if (Value == WHITE)
            {
                return "White";
            }
            return "Unknown";
        }
    }
}
