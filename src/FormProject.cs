/*
 * Main window of a tool that turns a transponder-reader project into generated C sources and
 * firmware images. A tree on the left selects one of several settings sheets, which sit hidden in
 * a shared panel, and a message list logs every action. A project is either configured, where
 * GenerateSource writes appconfig.h and appconfig.c from the sheets, or source-code based, where a
 * module sheet names the sources. New projects start with only the template sheet and get the rest
 * from SetTemplate. Saved projects are rebuilt by Deserialize, which reads sheet-type tags, each
 * followed by that sheet's data, until an end tag. CreateImage and ProgramImage drive ToolChain,
 * card work runs on a thread behind a modal busy dialog, and a one-second timer shows the card
 * buttons only while a programmer device answers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Threading;

namespace Dallatix.AppBlaster {
	/// <summary>
	/// This form is passed as the host to each FormCardAction it creates; the public StillBusy and
	/// StartCancel members and the Cancel flag are what that dialog can reach on it.
	/// </summary>
	public class FormProject : System.Windows.Forms.Form, FormCardAction.IBusyHost {
		public FormStart		fStart;
		/// <summary>
		/// Chooses between the two project kinds. It decides which sheets SetTemplate creates,
		/// which sheet-type sequence Serialize writes, where GetWorkPath looks, and whether
		/// CreateImage generates appconfig sources.
		/// </summary>
		public bool				IsConfiguredProject;
		public Logger			Log;
		/// <summary>
		/// These two flags are only read in the file-loading constructor, and only for project
		/// files of version 22 or lower. There they are copied into the options sheet's checkboxes
		/// after all sheets exist.
		/// </summary>
		public bool				TempAcceptConfigCard;
		public bool				TempAcceptUpgradeCard;
	
		private System.Windows.Forms.GroupBox gbTopics;
		private System.Windows.Forms.TreeView tvTopics;
		private System.Windows.Forms.GroupBox gbTopic;
		private System.Windows.Forms.GroupBox gbMessages;
		private System.Windows.Forms.ListBox lbMessages;

		/// <summary>
		/// The sheet control currently shown in pBack, or null before the first tree selection.
		/// tvTopic_AfterSelect hides it before showing the next one.
		/// </summary>
		private Control				CurrentSheet;
		/// <summary>
		/// Each sheet field is paired with the tree node AddSheet returned for it. A sheet stays
		/// null when the project kind or template does not create it, which is why much of the
		/// later code tests these fields or uses ?. on them.
		/// </summary>
		public SheetAppTemplate		shAppTemplate;
		public TreeNode				tnAppTemplate;
		public SheetTagTypeManager	shTagTypeManager;
		public TreeNode				tnTagTypeManager;
		public SheetPrefixSuffix	shPrefixSuffix;
		public TreeNode				tnPrefixSuffix;
		public SheetSignalling		shSignalling;
		public TreeNode				tnSignalling;
		public SheetModules			shModules;
		public TreeNode				tnModules;
		public SheetOptions			shOptions;
		public TreeNode				tnOptions;

		/// <summary>
		/// The touch and PAC sheets below are created only by BuildPACTree. A null shPACOptions
		/// therefore marks a non-PAC project in Serialize.
		/// </summary>
		public SheetTouchOptions	shTouchOptions;
		public TreeNode				tnTouchOptions;
		public SheetWiegandOutputFormat	shTouchWiegandOutputFormat;
		public TreeNode				tnTouchWiegandOutputFormat;

		public SheetPACOptions		shPACOptions;
		public TreeNode				tnPACOptions;
		public SheetOSDPOptions		shOSDPOptions;
		public TreeNode				tnOSDP;
		public SheetWiegandOptions	shWiegandOptions;
		public TreeNode				tnWiegand;

		public SheetVersionInformation shVersionInformation;
		public TreeNode				tnVersionInformation;
		public SheetSecurity		shSecurity;
		public TreeNode				tnSecurity;
		private ToolStrip tsTools;
		private ToolStripButton tsbProgramImage;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton tsbSave;
		private ToolStripSeparator toolStripSeparator2;
		private Panel pBack;
		private ContextMenuStrip cmsLog;
		private ToolStripMenuItem clearToolStripMenuItem;
		private ToolStripMenuItem copyAllToolStripMenuItem;
		private ToolStripButton tsbCreateImage;
		private ToolStripButton tsbSettings;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton tsbCreateConfigCard;
		private ToolStripButton tsbReadCardInfo;
		/// <summary>
		/// Polls once per second, per its Interval in InitializeComponent, and drives the
		/// ConnectState machine in tDeviceDetector_Tick.
		/// </summary>
		private System.Windows.Forms.Timer tDeviceDetector;
		public ListBoxLogger lblMessages;

		/// <summary>
		/// Both values are emitted as #define lines into the non-PAC appconfig.h, so the generated
		/// C code and this tool agree on buffer sizes.
		/// </summary>
		public const int	MAXCARDSTRINGLEN = 256;			// Length W/O null-termination
		public const int    MAXCARDIDLEN = 32;              // Length in bytes
		
		/// <summary>
		/// Starts a new, empty project. Init builds the form; only the template sheet exists until
		/// SetTemplate adds the rest for the chosen template.
		/// </summary>
		public FormProject(FormStart fStart,bool Configured) {
			this.fStart=fStart;
			Init(Configured);
	
			shAppTemplate = new SheetAppTemplate(this);
			tnAppTemplate = AddSheet(shAppTemplate,tvTopics.Nodes,"Application Template");
		}

		/// <summary>
		/// Bereinigung
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components!=null)) components.Dispose();
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// States of the programmer-device poll: waiting for a device, or a device seen and now
		/// watched for removal.
		/// </summary>
		private enum DeviceConnectState {
			WAITDEVICECONNECTED,
			DEVICECONNECTED,
			WRONGDEVICECONNECTED
		}

		private DeviceConnectState	ConnectState;

		/// <summary>
		/// Builds the designer controls and resets the per-project state. Deserialize also calls it
		/// with the flag read from the file, so it must run before any AddSheet, because AddSheet
		/// needs tvTopics and pBack to exist.
		/// </summary>
		public void Init(bool Configured) {
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			// The window title shows the project kind, replacing the designer's default title.
			if (Configured) this.Text="Configurable Project";
			else this.Text="Source Code Project";
			Log=new Logger();
			ConnectState=DeviceConnectState.WAITDEVICECONNECTED;
			// Log messages are routed into the lbMessages list box through this logger, so
			// Log.WriteLine output becomes visible in the window.
			lblMessages=new ListBoxLogger(lbMessages);
			Log.AddLogger(lblMessages);

			IsConfiguredProject=Configured;
			CurrentSheet=null;
		}

		/// <summary>
		/// Opens a saved project. The path is recorded in the recent-projects list before the file
		/// is read, so it is recorded even if reading throws. The ProjectReader is disposed when
		/// the using block ends.
		/// </summary>
		public FormProject(FormStart fStart, string PathFileName) {
			this.fStart=fStart;
			fStart.UpdateRecentProjects(PathFileName);

			using (ProjectReader br = new ProjectReader(PathFileName)) {
				Deserialize(br);
				// Files of version 22 or lower carry the accept-card flags outside the options
				// sheet; they are applied to the checkboxes only after all sheets have been
				// deserialized, so shOptions is certain to exist at this point if the file had
				// one.
				if ((shOptions != null) && (br.FileVersion<=22)) {
					shOptions.ckAcceptConfigCard.Checked=TempAcceptConfigCard;
					shOptions.ckAcceptUpgradeCard.Checked=TempAcceptUpgradeCard;
				}
				// Refreshes the transponder-type sheet from its loaded data and then defines the
				// tag types, the same step SetTemplate performs for new projects.
				if (shTagTypeManager!=null) {
					shTagTypeManager.UpdateDialog();
					shTagTypeManager.DefineTagTypes();
				}
				// The project path and file name shown on the version sheet come from the opened
				// file, not from the saved data. SaveProject and GetWorkPath read these labels
				// later.
				if (shVersionInformation != null) {
					shVersionInformation.UpdateVersionInfo();
					shVersionInformation.lProjectPath.Text = Path.GetDirectoryName(PathFileName);
					shVersionInformation.lProjectFileName.Text = Path.GetFileName(PathFileName);
				}
			}
		}

		/// <summary>
		/// Creates the PAC, OSDP and Wiegand option sheets and the touch sheets, and links them
		/// into two top-level tree groups. SetTemplate calls it for new PAC projects and
		/// Deserialize calls it when a PAC sheet tag appears.
		/// </summary>
		private void BuildPACTree() {
			shPACOptions=new SheetPACOptions(this);
			shOSDPOptions=new SheetOSDPOptions(this);
			shWiegandOptions=new SheetWiegandOptions(this);
			// The group node "PAC Settings" and its child "General" both carry shPACOptions as
			// Tag, so selecting either shows the same sheet. AddSheet adds the control to pBack a
			// second time, but a control that is already in the collection is not added again.
			TreeNode t=AddSheet(shPACOptions,tvTopics.Nodes,"PAC Settings");
			tnPACOptions=AddSheet(shPACOptions,t.Nodes,"General");
			tnOSDP=AddSheet(shOSDPOptions,t.Nodes,"OSDP");
			tnWiegand=AddSheet(shWiegandOptions,t.Nodes,"Wiegand");

			shTouchOptions = new SheetTouchOptions(this);
			shTouchWiegandOutputFormat = new SheetWiegandOutputFormat(this,null);
			t=AddSheet(shTouchOptions,tvTopics.Nodes,"Touchpad & Backlight");
			tnTouchOptions=AddSheet(shTouchOptions,t.Nodes,"Settings");
			tnTouchWiegandOutputFormat=AddSheet(shTouchWiegandOutputFormat,t.Nodes,"Output Format (Wiegand)");

			// One shared hint text is attached as a tooltip to each of the "...Enabled" checkboxes
			// listed below, on the PAC, OSDP and touch sheets.
			string s="To use this functionality, configuration by Seco App must be\r\n"+
				"activated. To do this go to 'Action Items, PAC Settings - General'.\r\n"+
				"In the tab sheet 'Properties' under 'Configuration with Seco App'\r\n"+
				"select the desired mode of operation.";
			shPACOptions.toolTip.SetToolTip(shPACOptions.ckBeeperFrequencyEnabled,s);
			shPACOptions.toolTip.SetToolTip(shPACOptions.ckBeeperVolumeEnabled,s);
			shPACOptions.toolTip.SetToolTip(shPACOptions.ckDiagnosticOutputEnabled,s);
			shPACOptions.toolTip.SetToolTip(shPACOptions.ckOperatingModeEnabled,s);
			shPACOptions.toolTip.SetToolTip(shPACOptions.ckProxSensitivityEnabled,s);
			shPACOptions.toolTip.SetToolTip(shPACOptions.ckTagSearchModeEnabled,s);
			shPACOptions.toolTip.SetToolTip(shPACOptions.ckTamperEnabledEnabled,s);
			shOSDPOptions.toolTip.SetToolTip(shOSDPOptions.ckAddressEnabled,s);
			shOSDPOptions.toolTip.SetToolTip(shOSDPOptions.ckBiasEnabled,s);
			shOSDPOptions.toolTip.SetToolTip(shOSDPOptions.ckDataRateEnabled,s);
			shOSDPOptions.toolTip.SetToolTip(shOSDPOptions.ckTerminationEnabled,s);
			shTouchOptions.toolTip.SetToolTip(shTouchOptions.ckBrightnessControlEnabled,s);
			shTouchOptions.toolTip.SetToolTip(shTouchOptions.ckBrightnessHighEnabled,s);
			shTouchOptions.toolTip.SetToolTip(shTouchOptions.ckBrightnessLowEnabled,s);
			shTouchOptions.toolTip.SetToolTip(shTouchOptions.ckKeyboardSensitivityEnabled,s);
			shTouchOptions.toolTip.SetToolTip(shTouchOptions.ckKeypadModeEnabled,s);
			shTouchOptions.toolTip.SetToolTip(shTouchOptions.ckKeypadTimeoutEnabled,s);

		}

		/// <summary>
		/// Creates the sheets for a freshly chosen template and then resets every sheet that exists
		/// to defaults. Example: a configured PAC project gets the PAC tree and transponder types;
		/// another configured type gets transponder types, prefix/suffix and signalling; a
		/// source-code project gets the module sheet. All projects then receive options, security
		/// and version sheets.
		/// </summary>
		public void SetTemplate(ProjectTemplate NewProjectTemplate) {
			if (NewProjectTemplate==null) throw new ApplicationException("Please select a template!");
			
			if (IsConfiguredProject) {
				if (NewProjectTemplate.CustomType==ProjectTemplate.CustomTypes.PAC) {
					BuildPACTree();
					shTagTypeManager=new SheetTagTypeManager(this);
					tnTagTypeManager=AddSheet(shTagTypeManager,tvTopics.Nodes,"Transponder Types");
				}
				else if (NewProjectTemplate.CustomType!=ProjectTemplate.CustomTypes.PRIMION) {
					shTagTypeManager=new SheetTagTypeManager(this);
					tnTagTypeManager=AddSheet(shTagTypeManager,tvTopics.Nodes,"Transponder Types");
					shPrefixSuffix=new SheetPrefixSuffix(this);
					tnPrefixSuffix=AddSheet(shPrefixSuffix,tvTopics.Nodes,"Prefix/Field Delimiter/Suffix");
					shSignalling=new SheetSignalling(this);
					tnSignalling=AddSheet(shSignalling,tvTopics.Nodes,"Behavior/Signalling");
				}
			}
			else {			
				shModules=new SheetModules(this);
				tnModules=AddSheet(shModules,tvTopics.Nodes,"Source Code Module");
			}
			// These three sheets are created for every template and project kind, so later code
			// can use shOptions, shSecurity and shVersionInformation without null checks after
			// SetTemplate.
			shOptions=new SheetOptions(this);
			tnOptions=AddSheet(shOptions,tvTopics.Nodes,"General Options");
			shSecurity=new SheetSecurity(this);
			tnSecurity=AddSheet(shSecurity,tvTopics.Nodes,"Device Security");
			shVersionInformation=new SheetVersionInformation(this);
			tnVersionInformation=AddSheet(shVersionInformation,tvTopics.Nodes,"Version Information");
			// A new project has no file yet: the path label starts as "Apps" and the name is
			// empty. SaveProject then proposes a name built from the image base name.
			shVersionInformation.UpdateVersionInfo();
			shVersionInformation.lProjectPath.Text="Apps";
			shVersionInformation.lProjectFileName.Text="";

			// The default calls run only after all sheets exist, and ?. skips any sheet this
			// template did not create. For example, a source-code project has no signalling or PAC
			// sheets, so those calls do nothing.
			shAppTemplate?.SetTemplate(NewProjectTemplate);
			shOptions?.SetDefault();
			shVersionInformation?.SetDefault();
			shSignalling?.SetDefault();
			shTagTypeManager?.DefineTagTypes();
			shTouchOptions?.SetDefault();
			shTouchWiegandOutputFormat?.SetDefaultTouchOutputFormat();
			shPACOptions?.SetDefault();
			shOSDPOptions?.SetDefault();
			shWiegandOptions?.SetDefault();
			shSecurity?.SetDefault();
		}

		/// <summary>
		/// Swaps the template of an existing project without rebuilding its sheets. It is allowed
		/// only when the new template has the same CustomType as the current one; if no template
		/// was set yet, any type is accepted.
		/// </summary>
		public void UpdateTemplate(ProjectTemplate NewProjectTemplate) {
			if (NewProjectTemplate==null) throw new ApplicationException("Please select a template!");
			if (shAppTemplate.ProjectTemplate!=null)
				if (shAppTemplate.ProjectTemplate.CustomType!=NewProjectTemplate.CustomType)
					throw new ApplicationException("The selected template is not compatible.");
			shAppTemplate.ProjectTemplate=NewProjectTemplate;
			shAppTemplate.lActiveTemplateName.Text=NewProjectTemplate.ToString();
			// Clearing the file name makes SaveProject propose a fresh name from the new
			// template's image base name.
			if (shVersionInformation!=null) {
				shVersionInformation.UpdateVersionInfo();
				shVersionInformation.lProjectFileName.Text = "";
			}
		}
	
		/// <summary>
		/// Rebuilds the form from a project file. The first bool chooses the project kind and goes
		/// into Init; then each int selects a sheet, which is created, linked into the tree in
		/// reading order and made to read its own data. The SheetNone tag ends the loop.
		/// </summary>
		private void Deserialize(ProjectReader br) {
			// Init runs InitializeComponent, so the tree and panel used by AddSheet below exist
			// only after this call.
			Init(br.ReadBool());			// Set "IsConfiguredProject"
			bool End=false;
			do {
				// A type value that matches no branch reads no further data, and the loop goes on
				// with the next int.
				int SheetType=br.ReadInt();
				if (SheetType==SheetTagTypeManager.SheetType) {
					shTagTypeManager=new SheetTagTypeManager(this);
					tnTagTypeManager=AddSheet(shTagTypeManager,tvTopics.Nodes,"Transponder Types");
					shTagTypeManager.Deserialize(br);
				}
				else if (SheetType==SheetAppTemplate.SheetType) {
					shAppTemplate=new SheetAppTemplate(this);
					tnAppTemplate=AddSheet(shAppTemplate,tvTopics.Nodes,"Type of USB (\"Template\")");
					shAppTemplate.Deserialize(br);
				}
				else if (SheetType==SheetPrefixSuffix.SheetType) {
					shPrefixSuffix=new SheetPrefixSuffix(this);
					tnPrefixSuffix=AddSheet(shPrefixSuffix,tvTopics.Nodes,"Prefix/Suffix");
					shPrefixSuffix.Deserialize(br);
				}
				else if (SheetType==SheetSignalling.SheetType) {
					shSignalling=new SheetSignalling(this);
					tnSignalling=AddSheet(shSignalling,tvTopics.Nodes,"Behavior/Signalling");
					shSignalling.Deserialize(br);
				}
				else if (SheetType==SheetOptions.SheetType) {
					shOptions=new SheetOptions(this);
					tnOptions=AddSheet(shOptions,tvTopics.Nodes,"Options");
					shOptions.Deserialize(br);
				}
				else if (SheetType==SheetModules.SheetType) {
					shModules=new SheetModules(this);
					tnModules=AddSheet(shModules,tvTopics.Nodes,"Source Code Module");
					shModules.Deserialize(br);
				}
						else if (SheetType==SheetVersionInformation.SheetType) {
							shVersionInformation = new SheetVersionInformation(this);
							tnVersionInformation = AddSheet(shVersionInformation,tvTopics.Nodes, "Version Information");
							shVersionInformation.Deserialize(br);
						}

				else if (SheetType==SheetPACOptions.SheetType) {
					// A PAC tag builds the whole PAC and touch tree, but only shPACOptions reads
					// from the stream here.
					BuildPACTree();
					shPACOptions.Deserialize(br);
								}

				else if (SheetType==SheetSecurity.SheetType) {
					shSecurity=new SheetSecurity(this);
					tnSecurity=AddSheet(shSecurity,tvTopics.Nodes,"Security");
					shSecurity.Deserialize(br);
				}

				else if (SheetType==SheetNone.SheetType) End=true;
			} while(!End);
			// Every loaded project ends up with a security sheet even when the file had none,
			// because SaveProject and CreateImage read shSecurity.
			if (shSecurity==null) {
				shSecurity=new SheetSecurity(this);
				tnSecurity=AddSheet(shSecurity,tvTopics.Nodes,"Security");
			}
				
		}

		/// <summary>
		/// Writes the project as the kind flag followed by type-tagged sheet blocks and a final
		/// SheetNone tag, all inside a "Project" structure. Deserialize reads the tags in whatever
		/// order they come, so this order only fixes the order of the nodes in the tree after
		/// loading.
		/// </summary>
		public void Serialize(ProjectWriter bw) {
			// A project counts as PAC when its PAC sheet exists, which only BuildPACTree arranges.
			bool PAC= shPACOptions != null;
			bw.DescendStructure("Project");
			bw.WriteBool(IsConfiguredProject,"IsConfiguredProject");
			if (IsConfiguredProject) {
				// The PAC layout always writes the transponder-type sheet and never the
				// prefix/suffix or signalling sheets, matching what SetTemplate creates for PAC
				// templates.
				if (PAC) {
					bw.WriteInt(SheetAppTemplate.SheetType,"SheetType AppTemplate");
					shAppTemplate.Serialize(bw);
					bw.WriteInt(SheetPACOptions.SheetType,"SheetType PAC");
					shPACOptions.Serialize(bw);
					bw.WriteInt(SheetTagTypeManager.SheetType,"SheetType TagTypeManager");
					shTagTypeManager.Serialize(bw);
					bw.WriteInt(SheetOptions.SheetType,"SheetType Options");
					shOptions.Serialize(bw);
					bw.WriteInt(SheetSecurity.SheetType,"SheetType Security");
					shSecurity.Serialize(bw);
					bw.WriteInt(SheetVersionInformation.SheetType,"SheetType VersionInformation");
					shVersionInformation.Serialize(bw);
				}
				else {
					bw.WriteInt(SheetAppTemplate.SheetType,"SheetType AppTemplate");
					shAppTemplate.Serialize(bw);
					// These three sheets are absent for one template type, so they are written
					// only when present; Deserialize then simply never sees their tags.
					if (shTagTypeManager!=null) {
						bw.WriteInt(SheetTagTypeManager.SheetType,"SheetType TagTypeManager");
						shTagTypeManager.Serialize(bw);
					}
					if (shPrefixSuffix!=null) {
						bw.WriteInt(SheetPrefixSuffix.SheetType,"SheetType PrefixSuffix");
						shPrefixSuffix.Serialize(bw);
					}
					if (shSignalling!=null) {
						bw.WriteInt(SheetSignalling.SheetType,"SheetType Signalling");
						shSignalling.Serialize(bw);
					}
					bw.WriteInt(SheetOptions.SheetType,"SheetType Options");
					shOptions.Serialize(bw);
					bw.WriteInt(SheetSecurity.SheetType,"SheetType Security");
					shSecurity.Serialize(bw);
					bw.WriteInt(SheetVersionInformation.SheetType,"SheetType VersionInformation");
					shVersionInformation.Serialize(bw);
				}
			}
			else {
				// Source-code projects always write the module sheet in place of any transponder
				// settings.
				bw.WriteInt(SheetAppTemplate.SheetType,"SheetType AppTemplate");
				shAppTemplate.Serialize(bw);
				bw.WriteInt(SheetModules.SheetType,"SheetType Modules");
				shModules.Serialize(bw);
				bw.WriteInt(SheetOptions.SheetType,"SheetType Options");
				shOptions.Serialize(bw);
				bw.WriteInt(SheetSecurity.SheetType,"SheetType Security");
				shSecurity.Serialize(bw);
				bw.WriteInt(SheetVersionInformation.SheetType,"SheetType VersionInformation");
				shVersionInformation.Serialize(bw);
			}
			// The end tag is what stops the Deserialize loop, so it must follow the last sheet
			// block.
			bw.WriteInt(SheetNone.SheetType,"SheetType None");
			bw.AscendStructure();
		}

		/// <summary>
		/// Registers a settings sheet: it is placed hidden at the top-left of pBack and a tree node
		/// carrying the sheet in its Tag is appended to the given collection. The returned node
		/// lets callers nest child nodes under it, as BuildPACTree does.
		/// </summary>
		public TreeNode AddSheet(Control NewSheet, TreeNodeCollection NodeCollection, string Name) {
			NewSheet.Visible=false;
			NewSheet.Location=new Point(0,0);
			pBack.Controls.Add(NewSheet);
			TreeNode TreeN=new TreeNode(Name);
			TreeN.Tag=NewSheet;
			NodeCollection.Add(TreeN);
			return TreeN;
		}

		/// <summary>
		/// Only one sheet is visible at a time: the previous one is hidden, the newly tagged one is
		/// shown, and the right-hand group box takes the node's text as its title.
		/// </summary>
		private void tvTopic_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			if (CurrentSheet!=null) CurrentSheet.Visible=false;
			CurrentSheet=(Control)(e.Node.Tag);
			gbTopic.Text=e.Node.Text;
			if (CurrentSheet!=null) {
				// Setting the panel's scroll minimum to the sheet's size makes pBack scroll when
				// the sheet is larger than the visible area.
				pBack.AutoScrollMinSize=CurrentSheet.Size;
				CurrentSheet.Visible=true;
			}
		}

		/// <summary>
		/// Refreshes the display of every active transponder type after an option change. Each
		/// type's node text is recalculated and its output-format sheets updated, and the types are
		/// put back into the list in their original order.
		/// </summary>
		public void UpdateNodeText() {
			// Touch TaggTypes auf neue Vehaltensweisen von Optionen anpassen
			ConfiguredType[] Members=new ConfiguredType[shTagTypeManager.lbActiveTagTypes.Items.Count];
			
			for (int i=0;i<Members.Length;i++) Members[i]=(ConfiguredType)shTagTypeManager.lbActiveTagTypes.Items[i];
			
			// The list is emptied and refilled with the same objects so it draws them again with
			// their current ToString text. The array above keeps the items and their order while
			// the list is empty.
			shTagTypeManager.lbActiveTagTypes.Items.Clear();
			
			foreach (ConfiguredType ct in Members) {
				ct.Node.Text=ct.CalcNodeDescription();
				ct.shOutputFormatASCII.UpdateControls();
				if (ct.shOutputFormatWiegand!=null) ct.shOutputFormatWiegand.UpdateControls();
				shTagTypeManager.lbActiveTagTypes.Items.Add(ct);
			}
			// Keeps the group box title in step with the renamed selected node, since
			// tvTopic_AfterSelect sets it only on selection.
			if (tvTopics.SelectedNode!=null) gbTopic.Text=tvTopics.SelectedNode.Text;
		}

		public void GenerateHeaderLine(StreamWriter sw,string Content) {
			sw.WriteLine(("// ** "+Content).PadRight(68)+"**");
		}
		
		/// <summary>
		/// Emits the banner at the top of each generated C file: a 70-character star rule, then the
		/// file name, the current date and time, and the tool version string in boxed lines, then
		/// another rule and a blank line.
		/// </summary>
		public void GenerateHeader(StreamWriter sw,string FileName) {
			DateTime bmNow=DateTime.Now;
			sw.WriteLine("// ".PadRight(70,'*'));
			this.GenerateHeaderLine(sw,"");
			this.GenerateHeaderLine(sw,"File: "+FileName);
			this.GenerateHeaderLine(sw,"Date: "+bmNow.ToShortDateString());
			this.GenerateHeaderLine(sw,"Time: "+bmNow.ToShortTimeString());
			this.GenerateHeaderLine(sw,"");
			this.GenerateHeaderLine(sw,"This file was generated as part of a project by:");
			this.GenerateHeaderLine(sw,AppTools.GetVersionString());
			this.GenerateHeaderLine(sw,"");
			sw.WriteLine("// ".PadRight(70,'*'));
			sw.WriteLine();
		}

		/// <summary>
		/// Emits C statements that loop on WLGetCustomSettings until it succeeds, then build a
		/// parameter array from the returned settings and pass it to SetParameters. It is used in
		/// both the PAC InitTagTypes and the non-PAC OnStartup, and only when one of the two tag
		/// types checked for WavelynxUsed is active.
		/// </summary>
		public void GenerateCommonWavelynxSetParameter(StreamWriter sw) {
			sw.WriteLine("    while (!WLGetCustomSettings(&wlCustomSettings))");
			sw.WriteLine("        ;");
			sw.WriteLine("    const byte WavelynxMobileParams[] =");
			sw.WriteLine("    {");
			sw.WriteLine("        CUSTOM_OPT_1, 1, CUSTOM_OPT_1_ON,");
			sw.WriteLine("        APPLEPAY_VASUPADATA, 8,");
			sw.WriteLine("            0x6A,");
			sw.WriteLine("            wlCustomSettings.ECPSettings.ecpFormat,");
			sw.WriteLine("            wlCustomSettings.ECPSettings.ecpTerminalMode,");
			sw.WriteLine("            wlCustomSettings.ECPSettings.ecpTerminalType,");
			sw.WriteLine("            wlCustomSettings.ECPSettings.ecpTerminalSubType,");
			sw.WriteLine("            wlCustomSettings.ECPSettings.TCI[0],");
			sw.WriteLine("            wlCustomSettings.ECPSettings.TCI[1],");
			sw.WriteLine("            wlCustomSettings.ECPSettings.TCI[2],");
			sw.WriteLine("        TLV_END");
			sw.WriteLine("    };");
			sw.WriteLine("    SetParameters(WavelynxMobileParams, sizeof(WavelynxMobileParams));");
		}

		/// <summary>
		/// Generates the header and then the source file into the tool chain's work path, both
		/// ASCII. The header holds tag masks, limits and prototypes; the source holds one ReadTypeN
		/// function per active transponder type in list order, a dispatcher that tries them in
		/// order, and event handlers. The layout differs between PAC and other templates.
		/// </summary>
		public void GenerateSource(ToolChain toolChain,string HeaderPathFileName,string SourcePathFileName) {
			StreamWriter sw=null;
			try {
				// The PAC choice here comes from the template's CustomType, while Serialize
				// decides it by whether shPACOptions exists; both agree because SetTemplate builds
				// the PAC tree only for PAC templates.
				bool PAC=shAppTemplate.ProjectTemplate.CustomType==ProjectTemplate.CustomTypes.PAC;
				// The false argument overwrites any existing file instead of appending to it.
				sw=new StreamWriter(Path.Combine(toolChain.WorkPath,HeaderPathFileName), false, Encoding.ASCII);
				GenerateHeader(sw,Path.GetFileName(HeaderPathFileName));
				
				sw.WriteLine("#ifndef __APPCONFIG_H__");
				sw.WriteLine("#define __APPCONFIG_H__");
				sw.WriteLine();
				
				string tLFMask="";

				// Builds the LF mask expression from all active types. Example: types with LF
				// masks X and Y give "TAGMASK(LFTAG_X) | TAGMASK(LFTAG_Y)"; when no type has an LF
				// mask the result is "NOTAG".
				foreach (ConfiguredType ct in shTagTypeManager.lbActiveTagTypes.Items) {
					ITagDataReader Stc=(ITagDataReader)ct.Sheet;
					string LFMask=(Stc.GetLFMask()!=null?Stc.GetLFMask():ct.LFMask);
					if (!string.IsNullOrEmpty(LFMask)) {
						if (tLFMask!="") tLFMask+=" | ";
						tLFMask+="TAGMASK(LFTAG_"+LFMask+")";
					}
				}
				if (tLFMask=="") tLFMask="NOTAG";

				string tHFMask="";
				// Same as the LF pass, but each type may add up to two HF masks, in the order
				// HFMask1 then HFMask2, to a single OR expression.
				foreach (ConfiguredType ct in shTagTypeManager.lbActiveTagTypes.Items) {
					ITagDataReader Stc=(ITagDataReader)ct.Sheet;
					string HFMask1=(Stc.GetHFMask1()!=null?Stc.GetHFMask1():ct.HFMask1);
					string HFMask2=(Stc.GetHFMask2()!=null?Stc.GetHFMask2():ct.HFMask2);
					if (!string.IsNullOrEmpty(HFMask1)) {
						if (tHFMask!="") tHFMask+=" | ";
						tHFMask+="TAGMASK(HFTAG_"+HFMask1+")";
					}
					if (!string.IsNullOrEmpty(HFMask2)) {
						if (tHFMask!="") tHFMask+=" | ";
						tHFMask+="TAGMASK(HFTAG_"+HFMask2+")";
					}
				}
				if (tHFMask=="") tHFMask="NOTAG";

				// PAC firmware gets declarations of the shared card record and default PAC config
				// instead of mask defines; the masks reach PAC code through
				// GenerateGlobalVariables at the end of the source file.
				if (PAC) {
					sw.WriteLine("extern TCardData NewCardData;");
					sw.WriteLine("extern const TPACConfig DefaultPACConfig;");
					sw.WriteLine("bool OnSearchTag(void);");
				}
				else {
					sw.WriteLine("#define LFTAGTYPES              ("+tLFMask+")");
					sw.WriteLine("#define HFTAGTYPES              ("+tHFMask+")");
				
					if (shAppTemplate.ProjectTemplate.CustomType != ProjectTemplate.CustomTypes.PAC) {
						if (shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.PRIMION) {
							// For the template type tested here the card timeout is a fixed
							// 1000UL; other templates take it from the signalling sheet. The value
							// is padded to 12 characters so the trailing comment lines up.
							sw.WriteLine("#define CARDTIMEOUT             {0}"+"// Timeout in milliseconds","1000UL".PadRight(12,' '));
						}
						else {
							sw.WriteLine("#define CARDTIMEOUT             {0}"+"// Timeout in milliseconds",(shSignalling.GetTagTimeout().ToString()+"UL").PadRight(12,' '));
						}
					}
					sw.WriteLine("#define MAXCARDIDLEN            {0}"+"// Length in bytes",MAXCARDIDLEN.ToString().PadRight(12,' '));
					sw.WriteLine("#define MAXCARDSTRINGLEN        {0}"+"// Length W/O null-termination",MAXCARDSTRINGLEN.ToString().PadRight(12,' '));
					// Four cases map the two accept-card checkboxes onto CONFIGENABLED: both
					// checked gives an OR of the two ON flags, one checked gives that flag alone,
					// and neither gives SUPPORT_CONFIGCARD_OFF.
					if (shOptions.ckAcceptConfigCard.Checked && shOptions.ckAcceptUpgradeCard.Checked) sw.WriteLine("#define CONFIGENABLED           (SUPPORT_CONFIGCARD_ON | SUPPORT_UPGRADECARD_ON)");
					else if (shOptions.ckAcceptConfigCard.Checked) sw.WriteLine("#define CONFIGENABLED           SUPPORT_CONFIGCARD_ON");
					else if (shOptions.ckAcceptUpgradeCard.Checked) sw.WriteLine("#define CONFIGENABLED           SUPPORT_UPGRADECARD_ON");
					else sw.WriteLine("#define CONFIGENABLED           SUPPORT_CONFIGCARD_OFF");
					sw.WriteLine("#define SEARCH_BLE(a,b,c,d)     false");
					sw.WriteLine("#define BLE_MASK                0");
					if (shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.OTIS_SUPRA) {
						sw.WriteLine("#define SEARCH_SUPRA(a,b,c,d)   false");
					}
				}

				// Each type's sheet adds its own definitions and receives its 0-based list index,
				// which keeps its names distinct from those of the other types.
				for (int i=0;i<shTagTypeManager.lbActiveTagTypes.Items.Count;i++)
					((ITagDataReader)((ConfiguredType)shTagTypeManager.lbActiveTagTypes.Items[i]).Sheet).GenerateDefinitions(sw,i);
				
				sw.WriteLine();
                // The prototype declared for this template type matches the CCIDWriteString call
                // that OnNewCardFound emits for the same type.
                if (shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.KOMI_CCID)
                {
                    sw.WriteLine("void CCIDWriteString(const char *String);");
                }
				if (shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.OTIS_SUPRA) {
					sw.WriteLine("void Supra_Init(void);");
				}
				// These prototypes match the non-PAC event functions and the ReadCardData
				// dispatcher emitted later in the source file.
				if (!PAC) {
					sw.WriteLine("bool ReadCardData(int TagType,const byte *ID,int IDBitCnt,char *CardString,int MaxCardStringLen);");
					sw.WriteLine("void OnStartup(void);");
					sw.WriteLine("void OnNewCardFound(const char *CardString);");
					sw.WriteLine("void OnCardTimeout(const char *CardString);");
					sw.WriteLine("void OnCardFound(const char *CardString);");
					sw.WriteLine("void OnCardDone(void);");
				}
				sw.WriteLine();
				sw.WriteLine("#endif");
				sw.Close();

				// The same writer variable is reused for the source file after the header is
				// closed; the finally block closes whichever stream is open if anything throws.
				sw=new StreamWriter(Path.Combine(toolChain.WorkPath,SourcePathFileName), false, Encoding.ASCII);
				GenerateHeader(sw,Path.GetFileName(SourcePathFileName));
				sw.WriteLine("#include \"twn4.sys.h\"");
				sw.WriteLine("#include \"apptools.h\"");
				sw.WriteLine("#include \"appconfig.h\"");
				sw.WriteLine("#include \"smarttap.h\"");
				sw.WriteLine();
				sw.WriteLine("// ".PadRight(70,'*'));
				sw.WriteLine("// ****** Global Variables ".PadRight(70,'*'));
				sw.WriteLine("// ".PadRight(70,'*'));

				sw.WriteLine();
				sw.WriteLine("// ------ Options ".PadRight(50,'-'));
				// The options sheet writes its own manifest block into the global-variable
				// section.
				shOptions.GenerateManifest(sw);
				sw.WriteLine();
				sw.WriteLine("// ------ Transponder-Specific Variables ".PadRight(50,'-'));
                // Set when at least one active type is of either tag type tested here; it then
                // adds a settings variable and the shared parameter block at startup.
                bool WavelynxUsed=false;
                for (int i=0;i<shTagTypeManager.lbActiveTagTypes.Items.Count;i++) 
                {
                    ConfiguredType el=(ConfiguredType)shTagTypeManager.lbActiveTagTypes.Items[i];
                    if (el.SheetType == TagDesc.TYPE_WAVELYNX_MERIDIAN || el.SheetType == TagDesc.TYPE_WAVELYNX_MIFARE2GO) 
                    {
                        WavelynxUsed=true;
                        break;
                    }
                }

				// Covers the same two types plus one more, and adds a single Leaf_Init call to the
				// startup code.
				bool LeafUsed=false;
				for (int i=0;i<shTagTypeManager.lbActiveTagTypes.Items.Count;i++) 
				{
					ConfiguredType el=(ConfiguredType)shTagTypeManager.lbActiveTagTypes.Items[i];
					if (el.SheetType == TagDesc.TYPE_WAVELYNX_MERIDIAN || el.SheetType == TagDesc.TYPE_WAVELYNX_MIFARE2GO || el.SheetType == TagDesc.TYPE_ICLASS) 
					{
						LeafUsed=true;
						break;
					}
				}
                if (WavelynxUsed) sw.WriteLine("TWavelynxCustomSettings wlCustomSettings;");
								
				// Each type's sheet emits its own variables, again keyed by its 0-based index.
				for (int i=0;i<shTagTypeManager.lbActiveTagTypes.Items.Count;i++) 
					((ITagDataReader)((ConfiguredType)shTagTypeManager.lbActiveTagTypes.Items[i]).Sheet).GenerateVariables(sw,i);

				sw.WriteLine();

				// One ReadTypeN function per active type. The C name is 1-based, so list index 0
				// becomes ReadType1, while the sheet generators get the 0-based index.
				for (int i=0;i<shTagTypeManager.lbActiveTagTypes.Items.Count;i++) {
					ConfiguredType el=(ConfiguredType)shTagTypeManager.lbActiveTagTypes.Items[i];
					ITagDataReader stc=(ITagDataReader)el.Sheet;
					sw.WriteLine("// ".PadRight(70,'*'));
					sw.WriteLine(String.Format("// ****** {0} ",el.ToString()).PadRight(70,'*'));
					sw.WriteLine("// ".PadRight(70,'*'));
					sw.WriteLine();
					// The PAC signature receives the card record and the host mode, and the locals
					// set up below give the sheet generators the same variable names they use in
					// the non-PAC signature.
					if (PAC) {
						sw.WriteLine(String.Format("bool ReadType{0}(TCardData *Card,TPACHostMode HostMode)",i+1));
						sw.WriteLine("{");
						sw.WriteLine("    int TagType = Card->TagType;");
						sw.WriteLine("    const byte *ID = Card->ID;");
						sw.WriteLine("    int IDBitCnt = Card->IDBitCnt;");
						sw.WriteLine("    byte *OutBits = Card->RawBits;");
						sw.WriteLine("    int *OutBitCnt = &Card->RawBitCnt;");
						sw.WriteLine("    int MaxOutByteCnt = sizeof(Card->RawBits);");
						sw.WriteLine("    char *CardString = Card->FormattedString;");
						// One byte of FormattedString is held back from MaxCardStringLen, leaving
						// room for the terminating zero.
						sw.WriteLine("    int MaxCardStringLen = sizeof(Card->FormattedString)-1;");
						sw.WriteLine();
						sw.WriteLine("    (void)TagType;");
						sw.WriteLine("    (void)ID;");
						sw.WriteLine("    (void)IDBitCnt;");
						sw.WriteLine();
					}
					else {
						sw.WriteLine(String.Format("bool ReadType{0}(int TagType,const byte *ID,int IDBitCnt,char *CardString,int MaxCardStringLen)",i+1));
						sw.WriteLine("{");
					}
					sw.WriteLine("    // ------ STEP 1: Test and read data from transponder ".PadRight(70,'-'));
					// As with the header masks above, an empty string from the sheet means "no
					// mask" here and does not fall back to the ConfiguredType mask. Only null
					// falls back.
					string LFMask=(stc.GetLFMask()!=null?(stc.GetLFMask()!=""?stc.GetLFMask():null):el.LFMask);
					string HFMask1=(stc.GetHFMask1()!=null?(stc.GetHFMask1()!=""?stc.GetHFMask1():null):el.HFMask1);
					string HFMask2=(stc.GetHFMask2()!=null?(stc.GetHFMask2()!=""?stc.GetHFMask2():null):el.HFMask2);

					// The generated guard rejects a tag unless it matches one of the type's masks.
					// Example: LF mask X and HF mask Z give "if (TagType != LFTAG_X && TagType !=
					// HFTAG_Z) return false;".
					string cond="";
					if (LFMask!=null) cond+="TagType != LFTAG_"+LFMask;
					if (HFMask1!=null) {
						if (cond!="") cond+=" && ";
						cond+="TagType != HFTAG_"+HFMask1;
					}
					if (HFMask2!=null) {
						if (cond!="") cond+=" && ";
						cond+="TagType != HFTAG_"+HFMask2;
					}
					// A type with no LF or HF mask at all would yield an empty condition, so
					// generation stops with an exception instead of writing invalid C.
					if (cond=="") throw new ApplicationException("Internal error 347");
					sw.WriteLine("    if ("+cond+")");
					sw.WriteLine("        return false;");
					sw.WriteLine("    byte CardData[256];");
					sw.WriteLine("    int CardDataBitCnt;");
					// The sheet writes the code that reads from the transponder into the CardData
					// buffer declared above.
					stc.GenerateRequest(sw,i);

					sw.WriteLine("");
					// Steps 2 and 3 come from sheets tied to the type's child nodes: index 1 holds
					// the bit-manipulation sheet, index 2 the ASCII output format and, for PAC,
					// index 3 the Wiegand format. The casts depend on that node order.
					sw.WriteLine("    // ------ STEP 2: Do bit manipulation ".PadRight(70,'-'));
					((SheetBitManipulation)el.Node.Nodes[1].Tag).GenerateModify(sw);
		
					sw.WriteLine("");
					sw.WriteLine("    // ------ STEP 3: Format output data ".PadRight(70,'-'));
					sw.WriteLine("");
					// PAC output code sits inside an if block, so it gets eight spaces of indent
					// instead of four.
					string Indent=PAC?"        ":"    ";
					if (PAC) {
						// For PAC the raw output bits are zeroed first; then OSDP mode gets the
						// ASCII format and Wiegand mode the Wiegand bit format with an empty
						// string. Any other host mode returns false.
						sw.WriteLine("    FillBytes(OutBits,0,MaxOutByteCnt);");
						sw.WriteLine("    if (HostMode == PAC_HOST_MODE_OSDP)");
						sw.WriteLine("    {");
						((SheetASCIIOutputFormat)el.Node.Nodes[2].Tag).GenerateFormat(sw,true,Indent);
						sw.WriteLine("        return true;");
						sw.WriteLine("    }");
						sw.WriteLine("    if (HostMode == PAC_HOST_MODE_WIEGAND)");
						sw.WriteLine("    {");
						((SheetWiegandOutputFormat)el.Node.Nodes[3].Tag).GenerateFormat(sw);
						sw.WriteLine("        // There is no formatted output");
						sw.WriteLine("        *CardString = 0;");
						sw.WriteLine("        return true;");
						sw.WriteLine("    }");
						sw.WriteLine("    return false;");
					}
					else {
						((SheetASCIIOutputFormat)el.Node.Nodes[2].Tag).GenerateFormat(sw,false,Indent);
						// Non-PAC types always report success once their formatted output has been
						// written.
						sw.WriteLine("    return true;");
					}
					sw.WriteLine("}");
					sw.WriteLine();
				}

				sw.WriteLine("// ".PadRight(70,'*'));
				// The dispatcher calls ReadType1, ReadType2 and so on in list order and returns
				// true at the first match, so the list order decides which type wins when several
				// could match a tag.
				sw.WriteLine(String.Format("// ****** Transponder Evaluation Function ".PadRight(70,'*')));
				sw.WriteLine("// ".PadRight(70,'*'));
				sw.WriteLine();
				if (PAC) {
					sw.WriteLine("bool OnReadCardData(TPACHostMode HostMode)");
				}
				else {
					sw.WriteLine("bool ReadCardData(int TagType,const byte *ID,int IDBitCnt,char *CardString,int MaxCardStringLen)");
				}
				sw.WriteLine("{");
				for (int i=0;i<shTagTypeManager.lbActiveTagTypes.Items.Count;i++) {
					if (PAC) {
						sw.WriteLine(String.Format("    if (ReadType{0}(&NewCardData, HostMode))", i + 1));
					}
					else {
						sw.WriteLine(String.Format("    if (ReadType{0}(TagType, ID, IDBitCnt, CardString, MaxCardStringLen))", i + 1));
					}
					sw.WriteLine("        return true;");
				}
				sw.WriteLine("    return false;");
				sw.WriteLine("}");

				sw.WriteLine();

				sw.WriteLine("// ".PadRight(70,'*'));
				sw.WriteLine(String.Format("// ****** Touch Format Function ".PadRight(70,'*')));
				sw.WriteLine("// ".PadRight(70,'*'));
				sw.WriteLine();
				// Only PAC projects get the keypad formatting function, built from the touch
				// Wiegand output sheet.
				if (PAC) {
					sw.WriteLine("bool OnFormatTouchData(TPACHostMode HostMode)");
					sw.WriteLine("{");
					sw.WriteLine("    const byte* ID = NewCardData.ID;");
					sw.WriteLine("    int IDBitCnt = NewCardData.IDBitCnt;");
					sw.WriteLine("    byte * OutBits = NewCardData.RawBits;");
					sw.WriteLine("    int * OutBitCnt = &NewCardData.RawBitCnt;");
					sw.WriteLine("    int MaxOutByteCnt = sizeof(NewCardData.RawBits);");
					sw.WriteLine("    char* CardString = NewCardData.FormattedString;");
					sw.WriteLine();
					sw.WriteLine("    byte CardData[256];");
					sw.WriteLine("    int CardDataBitCnt;");
					sw.WriteLine("    // Transfer the input data. It is a single ASCII key code, '0'..'9', 0x7F (*) and 0x0D (#)");
					// The copy is limited to the size of CardData, 2048 bits, whatever IDBitCnt
					// says.
					sw.WriteLine("    CardDataBitCnt = MIN(IDBitCnt, sizeof(CardData) * 8);");
					sw.WriteLine("    CopyBits(CardData, 0, ID, 0, CardDataBitCnt);");
					sw.WriteLine();
					sw.WriteLine("    FillBytes(OutBits,0,MaxOutByteCnt);");
					sw.WriteLine("    if (HostMode == PAC_HOST_MODE_OSDP)");
					sw.WriteLine("    {");
					sw.WriteLine("        // Not supported, not needed, not called today");
					sw.WriteLine("        return false;");
					sw.WriteLine("    }");
					sw.WriteLine("    if (HostMode == PAC_HOST_MODE_WIEGAND)");
					sw.WriteLine("    {");
					// The output bit count is computed here and written as a constant, so the
					// firmware returns false whenever that count is more than the raw buffer holds
					// in bits.
					sw.WriteLine(String.Format("        if ({0} > MaxOutByteCnt*8)",this.shTouchWiegandOutputFormat.CalcOutputBitCount()));
					sw.WriteLine("            return false;");
					this.shTouchWiegandOutputFormat.GenerateFormat(sw);
					sw.WriteLine("        // There is no formatted output");
					sw.WriteLine("        *CardString = 0;");
					sw.WriteLine("        return true;");
					sw.WriteLine("    }");
					sw.WriteLine("    return false;");
					sw.WriteLine("}");
					sw.WriteLine();
				}

				sw.WriteLine("// ".PadRight(70,'*'));
				sw.WriteLine(String.Format("// ****** Event Handler ".PadRight(70,'*')));
				sw.WriteLine("// ".PadRight(70,'*'));
				sw.WriteLine();
				// InitTagTypes collects the per-type parameter setup and is called from both
				// OSDPOnStartup and WiegandOnStartup.
				if (PAC) {
					sw.WriteLine("void InitTagTypes(void)");
					sw.WriteLine("{");
					// The shared parameter block and Leaf_Init run before the per-type
					// SetParameter code.
					if (WavelynxUsed) GenerateCommonWavelynxSetParameter(sw);
					if (LeafUsed) sw.WriteLine("    Leaf_Init(CRYPTO_ENV0);");
					for (int i=0;i<shTagTypeManager.lbActiveTagTypes.Items.Count;i++) {
						ConfiguredType el=(ConfiguredType)shTagTypeManager.lbActiveTagTypes.Items[i];
						ITagDataReader stc=(ITagDataReader)el.Sheet;
						stc.GenerateSetParameter(sw,i);
					}
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine(String.Format("// ****** OSDP Handler ".PadRight(70,'*')));
					sw.WriteLine("");
					// Each OSDP handler body comes from the PAC sheet's action list for the
					// matching event constant; OSDPOnStartup first runs InitTagTypes.
					sw.WriteLine("void OSDPOnStartup(void)");
					sw.WriteLine("{");
					sw.WriteLine("    InitTagTypes();");
				    this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONINIT,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnRestart(void)");
					sw.WriteLine("{");
					this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONSTART,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnCardFound(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONFIRSTCARDDETECTED,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnCardTimeout(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONLASTCARDLOST,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnOnline(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONONLINE,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnOffline(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONOFFLINE,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnTamperDetect(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONTAMPERDETECTED,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnFirmwareUpdate(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONFIRMWAREUPDATE,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnKeyPress(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONKEYIN,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnEnterKey(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONENTERKEY,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnDeleteKey(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONDELETEKEY,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					// The load and main-loop handlers are written with empty bodies, and the TLV
					// and manufacturer-command handlers always return 0.
					sw.WriteLine("void OSDPOnLoad(void)");
					sw.WriteLine("{");
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("int OSDPOnCustomTLV(int Type,int Length,const byte *Value)");
					sw.WriteLine("{");
					sw.WriteLine("    return 0;");
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnEnterSmartConfig(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateOSDPActions(SheetPACOptions.ACTION_ONENTERSMARTCONFIG,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OSDPOnMainLoop(void)");
					sw.WriteLine("{");
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("int OSDPOnMfgCommand(byte *Cmd, int CmdLen)");
					sw.WriteLine("{");
					sw.WriteLine("    return 0;");
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine(String.Format("// ****** Wiegand Handler ".PadRight(70,'*')));
					sw.WriteLine("");
					sw.WriteLine("void WiegandOnStartup(void)");
					sw.WriteLine("{");
					sw.WriteLine("    InitTagTypes();");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONINIT,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnRestart(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONSTART,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnCardFound(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONFIRSTCARDDETECTED,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnCardTimeout(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONLASTCARDLOST,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnTamperDetect(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONTAMPERDETECTED,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnFirmwareUpdate(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONFIRMWAREUPDATE,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnKeyPress(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONKEYIN,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnEnterKey(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONENTERKEY,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnDeleteKey(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONDELETEKEY,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnLoad(void)");
					sw.WriteLine("{");
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnEnterSmartConfig(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONENTERSMARTCONFIG,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnMainLoop(void)");
					sw.WriteLine("{");
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnIn1WentLow(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONIN1LOW,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnIn1WentHigh(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONIN1HIGH,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnIn2WentLow(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONIN2LOW,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnIn2WentHigh(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONIN2HIGH,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnIn3WentLow(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONIN3LOW,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void WiegandOnIn3WentHigh(void)");
					sw.WriteLine("{");
				    this.shPACOptions.GenerateWiegandActions(SheetPACOptions.ACTION_ONIN3HIGH,sw);
					sw.WriteLine("}");
					sw.WriteLine();

					// The PAC sheet receives the LF and HF mask expressions built earlier, since
					// PAC headers do not define LFTAGTYPES or HFTAGTYPES.
					this.shPACOptions.GenerateGlobalVariables(sw,tLFMask,tHFMask);
				}
				else {

					// Non-PAC startup sets up LEDs, signalling, the tag-type masks defined in the
					// header, options and then each type's parameters, in that order.
					sw.WriteLine("void OnStartup(void)");
					sw.WriteLine("{");
					// For the template type tested here no LED initialization is written.
					if (shAppTemplate.ProjectTemplate.CustomType != ProjectTemplate.CustomTypes.OTIS_IBEACON) 
						sw.WriteLine("    CompLEDInit(REDLED | YELLOWLED | GREENLED);");
					shSignalling.GenerateStartup(sw);
					sw.WriteLine("    SetTagTypes(LFTAGTYPES, HFTAGTYPES);");
					shOptions.GenerateStartup(sw);
					if (WavelynxUsed) GenerateCommonWavelynxSetParameter(sw);
					if (LeafUsed) sw.WriteLine("    Leaf_Init(CRYPTO_ENV0);");
					for (int i=0;i<shTagTypeManager.lbActiveTagTypes.Items.Count;i++) {
						ConfiguredType el=(ConfiguredType)shTagTypeManager.lbActiveTagTypes.Items[i];
						ITagDataReader stc=(ITagDataReader)el.Sheet;
						stc.GenerateSetParameter(sw,i);
					}
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OnNewCardFound(const char *CardString)");
					sw.WriteLine("{");
					// When the options sheet asks for it, the host is woken over USB before
					// anything is sent.
					if (shOptions.GetUSBRemoteWakeup())
						sw.WriteLine("    USBRemoteWakeup();");
					// Output path by template: one type sends the card string through
					// CCIDWriteString, another sends nothing from here, and all others send
					// prefix, card string and suffix. Signalling for the found tag follows in
					// every case.
					if (shAppTemplate.ProjectTemplate.CustomType == ProjectTemplate.CustomTypes.KOMI_CCID) {
						sw.WriteLine("    CCIDWriteString(CardString);");
					}
					else if (shAppTemplate.ProjectTemplate.CustomType != ProjectTemplate.CustomTypes.LEXMARK_CCID) {
						shPrefixSuffix.GeneratePrefix(sw);
						sw.WriteLine("    HostWriteString(CardString);");
						shPrefixSuffix.GenerateSuffix(sw);
					}
					shSignalling.GenerateTagFound(sw);
					sw.WriteLine("}");
					sw.WriteLine();

					// The timeout handler body comes only from the signalling sheet.
					sw.WriteLine("void OnCardTimeout(const char *CardString)");
					sw.WriteLine("{");
					shSignalling.GenerateTagTimeout(sw);
					sw.WriteLine("}");
					sw.WriteLine();
				
					// OnCardFound and OnCardDone collect per-type code from every active sheet, in
					// list order.
					sw.WriteLine("void OnCardFound(const char *CardString)");
					sw.WriteLine("{");

					for (int i=0;i<shTagTypeManager.lbActiveTagTypes.Items.Count;i++) {
						ConfiguredType el=(ConfiguredType)shTagTypeManager.lbActiveTagTypes.Items[i];
						ITagDataReader stc=(ITagDataReader)el.Sheet;
						stc.GenerateOnCardFound(sw,i);
					}
					sw.WriteLine("}");
					sw.WriteLine();

					sw.WriteLine("void OnCardDone(void)");
					sw.WriteLine("{");

					for (int i=0;i<shTagTypeManager.lbActiveTagTypes.Items.Count;i++) {
						ConfiguredType el=(ConfiguredType)shTagTypeManager.lbActiveTagTypes.Items[i];
						ITagDataReader stc=(ITagDataReader)el.Sheet;
						stc.GenerateOnCardDone(sw,i);
					}
					sw.WriteLine("}");
				}
				sw.Close();
			}
			catch (Exception ex) {
				throw ex;
			}
			finally {
				// Closing here also covers an exception part-way through either file.
				if (sw!=null) sw.Close();
			}
		}
		


		/// <summary>
		/// Configured projects work in the version sheet's project path: "Apps" for new projects or
		/// the directory of the loaded or saved file. Source-code projects use the module sheet's
		/// source path.
		/// </summary>
		public string GetWorkPath() {
			if (!IsConfiguredProject) 
				return shModules.lSourcePath.Text;
			else
				return shVersionInformation.lProjectPath.Text;
		}

		/// <summary>
		/// Configured projects compile a copy of the template's app source whose name ends in
		/// _temp.c. Example: "app.c" becomes "app_temp.c". Source-code projects use the file named
		/// on the module sheet.
		/// </summary>
		public string GetAppSourceFileName() {
			if (IsConfiguredProject)
				return Path.GetFileNameWithoutExtension(shAppTemplate.ProjectTemplate.AppSourceFileName)+"_temp.c";
			else
				return shModules.lSourceFile.Text;
		}
		
		/// <summary>
		/// Asks the user for a file and writes the project there. A cancelled dialog or a missing
		/// template throws an ApplicationException, whose message the caller logs.
		/// </summary>
		public void SaveProject() {
			Log.WriteLine();
			Log.WriteLine("------ Save Project ".PadRight(70,'-'));
			
			if (shAppTemplate.ProjectTemplate == null) {
				throw new ApplicationException("Please select a template for the project first.");
			}

			// The dialog starts in the project's directory and proposes either the current file
			// name or, for an unsaved project, the image base name with the .abp extension.
			SaveFileDialog sfd=new SaveFileDialog();
			sfd.InitialDirectory=shVersionInformation.lProjectPath.Text;
			if (shVersionInformation.lProjectFileName.Text!="") 
				sfd.FileName=shVersionInformation.lProjectFileName.Text;
			else if (shAppTemplate.ProjectTemplate!=null) 
				sfd.FileName=shVersionInformation.GetImageFileBaseName()+".abp";

			sfd.Filter="AppBlaster Project (*.abp)|*.abp|All Files (*.*)|*.*";
			sfd.Title="Select a AppBlaster Project File";
			if (sfd.ShowDialog()!=DialogResult.OK) throw new ApplicationException("Operation canceled by user");
			Log.Write("Saving project file \"{0}\": ",sfd.FileName);

			// When the security sheet holds a block, its key and key ID replace these defaults for
			// the ProjectWriter.
			byte[] Key=MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(""));
			byte[] KeyID=new byte[0];
			if ((shSecurity!=null)&&(shSecurity.Block!=null)) {
				Key=shSecurity.Block.GetKey();
				KeyID=shSecurity.Block.GetKeyID();
			}

			// Disposing the writer when the using block ends completes the file before the labels
			// and the recent list are updated.
			using (ProjectWriter bw=new ProjectWriter(sfd.FileName,Key,KeyID)) {
				Serialize(bw);
			}
			// After a save, the version sheet points at the saved file, so later saves propose it
			// and GetWorkPath uses its directory.
			shVersionInformation.lProjectPath.Text=Path.GetDirectoryName(sfd.FileName);
			shVersionInformation.lProjectFileName.Text=Path.GetFileName(sfd.FileName);

			fStart.UpdateRecentProjects(sfd.FileName);
		}

		/// <summary>
		/// Builds the firmware or config-card image. It checks security, generates appconfig
		/// sources for configured projects, writes the template's image files and app source into
		/// the work path, and then runs ToolChain.Make through a BackgroundWorker.
		/// </summary>
		public void CreateImage(bool ForConfigCard) {
			SecurityBlock Block=null;
			// With security enabled a block must be chosen; without it, Make receives a null
			// block.
			if (shSecurity.ckSecurityEnabled.Checked) {
				if (shSecurity.Block==null)
					throw new ApplicationException("Security is activated but no security block is selected.");
				Block=shSecurity.Block;
			}


			string WorkPath=GetWorkPath();
			string AppSourceFileName=GetAppSourceFileName();
		
			ToolChain toolChain=new ToolChain(this,Log,WorkPath);

			if (IsConfiguredProject) GenerateSource(toolChain,"appconfig.h","appconfig.c");
	
			// Each template image is written under its bare file name, and the same names are
			// passed to Make.
			string[] SourceImageNames=new string[shAppTemplate.ProjectTemplate.Images.Length];

			for (int i=0;i<shAppTemplate.ProjectTemplate.Images.Length;i++) {
				SourceImageNames[i]=Path.GetFileName(shAppTemplate.ProjectTemplate.Images[i].FileName);
				toolChain.WriteFile(SourceImageNames[i],shAppTemplate.ProjectTemplate.Images[i].Data);
			}
			if (IsConfiguredProject) toolChain.WriteFile(AppSourceFileName,shAppTemplate.ProjectTemplate.AppSourceData);
			BackgroundWorker bw=new BackgroundWorker();
			// A config-card build always passes 2 and only the config-card app file name. A normal
			// build passes 0 or 2 according to ckCreateV0, and passes each output name only when
			// its checkbox is ticked, with null otherwise.
			if (ForConfigCard)
				bw.Execute(this,()=>toolChain.Make(SourceImageNames,
					AppSourceFileName,
					shVersionInformation.GetAppChars(),
					shVersionInformation.GetAppVersion(),
					shOptions.tbDefinitions.Text,
					IsConfiguredProject,
					Block,
					2,
					null,null,null,
					shVersionInformation.GetConfigCardAppFileName(),null,null));
			else
				bw.Execute(this,()=>toolChain.Make(SourceImageNames,
					AppSourceFileName,
					shVersionInformation.GetAppChars(),
					shVersionInformation.GetAppVersion(),
					shOptions.tbDefinitions.Text,
					IsConfiguredProject,
					Block,
					shVersionInformation.ckCreateV0.Checked?0:2,
					shVersionInformation.ckImage.Checked?shVersionInformation.GetImageFileName():null,
					shVersionInformation.ckOSDPImage.Checked?shVersionInformation.GetOSDPImageFileName():null,
					shVersionInformation.ckSiPassImage.Checked?shVersionInformation.GetSiPassImageInputFileName():null,
					shVersionInformation.ckConfig.Checked?shVersionInformation.GetAppFileName():null,
					shVersionInformation.ckOSDPConfig.Checked?shVersionInformation.GetOSDPAppFileName():null,
					shVersionInformation.ckSiPassConfig.Checked?shVersionInformation.GetSiPassAppInputFileName():null));
		}
	
		/// <summary>
		/// Flashes the .bix file named after the image base name from the work path; it needs a
		/// template but does not build the image itself.
		/// </summary>
		public void ProgramImage() {
			Log.WriteLine();
			Log.WriteLine("------ Program Image ".PadRight(70,'-'));
			
			if (shAppTemplate.ProjectTemplate==null)
				throw new ApplicationException("Please select a template for the project and create an image first.");

			string WorkPath=GetWorkPath();
			ToolChain toolChain=new ToolChain(this,Log,WorkPath);
			toolChain.ProgramFirmware(shVersionInformation.GetImageFileBaseName()+".bix");
		}

		/// <summary>
		/// State shared between the UI thread and a card thread: the thread itself, its busy dialog
		/// and a cancel request flag, which is reset before each start.
		/// </summary>
		public Thread thAction=null;
		public FormCardAction fBusy=null;
		public bool Cancel=false;

		/// <summary>
		/// Reports whether the current card thread is still running; it relies on thAction having
		/// been started.
		/// </summary>
		public bool StillBusy() {
			return thAction.IsAlive;
		}

		public void StartCancel() {
			Cancel=true;
		}

		/// <summary>
		/// Runs on the card thread; exceptions are caught and logged here because an unhandled
		/// exception on a Thread would end the process.
		/// </summary>
		public void CreateCardThread() {
			try {
				Log.WriteLine();
				Log.WriteLine("------ Create Card ".PadRight(70,'-'));
				DESFireTools dt=new DESFireTools(Log,fBusy);
				uint f=0;
				// The version-check flag is added only when the security sheet exists and its
				// check box is ticked.
				if ((this.shSecurity!=null)&&(shSecurity.ckCheckVersion.Checked)) f |= DESFireTools.CCF_CHECKVERSION;
				dt.CreateConfigCard(Path.Combine(GetWorkPath(),shVersionInformation.GetConfigCardAppFileName()),f);
				Log.WriteLine();
				Log.WriteLine("Done.");
			}
			catch (Exception ex) {
				Log.WriteLine("Error: "+ex.Message);
			}
		}
		
		public void ReadCardThread() {
			Log.WriteLine();
			Log.WriteLine("------ Read Card Information ".PadRight(70,'-'));
			try {
				DESFireTools dt=new DESFireTools(Log,fBusy);
				dt.ReadCardInfo(MD5.Create().ComputeHash(Encoding.ASCII.GetBytes("")));
				Log.WriteLine();
				Log.WriteLine("Done.");
			}
			catch (Exception ex) {
				Log.WriteLine("Error: "+ex.Message);
			}
		}
		
		/// <summary>
		/// Each toolbar handler catches errors and writes "Error: " with the message to the log
		/// instead of showing a dialog.
		/// </summary>
		private void tsbSave_Click(object sender, System.EventArgs e) {
			try {
				SaveProject();
				Log.WriteLine("Done.");
			}
			catch (Exception ex) {
				Log.WriteLine("Error: "+ex.Message);
			}
		}
		
		private void tsbCreateImage_Click(object sender, System.EventArgs e) {
			try {
				Log.WriteLine();
				Log.WriteLine("------ Create Image ".PadRight(70,'-'));
				// The same template check is repeated in SaveProject and ProgramImage.
				if (this.shAppTemplate.ProjectTemplate==null) {
					throw new ApplicationException("Please select a template for the project.");
				}
				CreateImage(false);
				Log.WriteLine("Done.");
			}
			catch (Exception ex) {
				Log.WriteLine("Error: "+ex.Message);
			}
		}

		private void tsbProgramImage_Click(object sender, System.EventArgs e) {
			try {
				BackgroundWorker bw=new BackgroundWorker();
				bw.Execute(this,()=>ProgramImage());
				Log.WriteLine("Done.");
			}
			catch (Exception ex) {
				Log.WriteLine("Error: "+ex.Message);
			}
		}
		

		/// <summary>
		/// Builds a config-card image and then writes it to a card on a worker thread while the
		/// modal busy dialog is shown. The log headline reads "Create Image".
		/// </summary>
		private void tsbCreateConfigCard_Click(object sender, System.EventArgs e) {
			try {
				Log.WriteLine();
				Log.WriteLine("------ Create Image ".PadRight(70,'-'));
				if (this.shAppTemplate.ProjectTemplate==null) throw new ApplicationException("Please select a template for the project.");
				// For a configured project whose options refuse further config cards, the user
				// must confirm, since the card being created would carry that setting.
				if ((this.IsConfiguredProject) && (!this.shOptions.ckAcceptConfigCard.Checked))
					if (MessageBox.Show("A configuration card is being created, which configures\r\nTWN4 to accept no further configuration cards.\r\nYou may change this under Behavior/Signalling.\r\nShould this configuration card be created anyway?","ATTENTION ATTENTION",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)!=DialogResult.OK)
						throw new ApplicationException("Operation was canceled by user");
				// Device polling stops while the card thread and dialog are active and resumes
				// after ShowDialog returns.
				tDeviceDetector.Enabled=false;
				CreateImage(true);
				Cancel=false;
				// The thread is started before ShowDialog, which blocks this handler until the
				// dialog closes.
				thAction=new Thread(new ThreadStart(CreateCardThread));
				fBusy=new FormCardAction(this);
				thAction.Start();
				fBusy.ShowDialog();
				tDeviceDetector.Enabled=true;
			}
			catch (Exception ex) {
				Log.WriteLine("Error: "+ex.Message);
			}
		}

		/// <summary>
		/// Reads card information the same way: polling off, a worker thread started and the modal
		/// busy dialog shown until it closes.
		/// </summary>
		private void tsbReadCardInfo_Click(object sender, System.EventArgs e) {
			try {
				tDeviceDetector.Enabled=false;
				Cancel=false;
				thAction=new Thread(new ThreadStart(ReadCardThread));
				fBusy=new FormCardAction(this);
				thAction.Start();
				fBusy.ShowDialog();
				tDeviceDetector.Enabled=true;
			}
			catch (Exception ex) {
				Log.WriteLine("Error: "+ex.Message);
			}
		}

		private void tsbSettings_Click(object sender, System.EventArgs e) {
			Settings.DoSettings();
		}

		private void clearToolStripMenuItem_Click(object sender, System.EventArgs e) {
			lblMessages.Clear();
		}

		/// <summary>
		/// Joins all log lines with newlines; an item that is null becomes an empty line.
		/// </summary>
		private void copyAllToolStripMenuItem_Click(object sender, System.EventArgs e) {
			string Lines="";
			for (int i=0;i<lbMessages.Items.Count;i++) 
				Lines=Lines+lbMessages.Items[i]?.ToString()+Environment.NewLine;

			// Passing true keeps the text on the clipboard after the application exits.
			System.Windows.Forms.Clipboard.SetDataObject(Lines, true);
		}

		/// <summary>
		/// The programmer counts as present only when a HID device with its vendor ID is found and
		/// passes the version test.
		/// </summary>
		private bool TWN4CardProgrammerThere() {
			string Path=DeviceManagement.SearchHIDDevice(DESFireTools.TWN4CARDPROGRAMMERVID);
			if (Path==null) return false;
			return DESFireTools.TestProgrammerVersion(Path);
		}

		/// <summary>
		/// In the waiting state it checks for the programmer and, when found, shows the card
		/// buttons and their separator. In the connected state it checks that the device is still
		/// there. Any exception in either state hides the buttons, logs a disconnect and returns to
		/// waiting.
		/// </summary>
		private void tDeviceDetector_Tick(object sender, System.EventArgs e) {
			try {
				switch (ConnectState) {
					case DeviceConnectState.WAITDEVICECONNECTED:
						if (this.TWN4CardProgrammerThere()) {
							Log.WriteLine("TWN4 CONFIG Programmer connected.");
							this.tsbReadCardInfo.Visible=true;
							this.tsbCreateConfigCard.Visible=true;
							this.toolStripSeparator2.Visible=true;
							ConnectState=DeviceConnectState.DEVICECONNECTED;
						}
						break;
					// Absence is raised as an exception so that the catch block below performs the
					// reset.
					case DeviceConnectState.DEVICECONNECTED:
						if (!DallatixReportConnection.DeviceThere()) 
							throw new ApplicationException("Device disconnected.");
						break;
				}
			}
			catch (Exception) {
				// The reset also runs when the search itself throws while still waiting, so a
				// "disconnected" line can appear without an earlier "connected" line.
				this.ConnectState=DeviceConnectState.WAITDEVICECONNECTED;
				this.toolStripSeparator2.Visible=false;
				this.tsbCreateConfigCard.Visible=false;
				this.tsbReadCardInfo.Visible=false;
				Log.WriteLine("TWN4 CONFIG Programmer disconnected.");
			}
		}

		/// <summary>
		/// Creates and lays out the designer controls, wires the tree, menu, toolbar and timer
		/// events, and starts the detector timer enabled with the card buttons hidden.
		/// </summary>
		private void InitializeComponent() {
			this.components=new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(FormProject));
			this.gbTopics=new System.Windows.Forms.GroupBox();
			this.tvTopics=new System.Windows.Forms.TreeView();
			this.gbTopic=new System.Windows.Forms.GroupBox();
			this.pBack=new System.Windows.Forms.Panel();
			this.gbMessages=new System.Windows.Forms.GroupBox();
			this.lbMessages=new System.Windows.Forms.ListBox();
			this.cmsLog=new System.Windows.Forms.ContextMenuStrip(this.components);
			this.clearToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.copyAllToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.tsTools=new System.Windows.Forms.ToolStrip();
			this.tsbSave=new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1=new System.Windows.Forms.ToolStripSeparator();
			this.tsbCreateImage=new System.Windows.Forms.ToolStripButton();
			this.tsbProgramImage=new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2=new System.Windows.Forms.ToolStripSeparator();
			this.tsbCreateConfigCard=new System.Windows.Forms.ToolStripButton();
			this.tsbReadCardInfo=new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3=new System.Windows.Forms.ToolStripSeparator();
			this.tsbSettings=new System.Windows.Forms.ToolStripButton();
			this.tDeviceDetector=new System.Windows.Forms.Timer(this.components);
			this.gbTopics.SuspendLayout();
			this.gbTopic.SuspendLayout();
			this.gbMessages.SuspendLayout();
			this.cmsLog.SuspendLayout();
			this.tsTools.SuspendLayout();
			this.SuspendLayout();
			//
			// gbTopics
			//
			this.gbTopics.Controls.Add(this.tvTopics);
			this.gbTopics.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			this.gbTopics.Location=new System.Drawing.Point(12,50);
			this.gbTopics.Name="gbTopics";
			this.gbTopics.Size=new System.Drawing.Size(233,400);
			this.gbTopics.TabIndex=6;
			this.gbTopics.TabStop=false;
			this.gbTopics.Text="Action Items";
			//
			// tvTopics
			//
			this.tvTopics.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.tvTopics.Location=new System.Drawing.Point(6,19);
			this.tvTopics.Name="tvTopics";
			this.tvTopics.Size=new System.Drawing.Size(221,375);
			this.tvTopics.TabIndex=0;
			this.tvTopics.AfterSelect+=new System.Windows.Forms.TreeViewEventHandler(this.tvTopic_AfterSelect);
			//
			// gbTopic
			//
			this.gbTopic.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.gbTopic.Controls.Add(this.pBack);
			this.gbTopic.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			this.gbTopic.Location=new System.Drawing.Point(251,50);
			this.gbTopic.Name="gbTopic";
			this.gbTopic.Size=new System.Drawing.Size(502,400);
			this.gbTopic.TabIndex=7;
			this.gbTopic.TabStop=false;
			this.gbTopic.Text="Selected Item";
			//
			// pBack
			//
			this.pBack.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.pBack.AutoScroll=true;
			this.pBack.AutoScrollMinSize=new System.Drawing.Size(480,360);
			this.pBack.Location=new System.Drawing.Point(6,19);
			this.pBack.Name="pBack";
			this.pBack.Size=new System.Drawing.Size(490,375);
			this.pBack.TabIndex=0;
			//
			// gbMessages
			//
			this.gbMessages.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.gbMessages.Controls.Add(this.lbMessages);
			this.gbMessages.Location=new System.Drawing.Point(12,456);
			this.gbMessages.Name="gbMessages";
			this.gbMessages.Size=new System.Drawing.Size(741,217);
			this.gbMessages.TabIndex=8;
			this.gbMessages.TabStop=false;
			this.gbMessages.Text="Messages";
			//
			// lbMessages
			//
			this.lbMessages.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.lbMessages.ContextMenuStrip=this.cmsLog;
			this.lbMessages.Font=new System.Drawing.Font("Courier New",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			this.lbMessages.FormattingEnabled=true;
			this.lbMessages.HorizontalExtent=10000;
			this.lbMessages.HorizontalScrollbar=true;
			this.lbMessages.IntegralHeight=false;
			this.lbMessages.ItemHeight=14;
			this.lbMessages.Location=new System.Drawing.Point(6,19);
			this.lbMessages.Name="lbMessages";
			this.lbMessages.Size=new System.Drawing.Size(729,192);
			this.lbMessages.TabIndex=0;
			//
			// cmsLog
			//
			this.cmsLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.clearToolStripMenuItem,
				this.copyAllToolStripMenuItem});
			this.cmsLog.Name="cmsLog";
			this.cmsLog.Size=new System.Drawing.Size(120,48);
			//
			// clearToolStripMenuItem
			//
			this.clearToolStripMenuItem.Name="clearToolStripMenuItem";
			this.clearToolStripMenuItem.Size=new System.Drawing.Size(119,22);
			this.clearToolStripMenuItem.Text="Clear";
			this.clearToolStripMenuItem.Click+=new System.EventHandler(this.clearToolStripMenuItem_Click);
			//
			// copyAllToolStripMenuItem
			//
			this.copyAllToolStripMenuItem.Name="copyAllToolStripMenuItem";
			this.copyAllToolStripMenuItem.Size=new System.Drawing.Size(119,22);
			this.copyAllToolStripMenuItem.Text="Copy All";
			this.copyAllToolStripMenuItem.Click+=new System.EventHandler(this.copyAllToolStripMenuItem_Click);
			//
			// tsTools
			//
			this.tsTools.ImageScalingSize=new System.Drawing.Size(32,32);
			this.tsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsbSave,
				this.toolStripSeparator1,
				this.tsbCreateImage,
				this.tsbProgramImage,
				this.toolStripSeparator2,
				this.tsbCreateConfigCard,
				this.tsbReadCardInfo,
				this.toolStripSeparator3,
				this.tsbSettings});
			this.tsTools.Location=new System.Drawing.Point(0,0);
			this.tsTools.Name="tsTools";
			this.tsTools.Size=new System.Drawing.Size(765,39);
			this.tsTools.TabIndex=9;
			this.tsTools.Text="Tools";
			//
			// tsbSave
			//
			this.tsbSave.Image=global::Dallatix.AppBlaster.Properties.Resources.Dallatix_Save_32x32;
			this.tsbSave.ImageTransparentColor=System.Drawing.Color.Magenta;
			this.tsbSave.Name="tsbSave";
			this.tsbSave.Size=new System.Drawing.Size(67,36);
			this.tsbSave.Text="Save";
			this.tsbSave.Click+=new System.EventHandler(this.tsbSave_Click);
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name="toolStripSeparator1";
			this.toolStripSeparator1.Size=new System.Drawing.Size(6,39);
			//
			// tsbCreateImage
			//
			this.tsbCreateImage.Image=global::Dallatix.AppBlaster.Properties.Resources.Dallatix_Make_32x32;
			this.tsbCreateImage.ImageTransparentColor=System.Drawing.Color.Magenta;
			this.tsbCreateImage.Name="tsbCreateImage";
			this.tsbCreateImage.Size=new System.Drawing.Size(113,36);
			this.tsbCreateImage.Text="Create Image";
			this.tsbCreateImage.Click+=new System.EventHandler(this.tsbCreateImage_Click);
			//
			// tsbProgramImage
			//
			this.tsbProgramImage.Image=global::Dallatix.AppBlaster.Properties.Resources.Dallatix_WriteTWN4_32x32;
			this.tsbProgramImage.ImageTransparentColor=System.Drawing.Color.Magenta;
			this.tsbProgramImage.Name="tsbProgramImage";
			this.tsbProgramImage.Size=new System.Drawing.Size(125,36);
			this.tsbProgramImage.Text="Program Image";
			this.tsbProgramImage.Click+=new System.EventHandler(this.tsbProgramImage_Click);
			//
			// toolStripSeparator2
			//
			this.toolStripSeparator2.Name="toolStripSeparator2";
			this.toolStripSeparator2.Size=new System.Drawing.Size(6,39);
			this.toolStripSeparator2.Visible=false;
			//
			// tsbCreateConfigCard
			//
			this.tsbCreateConfigCard.Image=global::Dallatix.AppBlaster.Properties.Resources.Dallatix_WriteCard_32x32;
			this.tsbCreateConfigCard.ImageTransparentColor=System.Drawing.Color.Magenta;
			this.tsbCreateConfigCard.Name="tsbCreateConfigCard";
			this.tsbCreateConfigCard.Size=new System.Drawing.Size(144,36);
			this.tsbCreateConfigCard.Text="Create Config Card";
			this.tsbCreateConfigCard.Visible=false;
			this.tsbCreateConfigCard.Click+=new System.EventHandler(this.tsbCreateConfigCard_Click);
			//
			// tsbReadCardInfo
			//
			this.tsbReadCardInfo.Image=global::Dallatix.AppBlaster.Properties.Resources.Dallatix_CardInfo_32x32;
			this.tsbReadCardInfo.ImageTransparentColor=System.Drawing.Color.Magenta;
			this.tsbReadCardInfo.Name="tsbReadCardInfo";
			this.tsbReadCardInfo.Size=new System.Drawing.Size(121,36);
			this.tsbReadCardInfo.Text="Read Card Info";
			this.tsbReadCardInfo.Visible=false;
			this.tsbReadCardInfo.Click+=new System.EventHandler(this.tsbReadCardInfo_Click);
			//
			// toolStripSeparator3
			//
			this.toolStripSeparator3.Name="toolStripSeparator3";
			this.toolStripSeparator3.Size=new System.Drawing.Size(6,39);
			//
			// tsbSettings
			//
			this.tsbSettings.Image=global::Dallatix.AppBlaster.Properties.Resources.Dallatix_Settings_32x32;
			this.tsbSettings.ImageTransparentColor=System.Drawing.Color.Magenta;
			this.tsbSettings.Name="tsbSettings";
			this.tsbSettings.Size=new System.Drawing.Size(85,36);
			this.tsbSettings.Text="Settings";
			this.tsbSettings.Click+=new System.EventHandler(this.tsbSettings_Click);
			//
			// tDeviceDetector
			//
			this.tDeviceDetector.Enabled=true;
			this.tDeviceDetector.Interval=1000;
			this.tDeviceDetector.Tick+=new System.EventHandler(this.tDeviceDetector_Tick);
			//
			// FormProject
			//
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(765,685);
			this.Controls.Add(this.tsTools);
			this.Controls.Add(this.gbMessages);
			this.Controls.Add(this.gbTopic);
			this.Controls.Add(this.gbTopics);
			this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize=new System.Drawing.Size(3840,2160);
			this.MinimumSize=new System.Drawing.Size(700,650);
			this.Name="FormProject";
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text="Project Builder";
			this.gbTopics.ResumeLayout(false);
			this.gbTopic.ResumeLayout(false);
			this.gbMessages.ResumeLayout(false);
			this.cmsLog.ResumeLayout(false);
			this.tsTools.ResumeLayout(false);
			this.tsTools.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
