/*
 * Keeps a list of security blocks that the user can create, edit, delete, reorder and save, and
 * uses a selected block to program or clear the custom key on a TWN4 device. Each device action
 * calls Connect first, which opens the programmer and fills the shared Prog, BootVersion,
 * FirmwareInfo, InfoBlock and KeyInfo fields. LogStatus and the action steps then read those
 * fields, and Disconnect restarts the device firmware. All output goes through Log into the
 * message list box. Errors are caught in each handler and written to the log instead of being
 * shown in a dialog.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class FormManageSecurity : Form
    {
        #region Members

        /// <summary>
        /// Sends log lines into lbMessages; the Clear menu item empties it through this object.
        /// </summary>
        public ListBoxLogger lblMessages;
        private readonly Logger Log;
        /// <summary>
        /// The list view shows the blocks in this order, so a list view index is also an index into
        /// Base.
        /// </summary>
        private SecurityBase Base;
        private Programmer Prog;
        private Programmer.ReadVersionResult BootVersion;
        private Programmer.ReadFirmwareInfoResult FirmwareInfo;
        private TWN4.InfoFlash InfoBlock;
        private TWN4.InfoFlash.CustomKeyInfo KeyInfo;

        /// <summary>
        /// Bytes of free info flash that one key activation or one deactivation consumes; used only
        /// to estimate how many remain.
        /// </summary>
        private const int KeyActivationByteCnt = 30;
        private const int KeyDeactivationByteCnt = 18;

        #endregion
    
        #region Constructors / GUI Events

        /// <summary>
        /// The logger must be created and wired to the list box before anything can write to Log.
        /// </summary>
        public FormManageSecurity()
        {
            InitializeComponent();

            Log = new Logger();
            lblMessages = new ListBoxLogger(lbMessages);
            Log.AddLogger(lblMessages);
            
            Base = new SecurityBase();
            RebuildListview();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lblMessages.Clear();
        }

        /// <summary>
        /// Joins every message with a newline, so the copied text ends with a newline. Passing true
        /// to SetDataObject keeps the text on the clipboard after the application exits.
        /// </summary>
        private void copyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String StrFromListBox = "";
            for (int Index = 0; Index < lbMessages.Items.Count; Index++)
            {
                StrFromListBox += lbMessages.Items[Index].ToString() + Environment.NewLine;
            }

            Clipboard.SetDataObject(StrFromListBox, true);
        }
        
        #endregion

        #region Security Base

        /// <summary>
        /// Clearing and re-adding every block keeps list view indices aligned with Base; it also
        /// drops the current selection. PlainPassPhrase chooses whether key phrases are shown in
        /// readable form.
        /// </summary>
        private void RebuildListview(bool PlainPassPhrase = false)
        {
            lvSecurityBase.Items.Clear();
            foreach (SecurityBlock Block in Base)
            {
                lvSecurityBase.Items.Add(AppTools.GetListViewItem(Block, PlainPassPhrase));
            }
        }

        private void btCreate_Click(object sender, EventArgs e)
        {
            // Passing null opens the dialog for a new block; the list is only changed and saved
            // when the dialog returns OK.
            FormSecurityBlock Form = new FormSecurityBlock(null);
            if (Form.ShowDialog() != DialogResult.OK) return;

            Base.Add(Form.Result);
            Base.WriteToRegistry();
            RebuildListview();
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Throwing sends the message to the log through the catch below rather than
                // showing a dialog.
                if (lvSecurityBase.SelectedIndices.Count != 1)
                    throw new ApplicationException("Please select a security block.");

                int Index = lvSecurityBase.SelectedIndices[0];
                FormSecurityBlock Form = new FormSecurityBlock((SecurityBlock)lvSecurityBase.Items[Index].Tag);
                if (Form.ShowDialog() != DialogResult.OK) return;

                // Removing and then inserting at the same index replaces the block while keeping
                // its position in the list.
                Base.RemoveAt(Index);
                Base.Insert(Index, Form.Result);
                Base.WriteToRegistry();
                RebuildListview();
            }
            catch (Exception E)
            {
                Log.WriteLine("Error: " + E.Message);
            }
        }

        private void lvSecurityBase_DoubleClick(object sender, EventArgs e)
        {
            btEdit_Click(sender, e);
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // With no selection, delete does nothing and gives no message, unlike Edit.
            if (lvSecurityBase.SelectedIndices.Count != 1) return;
            if (MessageBox.Show("Are you sure to delete this item?", "Question", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes) return;

            int Index = lvSecurityBase.SelectedIndices[0];
            Base.RemoveAt(Index);
            Base.WriteToRegistry();
            RebuildListview();
        }

        private void btUp_Click(object sender, EventArgs e)
        {
            if (lvSecurityBase.SelectedIndices.Count != 1) return;
            int Index = lvSecurityBase.SelectedIndices[0];
            // The first item cannot move up; without this guard Insert would get index -1.
            if (Index == 0) return;
            SecurityBlock Block = Base[Index];
            Base.RemoveAt(Index);
            Base.Insert(Index - 1, Block);
            Base.WriteToRegistry();
            RebuildListview();
            // Reselects the moved block, because the rebuild cleared the selection, so repeated
            // clicks keep moving the same item.
            lvSecurityBase.Items[Index - 1].Selected = true;
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            if (lvSecurityBase.SelectedIndices.Count != 1) return;
            int Index = lvSecurityBase.SelectedIndices[0];
            // The last item cannot move down; Insert at Count would be valid but would not move
            // it.
            if (Index == lvSecurityBase.Items.Count - 1) return;
            SecurityBlock Block = Base[Index];
            Base.RemoveAt(Index);
            Base.Insert(Index + 1, Block);
            Base.WriteToRegistry();
            RebuildListview();
            lvSecurityBase.Items[Index + 1].Selected = true;
        }

        /// <summary>
        /// Key phrases are readable only while the button is held down.
        /// </summary>
        private void btViewPasswords_MouseDown(object sender, MouseEventArgs e)
        {
            RebuildListview(true);
        }

        private void btViewPasswords_MouseUp(object sender, MouseEventArgs e)
        {
            RebuildListview(false);
        }

        /// <summary>
        /// Restores the masked view if the pointer leaves the button while it is pressed, since
        /// MouseUp may then never reach this button.
        /// </summary>
        private void btViewPasswords_MouseLeave(object sender, EventArgs e)
        {
            btViewPasswords_MouseUp(null, null);
        }

        #endregion

        #region Core Functions

        /// <summary>
        /// Estimates how many activations and deactivations still fit in the free info flash. They
        /// alternate, and the first one counted is a deactivation if the device is encrypted now.
        /// Example with 100 free bytes on an unencrypted device: activation 100-30=70, deactivation
        /// 70-18=52, activation 52-30=22, deactivation 22-18=4, then 4 &lt; 30 stops, giving 2 and
        /// 2.
        /// </summary>
        private void CalculateRemainingDeActivations(out int RemainingActivationCnt, out int RemainingDeactivationCnt)
        {
            RemainingActivationCnt = 0;
            RemainingDeactivationCnt = 0;
            bool ProgFlip = BootVersion.DeviceType.Encrypted;
            // Free bytes are the info flash size minus the space already used.
            int cnt = InfoBlock.Data.Length - InfoBlock.UsedDataSpace;

            while (true)
            {
                if (ProgFlip)
                {
                    if (cnt < KeyDeactivationByteCnt) break;
                    RemainingDeactivationCnt++;
                    cnt -= KeyDeactivationByteCnt; 
                    ProgFlip = false;
                }
                else
                {
                    if (cnt < KeyActivationByteCnt) break;
                    RemainingActivationCnt++;
                    cnt -= KeyActivationByteCnt;
                    ProgFlip = true;
                }
            }
        }

        /// <summary>
        /// Must run before LogStatus, Disconnect or any info block write, because it sets every
        /// device field those use. Prog is cleared first so the catch blocks close only a
        /// programmer that was actually created.
        /// </summary>
        private void Connect(string Action)
        {
            Log.WriteLine();
            // Pads the heading with dashes to 70 characters.
            Log.WriteLine(("------ " + Action + " ").PadRight(70, '-'));
            Log.WriteLine();

            Prog = null;
            // The port name "USB" selects the USB bootloader connection; any other value is
            // treated as a serial port name.
            if (Settings.PortName == "USB")
            {
                Prog = new USBProgrammer(new BootloaderConnection());
            }
            else
            {
                Prog = new RS232Programmer(new RS232Connection(Settings.PortName));
            }

            TWN4 Device = new TWN4(Settings.PortName);
            Device.Log.AddLogger(Log);
            Device.StartBootloader();

            Device.Connect(Prog);

            Log.Write("Reading infos: ");
            BootVersion = Prog.ReadVersion();
            FirmwareInfo = Prog.ReadFirmwareInfo();
            // Reads 256 bytes of info flash starting at offset 0 and parses the custom key state
            // from them.
            InfoBlock = new TWN4.InfoFlash(Prog.ReadInfoBlock(0, 256));
            KeyInfo = new TWN4.InfoFlash.CustomKeyInfo(InfoBlock);
            // The device ID result is not stored here.
            Prog.ReadDeviceID();
            Log.WriteLine("OK");

            Device.ShowDeviceInfo(BootVersion, "Firmware", FirmwareInfo, null);

            // Devices are connected and their info logged before this check, so an old boot loader
            // is reported after its details are shown.
            if (BootVersion.Version < 0x0120)
                throw new ApplicationException(string.Format("A boot loader version V{0} or later is required for this feature", Programmer.ReadVersionResult.GetVersionString(0x0120)));

            int RemainingDeactivationCnt;
            int RemainingActivationCnt;
            CalculateRemainingDeActivations(out RemainingActivationCnt, out RemainingDeactivationCnt);

            // Lists first the count of the operation that would come next, given the current
            // encryption state.
            if (BootVersion.DeviceType.Encrypted)
            {
                Log.WriteLine("Remainging deactivations: {0}", RemainingDeactivationCnt);
                Log.WriteLine("  Remainging activations: {0}", RemainingActivationCnt);
            }
            else
            {
                Log.WriteLine("  Remainging activations: {0}", RemainingActivationCnt);
                Log.WriteLine("Remainging deactivations: {0}", RemainingDeactivationCnt);
            }
        }

        /// <summary>
        /// Starts the firmware before closing the programmer; the error paths only close it, so the
        /// device is not restarted after a failure.
        /// </summary>
        private void Disconnect()
        {
            Log.Write("Restarting device: ");
            Prog.StartFirmware();
            Prog.Close();
            Log.WriteLine("OK");
            Log.WriteLine("Done.");
        }

        private void LogStatus(string Status)
        {
            Log.WriteLine();
            Log.WriteLine(Status);
            // Underlines the heading with as many dashes as it has characters.
            Log.WriteLine("".PadRight(Status.Length, '-'));
            KeyInfo.Log(Log); 
            Log.WriteLine();
            Log.WriteLine(KeyInfo.StateString);
        }

        #endregion
    
        #region Action Buttons
        
        private void BtReadStatus_Click(object sender, EventArgs e)
        {
            try
            {
                Connect("Reading Security Status");
                LogStatus("Security State");
                Disconnect();
            }
            catch (Exception E)
            {
                if (Prog != null) Prog.Close();
                Log.WriteLine("Error: " + E.Message);
            }
        }

        private void BtProgramSecurityBlock_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvSecurityBase.SelectedIndices.Count != 1)
                    throw new ApplicationException("Please select a security block.");
                
                int Index = lvSecurityBase.SelectedIndices[0];
                SecurityBlock Block = Base[Index];

                Connect("Programming Security Block");
                LogStatus("Security State Before Programming");

                // Only an erased key area may be programmed; any other state stops before anything
                // is written.
                if (KeyInfo.State != TWN4.InfoFlash.CustomKeyInfo.States.ERASED)
                    throw new ApplicationException("The device is already programmed. Programming cannot be continued.");

                Log.Write("Programming security block: ");
                byte[] DataKey    = TWN4.InfoFlash.BuildTLV(TWN4.InfoFlash.Types.CUSTOM_KEY,     Block.GetKey());
                byte[] DataKeyID  = TWN4.InfoFlash.BuildTLV(TWN4.InfoFlash.Types.CUSTOM_KEYID,   Block.GetKeyID());
                // The block name is written as ASCII bytes.
                byte[] DataKeyName= TWN4.InfoFlash.BuildTLV(TWN4.InfoFlash.Types.CUSTOM_KEYNAME, Encoding.ASCII.GetBytes(Block.Name));

                // Checks the combined size of all three records before writing any of them, so a
                // lack of space never leaves only part of the key written.
                if ((DataKey.Length + DataKeyID.Length + DataKeyName.Length) > InfoBlock.Data.Length - InfoBlock.UsedDataSpace)
                    throw new ApplicationException("There is not enough space left to program data.");
                
                Prog.WriteInfoBlock(0, DataKey);
                Prog.WriteInfoBlock(0, DataKeyID);
                Prog.WriteInfoBlock(0, DataKeyName);

                Log.WriteLine("OK");

                // Re-reads the info flash so the logged state after programming comes from the
                // device, not from the data just sent.
                InfoBlock = new TWN4.InfoFlash(Prog.ReadInfoBlock(0, 256));
                KeyInfo = new TWN4.InfoFlash.CustomKeyInfo(InfoBlock);

                LogStatus("Security State After Programming");

                Disconnect();
            }
            catch (Exception E)
            {
                if (Prog != null) Prog.Close();
                Log.WriteLine("Error: " + E.Message);
            }
        }

        private void btDeactivate_Click(object sender, EventArgs e)
        {
            try
            {
                Connect("Deactivating Security Block");
                LogStatus("Security State Before Deactivation");

                // Only a VALID key can be cleared.
                if (KeyInfo.State != TWN4.InfoFlash.CustomKeyInfo.States.VALID)
                    throw new ApplicationException("There is nothing to deactivate.");

                // This local SecurityBase hides the Base field within this method, so the search
                // runs on a newly constructed instance.
                SecurityBase Base = new SecurityBase();
                SecurityBlock Block = Base.Find(delegate(SecurityBlock Item) 
                { 
                    // Blocks with an empty key phrase are skipped; others match when their key ID
                    // bytes equal the ID read from the device.
                    return ((Item.KeyPhrase.Length > 0) ? Tools.CompBytes(Item.GetKeyID(), KeyInfo.KeyID) : false);
                });
                
                if (Block == null)
                    throw new ApplicationException("Security block was not found in the security base.");     

                Log.Write("Deactivating security block: ");
                // The clear record carries the block's key, so the matching block is needed and
                // not only the key ID.
                byte[] DataClearKey = TWN4.InfoFlash.BuildTLV(TWN4.InfoFlash.Types.CLEAR_CUSTOM_KEY, Block.GetKey());

                if (DataClearKey.Length > InfoBlock.Data.Length - InfoBlock.UsedDataSpace)
                    throw new ApplicationException("There is not enough space left to program data.");

                Prog.WriteInfoBlock(0, DataClearKey);

                Log.WriteLine("OK");

                InfoBlock = new TWN4.InfoFlash(Prog.ReadInfoBlock(0, 256));
                KeyInfo = new TWN4.InfoFlash.CustomKeyInfo(InfoBlock);

                LogStatus("Security State After Deactivation");

                Disconnect();
            }
            catch (Exception E)
            {
                if (Prog != null) Prog.Close();
                Log.WriteLine("Error: " + E.Message);
            }
        }

        #endregion
       
        /// <summary>
        /// Settings.PortName is read again in every Connect, so a changed port takes effect on the
        /// next action.
        /// </summary>
        private void TsbSettings_Click(object sender, EventArgs e)
        {
            Settings.DoSettings();
        }
    }
}
