/*
 * Wraps one input or output pin, identified by a bit flag. GPIO0 to GPIO7 use bits 0 to 7 (0x0001
 * to 0x0080), and IN1 to IN3 use bits 8 to 10 (0x0100 to 0x0400). Items compare and hash by Value.
 * Both conversions match exact values only, so each item must hold a single flag: ToCString throws
 * for anything else and ToString returns "Unknown".
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACIOItem
    {
        /// <summary>
        /// Each pin has its own bit, which keeps the values distinct, although this class handles
        /// them one at a time.
        /// </summary>
        public const int GPIO0 = 0x0001;
        public const int GPIO1 = 0x0002;
        public const int GPIO2 = 0x0004;
        public const int GPIO3 = 0x0008;
        public const int GPIO4 = 0x0010;
        public const int GPIO5 = 0x0020;
        public const int GPIO6 = 0x0040;
        public const int GPIO7 = 0x0080;
        public const int IN1 = 0x0100;
        public const int IN2 = 0x0200;
        public const int IN3 = 0x0400;

        public int Value;

        public PACIOItem(int Value)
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

            PACIOItem item = obj as PACIOItem;
            if (item == null)
            {
                return false;
            }
            return this.Value == item.Value;
        }

        /// <summary>
        /// A combined value such as GPIO0 | GPIO1 (0x0003) matches no case and reaches the
        /// exception. So do 0 and any bit above IN3, such as 0x0800.
        /// </summary>
        public string ToCString()
        {
            switch (this.Value)
            {
                case GPIO0: 
                    return "OSDP_IO_GPIO0";

                case GPIO1: 
                    return "OSDP_IO_GPIO1";

                case GPIO2:
                    return "OSDP_IO_GPIO2";

                case GPIO3:
                    return "OSDP_IO_GPIO3";

                case GPIO4:
                    return "OSDP_IO_GPIO4";

                case GPIO5:
                    return "OSDP_IO_GPIO5";

                case GPIO6:
                    return "OSDP_IO_GPIO6";

                case GPIO7:
                    return "OSDP_IO_GPIO7";

                case IN1:
                    return "OSDP_IO_IN1";

                case IN2:
                    return "OSDP_IO_IN2";

                case IN3:
                    return "OSDP_IO_IN3";
            }

            throw new ApplicationException("Internal error: Unknown IO");
        }

        /// <summary>
        /// Uses the same exact-match table as ToCString, but unmatched values such as 0x0003
        /// display as "Unknown" instead of throwing.
        /// </summary>
        public override string ToString()
        {
            switch (this.Value)
            {
                case GPIO0: 
                    return "GPIO0";

                case GPIO1: 
                    return "GPIO1";

                case GPIO2:
                    return "GPIO2";

                case GPIO3:
                    return "GPIO3";

                case GPIO4:
                    return "GPIO4";

                case GPIO5:
                    return "GPIO5";

                case GPIO6:
                    return "GPIO6";

                case GPIO7:
                    return "GPIO7";

                case IN1:
                    return "IN1";

                case IN2:
                    return "IN2";

                case IN3:
                    return "IN3";
            }
            return "Unknown";
        }
    }
}
