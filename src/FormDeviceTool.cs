/*
 * Base window of the device tools. The constructor builds the toolbar, a job group whose height
 * the caller gives and a message list below it, and chains a plain Logger to a ListBoxLogger on
 * that list so Log output appears there. Derived windows add controls to gbJob, pick files with
 * SelectFile and run jobs with Execute, which keeps the window responsive through BackgroundWorker
 * and logs how the job ended. The list's context menu clears it or copies all its lines to the
 * clipboard.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Frame of the start window's tool dialogs: a toolbar with the Settings button, the group
    /// gbJob that holds the dialog's own controls, and the message list (Clear, Copy All) that Log
    /// writes into.
    /// </summary>
    public class FormDeviceTool : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filter of the file dialogs that choose a firmware image.
        /// </summary>
        protected const string ImageFilter = "Apps, Firmware (*.bix;*.t4a;*.app)|*.bix;*.t4a;*.app|All Files (*.*)|*.*";

        /// <summary>
        /// UI listbox related..
        /// </summary>
        public ListBoxLogger lblMessages;

        /// <summary>
        /// Logger for log messages displayed in the UI listbox..
        /// </summary>
        protected Logger Log;

        /// <summary>
        /// Title is the window caption; JobHeight the height of gbJob, which the message list
        /// follows.
        /// </summary>
        public FormDeviceTool(string Title, int JobHeight)
        {
            // lbMessages must exist before the ListBoxLogger below is given it.
            InitializeComponent(JobHeight);
            Text = Title;

            // Log shows nothing itself; it only forwards to lblMessages.
            Log = new Logger();
            lblMessages = new ListBoxLogger(this.lbMessages);
            Log.AddLogger(lblMessages);
        }

        /// <summary>
        /// Lets the user choose a file; returns its path and name, or null if the choice was
        /// cancelled.
        /// </summary>
        protected string SelectFile(string Filter, string Title)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Filter;
            ofd.Title = Title;

            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            return ofd.FileName;
        }

        /// <summary>
        /// Runs a device job on a worker thread while the dialog stays responsive, and logs
        /// "Done." or the error that ended it. Both are logged from the worker thread too, so
        /// they follow the job's own messages, which reach the list box through its thread.
        /// </summary>
        protected void Execute(Action Job)
        {
            // BackgroundWorker pumps window messages until the job ends and rethrows the job's
            // exceptions, but this lambda catches all of them, so none reach the caller.
            new BackgroundWorker().Execute(this, () =>
            {
                try
                {
                    Job();
                    Log.WriteLine("Done.");
                }
                catch (Exception ex)
                {
                    Log.WriteLine("Error: " + ex.Message);
                }
            });
        }

        private void tsbSettings_Click(object sender, System.EventArgs e)
        {
            Settings.DoSettings();
        }

        private void clearToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Clearing through the ListBoxLogger resets its open-line state along with the items.
            lblMessages.Clear();
        }

        private void copyAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string Text = "";
            for (int i = 0; i < lbMessages.Items.Count; i++)
            {
                // Every item, the last included, is followed by a newline; an empty list copies an
                // empty string.
                Text += lbMessages.Items[i] + System.Environment.NewLine;
            }

            // Passing true keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(Text, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout follows JobHeight: gbJob spans 42 to 42 + JobHeight, gbMessages starts 6 lower at
        /// 48 + JobHeight and is 178 high, ending at 226 + JobHeight, and the client height 238 +
        /// JobHeight leaves a 12-pixel margin below it.
        /// </summary>
        private void InitializeComponent(int JobHeight)
        {
            this.components = new System.ComponentModel.Container();
            this.tsTools = new System.Windows.Forms.ToolStrip();
            this.tsbSettings = new System.Windows.Forms.ToolStripButton();
            this.gbJob = new System.Windows.Forms.GroupBox();
            this.gbMessages = new System.Windows.Forms.GroupBox();
            this.lbMessages = new System.Windows.Forms.ListBox();
            this.cmsLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTools.SuspendLayout();
            this.gbMessages.SuspendLayout();
            this.cmsLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsTools
            // 
            this.tsTools.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSettings});
            this.tsTools.Location = new System.Drawing.Point(0, 0);
            this.tsTools.Name = "tsTools";
            this.tsTools.Size = new System.Drawing.Size(475, 39);
            this.tsTools.TabIndex = 0;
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
            // gbJob
            // 
            this.gbJob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbJob.Location = new System.Drawing.Point(12, 42);
            this.gbJob.Name = "gbJob";
            this.gbJob.Size = new System.Drawing.Size(451, JobHeight);
            this.gbJob.TabIndex = 1;
            this.gbJob.TabStop = false;
            // 
            // gbMessages
            // 
            this.gbMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMessages.Controls.Add(this.lbMessages);
            this.gbMessages.Location = new System.Drawing.Point(12, 48 + JobHeight);
            this.gbMessages.Name = "gbMessages";
            this.gbMessages.Size = new System.Drawing.Size(451, 178);
            this.gbMessages.TabIndex = 2;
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
            // FormDeviceTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 238 + JobHeight);
            this.Controls.Add(this.gbJob);
            this.Controls.Add(this.gbMessages);
            this.Controls.Add(this.tsTools);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeviceTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tsTools.ResumeLayout(false);
            this.tsTools.PerformLayout();
            this.gbMessages.ResumeLayout(false);
            this.cmsLog.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip tsTools;
        private System.Windows.Forms.ToolStripButton tsbSettings;
        protected System.Windows.Forms.GroupBox gbJob;
        private System.Windows.Forms.GroupBox gbMessages;
        private System.Windows.Forms.ListBox lbMessages;
        private System.Windows.Forms.ContextMenuStrip cmsLog;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripMenuItem copyAllToolStripMenuItem;
    }
}
