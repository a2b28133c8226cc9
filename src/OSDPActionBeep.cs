/*
 * Beep action with a count, an on-time and an off-time, each kept in a small value wrapper.
 * AddControls must run first, because it creates and fills the three combo boxes that every
 * transfer method, InitFrom included, dereferences. Values go into the boxes by matching the
 * wrapper's ToString text and come back from the selected item.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class OSDPActionBeep : OSDPAction
    {
        private OSDPNTimes ParBeepTimes;
        private OSDPTime ParOnTime;
        private OSDPTime ParOffTime;
        private ComboBox cbBeepTimes;
        private ComboBox cbOnTime;
        private ComboBox cbOffTime;

        public OSDPActionBeep(int Count, int OnTime, int OffTime) : base("Beep")
        {
            ParBeepTimes = new OSDPNTimes(Count);
            ParOnTime = new OSDPTime(OnTime);
            ParOffTime = new OSDPTime(OffTime);
        }

        /// <summary>
        /// Reads the three ints in the order Serialize writes them after the type code, so a change
        /// on one side needs the same change on the other.
        /// </summary>
        public OSDPActionBeep(ProjectReader pr) : base("Beep")
        {
            ParBeepTimes = new OSDPNTimes(pr.ReadInt());
            ParOnTime = new OSDPTime(pr.ReadInt());
            ParOffTime = new OSDPTime(pr.ReadInt());
        }

        public override void Serialize(ProjectWriter pw)
        {
            pw.DescendStructure("ActionBeep");
            pw.WriteInt(OSDPAction.BEEP, "Type");
            pw.WriteInt(ParBeepTimes.Value, "Count");
            pw.WriteInt(ParOnTime.Value, "OnTime");
            pw.WriteInt(ParOffTime.Value, "OnTime");
            pw.AscendStructure();
            return;
        }

        public override void TransferDataToControls()
        {
            // FindStringExact matches on display text, so a stored on-time of 3 shows as "300ms"
            // and selects the item built from 3. A value outside the listed range finds nothing,
            // returns -1 and leaves the box unselected.
            cbBeepTimes.SelectedIndex = cbBeepTimes.FindStringExact(ParBeepTimes.ToString());
            cbOnTime.SelectedIndex = cbOnTime.FindStringExact(ParOnTime.ToString());
            cbOffTime.SelectedIndex = cbOffTime.FindStringExact(ParOffTime.ToString());
        }

        public override void TransferDataFromControls()
        {
            // An unselected box throws before any field changes, so a failed transfer leaves all
            // three parameters as they were.
            if (cbBeepTimes.SelectedItem == null)
            {
                throw new System.ApplicationException("Please select the beep times");
            }
            if (cbOnTime.SelectedItem == null)
            {
                throw new System.ApplicationException("Please select a beep on-time");
            }
            if (cbOffTime.SelectedItem == null)
            {
                throw new System.ApplicationException("Please select a beep off-time");
            }
            ParBeepTimes.Value = ((OSDPNTimes)cbBeepTimes.SelectedItem).Value;
            ParOnTime.Value = ((OSDPTime)cbOnTime.SelectedItem).Value;
            ParOffTime.Value = ((OSDPTime)cbOffTime.SelectedItem).Value;
        }

        public override void InitFrom(OSDPAction Action)
        {
            // The cast throws InvalidCastException unless Action is also a beep.
            OSDPActionBeep a = (OSDPActionBeep)Action;
            ParBeepTimes.Value = a.ParBeepTimes.Value;
            ParOnTime.Value = a.ParOnTime.Value;
            ParOffTime.Value = a.ParOffTime.Value;
            TransferDataToControls();
        }

        public override void GenerateSource(System.IO.StreamWriter sw)
        {
            // Writes the raw stored numbers, not the milliseconds shown: count 2, on 3 and off 5
            // give "    OSDP_Buz(2, 3, 5);".
            sw.WriteLine(string.Format("    OSDP_Buz({0}, {1}, {2});", ParBeepTimes.Value, ParOnTime.Value, ParOffTime.Value));
            return;
        }

        public override void AddControls(FormOSDPEventHandler form)
        {
            cbBeepTimes = form.AddLabelComboBox("Beep Times:");
            cbOnTime = form.AddLabelComboBox("Beep On-Time:");
            cbOffTime = form.AddLabelComboBox("Beep Off-Time:");
            // Offers counts 1 to 4 and times 1 to 9, which is 100ms to 900ms.
            for (int i = 1; i < 5; i++)
            {
                cbBeepTimes.Items.Add(new OSDPNTimes(i));
            }
            for (int i = 1; i < 10; i++)
            {
                cbOnTime.Items.Add(new OSDPTime(i));
                cbOffTime.Items.Add(new OSDPTime(i));
            }
            TransferDataToControls();
            return;
        }

        public override string DisplayParameters()
        {
            // With the same values the summary reads "2x,On:300ms,Off:500ms".
            return string.Format("{0},On:{1},Off:{2}", ParBeepTimes, ParOnTime, ParOffTime);
        }
    }
}
