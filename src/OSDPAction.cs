/*
 * Base type for the actions an event handler can run. Each subclass holds its parameters, builds
 * its own combo boxes on the handler form, copies values between fields and those boxes, writes
 * one C call line and serializes itself. Deserialize reads the leading type code and passes the
 * reader to the matching subclass constructor, which reads the remaining fields.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public abstract class OSDPAction
    {
        public const int BEEP = 1;
        public const int LEDON = 2;
        public const int LEDOFF = 3;
        public const int LEDBLINK = 4;

        private string DisplayName;

        public abstract void GenerateSource(System.IO.StreamWriter sw);

        // For serialize
        public abstract void Serialize(ProjectWriter pw);

        public OSDPAction(string DisplayName)
        {
            this.DisplayName = DisplayName;
        }

        public virtual void TransferDataToControls()
        {
        }

        public virtual void TransferDataFromControls()
        {
        }

        public virtual void InitFrom(OSDPAction Action)
        {
        }

        public virtual void AddControls(FormOSDPEventHandler form)
        {
        }

        public virtual string DisplayParameters()
        {
            return "<none>";
        }

        public static OSDPAction Deserialize(ProjectReader pr)
        {
            // Each shown Serialize writes its type code first, so the code is read here and the
            // subclass constructor reads the rest from the same reader.
            int t = pr.ReadInt();
            switch (t)
            {
                case BEEP:
                    return new OSDPActionBeep(pr);
                case LEDON:
                    return new OSDPActionLEDOn(pr);
                case LEDOFF:
                    return new OSDPActionLEDOff(pr);
                case LEDBLINK:
                    return new OSDPActionLEDBlink(pr);
            }
            throw new System.ApplicationException("Found unknown action");
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
