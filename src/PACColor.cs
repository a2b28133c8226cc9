/*
 * Maps a colour code to a C option symbol, a C LED colour symbol and a display name. Codes 0 to 7
 * are plain colours, and -1 (RGB) is accepted only as an option. GetCColorOption handles RGB, but
 * GetCColorValue throws for it, as it does for any code outside the list. This class does not
 * override Equals or GetHashCode, so two instances with the same Value compare by reference and
 * are not equal.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACColor
    {
        /// <summary>
        /// A negative sentinel, kept outside the 0 to 7 range used by the LED colours below.
        /// </summary>
        public const int RGB = -1;
        public const int BLACK = 0;
        public const int RED = 1;
        public const int GREEN = 2;
        public const int AMBER = 3;
        public const int BLUE = 4;
        public const int MAGENTA = 5;
        public const int CYAN = 6;
        public const int WHITE = 7;

        public int Value;

        public PACColor(int Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Checks each constant in turn and returns the first match. The order does not matter
        /// because the constants are distinct. Any value outside -1 to 7 throws an
        /// ApplicationException.
        /// </summary>
        public string GetCColorOption()
        {
            if (this.Value == RGB)
            {
                return "OSDP_COLOR_OPTION_RGB";
            }
            if (this.Value == BLACK)
            {
                return "OSDP_COLOR_OPTION_BLACK";
            }
            if (this.Value == RED)
            {
                return "OSDP_COLOR_OPTION_RED";
            }
            if (this.Value == GREEN)
            {
                return "OSDP_COLOR_OPTION_GREEN";
            }
            if (this.Value == AMBER)
            {
                return "OSDP_COLOR_OPTION_AMBER";
            }
            if (this.Value == BLUE)
            {
                return "OSDP_COLOR_OPTION_BLUE";
            }
            if (this.Value == MAGENTA)
            {
                return "OSDP_COLOR_OPTION_MAGENTA";
            }
            if (this.Value == CYAN)
            {
                return "OSDP_COLOR_OPTION_CYAN";
            }
            if (this.Value == WHITE)
            {
                return "OSDP_COLOR_OPTION_WHITE";
            }
            throw new ApplicationException("Internal error, unexpected color");
        }

        /// <summary>
        /// There is no RGB branch, so a PACColor built with RGB throws here. Callers need a code
        /// from 0 to 7 to get an LED colour value.
        /// </summary>
        public string GetCColorValue()
        {
            if (this.Value == BLACK)
            {
                return "OSDP_LED_COLOR_BLACK";
            }
            if (this.Value == RED)
            {
                return "OSDP_LED_COLOR_RED";
            }
            if (this.Value == GREEN)
            {
                return "OSDP_LED_COLOR_GREEN";
            }
            if (this.Value == AMBER)
            {
                return "OSDP_LED_COLOR_AMBER";
            }
            if (this.Value == BLUE)
            {
                return "OSDP_LED_COLOR_BLUE";
            }
            if (this.Value == MAGENTA)
            {
                return "OSDP_LED_COLOR_MAGENTA";
            }
            if (this.Value == CYAN)
            {
                return "OSDP_LED_COLOR_CYAN";
            }
            if (this.Value == WHITE)
            {
                return "OSDP_LED_COLOR_WHITE";
            }
            throw new ApplicationException("Internal error, unexpected color");
        }

        /// <summary>
        /// Never throws: values outside the list display as "Unknown", so a bad code can still
        /// appear in the UI even though both C getters reject it.
        /// </summary>
        public override string ToString()
        {
            if (this.Value == RGB)
            {
                return "RGB";
            }
            if (this.Value == BLACK)
            {
                return "Black";
            }
            if (this.Value == RED)
            {
                return "Red";
            }
            if (this.Value == GREEN)
            {
                return "Green";
            }
            if (this.Value == AMBER)
            {
                return "Amber";
            }
            if (this.Value == BLUE)
            {
                return "Blue";
            }
            if (this.Value == MAGENTA)
            {
                return "Magenta";
            }
            if (this.Value == CYAN)
            {
                return "Cyan";
            }
            if (this.Value == WHITE)
            {
                return "White";
            }
            return "Unknown";
        }
    }
}
