using System;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Programs a firmware image into the TWN4 ("Program Firmware Image" of the start window).
    /// </summary>
    public class FormProgramFirmware : FormDeviceTool
    {
        /// <summary>
        /// The image named on the command line, programmed as soon as the dialog is shown.
        /// </summary>
        private string AutoImageFileName;

        public FormProgramFirmware() : base("Program Firmware Image", 69)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opened by the start window for an image named on the command line, which it then
        /// programs: starting the program with an image is the request to write it.
        /// </summary>
        public FormProgramFirmware(string ImageFileName) : this()
        {
            AutoImageFileName = ImageFileName;
            Shown += new System.EventHandler(this.FormProgramFirmware_Shown);
        }

        /// <summary>
        /// Programs the image ImageFileName (path and name) into the TWN4.
        /// </summary>
        public void ProgramFirmware(string ImageFileName)
        {
            Log.WriteLine();
            Log.WriteLine("------ Program Image ".PadRight(70, '-'));
            Execute(() => new ToolChain(this, Log, Path.GetDirectoryName(ImageFileName)).ProgramFirmware(Path.GetFileName(ImageFileName)));
        }

        private void FormProgramFirmware_Shown(object sender, System.EventArgs e)
        {
            ProgramFirmware(AutoImageFileName);
        }

        private void btProgramImage_Click(object sender, System.EventArgs e)
        {
            string ImageFileName = SelectFile(ImageFilter, "Select a Firmware Image");
            if (ImageFileName != null)
            {
                ProgramFirmware(ImageFileName);
            }
        }

        private void InitializeComponent()
        {
            this.lInfo = new System.Windows.Forms.Label();
            this.btProgramImage = new System.Windows.Forms.Button();
            this.gbJob.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbJob
            // 
            this.gbJob.Controls.Add(this.lInfo);
            this.gbJob.Controls.Add(this.btProgramImage);
            this.gbJob.Text = "Firmware Image";
            // 
            // lInfo
            // 
            this.lInfo.AutoSize = true;
            this.lInfo.Location = new System.Drawing.Point(13, 24);
            this.lInfo.Name = "lInfo";
            this.lInfo.Size = new System.Drawing.Size(234, 26);
            this.lInfo.TabIndex = 0;
            this.lInfo.Text = "Select a firmware image (.bix, .t4a, .app)\r\nto program it into the TWN4.";
            // 
            // btProgramImage
            // 
            this.btProgramImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btProgramImage.Location = new System.Drawing.Point(300, 17);
            this.btProgramImage.Name = "btProgramImage";
            this.btProgramImage.Size = new System.Drawing.Size(120, 40);
            this.btProgramImage.TabIndex = 1;
            this.btProgramImage.Text = "Program Image";
            this.btProgramImage.UseVisualStyleBackColor = true;
            this.btProgramImage.Click += new System.EventHandler(this.btProgramImage_Click);
            // 
            // FormProgramFirmware
            // 
            this.Name = "FormProgramFirmware";
            this.gbJob.ResumeLayout(false);
            this.gbJob.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lInfo;
        private System.Windows.Forms.Button btProgramImage;
    }
}
