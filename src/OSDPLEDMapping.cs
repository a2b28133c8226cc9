/*
 * A list view row that pairs a colour with a bitmask of physical LEDs. Serialize writes the colour
 * as an int and then the mask as a uint, and the reader constructor reads them back in that order.
 * Unlike the actions, no type code comes before them.
 */
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class OSDPLEDMapping : ListViewItem
    {
        public OSDPColor Color;
        public OSDPPhysicalLEDMask PhysicalLEDMask;

        public OSDPLEDMapping(OSDPColor Color, OSDPPhysicalLEDMask PhysicalLEDMask)
        {
            this.Color = Color;
            this.PhysicalLEDMask = PhysicalLEDMask;
        }

        public OSDPLEDMapping(ProjectReader pr)
        {
            Color = new OSDPColor(pr.ReadInt());
            PhysicalLEDMask = new OSDPPhysicalLEDMask(pr.ReadUInt());
        }

        public void Serialize(ProjectWriter pw)
        {
            pw.DescendStructure("LEDMapping");
            pw.WriteInt(Color.Value, "Color");
            pw.WriteUInt(PhysicalLEDMask.Mask, "PhysicalLEDMask");
            pw.AscendStructure();
            return;
        }
    }
}
