/*
 * Drives the project editor end to end through its forms. Each test builds a FormProject from a
 * shipped template, fills in sheets and fires handlers. It then checks the topic tree, the
 * generated C source, the saved project file after loading it back, and the Messages list. The
 * constructor gives every test its own temp Folder and reader state, and Dispose restores the
 * registry's recent-projects list. A handler that opens a modal dialog does not return until the
 * dialog closes, so OnDialog or AnswerFileDialog is armed before the click. Generate, Save and the
 * image and card jobs all write into Folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Dallatix.AppBlaster.Tests.TestSupport;

namespace Dallatix.AppBlaster.Tests
{
    /// <summary>
    /// The project editor's jobs through FormProject and its sheets' own handlers, with the
    /// shipped templates, the tool stand-ins and a new simulated reader for each test.
    /// </summary>
    public class ProjectEditorTests : IDisposable
    {
        /// <summary>
        /// A new folder name per test instance, since xUnit creates one instance for each test;
        /// generated sources, saved projects and the reader state all go here.
        /// </summary>
        internal string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public ProjectEditorTests()
        {
            Settings.Load();
            string PathList = Environment.GetEnvironmentVariable("PATH");
            // The tool folder is appended only when PATH lacks it, so constructing many instances
            // in one process does not keep lengthening the variable.
            if (!PathList.Split(Path.PathSeparator).Contains(Settings.BuildEnvironment.ToolPath))
                Environment.SetEnvironmentVariable("PATH", PathList + Path.PathSeparator + Settings.BuildEnvironment.ToolPath);
            Directory.CreateDirectory(Folder);
            // Pointing the reader's state into this test's own folder means each test starts with
            // a fresh reader.
            SimulatedReader.StateFolder = Path.Combine(Folder, "Reader");
        }

        /// <summary>
        /// The recently used projects, which every opened and saved project updates in the
        /// registry, are put back as they were.
        /// </summary>
        readonly List<string> RecentProjects = Settings.ReadStringList("RecentProjects");

        public void Dispose()
        {
            // The whole key is removed first (false means a missing key raises nothing), so
            // entries added during the test don't survive beside the restored list.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\Dallatix\AppBlaster\RecentProjects", false);
            Settings.WriteStringList("RecentProjects", RecentProjects);
        }

        static void Select(ListControl List, string Text)
        {
            // FindStringExact is declared on ComboBox and ListBox separately, not on ListControl,
            // hence the cast; it returns -1 when no item has exactly that text.
            List.SelectedIndex = List is ComboBox ? ((ComboBox)List).FindStringExact(Text) : ((ListBox)List).FindStringExact(Text);
            // Assigning -1 clears the selection, so without this check a misspelt item would let
            // the test carry on with nothing selected.
            Assert.NotEqual(-1, List.SelectedIndex);
        }

        /// <summary>
        /// Acts on the dialog that the next step opens, from within its modal loop.
        /// </summary>
        static void OnDialog(Func<Form, bool> Match, Action<Form> Act)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, which keeps running
            // inside ShowDialog's modal loop. Polling every 100 ms therefore finds the dialog
            // while the click that opened it is still blocked.
            Timer Timer = new Timer { Interval = 100 };
            Timer.Tick += (s, e) =>
            {
                Form Dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(Match);
                if (Dialog == null) return;
                // The timer is disposed before acting, so later ticks cannot match the same dialog
                // again while Act runs or while the dialog stays open.
                Timer.Dispose();
                Act(Dialog);
            };
            Timer.Start();
        }

        internal static void OnDialog<T>(Action<T> Act) where T : Form
        {
            // Matches the first open form of type T, so it must be armed before the click that
            // opens the dialog, not after.
            OnDialog(f => f is T, f => Act((T)f));
        }

        /// <summary>
        /// Types the name into the next open or save file dialog and accepts it.
        /// </summary>
        internal static void AnswerFileDialog(string PathFileName)
        {
            // The dialog is found by its type name. The path goes into the control that has focus,
            // and clicking the accept button closes the dialog with that name.
            OnDialog(f => f.GetType().Name == "DialogForm", f => { f.ActiveControl.Text = PathFileName; ((Button)f.AcceptButton).PerformClick(); });
        }

        /// <summary>
        /// The project's messages, without those of the card programmer detector, which polls
        /// all the time.
        /// </summary>
        static string Messages(FormProject Project)
        {
            // DoEvents first runs the posted messages, so lines written from other threads are in
            // the list before it is read.
            Application.DoEvents();
            // "" + m turns a null item into an empty string before the prefix test. Lines are
            // joined with \n so tests can check the last lines with EndsWith.
            return string.Join("\n", Field<ListBox>(Project, "lbMessages").Items.Cast<object>().Where(m => !("" + m).StartsWith("TWN4 CONFIG Programmer")));
        }

        static string[] NodeTexts(TreeNodeCollection Nodes)
        {
            // Walks depth first, each node followed by its subtree with two more spaces per level;
            // a root A with child B whose child is C gives "A", "  B", "    C".
            return Nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(NodeTexts(n.Nodes).Select(t => "  " + t))).ToArray();
        }

        static string[] NodeTexts(FormProject Project)
        {
            return NodeTexts(Field<TreeView>(Project, "tvTopics").Nodes);
        }

        /// <summary>
        /// The sheet of each node, indented like the tree (a loaded project names some nodes
        /// differently).
        /// </summary>
        static string[] NodeSheets(TreeNodeCollection Nodes)
        {
            // Every node must carry a Tag here. Comparing these lists checks that a loaded project
            // rebuilt the same sheets in the same places even where node texts differ.
            return Nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Tag.GetType().Name }.Concat(NodeSheets(n.Nodes).Select(t => "  " + t))).ToArray();
        }

        /// <summary>
        /// A new project as the start window opens it, with the template whose app name is given
        /// selected on the template sheet.
        /// </summary>
        internal static FormProject NewProject(bool Configured, string App, FormStart Start = null)
        {
            // A new start window is made when none is passed.
            FormProject Project = new FormProject(Start ?? new FormStart(), Configured);
            ListBox lbTemplates = Project.shAppTemplate.lbAvailableTemplates;
            // Single throws unless exactly one template's text contains "App " followed by the
            // given name, so App must pick out one template.
            lbTemplates.SelectedItem = lbTemplates.Items.Cast<ProjectTemplate>().Single(t => t.ToString().Contains("App " + App));
            Click(Project.shAppTemplate, "btSelectTemplate_Click");
            return Project;
        }

        /// <summary>
        /// The one sheet of type T below the project's transponder types.
        /// </summary>
        static T TypeSheet<T>(FormProject Project)
        {
            // Goes exactly two levels below the roots (root, type node, then that type's sheets).
            // Single fails when no sheet or several sheets are of type T, so call it with one such
            // type added.
            return Field<TreeView>(Project, "tvTopics").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())
                .SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Tag).OfType<T>().Single();
        }

        static void AddType(FormProject Project, string Name)
        {
            // The first category is selected before the type is looked up, so the lookup runs on
            // the type list as it stands with that category chosen.
            Field<ListBox>(Project.shTagTypeManager, "lbCategory").SelectedIndex = 0;
            Select(Field<ListBox>(Project.shTagTypeManager, "lbType"), Name);
            Click(Project.shTagTypeManager, "btAdd_Click");
        }

        /// <summary>
        /// appconfig.h and appconfig.c as CreateImage generates them, without the date and time.
        /// </summary>
        string Generate(FormProject Project)
        {
            // The ToolChain is given Folder, so both files are written there and read back from
            // there below.
            Project.GenerateSource(new ToolChain(Project, Project.Log, Folder), "appconfig.h", "appconfig.c");
            // Dropping the date and time header lines lets two generations, such as before saving
            // and after loading, compare equal.
            return string.Join("\n", new[] { "appconfig.h", "appconfig.c" }.SelectMany(f => File.ReadAllLines(Path.Combine(Folder, f)))
                .Where(l => !l.StartsWith("// ** Date:") && !l.StartsWith("// ** Time:")));
        }

        /// <summary>
        /// Shows the editor with so many lines in its Messages list that every further line
        /// scrolls it, as in use.
        /// </summary>
        static void ShowWithFullMessages(FormProject Project)
        {
            Project.Show();
            // Sixty lines fill the list past its visible height, so the job under test adds its
            // messages to a list that already scrolls.
            for (int i = 0; i < 60; i++) Project.Log.WriteLine("Line " + i);
            Application.DoEvents();
        }

        internal string Save(FormProject Project, string Name)
        {
            string PathFileName = Path.Combine(Folder, Name);
            // Armed before the click, since the save handler opens the file dialog and blocks
            // until it closes.
            AnswerFileDialog(PathFileName);
            Click(Project, "tsbSave_Click");
            // "Done." as the last line shows that the save ran to its end.
            Assert.EndsWith("Done.", Messages(Project));
            return PathFileName;
        }

        [Fact]
        public void ConfigurableProjectGeneratesTheConfigOfItsTypes()
        {
            using (FormProject Project = NewProject(true, "Standard"))
            {
                // The generated read functions follow the order in which types are added:
                // ReadType1 checks the first type, ReadType2 the second.
                AddType(Project, "EM4x02");
                AddType(Project, "MIFARE Classic");

                // Each added type brings the same three child sheets, one level below its node.
                Assert.Equal(new[] { "Application Template", "Transponder Types",
                    "  EM4x02 (UID, 40 bits)", "    Data Source / Bit Count", "    Bit Manipulation", "    Output Format",
                    "  MIFARE Classic (UID, any length)", "    Data Source / Bit Count", "    Bit Manipulation", "    Output Format",
                    "Prefix/Field Delimiter/Suffix", "Behavior/Signalling", "General Options", "Device Security", "Version Information" }, NodeTexts(Project));
                string Source = Generate(Project);
                Assert.Contains("#define LFTAGTYPES              (TAGMASK(LFTAG_EM4102))", Source);
                Assert.Contains("#define HFTAGTYPES              (TAGMASK(HFTAG_MIFARE))", Source);
                // The pattern requires the function header, its opening brace, a line containing
                // STEP 1, and then the tag check as the first statement.
                Assert.Matches("bool ReadType1\\(int TagType,[^\n]*\n\\{\n[^\n]*STEP 1[^\n]*\n    if \\(TagType != LFTAG_EM4102\\)\n", Source);
                Assert.Matches("bool ReadType2\\(int TagType,[^\n]*\n\\{\n[^\n]*STEP 1[^\n]*\n    if \\(TagType != HFTAG_MIFARE\\)\n", Source);
                Assert.Contains("    if (ReadType2(TagType, ID, IDBitCnt, CardString, MaxCardStringLen))", Source);
            }
        }

        [Fact]
        public void GeneratedHeaderFollowsTheTypesAndTheCardOptions()
        {
            using (FormProject Project = NewProject(true, "Standard"))
            {
                // Only a high-frequency type is added, so the low-frequency set comes out as
                // NOTAG.
                AddType(Project, "MIFARE Classic");
                Assert.Contains("#define LFTAGTYPES              (NOTAG)", Generate(Project));
                // All four combinations of the two card options: both on are ORed together, one on
                // is written alone, and both off writes the OFF value.
                foreach (var Case in new[] { (true, true, "(SUPPORT_CONFIGCARD_ON | SUPPORT_UPGRADECARD_ON)"), (true, false, "SUPPORT_CONFIGCARD_ON"),
                    (false, true, "SUPPORT_UPGRADECARD_ON"), (false, false, "SUPPORT_CONFIGCARD_OFF") })
                {
                    Project.shOptions.ckAcceptConfigCard.Checked = Case.Item1;
                    Project.shOptions.ckAcceptUpgradeCard.Checked = Case.Item2;
                    // The trailing \n makes the match exact, so a longer value that merely starts
                    // with the expected one fails.
                    Assert.Contains("#define CONFIGENABLED           " + Case.Item3 + "\n", Generate(Project));
                }
            }
        }

        [Fact]
        public void DESFireReadSafelyTakesTheSevenByteUID()
        {
            using (FormProject Project = NewProject(true, "Standard"))
            {
                AddType(Project, "MIFARE DESFire");
                SheetDataSourceDESFire Sheet = TypeSheet<SheetDataSourceDESFire>(Project);
                // Reading safely gives 56 bits, the seven-byte UID taken whole: 7 × 8 = 56.
                Field<CheckBox>(Sheet, "ckReadSafely").Checked = true;
                Assert.Equal(56, ((BitCountItem)Field<ComboBox>(Sheet, "cbBitCount").SelectedItem).BitCount);
            }
        }

        [Fact]
        public void AccessGridReportsEveryByteItReads()
        {
            using (FormProject Project = NewProject(true, "Standard"))
            {
                AddType(Project, "AccessGrid");
                SheetDataSourceAccessGrid Sheet = TypeSheet<SheetDataSourceAccessGrid>(Project);
                // Three TCI bytes and a sixteen-byte key fill the fields the sheet needs before it
                // generates its read code.
                Field<TextBox>(Sheet, "tbTCI").Text = "01 02 03";
                Field<TextBox>(Sheet, "tbKey").Text = string.Join(" ", Enumerable.Repeat("00", 16));
                // Four bytes read fully encrypted give the bit count 4 × 8 = 32, with the read's
                // failure returning false.
                Assert.Contains("CardData, 0, 4, DESF_COMMSET_FULLY_ENC))\n        return false;\n    CardDataBitCnt = 32;\n", Generate(Project));
            }
        }

        [Fact]
        public void PACProjectGeneratesItsHandlersAndLEDMappingsAndLoadsBack()
        {
            using (FormProject Project = NewProject(true, "PAC"))
            {
                AddType(Project, "EM4x02");
                Assert.Equal(new[] { "Application Template", "PAC Settings", "  General", "  OSDP", "  Wiegand", "Touchpad & Backlight",
                    "  Settings", "  Output Format (Wiegand)", "Transponder Types", "  EM4x02 (UID, 40 bits)", "    Data Source / Bit Count",
                    "    Bit Manipulation", "    Output Format (OSDP)", "    Output Format (Wiegand)", "General Options", "Device Security",
                    "Version Information" }, NodeTexts(Project));

                // Armed before the click that opens the event handler dialog; it picks an event
                // and an action and saves them.
                OnDialog<FormPACEventHandler>(Dialog =>
                {
                    Select(Field<ComboBox>(Dialog, "cbEvent"), "Tamper detect");
                    Select(Field<ComboBox>(Dialog, "cbAction"), "LED On");
                    Click(Dialog, "btSave_Click");
                });
                Click(Project.shOSDPOptions, "btAddEventHandler_Click");
                // A separate handler is armed for the mapping dialog, just before the click that
                // opens it.
                OnDialog<FormPACLEDMapping>(Dialog =>
                {
                    Select(Field<ComboBox>(Dialog, "cbColor"), "Blue");
                    Field<CheckBox>(Dialog, "ckD3").Checked = true;
                    Click(Dialog, "btSave_Click");
                });
                Click(Project.shPACOptions, "btAdd_Click");

                string Source = Generate(Project);
                Assert.Contains("void OSDPOnTamperDetect(void)\n{\n    OSDP_LEDSet(0, OSDP_LED_COLOR_RED);\n}", Source);
                // Checking only ckD3 gives 0b00100, the third bit from the right, and the new
                // entry follows the one already in the table.
                Assert.Contains("        {OSDP_COLOR_OPTION_RED, 0b00001},\n        {OSDP_COLOR_OPTION_BLUE, 0b00100}\n    },", Source);
                Assert.Contains("void WiegandOnIn2WentLow(void)\n{\n    OSDP_Buz(0, 1, 0);\n}", Source);
                Assert.Contains("    .LFTagTypes = TAGMASK(LFTAG_EM4102),", Source);

                // The saved file is loaded into a new editor, which must rebuild the same sheets
                // and generate identical source.
                using (FormProject Loaded = new FormProject(new FormStart(), Save(Project, "PAC.abp")))
                {
                    Assert.Equal(NodeSheets(Field<TreeView>(Project, "tvTopics").Nodes), NodeSheets(Field<TreeView>(Loaded, "tvTopics").Nodes));
                    Assert.Equal(Source, Generate(Loaded));
                }
            }
        }

        [Fact]
        public void SourceCodeProjectBuildsFromTheChosenSource()
        {
            // The file name carries the app characters, version and description that the version
            // sheet takes from it.
            string SourceFileName = Path.Combine(Folder, "App_AB12345_Door_Lock.c");
            File.WriteAllText(SourceFileName, "void main(void) {}\n");
            using (FormProject Project = NewProject(false, "Source"))
            {
                // Armed before the click, since choosing the source opens a file dialog.
                AnswerFileDialog(SourceFileName);
                Click(Project.shModules, "btSelectSource_Click");

                Assert.Equal(new[] { "Application Template", "Source Code Module", "General Options", "Device Security", "Version Information" }, NodeTexts(Project));
                // The work path becomes the folder of the chosen source file.
                Assert.Equal(Folder, Project.GetWorkPath());
                Assert.Equal("App_AB12345_Door_Lock.c", Project.GetAppSourceFileName());
                // From App_AB12345_Door_Lock.c, the four characters after App_ give AB12, the next
                // three give 345, and the text after the following underscore up to the extension
                // gives Door_Lock.
                Assert.Equal("AB12", Project.shVersionInformation.GetAppChars());
                Assert.Equal("345", Project.shVersionInformation.GetAppVersion());
                Assert.Equal("Door_Lock", Project.shVersionInformation.tbAppDesc.Text);
            }
        }

        [Fact]
        public void ProjectLoadsBackWithAndWithoutSecurityBlock()
        {
            // A uniquely named block is added to the registry's security base so the project can
            // select it; finally removes it again.
            SecurityBlock Block = new SecurityBlock("Test " + Guid.NewGuid(), "secret phrase", false, "project test");
            SecurityBase Base = new SecurityBase();
            Base.Add(Block);
            Base.WriteToRegistry();
            try
            {
                using (FormProject Project = NewProject(true, "Standard"))
                {
                    AddType(Project, "HID Prox");
                    Field<TextBox>(Project.shPrefixSuffix, "tbPrefix").Text = "<";
                    Project.shOptions.tbDefinitions.Text = "DEBUG=1";
                    Project.shVersionInformation.tbAppDesc.Text = "Door";
                    // The source is generated once before the loop, so both loaded projects, with
                    // and without the block, must produce that same source.
                    string Source = Generate(Project);
                    foreach (bool Secured in new[] { false, true })
                    {
                        // The first pass saves without a block; the second selects the block and
                        // saves again under another name.
                        if (Secured)
                        {
                            OnDialog<FormSelectSecurityBlock>(Dialog =>
                            {
                                ListView lvSecurityBase = Field<ListView>(Dialog, "lvSecurityBase");
                                lvSecurityBase.Items.Cast<ListViewItem>().Single(i => i.Text == Block.Name).Selected = true;
                                Click(Dialog, "btOK_Click");
                            });
                            Click(Project.shSecurity, "btSelect_Click");
                        }
                        string PathFileName = Save(Project, Secured + ".abp");
                        using (FormProject Loaded = new FormProject(new FormStart(), PathFileName))
                        {
                            Assert.Equal(NodeSheets(Field<TreeView>(Project, "tvTopics").Nodes), NodeSheets(Field<TreeView>(Loaded, "tvTopics").Nodes));
                            Assert.Equal(Source, Generate(Loaded));
                            // Whether security is enabled and which block is selected both come
                            // back from the file; the project path shown is the folder the file
                            // was saved in.
                            Assert.Equal(Secured, Loaded.shSecurity.ckSecurityEnabled.Checked);
                            Assert.Equal(Secured ? Block.Name : null, Loaded.shSecurity.Block?.Name);
                            Assert.Equal(Folder, Loaded.shVersionInformation.lProjectPath.Text);
                        }
                    }
                }
            }
            finally
            {
                Base.Remove(Block);
                Base.WriteToRegistry();
            }
        }

        /// <summary>
        /// A configured PRIMION project has no transponder types, prefix/suffix or signalling.
        /// </summary>
        [Fact]
        public void PRIMIONProjectSavesAndLoadsBack()
        {
            using (FormProject Project = new FormProject(new FormStart(), true))
            {
                ListBox lbTemplates = Project.shAppTemplate.lbAvailableTemplates;
                lbTemplates.SelectedItem = lbTemplates.Items.Cast<ProjectTemplate>().Single(t => t.ToString().Contains("App Standard"));
                ((ProjectTemplate)lbTemplates.SelectedItem).CustomType = ProjectTemplate.CustomTypes.PRIMION;
                Click(Project.shAppTemplate, "btSelectTemplate_Click");
                Assert.Equal(new[] { "Application Template", "General Options", "Device Security", "Version Information" }, NodeTexts(Project));
                using (FormProject Loaded = new FormProject(new FormStart(), Save(Project, "PRIMION.abp")))
                    Assert.Equal(NodeSheets(Field<TreeView>(Project, "tvTopics").Nodes), NodeSheets(Field<TreeView>(Loaded, "tvTopics").Nodes));
            }
        }

        [Fact]
        public void ProjectOfNewerVersionOrOtherFormatIsRefused()
        {
            string PathFileName = Path.Combine(Folder, "New.abp");
            // A valid magic followed by a version one above the native one.
            File.WriteAllBytes(PathFileName, BitConverter.GetBytes(ProjectWriter.FileMagic).Concat(BitConverter.GetBytes(ProjectWriter.NativeFileVersion + 1)).ToArray());
            Assert.Equal("Unsupported file version (" + (ProjectWriter.NativeFileVersion + 1) + "). Please use latest version of AppBlaster.",
                Assert.Throws<ApplicationException>(() => new FormProject(new FormStart(), PathFileName)).Message);
            PathFileName = Path.Combine(Folder, "Image.abp");
            // Content that does not start with the project magic is refused as an invalid file.
            File.WriteAllText(PathFileName, "TWN4IMAGE\n");
            Assert.Equal("Invalid file", Assert.Throws<ApplicationException>(() => new FormProject(new FormStart(), PathFileName)).Message);
        }

        /// <summary>
        /// A new project that was not saved builds in Apps beside the program, which runs in its
        /// own folder.
        /// </summary>
        [Fact]
        public void ImageCreatedFromTheProjectIsProgrammedIntoTheReader()
        {
            string CurrentDirectory = Environment.CurrentDirectory;
            // An unsaved project builds into Apps relative to the current directory. The directory
            // is switched to the program's folder, and the files already there are noted.
            Environment.CurrentDirectory = Application.StartupPath;
            string[] AppsFiles = Directory.GetFiles("Apps");
            try
            {
                using (FormProject Project = NewProject(true, "Standard"))
                {
                    AddType(Project, "EM4x02");
                    ShowWithFullMessages(Project);
                    Project.shSecurity.ckSecurityEnabled.Checked = true;
                    Click(Project, "tsbCreateImage_Click");
                    // With security on and no block chosen, the job stops with this error and adds
                    // no file to Apps.
                    Assert.EndsWith("Error: Security is activated but no security block is selected.", Messages(Project));
                    Assert.Equal(AppsFiles, Directory.GetFiles("Apps"));
                    Project.shSecurity.ckSecurityEnabled.Checked = false;
                    Click(Project, "tsbCreateImage_Click");
                    Assert.EndsWith("Done.", Messages(Project));
                    string ImageFileName = Path.Combine(Application.StartupPath, "Apps", Project.shVersionInformation.GetImageFileName());
                    // The image file name is built from the project's version information.
                    Assert.Equal("TWN4_CKx312_TEST100_Test_Project.bix", Path.GetFileName(ImageFileName));
                    Assert.Contains("FIRMWARE", File.ReadAllText(ImageFileName));

                    Click(Project, "tsbProgramImage_Click");
                    Assert.EndsWith("Restarting: OK\nDone.", Messages(Project));
                    // After programming, the reader holds the image byte for byte.
                    Assert.Equal(File.ReadAllBytes(ImageFileName), SimulatedReader.Read("Firmware.bix"));
                }
            }
            finally
            {
                // Only the files this test added are deleted, and the directory is restored even
                // when an assertion failed.
                foreach (string FileName in Directory.GetFiles("Apps").Except(AppsFiles)) File.Delete(FileName);
                Environment.CurrentDirectory = CurrentDirectory;
            }
        }

        [Fact]
        public void SettingsAndConfigCardJobs()
        {
            using (FormProject Project = NewProject(true, "Standard"))
            {
                OnDialog<FormSettings>(Dialog =>
                {
                    Dialog.cbPort.SelectedIndex = 0;
                    Dialog.ckShowCommandLine.Checked = true;
                    Dialog.ckDeleteTemp.Checked = false;
                    Field<Button>(Dialog, "btOK").PerformClick();
                });
                // PortName is set to another value first, so the change to USB can only come from
                // the dialog.
                Settings.PortName = "COM7";
                Click(Project, "tsbSettings_Click");
                Assert.Equal(("USB", true, false), (Settings.PortName, Settings.ShowCommandLine, Settings.DeleteTempFiles));
                // Reading the settings again replaces the values the dialog put in memory before
                // the steps below.
                Settings.Load();

                AddType(Project, "EM4x02");
                // Saved first so the project has a folder; the config card's app file is then
                // expected in it.
                Save(Project, "Card.abp");
                ShowWithFullMessages(Project);
                Project.shOptions.ckAcceptConfigCard.Checked = true;
                // The config card job runs with the config card option turned on.
                Click(Project, "tsbCreateConfigCard_Click");
                Assert.EndsWith("Writing card: OK\n\nDone.", Messages(Project));
                Assert.True(File.Exists(Path.Combine(Folder, Project.shVersionInformation.GetConfigCardAppFileName())));

                Click(Project, "tsbReadCardInfo_Click");
                // Reading the card back reports it as a config card.
                Assert.Contains("\nConfig card with ", Messages(Project));
                Assert.EndsWith("Version check: no\n\nDone.", Messages(Project));
            }
        }
    }
}
