/*
 * Wraps a time in steps of 100 ms, so 0 shows as "No delay" and 3 as "300ms".
 */
namespace Dallatix.AppBlaster
{
    public class OSDPTime
    {
        public int Value;

        public OSDPTime(int Value)
        {
            this.Value = Value;
        }

        public override string ToString()
        {
            if (Value == 0)
            {
                return "No delay";
            }
            return string.Format("{0}ms", Value * 100);
        }
    }
}
