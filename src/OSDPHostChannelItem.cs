/*
 * Wraps the host channel, with USB, COM1 and COM2 as 0, 1 and 2, compared and hashed by Value
 * alone. ToCString gives the matching CHANNEL_ name for generated code and throws for any other
 * value. ToString gives the short label and falls back to "Unknown".
 */
using System;

namespace Dallatix.AppBlaster
{
    public class OSDPHostChannelItem
    {
        public const int USB = 0;
        public const int COM1 = 1;
        public const int COM2 = 2;

        public int Value;

        public OSDPHostChannelItem(int Value)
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
            OSDPHostChannelItem o = obj as OSDPHostChannelItem;
            if (o == null)
            {
                return false;
            }
            // Equal Value means equal objects whatever the instance, so two wrappers built
            // separately from the same number are equal.
            return Value == o.Value;
        }

        public string ToCString()
        {
            switch (Value)
            {
                case USB:
                    return "CHANNEL_USB";
                case COM1:
                    return "CHANNEL_COM1";
                case COM2:
                    return "CHANNEL_COM2";
            }
            throw new System.ApplicationException("Internal error: Unknown channel");
        }

        public override string ToString()
        {
            switch (Value)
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
