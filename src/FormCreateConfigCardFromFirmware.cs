/*
 * Tool window that writes a chosen firmware image to a config card. The button handler picks the
 * file; CreateConfigCard stores its name, clears Cancel, starts CreateCardThread and shows
 * FormCardAction modally, which polls StillBusy until the thread ends. The thread logs a header,
 * hands the file and the busy dialog to DESFireTools, then logs "Done." or the error message.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Writes a firmware image to a config card on the TWN4 card programmer, with the busy dialog
    /// of the project editor's Create Config Card.
    /// </summary>
    public class FormCreateConfigCardFromFirmware : FormDeviceTool, FormCardAction.IBusyHost
    {
        public Thread thAction = null;
        public FormCardAction fBusy = null;
        public bool Cancel = false;

        /// <summary>
        /// The image CreateCardThread writes to the card.
        /// </summary>
        private string ImageFileName;

        public FormCreateConfigCardFromFirmware() : base("Create Config Card from Firmware", 69)
        {
            InitializeComponent();
        }

        public bool StillBusy()
        {
            // thAction is null until CreateConfigCard has run, so this only works while its busy
            // dialog is shown.
            return thAction.IsAlive;
        }

        public void StartCancel()
        {
            Cancel = true;
        }

        /// <summary>
        /// Writes the image ImageFileName (path and name) to the card while the busy dialog is
        /// shown.
        /// </summary>
        public void CreateConfigCard(string ImageFileName)
        {
            this.ImageFileName = ImageFileName;
            Cancel = false;
            thAction = new Thread(new ThreadStart(CreateCardThread));
            // The dialog is created before the thread starts because CreateCardThread passes fBusy
            // to DESFireTools.
            fBusy = new FormCardAction(this);
            thAction.Start();
            // ShowDialog blocks here until the dialog's timer sees the thread end.
            fBusy.ShowDialog();
        }

        public void CreateCardThread()
        {
            try
            {
                Log.WriteLine();
                Log.WriteLine("------ Create Card ".PadRight(70, '-'));
                DESFireTools dt = new DESFireTools(Log, fBusy);
                dt.CreateConfigCard(ImageFileName, 0);
                Log.WriteLine();
                Log.WriteLine("Done.");
            }
            catch (Exception ex)
            {
                // The exception stays on the worker thread; it is logged, the thread ends, and the
                // busy dialog then closes.
                Log.WriteLine("Error: " + ex.Message);
            }
        }

        private void btCreateConfigCard_Click(object sender, System.EventArgs e)
        {
            string ImageFileName = SelectFile(ImageFilter, "Select a Firmware Image");
            if (ImageFileName != null)
            {
                CreateConfigCard(ImageFileName);
            }
        }

        private void InitializeComponent()
        {
            this.lInfo = new System.Windows.Forms.Label();
            this.btCreateConfigCard = new System.Windows.Forms.Button();
            this.gbJob.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbJob
            // 
            this.gbJob.Controls.Add(this.lInfo);
            this.gbJob.Controls.Add(this.btCreateConfigCard);
            this.gbJob.Text = "Config Card";
            // 
            // lInfo
            // 
            this.lInfo.AutoSize = true;
            this.lInfo.Location = new System.Drawing.Point(13, 24);
            this.lInfo.Name = "lInfo";
            this.lInfo.Size = new System.Drawing.Size(234, 26);
            this.lInfo.TabIndex = 0;
            this.lInfo.Text = "Select a firmware image to write it to the\r\nconfig card on the TWN4 card programmer.";
            // 
            // btCreateConfigCard
            // 
            this.btCreateConfigCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCreateConfigCard.Location = new System.Drawing.Point(300, 17);
            this.btCreateConfigCard.Name = "btCreateConfigCard";
            this.btCreateConfigCard.Size = new System.Drawing.Size(120, 40);
            this.btCreateConfigCard.TabIndex = 1;
            this.btCreateConfigCard.Text = "Create Config Card";
            this.btCreateConfigCard.UseVisualStyleBackColor = true;
            this.btCreateConfigCard.Click += new System.EventHandler(this.btCreateConfigCard_Click);
            // 
            // FormCreateConfigCardFromFirmware
            // 
            this.Name = "FormCreateConfigCardFromFirmware";
            this.gbJob.ResumeLayout(false);
            this.gbJob.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lInfo;
        private System.Windows.Forms.Button btCreateConfigCard;
    }
}
