/*
 * Dialog tool for the BLE module of the TWN4: the user names one firmware image per module family,
 * then reads the module's version, checks and programs it, or forces programming. The three action
 * buttons differ only in the mode they pass to BLETools.ProgramBLEModule; each also hands over
 * this form, its Log and both image paths exactly as they stand in the text boxes. Apart from
 * those two text boxes the form keeps no state between clicks.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Reads the firmware version of the TWN4's BLE module or programs it with the image of its
    /// module family (BGM1XX or BGM2XX).
    /// </summary>
    public class FormProgramBLEModule : FormDeviceTool
    {
        public FormProgramBLEModule() : base("Program Firmware of BLE Module", 128)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Family only shapes the dialog title; the chosen path goes into tbImage. A cancelled
        /// dialog returns null and leaves the box, and any path typed there by hand, unchanged.
        /// </summary>
        private void SelectImage(TextBox tbImage, string Family)
        {
            string ImageFileName = SelectFile("BLE Firmware (*.gbl)|*.gbl|All Files (*.*)|*.*", "Select a TWN4-" + Family + " Firmware Image");
            if (ImageFileName != null)
            {
                tbImage.Text = ImageFileName;
            }
        }

        private void btSelectImage1_Click(object sender, System.EventArgs e)
        {
            SelectImage(tbImage1, "BGM1XX");
        }

        private void btSelectImage2_Click(object sender, System.EventArgs e)
        {
            SelectImage(tbImage2, "BGM2XX");
        }

        private void btReadVersion_Click(object sender, System.EventArgs e)
        {
            // Both paths are passed even when only reading the version, and an empty box goes
            // through as an empty string.
            BLETools.ProgramBLEModule(this, Log, BLETools.BLEProgramMode.READVERSION, tbImage1.Text, tbImage2.Text);
        }

        private void btCheckProgram_Click(object sender, System.EventArgs e)
        {
            BLETools.ProgramBLEModule(this, Log, BLETools.BLEProgramMode.CHECKPROGRAM, tbImage1.Text, tbImage2.Text);
        }

        private void btForceProgram_Click(object sender, System.EventArgs e)
        {
            BLETools.ProgramBLEModule(this, Log, BLETools.BLEProgramMode.FORCEPROGRAM, tbImage1.Text, tbImage2.Text);
        }

        private void InitializeComponent()
        {
            this.lImage1 = new System.Windows.Forms.Label();
            this.tbImage1 = new System.Windows.Forms.TextBox();
            this.btSelectImage1 = new System.Windows.Forms.Button();
            this.lImage2 = new System.Windows.Forms.Label();
            this.tbImage2 = new System.Windows.Forms.TextBox();
            this.btSelectImage2 = new System.Windows.Forms.Button();
            this.btReadVersion = new System.Windows.Forms.Button();
            this.btCheckProgram = new System.Windows.Forms.Button();
            this.btForceProgram = new System.Windows.Forms.Button();
            this.gbJob.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbJob
            // 
            this.gbJob.Controls.Add(this.lImage1);
            this.gbJob.Controls.Add(this.tbImage1);
            this.gbJob.Controls.Add(this.btSelectImage1);
            this.gbJob.Controls.Add(this.lImage2);
            this.gbJob.Controls.Add(this.tbImage2);
            this.gbJob.Controls.Add(this.btSelectImage2);
            this.gbJob.Controls.Add(this.btReadVersion);
            this.gbJob.Controls.Add(this.btCheckProgram);
            this.gbJob.Controls.Add(this.btForceProgram);
            this.gbJob.Text = "BLE Firmware Images";
            // 
            // lImage1
            // 
            this.lImage1.AutoSize = true;
            this.lImage1.Location = new System.Drawing.Point(13, 24);
            this.lImage1.Name = "lImage1";
            this.lImage1.Size = new System.Drawing.Size(82, 13);
            this.lImage1.TabIndex = 0;
            this.lImage1.Text = "BGM1XX Image:";
            // 
            // tbImage1
            // 
            this.tbImage1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbImage1.Location = new System.Drawing.Point(101, 21);
            this.tbImage1.Name = "tbImage1";
            this.tbImage1.Size = new System.Drawing.Size(250, 20);
            this.tbImage1.TabIndex = 1;
            // 
            // btSelectImage1
            // 
            this.btSelectImage1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelectImage1.Location = new System.Drawing.Point(357, 19);
            this.btSelectImage1.Name = "btSelectImage1";
            this.btSelectImage1.Size = new System.Drawing.Size(63, 23);
            this.btSelectImage1.TabIndex = 2;
            this.btSelectImage1.Text = "Select...";
            this.btSelectImage1.UseVisualStyleBackColor = true;
            this.btSelectImage1.Click += new System.EventHandler(this.btSelectImage1_Click);
            // 
            // lImage2
            // 
            this.lImage2.AutoSize = true;
            this.lImage2.Location = new System.Drawing.Point(13, 53);
            this.lImage2.Name = "lImage2";
            this.lImage2.Size = new System.Drawing.Size(82, 13);
            this.lImage2.TabIndex = 3;
            this.lImage2.Text = "BGM2XX Image:";
            // 
            // tbImage2
            // 
            this.tbImage2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbImage2.Location = new System.Drawing.Point(101, 50);
            this.tbImage2.Name = "tbImage2";
            this.tbImage2.Size = new System.Drawing.Size(250, 20);
            this.tbImage2.TabIndex = 4;
            // 
            // btSelectImage2
            // 
            this.btSelectImage2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelectImage2.Location = new System.Drawing.Point(357, 48);
            this.btSelectImage2.Name = "btSelectImage2";
            this.btSelectImage2.Size = new System.Drawing.Size(63, 23);
            this.btSelectImage2.TabIndex = 5;
            this.btSelectImage2.Text = "Select...";
            this.btSelectImage2.UseVisualStyleBackColor = true;
            this.btSelectImage2.Click += new System.EventHandler(this.btSelectImage2_Click);
            // 
            // btReadVersion
            // 
            this.btReadVersion.Location = new System.Drawing.Point(31, 80);
            this.btReadVersion.Name = "btReadVersion";
            this.btReadVersion.Size = new System.Drawing.Size(120, 40);
            this.btReadVersion.TabIndex = 6;
            this.btReadVersion.Text = "Read Version";
            this.btReadVersion.UseVisualStyleBackColor = true;
            this.btReadVersion.Click += new System.EventHandler(this.btReadVersion_Click);
            // 
            // btCheckProgram
            // 
            this.btCheckProgram.Location = new System.Drawing.Point(165, 80);
            this.btCheckProgram.Name = "btCheckProgram";
            this.btCheckProgram.Size = new System.Drawing.Size(120, 40);
            this.btCheckProgram.TabIndex = 7;
            this.btCheckProgram.Text = "Check and Program";
            this.btCheckProgram.UseVisualStyleBackColor = true;
            this.btCheckProgram.Click += new System.EventHandler(this.btCheckProgram_Click);
            // 
            // btForceProgram
            // 
            this.btForceProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btForceProgram.Location = new System.Drawing.Point(300, 80);
            this.btForceProgram.Name = "btForceProgram";
            this.btForceProgram.Size = new System.Drawing.Size(120, 40);
            this.btForceProgram.TabIndex = 8;
            this.btForceProgram.Text = "Force Program";
            this.btForceProgram.UseVisualStyleBackColor = true;
            this.btForceProgram.Click += new System.EventHandler(this.btForceProgram_Click);
            // 
            // FormProgramBLEModule
            // 
            this.Name = "FormProgramBLEModule";
            this.gbJob.ResumeLayout(false);
            this.gbJob.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lImage1;
        private System.Windows.Forms.TextBox tbImage1;
        private System.Windows.Forms.Button btSelectImage1;
        private System.Windows.Forms.Label lImage2;
        private System.Windows.Forms.TextBox tbImage2;
        private System.Windows.Forms.Button btSelectImage2;
        private System.Windows.Forms.Button btReadVersion;
        private System.Windows.Forms.Button btCheckProgram;
        private System.Windows.Forms.Button btForceProgram;
    }
}
