/*
 * Defines the actions a project can attach and the way they are saved, loaded and turned into
 * generated source. Each concrete action writes its type code inside a named structure in
 * Serialize, and Deserialize reads that code first and hands the same reader to the matching
 * subclass constructor. GenerateSource writes the action's line of output code. The virtual form
 * methods default to doing nothing, so an action without parameters overrides none of them.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Dallatix.AppBlaster
{
    public abstract class PACAction
    {
        /// <summary>
        /// These codes are what each subclass writes in Serialize and what Deserialize switches on,
        /// so changing one stops projects written with the old value from loading.
        /// </summary>
        public const int BEEP = 1;
        public const int LEDON = 2;
        public const int LEDOFF = 3;
        public const int LEDBLINK = 4;
        public const int BEEPON = 5;
        public const int BEEPOFF = 6;

        private string DisplayName;

        public abstract void GenerateSource(StreamWriter sw);
        public abstract void Serialize(ProjectWriter pw);

        public PACAction(string DisplayName)
        {
            this.DisplayName = DisplayName;
        }

        public virtual void TransferDataToControls()
        {
        }

        public virtual void TransferDataFromControls()
        {
        }

        public virtual void InitFrom(PACAction Action)
        {
        }

        public virtual void AddControls(FormPACEventHandler form)
        {
        }

        public virtual string DisplayParameters()
        {
            return "<none>";
        }

        /// <summary>
        /// The type code must be the first value read; any code not listed below throws instead of
        /// returning null.
        /// </summary>
        public static PACAction Deserialize(ProjectReader pr)
        {
            switch (pr.ReadInt())
            {
                case BEEP: return new PACActionBeep(pr);
                case LEDON: return new PACActionLEDOn(pr);
                case LEDOFF: return new PACActionLEDOff(pr);
                case LEDBLINK: return new PACActionLEDBlink(pr);
                case BEEPON: return new PACActionBeepOn(pr);
                case BEEPOFF: return new PACActionBeepOff(pr);
            }
            throw new System.ApplicationException("Found unknown action");
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }


    public class PACActionBeepOn : PACAction
    {
        public PACActionBeepOn() : base("Beep On")
        {
        }

        /// <summary>
        /// Beep On has no parameters besides its type code, so nothing more is read here.
        /// </summary>
        public PACActionBeepOn(ProjectReader pr) : base("Beep On")
        {
        }

        public override void Serialize(ProjectWriter pw)
        {
            pw.DescendStructure("ActionBeepOn");
            // The type is written first so Deserialize can pick this class before anything else is
            // read.
            pw.WriteInt(BEEPON, "Type");
            pw.AscendStructure();
        }

        public override void GenerateSource(StreamWriter sw)
        {
            sw.WriteLine("    OSDP_Buz(0, 1, 0);");
        }
    }
}
