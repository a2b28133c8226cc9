namespace Dallatix.AppBlaster
{
    partial class FormManageSecurity
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManageSecurity));
            this.gbMessages = new System.Windows.Forms.GroupBox();
            this.lbMessages = new System.Windows.Forms.ListBox();
            this.cmsLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTools = new System.Windows.Forms.ToolStrip();
            this.tsbSettings = new System.Windows.Forms.ToolStripButton();
            this.tAutoStart = new System.Windows.Forms.Timer(this.components);
            this.gbAction = new System.Windows.Forms.GroupBox();
            this.btDeactivate = new System.Windows.Forms.Button();
            this.btProgramSecurityBlock = new System.Windows.Forms.Button();
            this.btReadStatus = new System.Windows.Forms.Button();
            this.gbSecurityBase = new System.Windows.Forms.GroupBox();
            this.btViewPasswords = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btCreate = new System.Windows.Forms.Button();
            this.lvSecurityBase = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chDescription = new System.Windows.Forms.ColumnHeader();
            this.chKeyPhrase = new System.Windows.Forms.ColumnHeader();
            this.chDiversify = new System.Windows.Forms.ColumnHeader();
            this.chKeyID = new System.Windows.Forms.ColumnHeader();
            this.gbMessages.SuspendLayout();
            this.cmsLog.SuspendLayout();
            this.tsTools.SuspendLayout();
            this.gbAction.SuspendLayout();
            this.gbSecurityBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMessages
            // 
            this.gbMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMessages.Controls.Add(this.lbMessages);
            this.gbMessages.Location = new System.Drawing.Point(12, 452);
            this.gbMessages.Name = "gbMessages";
            this.gbMessages.Size = new System.Drawing.Size(654, 252);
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
            this.lbMessages.Size = new System.Drawing.Size(642, 227);
            this.lbMessages.TabIndex = 0;
            // 
            // cmsLog
            // 
            this.cmsLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.copyAllToolStripMenuItem});
            this.cmsLog.Name = "cmsLog";
            this.cmsLog.Size = new System.Drawing.Size(181, 70);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            this.copyAllToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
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
            this.tsTools.Size = new System.Drawing.Size(682, 39);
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
            this.tsbSettings.Click += new System.EventHandler(this.TsbSettings_Click);
            // 
            // gbAction
            // 
            this.gbAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAction.Controls.Add(this.btDeactivate);
            this.gbAction.Controls.Add(this.btProgramSecurityBlock);
            this.gbAction.Controls.Add(this.btReadStatus);
            this.gbAction.Location = new System.Drawing.Point(12, 338);
            this.gbAction.Name = "gbAction";
            this.gbAction.Size = new System.Drawing.Size(654, 108);
            this.gbAction.TabIndex = 39;
            this.gbAction.TabStop = false;
            this.gbAction.Text = "TWN4 Actions";
            // 
            // btDeactivate
            // 
            this.btDeactivate.BackColor = System.Drawing.Color.Salmon;
            this.btDeactivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btDeactivate.Location = new System.Drawing.Point(401, 40);
            this.btDeactivate.Name = "btDeactivate";
            this.btDeactivate.Size = new System.Drawing.Size(120, 40);
            this.btDeactivate.TabIndex = 83;
            this.btDeactivate.Text = "Deactivate\r\nSecurity";
            this.btDeactivate.UseVisualStyleBackColor = false;
            this.btDeactivate.Click += new System.EventHandler(this.btDeactivate_Click);
            // 
            // btProgramSecurityBlock
            // 
            this.btProgramSecurityBlock.BackColor = System.Drawing.Color.LightGreen;
            this.btProgramSecurityBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btProgramSecurityBlock.Location = new System.Drawing.Point(267, 40);
            this.btProgramSecurityBlock.Name = "btProgramSecurityBlock";
            this.btProgramSecurityBlock.Size = new System.Drawing.Size(120, 40);
            this.btProgramSecurityBlock.TabIndex = 83;
            this.btProgramSecurityBlock.Text = "Program\r\nSecurity Block";
            this.btProgramSecurityBlock.UseVisualStyleBackColor = false;
            this.btProgramSecurityBlock.Click += new System.EventHandler(this.BtProgramSecurityBlock_Click);
            // 
            // btReadStatus
            // 
            this.btReadStatus.BackColor = System.Drawing.Color.Khaki;
            this.btReadStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btReadStatus.Location = new System.Drawing.Point(133, 40);
            this.btReadStatus.Name = "btReadStatus";
            this.btReadStatus.Size = new System.Drawing.Size(120, 40);
            this.btReadStatus.TabIndex = 84;
            this.btReadStatus.Text = "Read\r\nSecurity Status";
            this.btReadStatus.UseVisualStyleBackColor = false;
            this.btReadStatus.Click += new System.EventHandler(this.BtReadStatus_Click);
            // 
            // gbSecurityBase
            // 
            this.gbSecurityBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSecurityBase.Controls.Add(this.btViewPasswords);
            this.gbSecurityBase.Controls.Add(this.button1);
            this.gbSecurityBase.Controls.Add(this.btDelete);
            this.gbSecurityBase.Controls.Add(this.btDown);
            this.gbSecurityBase.Controls.Add(this.btUp);
            this.gbSecurityBase.Controls.Add(this.btEdit);
            this.gbSecurityBase.Controls.Add(this.btCreate);
            this.gbSecurityBase.Controls.Add(this.lvSecurityBase);
            this.gbSecurityBase.Location = new System.Drawing.Point(12, 42);
            this.gbSecurityBase.Name = "gbSecurityBase";
            this.gbSecurityBase.Size = new System.Drawing.Size(654, 290);
            this.gbSecurityBase.TabIndex = 40;
            this.gbSecurityBase.TabStop = false;
            this.gbSecurityBase.Text = "Security Base";
            // 
            // btViewPasswords
            // 
            this.btViewPasswords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btViewPasswords.BackColor = System.Drawing.Color.Transparent;
            this.btViewPasswords.BackgroundImage = global::Dallatix.AppBlaster.Properties.Resources.Eye_20x11;
            this.btViewPasswords.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btViewPasswords.Location = new System.Drawing.Point(538, 253);
            this.btViewPasswords.Name = "btViewPasswords";
            this.btViewPasswords.Size = new System.Drawing.Size(30, 24);
            this.btViewPasswords.TabIndex = 104;
            this.btViewPasswords.UseVisualStyleBackColor = false;
            this.btViewPasswords.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btViewPasswords_MouseDown);
            this.btViewPasswords.MouseLeave += new System.EventHandler(this.btViewPasswords_MouseLeave);
            this.btViewPasswords.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btViewPasswords_MouseUp);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(350, 294);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 40);
            this.button1.TabIndex = 103;
            this.button1.Text = "Select";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.Location = new System.Drawing.Point(538, 111);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(110, 40);
            this.btDelete.TabIndex = 102;
            this.btDelete.Text = "Delete Item";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btDown
            // 
            this.btDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDown.Location = new System.Drawing.Point(538, 205);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(110, 30);
            this.btDown.TabIndex = 101;
            this.btDown.Text = "Move Down";
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // btUp
            // 
            this.btUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btUp.Location = new System.Drawing.Point(538, 169);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(110, 30);
            this.btUp.TabIndex = 100;
            this.btUp.Text = "Move Up";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btEdit.Location = new System.Drawing.Point(538, 19);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(110, 40);
            this.btEdit.TabIndex = 99;
            this.btEdit.Text = "Edit";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btCreate
            // 
            this.btCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCreate.Location = new System.Drawing.Point(538, 65);
            this.btCreate.Name = "btCreate";
            this.btCreate.Size = new System.Drawing.Size(110, 40);
            this.btCreate.TabIndex = 98;
            this.btCreate.Text = "Create";
            this.btCreate.UseVisualStyleBackColor = true;
            this.btCreate.Click += new System.EventHandler(this.btCreate_Click);
            // 
            // lvSecurityBase
            // 
            this.lvSecurityBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSecurityBase.BackColor = System.Drawing.SystemColors.Info;
            this.lvSecurityBase.BackgroundImageTiled = true;
            this.lvSecurityBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvSecurityBase.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chDescription,
            this.chKeyPhrase,
            this.chDiversify,
            this.chKeyID});
            this.lvSecurityBase.FullRowSelect = true;
            this.lvSecurityBase.GridLines = true;
            this.lvSecurityBase.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSecurityBase.HideSelection = false;
            this.lvSecurityBase.Location = new System.Drawing.Point(6, 19);
            this.lvSecurityBase.MultiSelect = false;
            this.lvSecurityBase.Name = "lvSecurityBase";
            this.lvSecurityBase.Size = new System.Drawing.Size(526, 258);
            this.lvSecurityBase.TabIndex = 97;
            this.lvSecurityBase.UseCompatibleStateImageBehavior = false;
            this.lvSecurityBase.View = System.Windows.Forms.View.Details;
            this.lvSecurityBase.DoubleClick += new System.EventHandler(this.lvSecurityBase_DoubleClick);
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 52;
            // 
            // chDescription
            // 
            this.chDescription.Text = "Description";
            this.chDescription.Width = 197;
            // 
            // chKeyPhrase
            // 
            this.chKeyPhrase.Text = "Key Phrase";
            this.chKeyPhrase.Width = 100;
            // 
            // chDiversify
            // 
            this.chDiversify.Text = "Diversify";
            this.chDiversify.Width = 54;
            // 
            // chKeyID
            // 
            this.chKeyID.Text = "Key ID";
            this.chKeyID.Width = 120;
            // 
            // FormManageSecurity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 716);
            this.Controls.Add(this.gbSecurityBase);
            this.Controls.Add(this.gbAction);
            this.Controls.Add(this.tsTools);
            this.Controls.Add(this.gbMessages);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormManageSecurity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manage Security";
            this.gbMessages.ResumeLayout(false);
            this.cmsLog.ResumeLayout(false);
            this.tsTools.ResumeLayout(false);
            this.tsTools.PerformLayout();
            this.gbAction.ResumeLayout(false);
            this.gbSecurityBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbMessages;
        private System.Windows.Forms.ListBox lbMessages;
        private System.Windows.Forms.ToolStrip tsTools;
        private System.Windows.Forms.ToolStripButton tsbSettings;
        private System.Windows.Forms.Timer tAutoStart;
        private System.Windows.Forms.GroupBox gbAction;
        private System.Windows.Forms.GroupBox gbSecurityBase;
        private System.Windows.Forms.Button btReadStatus;
        private System.Windows.Forms.Button btProgramSecurityBlock;
        private System.Windows.Forms.Button btDeactivate;
        private System.Windows.Forms.Button btViewPasswords;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btCreate;
        private System.Windows.Forms.ListView lvSecurityBase;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chDescription;
        private System.Windows.Forms.ColumnHeader chKeyPhrase;
        private System.Windows.Forms.ColumnHeader chDiversify;
        private System.Windows.Forms.ColumnHeader chKeyID;
        private System.Windows.Forms.ContextMenuStrip cmsLog;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAllToolStripMenuItem;
    }
}
