/*
 * Keeps a project's device options in drop-down lists and checkboxes, saves and loads them, and
 * writes them out as C source lines. Each drop-down holds small value objects that compare by
 * their number, so the Set helpers can find an entry by value and the Get helpers return that
 * number. SetDefault picks per-template values and decides what is visible. Deserialize runs
 * SetDefault first and then overwrites from the reader, and Serialize writes in the same order.
 * GenerateStartup and GenerateManifest read the current selections, so a value must be selected in
 * every list before they, Serialize or any Get method run.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Dallatix.AppBlaster {
    public partial class SheetOptions : UserControl {
        public const int SheetType = 5;
        /// <summary>
        /// Owning project form; SetDefault and GenerateManifest read the template type and the
        /// configured-project flag through it.
        /// </summary>
        private FormProject          fProject;
        private Logger               Log;

        /// <summary>
        /// Fills each list with its fixed choices but selects none, so the Get methods cannot be
        /// used until SetDefault or Deserialize has set a selection.
        /// </summary>
        public SheetOptions(FormProject fProject) {
            InitializeComponent();
            this.fProject = fProject;
            this.Log = fProject.Log;
            // Stored rate values; ToString shows each as 500 divided by the value, so 1 shows "500
            // Chars/s" and 50 shows "10 Chars/s".
            cbKeyboardRate.Items.Add(new KeyboardRateItem(1));
            cbKeyboardRate.Items.Add(new KeyboardRateItem(2));
            cbKeyboardRate.Items.Add(new KeyboardRateItem(5));
            cbKeyboardRate.Items.Add(new KeyboardRateItem(10));
            cbKeyboardRate.Items.Add(new KeyboardRateItem(20));
            cbKeyboardRate.Items.Add(new KeyboardRateItem(50));
            cbKeyboardLayout.Items.Add(new KeyboardLayoutItem(0));
            cbKeyboardLayout.Items.Add(new KeyboardLayoutItem(1));
            cbKeyboardLayout.Items.Add(new KeyboardLayoutItem(2));
            // OnOffItem is shared by three lists, but each list gets its own pair of instances;
            // matching works by value, not by reference.
            cbKeyboardSendAlt.Items.Add(new OnOffItem(false));
            cbKeyboardSendAlt.Items.Add(new OnOffItem(true));
            cbUSBSerialnumber.Items.Add(new USBSerNoItem(0));
            cbUSBSerialnumber.Items.Add(new USBSerNoItem(1));
            cbUSBSerialnumber.Items.Add(new USBSerNoItem(2));
            cbUSBRemoteWakeup.Items.Add(new OnOffItem(false));
            cbUSBRemoteWakeup.Items.Add(new OnOffItem(true));
            cbExecuteApp.Items.Add(new ExecuteAppItem(0));
            cbExecuteApp.Items.Add(new ExecuteAppItem(1));
            // Only -1 to 3 are listed here, although ToString also names 4, 5, 6 and 64; those
            // appear only if SetHostChannel appends them.
            cbHostChannel.Items.Add(new HostChannelItem(-1));
            cbHostChannel.Items.Add(new HostChannelItem(0));
            cbHostChannel.Items.Add(new HostChannelItem(1));
            cbHostChannel.Items.Add(new HostChannelItem(2));
            cbHostChannel.Items.Add(new HostChannelItem(3));
            cbWatchdog.Items.Add(new OnOffItem(false));
            cbWatchdog.Items.Add(new OnOffItem(true));
            cbUSBStack.Items.Add(new USBStackItem(0));
            cbUSBStack.Items.Add(new USBStackItem(1));
        }

        /// <summary>
        /// Drop-down entry wrapping a keyboard rate number; Equals and GetHashCode both use only
        /// Value, so two items with the same number count as the same entry.
        /// </summary>
        public class KeyboardRateItem {
            public int Value;
            public KeyboardRateItem(int Value) {
                this.Value = Value;
            }
            public override int GetHashCode() {
                return this.Value;
            }
            public override bool Equals(object obj) {
                if (ReferenceEquals(null, obj)) {
                    return false;
                }
                var other = obj as KeyboardRateItem;
                if (ReferenceEquals(null, other)) {
                    return false;
                }
                return (this.Value == other.Value);
            }
            public override String ToString() {
                // The value 0 is shown as if it were 1 so the division cannot fail; 0 and 1 both
                // display "500 Chars/s". Example: 10 gives 500 / 10 = 50, shown as "50 Chars/s".
                return (500 / (this.Value == 0 ? 1 : this.Value)).ToString() + " Chars/s";
            }
        }

        /// <summary>
        /// Throws if nothing is selected, because the cast yields null and reading Value fails.
        /// </summary>
        public int GetKeyboardRate() {
            return ((KeyboardRateItem)cbKeyboardRate.SelectedItem).Value;
        }

        /// <summary>
        /// ComboBox item lookup goes through Equals, so the new item matches a listed one with the
        /// same number. A number not in the list is appended and selected, so a value loaded from a
        /// file is still shown and written back unchanged; for example, 25 adds an entry shown as
        /// "20 Chars/s".
        /// </summary>
        private void SetKeyboardRate(int Time) {
            KeyboardRateItem Item = new KeyboardRateItem(Time);
            int Index = cbKeyboardRate.Items.IndexOf(Item);
            if (Index < 0) Index = cbKeyboardRate.Items.Add(Item);
            cbKeyboardRate.SelectedIndex = Index;
        }

        /// <summary>
        /// Drop-down entry for a keyboard layout number, compared by Value; numbers other than 0 to
        /// 2 display as "Unknown".
        /// </summary>
        public class KeyboardLayoutItem {
            public int Value;
            public KeyboardLayoutItem(int Value) {
                this.Value = Value;
            }
            public override int GetHashCode() {
                return this.Value;
            }
            public override bool Equals(object obj) {
                if (ReferenceEquals(null, obj)) {
                    return false;
                }
                var other = obj as KeyboardLayoutItem;
                if (ReferenceEquals(null, other)) {
                    return false;
                }
                return (this.Value == other.Value);
            }
            public override String ToString() {
                switch (this.Value) {
                case 0: return "English";
                case 1: return "German";
                case 2: return "French";
                default: return "Unknown";
                }
            }
        }

        public int GetKeyboardLayout() {
            return ((KeyboardLayoutItem)cbKeyboardLayout.SelectedItem).Value;
        }

        /// <summary>
        /// Same find-or-append pattern as SetKeyboardRate; an unlisted layout number becomes a new
        /// "Unknown" entry rather than being rejected.
        /// </summary>
        private void SetKeyboardLayout(int Layout) {
            KeyboardLayoutItem Item = new KeyboardLayoutItem(Layout);
            int Index = cbKeyboardLayout.Items.IndexOf(Item);
            if (Index < 0) Index = cbKeyboardLayout.Items.Add(Item);
            cbKeyboardLayout.SelectedIndex = Index;
        }

        /// <summary>
        /// Two-state entry used by the send-ALT, remote wakeup and watchdog lists; the hash is 1
        /// for true and 0 for false, which agrees with Equals.
        /// </summary>
        public class OnOffItem {
            public bool Value;
            public OnOffItem(bool Value) {
                this.Value = Value;
            }
            public override int GetHashCode() {
                return this.Value ? 1 : 0;
            }
            public override bool Equals(object obj) {
                if (ReferenceEquals(null, obj)) {
                    return false;
                }
                var other = obj as OnOffItem;
                if (ReferenceEquals(null, other)) {
                    return false;
                }
                return (this.Value == other.Value);
            }
            public override String ToString() {
                if (!this.Value) return "Off";
                else return "On";
            }
        }

        public bool GetKeyboardSendAlt() {
            return ((OnOffItem)cbKeyboardSendAlt.SelectedItem).Value;
        }

        private void SetKeyboardSendAlt(bool Value) {
            OnOffItem Item = new OnOffItem(Value);
            int Index = cbKeyboardSendAlt.Items.IndexOf(Item);
            if (Index < 0) Index = cbKeyboardSendAlt.Items.Add(Item);
            cbKeyboardSendAlt.SelectedIndex = Index;
        }

        /// <summary>
        /// Drop-down entry for the USB serial number mode; 0 to 2 have names and anything else
        /// displays "Unknown".
        /// </summary>
        public class USBSerNoItem {
            public int Value;
            public USBSerNoItem(int Value) {
                this.Value = Value;
            }
            public override int GetHashCode() {
                return this.Value;
            }
            public override bool Equals(object obj) {
                if (ReferenceEquals(null, obj)) {
                    return false;
                }
                var other = obj as USBSerNoItem;
                if (ReferenceEquals(null, other)) {
                    return false;
                }
                return (this.Value == other.Value);
            }
            public override String ToString() {
                switch (this.Value) {
                case 0: return "Off";
                case 1: return "Device UID";
                case 2: return "Production Serial Number";
                default: return "Unknown";
                }
            }
        }

        public int GetUSBSerialnumber() {
            return ((USBSerNoItem)cbUSBSerialnumber.SelectedItem).Value;
        }

        /// <summary>
        /// Serialize stores this value as a byte, so only values that fit in a byte come back
        /// unchanged after a save and reload.
        /// </summary>
        private void SetUSBSerialnumber(int Value) {
            USBSerNoItem Item = new USBSerNoItem(Value);
            int Index = cbUSBSerialnumber.Items.IndexOf(Item);
            if (Index < 0) Index = cbUSBSerialnumber.Items.Add(Item);
            cbUSBSerialnumber.SelectedIndex = Index;
        }

        public bool GetUSBRemoteWakeup() {
            return ((OnOffItem)cbUSBRemoteWakeup.SelectedItem).Value;
        }

        private void SetUSBRemoteWakeup(bool Value) {
            OnOffItem Item = new OnOffItem(Value);
            int Index = cbUSBRemoteWakeup.Items.IndexOf(Item);
            if (Index < 0) Index = cbUSBRemoteWakeup.Items.Add(Item);
            cbUSBRemoteWakeup.SelectedIndex = Index;
        }

        /// <summary>
        /// Drop-down entry for the app start mode; only 0 and 1 are listed and named.
        /// </summary>
        public class ExecuteAppItem {
            public int Value;
            public ExecuteAppItem(int Value) {
                this.Value = Value;
            }
            public override int GetHashCode() {
                return this.Value;
            }
            public override bool Equals(object obj) {
                if (ReferenceEquals(null, obj)) {
                    return false;
                }
                var other = obj as ExecuteAppItem;
                if (ReferenceEquals(null, other)) {
                    return false;
                }
                return (this.Value == other.Value);
            }
            public override String ToString() {
                switch (this.Value) {
                case 0: return "Auto";
                case 1: return "Always";
                default: return "Unknown";
                }
            }
        }

        public int GetExecuteApp() {
            return ((ExecuteAppItem)cbExecuteApp.SelectedItem).Value;
        }

        private void SetExecuteApp(int Value) {
            ExecuteAppItem Item = new ExecuteAppItem(Value);
            int Index = cbExecuteApp.Items.IndexOf(Item);
            if (Index < 0) Index = cbExecuteApp.Items.Add(Item);
            cbExecuteApp.SelectedIndex = Index;
        }

        /// <summary>
        /// Drop-down entry for the host output channel; -1 is listed and handled by
        /// GenerateStartup, which writes nothing for it.
        /// </summary>
        public class HostChannelItem {
            public int Value;
            public HostChannelItem(int Value) {
                this.Value = Value;
            }
            public override int GetHashCode() {
                return this.Value;
            }
            public override bool Equals(object obj) {
                if (ReferenceEquals(null, obj)) {
                    return false;
                }
                var other = obj as HostChannelItem;
                if (ReferenceEquals(null, other)) {
                    return false;
                }
                return (this.Value == other.Value);
            }
            /// <summary>
            /// Maps a channel number to the C constant name written by GenerateStartup. Only 0 to 3
            /// are handled; any other number, including 4, 5, 6 and 64 that ToString can name,
            /// throws an ApplicationException.
            /// </summary>
            public static String GetCDefinition(int Value) {
                switch (Value) {
                case 0: return "CHANNEL_NONE";
                case 1: return "CHANNEL_USB";
                case 2: return "CHANNEL_COM1";
                case 3: return "CHANNEL_COM2";
                default: throw new ApplicationException("The specified host channel is not supported");
                }
            }
            public override String ToString() {
                switch (this.Value) {
                case -1: return "Default (Cable detect)";
                case 0: return "None (Suppress output)";
                case 1: return "USB";
                case 2: return "COM1";
                case 3: return "COM2";
                case 4: return "I²C (Slave)";
                case 5: return "COM3";
                case 6: return "SPI (Slave)";
                case 64: return "BLE";
                default: return "Unknown";
                }
            }
        }

        public int GetHostChannel() {
            return ((HostChannelItem)cbHostChannel.SelectedItem).Value;
        }

        /// <summary>
        /// Find-or-append like the other setters; a loaded channel number outside -1 to 3 is
        /// appended and selected.
        /// </summary>
        private void SetHostChannel(int Value) {
            HostChannelItem Item = new HostChannelItem(Value);
            int Index = cbHostChannel.Items.IndexOf(Item);
            if (Index < 0) Index = cbHostChannel.Items.Add(Item);
            cbHostChannel.SelectedIndex = Index;
        }

        public bool GetWatchdog() {
            return ((OnOffItem)cbWatchdog.SelectedItem).Value;
        }

        private void SetWatchdog(bool Value) {
            OnOffItem Item = new OnOffItem(Value);
            int Index = cbWatchdog.Items.IndexOf(Item);
            if (Index < 0) Index = cbWatchdog.Items.Add(Item);
            cbWatchdog.SelectedIndex = Index;
        }

        /// <summary>
        /// Drop-down entry for the USB stack choice; its list is hidden in the designer and shown
        /// only through SetDefault.
        /// </summary>
        public class USBStackItem {
            public int Value;
            public USBStackItem(int Value) {
                this.Value = Value;
            }
            public override int GetHashCode() {
                return this.Value;
            }
            public override bool Equals(object obj) {
                if (ReferenceEquals(null, obj)) {
                    return false;
                }
                var other = obj as USBStackItem;
                if (ReferenceEquals(null, other)) {
                    return false;
                }
                return (this.Value == other.Value);
            }
            public override String ToString() {
                switch (this.Value) {
                case 0: return "HID Keyboard";
                case 1: return "HID Reports (Solreno)";
                default: return "Unknown";
                }
            }
        }

        public int GetUSBStack() {
            return ((USBStackItem)cbUSBStack.SelectedItem).Value;
        }

        /// <summary>
        /// Called in SetDefault and Deserialize, so the hidden list still has a selection and
        /// GetUSBStack does not fail during Serialize.
        /// </summary>
        private void SetUSBStack(int Value) {
            USBStackItem Item = new USBStackItem(Value);
            int Index = cbUSBStack.Items.IndexOf(Item);
            if (Index < 0) Index = cbUSBStack.Items.Add(Item);
            cbUSBStack.SelectedIndex = Index;
        }

        /// <summary>
        /// The write order here must stay in step with the read order in Deserialize, because the
        /// reads there pass no field names. Adding a field means appending it at the same position
        /// in both methods.
        /// </summary>
        public void Serialize(ProjectWriter bw) {
            bw.DescendStructure("Options");
            bw.WriteBool(ckAcceptConfigCard.Checked, "AcceptConfigCard");
            bw.WriteBool(ckAcceptUpgradeCard.Checked, "AcceptUpgradeCard");
            bw.WriteInt (GetKeyboardRate(), "KeyboardRate");
            bw.WriteInt (GetKeyboardLayout(), "KeyboardLayout");
            bw.WriteBool(GetKeyboardSendAlt(), "KeyboardSendAlt");
            bw.WriteBool(GetWatchdog(), "Watchdog");
            // The int is narrowed to a byte here; any bits above the low eight are dropped, so 258
            // would be written as 2.
            bw.WriteByte((byte)GetUSBSerialnumber(), "USBSerialnumber");
            bw.WriteBool(GetUSBRemoteWakeup(), "USBRemoteWakeup");
            bw.WriteInt (GetExecuteApp(), "ExecuteApp");
            bw.WriteInt (GetHostChannel(), "HostChannel");
            bw.WriteString(tbDefinitions.Text, "Definitions");
            bw.WriteInt (GetUSBStack(), "USBStack");
            bw.AscendStructure();
        }

        /// <summary>
        /// SetDefault runs first so every list has a selection and the controls hold template
        /// defaults before anything is read.
        /// </summary>
        public void Deserialize(ProjectReader br) {
            SetDefault();
            // Two-argument reads are given the value SetDefault just placed in the control, or a
            // fixed value, as their second argument; the single-argument reads pass only the
            // position in the sequence.
            ckAcceptConfigCard.Checked = br.ReadBool(23, ckAcceptConfigCard.Checked);
            ckAcceptUpgradeCard.Checked = br.ReadBool(23, ckAcceptUpgradeCard.Checked);
            SetKeyboardRate(br.ReadInt());
            SetKeyboardLayout(br.ReadInt(30, 0));
            SetKeyboardSendAlt(br.ReadBool(30, false));
            SetWatchdog(br.ReadBool(30, true));
            // Read as a byte to match the WriteByte in Serialize; any other read width here would
            // shift every later field.
            SetUSBSerialnumber(br.ReadByte());
            SetUSBRemoteWakeup(br.ReadBool());
            SetExecuteApp(br.ReadInt());
            SetHostChannel(br.ReadInt(34, -1));
            tbDefinitions.Text = br.ReadString(21, "");
            SetUSBStack(br.ReadInt(29, 0));
        }

        /// <summary>
        /// Sets visibility and values from the project's template type. Most options are shown only
        /// for configured projects. The USB stack is shown only for SOLRENO, and the host channel
        /// for every template but PAC. The values set here are also the base that Deserialize
        /// overwrites.
        /// </summary>
        public void SetDefault() {
            // Requires the project's application template to be set up, since the template type
            // drives every choice below.
            ProjectTemplate.CustomTypes Type = fProject.shAppTemplate.ProjectTemplate.CustomType;
            btDefault.Visible = fProject.IsConfiguredProject;
            ckAcceptConfigCard.Visible = fProject.IsConfiguredProject;
            ckAcceptUpgradeCard.Visible = fProject.IsConfiguredProject;
            lKeyboardRate.Visible = fProject.IsConfiguredProject;
            cbKeyboardRate.Visible = fProject.IsConfiguredProject;
            lKeyboardLayout.Visible = fProject.IsConfiguredProject;
            cbKeyboardLayout.Visible = fProject.IsConfiguredProject;
            lKeyboardSendAlt.Visible = fProject.IsConfiguredProject;
            cbKeyboardSendAlt.Visible = fProject.IsConfiguredProject;
            lUSBSerialnumber.Visible = fProject.IsConfiguredProject;
            cbUSBSerialnumber.Visible = fProject.IsConfiguredProject;
            lUSBRemoteWakeup.Visible = fProject.IsConfiguredProject;
            cbUSBRemoteWakeup.Visible = fProject.IsConfiguredProject;
            lExecuteApp.Visible = fProject.IsConfiguredProject;
            cbExecuteApp.Visible = fProject.IsConfiguredProject;
            lWatchdog.Visible = fProject.IsConfiguredProject;
            cbWatchdog.Visible = fProject.IsConfiguredProject;
            // Even in a configured project, PAC hides the host channel as well as the stack list.
            // Only SOLRENO can show the stack list, which matches the check in GenerateManifest.
            switch (Type) {
            case ProjectTemplate.CustomTypes.PAC:
                this.lUSBStack.Visible = false;
                this.cbUSBStack.Visible = false;
                this.lHostChannel.Visible = false;
                this.cbHostChannel.Visible = false;
                break;
            case ProjectTemplate.CustomTypes.SOLRENO:
                this.lUSBStack.Visible = fProject.IsConfiguredProject;
                this.cbUSBStack.Visible = fProject.IsConfiguredProject;
                this.lHostChannel.Visible = fProject.IsConfiguredProject;
                this.cbHostChannel.Visible = fProject.IsConfiguredProject;
                break;
            default:
                this.lUSBStack.Visible = false;
                this.cbUSBStack.Visible = false;
                this.lHostChannel.Visible = fProject.IsConfiguredProject;
                this.cbHostChannel.Visible = fProject.IsConfiguredProject;
                break;
            }
            // Sets which card kinds the device accepts per template; templates not named here
            // accept neither.
            switch (Type) {
            case ProjectTemplate.CustomTypes.STANDARD:
                ckAcceptConfigCard.Checked = false;
                ckAcceptUpgradeCard.Checked = true;
                break;
            case ProjectTemplate.CustomTypes.OBREFEN:
                ckAcceptConfigCard.Checked = true;
                ckAcceptUpgradeCard.Checked = true;
                break;
            case ProjectTemplate.CustomTypes.SOLRENO:
                ckAcceptConfigCard.Checked = true;
                ckAcceptUpgradeCard.Checked = true;
                break;
            default:
                ckAcceptConfigCard.Checked = false;
                ckAcceptUpgradeCard.Checked = false;
                break;
            }
            // These four templates default to mode 2 ("Production Serial Number"); all others
            // start with the serial number off.
            switch (Type) {
            case ProjectTemplate.CustomTypes.FENRIVO_CMFP:
            case ProjectTemplate.CustomTypes.FENRIVO_KEYBOARD:
            case ProjectTemplate.CustomTypes.OBREFEN:
            case ProjectTemplate.CustomTypes.SOLRENO:
                SetUSBSerialnumber(2);
                break;
            default:
                SetUSBSerialnumber(0);
                break;
            }
            // Selects the stored rate value 10, which shows as "50 Chars/s".
            SetKeyboardRate(10);
            SetKeyboardLayout(0);
            SetKeyboardSendAlt(false);
            SetUSBRemoteWakeup(false);
            // These three templates default to mode 1 ("Always"); the rest use mode 0 ("Auto").
            switch (Type) {
            case ProjectTemplate.CustomTypes.PAC:
            case ProjectTemplate.CustomTypes.MISABEX:
            case ProjectTemplate.CustomTypes.TELMERIO_IBEACON:
                SetExecuteApp(1);
                break;
            default:
                SetExecuteApp(0);
                break;
            }
            // -1 keeps the channel at its listed default, so GenerateStartup writes no channel
            // line unless the user picks another one.
            SetHostChannel(-1);
            SetWatchdog(true);
            SetUSBStack(0);
            // Only this template starts with a preset definitions string; every other template
            // clears the box, dropping any text the user entered.
            if (Type == ProjectTemplate.CustomTypes.TELMERIO_IBEACON) {
                tbDefinitions.Text = "LOGGING=0;FORCERESET=0;PROCESSTODSWIPTES=1";
            } else {
                tbDefinitions.Text = "";
            }
        }

        /// <summary>
        /// Puts every value back to the template defaults and discards the user's edits; the button
        /// is visible only for configured projects.
        /// </summary>
        private void btDefault_Click(object sender, EventArgs e) {
            SetDefault();
        }

        /// <summary>
        /// Writes at most one C statement. With the default of -1 nothing is written; any value
        /// other than -1 to 3 makes GetCDefinition throw, and no partial line is written.
        /// </summary>
        public void GenerateStartup(StreamWriter sw) {
            int HostChannel = GetHostChannel();
            if (HostChannel == -1) return;
            sw.WriteLine("    SetHostChannel(" + HostChannelItem.GetCDefinition(HostChannel) + ");");
        }

        /// <summary>
        /// Writes a C byte array of entries that each give a tag, a length of 1 or 2 and a value,
        /// and ends it with TLV_END. Each value is the current selection in a control, whether or
        /// not that control is visible.
        /// </summary>
        public void GenerateManifest(StreamWriter sw) {
            sw.WriteLine();
            sw.WriteLine("const byte AppManifest[] =");
            sw.WriteLine("{");
            // Only this template gets fixed USB VID and PID entries, each two bytes long, ahead of
            // the option entries.
            if (fProject.shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.FENRIVO_KEYBOARD) {
                sw.WriteLine("    USB_VID, 2, USB_WORD(0x171B),");
                sw.WriteLine("    USB_PID, 2, USB_WORD(0x2001),");
            }
            // The raw stored rate value goes out, not the rate shown in the list; "50 Chars/s"
            // writes 10.
            sw.WriteLine("    USB_KEYBOARDREPEATRATE, 1, {0},", GetKeyboardRate());
            // Layout 2 maps to French and 1 to German; any other number, including unlisted ones,
            // falls back to English.
            sw.WriteLine("    USB_KEYBOARDLAYOUT, 1, {0},", GetKeyboardLayout() == 2 ? "USB_KEYBOARDLAYOUT_FRENCH" : GetKeyboardLayout() == 1 ? "USB_KEYBOARDLAYOUT_GERMAN" : "USB_KEYBOARDLAYOUT_ENGLISH");
            sw.WriteLine("    USB_KEYBOARDSENDALTCODES, 1, {0},", GetKeyboardSendAlt() ? "USB_KEYBOARDSENDALTCODES_ON" : "USB_KEYBOARDSENDALTCODES_OFF");
            // Mode 2 maps to production and 1 to device UID; every other value is written as off.
            sw.WriteLine("    USB_SERIALNUMBER, 1, {0},", GetUSBSerialnumber() == 2 ? "USB_SERIALNUMBER_PRODUCTION" : GetUSBSerialnumber() == 1 ? "USB_SERIALNUMBER_DEVICEUID" : "USB_SERIALNUMBER_OFF");
            sw.WriteLine("    USB_SUPPORTREMOTEWAKEUP, 1, {0},", GetUSBRemoteWakeup() ? "USB_SUPPORTREMOTEWAKEUP_ON" : "USB_SUPPORTREMOTEWAKEUP_OFF");
            // Only 0 maps to the auto constant; any other number is written as always.
            sw.WriteLine("    EXECUTE_APP, 1, {0},", GetExecuteApp() == 0 ? "EXECUTE_APP_AUTO" : "EXECUTE_APP_ALWAYS");
            sw.WriteLine("    ENABLE_WATCHDOG, 1, {0},", GetWatchdog() ? "WATCHDOG_ON" : "WATCHDOG_OFF");
            // The stack entry appears only for SOLRENO, the only template whose stack combo can be
            // shown. The value goes out as its raw number.
            if (fProject.shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.SOLRENO) {
                sw.WriteLine("    USB_STACK, 1, {0},", GetUSBStack().ToString());
            }
            // Closes the entry list; any new entry must be written before this line.
            sw.WriteLine("    TLV_END");
            sw.WriteLine("};");
        }
    }
}
