/*
 * Lets the user choose transponder types for a project and keeps the ordered list of configured
 * types. DefineTagTypes builds a catalogue of known types, filtered by the project template and
 * settings, and fills the category list. Picking a category fills the type list, and adding a type
 * goes through AddType, which builds the data-source, bit-manipulation and output-format sheets
 * and hangs them in the project tree. Serialize writes the active list in order, and Deserialize
 * rebuilds it through the same AddType. DefineTagTypes must run before the category list is
 * usable, because AllTagDescs stays null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
	/// <summary>
	/// User control holding the "Add Transponder Type" picker and the "Active Transponder Types"
	/// list, together with the methods that build, save and restore the active list.
	/// </summary>
	public class SheetTagTypeManager : System.Windows.Forms.UserControl
	{
		public const int SheetType = 1;
		/// <summary>
		/// Owning project form. It supplies the log, the template, the tree node for tag types, and
		/// the AddSheet and UpdateNodeText calls.
		/// </summary>
		private FormProject fProject;
		private Logger Log;
		private System.Windows.Forms.Button btRemove;
		private System.Windows.Forms.GroupBox gbAddType;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Label lType;
		private System.Windows.Forms.GroupBox gbActiveTypes;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lbType;
		private System.Windows.Forms.ListBox lbCategory;
		/// <summary>
		/// Holds one ConfiguredType per active type, in the order shown under "Search Order".
		/// Serialize writes them in this order, and Deserialize appends them back in the same
		/// order.
		/// </summary>
		public System.Windows.Forms.ListBox lbActiveTagTypes;
		private System.Windows.Forms.Button btMoveUp;
		private System.Windows.Forms.Button btMoveDown;
		private System.Windows.Forms.Label lSearchOrder;
		/// <summary>
		/// Catalogue rebuilt by each DefineTagTypes call. It stays null until the first call, and
		/// the category selection handler reads it.
		/// </summary>
		private List<TagDesc> AllTagDescs;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the designer controls first, so the list boxes exist before anything can call
		/// DefineTagTypes.
		/// </summary>
		public SheetTagTypeManager(FormProject fProject)
		{
			InitializeComponent();

			this.fProject = fProject;
			this.Log = fProject.Log;
		}

		/// <summary>
		/// Rebuilds the catalogue for the current template and fills the category list from it. It
		/// clears the category and type lists but leaves the active list untouched.
		/// </summary>
		public void DefineTagTypes()
		{
            // Both the OTIS checks and the PAC checks elsewhere read the template's CustomType, so
            // a project without a template is rejected before anything is built.
            if (fProject.shAppTemplate.ProjectTemplate == null)
            {
                throw new ApplicationException("Unable to load projects, where no template has been selected.");
            }

            ProjectTemplate.CustomTypes customType = fProject.shAppTemplate.ProjectTemplate.CustomType;
            // True for every custom type except OTIS_SUPRA and OTIS_IBEACON. Entries guarded by it
            // are left out for either OTIS template.
            bool isNotOtis = ( (customType != ProjectTemplate.CustomTypes.OTIS_SUPRA) && (customType != ProjectTemplate.CustomTypes.OTIS_IBEACON) );

            AllTagDescs = new List<TagDesc>();
			// In each entry, the leading number is the sheet type that Add later passes to
			// AddType's switch. Several entries share one number; for example every LF entry here
			// uses 1 and so gets a SheetDataSourceUID sheet. LF entries carry only an LF mask, and
			// HF or mobile entries only an HF mask. The sixth argument is null in every entry, so
			// a non-null HFMask2 can only come from a loaded project.
			AllTagDescs.Add(new TagDesc(1,	"EM4x02",												new UIDLengths(40),			"EM4102",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"CASI-RUSCO",											new UIDLengths(40),			"EM4102",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"HITAG 1 or HITAG S",									new UIDLengths(32),			"HITAG1S",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"HITAG 2",												new UIDLengths(32),			"HITAG2",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"EM4x50",												new UIDLengths(32),			"EM4150",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"EM4305",												new UIDLengths(32),			"EM4305",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"ISO FDX-B, 4105",										new UIDLengths(64),			"ISOFDX",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"HID Prox",												new UIDLengths(26, 64),		"HIDPROX",	null,			null,			TagDesc.Categories.LF | TagDesc.Categories.HID | TagDesc.Categories.PROX));			
			AllTagDescs.Add(new TagDesc(1,	"ISO HDX, TIRIS",										new UIDLengths(32, 64),		"TIRIS",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"Cotag",												new UIDLengths(32),			"COTAG",	null,			null,			TagDesc.Categories.LF | TagDesc.Categories.PROX));
			AllTagDescs.Add(new TagDesc(1,	"ioProx",												new UIDLengths(32),			"IOPROX",	null,			null,			TagDesc.Categories.LF | TagDesc.Categories.PROX));
			AllTagDescs.Add(new TagDesc(1,	"Indala",												new UIDLengths(32, 40),		"INDITAG",	null,			null,			TagDesc.Categories.LF | TagDesc.Categories.PROX));
			AllTagDescs.Add(new TagDesc(1,	"NexWatch, Honeywell",									new UIDLengths(31, 32),		"HONEYTAG",	null,			null,			TagDesc.Categories.LF | TagDesc.Categories.PROX));
			AllTagDescs.Add(new TagDesc(1,	"AWID",													new UIDLengths(26, 58),		"AWID",		null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"G-Prox",												new UIDLengths(32),			"GPROX",	null,			null,			TagDesc.Categories.LF | TagDesc.Categories.PROX));
			AllTagDescs.Add(new TagDesc(1,	"Pyramid",												new UIDLengths(26, 64),		"PYRAMID",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"Keri",													new UIDLengths(35),			"KERI",		null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"Deister",												new UIDLengths(32),			"DEISTER",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"Nedap",												new UIDLengths(32),			"NEDAP",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"Cardax",												new UIDLengths(32),			"CARDAX",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"PAC",													new UIDLengths(32),			"PAC",		null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"IDTECK",												new UIDLengths(64),			"IDTECK",	null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"UltraProx",											new UIDLengths(64),			"ULTRAPROX", null,			null,			TagDesc.Categories.LF));
			AllTagDescs.Add(new TagDesc(1,	"ICT",													new UIDLengths(32),			"ICT",		null,			null,			TagDesc.Categories.LF));
            AllTagDescs.Add(new TagDesc(1,  "Isonas",                                               new UIDLengths(60),         "ISONAS",   null,           null,           TagDesc.Categories.LF));
            // An array is passed here, while the LF lines pass the lengths as separate arguments.
            AllTagDescs.Add(new TagDesc(1,	"ISO14443A (UID)",										new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(1,	"ISO14443B (UID)",										new UIDLengths(32, 64),		null,		"ISO14443B",	null,			TagDesc.Categories.ISO14443B | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(1,	"ISO15693 (UID)",										new UIDLengths(64),			null,		"ISO15693",		null,			TagDesc.Categories.ISO15693 | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(5,	"LEGIC Prime",											new UIDLengths(32),			null,		"LEGIC",		null,			TagDesc.Categories.LEGIC | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(5,	"LEGIC Advant ISO14443A",								new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.LEGIC | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(5,	"LEGIC Advant ISO15693",								new UIDLengths(64),			null,		"ISO15693",		null,			TagDesc.Categories.LEGIC | TagDesc.Categories.ISO15693 | TagDesc.Categories.HF));
			// Added only when the SupportLegicECPDemo setting is on.
			if (Settings.SupportLegicECPDemo) AllTagDescs.Add(new TagDesc(31, "LEGIC ECP 2.0 Demo",										new UIDLengths(512),		null,		"MIFARE",		null,			TagDesc.Categories.LEGIC | TagDesc.Categories.HCE | TagDesc.Categories.SOLUTION | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(2,	"MIFARE Classic",										new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.MIFARE | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(3,	"MIFARE Ultralight",									new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.MIFARE | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(7,	"MIFARE Ultralight-C",									new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.MIFARE | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(4,	"MIFARE DESFire",										new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.MIFARE | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(1,	"Calypso",												new UIDLengths(32),			null,		"ISO14443B",	null,			TagDesc.Categories.ISO14443B | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(1,	"Cepas",												new UIDLengths(32),			null,		"ISO14443B",	null,			TagDesc.Categories.ISO14443B | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(1,	"FeliCa",												new UIDLengths(64),			null,		"FELICA",		null,			TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(1,	"SRX",													new UIDLengths(64),			null,		"SRX",			null,			TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(1,	"Topaz",												new UIDLengths(56),			null,		"TOPAZ",		null,			TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(1,	"CTS",													new UIDLengths(64),			null,		"CTS",			null,			TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(10, "HCE (14443A)",											new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.HCE | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(10, "HCE (14443B)",											new UIDLengths(32, 64),		null,		"ISO14443B",	null,			TagDesc.Categories.HCE | TagDesc.Categories.ISO14443B | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(17, "Orange PackID (HCE, 14443A)",							new UIDLengths(80),			null,		"MIFARE",		null,			TagDesc.Categories.HCE | TagDesc.Categories.SOLUTION | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(18, "Orange PackID (HCE, 14443B)",							new UIDLengths(80),			null,		"ISO14443B",	null,			TagDesc.Categories.HCE | TagDesc.Categories.SOLUTION | TagDesc.Categories.ISO14443B | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(13, "Orange PackID (BLE)",									new UIDLengths(80),			null,		"BLE",			null,			TagDesc.Categories.BLE | TagDesc.Categories.SOLUTION | TagDesc.Categories.MOBILE));
			// Added only for the OTIS_SUPRA template. It lists every multiple of 8 from 8 to 256,
			// which is 32 lengths.
			if (customType == ProjectTemplate.CustomTypes.OTIS_SUPRA) AllTagDescs.Add(new TagDesc(14, "Supra DirectKey",							new UIDLengths(8,16,24,32,40,48,56,64,72,80,88,96,104,112,120,128,136,144,152,160,168,176,184,192,200,208,216,224,232,240,248,256),	null,		"BLE",			null,			TagDesc.Categories.BLE | TagDesc.Categories.SOLUTION | TagDesc.Categories.MOBILE));
			AllTagDescs.Add(new TagDesc(6,  "HID iCLASS/SEOS/Mobile Access (NFC)",					new UIDLengths(64),			null,		"HIDICLASS",	null,			TagDesc.Categories.HID | TagDesc.Categories.HF | TagDesc.Categories.SEOS));
			AllTagDescs.Add(new TagDesc(32, "HID Mobile Access (BLE)",								new UIDLengths(64),			null,		"BLE",			null,			TagDesc.Categories.BLE | TagDesc.Categories.HID | TagDesc.Categories.SEOS));
			AllTagDescs.Add(new TagDesc(19, "Apple (VAS)",											new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.HCE | TagDesc.Categories.SOLUTION | TagDesc.Categories.WALLET | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(24, "Google Pay Smart Tap",									new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.HCE | TagDesc.Categories.SOLUTION | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(28, "DALLATIX Access (Wallet Credential)",					new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.HCE | TagDesc.Categories.DALLATIX | TagDesc.Categories.SOLUTION | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
            if (isNotOtis) AllTagDescs.Add(new TagDesc(16, "DALLATIX Mobile Badge (BLE)",	new UIDLengths(128),		null,		"BLE",			null,			TagDesc.Categories.DALLATIX | TagDesc.Categories.SOLUTION | TagDesc.Categories.BLE | TagDesc.Categories.MOBILE));
            AllTagDescs.Add(new TagDesc(20, "Transact",												new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.HCE | TagDesc.Categories.SOLUTION | TagDesc.Categories.WALLET | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(26, "LEAF",													new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.SOLUTION | TagDesc.Categories.HF | TagDesc.Categories.ISO14443A));
			AllTagDescs.Add(new TagDesc(27, "LEGIC Connect (HCE)",									new UIDLengths(new[] { 32, 56, 80 }),null,		"MIFARE",		null,			TagDesc.Categories.HCE | TagDesc.Categories.SOLUTION | TagDesc.Categories.LEGIC | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
            if (isNotOtis) AllTagDescs.Add(new TagDesc(25, "LEGIC Connect (BLE)",			new UIDLengths(48),			null,		"BLELC",		null,			TagDesc.Categories.BLE | TagDesc.Categories.SOLUTION | TagDesc.Categories.LEGIC | TagDesc.Categories.MOBILE));
            if (isNotOtis) AllTagDescs.Add(new TagDesc(21, "Safetrust",					new UIDLengths(26, 128),	null,		"BLE",			null,			TagDesc.Categories.SOLUTION | TagDesc.Categories.BLE));
            if (isNotOtis) AllTagDescs.Add(new TagDesc(22, "KleverKey",					new UIDLengths(32),			null,		"BLE",			null,			TagDesc.Categories.BLE | TagDesc.Categories.SOLUTION | TagDesc.Categories.MOBILE));
			AllTagDescs.Add(new TagDesc(29, "Wavelynx Meridian",									new UIDLengths(48),			null,		"MIFARE",		null,			TagDesc.Categories.HCE | TagDesc.Categories.SOLUTION | TagDesc.Categories.WALLET | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			AllTagDescs.Add(new TagDesc(30, "Wavelynx MIFARE 2GO",									new UIDLengths(48),			null,		"MIFARE",		null,			TagDesc.Categories.HCE | TagDesc.Categories.SOLUTION | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
            // Added only when Settings.IsSiPass is set.
            if (Settings.IsSiPass) AllTagDescs.Add(new TagDesc(33, "Siemens Building X Access",		new UIDLengths(48),			null,		"MIFARE",		null,			TagDesc.Categories.HCE | TagDesc.Categories.SOLUTION | TagDesc.Categories.WALLET | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
            AllTagDescs.Add(new TagDesc(34, "AccessGrid",                           new UIDLengths(48),         null,       "MIFARE",       null,           TagDesc.Categories.HCE | TagDesc.Categories.SOLUTION | TagDesc.Categories.WALLET | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
            // The only entry with all three masks null.
            AllTagDescs.Add(new TagDesc(35, "PKOC",                                 new UIDLengths(48),         null,       null,           null,           TagDesc.Categories.HCE | TagDesc.Categories.BLE | TagDesc.Categories.SOLUTION | TagDesc.Categories.MOBILE | TagDesc.Categories.WALLET | TagDesc.Categories.ISO14443A | TagDesc.Categories.HF));
			

			lbCategory.Items.Clear();
			lbType.Items.Clear();

			// Fixed display order of the category list. A category not listed here never appears,
			// even if an entry carries it.
			TagDesc.Categories[] virtualCategories = { TagDesc.Categories.ALL, TagDesc.Categories.LF, TagDesc.Categories.HF, TagDesc.Categories.ISO14443A, TagDesc.Categories.ISO14443B, TagDesc.Categories.ISO15693, TagDesc.Categories.HCE, TagDesc.Categories.BLE, TagDesc.Categories.DALLATIX, TagDesc.Categories.MIFARE, TagDesc.Categories.LEGIC, TagDesc.Categories.HID, TagDesc.Categories.SOLUTION };

			foreach (var Cat in virtualCategories)
			{
				// A category is listed only if at least one entry shares a bit with it. This keeps
				// DALLATIX listed for OTIS templates through the Wallet Credential entry, even
				// after the BLE badge is dropped.
				if (AllTagDescs.Exists(delegate(TagDesc Item)
				{
					// Bitwise test: an entry matches when any of its flags overlaps the category.
					// Cotag (LF | PROX) therefore matches both LF and any category that includes
					// the PROX bit.
					return (((Item.Cats & Cat) != 0) ? true : false);
				}))
				{
					lbCategory.Items.Add(new CategoryItem(Cat));
				}
			}
		}
		
		/// <summary>
		/// Fills the type list with every catalogue entry that shares a flag with the selected
		/// category. Because lbType is Sorted, entries show in display-text order rather than
		/// catalogue order.
		/// </summary>
		private void lbCategory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lbType.Items.Clear();

			CategoryItem Item = (CategoryItem)lbCategory.SelectedItem;

			// SelectedItem is null when nothing is selected, including when the list is cleared.
			// In that case the type list is simply left empty.
			if (Item == null)
				return;

			foreach (TagDesc d in AllTagDescs)
			{
				if ((d.Cats & Item.Cat) != 0)
				{
					lbType.Items.Add(d);
				}
			}
		}

		/// <summary>
		/// Refreshes the output-format sheets of every active type.
		/// </summary>
		public void UpdateDialog()
		{
			for (int i=0; i<lbActiveTagTypes.Items.Count; i++)
			{
				var cfgType = (ConfiguredType)lbActiveTagTypes.Items[i];

				cfgType.shOutputFormatASCII.UpdateControls();

				// The Wiegand sheet exists only when the type was added under the PAC template, so
				// it is null otherwise.
				if (cfgType.shOutputFormatWiegand != null)
					cfgType.shOutputFormatWiegand.UpdateControls();
			}
		}

		/// <summary>
		/// Reads a count followed by that many entries, and calls AddType for each entry so its
		/// sheets exist before their sections are read. The read order must match the write order
		/// in Serialize field for field: sheet type, name, lengths, masks, data sheet, bit
		/// manipulation, ASCII format, then Wiegand.
		/// </summary>
		public void Deserialize(ProjectReader br)
		{
			// The count is read once. A count of zero or less adds nothing.
			for (int j = br.ReadInt(); j > 0; j--)
			{
				var sheetType	= br.ReadInt();
				var name		= br.ReadString();
				var lengths		= new UIDLengths(br);
				var lfMask		= br.ReadNullableString();
				var hfMask1		= br.ReadNullableString();
				string hfMask2	= null;

				// Files at version 0x37 or later carry HFMask2. For older files it stays null,
				// even though Serialize always writes it.
				if (br.FileVersion >= 0x37)
					hfMask2		= br.ReadNullableString();

				// AddType throws on an unknown sheet number. That exception is not caught here, so
				// it ends the whole load.
				var cfgType = AddType(sheetType, name, lengths, lfMask, hfMask1, hfMask2);

				((ITagDataReader)cfgType.Sheet).Deserialize(br);

				cfgType.shBitManipulation.Deserialize(br);
				cfgType.shOutputFormatASCII.Deserialize(br);

				// Wiegand data is read only from files at 0x37 or later and only under the PAC
				// template, matching the condition under which Serialize writes it. The
				// null-conditional call skips it when no Wiegand sheet was built.
				if (br.FileVersion >= 0x37)
				{
					if (fProject.shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.PAC)
						cfgType.shOutputFormatWiegand?.Deserialize(br);
				}

				// Wiegand event handling starts only after all of this entry's sections have been
				// read. Add follows the same step after AddType.
				cfgType.shOutputFormatWiegand?.StartEventHandling();
			}
		}

		/// <summary>
		/// Writes the active list as a "TagTypes" structure: a count, then one array element per
		/// type in list order. Each DescendArray is matched by an AscendArray, and the structure is
		/// closed at the end.
		/// </summary>
		public void Serialize(ProjectWriter bw)
		{
			bw.DescendStructure("TagTypes");
			bw.WriteInt(lbActiveTagTypes.Items.Count, "Count");

			for (int i = 0; i < lbActiveTagTypes.Items.Count; i++)
			{
				bw.DescendArray();

				var cfgType	= (ConfiguredType)lbActiveTagTypes.Items[i];

				bw.WriteInt			(cfgType.SheetType, "ConfiguredType");
				bw.WriteString		(cfgType.Name,		"Name");
				cfgType.Lengths.Serialize(bw);
				bw.WriteNullableString	(cfgType.LFMask,	"LFMask");
				bw.WriteNullableString	(cfgType.HFMask1,	"HFMask1");
				// Always written, even when null. Deserialize reads it back only for file versions
				// 0x37 and later.
				bw.WriteNullableString	(cfgType.HFMask2,	"HFMask2");

				((ITagDataReader)cfgType.Sheet).Serialize(bw);

				cfgType.shBitManipulation.Serialize(bw);
				cfgType.shOutputFormatASCII.Serialize(bw);

				// This call has no null check. It relies on AddType having built the Wiegand sheet
				// for every type created under the PAC template.
				if (fProject.shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.PAC)
					cfgType.shOutputFormatWiegand.Serialize(bw);

				bw.AscendArray();
			}

			bw.AscendStructure();			
		}

		/// <summary>
		/// Creates the data-source sheet chosen by SheetType, registers it and the other per-type
		/// sheets under a new tree node named Name, and appends the result to the active list. Add
		/// and Deserialize both come through here. Any error before the append leaves the list
		/// unchanged.
		/// </summary>
		public ConfiguredType AddType(int SheetType, string Name, UIDLengths Lengths, string LFMask, string HFMask1, string HFMask2)
		{
			Control ctSheet = null;

			// Several numbers share one sheet class. The BLE cases 9, 11, 12, 14, 15 and 16 all
			// build SheetDataSourceBLE and pass SheetType on, and 25 and 27 differ only in the
			// flag given to SheetDataSourceLegicConnect.
			switch (SheetType)
			{
				case 1: { ctSheet = new SheetDataSourceUID(fProject, Lengths);				break; }
				case 2: { ctSheet = new SheetDataSourceMifareSector(fProject, Lengths);		break; }
				case 4: { ctSheet = new SheetDataSourceDESFire(fProject, Lengths);			break; }
				case 3: { ctSheet = new SheetDataSourceUltralight(fProject, Lengths);		break; }
				case 5: { ctSheet = new SheetDataSourceLegicSegment(fProject, Lengths);		break; }
				case 6: { ctSheet = new SheetDataSourceHIDIClass(fProject, Lengths);		break; }
				case 7: { ctSheet = new SheetDataSourceUltralightC(fProject, Lengths);		break; }
				case 8: { ctSheet = new SheetDataSourceNFC(fProject, Lengths);				break; }

				case 9:  { ctSheet = new SheetDataSourceBLE(fProject, Lengths, SheetType);	break; }
				case 11: { ctSheet = new SheetDataSourceBLE(fProject, Lengths, SheetType);	break; }
				case 12: { ctSheet = new SheetDataSourceBLE(fProject, Lengths, SheetType);	break; }
				case 15: { ctSheet = new SheetDataSourceBLE(fProject, Lengths, SheetType);	break; }
				case 16: { ctSheet = new SheetDataSourceBLE(fProject, Lengths, SheetType);	break; }
                case 13: { ctSheet = new SheetDataSourceOrangePackIDBLE(fProject, Lengths, SheetType); break; }
                case 14: { ctSheet = new SheetDataSourceBLE(fProject, Lengths, SheetType); break; }

                case 10: { ctSheet = new SheetDataSourceHCE(fProject, Lengths);				break; }
				case 17: { ctSheet = new SheetDataSourceOrangePackIDHCEA(fProject, Lengths, SheetType);	break; }
				case 18: { ctSheet = new SheetDataSourceOrangePackIDHCEB(fProject, Lengths, SheetType);	break; }
                case 19: { ctSheet = new SheetDataSourceAppleVAS(fProject, Lengths, SheetType);			break; }
				case 20: { ctSheet = new SheetDataSourceTransact(fProject, Lengths, SheetType);			break; }
				case 21: { ctSheet = new SheetDataSourceSafetrust(fProject, Lengths, SheetType);		break; }
				case 22: { ctSheet = new SheetDataSourceKleverKey(fProject, Lengths, SheetType);		break; }
                case 23: { ctSheet = new SheetDataSourceMobileBadgeModeNFC(fProject, Lengths); break; }
                case 24: { ctSheet = new SheetDataSourceGooglePay(fProject, Lengths, SheetType); break; }

				case 25: { ctSheet = new SheetDataSourceLegicConnect(fProject, Lengths, true); break; }
				case 26: { ctSheet = new SheetDataSourceLeaf(fProject, Lengths); break; }
                case 27: { ctSheet = new SheetDataSourceLegicConnect(fProject, Lengths, false); break; }
				case 28: { ctSheet = new SheetDataSourceDallatixAccess(fProject, Lengths); break; }
				case 29: { ctSheet = new SheetDataSourceWavelynxMeridian(fProject, Lengths); break; }
				case 30: { ctSheet = new SheetDataSourceWavelynxMifare2Go(fProject, Lengths); break; }
                case 31: { ctSheet = new SheetDataSourceLegicECP(fProject, Lengths); break; }
                case 32: { ctSheet = new SheetDataSourceHIDMobileAccessBLE(fProject, Lengths); break; }
                case 33: { ctSheet = new SheetDataSourceSiemensBuildingXAccess(fProject, Lengths); break; }
                case 34: { ctSheet = new SheetDataSourceAccessGrid(fProject, Lengths); break; }
                case 35: { ctSheet = new SheetDataSourcePKOC(fProject, Lengths); break; }

                default: { break; }
			}

			// A number no case matches leaves ctSheet null and is rejected here. Add logs this
			// message; Deserialize lets it propagate.
			if (ctSheet == null)
				throw new ApplicationException("Not a supported type of transponder.");

			// The returned node becomes the parent of every per-type sheet. The same ctSheet is
			// registered on it and again as its "Data Source / Bit Count" child.
			var mainNode = fProject.AddSheet(ctSheet, fProject.tnTagTypeManager.Nodes, Name);
				fProject.AddSheet(ctSheet, mainNode.Nodes, "Data Source / Bit Count");

			var shBitManipulation = new SheetBitManipulation(fProject);
				fProject.AddSheet(shBitManipulation, mainNode.Nodes, "Bit Manipulation");

			// ConfiguredType keeps the node and sheets so btRemove_Click can take the node off the
			// tree and UpdateDialog and Serialize can reach the sheets.
			var cfgType = new ConfiguredType(SheetType, Name, Lengths, LFMask, HFMask1, HFMask2, mainNode, ctSheet, shBitManipulation);
				
			// Created after cfgType because the format sheet is given the configured type it
			// formats.
			cfgType.shOutputFormatASCII = new SheetASCIIOutputFormat(fProject, cfgType);
			// Under the PAC template the ASCII sheet is labelled as the OSDP output, and a
			// separate Wiegand sheet is added below.
			if (fProject.shAppTemplate.ProjectTemplate.CustomType != ProjectTemplate.CustomTypes.PAC)
			{
				fProject.AddSheet(cfgType.shOutputFormatASCII, mainNode.Nodes, "Output Format");
			}
			else
			{
				fProject.AddSheet(cfgType.shOutputFormatASCII, mainNode.Nodes, "Output Format (OSDP)");
			}
			// Starts every new type with one output field before the controls are refreshed.
			cfgType.shOutputFormatASCII.AddField();
			cfgType.shOutputFormatASCII.UpdateControls();

			if (fProject.shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.PAC)
			{
				cfgType.shOutputFormatWiegand = new SheetWiegandOutputFormat(fProject, cfgType);
				fProject.AddSheet(cfgType.shOutputFormatWiegand, mainNode.Nodes, "Output Format (Wiegand)");
				cfgType.shOutputFormatWiegand.UpdateControls();
			}
			// Appending at the end makes a new type last in the active list.
			lbActiveTagTypes.Items.Add(cfgType);

			// Transact mode: enables all ASCII output checkboxes by default per field, we do not have enough space
            if (SheetType == TagDesc.TYPE_TRANSACT)
            {
                // Casts the first control on each field tab to TabPageASCIIOutputField, so it
                // depends on every tab being built that way by the ASCII sheet.
                foreach (TabPage tabPage in cfgType.shOutputFormatASCII.tbcFields.TabPages)
                {
                    ((TabPageASCIIOutputField)tabPage.Controls[0]).rbOutputASCII.Checked = true;
                }
            }

			// Refreshes the tree node texts once the new node and its children are in place.
			fProject.UpdateNodeText();

			return cfgType;
		}

		/// <summary>
		/// Adds the type selected in the type list. Every failure, including no selection and an
		/// unsupported sheet type, is written to the log instead of being thrown.
		/// </summary>
		private void Add()
		{
			try
			{
				var TagDesc = (TagDesc)lbType.SelectedItem;

				if (TagDesc == null)
					throw new ApplicationException("Please select a transponder type.");

				// For the Orange PackID BLE type, a firmware notice is written to the log before
				// the type is added.
				if (TagDesc.SheetType == TagDesc.TYPE_BLE_MODE_ORANGE_PACK_ID)
				{
					Log.WriteLine();
					Log.WriteLine("***** Attention ******");
					Log.WriteLine();
					Log.WriteLine("Please ensure that the BLE module is equiped with the appropriate");
					Log.WriteLine("firmware. LEGIC devices are currently not supported. Depending on");
					Log.WriteLine("the device being used make sure BLE firmware BT1.07OR or BT2.01EL");
					Log.WriteLine("is installed. To program the BLE firmware use the function");
					Log.WriteLine("Tools - Program Firmware of BLE Module from the start dialog.");
					Log.WriteLine();
				}
				// The catalogue entry's own fields are passed through, so its sheet number decides
				// which data-source sheet AddType builds.
				var cfgType = AddType(TagDesc.SheetType, TagDesc.Name, TagDesc.Lengths, TagDesc.LFMask, TagDesc.HFMask1, TagDesc.HFMask2);
                cfgType.shOutputFormatWiegand?.StartEventHandling();
			}
			catch (Exception ex)
			{
				Log.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// The button and a double-click on the type list run the same Add.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		private void lbType_DoubleClick(object sender, System.EventArgs e)
		{
			Add();
		}

		/// <summary>
		/// Removes the selected type's node from the tag-type tree and its entry from the active
		/// list. With nothing selected, it only logs a message.
		/// </summary>
		private void btRemove_Click(object sender, System.EventArgs e)
		{
			try
			{
				var cfgType = (ConfiguredType)lbActiveTagTypes.SelectedItem;

				if (cfgType == null)
					throw new ApplicationException("Please select an active transponder type.");

				fProject.tnTagTypeManager.Nodes.Remove(cfgType.Node);
				lbActiveTagTypes.Items.Remove(cfgType);
			}
			catch (Exception ex)
			{
				Log.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Swaps the selected entry with the one above it by removing both and inserting them back
		/// in reverse order. For example, with [A,B,C,D] and C selected (index 2), B and then C are
		/// removed from index 1, leaving [A,D]. B is inserted at 1 and then C at 1, giving
		/// [A,C,B,D] with index 1 (C) selected.
		/// </summary>
		private void btMoveUp_Click(object sender, System.EventArgs e)
		{
			try
			{
				var Idx = lbActiveTagTypes.SelectedIndex;

				if (Idx < 0)
					throw new ApplicationException("Please select an active transponder type.");

				// The first entry cannot move up; this is reported in the log and the list is
				// unchanged.
				if (Idx == 0)
					throw new ApplicationException("This item is already the first one.");

				var prevItem = lbActiveTagTypes.Items[Idx - 1];
					lbActiveTagTypes.Items.RemoveAt(Idx - 1);
				var curItem  = lbActiveTagTypes.Items[Idx - 1];
					lbActiveTagTypes.Items.RemoveAt(Idx - 1);

				lbActiveTagTypes.Items.Insert(Idx - 1, prevItem);
				lbActiveTagTypes.Items.Insert(Idx - 1, curItem);

				lbActiveTagTypes.SelectedIndex = Idx - 1;
			}
			catch (Exception ex)
			{
				Log.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Mirror of btMoveUp_Click, swapping the selected entry with the one below it. For
		/// example, with [A,B,C,D] and B selected (index 1), B and then C are removed from index 1.
		/// B is inserted at 1 and then C at 1, giving [A,C,B,D] with index 2 (B) still selected.
		/// </summary>
		private void btMoveDown_Click(object sender, System.EventArgs e)
		{
			try
			{
				var Idx = lbActiveTagTypes.SelectedIndex;

				if (Idx < 0)
					throw new ApplicationException("Please select an active transponder type.");

				// The last entry cannot move down. An empty list never gets here, because
				// SelectedIndex is then -1 and the check above catches it.
				if (Idx == lbActiveTagTypes.Items.Count-1)
					throw new ApplicationException("This item is already the last one.");

				var curItem  = lbActiveTagTypes.Items[Idx + 0];
					lbActiveTagTypes.Items.RemoveAt(Idx);
				var nextItem = lbActiveTagTypes.Items[Idx];
					lbActiveTagTypes.Items.RemoveAt(Idx);

				lbActiveTagTypes.Items.Insert(Idx, curItem);
				lbActiveTagTypes.Items.Insert(Idx, nextItem);

				lbActiveTagTypes.SelectedIndex = Idx + 1;
			}
			catch (Exception ex)
			{
				Log.WriteLine(ex.Message);
			}
		}			
		
		#region Component Designer generated code
		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base control
		/// clean up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. lbType is Sorted, the category list's SelectedIndexChanged drives the
		/// type list, and a double-click on lbType or the Add button both add a type.
		/// </summary>
		private void InitializeComponent()
		{
            this.btRemove = new System.Windows.Forms.Button();
            this.gbAddType = new System.Windows.Forms.GroupBox();
            this.lbType = new System.Windows.Forms.ListBox();
            this.lbCategory = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btAdd = new System.Windows.Forms.Button();
            this.lType = new System.Windows.Forms.Label();
            this.gbActiveTypes = new System.Windows.Forms.GroupBox();
            this.lSearchOrder = new System.Windows.Forms.Label();
            this.btMoveDown = new System.Windows.Forms.Button();
            this.btMoveUp = new System.Windows.Forms.Button();
            this.lbActiveTagTypes = new System.Windows.Forms.ListBox();
            this.gbAddType.SuspendLayout();
            this.gbActiveTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // btRemove
            // 
            this.btRemove.Location = new System.Drawing.Point(377, 76);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(86, 38);
            this.btRemove.TabIndex = 30;
            this.btRemove.Text = "Remove";
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // gbAddType
            // 
            this.gbAddType.Controls.Add(this.lbType);
            this.gbAddType.Controls.Add(this.lbCategory);
            this.gbAddType.Controls.Add(this.label1);
            this.gbAddType.Controls.Add(this.btAdd);
            this.gbAddType.Controls.Add(this.lType);
            this.gbAddType.Location = new System.Drawing.Point(3, 3);
            this.gbAddType.Name = "gbAddType";
            this.gbAddType.Size = new System.Drawing.Size(474, 229);
            this.gbAddType.TabIndex = 34;
            this.gbAddType.TabStop = false;
            this.gbAddType.Text = "Add Transponder Type";
            // 
            // lbType
            // 
            this.lbType.FormattingEnabled = true;
            this.lbType.Location = new System.Drawing.Point(182, 38);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(189, 186);
            this.lbType.Sorted = true;
            this.lbType.TabIndex = 45;
            this.lbType.DoubleClick += new System.EventHandler(this.lbType_DoubleClick);
            // 
            // lbCategory
            // 
            this.lbCategory.FormattingEnabled = true;
            this.lbCategory.Location = new System.Drawing.Point(6, 38);
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Size = new System.Drawing.Size(170, 186);
            this.lbCategory.TabIndex = 44;
            this.lbCategory.SelectedIndexChanged += new System.EventHandler(this.lbCategory_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Category:";
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(377, 186);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(86, 38);
            this.btAdd.TabIndex = 40;
            this.btAdd.Text = "Add";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // lType
            // 
            this.lType.AutoSize = true;
            this.lType.Location = new System.Drawing.Point(179, 22);
            this.lType.Name = "lType";
            this.lType.Size = new System.Drawing.Size(34, 13);
            this.lType.TabIndex = 35;
            this.lType.Text = "Type:";
            // 
            // gbActiveTypes
            // 
            this.gbActiveTypes.Controls.Add(this.lSearchOrder);
            this.gbActiveTypes.Controls.Add(this.btMoveDown);
            this.gbActiveTypes.Controls.Add(this.btMoveUp);
            this.gbActiveTypes.Controls.Add(this.lbActiveTagTypes);
            this.gbActiveTypes.Controls.Add(this.btRemove);
            this.gbActiveTypes.Location = new System.Drawing.Point(3, 238);
            this.gbActiveTypes.Name = "gbActiveTypes";
            this.gbActiveTypes.Size = new System.Drawing.Size(474, 119);
            this.gbActiveTypes.TabIndex = 35;
            this.gbActiveTypes.TabStop = false;
            this.gbActiveTypes.Text = "Active Transponder Types";
            // 
            // lSearchOrder
            // 
            this.lSearchOrder.AutoSize = true;
            this.lSearchOrder.Location = new System.Drawing.Point(375, 19);
            this.lSearchOrder.Name = "lSearchOrder";
            this.lSearchOrder.Size = new System.Drawing.Size(73, 13);
            this.lSearchOrder.TabIndex = 46;
            this.lSearchOrder.Text = "Search Order:";
            // 
            // btMoveDown
            // 
            this.btMoveDown.Image = global::Dallatix.AppBlaster.Properties.Resources.Arrow_Down_18x20;
            this.btMoveDown.Location = new System.Drawing.Point(423, 34);
            this.btMoveDown.Name = "btMoveDown";
            this.btMoveDown.Size = new System.Drawing.Size(40, 29);
            this.btMoveDown.TabIndex = 33;
            this.btMoveDown.UseVisualStyleBackColor = true;
            this.btMoveDown.Click += new System.EventHandler(this.btMoveDown_Click);
            // 
            // btMoveUp
            // 
            this.btMoveUp.Image = global::Dallatix.AppBlaster.Properties.Resources.Arrow_Up_18x20;
            this.btMoveUp.Location = new System.Drawing.Point(377, 34);
            this.btMoveUp.Name = "btMoveUp";
            this.btMoveUp.Size = new System.Drawing.Size(40, 29);
            this.btMoveUp.TabIndex = 32;
            this.btMoveUp.UseVisualStyleBackColor = true;
            this.btMoveUp.Click += new System.EventHandler(this.btMoveUp_Click);
            // 
            // lbActiveTagTypes
            // 
            this.lbActiveTagTypes.FormattingEnabled = true;
            this.lbActiveTagTypes.Location = new System.Drawing.Point(6, 19);
            this.lbActiveTagTypes.Name = "lbActiveTagTypes";
            this.lbActiveTagTypes.Size = new System.Drawing.Size(365, 95);
            this.lbActiveTagTypes.TabIndex = 31;
            // 
            // SheetTagTypeManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbActiveTypes);
            this.Controls.Add(this.gbAddType);
            this.Name = "SheetTagTypeManager";
            this.Size = new System.Drawing.Size(480, 360);
            this.gbAddType.ResumeLayout(false);
            this.gbAddType.PerformLayout();
            this.gbActiveTypes.ResumeLayout(false);
            this.gbActiveTypes.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Wraps one category flag for the category list: ToString supplies the shown text, and the
		/// selection handler reads Cat back for filtering.
		/// </summary>
		private class CategoryItem
		{
			public TagDesc.Categories Cat;

			public CategoryItem(TagDesc.Categories Cat)
			{
				this.Cat = Cat;
			}

			public override string ToString()
			{
				// The shown text comes from TagDesc.GetCategoryString for the wrapped flag.
				return TagDesc.GetCategoryString(Cat);
			}
		}
	}
}
