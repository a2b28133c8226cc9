/*
 * Wraps an LED identifier and shows it as decimal text; it has no Equals override, so instances
 * compare by reference.
 */
namespace Dallatix.AppBlaster
{
    public class PACLEDID
    {
        public int Value;

        public PACLEDID(int Value)
        {
            this.Value = Value;
        }

        public override string ToString()
        {
            return string.Format("{0}", this.Value);
        }
    }
}
