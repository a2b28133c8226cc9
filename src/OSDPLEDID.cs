/*
 * Wraps an LED id whose decimal text is what the action combo boxes match when selecting it.
 */
namespace Dallatix.AppBlaster
{
    public class OSDPLEDID
    {
        public int Value;

        public OSDPLEDID(int Value)
        {
            this.Value = Value;
        }

        public override string ToString()
        {
            return string.Format("{0}", Value);
        }
    }
}
