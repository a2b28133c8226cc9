/*
 * Defines the PAC actions for the buzzer and the LEDs, each a PACAction subclass that keeps its
 * parameters as small value objects and moves them between four places: a project file through
 * Serialize and the ProjectReader constructor, combo boxes on a FormPACEventHandler, one line of
 * generated C through GenerateSource, and a short summary from DisplayParameters. The combo boxes
 * exist only after AddControls has run, so TransferDataToControls, TransferDataFromControls and
 * InitFrom must come after it on the same instance. Each reader constructor reads the parameter
 * integers in the order Serialize writes them after the Type entry, so the two must change
 * together.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster;

/// <summary>
/// Action with no parameters, whose generated statement switches the buzzer off; it overrides none
/// of the control handling.
/// </summary>
public class PACActionBeepOff: PACAction
{
    public PACActionBeepOff() :
        base("Beep Off")
    {
    }

    /// <summary>
    /// Reads nothing from the reader, because Serialize writes only the Type entry for this action.
    /// </summary>
    public PACActionBeepOff(ProjectReader pr) :
        base("Beep Off")
    {
    }

    public override void Serialize(ProjectWriter pw)
    {
        // The structure holds just the action type tag.
        pw.DescendStructure("ActionBeepOff");
        pw.WriteInt((int)PACActionType.BEEP_OFF, "Type");
        pw.AscendStructure();
    }

    public override void GenerateSource(StreamWriter sw)
    {
        sw.WriteLine("    OSDP_BuzzerOff();");
    }
}

/// <summary>
/// Beeps a number of times with an on and an off duration; the ComboBox fields stay null until
/// AddControls creates them.
/// </summary>
public class PACActionBeep: PACAction
{
    PACNTimes ParBeepTimes;
    PACTime ParOnTime;
    PACTime ParOffTime;
    ComboBox cbBeepTimes;
    ComboBox cbOnTime;
    ComboBox cbOffTime;

    public PACActionBeep(int Count, int OnTime, int OffTime) :
        base("Beep")
    {
        ParBeepTimes = new PACNTimes(Count);
        ParOnTime = new PACTime(OnTime);
        ParOffTime = new PACTime(OffTime);
    }

    /// <summary>
    /// Reads count, on-time and off-time in that order, matching the three WriteInt calls that
    /// follow Type in Serialize.
    /// </summary>
    public PACActionBeep(ProjectReader pr) :
        base("Beep")
    {
        ParBeepTimes = new PACNTimes(pr.ReadInt());
        ParOnTime = new PACTime(pr.ReadInt());
        ParOffTime = new PACTime(pr.ReadInt());
    }

    public override void Serialize(ProjectWriter pw)
    {
        pw.DescendStructure("ActionBeep");
        pw.WriteInt((int)PACActionType.BEEP, "Type");
        pw.WriteInt(ParBeepTimes.Value, "Count");
        pw.WriteInt(ParOnTime.Value, "OnTime");
        pw.WriteInt(ParOffTime.Value, "OnTime");
        pw.AscendStructure();
    }

    public override void TransferDataToControls()
    {
        // FindStringExact matches each item's displayed text against the parameter's ToString and
        // returns -1 when nothing matches; setting SelectedIndex to -1 clears the selection, so a
        // stored value outside the offered lists shows as blank.
        cbBeepTimes.SelectedIndex = cbBeepTimes.FindStringExact(ParBeepTimes.ToString());
        cbOnTime.SelectedIndex = cbOnTime.FindStringExact(ParOnTime.ToString());
        cbOffTime.SelectedIndex = cbOffTime.FindStringExact(ParOffTime.ToString());
        return;
    }

    public override void TransferDataFromControls()
    {
        // All three selections are checked before any parameter is changed, so a missing selection
        // throws with a message for the user and leaves the stored values as they were.
        if (cbBeepTimes.SelectedItem == null)
            throw new ApplicationException("Please select the beep times");

        if (cbOnTime.SelectedItem == null)
            throw new ApplicationException("Please select a beep on-time");

        if (cbOffTime.SelectedItem == null)
            throw new ApplicationException("Please select a beep off-time");

        // The selected items are the PACNTimes and PACTime objects added in AddControls; only
        // their Value is copied, so the parameter objects remain this action's own.
        ParBeepTimes.Value = ((PACNTimes)cbBeepTimes.SelectedItem).Value;
        ParOnTime.Value = ((PACTime)cbOnTime.SelectedItem).Value;
        ParOffTime.Value = ((PACTime)cbOffTime.SelectedItem).Value;
    }

    public override void InitFrom(PACAction Action)
    {
        // The cast throws InvalidCastException if Action is another action type; values are copied
        // into this instance's own parameter objects rather than shared, then shown in the
        // controls, which must already exist.
        PACActionBeep a = (PACActionBeep)Action;
        ParBeepTimes.Value = a.ParBeepTimes.Value;
        ParOnTime.Value = a.ParOnTime.Value;
        ParOffTime.Value = a.ParOffTime.Value;
        TransferDataToControls();
    }

    public override void GenerateSource(StreamWriter sw)
    {
        // Writes one indented C statement; for example count 3, on-time 2 and off-time 4 give "
        // OSDP_Buz(3, 2, 4);".
        sw.WriteLine(String.Format("    OSDP_Buz({0}, {1}, {2});", ParBeepTimes.Value,
                ParOnTime.Value, ParOffTime.Value));
    }

    public override void AddControls(FormPACEventHandler form)
    {
        cbBeepTimes = form.AddLabelComboBox("Beep Times:");
        cbOnTime = form.AddLabelComboBox("Beep On-Time:");
        cbOffTime = form.AddLabelComboBox("Beep Off-Time:");
        int i;
        // Offers 1 to 4 beeps and 1 to 9 for both times; a loaded value outside these ranges has
        // no matching item and leaves its box unselected.
        for (i = 1; i < 5; i++)
            cbBeepTimes.Items.Add(new PACNTimes(i));
        for (i = 1; i < 10; i++) {
            cbOnTime.Items.Add(new PACTime(i));
            cbOffTime.Items.Add(new PACTime(i));
        }
        // Selects the items matching the current parameters once the lists are filled.
        TransferDataToControls();
        return ;
    }

    public override String DisplayParameters()
    {
        // A single beep shows only the on-time; any other count shows count, on-time and off-time,
        // the two times joined by a slash.
        if (ParBeepTimes.Value == 1)
            return String.Format("{0}", ParOnTime);
        else
            return String.Format("{0} {1}/{2}", ParBeepTimes, ParOnTime, ParOffTime);
    }
}

/// <summary>
/// Turns one LED on in a chosen colour; ParID and ParColor hold the values and the two combo boxes
/// are null until AddControls.
/// </summary>
public class PACActionLEDOn: PACAction
{
    PACLEDID ParID;
    PACColor ParColor;
    ComboBox cbID;
    ComboBox cbColor;

    public PACActionLEDOn(int ID, int Color) :
        base("LED On")
    {
        ParID = new PACLEDID(ID);
        ParColor = new PACColor(Color);
    }

    public PACActionLEDOn(ProjectReader pr) :
        base("LED On")
    {
        // Reads ID then colour, the order Serialize writes them after Type.
        ParID = new PACLEDID(pr.ReadInt());
        ParColor = new PACColor(pr.ReadInt());
    }

    public override void Serialize(ProjectWriter pw)
    {
        pw.DescendStructure("ActionLEDOn");
        pw.WriteInt((int)PACActionType.LED_ON, "Type");
        pw.WriteInt(ParID.Value, "ID");
        pw.WriteInt(ParColor.Value, "Color");
        pw.AscendStructure();
    }

    public override void TransferDataToControls()
    {
        cbID.SelectedIndex = cbID.FindStringExact(ParID.ToString());
        cbColor.SelectedIndex = cbColor.FindStringExact(ParColor.ToString());
    }

    public override void TransferDataFromControls()
    {
        // Both selections are validated before either value is assigned, so a failure leaves the
        // action unchanged.
        if (cbID.SelectedItem == null)
            throw new ApplicationException("Please select an ID");

        if (cbColor.SelectedItem == null)
            throw new ApplicationException("Please select a color");

        ParID.Value = ((PACLEDID)cbID.SelectedItem).Value;
        ParColor.Value = ((PACColor)cbColor.SelectedItem).Value;
    }

    public override void InitFrom(PACAction Action)
    {
        // Throws InvalidCastException for another action type; after copying, it needs the
        // controls created by AddControls.
        PACActionLEDOn a = (PACActionLEDOn)Action;
        ParID.Value = a.ParID.Value;
        ParColor.Value = a.ParColor.Value;
        TransferDataToControls();
    }

    public override void GenerateSource(StreamWriter sw)
    {
        // The colour goes through GetCColorValue rather than being written as the stored Value, so
        // the C code receives the form PACColor produces for it.
        sw.WriteLine(String.Format("    OSDP_LEDSet({0}, {1});", ParID.Value, ParColor.GetCColorValue()));
    }

    public override void AddControls(FormPACEventHandler form)
    {
        int i;
        cbID = form.AddLabelComboBox("ID:");
        // LED IDs 0 to 4 are offered here.
        for (i = 0; i < 5; i++)
            cbID.Items.Add(new PACLEDID(i));
        cbColor = form.AddLabelComboBox("Color:");
        // BLACK is not offered for turning a LED on; the off action emits BLACK instead.
        cbColor.Items.Add(new PACColor(PACColor.RED));
        cbColor.Items.Add(new PACColor(PACColor.GREEN));
        cbColor.Items.Add(new PACColor(PACColor.AMBER));
        cbColor.Items.Add(new PACColor(PACColor.BLUE));
        cbColor.Items.Add(new PACColor(PACColor.MAGENTA));
        cbColor.Items.Add(new PACColor(PACColor.CYAN));
        cbColor.Items.Add(new PACColor(PACColor.WHITE));
        TransferDataToControls();
        return ;
    }

    public override String DisplayParameters()
    {
        return String.Format("ID{0}, {1}", ParID, ParColor);
    }
}

/// <summary>
/// Turns one LED off, which GenerateSource expresses as setting it to BLACK, so only the ID is
/// stored and serialized.
/// </summary>
public class PACActionLEDOff: PACAction
{
    PACLEDID ParID;
    ComboBox cbID;

    public PACActionLEDOff(int ID) :
        base("LED Off")
    {
        ParID = new PACLEDID(ID);
    }

    public PACActionLEDOff(ProjectReader pr) :
        base("LED Off")
    {
        // Reads only the ID, the single value Serialize writes after Type.
        ParID = new PACLEDID(pr.ReadInt());
    }

    public override void TransferDataToControls()
    {
        cbID.SelectedIndex = cbID.FindStringExact(ParID.ToString());
    }

    public override void TransferDataFromControls()
    {
        if (cbID.SelectedItem == null)
            throw new ApplicationException("Please select an ID");

        ParID.Value = ((PACLEDID)cbID.SelectedItem).Value;
    }

    public override void InitFrom(PACAction Action)
    {
        PACActionLEDOff a = (PACActionLEDOff)Action;
        ParID.Value = a.ParID.Value;
        TransferDataToControls();
    }

    public override void GenerateSource(StreamWriter sw)
    {
        // A BLACK colour is built only to get its C value; for example ID 2 becomes an OSDP_LEDSet
        // call with 2 and that value.
        PACColor color = new PACColor(PACColor.BLACK);
        sw.WriteLine(String.Format("    OSDP_LEDSet({0}, {1});", ParID.Value, color.GetCColorValue()));
    }

    public override void AddControls(FormPACEventHandler form)
    {
        int i;
        cbID = form.AddLabelComboBox("ID:");
        // Same ID range, 0 to 4, as the on action.
        for (i = 0; i < 5; i++)
            cbID.Items.Add(new PACLEDID(i));
        TransferDataToControls();
        return ;
    }

    public override String DisplayParameters()
    {
        return String.Format("ID{0}", ParID);
    }

    public override void Serialize(ProjectWriter pw)
    {
        pw.DescendStructure("ActionLEDOff");
        pw.WriteInt((int)PACActionType.LED_OFF, "Type");
        pw.WriteInt(ParID.Value, "ID");
        pw.AscendStructure();
    }
}

/// <summary>
/// Blinks one LED between an on colour and an off colour with on and off times; the five parameters
/// are matched by five combo boxes created in AddControls.
/// </summary>
public class PACActionLEDBlink: PACAction
{
    PACLEDID ParID;
    PACColor ParOnColor;
    PACColor ParOffColor;
    PACTime ParOnTime;
    PACTime ParOffTime;
    ComboBox cbID;
    ComboBox cbOnColor;
    ComboBox cbOffColor;
    ComboBox cbOnTime;
    ComboBox cbOffTime;

    public PACActionLEDBlink(int ID, int OnColor, int OffColor, int OnTime, int OffTime) :
        base("Blink LED")
    {
        ParID = new PACLEDID(ID);
        ParOnColor = new PACColor(OnColor);
        ParOffColor = new PACColor(OffColor);
        ParOnTime = new PACTime(OnTime);
        ParOffTime = new PACTime(OffTime);
    }

    public PACActionLEDBlink(ProjectReader pr) :
        base("Blink LED")
    {
        // Reads ID, on colour, off colour, on-time and off-time, the order of the writes after
        // Type in Serialize.
        ParID = new PACLEDID(pr.ReadInt());
        ParOnColor = new PACColor(pr.ReadInt());
        ParOffColor = new PACColor(pr.ReadInt());
        ParOnTime = new PACTime(pr.ReadInt());
        ParOffTime = new PACTime(pr.ReadInt());
    }

    public override void Serialize(ProjectWriter pw)
    {
        pw.DescendStructure("ActionLEDBlink");
        pw.WriteInt((int)PACActionType.LED_BLINK, "Type");
        pw.WriteInt(ParID.Value, "ID");
        pw.WriteInt(ParOnColor.Value, "OnColor");
        pw.WriteInt(ParOffColor.Value, "OffColor");
        pw.WriteInt(ParOnTime.Value, "OnTime");
        pw.WriteInt(ParOffTime.Value, "OnTime");
        pw.AscendStructure();
    }

    public override void TransferDataToControls()
    {
        cbID.SelectedIndex = cbID.FindStringExact(ParID.ToString());
        cbOnColor.SelectedIndex = cbOnColor.FindStringExact(ParOnColor.ToString());
        cbOffColor.SelectedIndex = cbOffColor.FindStringExact(ParOffColor.ToString());
        cbOnTime.SelectedIndex = cbOnTime.FindStringExact(ParOnTime.ToString());
        cbOffTime.SelectedIndex = cbOffTime.FindStringExact(ParOffTime.ToString());
    }

    public override void TransferDataFromControls()
    {
        // All five selections are checked before any value is assigned, so a failure changes
        // nothing.
        if (cbID.SelectedItem == null)
            throw new ApplicationException("Please select an ID");

        if (cbOnColor.SelectedItem == null)
            throw new ApplicationException("Please select an on-color");

        if (cbOffColor.SelectedItem == null)
            throw new ApplicationException("Please select an off-color");

        if (cbOnTime.SelectedItem == null)
            throw new ApplicationException("Please select a blink on-time");

        if (cbOffTime.SelectedItem == null)
            throw new ApplicationException("Please select a blink off-color");

        ParID.Value = ((PACLEDID)cbID.SelectedItem).Value;
        ParOnColor.Value = ((PACColor)cbOnColor.SelectedItem).Value;
        ParOffColor.Value = ((PACColor)cbOffColor.SelectedItem).Value;
        ParOnTime.Value = ((PACTime)cbOnTime.SelectedItem).Value;
        ParOffTime.Value = ((PACTime)cbOffTime.SelectedItem).Value;
    }

    public override void InitFrom(PACAction Action)
    {
        // Throws InvalidCastException for any other action type, and the controls must already
        // exist.
        PACActionLEDBlink a = (PACActionLEDBlink)Action;
        ParID.Value = a.ParID.Value;
        ParOnColor.Value = a.ParOnColor.Value;
        ParOffColor.Value = a.ParOffColor.Value;
        ParOnTime.Value = a.ParOnTime.Value;
        ParOffTime.Value = a.ParOffTime.Value;
        TransferDataToControls();
    }

    public override void GenerateSource(StreamWriter sw)
    {
        // Both colours pass through GetCColorValue, while the ID and the two times are written as
        // plain integers.
        sw.WriteLine(String.Format(
                "    OSDP_LEDBlink({0}, {1}, {2}, {3}, {4});",
                ParID.Value, ParOnColor.GetCColorValue(),
                ParOffColor.GetCColorValue(), ParOnTime.Value, ParOffTime.Value));
    }

    public override void AddControls(FormPACEventHandler form)
    {
        int i;
        cbID = form.AddLabelComboBox("ID:");
        // This action offers LED IDs 0 to 9, a wider range than the on and off actions.
        for (i = 0; i < 10; i++)
            cbID.Items.Add(new PACLEDID(i));
        cbOnColor = form.AddLabelComboBox("Color \"On\":");
        cbOnColor.Items.Add(new PACColor(PACColor.RED));
        cbOnColor.Items.Add(new PACColor(PACColor.GREEN));
        cbOnColor.Items.Add(new PACColor(PACColor.AMBER));
        cbOnColor.Items.Add(new PACColor(PACColor.BLUE));
        cbOnColor.Items.Add(new PACColor(PACColor.MAGENTA));
        cbOnColor.Items.Add(new PACColor(PACColor.CYAN));
        cbOnColor.Items.Add(new PACColor(PACColor.WHITE));
        cbOffColor = form.AddLabelComboBox("Color \"Off\":");
        // Unlike the on-colour list, the off-colour list starts with BLACK, so a blink can
        // alternate between a colour and dark.
        cbOffColor.Items.Add(new PACColor(PACColor.BLACK));
        cbOffColor.Items.Add(new PACColor(PACColor.RED));
        cbOffColor.Items.Add(new PACColor(PACColor.GREEN));
        cbOffColor.Items.Add(new PACColor(PACColor.AMBER));
        cbOffColor.Items.Add(new PACColor(PACColor.BLUE));
        cbOffColor.Items.Add(new PACColor(PACColor.MAGENTA));
        cbOffColor.Items.Add(new PACColor(PACColor.CYAN));
        cbOffColor.Items.Add(new PACColor(PACColor.WHITE));
        cbOnTime = form.AddLabelComboBox("Blink On-Time:");
        cbOffTime = form.AddLabelComboBox("Blink Off-Time:");
        // Times run from 0 to 10 inclusive, giving 11 items each; zero is offered here, unlike the
        // beep times.
        for (i = 0; i <= 10; i++) {
            cbOnTime.Items.Add(new PACTime(i));
            cbOffTime.Items.Add(new PACTime(i));
        }

        TransferDataToControls();
        return;
    }

    public override String DisplayParameters()
    {
        // Shows the ID, then on/off colours, then on/off times.
        return String.Format("ID{0}, {1}/{2}, {3}/{4}",
                ParID, ParOnColor, ParOffColor, ParOnTime, ParOffTime);
    }
}
