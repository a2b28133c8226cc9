namespace Dallatix.AppBlaster
{
    partial class SheetDataSourceDallatixAccess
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btPasteKeyPackage = new System.Windows.Forms.Button();
            this.btDeleteKeyPackage = new System.Windows.Forms.Button();
            this.lStatus = new System.Windows.Forms.Label();
            this.lKeyStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btPasteKeyPackage
            // 
            this.btPasteKeyPackage.Location = new System.Drawing.Point(106, 132);
            this.btPasteKeyPackage.Name = "btPasteKeyPackage";
            this.btPasteKeyPackage.Size = new System.Drawing.Size(130, 40);
            this.btPasteKeyPackage.TabIndex = 69;
            this.btPasteKeyPackage.Text = "Install Key Package from Clipboard";
            this.btPasteKeyPackage.UseVisualStyleBackColor = true;
            this.btPasteKeyPackage.Click += new System.EventHandler(this.btPasteKeyPackage_Click);
            // 
            // btDeleteKeyPackage
            // 
            this.btDeleteKeyPackage.Location = new System.Drawing.Point(242, 132);
            this.btDeleteKeyPackage.Name = "btDeleteKeyPackage";
            this.btDeleteKeyPackage.Size = new System.Drawing.Size(130, 40);
            this.btDeleteKeyPackage.TabIndex = 70;
            this.btDeleteKeyPackage.Text = "Delete Key Package";
            this.btDeleteKeyPackage.UseVisualStyleBackColor = true;
            this.btDeleteKeyPackage.Click += new System.EventHandler(this.btDeleteKeyPackage_Click);
            // 
            // lStatus
            // 
            this.lStatus.AutoSize = true;
            this.lStatus.Location = new System.Drawing.Point(127, 185);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(40, 13);
            this.lStatus.TabIndex = 71;
            this.lStatus.Text = "Status:";
            // 
            // lKeyStatus
            // 
            this.lKeyStatus.AutoSize = true;
            this.lKeyStatus.Location = new System.Drawing.Point(173, 185);
            this.lKeyStatus.Name = "lKeyStatus";
            this.lKeyStatus.Size = new System.Drawing.Size(13, 13);
            this.lKeyStatus.TabIndex = 72;
            this.lKeyStatus.Text = "?";
            // 
            // SheetDataSourceDallatixAccess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lKeyStatus);
            this.Controls.Add(this.lStatus);
            this.Controls.Add(this.btDeleteKeyPackage);
            this.Controls.Add(this.btPasteKeyPackage);
            this.Name = "SheetDataSourceDallatixAccess";
            this.Size = new System.Drawing.Size(480, 360);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btPasteKeyPackage;
        private System.Windows.Forms.Button btDeleteKeyPackage;
        private System.Windows.Forms.Label lStatus;
        private System.Windows.Forms.Label lKeyStatus;
    }
}
