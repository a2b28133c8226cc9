/*
 * Wraps the host channel choice, USB (0), COM1 (1) or COM2 (2), with equality and hash code taken
 * from Value so items match in selection lists. ToCString maps each constant to a CHANNEL_ symbol
 * and throws an ApplicationException for any other value. ToString shows the channel name or
 * "Unknown".
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACHostChannelItem
    {
        public const int USB = 0;
        public const int COM1 = 1;
        public const int COM2 = 2;

        public int Value;

        public PACHostChannelItem(int Value)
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

            PACHostChannelItem item = obj as PACHostChannelItem;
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
                case USB: 
                    return "CHANNEL_USB";

                case COM1:
                    return "CHANNEL_COM1";

                case COM2:
                    return "CHANNEL_COM2";
            }
            // Values outside 0 to 2 cannot be emitted; throwing here keeps an undefined channel
            // symbol out of the output.
            throw new ApplicationException("Internal error: Unknown channel");
        }

        public override string ToString()
        {
            switch (this.Value)
            {
                case USB: 
                    return "USB";

                case COM1:
                    return "COM1";

                case COM2:
                    return "COM2";
            }
            return "Unknown";
        }
    }
}
