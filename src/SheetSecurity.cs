/*
 * A WinForms sheet lets the user turn security on or off for a project, pick a security block from
 * a selection dialog, and view that block's fields read-only. State lives in the Block field and
 * the two check boxes; each handler changes them and then calls UpdateDialog to refresh labels and
 * enabled states. Serialize writes the enabled flag, a block-present flag, the block, then the
 * version-check flag, and Deserialize reads them back in that same order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Dallatix.AppBlaster
{
	public class SheetSecurity : UserControl
	{
		public const int SheetType = 9;
		FormProject fProject;
		Logger Log;
		/// <summary>
		/// Null when no block is chosen; unchecking security always clears it.
		/// </summary>
		public SecurityBlock Block;

		private System.ComponentModel.IContainer components = null;
		private Label lDescription;
		public Label lDescriptionData;
		public Label lNameData;
		private Label lName;
		private Button btSelect;
		public CheckBox ckSecurityEnabled;
		private Label lSecurity;
		public Label lDiversifyData;
		public Label lKeyIDData;
		private Label lDiversify;
		private Label lKeyID;
		public Label lKeyPhraseData;
		private Label lKeyPhrase;
		private GroupBox gbSecurityBlock;
		private Button btViewPassword;
		private Label lNote;
		public CheckBox ckCheckVersion;


		#region Constructor
		//==========================================================================

		public SheetSecurity(FormProject fProject)
		{
			InitializeComponent();

			this.fProject = fProject;
			Log = fProject.Log;

			Block = null;
			// The box starts unchecked here, so every data label is blanked instead of showing the
			// designer's "?".
			UpdateDialog(false);
		}


		public void SetDefault()
		{
			// The version-check option is visible only for the RINGDALE template custom type.
			ckCheckVersion.Visible = (fProject.shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.RINGDALE);

			ckSecurityEnabled.Checked = false;
			ckCheckVersion.Checked = false;
			// UpdateDialog enables this again whenever security is checked.
			ckCheckVersion.Enabled = false;
		}


		/// <summary>
		/// PlainPassPhrase is passed straight to AppTools.GetListViewItem; the eye button uses true
		/// while held down.
		/// </summary>
		private void UpdateDialog(bool PlainPassPhrase)
		{
			gbSecurityBlock.Enabled = ckSecurityEnabled.Checked;
			ckCheckVersion.Enabled = ckSecurityEnabled.Checked;

			if (ckSecurityEnabled.Checked)
			{
				if (Block == null)
				{
					lNameData.Text = "<None>";
					lDescriptionData.Text = "<No security block selected>";
					lKeyPhraseData.Text = "<None>";
					lDiversifyData.Text = "n/a";
					lKeyIDData.Text = "<None>";

					btViewPassword.Enabled = false;
				}
				else
				{
					// Sub-items 0 to 4 fill name, description, key phrase, diversify and key ID,
					// in that order.
					ListViewItem Item = AppTools.GetListViewItem(Block, PlainPassPhrase);
					lNameData.Text = Item.SubItems[0].Text;
					lDescriptionData.Text = Item.SubItems[1].Text;
					lKeyPhraseData.Text = Item.SubItems[2].Text;
					lDiversifyData.Text = Item.SubItems[3].Text;
					lKeyIDData.Text = Item.SubItems[4].Text;

					btViewPassword.Enabled = true;
				}
			}
			else
			{
				lNameData.Text = "";
				lDescriptionData.Text = "";
				lKeyPhraseData.Text = "";
				lDiversifyData.Text = "";
				lKeyIDData.Text = "";

				btViewPassword.Enabled = false;
			}
		}


		private void btSelect_Click(object sender, EventArgs e)
		{
			FormSelectSecurityBlock Form = new FormSelectSecurityBlock(true);
			if (Form.ShowDialog() != DialogResult.OK)
				return;

			if (!ckSecurityEnabled.Checked)
				ckSecurityEnabled.Checked = true;

			Block = Form.Result;
			UpdateDialog(false);
		}
		#endregion


		#region XML
		//==========================================================================

		public void Serialize(ProjectWriter bw)
		{
			bw.DescendStructure("Security");
			bw.WriteBool(ckSecurityEnabled.Checked, "SecurityEnabled");
			bool BlockSelected = (Block != null);
			bw.WriteBool(BlockSelected, "BlockSelected");
			if (BlockSelected)
				Block.Serialize(bw);
			bw.WriteBool(ckCheckVersion.Checked, "CheckVersion");
			bw.AscendStructure();
		}


		public void Deserialize(ProjectReader br)
		{
			// SetDefault unchecks security, so the assignment below fires CheckedChanged and may
			// default CheckVersion.
			SetDefault();

			ckSecurityEnabled.Checked = br.ReadBool(29, false);

			bool BlockSelected = br.ReadBool(29, false);
			Block = (BlockSelected ? new SecurityBlock(br) : null);

			// This is read last, so the stored value replaces whatever CheckedChanged set above.
			ckCheckVersion.Checked = br.ReadBool(31, false);

			UpdateDialog(false);
		}
		#endregion
		
		private void ckSecurityEnabled_CheckedChanged(object sender, EventArgs e)
		{
			if (ckSecurityEnabled.Checked)
			{
				ckCheckVersion.Checked = (fProject.shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.RINGDALE);
			}
			else
			{
				ckCheckVersion.Checked = false;
				// Without a block, Serialize then writes BlockSelected as false.
				Block = null;
			}

			UpdateDialog(false);
		}


		private void btViewPassword_MouseDown(object sender, MouseEventArgs e)
		{
			UpdateDialog(true);
		}

		private void btViewPassword_MouseUp(object sender, MouseEventArgs e)
		{
			UpdateDialog(false);
		}

		private void btViewPassword_MouseLeave(object sender, EventArgs e)
		{
			// Moving off the button masks the key phrase again, just as releasing it does.
			btViewPassword_MouseUp(null, null);
		}


		#region Designer
		//==========================================================================

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			Font DataFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

			this.lDescription = new Label();
			this.lDescriptionData = new Label();
			this.lNameData = new Label();
			this.lName = new Label();
			this.btSelect = new Button();
			this.ckSecurityEnabled = new CheckBox();
			this.lSecurity = new Label();
			this.lDiversifyData = new Label();
			this.lKeyIDData = new Label();
			this.lDiversify = new Label();
			this.lKeyID = new Label();
			this.lKeyPhraseData = new Label();
			this.lKeyPhrase = new Label();
			this.gbSecurityBlock = new GroupBox();
			this.btViewPassword = new Button();
			this.lNote = new Label();
			this.ckCheckVersion = new CheckBox();
			this.gbSecurityBlock.SuspendLayout();
			this.SuspendLayout();
			// 
			// lDescription
			// 
			this.lDescription.AutoSize = true;
			this.lDescription.Location = new Point(19, 65);
			this.lDescription.Name = "lDescription";
			this.lDescription.Size = new Size(63, 13);
			this.lDescription.TabIndex = 103;
			this.lDescription.Text = "Description:";
			// 
			// lDescriptionData
			// 
			this.lDescriptionData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lDescriptionData.BackColor = Color.Gainsboro;
			this.lDescriptionData.Font = DataFont;
			this.lDescriptionData.Location = new Point(88, 63);
			this.lDescriptionData.Name = "lDescriptionData";
			this.lDescriptionData.Size = new Size(291, 17);
			this.lDescriptionData.TabIndex = 102;
			this.lDescriptionData.Text = "?";
			this.lDescriptionData.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lNameData
			// 
			this.lNameData.BackColor = Color.Gainsboro;
			this.lNameData.Font = DataFont;
			this.lNameData.Location = new Point(88, 35);
			this.lNameData.Name = "lNameData";
			this.lNameData.Size = new Size(76, 17);
			this.lNameData.TabIndex = 101;
			this.lNameData.Text = "?";
			this.lNameData.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lName
			// 
			this.lName.AutoSize = true;
			this.lName.Location = new Point(44, 37);
			this.lName.Name = "lName";
			this.lName.Size = new Size(38, 13);
			this.lName.TabIndex = 100;
			this.lName.Text = "Name:";
			// 
			// btSelect
			// 
			this.btSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btSelect.Location = new Point(307, 45);
			this.btSelect.Name = "btSelect";
			this.btSelect.Size = new Size(120, 40);
			this.btSelect.TabIndex = 99;
			this.btSelect.Text = "Select\r\nSecurity Block";
			this.btSelect.UseVisualStyleBackColor = true;
			this.btSelect.Click += new EventHandler(this.btSelect_Click);
			// 
			// ckSecurityEnabled
			// 
			this.ckSecurityEnabled.AutoSize = true;
			this.ckSecurityEnabled.Location = new Point(127, 58);
			this.ckSecurityEnabled.Name = "ckSecurityEnabled";
			this.ckSecurityEnabled.Size = new Size(71, 17);
			this.ckSecurityEnabled.TabIndex = 105;
			this.ckSecurityEnabled.Text = "Activated";
			this.ckSecurityEnabled.UseVisualStyleBackColor = true;
			this.ckSecurityEnabled.CheckedChanged += new EventHandler(this.ckSecurityEnabled_CheckedChanged);
			// 
			// lSecurity
			// 
			this.lSecurity.AutoSize = true;
			this.lSecurity.Location = new Point(70, 59);
			this.lSecurity.Name = "lSecurity";
			this.lSecurity.Size = new Size(48, 13);
			this.lSecurity.TabIndex = 104;
			this.lSecurity.Text = "Security:";
			this.lSecurity.TextAlign = ContentAlignment.TopRight;
			// 
			// lDiversifyData
			// 
			this.lDiversifyData.BackColor = Color.Gainsboro;
			this.lDiversifyData.Font = DataFont;
			this.lDiversifyData.Location = new Point(88, 119);
			this.lDiversifyData.Name = "lDiversifyData";
			this.lDiversifyData.Size = new Size(76, 17);
			this.lDiversifyData.TabIndex = 107;
			this.lDiversifyData.Text = "?";
			this.lDiversifyData.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lKeyIDData
			// 
			this.lKeyIDData.BackColor = Color.Gainsboro;
			this.lKeyIDData.Font = DataFont;
			this.lKeyIDData.Location = new Point(88, 147);
			this.lKeyIDData.Name = "lKeyIDData";
			this.lKeyIDData.Size = new Size(76, 17);
			this.lKeyIDData.TabIndex = 108;
			this.lKeyIDData.Text = "?";
			this.lKeyIDData.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lDiversify
			// 
			this.lDiversify.AutoSize = true;
			this.lDiversify.Location = new Point(32, 121);
			this.lDiversify.Name = "lDiversify";
			this.lDiversify.Size = new Size(50, 13);
			this.lDiversify.TabIndex = 110;
			this.lDiversify.Text = "Diversify:";
			// 
			// lKeyID
			// 
			this.lKeyID.AutoSize = true;
			this.lKeyID.Location = new Point(40, 149);
			this.lKeyID.Name = "lKeyID";
			this.lKeyID.Size = new Size(42, 13);
			this.lKeyID.TabIndex = 111;
			this.lKeyID.Text = "Key ID:";
			// 
			// lKeyPhraseData
			// 
			this.lKeyPhraseData.BackColor = Color.Gainsboro;
			this.lKeyPhraseData.Font = DataFont;
			this.lKeyPhraseData.Location = new Point(88, 91);
			this.lKeyPhraseData.Name = "lKeyPhraseData";
			this.lKeyPhraseData.Size = new Size(255, 17);
			this.lKeyPhraseData.TabIndex = 106;
			this.lKeyPhraseData.Text = "?";
			this.lKeyPhraseData.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lKeyPhrase
			// 
			this.lKeyPhrase.AutoSize = true;
			this.lKeyPhrase.Location = new Point(18, 93);
			this.lKeyPhrase.Name = "lKeyPhrase";
			this.lKeyPhrase.Size = new Size(64, 13);
			this.lKeyPhrase.TabIndex = 109;
			this.lKeyPhrase.Text = "Key Phrase:";
			// 
			// gbSecurityBlock
			// 
			this.gbSecurityBlock.Controls.Add(this.btViewPassword);
			this.gbSecurityBlock.Controls.Add(this.lKeyPhraseData);
			this.gbSecurityBlock.Controls.Add(this.lKeyID);
			this.gbSecurityBlock.Controls.Add(this.lName);
			this.gbSecurityBlock.Controls.Add(this.lDiversify);
			this.gbSecurityBlock.Controls.Add(this.lNameData);
			this.gbSecurityBlock.Controls.Add(this.lKeyPhrase);
			this.gbSecurityBlock.Controls.Add(this.lDescriptionData);
			this.gbSecurityBlock.Controls.Add(this.lKeyIDData);
			this.gbSecurityBlock.Controls.Add(this.lDescription);
			this.gbSecurityBlock.Controls.Add(this.lDiversifyData);
			this.gbSecurityBlock.Location = new Point(36, 110);
			this.gbSecurityBlock.Name = "gbSecurityBlock";
			this.gbSecurityBlock.Size = new Size(406, 192);
			this.gbSecurityBlock.TabIndex = 112;
			this.gbSecurityBlock.TabStop = false;
			this.gbSecurityBlock.Text = "Security Block";
			// 
			// btViewPassword
			// 
			this.btViewPassword.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btViewPassword.BackColor = Color.Transparent;
			this.btViewPassword.BackgroundImage = Properties.Resources.Eye_20x11;
			this.btViewPassword.BackgroundImageLayout = ImageLayout.Center;
			this.btViewPassword.Location = new Point(349, 87);
			this.btViewPassword.Name = "btViewPassword";
			this.btViewPassword.Size = new Size(30, 24);
			this.btViewPassword.TabIndex = 112;
			this.btViewPassword.UseVisualStyleBackColor = false;
			this.btViewPassword.MouseDown += new MouseEventHandler(this.btViewPassword_MouseDown);
			this.btViewPassword.MouseLeave += new EventHandler(this.btViewPassword_MouseLeave);
			this.btViewPassword.MouseUp += new MouseEventHandler(this.btViewPassword_MouseUp);
			// 
			// lNote
			// 
			this.lNote.AutoSize = true;
			this.lNote.Location = new Point(85, 323);
			this.lNote.Name = "lNote";
			this.lNote.Size = new Size(324, 13);
			this.lNote.TabIndex = 113;
			this.lNote.Text = "Note: Using security requires TWN4 with boot loader V1.20 or later.";
			// 
			// ckCheckVersion
			// 
			this.ckCheckVersion.AutoSize = true;
			this.ckCheckVersion.CheckAlign = ContentAlignment.TopLeft;
			this.ckCheckVersion.Location = new Point(127, 81);
			this.ckCheckVersion.Name = "ckCheckVersion";
			this.ckCheckVersion.Size = new Size(168, 30);
			this.ckCheckVersion.TabIndex = 114;
			this.ckCheckVersion.Text = "Config Cards: Accept identical\r\nApp with newer version only";
			this.ckCheckVersion.UseVisualStyleBackColor = true;
			this.ckCheckVersion.Visible = false;
			// 
			// SheetSecurity
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.ckCheckVersion);
			this.Controls.Add(this.lNote);
			this.Controls.Add(this.gbSecurityBlock);
			this.Controls.Add(this.ckSecurityEnabled);
			this.Controls.Add(this.lSecurity);
			this.Controls.Add(this.btSelect);
			this.Name = "SheetSecurity";
			this.Size = new Size(480, 360);
			this.gbSecurityBlock.ResumeLayout(false);
			this.gbSecurityBlock.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
