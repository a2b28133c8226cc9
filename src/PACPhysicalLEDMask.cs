/*
 * Holds a bit mask of physical LEDs and renders it either as C binary text or as a list of LED
 * names.
 */
namespace Dallatix.AppBlaster
{
    public class PACPhysicalLEDMask
    {
        public uint Mask;

        public PACPhysicalLEDMask(uint Mask)
        {
            this.Mask = Mask;
        }

        public string ToCString()
        {
            string Result = "";
            // Writes only bits 0 to 4, highest first, so mask 5 gives "0b00101" and any higher
            // bits are dropped.
            for (int i = 0 ; i < 5 ; i++)
            {
                Result = ( (this.Mask & (1 << i)) != 0 ? "1" : "0" ) + Result;
            }
            return "0b" + Result;
        }

        public override string ToString()
        {
            int i = 1;
            string Result = "";
            uint m = this.Mask;

            // Bit 0 is D1, bit 1 is D2, and so on, so mask 5 gives "D1, D3" and mask 0 gives an
            // empty string. A comma is added only while set bits remain above the current one.
            while (m != 0)
            {
                if ((m & 1) != 0)
                {
                    Result += string.Format("D{0}", i);
                    m >>= 1;
                    if (m != 0)
                    {
                        Result += ", ";
                    }
                }
                else
                {
                    m >>= 1;
                }
                i++;
            }

            return Result;
        }
    }
}
