/*
 * A dialog that enables licensed options on a device by appending a release-code record to info
 * block 0 of the device. ReadDeviceData opens a bootloader connection and walks the records in the
 * block. It folds every set and clear record into a 16-byte option bitfield and notes how many
 * such records exist and where free space begins. btProgramOption_Click parses the release-code
 * file with ReadCSVFile and looks up this device's entry. It checks that the entry was made for
 * the current block state, writes the entry, and restarts the firmware. All progress and errors go
 * through Log to the message list box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dallatix.AppBlaster.Properties;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Form for programming OPTION values.
    /// </summary>
    public class FormProgramOption : System.Windows.Forms.Form
    {
        /// <summary>
        /// UI listbox related..
        /// </summary>
        public ListBoxLogger lblMessages;

        /// <summary>
        /// Logger for log messages displayed in the UI listbox..
        /// </summary>
        private Logger Log;

        /// <summary>
        /// Initializes the Form for options programming.
        /// </summary>
        public FormProgramOption()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Add a logger to handle log messages
            Log = new Logger();

            // Set up text box to see the actual operations
            lblMessages = new ListBoxLogger(this.lbMessages);
            // Every Log.Write and Log.WriteLine in the handlers reaches the list box only through
            // this registration, so it must stay in the constructor after InitializeComponent has
            // created lbMessages.
            Log.AddLogger(lblMessages);
        }

        /// <summary>
        /// Holds a release code.
        /// </summary>
        private class ReleaseCode
        {
            /// <summary>
            /// Taken from the first byte of the 14-byte DeviceID column, and later compared with
            /// the number of feature records already on the device.
            /// </summary>
            public int BlockNo;
            /// <summary>
            /// Taken from the second byte of the DeviceID column, and later compared with the
            /// info-block offset where the next record would go.
            /// </summary>
            public int Address;
            /// <summary>
            /// Whatever Tools.CopyBytesFrom returns from offset 2 of the DeviceID column; this is
            /// what gets matched against the ID read from the device.
            /// </summary>
            public byte[] DeviceID;
            /// <summary>
            /// The complete record as written to the info block, including its type byte, length
            /// byte, enumerator, feature bytes and hash.
            /// </summary>
            public byte[] TLV;

            public ReleaseCode(int BlockNo, int Address, byte[] DeviceID, byte[] TLV)
            {
                this.BlockNo = BlockNo;
                this.Address = Address;
                this.DeviceID = DeviceID;
                this.TLV = TLV;
            }
        }

        #region read csv file

        /// <summary>
        /// Any problem throws ApplicationException, so the caller gets either a full list or
        /// nothing. A file holding only the header yields an empty list and logs "0 records read".
        /// A blank trailing line splits into one field and aborts the whole read.
        /// </summary>
        private void ReadCSVFile(string FileName, out List<ReleaseCode> ReleaseCodes)
        {
            Log.Write("Reading file: ");
            string[] lines = File.ReadAllLines(FileName);

            if (lines.Length < 1)
            {
                throw new ApplicationException("Input file is too short");
            }

            // Check header
            string header = lines[0];
            if (header != "DeviceID;TLV")
            {
                throw new ApplicationException("Unexpected header");
            }

            // Check whether fields are in the right order
            string[] headerFields = header.Split(new char[] { ';' });
            if (headerFields.Length != 2)
            {
                throw new ApplicationException("Header must contain 2 fields");
            }


            // Process all lines
            ReleaseCodes = new List<ReleaseCode>();
            for (int i = 1; i < lines.Length; i++)
            {
                string[] Elements = lines[i].Split(new char[] { ';' });

                if (Elements.Length != 2)
                {
                    throw new ApplicationException("2 fields expected in line #" + (i + 1));
                }

                // Get DeviceID field
                string EntryDeviceIDStr = Elements[0];
                // 28 hex characters give 14 bytes, which the check after conversion expects as 4 +
                // 10.
                if (EntryDeviceIDStr.Length != 28)
                {
                    throw new ApplicationException("Unexpected length of DeviceID in line #" + (i + 1));
                }

                // Convert DeviceID field
                byte[] EntryDeviceID = Tools.ConvTwoHexCharsPerByteToBytes(EntryDeviceIDStr);
                if (EntryDeviceID.Length != (4 + 10))
                {
                    throw new ApplicationException("Length of DeviceID is wrong in line #" + (i + 1));
                }

                // Get TLV field
                string EntryTLVStr = Elements[1];
                // An even length of 48 to 78 hex characters converts to 24 to 39 bytes. For
                // example, 78 characters give 39 bytes.
                if ((EntryTLVStr.Length % 2 != 0) || (EntryTLVStr.Length < 48) || (EntryTLVStr.Length > 78))
                {
                    throw new ApplicationException("Unexpected length of TLV in line #" + (i + 1));
                }

                // Get TLV field
                byte[] EntryTLV = Tools.ConvTwoHexCharsPerByteToBytes(EntryTLVStr);
                // 39 is 2 header bytes + 1 enumerator + SHA1HASHSIZE + FEATURES_MAX_LENGTH, the
                // largest record ReadDeviceData accepts. 24 leaves room for at least one feature
                // byte.
                if ((EntryTLV.Length < 24) || (EntryTLV.Length > 39))
                {
                    throw new ApplicationException("Length of TLV ID is wrong in line #" + (i + 1));
                }

                // Check for duplicate entry
                if (ReleaseCodes.Find(Item => Tools.CompBytes(EntryDeviceID, Item.DeviceID)) == null)
                {
                    // Add entry
                    ReleaseCodes.Add(new ReleaseCode(EntryDeviceID[0], EntryDeviceID[1], Tools.CopyBytesFrom(EntryDeviceID, 2), EntryTLV));
                }
            }

            Log.WriteLine("{0} records read", ReleaseCodes.Count);
        }
        #endregion

        /// <summary>
        /// Structure for holding device data.
        /// </summary>
        public class DeviceData
        {
            /// <summary>
            /// Number of TYPE_SET_FEATURES and TYPE_CLEAR_FEATURES records found on the device.
            /// </summary>
            public int BlockNo;
            /// <summary>
            /// Offset within info block 0 where the record walk stopped, i.e. where a new record is
            /// written.
            /// </summary>
            public int Address;
            public byte[] ID;

            public DeviceData(int BlockNo, int Address, byte[] ID)
            {
                this.BlockNo = BlockNo;
                this.Address = Address;
                this.ID = ID;
            }

            /// <summary>
            /// Builds a string representation of the DeviceData object.
            /// </summary>
            /// <returns>The string.</returns>
            public override string ToString()
            {
                // Two hex digits each for BlockNo and Address followed by the ID bytes. This
                // mirrors the DeviceID column of the release-code file, so the logged string can
                // be sent out to obtain codes.
                return BlockNo.ToString("X2") + Address.ToString("X2") + Tools.ConvBytesToHexStringNoSpace(ID);
            }
        };

        /// <summary>
        /// Reads data neccessry for programming options.
        /// </summary>
        /// <param name="Device">Returns TWN4 object.</param>
        /// <param name="Prog">Returns Programmer object.</param>
        /// <param name="DeviceData">Returns DeviceData
        /// object.</param>
        /// <returns>Bitfield representing the permitted options.</returns>
        private byte[] ReadDeviceData(out TWN4 Device, out Programmer Prog, out DeviceData DeviceData)
        {

            // The connection in Prog is left open on return; callers must Close it, and
            // btProgramOption_Click keeps using it to write.
            int NumBlocks;

            Log.Write("Device data: ");
            // The bootloader is started on the TWN4 object before a programmer is created and
            // attached, because the info-block and device-ID reads below go through that
            // programmer.
            Device = new TWN4(Settings.PortName);
            Device.StartBootloader();

            // The literal port name "USB" selects the USB bootloader path; any other name is used
            // as a serial port name.
            if (Settings.PortName == "USB")
            {
                Prog = new USBProgrammer(new BootloaderConnection());
            }
            else
            {
                Prog = new RS232Programmer(new RS232Connection(Settings.PortName));
            }
            Device.Connect(Prog);

            // Read Info block 0 (256 bytes)
            byte[] InfoBlock = Prog.ReadInfoBlock(0x00, 0x100);

            // Check structure of Info block
            NumBlocks = 0;
            // After the loop, Pos is the offset of the first 0xFF type byte, or the end of the
            // block. That value becomes DeviceData.Address.
            int Pos = 0;
            // Read DeviceID
            byte[] _DeviceID = Prog.ReadDeviceID();
            // Starts all zero; records are applied in stored order, so a later record can undo
            // bits from an earlier one.
            byte[] OptionsBitfield = new byte[FEATURES_MAX_LENGTH];

            while (Pos < InfoBlock.Length)
            {
                int StartPos = Pos;
                // Each record is laid out as a type byte, a count byte, and then count payload
                // bytes. For feature records the payload is an enumerator, the feature bytes and a
                // SHA1-sized hash.
                int BlockType = InfoBlock[Pos];

                // Is Info Block empty?
                if (BlockType == 0xFF)
                {
                    // Pos is left on the 0xFF byte so that a new record is appended exactly there.
                    break;
                }

                // Check total block number.
                Pos++;
                // Guarantees the count byte exists before it is read.
                if (Pos >= InfoBlock.Length) throw new ApplicationException("Invalid info block");

                byte BlockCount = InfoBlock[Pos++];
                // Rejects payloads running past the block. For example, Pos 250 with count 10
                // gives 250 > 246, which throws.
                if (Pos > InfoBlock.Length - BlockCount) throw new ApplicationException("Invalid info block");

                Pos += BlockCount;

                // Only continue with the following blocks when of type TYPE_CLEAR_FEATURES or
                // TYPE_SET_FEATURES
                if ((BlockType != TYPE_SET_FEATURES) && (BlockType != TYPE_CLEAR_FEATURES))
                {
                    // Records of other types are skipped but still advance Pos, and they do not
                    // count toward NumBlocks.
                    continue;
                }

                // Counted before validation, so the first feature record must carry enumerator 1,
                // the second 2, and so on.
                NumBlocks++;

                // Check Length field
                if (BlockCount > (1 + SHA1HASHSIZE + FEATURES_MAX_LENGTH))
                {
                    // The accepted count range is 21 to 37: the enumerator plus the 20-byte hash
                    // plus 0 to 16 feature bytes.
                    throw new ApplicationException("Features too long");
                }
                else if (BlockCount < (1 + SHA1HASHSIZE))
                {
                    throw new ApplicationException("Features too short");
                }

                // Check enumerator
                if (InfoBlock[StartPos + 2] != NumBlocks)
                {
                    throw new ApplicationException("Invalid enumerator of feature block");
                }

                // For example, a count of 25 gives 25 - 1 - 20 = 4 feature bytes. Those are
                // applied to OptionsBitfield[0..3], and the hash bytes are not read here.
                int NumSetBytes = BlockCount - 1 - SHA1HASHSIZE;

                // Invert bitmask for clearing features
                switch (BlockType)
                {
                    case TYPE_CLEAR_FEATURES:
                    {
                        for (int i = 0; i < NumSetBytes; i++)
                        {
                            // Clearing ANDs with the inverted byte. For example, bitfield 0x0F
                            // with record byte 0x03 becomes 0x0C.
                            OptionsBitfield[i] &= (byte)~InfoBlock[StartPos + 3 + i];
                        }
                        break;
                    }
                    case TYPE_SET_FEATURES:
                    {
                        for (int i = 0; i < NumSetBytes; i++)
                        {
                            // Setting ORs the record byte in. For example, 0x0C with 0x30 becomes
                            // 0x3C.
                            OptionsBitfield[i] |= InfoBlock[StartPos + 3 + i];
                        }
                        break;
                    }
                }
            }

            // Build structure containing return values
            DeviceData = new DeviceData(
                NumBlocks,
                Pos,
                _DeviceID
                );

            // Return values
            Log.WriteLine(DeviceData.ToString());
            return OptionsBitfield;
        }

        #region Event handlers
        /// <summary>
        /// Click event handler for reading device data.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The mouse click event args.</param>
        private void btReadDeviceUID_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Reads and logs the device data only; the options bitfield is discarded and the
            // connection is closed.
            try
            {
                TWN4 Device;
                Programmer Prog;
                DeviceData DeviceData;
                byte[] OptionsBitfield;

                OptionsBitfield = ReadDeviceData(out Device, out Prog, out DeviceData);

                // End connection
                Prog.Close();
            }
            catch (Exception ex)
            {
                // Any failure, from the connection or from a malformed info block, only ends up as
                // a line in the message list.
                Log.WriteLine("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Click event handler for selecting CSV file.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The event args.</param>
        private void btSelectCodeFile_Click(object sender, System.EventArgs e)
        {
            // The chosen path is only stored in tbCodeFile; the file is read later, when Program
            // Option is clicked.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Apps, Firmware (*.csv)|*.csv|All Files (*.*)|*.*";
            ofd.Title = "Select a Code File";

            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            tbCodeFile.Text = ofd.FileName;
        }

        /// <summary>
        /// Click event handler for programming options.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The event args.</param>
        private void btProgramOption_Click(object sender, System.EventArgs e)
        {
            // Declared outside the loop because its final value tells whether and where the device
            // ID was found.
            int i;

            try
            {
                List<ReleaseCode> ReleaseCodes;
                // The file is parsed before the device is contacted, so a bad file fails without
                // opening a connection.
                ReadCSVFile(tbCodeFile.Text, out ReleaseCodes);

                TWN4 Device;
                Programmer Prog;
                DeviceData DeviceData;

                // Read device data
                byte[] OptionsBitfield = ReadDeviceData(out Device, out Prog, out DeviceData);

                // Search for device ID
                Log.Write("Searching device ID: ");
                // Linear search; the first entry whose ID matches the device ID wins.
                for (i = 0; i < ReleaseCodes.Count; i++)
                {
                    if (Tools.CompBytes(ReleaseCodes[i].DeviceID, DeviceData.ID))
                    {
                        break;
                    }
                }

                // i equal to the list count means the loop finished without a match.
                if (i >= ReleaseCodes.Count)
                {
                    throw new ApplicationException("Not found");
                }

                ReleaseCode ReleaseCode = ReleaseCodes[i];
                Log.WriteLine("Found");

                // Compare data
                Log.Write("Checking data: ");
                // A code is only valid for the exact record count and free offset it was issued
                // for. Writing any other feature record changes both values and invalidates the
                // code.
                if (ReleaseCode.BlockNo != DeviceData.BlockNo)
                {
                    throw new ApplicationException("Invalid code (1)");
                }
                else if (ReleaseCode.Address != DeviceData.Address)
                {
                    throw new ApplicationException("Invalid code (2)");
                }
                else if (ReleaseCode.TLV[2] != (DeviceData.BlockNo + 1))
                {
                    throw new ApplicationException("Invalid code (3)");
                }
                Log.WriteLine("OK");

                // Cut off clear or set flag and length field
                byte[] OptionsMask = Tools.CopyBytesFrom(ReleaseCode.TLV, 2, ReleaseCode.TLV.Length - 2 - SHA1HASHSIZE - 1);

                // Check which currently activated flags will be cleared
                byte[] ClearMask = new byte[OptionsMask.Length];
                int maskMaxPos = -1;
                for (int k = 0; k < OptionsMask.Length; k++)
                {
                    // Bits currently enabled that the new mask does not contain.
                    ClearMask[k] = (byte)(OptionsBitfield[k] & (~OptionsMask[k]));
                    if (ClearMask[k] != 0)
                    {
                        maskMaxPos = k;
                    }
                }
                // Trimmed to the last nonzero byte. If no bit is set, maskMaxPos stays -1 and the
                // length becomes 0.
                ClearMask = Tools.CopyBytesFrom(ClearMask, 0, maskMaxPos + 1);

                // Check whether options will be overwritten
                byte[] DangerousMask = new byte[OptionsMask.Length];
                maskMaxPos = -1;
                for (int k = 0; k < OptionsMask.Length; k++)
                {
                    // Bits the new mask would enable that are not enabled now, trimmed the same
                    // way as ClearMask.
                    DangerousMask[k] = (byte)(OptionsMask[k] & (~OptionsBitfield[k]));
                    if (DangerousMask[k] != 0)
                    {
                        maskMaxPos = k;
                    }
                }
                DangerousMask = Tools.CopyBytesFrom(DangerousMask, 0, maskMaxPos + 1);

                // The record must fit inside the 256-byte block read earlier. For example, Address
                // 0xF0 (240) with a 24-byte TLV gives 264 > 0x100, which throws.
                if ((DeviceData.Address + ReleaseCode.TLV.Length) > 0x100)
                {
                    throw new ApplicationException("Not enough bytes left for enabling the options!");
                }

                // End connection
                Log.Write("Writing: ");
                // The whole TLV is written at the free offset, so it becomes the next record found
                // by a later walk in ReadDeviceData.
                Prog.WriteInfoBlock(DeviceData.Address, ReleaseCode.TLV);
                Log.WriteLine("OK");

                Log.Write("Restarting: ");
                // Leaves the bootloader so the device runs its firmware again.
                Prog.StartFirmware();
                Log.WriteLine("OK");

                Prog.Close();

                Log.WriteLine("Done.");
            }
            catch (Exception ex)
            {
                // Exceptions from any step, including a missing or malformed file, end up here as
                // a logged message.
                Log.WriteLine("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Click event handler for invoking settings dialog.
        /// </summary>
        /// <param name="sender">The menu strip item.</param>
        /// <param name="e">The event args.</param>
        private void tsbSettings_Click(object sender, System.EventArgs e)
        {
            // Settings.PortName is read fresh in every ReadDeviceData call, so a change here
            // applies to the next read or programming attempt.
            Settings.DoSettings();
        }


        #endregion

        #region listbox actions

        /// <summary>
        /// Click event handler for clearing the message box.
        /// </summary>
        /// <param name="sender">The menu strip.</param>
        /// <param name="e">The event args.</param>
        private void clearToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            lblMessages.Clear();
        }

        /// <summary>
        /// Click event handler for copying message box content to the clipboard.
        /// </summary>
        /// <param name="sender">The menu strip.</param>
        /// <param name="e">The event args.</param>
        private void copyAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Every list box line is joined with a newline. Passing true to SetDataObject keeps
            // the text on the clipboard after the application exits.
            string Text = "";
            for (int i = 0; i < lbMessages.Items.Count; i++)
            {
                Text += lbMessages.Items[i] + System.Environment.NewLine;
            }

            Clipboard.SetDataObject(Text, true);
        }

        /// <summary>
        /// Click event handler for copying message box content to the clipboard.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The event args.</param>
        private void btCopyAll_Click(object sender, EventArgs e)
        {
            // Same text building as the context-menu Copy All handler.
            string Text = "";
            for (int i = 0; i < lbMessages.Items.Count; i++)
            {
                Text += lbMessages.Items[i] + System.Environment.NewLine;
            }

            Clipboard.SetDataObject(Text, true);
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Whether to dispose or not.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created parts such as the context menu, so they are
            // released only on an explicit dispose.
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgramOption));
            this.gbOptionStep4 = new System.Windows.Forms.GroupBox();
            this.btProgramOption = new System.Windows.Forms.Button();
            this.gbOptionStep3 = new System.Windows.Forms.GroupBox();
            this.lImageFile = new System.Windows.Forms.Label();
            this.tbCodeFile = new System.Windows.Forms.TextBox();
            this.btSelectCodeFile = new System.Windows.Forms.Button();
            this.gbMessages = new System.Windows.Forms.GroupBox();
            this.lbMessages = new System.Windows.Forms.ListBox();
            this.cmsLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTools = new System.Windows.Forms.ToolStrip();
            this.tsbSettings = new System.Windows.Forms.ToolStripButton();
            this.gbOptionStep1 = new System.Windows.Forms.GroupBox();
            this.btCopyAll = new System.Windows.Forms.Button();
            this.btReadDeviceData = new System.Windows.Forms.Button();
            this.gbOptionStep2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbOptionStep4.SuspendLayout();
            this.gbOptionStep3.SuspendLayout();
            this.gbMessages.SuspendLayout();
            this.cmsLog.SuspendLayout();
            this.tsTools.SuspendLayout();
            this.gbOptionStep1.SuspendLayout();
            this.gbOptionStep2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOptionStep4
            // 
            this.gbOptionStep4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOptionStep4.Controls.Add(this.btProgramOption);
            this.gbOptionStep4.Location = new System.Drawing.Point(12, 327);
            this.gbOptionStep4.Name = "gbOptionStep4";
            this.gbOptionStep4.Size = new System.Drawing.Size(451, 69);
            this.gbOptionStep4.TabIndex = 33;
            this.gbOptionStep4.TabStop = false;
            this.gbOptionStep4.Text = "Step 4";
            // 
            // btProgramOption
            // 
            this.btProgramOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btProgramOption.Location = new System.Drawing.Point(300, 17);
            this.btProgramOption.Name = "btProgramOption";
            this.btProgramOption.Size = new System.Drawing.Size(120, 40);
            this.btProgramOption.TabIndex = 83;
            this.btProgramOption.Text = "Program Option";
            this.btProgramOption.UseVisualStyleBackColor = true;
            this.btProgramOption.Click += new System.EventHandler(this.btProgramOption_Click);
            // 
            // gbOptionStep3
            // 
            this.gbOptionStep3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOptionStep3.Controls.Add(this.lImageFile);
            this.gbOptionStep3.Controls.Add(this.tbCodeFile);
            this.gbOptionStep3.Controls.Add(this.btSelectCodeFile);
            this.gbOptionStep3.Location = new System.Drawing.Point(12, 222);
            this.gbOptionStep3.Name = "gbOptionStep3";
            this.gbOptionStep3.Size = new System.Drawing.Size(451, 99);
            this.gbOptionStep3.TabIndex = 32;
            this.gbOptionStep3.TabStop = false;
            this.gbOptionStep3.Text = "Step 3 - Select File with Release Codes";
            // 
            // lImageFile
            // 
            this.lImageFile.AutoSize = true;
            this.lImageFile.Location = new System.Drawing.Point(13, 24);
            this.lImageFile.Name = "lImageFile";
            this.lImageFile.Size = new System.Drawing.Size(82, 13);
            this.lImageFile.TabIndex = 32;
            this.lImageFile.Text = "Release Codes:";
            // 
            // tbCodeFile
            // 
            this.tbCodeFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCodeFile.Location = new System.Drawing.Point(101, 21);
            this.tbCodeFile.Name = "tbCodeFile";
            this.tbCodeFile.Size = new System.Drawing.Size(319, 20);
            this.tbCodeFile.TabIndex = 82;
            // 
            // btSelectCodeFile
            // 
            this.btSelectCodeFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelectCodeFile.Location = new System.Drawing.Point(300, 47);
            this.btSelectCodeFile.Name = "btSelectCodeFile";
            this.btSelectCodeFile.Size = new System.Drawing.Size(120, 40);
            this.btSelectCodeFile.TabIndex = 81;
            this.btSelectCodeFile.Text = "Select Code File";
            this.btSelectCodeFile.UseVisualStyleBackColor = true;
            this.btSelectCodeFile.Click += new System.EventHandler(this.btSelectCodeFile_Click);
            // 
            // gbMessages
            // 
            this.gbMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMessages.Controls.Add(this.lbMessages);
            this.gbMessages.Location = new System.Drawing.Point(12, 402);
            this.gbMessages.Name = "gbMessages";
            this.gbMessages.Size = new System.Drawing.Size(451, 178);
            this.gbMessages.TabIndex = 34;
            this.gbMessages.TabStop = false;
            this.gbMessages.Text = "Messages";
            // 
            // lbMessages
            // 
            this.lbMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMessages.ContextMenuStrip = this.cmsLog;
            this.lbMessages.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMessages.FormattingEnabled = true;
            this.lbMessages.HorizontalExtent = 10000;
            this.lbMessages.HorizontalScrollbar = true;
            this.lbMessages.IntegralHeight = false;
            this.lbMessages.ItemHeight = 14;
            this.lbMessages.Location = new System.Drawing.Point(6, 19);
            this.lbMessages.Name = "lbMessages";
            this.lbMessages.Size = new System.Drawing.Size(439, 153);
            this.lbMessages.TabIndex = 0;
            // 
            // cmsLog
            // 
            this.cmsLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.copyAllToolStripMenuItem});
            this.cmsLog.Name = "cmsLog";
            this.cmsLog.Size = new System.Drawing.Size(120, 48);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            this.copyAllToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.copyAllToolStripMenuItem.Text = "Copy All";
            this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.copyAllToolStripMenuItem_Click);
            // 
            // tsTools
            // 
            this.tsTools.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSettings});
            this.tsTools.Location = new System.Drawing.Point(0, 0);
            this.tsTools.Name = "tsTools";
            this.tsTools.Size = new System.Drawing.Size(475, 39);
            this.tsTools.TabIndex = 35;
            this.tsTools.Text = "Tools";
            // 
            // tsbSettings
            // 
            this.tsbSettings.Image = global::Dallatix.AppBlaster.Properties.Resources.Dallatix_Settings_32x32;
            this.tsbSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSettings.Name = "tsbSettings";
            this.tsbSettings.Size = new System.Drawing.Size(85, 36);
            this.tsbSettings.Text = "Settings";
            this.tsbSettings.Click += new System.EventHandler(this.tsbSettings_Click);
            // 
            // gbOptionStep1
            // 
            this.gbOptionStep1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOptionStep1.Controls.Add(this.btReadDeviceData);
            this.gbOptionStep1.Location = new System.Drawing.Point(12, 42);
            this.gbOptionStep1.Name = "gbOptionStep1";
            this.gbOptionStep1.Size = new System.Drawing.Size(451, 69);
            this.gbOptionStep1.TabIndex = 36;
            this.gbOptionStep1.TabStop = false;
            this.gbOptionStep1.Text = "Step 1 - Read Device Data";
            // 
            // btCopyAll
            // 
            this.btCopyAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCopyAll.Location = new System.Drawing.Point(300, 48);
            this.btCopyAll.Name = "btCopyAll";
            this.btCopyAll.Size = new System.Drawing.Size(120, 40);
            this.btCopyAll.TabIndex = 84;
            this.btCopyAll.Text = "Copy Messages to Clipboard";
            this.btCopyAll.UseVisualStyleBackColor = true;
            this.btCopyAll.Click += new System.EventHandler(this.btCopyAll_Click);
            // 
            // btReadDeviceData
            // 
            this.btReadDeviceData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btReadDeviceData.Location = new System.Drawing.Point(300, 18);
            this.btReadDeviceData.Name = "btReadDeviceData";
            this.btReadDeviceData.Size = new System.Drawing.Size(120, 40);
            this.btReadDeviceData.TabIndex = 83;
            this.btReadDeviceData.Text = "Read Device Data";
            this.btReadDeviceData.UseVisualStyleBackColor = true;
            this.btReadDeviceData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btReadDeviceUID_MouseClick);
            // 
            // gbOptionStep2
            // 
            this.gbOptionStep2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOptionStep2.Controls.Add(this.btCopyAll);
            this.gbOptionStep2.Controls.Add(this.label1);
            this.gbOptionStep2.Location = new System.Drawing.Point(12, 117);
            this.gbOptionStep2.Name = "gbOptionStep2";
            this.gbOptionStep2.Size = new System.Drawing.Size(451, 99);
            this.gbOptionStep2.TabIndex = 37;
            this.gbOptionStep2.TabStop = false;
            this.gbOptionStep2.Text = "Step 2 - Purchase Release Codes from Dallatix";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 65);
            this.label1.TabIndex = 33;
            this.label1.Text = "Please send collected device data to Dallatix.\r\n\r\nDepending on required options, Dallatix returns\r\na file with release codes, which allow to program\r\nrequested options.";
            // 
            // FormProgramOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 592);
            this.Controls.Add(this.gbOptionStep2);
            this.Controls.Add(this.gbOptionStep1);
            this.Controls.Add(this.tsTools);
            this.Controls.Add(this.gbMessages);
            this.Controls.Add(this.gbOptionStep4);
            this.Controls.Add(this.gbOptionStep3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormProgramOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Program Option";
            this.gbOptionStep4.ResumeLayout(false);
            this.gbOptionStep3.ResumeLayout(false);
            this.gbOptionStep3.PerformLayout();
            this.gbMessages.ResumeLayout(false);
            this.cmsLog.ResumeLayout(false);
            this.tsTools.ResumeLayout(false);
            this.tsTools.PerformLayout();
            this.gbOptionStep1.ResumeLayout(false);
            this.gbOptionStep2.ResumeLayout(false);
            this.gbOptionStep2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Type byte of a record whose feature bytes are cleared from the bitfield.
        /// </summary>
        public const byte TYPE_CLEAR_FEATURES = 0x20;
        /// <summary>
        /// Type byte of a record whose feature bytes are ORed into the bitfield.
        /// </summary>
        public const byte TYPE_SET_FEATURES = 0x21;
        /// <summary>
        /// Size of the hash that trails each feature record, counted in every length calculation
        /// above.
        /// </summary>
        public const int SHA1HASHSIZE = 20;
        /// <summary>
        /// Size of OptionsBitfield and the largest number of feature bytes a record may carry.
        /// </summary>
        public const byte FEATURES_MAX_LENGTH = 16;

        private System.Windows.Forms.GroupBox gbOptionStep4;
        private System.Windows.Forms.Button btProgramOption;
        private System.Windows.Forms.GroupBox gbOptionStep3;
        private System.Windows.Forms.Label lImageFile;
        private System.Windows.Forms.TextBox tbCodeFile;
        private System.Windows.Forms.Button btSelectCodeFile;
        private System.Windows.Forms.GroupBox gbMessages;
        private System.Windows.Forms.ListBox lbMessages;
        private System.Windows.Forms.ToolStrip tsTools;
        private System.Windows.Forms.ToolStripButton tsbSettings;
        private System.Windows.Forms.GroupBox gbOptionStep1;
        private System.Windows.Forms.Button btReadDeviceData;
        private System.Windows.Forms.GroupBox gbOptionStep2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip cmsLog;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripMenuItem copyAllToolStripMenuItem;
        private Button btCopyAll;
    }
}
