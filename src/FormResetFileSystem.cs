/*
 * Dialog tool that wipes the TWN4 file system. The button asks for confirmation first, and only OK
 * leads to ResetFileSystem, which writes a header to Log and runs the reset through Execute with a
 * ToolChain rooted in the application's start folder.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Deletes all files stored in the file system of the TWN4, after asking.
    /// </summary>
    public class FormResetFileSystem : FormDeviceTool
    {
        public FormResetFileSystem() : base("Reset File System of TWN4", 69)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks nothing itself, so code calling it directly skips the confirmation.
        /// </summary>
        public void ResetFileSystem()
        {
            Log.WriteLine();
            Log.WriteLine("------ Reset File System ".PadRight(70, '-'));
            Execute(() => new ToolChain(this, Log, Application.StartupPath).ResetFileSystem());
        }

        private void btResetFileSystem_Click(object sender, System.EventArgs e)
        {
            // Any answer other than OK, including closing the message box, returns without
            // touching the device.
            if (MessageBox.Show("All files stored in the file system of the TWN4 are being deleted.\r\nShould the file system be reset anyway?", "Reset File System", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            ResetFileSystem();
        }

        private void InitializeComponent()
        {
            this.lInfo = new System.Windows.Forms.Label();
            this.btResetFileSystem = new System.Windows.Forms.Button();
            this.gbJob.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbJob
            // 
            this.gbJob.Controls.Add(this.lInfo);
            this.gbJob.Controls.Add(this.btResetFileSystem);
            this.gbJob.Text = "File System";
            // 
            // lInfo
            // 
            this.lInfo.AutoSize = true;
            this.lInfo.Location = new System.Drawing.Point(13, 24);
            this.lInfo.Name = "lInfo";
            this.lInfo.Size = new System.Drawing.Size(234, 26);
            this.lInfo.TabIndex = 0;
            this.lInfo.Text = "Deletes all files stored in the\r\nfile system of the TWN4.";
            // 
            // btResetFileSystem
            // 
            this.btResetFileSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btResetFileSystem.Location = new System.Drawing.Point(300, 17);
            this.btResetFileSystem.Name = "btResetFileSystem";
            this.btResetFileSystem.Size = new System.Drawing.Size(120, 40);
            this.btResetFileSystem.TabIndex = 1;
            this.btResetFileSystem.Text = "Reset File System";
            this.btResetFileSystem.UseVisualStyleBackColor = true;
            this.btResetFileSystem.Click += new System.EventHandler(this.btResetFileSystem_Click);
            // 
            // FormResetFileSystem
            // 
            this.Name = "FormResetFileSystem";
            this.gbJob.ResumeLayout(false);
            this.gbJob.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lInfo;
        private System.Windows.Forms.Button btResetFileSystem;
    }
}
