/*
 * Wraps the card data mode, RAW or FMT, and is compared and hashed by Value. For C output the mode
 * becomes a boolean literal, true for FMT and false for RAW, while the display text names the
 * message kind.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class OSDPCardDataModeItem
    {
        public const int RAW = 0;
        public const int FMT = 1;
        public int Value;

        public OSDPCardDataModeItem(int Value)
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
            OSDPCardDataModeItem o = obj as OSDPCardDataModeItem;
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
                case RAW:
                    return "false";
                case FMT:
                    return "true";
            }
            // Any other value throws here, whereas ToString returns "Unknown" for it, so an
            // unlisted mode can be displayed but not generated.
            throw new System.ApplicationException("Internal error: Unknown data mode");
        }

        public override string ToString()
        {
            switch (Value)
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
