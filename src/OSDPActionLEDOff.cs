/*
 * LED-off action that stores only an LED id and, when generating code, sets that LED to black.
 * AddControls creates and fills the id box and must come before any transfer or InitFrom. The
 * serialized form is the type code followed by the id.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class OSDPActionLEDOff : OSDPAction
    {
        private OSDPLEDID ParID;
        private ComboBox cbID;

        public OSDPActionLEDOff(int ID) : base("LED Off")
        {
            ParID = new OSDPLEDID(ID);
        }

        public OSDPActionLEDOff(ProjectReader pr) : base("LED Off")
        {
            ParID = new OSDPLEDID(pr.ReadInt());
        }

        public override void TransferDataToControls()
        {
            // The id's decimal text picks the matching item among 0 to 4; any other id leaves the
            // box unselected.
            cbID.SelectedIndex = cbID.FindStringExact(ParID.ToString());
        }

        public override void TransferDataFromControls()
        {
            if (cbID.SelectedItem == null)
            {
                throw new System.ApplicationException("Please select an ID");
            }
            ParID.Value = ((OSDPLEDID)cbID.SelectedItem).Value;
        }

        public override void InitFrom(OSDPAction Action)
        {
            // Throws InvalidCastException unless Action is an LED-off action.
            OSDPActionLEDOff a = (OSDPActionLEDOff)Action;
            ParID.Value = a.ParID.Value;
            TransferDataToControls();
        }

        public override void GenerateSource(System.IO.StreamWriter sw)
        {
            // Id 1 produces "    OSDP_LEDSet(1, OSDP_LED_COLOR_BLACK);", the same call the LED-on
            // action makes with a chosen colour.
            sw.WriteLine(string.Format("    OSDP_LEDSet({0}, {1});", ParID.Value, (new OSDPColor(OSDPColor.BLACK)).GetCColorValue()));
            return;
        }

        public override void AddControls(FormOSDPEventHandler form)
        {
            cbID = form.AddLabelComboBox("ID:");
            for (int i = 0; i < 5; i++)
            {
                cbID.Items.Add(new OSDPLEDID(i));
            }
            TransferDataToControls();
        }

        public override string DisplayParameters()
        {
            return string.Format("ID:{0}", ParID);
        }

        public override void Serialize(ProjectWriter pw)
        {
            pw.DescendStructure("ActionLEDOff");
            pw.WriteInt(OSDPAction.LEDOFF, "Type");
            pw.WriteInt(ParID.Value, "ID");
            pw.AscendStructure();
            return;
        }
    }
}
