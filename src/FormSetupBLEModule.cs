/*
 * Programs the TWN4's BLE module with the firmware of one solution. The constructor keeps the
 * solution's search key, gives the base class the dialog title, builds the controls and only then
 * fills in the info text. Clicking the button looks up one image for each module family and hands
 * both to BLETools in CHECKPROGRAM mode, which reports to Log. The three subclasses only fix the
 * search key and the shown name.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Prepares the TWN4 for a solution that runs on its BLE module: programs the module with
    /// that solution's firmware from the Firmware folder beside the program, unless it has it
    /// already. The images are named TWN4-BGM1XX[...]Solution[...].gbl and
    /// TWN4-BGM2XX[...]Solution[...].gbl, with the version in brackets at the end.
    /// </summary>
    public class FormSetupBLEModule : FormDeviceTool
    {
        /// <summary>
        /// Search key that is put between wildcards in the image patterns; the shown name is passed
        /// separately.
        /// </summary>
        private string Solution;

        public FormSetupBLEModule(string Solution, string SolutionName) : base("Setup TWN4 for " + SolutionName, 69)
        {
            this.Solution = Solution;
            // Must run before the next line, because lInfo is created here.
            InitializeComponent();
            lInfo.Text = "Programs the BLE module of the TWN4\r\nwith the firmware for " + SolutionName + ".";
        }

        private void btSetup_Click(object sender, System.EventArgs e)
        {
            try
            {
                // For Solution "KleverKey" the pattern is "TWN4-BGM1XX*KleverKey*.gbl" in the
                // Firmware folder.
                string ImageName1 = AppTools.GetTransparentImageName("Firmware", "TWN4-BGM1XX*" + Solution + "*.gbl");
                string ImageName2 = AppTools.GetTransparentImageName("Firmware", "TWN4-BGM2XX*" + Solution + "*.gbl");
                BLETools.ProgramBLEModule(this, Log, BLETools.BLEProgramMode.CHECKPROGRAM, ImageName1, ImageName2);
            }
            catch (Exception ex)
            {
                // Failures go to the log instead of escaping the click handler, so the dialog
                // stays open.
                Log.WriteLine("Error: " + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.lInfo = new System.Windows.Forms.Label();
            this.btSetup = new System.Windows.Forms.Button();
            this.gbJob.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbJob
            // 
            this.gbJob.Controls.Add(this.lInfo);
            this.gbJob.Controls.Add(this.btSetup);
            this.gbJob.Text = "BLE Module";
            // 
            // lInfo
            // 
            this.lInfo.AutoSize = true;
            this.lInfo.Location = new System.Drawing.Point(13, 24);
            this.lInfo.Name = "lInfo";
            this.lInfo.Size = new System.Drawing.Size(234, 26);
            this.lInfo.TabIndex = 0;
            // 
            // btSetup
            // 
            this.btSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSetup.Location = new System.Drawing.Point(300, 17);
            this.btSetup.Name = "btSetup";
            this.btSetup.Size = new System.Drawing.Size(120, 40);
            this.btSetup.TabIndex = 1;
            this.btSetup.Text = "Setup TWN4";
            this.btSetup.UseVisualStyleBackColor = true;
            this.btSetup.Click += new System.EventHandler(this.btSetup_Click);
            // 
            // FormSetupBLEModule
            // 
            this.Name = "FormSetupBLEModule";
            this.gbJob.ResumeLayout(false);
            this.gbJob.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lInfo;
        private System.Windows.Forms.Button btSetup;
    }

    public class FormSetupSafetrust : FormSetupBLEModule
    {
        public FormSetupSafetrust() : base("Safetrust", "Safetrust")
        {
        }
    }

    public class FormSetupKleverKey : FormSetupBLEModule
    {
        public FormSetupKleverKey() : base("KleverKey", "KleverKey")
        {
        }
    }

    public class FormSetupMobileBadge : FormSetupBLEModule
    {
        /// <summary>
        /// The search key "MobileBadge" differs from the shown name, so the two are not
        /// interchangeable.
        /// </summary>
        public FormSetupMobileBadge() : base("MobileBadge", "Mobile Badge BLE NFC")
        {
        }
    }
}
