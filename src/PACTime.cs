/*
 * Stores a time in steps of 100 ms, so a Value of 5 is shown as "500ms".
 */
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class PACTime
    {
        public int Value;

        public PACTime(int Value)
        {
            this.Value = Value;
        }

        public override string ToString()
        {
            return string.Format("{0}ms", Value * 100);
        }
    }
}
