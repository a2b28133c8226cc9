/*
 * Wraps a timeout in milliseconds with two sentinels, 0 for never and 0xFFFFFFFF for always,
 * compared and hashed by Value. ToCString emits the raw number, sentinels included. ToString names
 * the sentinels and otherwise spells the duration out in hours, minutes, seconds and milliseconds.
 */
using System;

namespace Dallatix.AppBlaster
{
    public class PACParameterizationTimeoutItem
    {
        public const uint NEVER = 0;
        public const uint ALWAYS = 0xFFFFFFFF;

        public uint Value;

        public PACParameterizationTimeoutItem(uint Value)
        {
            this.Value = Value;
        }

        public override int GetHashCode()
        {
            return (int)this.Value;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PACParameterizationTimeoutItem item = obj as PACParameterizationTimeoutItem;

            if (item == null)
            {
                return false;
            }
            return this.Value == item.Value;
        }

        public string ToCString()
        {
            return this.Value.ToString();
        }

        public override string ToString()
        {
            if (this.Value == NEVER)
            {
                return "Never";
            }

            if (this.Value == ALWAYS)
            {
                return "Always";
            }

            // Despite its name, Seconds starts as the millisecond count; the next two lines split
            // off the milliseconds and leave whole seconds.
            uint Seconds = this.Value;

            uint MilliSeconds = Seconds % 1000;
            Seconds /= 1000;

            uint Minutes = Seconds / 60;
            Seconds %= 60;

            // Hours are not rolled into days, so 90000000 ms shows as "25 Hours".
            uint Hours = Minutes / 60;
            Minutes %= 60;

            string Result = "";

            // Parts that are zero are left out, and commas appear only between parts that are
            // present. For example, 3723500 gives "1 Hour, 2 Minutes, 3 Seconds, 500 Milliseconds"
            // and 60000 gives "1 Minute".
            if (Hours > 0)
            {
                Result += Hours.ToString() + (Hours > 1 ? " Hours" : " Hour");
            }

            if (Minutes > 0)
            {
                if (Result != "")
                {
                    Result += ", ";
                }
                Result += Minutes.ToString() + (Minutes > 1 ? " Minutes" : " Minute");
            }

            if (Seconds > 0)
            {
                if (Result != "")
                {
                    Result += ", ";
                }
                Result += Seconds.ToString() + (Seconds > 1 ? " Seconds" : " Second");
            }


            if (MilliSeconds > 0)
            {
                if (Result != "")
                {
                    Result += ", ";
                }
                Result += MilliSeconds.ToString() + (MilliSeconds > 1 ? " Milliseconds" : " Millisecond" );
            }
            
            return Result;
        }
    }
}
