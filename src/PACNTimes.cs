/*
 * Wraps a repeat count for display, so a Value of 3 is shown as "3 x".
 */
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class PACNTimes
    {
        public int Value;

        public PACNTimes(int Value)
        {
            this.Value = Value;
        }

        public override string ToString()
        {
            return string.Format("{0} x", Value);
        }
    }
}
