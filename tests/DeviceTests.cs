/*
 * Runs the device jobs against the simulated reader that NewReader sets up, checking what they
 * write to its state files and what they report. The form tests call event handlers by name
 * through Click, reach private controls through Field, and read the form's message list through
 * Messages after each step. ActivateThenDeactivateKeyThroughFormManageSecurity also replaces the
 * user's security base in the registry and puts it back in its finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static Dallatix.AppBlaster.Tests.TestSupport;

namespace Dallatix.AppBlaster.Tests
{
    /// <summary>
    /// The device jobs, each on a new simulated reader in a temp folder.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// Collects everything written to it in Text; the lock serializes appends if writes come
        /// from more than one thread.
        /// </summary>
        class TextLogger : Logger
        {
            public StringBuilder Text = new StringBuilder();

            public override void Write(string Text)
            {
                lock (this.Text) this.Text.Append(Text);
            }
        }

        /// <summary>
        /// The form's message list as text, emptied for the next step.
        /// </summary>
        static string Messages(Form Form)
        {
            ListBox lbMessages = Field<ListBox>(Form, "lbMessages");
            // Items are joined with "\n" so that multi-line expectations match, and the list is
            // cleared so the next step's assertions see only its own messages.
            string Text = string.Join("\n", lbMessages.Items.Cast<object>());
            lbMessages.Items.Clear();
            return Text;
        }

        [Fact]
        public void MissingOrMalformedImageFailsWithItsMessage()
        {
            string WorkPath = NewReader();
            ToolChain ToolChain = new ToolChain(null, new TextLogger(), WorkPath);
            WriteFile(WorkPath, "text.bix", "no image");
            // The version field "102" has only three hex digits, so FlashImage's four-digit length
            // check rejects it.
            WriteFile(WorkPath, "version.bix", "TWN4IMAGE\nFIRMWARE 102 0100 TWN4_CKx312_STD\nEND\n");
            // With no END line, ReadLine eventually returns null, which becomes an empty line with
            // one field, so the Fields.Length check throws.
            WriteFile(WorkPath, "unended.bix", "TWN4IMAGE\nFIRMWARE 0102 0100 TWN4_CKx312_STD\n");

            // Reading the file fails before any parsing, so any exception type is accepted as long
            // as its message names the file.
            Assert.Contains("missing.bix", Assert.ThrowsAny<Exception>(() => ToolChain.ProgramFirmware("missing.bix")).Message);
            foreach (string Name in new string[] { "text.bix", "version.bix", "unended.bix" })
                Assert.Equal("\"" + Path.Combine(WorkPath, Name) + "\" is no firmware image", Assert.Throws<ApplicationException>(() => ToolChain.ProgramFirmware(Name)).Message);
        }

        [Fact]
        public void ActivateThenDeactivateKeyThroughFormManageSecurity()
        {
            NewReader();
            const string BaseKey = @"Software\Dallatix\AppBlaster\SecurityBase";
            // Saved is created before Base.Clear and written back only if the key existed
            // beforehand; the key tree is deleted either way.
            bool HadBase = Registry.CurrentUser.OpenSubKey(BaseKey) != null;
            SecurityBase Saved = new SecurityBase();
            try
            {
                SecurityBase Base = new SecurityBase();
                Base.Clear();
                SecurityBlock Block = new SecurityBlock("Site", "secret phrase", true, "Test");
                Base.Add(Block);
                Base.WriteToRegistry();
                string KeyID = Tools.ConvBytesToHexStringNoSpace(Block.GetKeyID());

                using (FormManageSecurity Form = new FormManageSecurity())
                {
                    Form.Show();
                    // The base holds only the block just added, so entry 0 is that block.
                    Field<ListView>(Form, "lvSecurityBase").Items[0].Selected = true;

                    Click(Form, "BtProgramSecurityBlock_Click");
                    string Log = Messages(Form);
                    Assert.Contains("  Remainging activations: 5\nRemainging deactivations: 5\n", Log);
                    // 30 bytes are the three new records: CUSTOM_KEY 2+16, CUSTOM_KEYID 2+4 and
                    // CUSTOM_KEYNAME "Site" 2+4.
                    Assert.EndsWith("Security State After Programming\n--------------------------------\nKey activated\n  Key ID:   " + KeyID + "\n  Key name: Site\nInfo block: 30 of 256 bytes used\n\nCustom key \"Site\" (key ID " + KeyID + ") is active.\nRestarting device: OK\nDone.", Log);

                    Click(Form, "BtProgramSecurityBlock_Click");
                    Assert.EndsWith("Error: The device is already programmed. Programming cannot be continued.", Messages(Form));

                    Click(Form, "btDeactivate_Click");
                    Log = Messages(Form);
                    // With the key active, the device reports Encrypted, so deactivations come first.
                    Assert.Contains("Remainging deactivations: 5\n  Remainging activations: 4\n", Log);
                    // 48 is 30 plus CLEAR_CUSTOM_KEY, which carries the 16-byte key: 2+16=18.
                    Assert.EndsWith("Key deactivated\nInfo block: 48 of 256 bytes used\n\nNo custom key is active.\nRestarting device: OK\nDone.", Log);

                    Click(Form, "btDeactivate_Click");
                    Assert.EndsWith("Error: There is nothing to deactivate.", Messages(Form));

                    // 0110 stands for boot loader V1.10, below the V1.20 the feature needs.
                    SimulatedReader.Set("BootLoader", "0110");
                    Click(Form, "BtReadStatus_Click");
                    Assert.EndsWith("Error: A boot loader version V1.20 or later is required for this feature", Messages(Form));
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(BaseKey, false);
                if (HadBase) Saved.WriteToRegistry();
            }
        }

        /// <summary>
        /// The program's checks of a code line against the device data, then the reader's
        /// refusal of a line that passes them: release codes are signed for one reader.
        /// </summary>
        [Fact]
        public void ProgramOptionChecksTheCodeAndTheReaderRefusesIt()
        {
            string WorkPath = NewReader();
            using (FormProgramOption Form = new FormProgramOption())
            {
                Click(Form, "btReadDeviceUID_MouseClick");
                string DeviceData = Messages(Form).Substring("Device data: ".Length);
                Assert.StartsWith("0000", DeviceData);
                // Snapshot of the info block, compared at the end to show that none of the cases
                // changed it.
                byte[] InfoBlock = SimulatedReader.Read("InfoBlock.bin");
                string ID = DeviceData.Substring(4);
                // A set-features record: type, length, enumerator, one feature byte, 20 signature bytes.
                string Record = ";2116" + "01" + "05" + new string('0', 40);
                // The record's length 0x16 = 22 bytes: 1 enumerator, 1 feature and 20 signature
                // bytes. The cases, in order: an all-F ID matches no device, a changed first byte
                // pair, a changed second byte pair, and enumerator 02 each fail a check; the last
                // line passes every check and only the reader refuses it.
                foreach (var Case in new[] { ("0000" + new string('F', ID.Length) + Record, "Not found"),
                    ("0100" + ID + Record, "Invalid code (1)"), ("0001" + ID + Record, "Invalid code (2)"),
                    (DeviceData + ";2116" + "02" + "05" + new string('0', 40), "Invalid code (3)"),
                    (DeviceData + Record, "Writing: Error: The reader refuses the release code") })
                {
                    Field<TextBox>(Form, "tbCodeFile").Text = WriteFile(WorkPath, "codes.csv", "DeviceID;TLV\n" + Case.Item1);
                    Click(Form, "btProgramOption_Click");
                    Assert.EndsWith(Case.Item2, Messages(Form));
                }

                Assert.Equal(InfoBlock, SimulatedReader.Read("InfoBlock.bin"));
                Click(Form, "btReadDeviceUID_MouseClick");
                // Reading the device data again must give the same result as before the writes.
                Assert.Equal("Device data: " + DeviceData, Messages(Form));
            }
        }
    }
}
