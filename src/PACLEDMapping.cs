/*
 * Pairs a colour with a physical LED mask as a list view row and stores the pair in project files.
 * The reading constructor reads an int and then a uint, the same order in which Serialize writes
 * Color and PhysicalLEDMask, so the two must change together.
 */
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class PACLEDMapping 
        : ListViewItem
    {

        public PACColor Color;
        public PACPhysicalLEDMask PhysicalLEDMask;
        
        public PACLEDMapping(PACColor Color, PACPhysicalLEDMask PhysicalLEDMask)
        {
            this.Color = Color;
            this.PhysicalLEDMask = PhysicalLEDMask;
        }

        public PACLEDMapping(ProjectReader pr)
        {
            this.Color = new PACColor(pr.ReadInt());
            this.PhysicalLEDMask = new PACPhysicalLEDMask(pr.ReadUInt());
        }

        public void Serialize(ProjectWriter pw)
        {
            pw.DescendStructure("LEDMapping");
            pw.WriteInt(this.Color.Value, "Color");
            pw.WriteUInt(this.PhysicalLEDMask.Mask, "PhysicalLEDMask");
            pw.AscendStructure();
        }
    }
}
