/*
 * Pairs a PAC event with the action run for it and stores the pair as one array entry, event
 * first, then action.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class PACEventHandler
    {
        public PACEvent Event;
        public PACAction Action;

        public PACEventHandler(PACEvent Event, PACAction Action)
        {
            this.Event = Event;
            this.Action = Action;
        }

        public PACEventHandler(ProjectReader pr)
        {
            Event = new PACEvent(pr);
            // PACAction.Deserialize picks the concrete action; the event-then-action order must
            // match Serialize.
            Action = PACAction.Deserialize(pr);
        }

        public void Serialize(ProjectWriter pw)
        {
            pw.DescendArray();
            Event.Serialize(pw);
            Action.Serialize(pw);
            pw.AscendArray();
        }
    }
}
