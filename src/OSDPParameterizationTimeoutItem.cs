/*
 * Wraps a timeout in milliseconds as a uint, where 0 means never and all bits set means always.
 * Equality and hash use Value alone, and the C text is the plain decimal number. Display text
 * splits the milliseconds into hours, minutes, seconds and milliseconds.
 */
namespace Dallatix.AppBlaster
{
    public class OSDPParameterizationTimeoutItem
    {
        public const uint NEVER = (uint)0;
        public const uint ALWAYS = 0xffffffff;
        public uint Value;

        public OSDPParameterizationTimeoutItem(uint Value)
        {
            this.Value = Value;
        }

        public override int GetHashCode()
        {
            // In an unchecked context the cast reinterprets large values, so ALWAYS hashes to -1.
            return (int)Value;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            OSDPParameterizationTimeoutItem o = obj as OSDPParameterizationTimeoutItem;
            if (o == null)
            {
                return false;
            }
            return Value == o.Value;
        }

        public string ToCString()
        {
            return Value.ToString();
        }

        public override string ToString()
        {
            if (Value == NEVER)
            {
                return "Never";
            }
            if (Value == ALWAYS)
            {
                return "Always";
            }
            // 3723004 splits into 4 ms, 3 seconds, 2 minutes and 1 hour, giving "1 Hour, 2
            // Minutes, 3 Seconds, 4 Milliseconds". Parts that are zero are left out, and a comma
            // goes only between the parts present.
            uint r = Value;
            uint ms = r % (uint)1000;
            r /= (uint)1000;
            uint sec = r % (uint)60;
            r /= (uint)60;
            uint min = r % (uint)60;
            r /= (uint)60;
            uint hour = r;
            string txt = "";
            if (hour > 0)
            {
                // Hours take everything that is left, so they are not capped at 24.
                txt += hour.ToString() + (hour > 1 ? " Hours" : " Hour");
            }
            if (min > 0)
            {
                if (txt != "")
                {
                    txt += ", ";
                }
                txt += min.ToString() + (min > 1 ? " Minutes" : " Minute");
            }
            if (sec > 0)
            {
                if (txt != "")
                {
                    txt += ", ";
                }
                txt += sec.ToString() + (sec > 1 ? " Seconds" : " Second");
            }
            if (ms > 0)
            {
                if (txt != "")
                {
                    txt += ", ";
                }
                txt += ms.ToString() + (ms > 1 ? " Milliseconds" : " Millisecond");
            }
            return txt;
        }
    }
}
