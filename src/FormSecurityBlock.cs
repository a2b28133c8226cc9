/*
 * Modal dialog that collects a security block's name, key phrase, diversify flag and description.
 * Given an existing block, it fills the fields and retitles itself for editing; given null, it
 * opens empty as "New Security Block". OK stores a newly built SecurityBlock in Result only when a
 * name is present; Cancel, wired through CancelButton, closes with DialogResult.Cancel and leaves
 * Result untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Dialog to add or edit a security block. The caller reads Result after OK.
    /// </summary>
    public class FormSecurityBlock : System.Windows.Forms.Form
    {
        /// <summary>
        /// Always a new object, never the Block passed to the constructor, so an edit takes effect
        /// only if the caller puts Result in place of the old block.
        /// </summary>
        public SecurityBlock Result;

        private System.Windows.Forms.GroupBox gbSecurityBlock;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.Label lKeyPhrase;
        private System.Windows.Forms.Label lDescription;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbKeyPhrase;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.CheckBox ckDiversify;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        /// <summary>
        /// Block is the security block to edit, or null to create a new one.
        /// </summary>
        public FormSecurityBlock(SecurityBlock Block)
        {
            InitializeComponent();

            if (Block != null)
            {
                tbName.Text = Block.Name;
                tbKeyPhrase.Text = Block.KeyPhrase;
                ckDiversify.Checked = Block.Diversify;
                tbDescription.Text = Block.Description;
                Text = "Edit Security Block";
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The name identifies the block, so the dialog stays open until one is given.
            if (tbName.Text.Trim() == "")
            {
                MessageBox.Show("Please specify a name.", "Security Block", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the name is trimmed; the key phrase and description are stored as typed. A name
            // of "  Site A " becomes "Site A", and one of only spaces was already refused above.
            // Setting DialogResult closes the modal dialog.
            Result = new SecurityBlock(tbName.Text.Trim(), tbKeyPhrase.Text, ckDiversify.Checked, tbDescription.Text);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.gbSecurityBlock = new System.Windows.Forms.GroupBox();
            this.lName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lKeyPhrase = new System.Windows.Forms.Label();
            this.tbKeyPhrase = new System.Windows.Forms.TextBox();
            this.ckDiversify = new System.Windows.Forms.CheckBox();
            this.lDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbSecurityBlock.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSecurityBlock
            // 
            this.gbSecurityBlock.Controls.Add(this.lName);
            this.gbSecurityBlock.Controls.Add(this.tbName);
            this.gbSecurityBlock.Controls.Add(this.lKeyPhrase);
            this.gbSecurityBlock.Controls.Add(this.tbKeyPhrase);
            this.gbSecurityBlock.Controls.Add(this.ckDiversify);
            this.gbSecurityBlock.Controls.Add(this.lDescription);
            this.gbSecurityBlock.Controls.Add(this.tbDescription);
            this.gbSecurityBlock.Location = new System.Drawing.Point(12, 12);
            this.gbSecurityBlock.Name = "gbSecurityBlock";
            this.gbSecurityBlock.Size = new System.Drawing.Size(362, 143);
            this.gbSecurityBlock.TabIndex = 1;
            this.gbSecurityBlock.TabStop = false;
            this.gbSecurityBlock.Text = "Security Block";
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Location = new System.Drawing.Point(15, 27);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(38, 13);
            this.lName.TabIndex = 10;
            this.lName.Text = "Name:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(95, 24);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(250, 20);
            this.tbName.TabIndex = 11;
            // 
            // lKeyPhrase
            // 
            this.lKeyPhrase.AutoSize = true;
            this.lKeyPhrase.Location = new System.Drawing.Point(15, 53);
            this.lKeyPhrase.Name = "lKeyPhrase";
            this.lKeyPhrase.Size = new System.Drawing.Size(63, 13);
            this.lKeyPhrase.TabIndex = 12;
            this.lKeyPhrase.Text = "Key Phrase:";
            // 
            // tbKeyPhrase
            // 
            this.tbKeyPhrase.Location = new System.Drawing.Point(95, 50);
            this.tbKeyPhrase.Name = "tbKeyPhrase";
            this.tbKeyPhrase.Size = new System.Drawing.Size(250, 20);
            this.tbKeyPhrase.TabIndex = 13;
            // 
            // ckDiversify
            // 
            this.ckDiversify.AutoSize = true;
            this.ckDiversify.Location = new System.Drawing.Point(95, 76);
            this.ckDiversify.Name = "ckDiversify";
            this.ckDiversify.Size = new System.Drawing.Size(160, 17);
            this.ckDiversify.TabIndex = 14;
            this.ckDiversify.Text = "Diversify Key with Name";
            this.ckDiversify.UseVisualStyleBackColor = true;
            // 
            // lDescription
            // 
            this.lDescription.AutoSize = true;
            this.lDescription.Location = new System.Drawing.Point(15, 105);
            this.lDescription.Name = "lDescription";
            this.lDescription.Size = new System.Drawing.Size(63, 13);
            this.lDescription.TabIndex = 15;
            this.lDescription.Text = "Description:";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(95, 102);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(250, 20);
            this.tbDescription.TabIndex = 16;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(55, 170);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(103, 38);
            this.btOK.TabIndex = 20;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(228, 170);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(103, 38);
            this.btCancel.TabIndex = 21;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormSecurityBlock
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(386, 221);
            this.Controls.Add(this.gbSecurityBlock);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSecurityBlock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Security Block";
            this.gbSecurityBlock.ResumeLayout(false);
            this.gbSecurityBlock.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
