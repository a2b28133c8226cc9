/*
 * Wraps the card data mode, RAW (0) or FMT (1), with equality and hash code taken from Value.
 * ToCString emits a C boolean literal, "false" for RAW and "true" for FMT, and throws for any
 * other value. ToString gives the matching message label or "Unknown".
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACCardDataModeItem
    {
        public const int RAW = 0;
        public const int FMT = 1;

        public int Value;

        public PACCardDataModeItem(int Value)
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

            PACCardDataModeItem item = obj as PACCardDataModeItem;

            if (item == null)
            {
                return false;
            }
            return this.Value == item.Value;
        }

        /// <summary>
        /// The literal tells whether formatted output is chosen, so only FMT yields "true".
        /// </summary>
        public string ToCString()
        {
            switch (this.Value)
            {
                case RAW:
                    return "false";

                case FMT:
                    return "true";
            }
            throw new ApplicationException("Internal error: Unknown data mode");
        }

        public override string ToString()
        {
            switch (this.Value)
            {
                case RAW:
                    return "RAW message";

                case FMT:
                    return "FMT message";
            }
            return "Unknown";
        }
    }
}
