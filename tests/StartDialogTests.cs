/*
 * Opens each tool window of the start screen on a fresh reader from NewReader, starts its job by
 * method or handler, and checks the Messages list and the files the reader holds afterwards.
 * Windows that a handler opens are closed by a timer in ClickAndCancel, the way a user cancels
 * them. Image is a minimal firmware image whose header names a firmware and two version numbers,
 * which the log reports back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dallatix.Gecko;
using Xunit;
using static Dallatix.AppBlaster.Tests.TestSupport;

namespace Dallatix.AppBlaster.Tests
{
    /// <summary>
    /// The start window's tool dialogs, each on a new simulated reader in a temp folder.
    /// </summary>
    public class StartDialogTests
    {
        const string Image = "TWN4IMAGE\nFIRMWARE 0102 0100 TWN4_CKx312_STD\nEND\nA";

        /// <summary>
        /// Clicks Handler and closes the first window it opens (file dialog or message box), as
        /// the user does who cancels it.
        /// </summary>
        static void ClickAndCancel(Form Form, string Handler)
        {
            // Polls every 200 ms; using disposes the timer once Click returns.
            using (Timer Timer = new Timer() { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    // Any open form other than the one under test counts as the window the handler
                    // opened.
                    Form Opened = Application.OpenForms.Cast<Form>().FirstOrDefault(Open => Open != Form);
                    if (Opened == null) return;
                    // The timer is stopped before closing, so exactly one window is closed.
                    Timer.Stop();
                    Opened.Close();
                };
                Timer.Start();
                // Click does not return while the opened window is up; the timer's ticks run
                // inside its modal loop.
                Click(Form, Handler);
            }
        }

        /// <summary>
        /// The dialog's message list as text, after the messages sent from other threads.
        /// </summary>
        static string Messages(Form Form)
        {
            Application.DoEvents();
            // No lines are filtered here, so an empty string means the job logged nothing at all.
            return string.Join("\n", Field<ListBox>(Form, "lbMessages").Items.Cast<object>());
        }

        [Fact]
        public void ImageFromTheCommandLineIsProgrammedWhenTheDialogIsShown()
        {
            string WorkPath = NewReader();
            // A fresh reader reports no firmware, so the first pass expects "none".
            string Before = "none";
            // The same firmware with another payload is another image.
            foreach (string ImageFileName in new[] { WriteFile(WorkPath, "a.bix", Image), WriteFile(WorkPath, "b.bix", Image + "B") })
            {
                using (FormProgramFirmware Form = new FormProgramFirmware(ImageFileName))
                {
                    Form.Show();
                    Application.DoEvents();

                    string Log = Messages(Form);
                    Assert.Contains("\nFirmware before programming: " + Before + "\n", Log);
                    // Takes the text after the prefix on the one line that has it; it becomes the
                    // Before of the next pass.
                    string After = Log.Split('\n').Single(Line => Line.StartsWith("Firmware after programming: ")).Substring("Firmware after programming: ".Length);
                    Assert.StartsWith("TWN4_CKx312_STD 0102 (min. 0100), checksum ", After);
                    // Both images name the same firmware and versions, so only the checksum can
                    // tell them apart.
                    Assert.NotEqual(Before, After);
                    Assert.EndsWith("Restarting: OK\nDone.", Log);
                    Assert.Equal(File.ReadAllBytes(ImageFileName), SimulatedReader.Read("Firmware.bix"));
                    Before = After;
                }
            }
        }

        [Fact]
        public void CancelledChoiceChangesNothing()
        {
            NewReader();
            using (FormProgramFirmware Form = new FormProgramFirmware())
            {
                Form.Show();
                ClickAndCancel(Form, "btProgramImage_Click");
                // After cancelling, nothing is programmed and no message is logged.
                Assert.Null(SimulatedReader.Read("Firmware.bix"));
                Assert.Equal("", Messages(Form));
            }
            using (FormResetFileSystem Form = new FormResetFileSystem())
            {
                Form.Show();
                ClickAndCancel(Form, "btResetFileSystem_Click");
                // The file system still holds its files after the reset is cancelled.
                Assert.NotEmpty(Directory.GetFiles(SimulatedReader.PathOf("FileSystem")));
                Assert.Equal("", Messages(Form));
            }
        }

        [Fact]
        public void ProgramBLEModuleChecksAndProgramsTheImageOfItsFamilyOnce()
        {
            string WorkPath = NewReader();
            // The module identifier is set before the window opens, so the check sees that module.
            SimulatedReader.Set("BLEModule", "010C0000");
            using (FormProgramBLEModule Form = new FormProgramBLEModule())
            {
                Form.Show();
                Field<TextBox>(Form, "tbImage1").Text = WriteFile(WorkPath, "TWN4-BGM1XX (1.0.0).gbl", "GBLIMAGE\nVERSION 1.0.0\nEND\n");
                // Both image fields name the same image, so neither fits the detected module.
                Field<TextBox>(Form, "tbImage2").Text = Field<TextBox>(Form, "tbImage1").Text;

                Click(Form, "btCheckProgram_Click");
                Assert.Contains("Current BLE firmware: Unknown\n", Messages(Form));
                Assert.Contains("Error: \r\nThe specified image is not compatible with the\r\ndetected BLE module (BGM2XX).", Messages(Form));
                // The refused check programs nothing into the module.
                Assert.Null(SimulatedReader.Read("BLEModule.gbl"));

                Field<TextBox>(Form, "tbImage2").Text = WriteFile(WorkPath, "TWN4-BGM2XX (2.0.0).gbl", "GBLIMAGE\nVERSION 2.0.0\nEND\n");
                // With a matching image in the second field, the check programs it.
                Click(Form, "btCheckProgram_Click");
                Assert.EndsWith("BLE firmware after programming: 2.0.0\nDone.", Messages(Form));

                // A third check finds the firmware current and ends without a programming line.
                Click(Form, "btCheckProgram_Click");
                Assert.EndsWith("Current BLE firmware: 2.0.0\nExpected BLE firmware: 2.0.0\nDone.", Messages(Form));
            }
        }

        [Fact]
        public void ResetFileSystemEmptiesIt()
        {
            NewReader();
            using (FormResetFileSystem Form = new FormResetFileSystem())
            {
                Form.Show();
                Assert.NotEmpty(Directory.GetFiles(SimulatedReader.PathOf("FileSystem")));
                // Called directly, which skips the window that the button's handler opens first.
                Form.ResetFileSystem();
                Assert.EndsWith("Resetting file system: OK\nRestarting: OK\nDone.", Messages(Form));
                Assert.Empty(Directory.GetFiles(SimulatedReader.PathOf("FileSystem")));
            }
        }

        [Fact]
        public void CreateConfigCardWritesTheImageToTheCard()
        {
            string ImageFileName = WriteFile(NewReader(), "a.bix", Image);
            using (FormCreateConfigCardFromFirmware Form = new FormCreateConfigCardFromFirmware())
            {
                Form.Show();
                Form.CreateConfigCard(ImageFileName);
                Assert.EndsWith("Writing card: OK\n\nDone.", Messages(Form));
                // The card data is compared from offset 4, so the image must follow four leading
                // bytes unchanged.
                Assert.Equal(File.ReadAllBytes(ImageFileName), Tools.CopyBytesFrom(SimulatedReader.Read("Card.bin"), 4));
            }
        }

        [Theory]
        [InlineData(typeof(FormSetupSafetrust), "01000000", "1.0.3")]
        [InlineData(typeof(FormSetupKleverKey), "010C0000", "1.1.0")]
        [InlineData(typeof(FormSetupMobileBadge), "01010000", "2.0.1")]
        public void SetupProgramsTheBLEModuleWithTheShippedImage(Type FormType, string Module, string Version)
        {
            // Each setup window gets its own module identifier and must program its shipped image,
            // whose version the programmed file then reports.
            NewReader();
            SimulatedReader.Set("BLEModule", Module);
            using (Form Form = (Form)Activator.CreateInstance(FormType))
            {
                Form.Show();
                Click(Form, "btSetup_Click");
                Assert.EndsWith("BLE firmware after programming: " + Version + "\nDone.", Messages(Form));
                Assert.Equal(Version, GBLFile.GetVersion(SimulatedReader.Read("BLEModule.gbl")));
            }
        }

        [Fact]
        public void SetupWithoutItsImageFails()
        {
            NewReader();
            // Single requires exactly one shipped image to match. It is renamed aside for the test
            // and renamed back in finally, even when an assertion fails.
            string Shipped = Directory.GetFiles(Path.Combine(Application.StartupPath, "Firmware"), "TWN4-BGM2XX*Safetrust*.gbl").Single();
            File.Move(Shipped, Shipped + ".away");
            try
            {
                using (FormSetupSafetrust Form = new FormSetupSafetrust())
                {
                    Form.Show();
                    Click(Form, "btSetup_Click");
                    // The whole log is this single error line.
                    Assert.Equal("Error: No image found", Messages(Form));
                    Assert.Null(SimulatedReader.Read("BLEModule.gbl"));
                }
            }
            finally
            {
                File.Move(Shipped + ".away", Shipped);
            }
        }
    }
}
