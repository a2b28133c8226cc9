/*
 * Builds firmware images with ToolChain.Make in a temp work folder and checks which files each
 * build leaves there. The constructor loads Settings, puts the tool path on PATH and makes a work
 * folder named by a new GUID; xUnit runs it again for each test, so every test gets its own
 * folder. Each test writes a template's images and app source with WriteTemplate, calls Make with
 * the outputs it wants, then parses the images with TWN4.FlashImage and compares the sorted folder
 * listing.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Dallatix.AppBlaster.Tests
{
    /// <summary>
    /// ToolChain.Make as FormProject.CreateImage runs it, with the tools and templates beside the
    /// running executable.
    /// </summary>
    public class CreateImageTests
    {
        string WorkPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        ToolChain ToolChain;

        public CreateImageTests()
        {
            Settings.Load();
            // cmd is started by name, so it is looked up on PATH, as the README start command sets it.
            string PathList = Environment.GetEnvironmentVariable("PATH");
            // PATH belongs to the whole process and the constructor runs once per test, so the
            // tool path is appended only when it is not already one of the entries.
            if (!PathList.Split(Path.PathSeparator).Contains(Settings.BuildEnvironment.ToolPath))
                Environment.SetEnvironmentVariable("PATH", PathList + Path.PathSeparator + Settings.BuildEnvironment.ToolPath);
            Directory.CreateDirectory(WorkPath);
            ToolChain = new ToolChain(new Form(), new Logger(), WorkPath);
        }

        /// <summary>
        /// Writes the template's images into the work path and, as the app source, the
        /// template's (configured project) or the user's (source-code project) source.
        /// </summary>
        string[] WriteTemplate(string TemplateFileName, string AppSourceFileName)
        {
            ProjectTemplate Template = new ProjectTemplate(Path.Combine(Settings.BuildEnvironment.TemplatePath, TemplateFileName));
            foreach (ProjectTemplate.Image Image in Template.Images)
                ToolChain.WriteFile(Image.FileName, Image.Data);
            ToolChain.WriteFile(AppSourceFileName, Template.AppSourceData);
            // These names are what the tests pass to Make as its list of images.
            return Template.Images.Select(Image => Image.FileName).ToArray();
        }

        void AssertImage(string FileName, int FirmwareCount)
        {
            // FlashImage throws an ApplicationException if the file lacks the TWN4IMAGE header or
            // a well-formed FIRMWARE line, so a broken image fails here before any count is
            // checked.
            TWN4.FlashImage Image = new TWN4.FlashImage(Path.Combine(WorkPath, FileName));
            Assert.Equal(FirmwareCount, Image.Firmwares.Length);
            // Each firmware must have branch 0x104 and minimum 0x102; X4 pads them, so 0x104
            // becomes "0104" and the pair reads "0104 0102".
            Assert.All(Image.Firmwares, Firmware => Assert.Equal("0104 0102", string.Format("{0:X4} {1:X4}", Firmware.BranchVersion, Firmware.MinBranchVersion)));
        }

        string[] WorkFiles()
        {
            // An ordinal sort keeps the expected arrays fixed: capitals sort before lower case, so
            // "TWN4_CKx312.bix" comes before "app.elf".
            return Directory.GetFiles(WorkPath).Select(Path.GetFileName).OrderBy(Name => Name, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void ConfiguredProjectBuildsEveryImageAndLeavesOnlyThem()
        {
            string[] Images = WriteTemplate("TWN4_CKx312_Standard.abt", "App_STD312_Standard_temp.c");
            ToolChain.WriteFile("appconfig.h", Encoding.ASCII.GetBytes("#define MAXCARDSTRINGLEN 16\n"));
            ToolChain.WriteFile("appconfig.c", Encoding.ASCII.GetBytes("#include \"twn4.sys.h\"\n#include \"appconfig.h\"\n"));

            ToolChain.Make(Images, "App_STD312_Standard_temp.c", "TEST", "103", "DEBUG=0; RELEASE", true, new SecurityBlock("Key", "phrase", false, ""), 2,
                "A.bix", "A.bix.osdp", "A.sipass.bin", "C.t4a", "C.t4a.osdp", "C.sipass.bin");

            AssertImage("A.bix", 1);
            AssertImage("C.t4a", 1);
            // The version "103" given to Make shows up as "_v1.0.3" in the sipass file names, and
            // the temporary app source is expected to be gone after the build.
            Assert.Equal(new[] { "A.bix", "A.bix.osdp", "A.sipass_v1.0.3.bin", "C.sipass_v1.0.3.bin", "C.t4a", "C.t4a.osdp" }, WorkFiles());
        }

        [Fact]
        public void SourceCodeProjectBuildsAMultiImageAndKeepsItsSource()
        {
            string[] Images = WriteTemplate("TWN4_xKx312_Source.abt", "main.c");

            // A null output name means that output is not wanted; only A.bix and A.sipass.bin are
            // requested here.
            ToolChain.Make(Images, "main.c", "SRC", "100", null, false, null, 2, "A.bix", null, "A.sipass.bin", null, null, null);

            AssertImage("A.bix", 2);
            // Unlike the configured project's temporary source, main.c is expected to remain.
            Assert.Equal(new[] { "A.bix", "A.sipass_v1.0.0.bin", "main.c" }, WorkFiles());
        }

        [Fact]
        public void TempFilesStayUnlessDeleteTempFilesIsSet()
        {
            string[] Images = WriteTemplate("TWN4_xKx312_Source.abt", "main.c");
            Settings.DeleteTempFiles = false;

            ToolChain.Make(Images, "main.c", "SRC", "100", null, false, null, 2, null, "A.bix.osdp", null, null, null, null);

            // With DeleteTempFiles off, the intermediate files stay: one .bix per firmware, the
            // app's elf, hex, lst and map, and temp.bix.
            Assert.Equal(new[] { "A.bix.osdp", "TWN4_CKx312.bix", "TWN4_NKx312.bix", "app.elf", "app.hex", "app.lst", "app.map", "main.c", "temp.bix" }, WorkFiles());
        }

        [Fact]
        public void DefinitionWithASpaceIsRefused()
        {
            string[] Images = WriteTemplate("TWN4_NCx312_PAC.abt", "App_PAC312_PAC_temp.c");

            // "DEBUG = 0" contains spaces, which Make must reject with the message below.
            ApplicationException e = Assert.Throws<ApplicationException>(() => ToolChain.Make(Images, "App_PAC312_PAC_temp.c", "PAC", "100", "DEBUG = 0", true, null, 2, "A.bix", null, null, null, null, null));
            Assert.Equal("A definition is not allowed to contain spaces. Please specify like DEBUG=0;RELEASE", e.Message);
        }

        [Fact]
        public void FailingToolStopsTheBuildWithItsExitCode()
        {
            string[] Images = WriteTemplate("TWN4_xKx312_Source.abt", "main.c");

            // The source name points at no file, so a tool exits with code 1 and Make reports it.
            ApplicationException e = Assert.Throws<ApplicationException>(() => ToolChain.Make(Images, "missing.c", "SRC", "100", null, false, null, 2, "A.bix", null, null, null, null, null));
            Assert.Equal("Exit code = 1", e.Message);
            // The execute lock must be released even when the build fails.
            Assert.False(Settings.BuildEnvironment.ExecuteLock);
        }
    }
}
