/*
 * A WinForms settings panel for one DESFire card data source: the user picks either the card UID,
 * optionally filtered by length or read through a multi-frame "read safely" exchange, or a byte
 * range from a standard data file inside an application, optionally after authentication. Change
 * handlers keep dependent controls consistent and call fProject.UpdateNodeText so the project view
 * can refresh. Through ITagDataReader the chosen settings become generated source text:
 * GenerateVariables emits the key array and GenerateRequest emits the reading code that refers to
 * that array by the same NodeIndex-based name. Serialize and Deserialize store the settings as an
 * ordered list of fields that must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
	public class SheetDataSourceDESFire : UserControl, ITagDataReader
	{
		// ----------------------------------------------------------------------

		public class KeyTypeItem
		{
			string Name;
			public string Definition;
			public int KeyLength;

			public KeyTypeItem(string Name, string Definition, int KeyLength)
			{
				this.Name = Name;
				this.Definition = Definition;
				this.KeyLength = KeyLength;
			}

			public override string ToString()
			{
				return Name;
			}
		}

		/// <summary>
		/// Combo box entry pairing a shown name with the authentication-mode identifier written
		/// into generated code.
		/// </summary>
		public class AuthModeItem
		{
			string Name;
			public string Definition;

			public AuthModeItem(string Name, string Definition)
			{
				this.Name = Name;
				this.Definition = Definition;
			}

			public override string ToString()
			{
				return Name;
			}
		}

		/// <summary>
		/// Combo box entry pairing a shown name with a communication-setting identifier; an empty
		/// Definition marks "Auto", which GenerateRequest resolves from the file settings at run
		/// time.
		/// </summary>
		public class CommSetItem
		{
			string Name;
			public string Definition;

			public CommSetItem(string Name, string Definition)
			{
				this.Name = Name;
				this.Definition = Definition;
			}

			public override string ToString()
			{
				return Name;
			}
		}

		// ----------------------------------------------------------------------

		private FormProject fProject;
		private UIDLengths Lengths;

		private IContainer components = null;
		private ComboBox cbBitCount;
		private RadioButton rbUID;
		private RadioButton rbData;
		private Label lOffset;
		private Label lByteCount;
		private ComboBox cbKey;
		private Label lKey;
		private ComboBox cbKeyType;
		private NumericUpDown nudOffset;
		private NumericUpDown nudByteCount;
		private Label label1;
		private TextBox tbAID;
		private Label lAID;
		private NumericUpDown nudKeyIndex;
		private Label lKeyIndex;
		private Label lKeyType;
		private ComboBox cbAuthMode;
		private Label lAuthMode;
		private TextBox tbFileNo;
		private Label lFileNo;
		private Label label2;
		private Label label3;
		private Label label4;
		private CheckBox ckAuth;
		private Label lSeparator;
		private ComboBox cbCommSet;
		private Label lCommSet;
		private CheckBox ckReadSafely;

		/// <summary>
		/// Items are added in a fixed order because cbAuthMode_SelectedIndexChanged and Serialize
		/// work with indices, not with the items themselves.
		/// </summary>
		public SheetDataSourceDESFire(FormProject fProject, UIDLengths Lengths)
		{
			InitializeComponent();

			this.fProject = fProject;
			this.Lengths = Lengths;
			// Entry 0 has bit count 0, which GetDescription and GenerateRequest treat as "any UID
			// length".
			cbBitCount.Items.Add(new BitCountItem(0));
			foreach (int BitCount in Lengths.Lengths)
				cbBitCount.Items.Add(new BitCountItem(BitCount));
			// Setting SelectedIndex raises cbBitCount_SelectedIndexChanged, which uses fProject,
			// so fProject has to be assigned first.
			cbBitCount.SelectedIndex = 0;

			cbAuthMode.Items.Add(new AuthModeItem("COMPATIBLE", "DESF_AUTHMODE_COMPATIBLE"));
			cbAuthMode.Items.Add(new AuthModeItem("EV1", "DESF_AUTHMODE_EV1"));
			cbAuthMode.Items.Add(new AuthModeItem("EV2", "DESF_AUTHMODE_EV2"));

			cbKeyType.Items.Add(new KeyTypeItem("3DES", "DESF_KEYTYPE_3DES", 16));
			cbKeyType.Items.Add(new KeyTypeItem("3K3DES", "DESF_KEYTYPE_3K3DES", 24));
			cbKeyType.Items.Add(new KeyTypeItem("AES", "DESF_KEYTYPE_AES", 16));

			cbCommSet.Items.Add(new CommSetItem("Auto", ""));
			cbCommSet.Items.Add(new CommSetItem("Plain", "DESF_COMMSET_PLAIN"));
			cbCommSet.Items.Add(new CommSetItem("Plain Maced", "DESF_COMMSET_PLAIN_MACED"));
			cbCommSet.Items.Add(new CommSetItem("Fully Encrypted", "DESF_COMMSET_FULLY_ENC"));

			// This raises cbAuthMode_SelectedIndexChanged, which sets cbKeyType.SelectedIndex, so
			// the key types must already be in the list.
			cbAuthMode.SelectedIndex = 0;
			cbKeyType.SelectedIndex = 0;
			cbCommSet.SelectedIndex = 0;
		}

		// ----------------------------------------------------------------------

		private void ckReadSafely_CheckedChanged(object sender, EventArgs e)
		{
			if (ckReadSafely.Checked)
			{
				// Locks the length filter to the entry at index 2, the second length taken from
				// Lengths.Lengths after the "any length" entry.
				cbBitCount.SelectedIndex = 2;
				cbBitCount.Enabled = false;
			}
			else
				cbBitCount.Enabled = true;
		}

		private void rbUID_CheckedChanged(object sender, EventArgs e)
		{
			fProject.UpdateNodeText();
		}

		private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
		{
			fProject.UpdateNodeText();
		}

		private void rbData_CheckedChanged(object sender, EventArgs e)
		{
			fProject.UpdateNodeText();
		}

		private void nudSector_ValueChanged(object sender, EventArgs e)
		{
			fProject.UpdateNodeText();
		}

		/// <summary>
		/// Keeps Offset + ByteCount within Maximum + 1 by shrinking the byte count, e.g. Maximum
		/// 8191 and offset 8180 leave 12 free bytes, so a byte count of 32 becomes 12; that change
		/// re-enters nudByteCount_ValueChanged, which then finds it fits and changes nothing.
		/// </summary>
		private void nudOffset_ValueChanged(object sender, EventArgs e)
		{
			decimal FreeSpace = nudOffset.Maximum - nudOffset.Value + 1;
			if (nudByteCount.Value > FreeSpace)
				nudByteCount.Value = FreeSpace;

			fProject.UpdateNodeText();
		}

		/// <summary>
		/// Resolves the same overflow the other way by moving the offset back, e.g. byte count 32
		/// at offset 8180 moves the offset to 8191 + 1 - 32 = 8160.
		/// </summary>
		private void nudByteCount_ValueChanged(object sender, EventArgs e)
		{
			decimal FreeSpace = nudOffset.Maximum - nudOffset.Value + 1;
			if (nudByteCount.Value > FreeSpace)
				nudOffset.Value = nudOffset.Maximum + 1 - nudByteCount.Value;

			fProject.UpdateNodeText();
		}

		private void ckAuth_CheckedChanged(object sender, EventArgs e)
		{
			if (ckAuth.Checked)
			{
				nudKeyIndex.Enabled = true;
				cbKey.Enabled = true;
				cbAuthMode.Enabled = true;
				// Unchecking disabled cbKeyType, so the auth-mode handler is called directly to
				// reapply its key-type rule; it reads only cbAuthMode, so null sender and args are
				// fine.
				cbAuthMode_SelectedIndexChanged(null, null);
			}
			else
			{
				nudKeyIndex.Enabled = false;
				cbKey.Enabled = false;
				cbAuthMode.Enabled = false;
				cbKeyType.Enabled = false;
			}
		}

		private void cbAuthMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 (COMPATIBLE) locks the key type to 3DES, index 1 (EV1) lets the user choose,
			// and index 2 (EV2) locks it to AES, matching the item order set in the constructor.
			switch (cbAuthMode.SelectedIndex)
			{
				case 0:
					cbKeyType.Enabled = false;
					cbKeyType.SelectedIndex = 0;
					break;

				case 1:
					cbKeyType.Enabled = true;
					break;

				case 2:
					cbKeyType.Enabled = false;
					cbKeyType.SelectedIndex = 2;
					break;

				default:
					cbKeyType.Enabled = false;
					cbKeyType.SelectedIndex = 0;
					break;
			}
		}

		// ----------------------------------------------------------------------

		public int GetUIDBitCount()
		{
			// With only the "any length" entry there may be no selection, so entry 0 is read
			// directly and yields 0.
			if (cbBitCount.Items.Count == 1)
				return ((BitCountItem)cbBitCount.Items[0]).BitCount;
			else
				return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
		}

		public void SetUIDBitCount(int BitCount)
		{
			// IndexOf matches by the item's Equals; a bit count with no matching entry is
			// appended, so a stored length missing from Lengths still loads and stays selected.
			BitCountItem Item = new BitCountItem(BitCount);
			int Index = cbBitCount.Items.IndexOf(Item);
			if (Index < 0)
				Index = cbBitCount.Items.Add(Item);

			cbBitCount.SelectedIndex = Index;
		}

		public string GetDescription()
		{
			// If neither radio button is checked, as after loading a DataSource value other than 0
			// or 1, this returns an empty string and GetDataBitCount returns 0.
			if (rbUID.Checked)
			{
				int BitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
				if (BitCount == 0)
					return "UID, any length";
				else
					return string.Format("UID, {0} bits", BitCount);
			}
			else if (rbData.Checked)
				return string.Format("File", new object[] { });
			else
				return "";
		}

		public int GetDataBitCount()
		{
			if (rbUID.Checked)
				return GetUIDBitCount();
			else if (rbData.Checked)
				return (int)nudByteCount.Value * 8;
			else
				return 0;
		}

		public string GetLFMask()
		{
			return null;
		}

		public string GetHFMask1()
		{
			return null;
		}

		public string GetHFMask2()
		{
			return null;
		}

		public void GenerateDefinitions(StreamWriter sw, int NodeIndex)
		{
		}

		/// <summary>
		/// Writes nothing for UID mode or without authentication; otherwise validates the key
		/// against the selected type's length (16 for 3DES and AES, 24 for 3K3DES) and throws
		/// ApplicationException on any failure.
		/// </summary>
		public void GenerateVariables(StreamWriter sw, int NodeIndex)
		{
			if (rbUID.Checked) return;

			if (ckAuth.Checked)
			{
				KeyTypeItem Item = (KeyTypeItem)cbKeyType.SelectedItem;
				if (Item == null)
					throw new ApplicationException("Please select a key type");

				byte[] Key = Tools.ConvHexBytesSeparatedBySpaceToBytes(cbKey.Text);
				if (Key == null)
					throw new ApplicationException("Key contains illegal hex data");

				if (Key.Length != Item.KeyLength)
					throw new ApplicationException("Key must contain " + Item.KeyLength.ToString() + " bytes");

				// The array is named Type{NodeIndex+1}Key, e.g. NodeIndex 0 with a 16-byte key
				// gives "const byte Type1Key[16] =" followed by "{ 0x00,0x01,... };";
				// GenerateRequest passes this same name to DESFire_Authenticate.
				sw.WriteLine("const byte Type{0}Key[{1}] =", NodeIndex + 1, Key.Length);
				sw.Write("    { ");
				for (int i = 0; i < Key.Length; i++)
				{
					sw.Write("0x{0}", Key[i].ToString("X2"));
					if (i < Key.Length - 1)
						sw.Write(",");
				}
				sw.WriteLine(" };");
			}
		}

		public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
		{
		}

		public void GenerateRequest(StreamWriter sw, int NodeIndex)
		{
			if (rbUID.Checked)
			{
				// The emitted code rejects the card unless SAK bit 0x20 (ISO 14443-4 support) is
				// set, sends the first wrapped command and then two request-more frames, demanding
				// response lengths of 9, 9 and 16 bytes, and keeps the first 56 bits of the last
				// response as CardData.
				if (ckReadSafely.Checked)
				{
					sw.WriteLine("    byte SAK;");
					sw.WriteLine("    ISO14443A_GetSAK(&SAK);");
					sw.WriteLine("    if ((SAK & 0x20) == 0x00)");
					sw.WriteLine("        return false;");
					sw.WriteLine("    int RXByteCnt;");
					sw.WriteLine("    byte TXRXBuffer[64];");
					sw.WriteLine();
					sw.WriteLine("    const byte WrappedCommand[] = { 0x90, 0x60, 0x00, 0x00, 0x00 };");
					sw.WriteLine("    CopyBytes(TXRXBuffer, WrappedCommand, sizeof(WrappedCommand));");
					sw.WriteLine("    if (!ISO14443_4_TDX(TXRXBuffer, sizeof(WrappedCommand), &RXByteCnt, sizeof(TXRXBuffer)))");
					sw.WriteLine("        return false;");
					sw.WriteLine("    if (RXByteCnt != 7 + 2)");
					sw.WriteLine("        return false;");
					sw.WriteLine();
					sw.WriteLine("    const byte WrappedRequestMore[] = { 0x90, 0xAF, 0x00, 0x00, 0x00 };");
					sw.WriteLine("    CopyBytes(TXRXBuffer, WrappedRequestMore, sizeof(WrappedRequestMore));");
					sw.WriteLine("    if (!ISO14443_4_TDX(TXRXBuffer, sizeof(WrappedRequestMore), &RXByteCnt, sizeof(TXRXBuffer)))");
					sw.WriteLine("        return false;");
					sw.WriteLine("    if (RXByteCnt != 7 + 2)");
					sw.WriteLine("        return false;");
					sw.WriteLine("    CopyBytes(TXRXBuffer, WrappedRequestMore, sizeof(WrappedRequestMore));");
					sw.WriteLine("    if (!ISO14443_4_TDX(TXRXBuffer, sizeof(WrappedRequestMore), &RXByteCnt, sizeof(TXRXBuffer)))");
					sw.WriteLine("        return false;");
					sw.WriteLine("    if (RXByteCnt != 14 + 2)");
					sw.WriteLine("        return false;");
					sw.WriteLine();
					sw.WriteLine("    CardDataBitCnt = MIN(56, sizeof(CardData)*8);");
					sw.WriteLine("    CopyBits(CardData, 0, TXRXBuffer, 0, CardDataBitCnt);");
				}
				else
				{
					int BitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;
					// A bit count of 0 emits no length check, so any UID length is accepted; the
					// copy is always capped at the CardData size.
					if (BitCount > 0)
					{
						sw.WriteLine("    if (IDBitCnt != {0})", BitCount);
						sw.WriteLine("        return false;");
					}
					sw.WriteLine("    CardDataBitCnt = MIN(IDBitCnt, sizeof(CardData)*8);");
					sw.WriteLine("    CopyBits(CardData, 0, ID, 0, CardDataBitCnt);");
				}
			}

			if (rbData.Checked)
			{
				byte[] AID = Tools.ConvHexBytesSeparatedBySpaceToBytes(tbAID.Text);
				if (AID == null)
					throw new ApplicationException("AID contains illegal hex data");

				if (AID.Length != 3)
					throw new ApplicationException("AID must contain 3 bytes");

				// The three AID bytes are joined into one hex literal, e.g. "01 02 03" becomes
				// 0x010203.
				sw.WriteLine("    if (!DESFire_SelectApplication(CRYPTO_ENV0, 0x{0}{1}{2}))", AID[0].ToString("X2"), AID[1].ToString("X2"), AID[2].ToString("X2"));
				sw.WriteLine("        return false;");

				if (ckAuth.Checked)
				{
					KeyTypeItem KeyTypeItem = (KeyTypeItem)cbKeyType.SelectedItem;
					if (KeyTypeItem == null)
						throw new ApplicationException("Please select a key type");

					AuthModeItem AuthModeItem = (AuthModeItem)cbAuthMode.SelectedItem;
					if (AuthModeItem == null)
						throw new ApplicationException("Please select an authentication mode");

					// Authentication runs after the application is selected and before the file is
					// read, and refers to the key array that GenerateVariables emitted for the
					// same NodeIndex.
					sw.WriteLine("    if (!DESFire_Authenticate(CRYPTO_ENV0, " + nudKeyIndex.Value.ToString() + ", Type" + (NodeIndex + 1).ToString() + "Key, sizeof(Type" + (NodeIndex + 1).ToString() + "Key), " + KeyTypeItem.Definition + ", " + AuthModeItem.Definition + "))");
					sw.WriteLine("        return false;");
				}

				byte[] FileNo = Tools.ConvHexBytesSeparatedBySpaceToBytes(tbFileNo.Text);
				if (FileNo == null)
					throw new ApplicationException("FileNo contains illegal hex data");

				if (FileNo.Length != 1)
					throw new ApplicationException("FileNo must contain 1 byte");

				CommSetItem CommSetItem = ((CommSetItem)cbCommSet.SelectedItem);
				string CommSetAuto = "";
				// "Auto" emits a runtime GetFileSettings call, rejects files that are not standard
				// data files, and passes the file's own CommSet to the read.
				if (CommSetItem.Definition == "")
				{
					sw.WriteLine("    TDESFireFileSettings FileSettings;");
					sw.WriteLine("    if (!DESFire_GetFileSettings(CRYPTO_ENV0, 0x" + FileNo[0].ToString("X2") + ", &FileSettings))");
					sw.WriteLine("        return false;");
					sw.WriteLine("    if (FileSettings.FileType != DESF_FILETYPE_STDDATAFILE)");
					sw.WriteLine("        return false;");
					CommSetAuto = "FileSettings.CommSet";
				}
				else
					CommSetAuto = CommSetItem.Definition;

				sw.WriteLine("    if (!DESFire_ReadData(CRYPTO_ENV0, 0x" + FileNo[0].ToString("X2") + ", CardData, " + nudOffset.Value.ToString() + ", " + nudByteCount.Value.ToString() + ", " + CommSetAuto + "))");
				sw.WriteLine("        return false;");
				// The bit count is the byte count times 8, e.g. 4 bytes gives
				// MIN(32,sizeof(CardData)*8).
				sw.WriteLine("    CardDataBitCnt = MIN({0},sizeof(CardData)*8);", nudByteCount.Value * 8);
			}
		}

		public void GenerateOnCardFound(StreamWriter sw, int NodeIndex)
		{
		}

		public void GenerateOnCardDone(StreamWriter sw, int NodeIndex)
		{
		}

		public void Serialize(ProjectWriter bw)
		{
			bw.DescendStructure("DESFire");
			bw.WriteInt(this.GetUIDBitCount(), "UIDBitCount");
			bw.WriteBool(ckReadSafely.Checked, "ReadSafely");
			// DataSource is 0 for UID and 1 for everything else; Deserialize must read the fields
			// back in exactly this order.
			bw.WriteInt(rbUID.Checked ? 0 : 1, "DataSource");
			bw.WriteString(tbAID.Text, "AID");
			bw.WriteBool(ckAuth.Checked, "Auth");
			bw.WriteInt((int)nudKeyIndex.Value, "KeyIndex");
			bw.WriteString(cbKey.Text, "Key");
			bw.WriteInt(cbAuthMode.SelectedIndex, "AuthMode");
			bw.WriteInt(cbKeyType.SelectedIndex, "KeyType");
			bw.WriteString(tbFileNo.Text, "FileNo");
			bw.WriteInt(cbCommSet.SelectedIndex, "CommSet");
			bw.WriteInt((int)nudOffset.Value, "Offset");
			bw.WriteInt((int)nudByteCount.Value, "ByteCount");
			bw.AscendStructure();
		}

		/// <summary>
		/// Reads fields in the order Serialize writes them; files below version 22 have no CommSet
		/// field, so the selection keeps the constructor's default index 0 ("Auto").
		/// </summary>
		public void Deserialize(ProjectReader br)
		{
			this.SetUIDBitCount(br.ReadInt());
			ckReadSafely.Checked = br.ReadBool(47, false);
			int Mode = br.ReadInt();
			rbUID.Checked = (Mode == 0 ? true : false);
			rbData.Checked = (Mode == 1 ? true : false);
			tbAID.Text = br.ReadString();
			ckAuth.Checked = br.ReadBool();
			nudKeyIndex.Value = br.ReadInt();
			cbKey.Text = br.ReadString();
			// Setting the auth mode first lets its handler adjust cbKeyType before the stored key
			// type index is applied.
			cbAuthMode.SelectedIndex = br.ReadInt();
			cbKeyType.SelectedIndex = br.ReadInt();
			tbFileNo.Text = br.ReadString();
			if (br.FileVersion >= 22)
				cbCommSet.SelectedIndex = br.ReadInt();
			nudOffset.Value = br.ReadInt();
			nudByteCount.Value = br.ReadInt();
		}

		// ----------------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places the child controls; the authentication controls start disabled to
		/// match the unchecked ckAuth, the offset runs 0 to 8191, the byte count 1 to 32 and the
		/// key index 0 to 13.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbBitCount = new ComboBox();
			this.rbUID = new RadioButton();
			this.rbData = new RadioButton();
			this.lOffset = new Label();
			this.lByteCount = new Label();
			this.cbKey = new ComboBox();
			this.lKey = new Label();
			this.cbKeyType = new ComboBox();
			this.nudOffset = new NumericUpDown();
			this.nudByteCount = new NumericUpDown();
			this.label1 = new Label();
			this.tbAID = new TextBox();
			this.lAID = new Label();
			this.nudKeyIndex = new NumericUpDown();
			this.lKeyIndex = new Label();
			this.lKeyType = new Label();
			this.cbAuthMode = new ComboBox();
			this.lAuthMode = new Label();
			this.tbFileNo = new TextBox();
			this.lFileNo = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.ckAuth = new CheckBox();
			this.lSeparator = new Label();
			this.cbCommSet = new ComboBox();
			this.lCommSet = new Label();
			this.ckReadSafely = new CheckBox();
			((ISupportInitialize)(this.nudOffset)).BeginInit();
			((ISupportInitialize)(this.nudByteCount)).BeginInit();
			((ISupportInitialize)(this.nudKeyIndex)).BeginInit();
			this.SuspendLayout();
			//
			// cbBitCount
			//
			this.cbBitCount.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbBitCount.FormattingEnabled = true;
			this.cbBitCount.Location = new Point(159, 39);
			this.cbBitCount.Name = "cbBitCount";
			this.cbBitCount.Size = new Size(106, 21);
			this.cbBitCount.TabIndex = 7;
			this.cbBitCount.SelectedIndexChanged += new EventHandler(this.cbBitCount_SelectedIndexChanged);
			//
			// rbUID
			//
			this.rbUID.AutoSize = true;
			this.rbUID.Checked = true;
			this.rbUID.Location = new Point(58, 40);
			this.rbUID.Name = "rbUID";
			this.rbUID.Size = new Size(44, 17);
			this.rbUID.TabIndex = 9;
			this.rbUID.TabStop = true;
			this.rbUID.Text = "UID";
			this.rbUID.UseVisualStyleBackColor = true;
			this.rbUID.CheckedChanged += new EventHandler(this.rbUID_CheckedChanged);
			//
			// rbData
			//
			this.rbData.AutoSize = true;
			this.rbData.Location = new Point(58, 91);
			this.rbData.Name = "rbData";
			this.rbData.Size = new Size(48, 17);
			this.rbData.TabIndex = 10;
			this.rbData.Text = "Data";
			this.rbData.UseVisualStyleBackColor = true;
			this.rbData.CheckedChanged += new EventHandler(this.rbData_CheckedChanged);
			//
			// lOffset
			//
			this.lOffset.AutoSize = true;
			this.lOffset.Location = new Point(115, 304);
			this.lOffset.Name = "lOffset";
			this.lOffset.Size = new Size(38, 13);
			this.lOffset.TabIndex = 17;
			this.lOffset.Text = "Offset:";
			//
			// lByteCount
			//
			this.lByteCount.AutoSize = true;
			this.lByteCount.Location = new Point(91, 328);
			this.lByteCount.Name = "lByteCount";
			this.lByteCount.Size = new Size(62, 13);
			this.lByteCount.TabIndex = 18;
			this.lByteCount.Text = "Byte Count:";
			//
			// cbKey
			//
			this.cbKey.Enabled = false;
			this.cbKey.FormattingEnabled = true;
			this.cbKey.Items.AddRange(new object[] {
				"00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00",
				"D4 1D 8C D9 8F 00 B2 04 E9 80 09 98 EC F8 42 7E"});
			this.cbKey.Location = new Point(159, 169);
			this.cbKey.Name = "cbKey";
			this.cbKey.Size = new Size(264, 21);
			this.cbKey.TabIndex = 19;
			//
			// lKey
			//
			this.lKey.AutoSize = true;
			this.lKey.Location = new Point(125, 172);
			this.lKey.Name = "lKey";
			this.lKey.Size = new Size(28, 13);
			this.lKey.TabIndex = 20;
			this.lKey.Text = "Key:";
			//
			// cbKeyType
			//
			this.cbKeyType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbKeyType.Enabled = false;
			this.cbKeyType.FormattingEnabled = true;
			this.cbKeyType.Location = new Point(159, 219);
			this.cbKeyType.Name = "cbKeyType";
			this.cbKeyType.Size = new Size(76, 21);
			this.cbKeyType.TabIndex = 21;
			//
			// nudOffset
			//
			this.nudOffset.Location = new Point(159, 302);
			this.nudOffset.Maximum = new decimal(8191);
			this.nudOffset.Name = "nudOffset";
			this.nudOffset.Size = new Size(76, 20);
			this.nudOffset.TabIndex = 25;
			this.nudOffset.ValueChanged += new EventHandler(this.nudOffset_ValueChanged);
			//
			// nudByteCount
			//
			this.nudByteCount.Location = new Point(159, 326);
			this.nudByteCount.Maximum = new decimal(32);
			this.nudByteCount.Minimum = new decimal(1);
			this.nudByteCount.Name = "nudByteCount";
			this.nudByteCount.Size = new Size(76, 20);
			this.nudByteCount.TabIndex = 26;
			this.nudByteCount.Value = new decimal(1);
			this.nudByteCount.ValueChanged += new EventHandler(this.nudByteCount_ValueChanged);
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new Point(24, 13);
			this.label1.Name = "label1";
			this.label1.Size = new Size(142, 13);
			this.label1.TabIndex = 27;
			this.label1.Text = "Read data from transponder:";
			this.label1.TextAlign = ContentAlignment.TopRight;
			//
			// tbAID
			//
			this.tbAID.Location = new Point(159, 90);
			this.tbAID.Name = "tbAID";
			this.tbAID.Size = new Size(106, 20);
			this.tbAID.TabIndex = 28;
			//
			// lAID
			//
			this.lAID.AutoSize = true;
			this.lAID.Location = new Point(125, 93);
			this.lAID.Name = "lAID";
			this.lAID.Size = new Size(28, 13);
			this.lAID.TabIndex = 29;
			this.lAID.Text = "AID:";
			//
			// nudKeyIndex
			//
			this.nudKeyIndex.Enabled = false;
			this.nudKeyIndex.Location = new Point(159, 145);
			this.nudKeyIndex.Maximum = new decimal(13);
			this.nudKeyIndex.Name = "nudKeyIndex";
			this.nudKeyIndex.Size = new Size(76, 20);
			this.nudKeyIndex.TabIndex = 30;
			//
			// lKeyIndex
			//
			this.lKeyIndex.AutoSize = true;
			this.lKeyIndex.Location = new Point(96, 147);
			this.lKeyIndex.Name = "lKeyIndex";
			this.lKeyIndex.Size = new Size(57, 13);
			this.lKeyIndex.TabIndex = 31;
			this.lKeyIndex.Text = "Key Index:";
			//
			// lKeyType
			//
			this.lKeyType.AutoSize = true;
			this.lKeyType.Location = new Point(98, 222);
			this.lKeyType.Name = "lKeyType";
			this.lKeyType.Size = new Size(55, 13);
			this.lKeyType.TabIndex = 32;
			this.lKeyType.Text = "Key Type:";
			//
			// cbAuthMode
			//
			this.cbAuthMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbAuthMode.Enabled = false;
			this.cbAuthMode.FormattingEnabled = true;
			this.cbAuthMode.Location = new Point(159, 194);
			this.cbAuthMode.Name = "cbAuthMode";
			this.cbAuthMode.Size = new Size(106, 21);
			this.cbAuthMode.TabIndex = 33;
			this.cbAuthMode.SelectedIndexChanged += new EventHandler(this.cbAuthMode_SelectedIndexChanged);
			//
			// lAuthMode
			//
			this.lAuthMode.AutoSize = true;
			this.lAuthMode.Location = new Point(45, 197);
			this.lAuthMode.Name = "lAuthMode";
			this.lAuthMode.Size = new Size(108, 13);
			this.lAuthMode.TabIndex = 34;
			this.lAuthMode.Text = "Authentication Mode:";
			//
			// tbFileNo
			//
			this.tbFileNo.Location = new Point(159, 253);
			this.tbFileNo.Name = "tbFileNo";
			this.tbFileNo.Size = new Size(76, 20);
			this.tbFileNo.TabIndex = 35;
			//
			// lFileNo
			//
			this.lFileNo.AutoSize = true;
			this.lFileNo.Location = new Point(110, 256);
			this.lFileNo.Name = "lFileNo";
			this.lFileNo.Size = new Size(43, 13);
			this.lFileNo.TabIndex = 36;
			this.lFileNo.Text = "File No:";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new Point(271, 93);
			this.label2.Name = "label2";
			this.label2.Size = new Size(32, 13);
			this.label2.TabIndex = 37;
			this.label2.Text = "(Hex)";
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new Point(241, 256);
			this.label3.Name = "label3";
			this.label3.Size = new Size(32, 13);
			this.label3.TabIndex = 38;
			this.label3.Text = "(Hex)";
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new Point(429, 172);
			this.label4.Name = "label4";
			this.label4.Size = new Size(32, 13);
			this.label4.TabIndex = 39;
			this.label4.Text = "(Hex)";
			//
			// ckAuth
			//
			this.ckAuth.AutoSize = true;
			this.ckAuth.Location = new Point(159, 125);
			this.ckAuth.Name = "ckAuth";
			this.ckAuth.Size = new Size(86, 17);
			this.ckAuth.TabIndex = 40;
			this.ckAuth.Text = "Authenticate";
			this.ckAuth.UseVisualStyleBackColor = true;
			this.ckAuth.CheckedChanged += new EventHandler(this.ckAuth_CheckedChanged);
			//
			// lSeparator
			//
			this.lSeparator.BorderStyle = BorderStyle.Fixed3D;
			this.lSeparator.Location = new Point(84, 74);
			this.lSeparator.Name = "lSeparator";
			this.lSeparator.Size = new Size(300, 2);
			this.lSeparator.TabIndex = 41;
			//
			// cbCommSet
			//
			this.cbCommSet.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbCommSet.FormattingEnabled = true;
			this.cbCommSet.Location = new Point(159, 277);
			this.cbCommSet.Name = "cbCommSet";
			this.cbCommSet.Size = new Size(106, 21);
			this.cbCommSet.TabIndex = 42;
			//
			// lCommSet
			//
			this.lCommSet.AutoSize = true;
			this.lCommSet.Location = new Point(96, 280);
			this.lCommSet.Name = "lCommSet";
			this.lCommSet.Size = new Size(58, 13);
			this.lCommSet.TabIndex = 43;
			this.lCommSet.Text = "Comm Set:";
			//
			// ckReadSafely
			//
			this.ckReadSafely.AutoSize = true;
			this.ckReadSafely.Location = new Point(290, 41);
			this.ckReadSafely.Name = "ckReadSafely";
			this.ckReadSafely.Size = new Size(84, 17);
			this.ckReadSafely.TabIndex = 44;
			this.ckReadSafely.Text = "Read Safely";
			this.ckReadSafely.UseVisualStyleBackColor = true;
			this.ckReadSafely.CheckedChanged += new EventHandler(this.ckReadSafely_CheckedChanged);
			//
			// SheetDataSourceDESFire
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.ckReadSafely);
			this.Controls.Add(this.lCommSet);
			this.Controls.Add(this.cbCommSet);
			this.Controls.Add(this.lSeparator);
			this.Controls.Add(this.ckAuth);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lFileNo);
			this.Controls.Add(this.tbFileNo);
			this.Controls.Add(this.lAuthMode);
			this.Controls.Add(this.cbAuthMode);
			this.Controls.Add(this.lKeyType);
			this.Controls.Add(this.lKeyIndex);
			this.Controls.Add(this.nudKeyIndex);
			this.Controls.Add(this.lAID);
			this.Controls.Add(this.tbAID);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nudByteCount);
			this.Controls.Add(this.nudOffset);
			this.Controls.Add(this.cbKeyType);
			this.Controls.Add(this.lKey);
			this.Controls.Add(this.cbKey);
			this.Controls.Add(this.lByteCount);
			this.Controls.Add(this.lOffset);
			this.Controls.Add(this.rbData);
			this.Controls.Add(this.rbUID);
			this.Controls.Add(this.cbBitCount);
			this.Name = "SheetDataSourceDESFire";
			this.Size = new Size(480, 420);
			((ISupportInitialize)(this.nudOffset)).EndInit();
			((ISupportInitialize)(this.nudByteCount)).EndInit();
			((ISupportInitialize)(this.nudKeyIndex)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
