/*
 * Writes values of each kind through ProjectWriter and reads them back through ProjectReader, once
 * with the default key and once with a security block's key. A file keyed by a block reads back
 * only while that block is in the registry's security base. The tests also check that a file with
 * a wrong magic is refused and that a ProjectTemplate survives SaveToFile and loading.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Dallatix.AppBlaster.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// A unique path in the temp folder. Extension is appended as given, so an empty one yields
        /// a name used as a folder.
        /// </summary>
        static string TempFile(string Extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Extension);
        }

        static void WriteValues(string PathFileName, byte[] Key, byte[] KeyID)
        {
            using (ProjectWriter bw = new ProjectWriter(PathFileName, Key, KeyID))
            {
                // The values sit inside one named structure, which is closed before the writer is
                // disposed.
                bw.DescendStructure("Values");
                bw.WriteInt(-42, "Int");
                bw.WriteUInt(0xDEADBEEF, "UInt");
                bw.WriteBool(true, "Bool");
                bw.WriteString("Grüße", "String");
                bw.WriteNullableString(null, "Null");
                bw.WriteNullableString("x", "NotNull");
                bw.WriteByte(7, "Byte");
                bw.AscendStructure();
            }
        }

        static void CheckValues(string PathFileName)
        {
            // Reads the values in the order they were written, without their names, after checking
            // that the file carries the native version.
            using (ProjectReader br = new ProjectReader(PathFileName))
            {
                Assert.Equal(ProjectWriter.NativeFileVersion, br.FileVersion);
                Assert.Equal(-42, br.ReadInt());
                Assert.Equal(0xDEADBEEF, br.ReadUInt());
                Assert.True(br.ReadBool());
                Assert.Equal("Grüße", br.ReadString());
                Assert.Null(br.ReadNullableString());
                Assert.Equal("x", br.ReadNullableString());
                Assert.Equal(7, br.ReadByte());
            }
        }

        [Fact]
        public void ProjectFileWithDefaultKeyReadsBack()
        {
            string PathFileName = TempFile(".abp");
            // The default key is an MD5 hash of empty text, paired with an empty key ID.
            WriteValues(PathFileName, MD5.Create().ComputeHash(Encoding.ASCII.GetBytes("")), new byte[0]);
            CheckValues(PathFileName);
        }

        [Fact]
        public void ProjectFileWithSecurityBlockKeyReadsBackOnlyWhileTheBlockIsKnown()
        {
            string PathFileName = TempFile(".abp");
            SecurityBlock Block = new SecurityBlock("Test " + Guid.NewGuid(), "secret phrase", true, "");
            SecurityBase SecurityBase = new SecurityBase();
            SecurityBase.Add(Block);
            SecurityBase.WriteToRegistry();
            try
            {
                // Written with the block's key and key ID, then read back while the block is still
                // in the registry.
                WriteValues(PathFileName, Block.GetKey(), Block.GetKeyID());
                CheckValues(PathFileName);
            }
            finally
            {
                SecurityBase.Remove(Block);
                SecurityBase.WriteToRegistry();
            }
            // Once the block is removed, opening the same file fails because its key ID no longer
            // finds a block.
            ApplicationException e = Assert.Throws<ApplicationException>(() => new ProjectReader(PathFileName));
            Assert.Equal("Security block was not found in the SecurityBase.", e.Message);
        }

        [Fact]
        public void FileWithWrongMagicIsRefused()
        {
            string PathFileName = TempFile(".abp");
            File.WriteAllBytes(PathFileName, Encoding.ASCII.GetBytes("not a project file"));
            Assert.Equal("Invalid file", Assert.Throws<ApplicationException>(() => new ProjectReader(PathFileName)).Message);
        }

        [Fact]
        public void TemplateSavedToFileLoadsBack()
        {
            string Folder = TempFile("");
            Directory.CreateDirectory(Folder);
            string Image1 = Path.Combine(Folder, "TWN4_CPx312_STD.bix");
            string Image2 = Path.Combine(Folder, "TWN4_MPx312_STD.bix");
            string AppSource = Path.Combine(Folder, "App_PAC104_Door.c");
            File.WriteAllBytes(Image1, new byte[] { 1, 2, 3 });
            File.WriteAllBytes(Image2, new byte[] { 4, 5 });
            File.WriteAllText(AppSource, "void main(void) {}\n");

            ProjectTemplate Template = new ProjectTemplate(ProjectTemplate.CustomTypes.PAC, new[] { Image1, Image2 }, AppSource);
            string TemplateFileName = Path.Combine(Folder, "PAC.abt");
            Template.SaveToFile(TemplateFileName);

            ProjectTemplate Loaded = new ProjectTemplate(TemplateFileName);
            Assert.Equal(ProjectTemplate.CustomTypes.PAC, Loaded.CustomType);
            // The loaded images keep only their file names, while the app source keeps its full
            // path.
            Assert.Equal(new[] { "TWN4_CPx312_STD.bix", "TWN4_MPx312_STD.bix" }, Array.ConvertAll(Loaded.Images, i => i.FileName));
            Assert.Equal(new byte[] { 4, 5 }, Loaded.Images[1].Data);
            Assert.Equal(AppSource, Loaded.AppSourceFileName);
            Assert.Equal(File.ReadAllBytes(AppSource), Loaded.AppSourceData);
            // The text is built from the file names: 312 in the image names shows as V3.12, and
            // 104 with Door in the source name shows as App Door V1.04.
            Assert.Equal("Multi CCID V3.12, App Door V1.04", Loaded.ToString());
        }
    }
}
