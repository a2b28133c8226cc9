/*
 * Modal picker that lists the blocks of a freshly built SecurityBase in a single-select list view
 * and returns the chosen block through Result. The constructor fills the list and applies the key
 * phrase filter once, so blocks added to the base later do not appear. OK and a double-click share
 * one handler, which requires one selected row and takes the block from that row's Tag.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Lets the user pick one block of the SecurityBase. Result is set only by OK; Cancel leaves
    /// it null.
    /// </summary>
    public class FormSelectSecurityBlock : Form
    {
        public SecurityBlock Result = null;

        private ListView lvSecurityBase;
        private ColumnHeader chName;
        private ColumnHeader chDescription;
        private ColumnHeader chKeyPhrase;
        private ColumnHeader chDiversify;
        private ColumnHeader chKeyID;
        private Button btOK;
        private Button btCancel;

        /// <summary>
        /// With KeyPhraseRequired, blocks without a key phrase are not offered, because no key can
        /// be derived from them.
        /// </summary>
        public FormSelectSecurityBlock(bool KeyPhraseRequired)
        {
            InitializeComponent();

            foreach (SecurityBlock Block in new SecurityBase())
            {
                if (KeyPhraseRequired && (Block.KeyPhrase.Length == 0)) continue;
                // btOK_Click relies on each item's Tag holding its SecurityBlock, since it casts
                // Tag back to that type.
                lvSecurityBase.Items.Add(AppTools.GetListViewItem(Block, false));
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so this catches the case where no row is selected.
            if (lvSecurityBase.SelectedItems.Count != 1)
            {
                MessageBox.Show("Please select a security block.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Result = (SecurityBlock)lvSecurityBase.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void lvSecurityBase_DoubleClick(object sender, EventArgs e)
        {
            btOK_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.lvSecurityBase = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chDescription = new System.Windows.Forms.ColumnHeader();
            this.chKeyPhrase = new System.Windows.Forms.ColumnHeader();
            this.chDiversify = new System.Windows.Forms.ColumnHeader();
            this.chKeyID = new System.Windows.Forms.ColumnHeader();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvSecurityBase
            // 
            this.lvSecurityBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSecurityBase.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chDescription,
            this.chKeyPhrase,
            this.chDiversify,
            this.chKeyID});
            this.lvSecurityBase.FullRowSelect = true;
            this.lvSecurityBase.HideSelection = false;
            this.lvSecurityBase.Location = new System.Drawing.Point(12, 12);
            this.lvSecurityBase.MultiSelect = false;
            this.lvSecurityBase.Name = "lvSecurityBase";
            this.lvSecurityBase.Size = new System.Drawing.Size(560, 200);
            this.lvSecurityBase.TabIndex = 0;
            this.lvSecurityBase.UseCompatibleStateImageBehavior = false;
            this.lvSecurityBase.View = System.Windows.Forms.View.Details;
            this.lvSecurityBase.DoubleClick += new System.EventHandler(this.lvSecurityBase_DoubleClick);
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 100;
            // 
            // chDescription
            // 
            this.chDescription.Text = "Description";
            this.chDescription.Width = 200;
            // 
            // chKeyPhrase
            // 
            this.chKeyPhrase.Text = "Key Phrase";
            this.chKeyPhrase.Width = 90;
            // 
            // chDiversify
            // 
            this.chDiversify.Text = "Diversify";
            this.chDiversify.Width = 60;
            // 
            // chKeyID
            // 
            this.chKeyID.Text = "Key ID";
            this.chKeyID.Width = 80;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(416, 222);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(497, 222);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormSelectSecurityBlock
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(584, 257);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lvSecurityBase);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "FormSelectSecurityBlock";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Security Block";
            this.ResumeLayout(false);
        }
    }
}
