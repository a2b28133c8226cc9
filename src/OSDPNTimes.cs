/*
 * Wraps a repeat count, shown with an x suffix, so 3 reads "3x".
 */
namespace Dallatix.AppBlaster
{
    public class OSDPNTimes
    {
        public int Value;

        public OSDPNTimes(int Value)
        {
            this.Value = Value;
        }

        public override string ToString()
        {
            return string.Format("{0}x", Value);
        }
    }
}
