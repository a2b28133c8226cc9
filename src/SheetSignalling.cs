/*
 * Provides a settings page where the user picks LED, beeper, volume and timeout behaviour for
 * three events labelled startup, card found and card timeout. It saves and loads those choices and
 * writes matching source lines. The constructor fills each drop-down with typed value objects.
 * SetDefault or Deserialize then selects entries through the Set* helpers, which append any value
 * not already listed. Serialize and Deserialize must handle the fields in the same order, and the
 * Generate* methods read the current selections through the Get* helpers and write LED calls
 * followed by a volume-and-beep sequence into a caller-supplied StreamWriter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Hosted by a FormProject. SetDefault reads that form's application template type, and
    /// Deserialize sets the form's two temporary accept flags.
    /// </summary>
    public class SheetSignalling : UserControl
    {
        public const int SheetType = 4;
        /// <summary>
        /// Owning project form. It must be non-null before SetDefault or Deserialize runs, since
        /// both dereference it without a check.
        /// </summary>
        FormProject fProject;

        private IContainer components;
        private Label lRed;
        private Label lGreen;
        private Label lBeeper;
        private Label lStartup;
        private Label lCardFound;
        private Label lTimeoutValue;
        private Button btStandard;
        private Label lVolume;
        /// <summary>
        /// Each event row has one combo per LED colour plus a beeper and a volume combo. Items are
        /// LEDValue, BeepValue, VolumeValue or TimeoutValue objects, and the Get* helpers cast
        /// SelectedItem straight back to those types, so any other item type would make them throw.
        /// </summary>
        public ComboBox cbStartupRedLED;
        public ComboBox cbTagFoundRedLED;
        public ComboBox cbStartupGreenLED;
        public ComboBox cbStartupBeeper;
        public ComboBox cbTagFoundGreenLED;
        public ComboBox cbTagFoundBeeper;
        public ComboBox cbTagTimeoutBeeper;
        public ComboBox cbTagTimeoutGreenLED;
        public ComboBox cbTagTimeoutRedLED;
        public ComboBox cbStartupVolume;
        public ComboBox cbTagFoundVolume;
        public ComboBox cbTagTimeoutVolume;
        private Label lCardTimeout;
        public ComboBox cbTagTimeout;
        private Label lSeparator;
        private Label label13;
        private Label label14;
        private Label label1;
        private Label lYellow;
        public ComboBox cbStartupYellowLED;
        public ComboBox cbTagFoundYellowLED;
        public ComboBox cbTagTimeoutYellowLED;
        private Label lBlue;
        private ToolTip toolTip;

        /// <summary>
        /// Fills every drop-down but selects nothing, so the caller must run SetDefault or
        /// Deserialize before Serialize or any Generate* method reads a selection.
        /// </summary>
        public SheetSignalling(FormProject fProject)
        {
            // Must come first: the combo boxes filled below are only created inside
            // InitializeComponent.
            InitializeComponent();

            this.fProject = fProject;

            // Each LED combo gets the same five LEDValue entries, 0 through 4, in that order for
            // all three rows.
            cbStartupRedLED.Items.Add(new LEDValue(0));
            cbStartupRedLED.Items.Add(new LEDValue(1));
            cbStartupRedLED.Items.Add(new LEDValue(2));
            cbStartupRedLED.Items.Add(new LEDValue(3));
            cbStartupRedLED.Items.Add(new LEDValue(4));
            cbStartupYellowLED.Items.Add(new LEDValue(0));
            cbStartupYellowLED.Items.Add(new LEDValue(1));
            cbStartupYellowLED.Items.Add(new LEDValue(2));
            cbStartupYellowLED.Items.Add(new LEDValue(3));
            cbStartupYellowLED.Items.Add(new LEDValue(4));
            cbStartupGreenLED.Items.Add(new LEDValue(0));
            cbStartupGreenLED.Items.Add(new LEDValue(1));
            cbStartupGreenLED.Items.Add(new LEDValue(2));
            cbStartupGreenLED.Items.Add(new LEDValue(3));
            cbStartupGreenLED.Items.Add(new LEDValue(4));
            // Each beeper combo gets thirteen BeepValue entries, 0 through 12.
            cbStartupBeeper.Items.Add(new BeepValue(0));
            cbStartupBeeper.Items.Add(new BeepValue(1));
            cbStartupBeeper.Items.Add(new BeepValue(2));
            cbStartupBeeper.Items.Add(new BeepValue(3));
            cbStartupBeeper.Items.Add(new BeepValue(4));
            cbStartupBeeper.Items.Add(new BeepValue(5));
            cbStartupBeeper.Items.Add(new BeepValue(6));
            cbStartupBeeper.Items.Add(new BeepValue(7));
            cbStartupBeeper.Items.Add(new BeepValue(8));
            cbStartupBeeper.Items.Add(new BeepValue(9));
            cbStartupBeeper.Items.Add(new BeepValue(10));
            cbStartupBeeper.Items.Add(new BeepValue(11));
            cbStartupBeeper.Items.Add(new BeepValue(12));
            // Adds 0, 10, 20 … 100, eleven volume entries. A stored value off this grid, such as
            // 35, is appended later by SetVolume rather than rejected.
            for (int i=0;i<=100;i+=10)
            {
                cbStartupVolume.Items.Add(new VolumeValue(i));
            }

            cbTagFoundRedLED.Items.Add(new LEDValue(0));
            cbTagFoundRedLED.Items.Add(new LEDValue(1));
            cbTagFoundRedLED.Items.Add(new LEDValue(2));
            cbTagFoundRedLED.Items.Add(new LEDValue(3));
            cbTagFoundRedLED.Items.Add(new LEDValue(4));
            cbTagFoundYellowLED.Items.Add(new LEDValue(0));
            cbTagFoundYellowLED.Items.Add(new LEDValue(1));
            cbTagFoundYellowLED.Items.Add(new LEDValue(2));
            cbTagFoundYellowLED.Items.Add(new LEDValue(3));
            cbTagFoundYellowLED.Items.Add(new LEDValue(4));
            cbTagFoundGreenLED.Items.Add(new LEDValue(0));
            cbTagFoundGreenLED.Items.Add(new LEDValue(1));
            cbTagFoundGreenLED.Items.Add(new LEDValue(2));
            cbTagFoundGreenLED.Items.Add(new LEDValue(3));
            cbTagFoundGreenLED.Items.Add(new LEDValue(4));
            cbTagFoundBeeper.Items.Add(new BeepValue(0));
            cbTagFoundBeeper.Items.Add(new BeepValue(1));
            cbTagFoundBeeper.Items.Add(new BeepValue(2));
            cbTagFoundBeeper.Items.Add(new BeepValue(3));
            cbTagFoundBeeper.Items.Add(new BeepValue(4));
            cbTagFoundBeeper.Items.Add(new BeepValue(5));
            cbTagFoundBeeper.Items.Add(new BeepValue(6));
            cbTagFoundBeeper.Items.Add(new BeepValue(7));
            cbTagFoundBeeper.Items.Add(new BeepValue(8));
            cbTagFoundBeeper.Items.Add(new BeepValue(9));
            cbTagFoundBeeper.Items.Add(new BeepValue(10));
            cbTagFoundBeeper.Items.Add(new BeepValue(11));
            cbTagFoundBeeper.Items.Add(new BeepValue(12));
            for (int i = 0; i <= 100; i += 10)
            {
                cbTagFoundVolume.Items.Add(new VolumeValue(i));
            }

            cbTagTimeoutRedLED.Items.Add(new LEDValue(0));
            cbTagTimeoutRedLED.Items.Add(new LEDValue(1));
            cbTagTimeoutRedLED.Items.Add(new LEDValue(2));
            cbTagTimeoutRedLED.Items.Add(new LEDValue(3));
            cbTagTimeoutRedLED.Items.Add(new LEDValue(4));
            cbTagTimeoutYellowLED.Items.Add(new LEDValue(0));
            cbTagTimeoutYellowLED.Items.Add(new LEDValue(1));
            cbTagTimeoutYellowLED.Items.Add(new LEDValue(2));
            cbTagTimeoutYellowLED.Items.Add(new LEDValue(3));
            cbTagTimeoutYellowLED.Items.Add(new LEDValue(4));
            cbTagTimeoutGreenLED.Items.Add(new LEDValue(0));
            cbTagTimeoutGreenLED.Items.Add(new LEDValue(1));
            cbTagTimeoutGreenLED.Items.Add(new LEDValue(2));
            cbTagTimeoutGreenLED.Items.Add(new LEDValue(3));
            cbTagTimeoutGreenLED.Items.Add(new LEDValue(4));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(0));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(1));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(2));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(3));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(4));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(5));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(6));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(7));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(8));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(9));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(10));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(11));
            cbTagTimeoutBeeper.Items.Add(new BeepValue(12));
            for (int i = 0; i <= 100; i += 10)
            {
                cbTagTimeoutVolume.Items.Add(new VolumeValue(i));
            }

            // Timeout choices step by 1000 from 0 to 5000, then a -1 entry is appended last,
            // giving seven items.
            cbTagTimeout.Items.Add(new TimeoutValue(0));
            cbTagTimeout.Items.Add(new TimeoutValue(1000));
            cbTagTimeout.Items.Add(new TimeoutValue(2000));
            cbTagTimeout.Items.Add(new TimeoutValue(3000));
            cbTagTimeout.Items.Add(new TimeoutValue(4000));
            cbTagTimeout.Items.Add(new TimeoutValue(5000));
            cbTagTimeout.Items.Add(new TimeoutValue(-1));
        }

        /// <summary>
        /// Writes sixteen ints inside a "Signalling" structure. The order here is the order
        /// Deserialize reads them back in, so any new field must be added at the same position in
        /// both methods.
        /// </summary>
        public void Serialize(ProjectWriter bw)
        {
            // Signalling
            bw.DescendStructure("Signalling");
            // GetLED throws if its combo has no selection, which is why a default or loaded state
            // must exist before saving.
            bw.WriteInt(GetLED(cbStartupRedLED), "StartupRedLED");
            bw.WriteInt(GetLED(cbStartupYellowLED), "StartupYellowLED");
            bw.WriteInt(GetLED(cbStartupGreenLED), "StartupGreenLED");
            bw.WriteInt(GetBeep(cbStartupBeeper), "StartupBeeper");
            bw.WriteInt(GetVolume(cbStartupVolume), "StartupVolume");
            bw.WriteInt(GetLED(cbTagFoundRedLED), "TagFoundRedLED");
            bw.WriteInt(GetLED(cbTagFoundYellowLED), "TagFoundYellowLED");
            bw.WriteInt(GetLED(cbTagFoundGreenLED), "TagFoundGreenLED");
            bw.WriteInt(GetBeep(cbTagFoundBeeper), "TagFoundBeeper");
            bw.WriteInt(GetVolume(cbTagFoundVolume), "TagFoundVolume");
            bw.WriteInt(GetLED(cbTagTimeoutRedLED), "TagTimeoutRedLED");
            bw.WriteInt(GetLED(cbTagTimeoutYellowLED), "TagTimeoutYellowLED");
            bw.WriteInt(GetLED(cbTagTimeoutGreenLED), "TagTimeoutGreenLED");
            bw.WriteInt(GetBeep(cbTagTimeoutBeeper), "TagTimeoutBeeper");
            bw.WriteInt(GetVolume(cbTagTimeoutVolume), "TagTimeoutVolume");
            bw.WriteInt(GetTagTimeout(), "TagTimeout");
            bw.AscendStructure();
        }
        /// <summary>
        /// Reads the fields positionally, since ReadInt and ReadBool take no name, and branches on
        /// the file's version to skip or default fields that older formats lacked.
        /// </summary>
        public void Deserialize(ProjectReader br)
        {
            // For file versions 8 through 22, the first element was "Always accept config"
            if (br.FileVersion>=8 && br.FileVersion<=22)
            {
                // The value is only parked on the project form here; this sheet's own controls
                // never use it.
                fProject.TempAcceptConfigCard = br.ReadBool();
            }
            else
            {
                // Versions outside 8–22 carry no such element, so the flag is forced off rather
                // than left from a previous load.
                fProject.TempAcceptConfigCard = false;
            }

            // For file version 22 the second element was "Always accept upgrade"
            if (br.FileVersion==22)
            {
                fProject.TempAcceptUpgradeCard = br.ReadBool();
            }
            else
            {
                fProject.TempAcceptUpgradeCard = false;
            }

            // From here the sequence must mirror Serialize exactly; reading one field too many or
            // too few shifts every later value into the wrong combo.
            SetLED(cbStartupRedLED, br.ReadInt());
            // Files before version 17 have no yellow LED field. Startup yellow then gets LED value
            // 1 while the tag-found and tag-timeout rows below get 0, and nothing is read, so the
            // following green value stays aligned.
            if (br.FileVersion >= 17) SetLED(cbStartupYellowLED, br.ReadInt()); else SetLED(cbStartupYellowLED, 1);
            SetLED(cbStartupGreenLED, br.ReadInt());
            SetBeep(cbStartupBeeper, br.ReadInt());
            SetVolume(cbStartupVolume, br.ReadInt());
            SetLED(cbTagFoundRedLED, br.ReadInt());
            if (br.FileVersion >= 17) SetLED(cbTagFoundYellowLED, br.ReadInt()); else SetLED(cbTagFoundYellowLED, 0);
            SetLED(cbTagFoundGreenLED, br.ReadInt());
            SetBeep(cbTagFoundBeeper, br.ReadInt());
            SetVolume(cbTagFoundVolume, br.ReadInt());
            SetLED(cbTagTimeoutRedLED, br.ReadInt());
            if (br.FileVersion >= 17) SetLED(cbTagTimeoutYellowLED, br.ReadInt()); else SetLED(cbTagTimeoutYellowLED, 0);
            SetLED(cbTagTimeoutGreenLED, br.ReadInt());
            SetBeep(cbTagTimeoutBeeper, br.ReadInt());
            SetVolume(cbTagTimeoutVolume, br.ReadInt());
            // The timeout is the last field. An unlisted value read here is added to the timeout
            // list and selected by SetTagTimeout.
            SetTagTimeout(br.ReadInt());

        }

        /// <summary>
        /// Applies one base set of values to every control, then lets three template types override
        /// part of it. Values not overridden keep the base setting, e.g. a SOLRENO project keeps
        /// the base LEDs and timeout of 2000 but gets beeper value 1 for startup and tag found.
        /// </summary>
        public void SetDefault()
        {
            // The template type is read from another sheet on the project form, so that sheet must
            // already be set up when defaults are applied.
            ProjectTemplate.CustomTypes applicationTemplateType = fProject.shAppTemplate.ProjectTemplate.CustomType;

            SetLED(cbStartupRedLED, 1);
            SetLED(cbStartupYellowLED, 1);
            SetLED(cbStartupGreenLED, 2);
            SetBeep(cbStartupBeeper, 5);
            SetVolume(cbStartupVolume, 30);
            SetLED(cbTagFoundRedLED, 3);
            SetLED(cbTagFoundYellowLED, 1);
            SetLED(cbTagFoundGreenLED, 1);
            SetBeep(cbTagFoundBeeper, 2);
            SetVolume(cbTagFoundVolume, 100);
            SetLED(cbTagTimeoutRedLED, 1);
            SetLED(cbTagTimeoutYellowLED, 1);
            SetLED(cbTagTimeoutGreenLED, 2);
            SetBeep(cbTagTimeoutBeeper, 0);
            SetVolume(cbTagTimeoutVolume, 100);
            SetTagTimeout(2000);

            // FENREVO changes LED values only; beeper, volume and timeout stay at the base values
            // above.
            if (applicationTemplateType == ProjectTemplate.CustomTypes.FENREVO)
            {
                SetLED(cbStartupRedLED, 2);
                SetLED(cbStartupYellowLED, 1);
                SetLED(cbStartupGreenLED, 1);

                SetLED(cbTagFoundRedLED, 3);
                SetLED(cbTagFoundYellowLED, 1);
                SetLED(cbTagFoundGreenLED, 1);

                SetLED(cbTagTimeoutRedLED, 2);
                SetLED(cbTagTimeoutYellowLED, 1);
                SetLED(cbTagTimeoutGreenLED, 1);
            }
            else if (applicationTemplateType == ProjectTemplate.CustomTypes.SOLRENO)
            {
                SetBeep(cbStartupBeeper, 1);
                SetBeep(cbTagFoundBeeper, 1);
            }
            else if (applicationTemplateType == ProjectTemplate.CustomTypes.TELMERIO_IBEACON)
            {                
                // TELMERIO_IBEACON sets every startup LED to 2, all tag-found and tag-timeout LEDs
                // to 0, and shortens the timeout from 2000 to 1000.
                SetLED(cbStartupRedLED, 2);
                SetLED(cbStartupYellowLED, 2);
                SetLED(cbStartupGreenLED, 2);

                SetLED(cbTagFoundRedLED, 0);
                SetLED(cbTagFoundYellowLED, 0);
                SetLED(cbTagFoundGreenLED, 0);

                SetLED(cbTagTimeoutRedLED, 0);
                SetLED(cbTagTimeoutYellowLED, 0);
                SetLED(cbTagTimeoutGreenLED, 0);

                SetTagTimeout(1000);
            }
        }

        /// <summary>
        /// Throws if no timeout entry is selected, because SelectedItem is null in that case.
        /// </summary>
        public int GetTagTimeout()
        {
            return ((TimeoutValue)cbTagTimeout.SelectedItem).Value;
        }

        /// <summary>
        /// Same lookup-or-append pattern as SetLED, so any integer, including one loaded from a
        /// file, can be shown and saved again unchanged.
        /// </summary>
        void SetTagTimeout(int Time)
        {
            TimeoutValue to = new TimeoutValue(Time);
            int indexOf = cbTagTimeout.Items.IndexOf(to);
            // Items.Add returns the new item's index, so the selection lands on the appended
            // entry.
            if (indexOf < 0) indexOf = cbTagTimeout.Items.Add(to);
            cbTagTimeout.SelectedIndex = indexOf;
        }

        /// <summary>
        /// Returns the raw value stored in the selected LEDValue. This is what Serialize writes and
        /// what GenerateLED switches on.
        /// </summary>
        int GetLED(ComboBox cb)
        {
            return ((LEDValue)cb.SelectedItem).Value;
        }

        /// <summary>
        /// Builds a new LEDValue and searches the list with IndexOf. If IndexOf reports no match,
        /// the value is appended and selected instead of being dropped, so a save after load writes
        /// back what was read.
        /// </summary>
        void SetLED(ComboBox cb, int Value)
        {
            LEDValue value = new LEDValue(Value);
            int indexOf = cb.Items.IndexOf(value);
            if (indexOf < 0) indexOf = cb.Items.Add(value);
            cb.SelectedIndex = indexOf;
        }

        /// <summary>
        /// Throws if the beeper combo has no selection.
        /// </summary>
        int GetBeep(ComboBox cb)
        {
            return ((BeepValue)cb.SelectedItem).Value;
        }

        /// <summary>
        /// Appends and selects any beep value missing from the list, mirroring SetLED.
        /// </summary>
        void SetBeep(ComboBox cb, int Value)
        {
            BeepValue value = new BeepValue(Value);
            int indexOf = cb.Items.IndexOf(value);
            if (indexOf < 0) indexOf = cb.Items.Add(value);
            cb.SelectedIndex = indexOf;
        }

        /// <summary>
        /// Returns the selected volume. GenerateNoise treats 0 as silence.
        /// </summary>
        int GetVolume(ComboBox cb)
        {
            return ((VolumeValue)cb.SelectedItem).Value;
        }

        /// <summary>
        /// Appends and selects a volume missing from the list, e.g. 35, mirroring SetLED.
        /// </summary>
        void SetVolume(ComboBox cb, int Value)
        {
            VolumeValue value = new VolumeValue(Value);
            int indexOf = cb.Items.IndexOf(value);
            if (indexOf < 0) indexOf = cb.Items.Add(value);
            cb.SelectedIndex = indexOf;
        }

        /// <summary>
        /// Resets every control on this sheet to the template-dependent defaults.
        /// </summary>
        private void btStandard_Click(object sender, EventArgs e)
        {
            SetDefault();
        }

        /// <summary>
        /// Writes LED calls for one colour. The colour string is glued to "LED", so "RED" with an
        /// off value yields "    CompLEDOff(REDLED);". A value matching none of the cases writes
        /// nothing.
        /// </summary>
        private void GenerateLED(StreamWriter sw, ComboBox cb, string Color)
        {
            int Val = GetLED(cb);
            switch (Val)
            {
                case LEDValue.LED_ITEM_OFF:	sw.WriteLine("    CompLEDOff({0}LED);", Color);
                        break;
                case LEDValue.LED_ITEM_ON:	sw.WriteLine("    CompLEDOn({0}LED);", Color);
                        break;
                // Blink writes two lines: the LED is switched on first, then CompLEDBlink gets 500
                // and 500 as its two timing arguments.
                case LEDValue.LED_ITEM_BLINK:	sw.WriteLine("    CompLEDOn({0}LED);", Color);
                        sw.WriteLine("    CompLEDBlink({0}LED,500,500);", Color);
                        break;
                case LEDValue.LED_ITEM_TOGGLE:	sw.WriteLine("    CompLEDToggle({0}LED);", Color);
                        break;
            }
        }

        /// <summary>
        /// Writes the sound part of an event. Nothing at all is written when the beep is BEEP_NONE
        /// or the volume is 0. Otherwise SetVolume comes first and the beep pattern follows.
        /// </summary>
        private void GenerateNoise(StreamWriter sw, ComboBox cbVolume, ComboBox cbBeep)
        {
            // Both beep and volume are read again below, so this early return is the only place
            // that suppresses the SetVolume line.
            if (GetBeep(cbBeep)==BeepValue.BEEP_NONE || GetVolume(cbVolume)==0) return;
            // A beep value outside the cases below still gets this SetVolume line but no beep
            // lines.
            sw.WriteLine("    SetVolume({0});", GetVolume(cbVolume));
            switch (GetBeep(cbBeep))
            {
                case BeepValue.BEEP_LOW: sw.WriteLine("    BeepLow();");
                        break;
                case BeepValue.BEEP_HIGH: sw.WriteLine("    BeepHigh();");
                        break;
                case BeepValue.BEEP_LOWLOW: sw.WriteLine("    BeepLow();");
                        sw.WriteLine("    BeepLow();");
                        break;
                case BeepValue.BEEP_HIGHHIGH: sw.WriteLine("    BeepHigh();");
                        sw.WriteLine("    BeepHigh();");
                        break;
                case BeepValue.BEEP_LOWHIGH: sw.WriteLine("    BeepLow();");
                        sw.WriteLine("    BeepHigh();");
                        break;
                case BeepValue.BEEP_HIGHLOW: sw.WriteLine("    BeepHigh();");
                        sw.WriteLine("    BeepLow();");
                        break;
                case BeepValue.BEEP_LOWLOWLOW: sw.WriteLine("    BeepLow();");
                        sw.WriteLine("    BeepLow();");
                        sw.WriteLine("    BeepLow();");
                        break;
                case BeepValue.BEEP_LOWHIGHLOW: sw.WriteLine("    BeepLow();");
                        sw.WriteLine("    BeepHigh();");
                        sw.WriteLine("    BeepLow();");
                        break;
                case BeepValue.BEEP_HIGHLOWHIGH: sw.WriteLine("    BeepHigh();");
                        sw.WriteLine("    BeepLow();");
                        sw.WriteLine("    BeepHigh();");
                        break;
                case BeepValue.BEEP_HIGHHIGHHIGH: sw.WriteLine("    BeepHigh();");
                        sw.WriteLine("    BeepHigh();");
                        sw.WriteLine("    BeepHigh();");
                        break;
                // The written lines declare a local named Volume and shift it right after each
                // beep. Starting from 100, the four beeps use 100, 50, 25 and 12, because the
                // shift drops the fraction.
                case BeepValue.BEEP_ECHO:sw.WriteLine("    int Volume = GetVolume();");
                        sw.WriteLine("    Beep(Volume,BEEP_FREQUENCY_HIGH,100,200);");
                        sw.WriteLine("    Volume >>= 1;");
                        sw.WriteLine("    Beep(Volume,BEEP_FREQUENCY_HIGH,100,200);");
                        sw.WriteLine("    Volume >>= 1;");
                        sw.WriteLine("    Beep(Volume,BEEP_FREQUENCY_HIGH,100,200);");
                        sw.WriteLine("    Volume >>= 1;");
                        sw.WriteLine("    Beep(Volume,BEEP_FREQUENCY_HIGH,100,200);");
                        break;
                // The written block stores the current volume in OldVolume, plays a series of
                // volume and frequency sweeps, and restores the volume at the end.
                case BeepValue.BEEP_CRAZY:sw.WriteLine(    "    int OldVolume = GetVolume();");
                        sw.WriteLine("    int vol;");
                        sw.WriteLine("    int freq = 5000;");
                        // Example of one sweep: vol runs 40, 34, 28, 22, 16, 10, 4, which is seven
                        // beeps, while freq falls by 50 each time from 4950 to 4650.
                        sw.WriteLine("    for (vol = 40; vol >= 0; vol = vol - 6)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq - 50;");
                        sw.WriteLine("        Beep(vol, freq, 13, 1);");
                        sw.WriteLine("    }");
                        sw.WriteLine("    Beep(60, 3500, 2, 0);");
                        sw.WriteLine("    freq = 1650;");
                        sw.WriteLine("    for (vol = 40; vol >= 0; vol--)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        Beep(vol, freq, 2, 0);");
                        sw.WriteLine("    }");
                        sw.WriteLine("    freq = 1500;");
                        sw.WriteLine("    for (vol = 50; vol >= 0; vol--)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq - 15;");
                        sw.WriteLine("        Beep(vol, freq, 4, 2);");
                        sw.WriteLine("    }");
                        sw.WriteLine("    freq = 1500;");
                        sw.WriteLine("    for (vol = 50; vol >= 0; vol--)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq - 15;");
                        sw.WriteLine("        Beep(vol, freq, 2, 2);");
                        sw.WriteLine("    }");
                        sw.WriteLine("    freq = 3000;");
                        sw.WriteLine("    for (vol = 40; vol >= 0; vol--)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq - 50;");
                        sw.WriteLine("        Beep(vol, freq, 15, 1);");
                        sw.WriteLine("    }");
                        sw.WriteLine("    freq = 5000;");
                        sw.WriteLine("    for (vol = 40; vol >= 0; vol = vol - 6)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq - 50;");
                        sw.WriteLine("        Beep(vol, freq, 15, 1);");
                        sw.WriteLine("     }");
                        sw.WriteLine("    freq = 2500;");
                        sw.WriteLine("    for (vol = 50; vol >= 0; vol--)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq + 200;");
                        sw.WriteLine("         Beep(vol, freq, 2, 0);");
                        sw.WriteLine("    }");
                        sw.WriteLine("    freq = 5000;");
                        sw.WriteLine("    for (vol = 0; vol <= 50; vol++)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq + 150;");
                        sw.WriteLine("        Beep(vol, freq, 1, 1);");
                        sw.WriteLine("    }");
                        sw.WriteLine("    for (vol = 50; vol >= 0; vol--)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq - 150;");
                        sw.WriteLine("        Beep(vol, freq, 1, 1);");
                        sw.WriteLine("    }");
                        sw.WriteLine("    freq = 3000;");
                        sw.WriteLine("    for (vol = 30; vol <= 50; vol++)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq + 1000;");
                        sw.WriteLine("        Beep(vol, freq, 1, 1);");
                        sw.WriteLine("    }");
                        sw.WriteLine("    for (vol = 100; vol >= 0; vol--)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq - 200;");
                        sw.WriteLine("        Beep(vol, freq, 1, 1);");
                        sw.WriteLine("    }");
                        sw.WriteLine("    freq = 3000;");
                        sw.WriteLine("    for (vol = 40; vol >= 0; vol--)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq - 225;");
                        sw.WriteLine("        Beep(vol, freq, 15, 1);");
                        sw.WriteLine("    }");
                        sw.WriteLine("    for (vol = 40; vol >= 0; vol--)");
                        sw.WriteLine("    {");
                        sw.WriteLine("        freq = freq - 50;");
                        sw.WriteLine("        Beep(vol, freq, 15, 1);");
                        sw.WriteLine("    }");
                        // Restores the volume saved at the start of this block, so the sweeps do
                        // not leave the volume changed.
                        sw.WriteLine("    SetVolume(OldVolume);");
                        break;
            }
        }

        /// <summary>
        /// Writes the startup event as red, yellow and green LED lines followed by the noise lines.
        /// Output goes to the caller's stream in that order.
        /// </summary>
        public void GenerateStartup(StreamWriter sw)
        {
            GenerateLED(sw,cbStartupRedLED,"RED");
            GenerateLED(sw,cbStartupYellowLED,"YELLOW");
           GenerateLED(sw,cbStartupGreenLED,"GREEN");
            GenerateNoise(sw,cbStartupVolume,cbStartupBeeper);
        }

        /// <summary>
        /// Same layout as GenerateStartup, but uses the tag-found row's selections.
        /// </summary>
        public void GenerateTagFound(StreamWriter sw)
        {
            GenerateLED(sw, cbTagFoundRedLED, "RED");
            GenerateLED(sw, cbTagFoundYellowLED, "YELLOW");
            GenerateLED(sw, cbTagFoundGreenLED, "GREEN");
            GenerateNoise(sw, cbTagFoundVolume, cbTagFoundBeeper);
        }

        /// <summary>
        /// Same layout as GenerateStartup, but uses the tag-timeout row's selections. The timeout
        /// value itself is not written here; callers read it with GetTagTimeout.
        /// </summary>
        public void GenerateTagTimeout(StreamWriter sw)
        {
            GenerateLED(sw, cbTagTimeoutRedLED, "RED");
            GenerateLED(sw, cbTagTimeoutYellowLED, "YELLOW");
            GenerateLED(sw, cbTagTimeoutGreenLED, "GREEN");
            GenerateNoise(sw, cbTagTimeoutVolume, cbTagTimeoutBeeper);
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose, never from a finalizer.
        /// The toolTip is created into that container, so it is released with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every label and combo box. The combos are set to DropDownList, so
        /// users can only choose existing items, and the Standard button's Click is wired to
        /// btStandard_Click. The Yellow and Blue header labels are stacked at x 163 over the single
        /// column of yellow combos at x 161. Layout is suspended while controls are added and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lRed = new Label();
            this.lGreen = new Label();
            this.lBeeper = new Label();
            this.lStartup = new Label();
            this.lCardFound = new Label();
            this.cbStartupRedLED = new ComboBox();
            this.cbTagFoundRedLED = new ComboBox();
            this.cbStartupGreenLED = new ComboBox();
            this.cbStartupBeeper = new ComboBox();
            this.cbTagFoundGreenLED = new ComboBox();
            this.cbTagFoundBeeper = new ComboBox();
            this.cbTagTimeoutBeeper = new ComboBox();
            this.cbTagTimeoutGreenLED = new ComboBox();
            this.cbTagTimeoutRedLED = new ComboBox();
            this.lTimeoutValue = new Label();
            this.btStandard = new Button();
            this.cbStartupVolume = new ComboBox();
            this.cbTagFoundVolume = new ComboBox();
            this.cbTagTimeoutVolume = new ComboBox();
            this.lVolume = new Label();
            this.cbTagTimeout = new ComboBox();
            this.lCardTimeout = new Label();
            this.lSeparator = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label1 = new Label();
            this.lYellow = new Label();
            this.cbStartupYellowLED = new ComboBox();
            this.cbTagFoundYellowLED = new ComboBox();
            this.cbTagTimeoutYellowLED = new ComboBox();
            this.lBlue = new Label();
            this.toolTip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lRed
            // 
            this.lRed.BackColor = Color.LightCoral;
            this.lRed.Location = new Point(105, 72);
            this.lRed.Name = "lRed";
            this.lRed.Size = new Size(52, 17);
            this.lRed.TabIndex = 0;
            this.lRed.Text = "Red";
            this.lRed.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lGreen
            // 
            this.lGreen.BackColor = Color.PaleGreen;
            this.lGreen.Location = new Point(221, 72);
            this.lGreen.Name = "lGreen";
            this.lGreen.Size = new Size(52, 17);
            this.lGreen.TabIndex = 1;
            this.lGreen.Text = "Green";
            this.lGreen.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lBeeper
            // 
            this.lBeeper.AutoSize = true;
            this.lBeeper.Location = new Point(312, 74);
            this.lBeeper.Name = "lBeeper";
            this.lBeeper.Size = new Size(41, 13);
            this.lBeeper.TabIndex = 2;
            this.lBeeper.Text = "Beeper";
            // 
            // lStartup
            // 
            this.lStartup.AutoSize = true;
            this.lStartup.Location = new Point(38, 118);
            this.lStartup.Name = "lStartup";
            this.lStartup.Size = new Size(61, 13);
            this.lStartup.TabIndex = 4;
            this.lStartup.Text = "On Startup:";
            // 
            // lCardFound
            // 
            this.lCardFound.AutoSize = true;
            this.lCardFound.Location = new Point(17, 169);
            this.lCardFound.Name = "lCardFound";
            this.lCardFound.Size = new Size(82, 13);
            this.lCardFound.TabIndex = 5;
            this.lCardFound.Text = "On Card Found:";
            // 
            // cbStartupRedLED
            // 
            this.cbStartupRedLED.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStartupRedLED.FormattingEnabled = true;
            this.cbStartupRedLED.Location = new Point(103, 115);
            this.cbStartupRedLED.Name = "cbStartupRedLED";
            this.cbStartupRedLED.Size = new Size(56, 21);
            this.cbStartupRedLED.TabIndex = 6;
            // 
            // cbTagFoundRedLED
            // 
            this.cbTagFoundRedLED.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTagFoundRedLED.FormattingEnabled = true;
            this.cbTagFoundRedLED.Location = new Point(103, 166);
            this.cbTagFoundRedLED.Name = "cbTagFoundRedLED";
            this.cbTagFoundRedLED.Size = new Size(56, 21);
            this.cbTagFoundRedLED.TabIndex = 7;
            // 
            // cbStartupGreenLED
            // 
            this.cbStartupGreenLED.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStartupGreenLED.FormattingEnabled = true;
            this.cbStartupGreenLED.Location = new Point(219, 115);
            this.cbStartupGreenLED.Name = "cbStartupGreenLED";
            this.cbStartupGreenLED.Size = new Size(56, 21);
            this.cbStartupGreenLED.TabIndex = 8;
            // 
            // cbStartupBeeper
            // 
            this.cbStartupBeeper.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStartupBeeper.FormattingEnabled = true;
            this.cbStartupBeeper.Location = new Point(281, 115);
            this.cbStartupBeeper.Name = "cbStartupBeeper";
            this.cbStartupBeeper.Size = new Size(106, 21);
            this.cbStartupBeeper.TabIndex = 9;
            // 
            // cbTagFoundGreenLED
            // 
            this.cbTagFoundGreenLED.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTagFoundGreenLED.FormattingEnabled = true;
            this.cbTagFoundGreenLED.Location = new Point(219, 166);
            this.cbTagFoundGreenLED.Name = "cbTagFoundGreenLED";
            this.cbTagFoundGreenLED.Size = new Size(56, 21);
            this.cbTagFoundGreenLED.TabIndex = 10;
            // 
            // cbTagFoundBeeper
            // 
            this.cbTagFoundBeeper.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTagFoundBeeper.FormattingEnabled = true;
            this.cbTagFoundBeeper.Location = new Point(281, 166);
            this.cbTagFoundBeeper.Name = "cbTagFoundBeeper";
            this.cbTagFoundBeeper.Size = new Size(106, 21);
            this.cbTagFoundBeeper.TabIndex = 11;
            // 
            // cbTagTimeoutBeeper
            // 
            this.cbTagTimeoutBeeper.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTagTimeoutBeeper.FormattingEnabled = true;
            this.cbTagTimeoutBeeper.Location = new Point(281, 215);
            this.cbTagTimeoutBeeper.Name = "cbTagTimeoutBeeper";
            this.cbTagTimeoutBeeper.Size = new Size(106, 21);
            this.cbTagTimeoutBeeper.TabIndex = 15;
            // 
            // cbTagTimeoutGreenLED
            // 
            this.cbTagTimeoutGreenLED.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTagTimeoutGreenLED.FormattingEnabled = true;
            this.cbTagTimeoutGreenLED.Location = new Point(219, 215);
            this.cbTagTimeoutGreenLED.Name = "cbTagTimeoutGreenLED";
            this.cbTagTimeoutGreenLED.Size = new Size(56, 21);
            this.cbTagTimeoutGreenLED.TabIndex = 14;
            // 
            // cbTagTimeoutRedLED
            // 
            this.cbTagTimeoutRedLED.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTagTimeoutRedLED.FormattingEnabled = true;
            this.cbTagTimeoutRedLED.Location = new Point(103, 215);
            this.cbTagTimeoutRedLED.Name = "cbTagTimeoutRedLED";
            this.cbTagTimeoutRedLED.Size = new Size(56, 21);
            this.cbTagTimeoutRedLED.TabIndex = 13;
            // 
            // lTimeoutValue
            // 
            this.lTimeoutValue.AutoSize = true;
            this.lTimeoutValue.Location = new Point(21, 254);
            this.lTimeoutValue.Name = "lTimeoutValue";
            this.lTimeoutValue.Size = new Size(78, 13);
            this.lTimeoutValue.TabIndex = 12;
            this.lTimeoutValue.Text = "Timeout Value:";
            // 
            // btStandard
            // 
            this.btStandard.Location = new Point(358, 306);
            this.btStandard.Name = "btStandard";
            this.btStandard.Size = new Size(103, 38);
            this.btStandard.TabIndex = 16;
            this.btStandard.Text = "Standard";
            this.btStandard.UseVisualStyleBackColor = true;
            this.btStandard.Click += new EventHandler(this.btStandard_Click);
            // 
            // cbStartupVolume
            // 
            this.cbStartupVolume.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStartupVolume.FormattingEnabled = true;
            this.cbStartupVolume.Location = new Point(393, 115);
            this.cbStartupVolume.Name = "cbStartupVolume";
            this.cbStartupVolume.Size = new Size(60, 21);
            this.cbStartupVolume.TabIndex = 17;
            // 
            // cbTagFoundVolume
            // 
            this.cbTagFoundVolume.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTagFoundVolume.FormattingEnabled = true;
            this.cbTagFoundVolume.Location = new Point(393, 166);
            this.cbTagFoundVolume.Name = "cbTagFoundVolume";
            this.cbTagFoundVolume.Size = new Size(60, 21);
            this.cbTagFoundVolume.TabIndex = 18;
            // 
            // cbTagTimeoutVolume
            // 
            this.cbTagTimeoutVolume.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTagTimeoutVolume.FormattingEnabled = true;
            this.cbTagTimeoutVolume.Location = new Point(393, 215);
            this.cbTagTimeoutVolume.Name = "cbTagTimeoutVolume";
            this.cbTagTimeoutVolume.Size = new Size(60, 21);
            this.cbTagTimeoutVolume.TabIndex = 19;
            // 
            // lVolume
            // 
            this.lVolume.AutoSize = true;
            this.lVolume.Location = new Point(400, 74);
            this.lVolume.Name = "lVolume";
            this.lVolume.Size = new Size(42, 13);
            this.lVolume.TabIndex = 20;
            this.lVolume.Text = "Volume";
            // 
            // cbTagTimeout
            // 
            this.cbTagTimeout.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTagTimeout.FormattingEnabled = true;
            this.cbTagTimeout.Location = new Point(103, 251);
            this.cbTagTimeout.Name = "cbTagTimeout";
            this.cbTagTimeout.Size = new Size(99, 21);
            this.cbTagTimeout.TabIndex = 21;
            // 
            // lCardTimeout
            // 
            this.lCardTimeout.AutoSize = true;
            this.lCardTimeout.Location = new Point(9, 218);
            this.lCardTimeout.Name = "lCardTimeout";
            this.lCardTimeout.Size = new Size(90, 13);
            this.lCardTimeout.TabIndex = 22;
            this.lCardTimeout.Text = "On Card Timeout:";
            // 
            // lSeparator
            // 
            this.lSeparator.BorderStyle = BorderStyle.Fixed3D;
            this.lSeparator.Location = new Point(23, 200);
            this.lSeparator.Name = "lSeparator";
            this.lSeparator.Size = new Size(434, 2);
            this.lSeparator.TabIndex = 44;
            // 
            // label13
            // 
            this.label13.BorderStyle = BorderStyle.Fixed3D;
            this.label13.Location = new Point(23, 100);
            this.label13.Name = "label13";
            this.label13.Size = new Size(434, 2);
            this.label13.TabIndex = 46;
            // 
            // label14
            // 
            this.label14.BorderStyle = BorderStyle.Fixed3D;
            this.label14.Location = new Point(23, 150);
            this.label14.Name = "label14";
            this.label14.Size = new Size(434, 2);
            this.label14.TabIndex = 47;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(171, 41);
            this.label1.Name = "label1";
            this.label1.Size = new Size(33, 13);
            this.label1.TabIndex = 50;
            this.label1.Text = "LEDs";
            // 
            // lYellow
            // 
            this.lYellow.BackColor = Color.Khaki;
            this.lYellow.Location = new Point(163, 62);
            this.lYellow.Name = "lYellow";
            this.lYellow.Size = new Size(52, 17);
            this.lYellow.TabIndex = 51;
            this.lYellow.Text = "Yellow";
            this.lYellow.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lYellow, "TWN4 SmartCard, TWN4 MultiTech 2");
            // 
            // cbStartupYellowLED
            // 
            this.cbStartupYellowLED.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStartupYellowLED.FormattingEnabled = true;
            this.cbStartupYellowLED.Location = new Point(161, 115);
            this.cbStartupYellowLED.Name = "cbStartupYellowLED";
            this.cbStartupYellowLED.Size = new Size(56, 21);
            this.cbStartupYellowLED.TabIndex = 52;
            // 
            // cbTagFoundYellowLED
            // 
            this.cbTagFoundYellowLED.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTagFoundYellowLED.FormattingEnabled = true;
            this.cbTagFoundYellowLED.Location = new Point(161, 166);
            this.cbTagFoundYellowLED.Name = "cbTagFoundYellowLED";
            this.cbTagFoundYellowLED.Size = new Size(56, 21);
            this.cbTagFoundYellowLED.TabIndex = 53;
            // 
            // cbTagTimeoutYellowLED
            // 
            this.cbTagTimeoutYellowLED.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTagTimeoutYellowLED.FormattingEnabled = true;
            this.cbTagTimeoutYellowLED.Location = new Point(161, 215);
            this.cbTagTimeoutYellowLED.Name = "cbTagTimeoutYellowLED";
            this.cbTagTimeoutYellowLED.Size = new Size(56, 21);
            this.cbTagTimeoutYellowLED.TabIndex = 54;
            // 
            // lBlue
            // 
            this.lBlue.BackColor = Color.DodgerBlue;
            this.lBlue.Location = new Point(163, 80);
            this.lBlue.Name = "lBlue";
            this.lBlue.Size = new Size(52, 17);
            this.lBlue.TabIndex = 55;
            this.lBlue.Text = "Blue";
            this.lBlue.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lBlue, "TWN4 Palon, TWN4 Slim");
            // 
            // SheetSignalling
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lBlue);
            this.Controls.Add(this.cbTagTimeoutYellowLED);
            this.Controls.Add(this.cbTagFoundYellowLED);
            this.Controls.Add(this.cbStartupYellowLED);
            this.Controls.Add(this.lYellow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lSeparator);
            this.Controls.Add(this.lCardTimeout);
            this.Controls.Add(this.cbTagTimeout);
            this.Controls.Add(this.lVolume);
            this.Controls.Add(this.cbTagTimeoutVolume);
            this.Controls.Add(this.cbTagFoundVolume);
            this.Controls.Add(this.cbStartupVolume);
            this.Controls.Add(this.btStandard);
            this.Controls.Add(this.cbTagTimeoutBeeper);
            this.Controls.Add(this.cbTagTimeoutGreenLED);
            this.Controls.Add(this.cbTagTimeoutRedLED);
            this.Controls.Add(this.lTimeoutValue);
            this.Controls.Add(this.cbTagFoundBeeper);
            this.Controls.Add(this.cbTagFoundGreenLED);
            this.Controls.Add(this.cbStartupBeeper);
            this.Controls.Add(this.cbStartupGreenLED);
            this.Controls.Add(this.cbTagFoundRedLED);
            this.Controls.Add(this.cbStartupRedLED);
            this.Controls.Add(this.lCardFound);
            this.Controls.Add(this.lStartup);
            this.Controls.Add(this.lBeeper);
            this.Controls.Add(this.lGreen);
            this.Controls.Add(this.lRed);
            this.Name = "SheetSignalling";
            this.Size = new Size(480, 360);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
