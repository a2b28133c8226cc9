/*
 * Holds a bitmask of physical LEDs, where bit 0 is LED D1.
 */
namespace Dallatix.AppBlaster
{
    public class OSDPPhysicalLEDMask
    {
        public uint Mask;

        public OSDPPhysicalLEDMask(uint Mask)
        {
            this.Mask = Mask;
        }

        public string ToCString()
        {
            string res = "";
            // Only bits 0 to 4 are written, highest first, so mask 5 gives "0b00101".
            for (int i = 0; i < 5; i++)
            {
                res = ((Mask & ((long)1 << i)) != 0 ? "1" : "0") + res;
            }
            return "0b" + res;
        }

        public override string ToString()
        {
            int i = 1;
            string txt = "";
            uint m = Mask;
            // Walks from bit 0, numbering LEDs from D1, and adds a comma only while set bits
            // remain. Mask 5 gives "D1, D3", and mask 0 gives an empty string.
            while (m > 0)
            {
                if ((m & 1) != 0)
                {
                    txt += string.Format("D{0}", i);
                    m >>= 1;
                    if (m > 0)
                    {
                        txt += ", ";
                    }
                }
                else
                {
                    m >>= 1;
                }
                i++;
            }
            return txt;
        }
    }
}
