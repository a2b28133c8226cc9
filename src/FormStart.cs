/*
 * Runs the main start window, where three large buttons and a Tools menu each open a modal dialog,
 * and a Project menu loads project files through a file dialog or a persisted recently used list.
 * The constructor places the buttons over the background image, fills the recent list from
 * Settings and scans the command line for a file to open. A matching file is not opened there: its
 * path and kind go into AutoFilePath and AutoAction, and tAutoStart is enabled so its first tick
 * opens the right dialog. UpdateRecentProjects keeps the menu and the stored list in the same
 * most-recent-first order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class FormStart : System.Windows.Forms.Form
    {
        /// <summary>
        /// Submenu created at runtime under Project; it holds only RecentProjectItem entries, which
        /// UpdateRecentProjects relies on when it casts them.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem RecentProjects;
        /// <summary>
        /// 0 means nothing to open, 1 a firmware file for FormProgramFirmware, 2 a project file for
        /// FormProject; set in the constructor and read once by tAutoStart_Tick.
        /// </summary>
        private int AutoAction;
        private string AutoFilePath;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btProgramFirmwareImage;
        private System.Windows.Forms.Button btCreateConfiguration;
        private System.Windows.Forms.Button btWriteSourceApp;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiLoadProject;
        private System.Windows.Forms.Timer tAutoStart;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiProgramBLEModule;
        private System.Windows.Forms.ToolStripMenuItem tsmiManageSecurity;
        private System.Windows.Forms.ToolStripSeparator tss1;
        private System.Windows.Forms.ToolStripMenuItem tsmiProgramOption;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetupKleverKeyLock;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetupSafetrustLock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetupMobileBadge;
        private System.Windows.Forms.ToolStripMenuItem resetFileSystemOfTWN4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createConfigCardFromFirmwareToolStripMenuItem;
        private System.Windows.Forms.CheckBox ckIsSiPass;
        private System.Windows.Forms.Label label1;

        public FormStart()
        {
            InitializeComponent();
            // set position of buttons
            BackgroundImage = Properties.Resources.Back_Dallatix_292x437;
            // Centers the buttons horizontally and spreads them vertically with four equal gaps
            // below a fixed 23-pixel top offset. For example, a 292x437 image with 200x100 buttons
            // gives xBt = (292 - 200) / 2 = 46 and yGap = (437 - 23 - 300) / 4 = 28 after integer
            // division.
            int xBt = (BackgroundImage.Size.Width - btProgramFirmwareImage.Size.Width) / 2;
            int yGap = (BackgroundImage.Height - 23 - btProgramFirmwareImage.Size.Height - btCreateConfiguration.Size.Height - btWriteSourceApp.Size.Height) / 4;
            btProgramFirmwareImage.Location = new System.Drawing.Point(xBt, 23 + yGap);
            btCreateConfiguration.Location = new System.Drawing.Point(xBt, 23 + yGap + btProgramFirmwareImage.Size.Height + yGap);
            btWriteSourceApp.Location = new System.Drawing.Point(xBt, 23 + yGap + btProgramFirmwareImage.Size.Height + yGap + btWriteSourceApp.Size.Height + yGap);
            // The designer hides this button and these menu entries, so they show only because the
            // constructor turns them on here.
            btWriteSourceApp.Visible = true;
            // Sizing the client area to the image makes the computed layout fill the window
            // exactly, replacing the designer's size.
            ClientSize = BackgroundImage.Size;
            tsmiManageSecurity.Visible = true;
            tss1.Visible = true;
            tsmiProgramOption.Visible = true;
            Text = AppTools.GetVersionString();

            // Recent Projects
            string[] ProjectNames = Settings.ReadStringList("RecentProjects").ToArray();
            RecentProjects = new System.Windows.Forms.ToolStripMenuItem("Recently Used");
            projectToolStripMenuItem.DropDownItems.Add(RecentProjects);
            // add all projects
            foreach (string RecentProject in ProjectNames)
            {
                // Entries are added in stored order, so the first stored name is the top menu
                // item, matching the order UpdateRecentProjects writes.
                RecentProjects.DropDownItems.Add(new RecentProjectItem(RecentProject, new System.EventHandler(tsmiLoadRecentProject_Click)));
            }

            // autostart if file path is set as command line parameter
            try
            {
                AutoAction = 0;
                AutoFilePath = "";
                var elPar = System.Environment.GetCommandLineArgs();
                // Starts at 1 because GetCommandLineArgs puts the program path at index 0;
                // arguments beginning with "-" are passed over.
                for (int i = 1; i < elPar.Length; i++)
                {
                    string argument = elPar[i];
                    if (!argument.StartsWith("-"))
                    {
                        string ext = Path.GetExtension(argument);
                        // The extension is lowercased before comparing, so "FILE.BIX" matches too.
                        // If several files match, the last one wins, since each overwrites
                        // AutoFilePath and AutoAction.
                        if ((ext.ToLower() == ".t4a") || (ext.ToLower() == ".app") || (ext.ToLower() == ".bix"))
                        {
                            AutoFilePath = argument;
                            AutoAction = 1;
                            tAutoStart.Enabled = true;
                        }
                        else if (ext.ToLower() == ".abp")
                        {
                            AutoFilePath = argument;
                            AutoAction = 2;
                            tAutoStart.Enabled = true;
                        }
                        else
                        {
                            // Throwing ends the scan, and the catch below discards the exception,
                            // so later arguments are not examined and any file recorded earlier
                            // still opens.
                            throw new ApplicationException("Unsupported file or option \"" + argument + "\"");
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }

        private void ckIsSiPass_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tAutoStart_Tick(object sender, EventArgs e)
        {
            // Disabled first because ShowDialog runs its own message loop in which the timer would
            // keep ticking and open the dialog again.
            tAutoStart.Enabled = false;
            try
            {
                switch (AutoAction)
                {
                    case 1:     // Write .bix File to TWN4
                        FormProgramFirmware ftu = new FormProgramFirmware(AutoFilePath);
                        ftu.ShowDialog();
                        break;

                    case 2:     // Project was set as command line parameter
                        try
                        {
                            FormProject fp = new FormProject(this, AutoFilePath);
                            fp.ShowDialog();
                        }
                        catch (Exception ex)
                        {
                            // An exception with an empty message closes the project quietly; any
                            // other message is shown to the user.
                            if (ex.Message != "")
                            {
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btProgramFirmwareImage_Click(object sender, EventArgs e)
        {
            FormProgramFirmware ftu = new FormProgramFirmware();
            ftu.ShowDialog();
        }

        private void btCreateConfiguration_Click(object sender, EventArgs e)
        {
            FormProject fp = new FormProject(this, true);
            fp.ShowDialog();
        }

        private void btWriteSourceApp_Click(object sender, EventArgs e)
        {
            FormProject fp = new FormProject(this, false);
            fp.ShowDialog();
        }

        public void UpdateRecentProjects(string ProjectName)
        {
            bool Changed = false;
            // remove existing entry or last one if the list is full
            int FlushIndex = -1;
            // Looks for ProjectName by full path, not by the shortened menu text.
            for (int i = 0; i < RecentProjects.DropDownItems.Count; i++)
            {
                if ((RecentProjects.DropDownItems[i] as RecentProjectItem).Path == ProjectName)
                {
                    FlushIndex = i;
                    break;
                }
            }
            // Not found: the new entry goes on top and the oldest are trimmed. With a limit of 3
            // and [A, B, C], adding D gives [D, A, B, C] and then [D, A, B].
            if (FlushIndex < 0)
            {
                // add new entry
                RecentProjectItem rpi = new RecentProjectItem(ProjectName, new System.EventHandler(tsmiLoadRecentProject_Click));
                RecentProjects.DropDownItems.Insert(0, rpi);
                while (RecentProjects.DropDownItems.Count > Settings.RECENTLY_COUNT)
                {
                    RecentProjects.DropDownItems.RemoveAt(RecentProjects.DropDownItems.Count - 1);
                }
                Changed = true;
            }
            else if (FlushIndex > 0)
            {
                // move existing entry to beginning
                RecentProjects.DropDownItems.RemoveAt(FlushIndex);
                // Found below the top: the entry is rebuilt at index 0, so [A, B, C] with C
                // becomes [C, A, B]. Found at index 0 leaves everything unchanged and nothing is
                // stored.
                RecentProjectItem rpi = new RecentProjectItem(ProjectName, new System.EventHandler(tsmiLoadRecentProject_Click));
                RecentProjects.DropDownItems.Insert(0, rpi);
                Changed = true;
            }
            // store, if changed
            if (Changed)
            {
                // The stored list is rebuilt from the menu so both keep the same order and length.
                List<string> ProjectNames = new List<string>();
                foreach (RecentProjectItem rpi in RecentProjects.DropDownItems) { ProjectNames.Add(rpi.Path); };
                Settings.WriteStringList("RecentProjects", ProjectNames);
            }
        }

        private void tsmiLoadProject_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fod = new OpenFileDialog();
                fod.Filter = Settings.DialogFilter;
                fod.Title = Settings.DialogTitle;
                if (fod.ShowDialog() != DialogResult.OK)
                    return;
                FormProject fp = new FormProject(this, fod.FileName);
                fp.ShowDialog();
            }
            catch (Exception ex)
            {
                if (ex.Message != "")
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void tsmiLoadRecentProject_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is the clicked RecentProjectItem, because this handler is attached to
                // each one when it is created.
                RecentProjectItem rpi = (RecentProjectItem)sender;
                FormProject fp = new FormProject(this, rpi.Path);
                fp.ShowDialog();
            }
            catch (Exception ex)
            {
                if (ex.Message != "")
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void tsmiProgramBLEModule_Click(object sender, EventArgs e)
        {
            FormProgramBLEModule fpbm = new FormProgramBLEModule();
            fpbm.ShowDialog();
        }

        private void tsmiManageSecurity_Click(object sender, EventArgs e)
        {
            FormManageSecurity fms = new FormManageSecurity();
            fms.ShowDialog();
        }

        private void tsmiProgramOption_Click(object sender, EventArgs e)
        {
            FormProgramOption fpo = new FormProgramOption();
            fpo.ShowDialog();
        }

        private void tsmiResetFileSystemOfTWN4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormResetFileSystem frfs = new FormResetFileSystem();
            frfs.ShowDialog();
        }

        private void tsmiCreateConfigCardFromFirmware_Click(object sender, EventArgs e)
        {
            FormCreateConfigCardFromFirmware fccff = new FormCreateConfigCardFromFirmware();
            fccff.ShowDialog();
        }

        private void tsmiSetupSafetrust_Click(object sender, EventArgs e)
        {
            FormSetupSafetrust fsst = new FormSetupSafetrust();
            fsst.ShowDialog();
        }

        private void tsmiSetupKleverKey_Click(object sender, EventArgs e)
        {
            FormSetupKleverKey fskk = new FormSetupKleverKey();
            fskk.ShowDialog();
        }

        private void tsmiSetupMobileBadge_Click(object sender, EventArgs e)
        {
            FormSetupMobileBadge fsmb = new FormSetupMobileBadge();
            fsmb.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button positions and the client size set here are overwritten by the constructor's
        /// runtime layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStart));
            this.btProgramFirmwareImage = new System.Windows.Forms.Button();
            this.btCreateConfiguration = new System.Windows.Forms.Button();
            this.btWriteSourceApp = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiManageSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiProgramBLEModule = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProgramOption = new System.Windows.Forms.ToolStripMenuItem();
            this.resetFileSystemOfTWN4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createConfigCardFromFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSetupSafetrustLock = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetupKleverKeyLock = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetupMobileBadge = new System.Windows.Forms.ToolStripMenuItem();
            this.tAutoStart = new System.Windows.Forms.Timer(this.components);
            this.ckIsSiPass = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btProgramFirmwareImage
            // 
            this.btProgramFirmwareImage.BackColor = System.Drawing.Color.White;
            this.btProgramFirmwareImage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btProgramFirmwareImage.Location = new System.Drawing.Point(30, 30);
            this.btProgramFirmwareImage.Name = "btProgramFirmwareImage";
            this.btProgramFirmwareImage.Size = new System.Drawing.Size(200, 100);
            this.btProgramFirmwareImage.TabIndex = 0;
            this.btProgramFirmwareImage.Text = "Program\r\nFirmware Image";
            this.btProgramFirmwareImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btProgramFirmwareImage.UseVisualStyleBackColor = false;
            this.btProgramFirmwareImage.Click += new System.EventHandler(this.btProgramFirmwareImage_Click);
            // 
            // btCreateConfiguration
            // 
            this.btCreateConfiguration.BackColor = System.Drawing.Color.White;
            this.btCreateConfiguration.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCreateConfiguration.Location = new System.Drawing.Point(40, 130);
            this.btCreateConfiguration.Name = "btCreateConfiguration";
            this.btCreateConfiguration.Size = new System.Drawing.Size(200, 100);
            this.btCreateConfiguration.TabIndex = 1;
            this.btCreateConfiguration.Text = "New Project\r\n(Configurable)";
            this.btCreateConfiguration.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCreateConfiguration.UseVisualStyleBackColor = false;
            this.btCreateConfiguration.Click += new System.EventHandler(this.btCreateConfiguration_Click);
            // 
            // btWriteSourceApp
            // 
            this.btWriteSourceApp.BackColor = System.Drawing.Color.White;
            this.btWriteSourceApp.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btWriteSourceApp.Location = new System.Drawing.Point(50, 230);
            this.btWriteSourceApp.Name = "btWriteSourceApp";
            this.btWriteSourceApp.Size = new System.Drawing.Size(200, 100);
            this.btWriteSourceApp.TabIndex = 2;
            this.btWriteSourceApp.Text = "New Project\r\n(Source Code)";
            this.btWriteSourceApp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btWriteSourceApp.UseVisualStyleBackColor = false;
            this.btWriteSourceApp.Visible = false;
            this.btWriteSourceApp.Click += new System.EventHandler(this.btWriteSourceApp_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(287, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLoadProject});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.projectToolStripMenuItem.Text = "Project";
            // 
            // tsmiLoadProject
            // 
            this.tsmiLoadProject.Name = "tsmiLoadProject";
            this.tsmiLoadProject.Size = new System.Drawing.Size(100, 22);
            this.tsmiLoadProject.Text = "Load";
            this.tsmiLoadProject.Click += new System.EventHandler(this.tsmiLoadProject_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiManageSecurity,
            this.tss1,
            this.tsmiProgramBLEModule,
            this.tsmiProgramOption,
            this.resetFileSystemOfTWN4ToolStripMenuItem,
            this.createConfigCardFromFirmwareToolStripMenuItem,
            this.toolStripSeparator1,
            this.tsmiSetupSafetrustLock,
            this.tsmiSetupKleverKeyLock,
            this.tsmiSetupMobileBadge});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // tsmiManageSecurity
            // 
            this.tsmiManageSecurity.Name = "tsmiManageSecurity";
            this.tsmiManageSecurity.Size = new System.Drawing.Size(281, 22);
            this.tsmiManageSecurity.Text = "Manage TWN4 Device Security";
            this.tsmiManageSecurity.Visible = false;
            this.tsmiManageSecurity.Click += new System.EventHandler(this.tsmiManageSecurity_Click);
            // 
            // tss1
            // 
            this.tss1.Name = "tss1";
            this.tss1.Size = new System.Drawing.Size(278, 6);
            this.tss1.Visible = false;
            // 
            // tsmiProgramBLEModule
            // 
            this.tsmiProgramBLEModule.Name = "tsmiProgramBLEModule";
            this.tsmiProgramBLEModule.Size = new System.Drawing.Size(281, 22);
            this.tsmiProgramBLEModule.Text = "Program Firmware of BLE Module";
            this.tsmiProgramBLEModule.Click += new System.EventHandler(this.tsmiProgramBLEModule_Click);
            // 
            // tsmiProgramOption
            // 
            this.tsmiProgramOption.Name = "tsmiProgramOption";
            this.tsmiProgramOption.Size = new System.Drawing.Size(281, 22);
            this.tsmiProgramOption.Text = "Upgrade TWN4";
            this.tsmiProgramOption.Visible = false;
            this.tsmiProgramOption.Click += new System.EventHandler(this.tsmiProgramOption_Click);
            // 
            // resetFileSystemOfTWN4ToolStripMenuItem
            // 
            this.resetFileSystemOfTWN4ToolStripMenuItem.Name = "resetFileSystemOfTWN4ToolStripMenuItem";
            this.resetFileSystemOfTWN4ToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.resetFileSystemOfTWN4ToolStripMenuItem.Text = "Reset File System of TWN4";
            this.resetFileSystemOfTWN4ToolStripMenuItem.Click += new System.EventHandler(this.tsmiResetFileSystemOfTWN4ToolStripMenuItem_Click);
            // 
            // createConfigCardFromFirmwareToolStripMenuItem
            // 
            this.createConfigCardFromFirmwareToolStripMenuItem.Name = "createConfigCardFromFirmwareToolStripMenuItem";
            this.createConfigCardFromFirmwareToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.createConfigCardFromFirmwareToolStripMenuItem.Text = "Create Config Card from Firmware";
            this.createConfigCardFromFirmwareToolStripMenuItem.Click += new System.EventHandler(this.tsmiCreateConfigCardFromFirmware_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(278, 6);
            // 
            // tsmiSetupSafetrustLock
            // 
            this.tsmiSetupSafetrustLock.Name = "tsmiSetupSafetrustLock";
            this.tsmiSetupSafetrustLock.Size = new System.Drawing.Size(281, 22);
            this.tsmiSetupSafetrustLock.Text = "Setup TWN4 for Safetrust";
            this.tsmiSetupSafetrustLock.Click += new System.EventHandler(this.tsmiSetupSafetrust_Click);
            // 
            // tsmiSetupKleverKeyLock
            // 
            this.tsmiSetupKleverKeyLock.Name = "tsmiSetupKleverKeyLock";
            this.tsmiSetupKleverKeyLock.Size = new System.Drawing.Size(281, 22);
            this.tsmiSetupKleverKeyLock.Text = "Setup TWN4 for KleverKey";
            this.tsmiSetupKleverKeyLock.Click += new System.EventHandler(this.tsmiSetupKleverKey_Click);
            // 
            // tsmiSetupMobileBadge
            // 
            this.tsmiSetupMobileBadge.Name = "tsmiSetupMobileBadge";
            this.tsmiSetupMobileBadge.Size = new System.Drawing.Size(281, 22);
            this.tsmiSetupMobileBadge.Text = "Setup TWN4 for Mobile Badge BLE NFC";
            this.tsmiSetupMobileBadge.Click += new System.EventHandler(this.tsmiSetupMobileBadge_Click);
            // 
            // tAutoStart
            // 
            this.tAutoStart.Tick += new System.EventHandler(this.tAutoStart_Tick);
            // 
            // ckIsSiPass
            // 
            this.ckIsSiPass.AutoSize = true;
            this.ckIsSiPass.Location = new System.Drawing.Point(12, 27);
            this.ckIsSiPass.Name = "ckIsSiPass";
            this.ckIsSiPass.Size = new System.Drawing.Size(66, 17);
            this.ckIsSiPass.TabIndex = 4;
            this.ckIsSiPass.Text = "IsSiPass";
            this.ckIsSiPass.UseVisualStyleBackColor = true;
            this.ckIsSiPass.Visible = false;
            this.ckIsSiPass.CheckedChanged += new System.EventHandler(this.ckIsSiPass_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 330);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Actual layout is calculated during runtime!";
            this.label1.Visible = false;
            // 
            // FormStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(287, 344);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ckIsSiPass);
            this.Controls.Add(this.btCreateConfiguration);
            this.Controls.Add(this.btProgramFirmwareImage);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btWriteSourceApp);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AppBlaster V4";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private class RecentProjectItem : System.Windows.Forms.ToolStripMenuItem
        {
            public string Path;
            /// <summary>
            /// The menu text comes from Tools.ReducePath, while Path keeps the full string used for
            /// loading and for matching in UpdateRecentProjects.
            /// </summary>
            public RecentProjectItem(string Path, EventHandler onClick) : base(Tools.ReducePath(Path, 100, 8, "..."), null, onClick)
            {
                this.Path = Path;
            }
        }
    }
}
