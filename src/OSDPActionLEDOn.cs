/*
 * LED-on action holding an LED id and a colour. AddControls builds both combo boxes and must come
 * before the transfer methods and InitFrom, which use them. Values are placed in the boxes by
 * matching display text and read back from the selected items. Serialize writes the type code, id
 * and colour, and the reader constructor takes id and colour in that order.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class OSDPActionLEDOn : OSDPAction
    {
        private OSDPLEDID ParID;
        private OSDPColor ParColor;
        private ComboBox cbID;
        private ComboBox cbColor;

        public OSDPActionLEDOn(int ID, int Color) : base("LED On")
        {
            ParID = new OSDPLEDID(ID);
            ParColor = new OSDPColor(Color);
        }

        public OSDPActionLEDOn(ProjectReader pr) : base("LED On")
        {
            ParID = new OSDPLEDID(pr.ReadInt());
            ParColor = new OSDPColor(pr.ReadInt());
        }

        public override void Serialize(ProjectWriter pw)
        {
            pw.DescendStructure("ActionLEDOn");
            pw.WriteInt(OSDPAction.LEDON, "Type");
            pw.WriteInt(ParID.Value, "ID");
            pw.WriteInt(ParColor.Value, "Color");
            pw.AscendStructure();
            return;
        }

        public override void TransferDataToControls()
        {
            cbID.SelectedIndex = cbID.FindStringExact(ParID.ToString());
            // Colours are matched by name, so a stored 2 selects "Green". Black, RGB or an unknown
            // value has no item and clears the selection.
            cbColor.SelectedIndex = cbColor.FindStringExact(ParColor.ToString());
        }

        public override void TransferDataFromControls()
        {
            // Both boxes are checked before either field changes.
            if (cbID.SelectedItem == null)
            {
                throw new System.ApplicationException("Please select an ID");
            }
            if (cbColor.SelectedItem == null)
            {
                throw new System.ApplicationException("Please select a color");
            }
            ParID.Value = ((OSDPLEDID)cbID.SelectedItem).Value;
            ParColor.Value = ((OSDPColor)cbColor.SelectedItem).Value;
        }

        public override void InitFrom(OSDPAction Action)
        {
            // Throws InvalidCastException unless Action is an LED-on action.
            OSDPActionLEDOn a = (OSDPActionLEDOn)Action;
            ParID.Value = a.ParID.Value;
            ParColor.Value = a.ParColor.Value;
            TransferDataToControls();
        }

        public override void GenerateSource(System.IO.StreamWriter sw)
        {
            // Id 2 with green gives "    OSDP_LEDSet(2, OSDP_LED_COLOR_GREEN);". GetCColorValue
            // throws for RGB or any value outside black to white.
            sw.WriteLine(string.Format("    OSDP_LEDSet({0}, {1});", ParID.Value, ParColor.GetCColorValue()));
            return;
        }

        public override void AddControls(FormOSDPEventHandler form)
        {
            cbID = form.AddLabelComboBox("ID:");
            for (int i = 0; i < 5; i++)
            {
                cbID.Items.Add(new OSDPLEDID(i));
            }
            // Only red through white are offered, so black cannot be chosen here.
            cbColor = form.AddLabelComboBox("Color:");
            cbColor.Items.Add(new OSDPColor(OSDPColor.RED));
            cbColor.Items.Add(new OSDPColor(OSDPColor.GREEN));
            cbColor.Items.Add(new OSDPColor(OSDPColor.AMBER));
            cbColor.Items.Add(new OSDPColor(OSDPColor.BLUE));
            cbColor.Items.Add(new OSDPColor(OSDPColor.MAGENTA));
            cbColor.Items.Add(new OSDPColor(OSDPColor.CYAN));
            cbColor.Items.Add(new OSDPColor(OSDPColor.WHITE));
            TransferDataToControls();
        }

        public override string DisplayParameters()
        {
            // The same values show as "ID:2,Green".
            return string.Format("ID:{0},{1}", ParID, ParColor);
        }
    }
}
