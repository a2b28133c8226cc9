/*
 * Drives FormStart the way the program starts it, calling its private click handlers by reflection
 * and answering each dialog through an OnDialog callback that checks and closes it. The
 * recent-project list is read back from the RecentProjects menu's drop-down items. The first test
 * checks that this list carries over from one FormStart to the next. A ProjectEditorTests instance
 * supplies the work folder and project saving.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Dallatix.AppBlaster.Tests.ProjectEditorTests;
using static Dallatix.AppBlaster.Tests.TestSupport;

namespace Dallatix.AppBlaster.Tests
{
    /// <summary>
    /// The start window as Program.Main runs it: Settings loaded, then FormStart.
    /// </summary>
    public class StartWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own editor and Dispose
        /// releases it.
        /// </summary>
        readonly ProjectEditorTests Editor = new ProjectEditorTests();

        public void Dispose()
        {
            Editor.Dispose();
        }

        static ToolStripItem[] RecentItems(FormStart Start)
        {
            return Field<ToolStripMenuItem>(Start, "RecentProjects").DropDownItems.Cast<ToolStripItem>().ToArray();
        }

        static string[] RecentPaths(FormStart Start)
        {
            // Each drop-down item must have a public field named Path; otherwise GetField returns
            // null and the GetValue call throws.
            return RecentItems(Start).Select(Item => (string)Item.GetType().GetField("Path").GetValue(Item)).ToArray();
        }

        [Fact]
        public void RecentProjectsAreKeptAcrossStartsMostRecentFirst()
        {
            string Saved;
            using (FormStart Start = new FormStart())
            {
                Assert.Equal(AppTools.GetVersionString(), Start.Text);
                using (FormProject Project = NewProject(true, "Standard", Start))
                    Saved = Editor.Save(Project, "Recent.abp");
                Assert.Equal(Saved, RecentPaths(Start)[0]);
            }

            // These are four paths in the editor's folder, named 1.abp to 4.abp.
            string[] Others = Enumerable.Range(1, 4).Select(i => Path.Combine(Editor.Folder, i + ".abp")).ToArray();
            using (FormStart Start = new FormStart())
            {
                Assert.Equal(Saved, RecentPaths(Start)[0]);
                // Opening it from the list shows the project and keeps it on top.
                OnDialog<FormProject>(Project => { Assert.Equal("Recent.abp", Project.shVersionInformation.lProjectFileName.Text); Project.Close(); });
                // The menu item is passed as the sender so the handler knows which recent entry
                // was chosen.
                typeof(FormStart).GetMethod("tsmiLoadRecentProject_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Start, new object[] { RecentItems(Start)[0], null });
                Assert.Equal(Saved, RecentPaths(Start)[0]);

                foreach (string Other in Others) Start.UpdateRecentProjects(Other);
                // Repeating 1.abp moves it to the top instead of adding it twice. After 1 to 4 it
                // becomes 1, 4, 3, 2, and the next start must show exactly these, so Recent.abp
                // has been dropped.
                Start.UpdateRecentProjects(Others[0]);
            }

            using (FormStart Start = new FormStart())
                Assert.Equal(new[] { Others[0], Others[3], Others[2], Others[1] }, RecentPaths(Start));
        }

        [Fact]
        public void EveryEntryOpensItsDialog()
        {
            using (FormStart Start = new FormStart())
            {
                foreach (var Entry in new (string, Type)[] {
                    ("btProgramFirmwareImage_Click", typeof(FormProgramFirmware)), ("btCreateConfiguration_Click", typeof(FormProject)),
                    ("btWriteSourceApp_Click", typeof(FormProject)), ("tsmiManageSecurity_Click", typeof(FormManageSecurity)),
                    ("tsmiProgramBLEModule_Click", typeof(FormProgramBLEModule)), ("tsmiProgramOption_Click", typeof(FormProgramOption)),
                    ("tsmiResetFileSystemOfTWN4ToolStripMenuItem_Click", typeof(FormResetFileSystem)),
                    ("tsmiCreateConfigCardFromFirmware_Click", typeof(FormCreateConfigCardFromFirmware)),
                    ("tsmiSetupSafetrust_Click", typeof(FormSetupSafetrust)), ("tsmiSetupKleverKey_Click", typeof(FormSetupKleverKey)),
                    ("tsmiSetupMobileBadge_Click", typeof(FormSetupMobileBadge)) })
                {
                    Form Opened = null;
                    // The callback is registered before the click so it catches the dialog and
                    // closes it. If no dialog opens, Opened stays null and IsType fails.
                    OnDialog<Form>(Dialog => { Opened = Dialog; Dialog.Close(); });
                    Click(Start, Entry.Item1);
                    Assert.IsType(Entry.Item2, Opened);
                }
            }
        }
    }
}
