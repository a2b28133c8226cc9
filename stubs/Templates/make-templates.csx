// Writes the stand-in application templates (*.abt) of this folder from the firmware images and
// app sources beside them, with the program's own ProjectTemplate.SaveToFile. After `dotnet build src`,
// from this folder: csharp -r:../../src/bin/Debug/net48/AppBlaster.dll make-templates.csx
using Dallatix.AppBlaster;
new ProjectTemplate(ProjectTemplate.CustomTypes.STANDARD, new[] { "TWN4_CKx312.bix" }, "App_STD312_Standard.c").SaveToFile("TWN4_CKx312_Standard.abt");
new ProjectTemplate(ProjectTemplate.CustomTypes.PAC, new[] { "TWN4_NCx312.bix" }, "App_PAC312_PAC.c").SaveToFile("TWN4_NCx312_PAC.abt");
new ProjectTemplate(ProjectTemplate.CustomTypes.STANDARD, new[] { "TWN4_CKx312.bix", "TWN4_NKx312.bix" }, "App_SRC312_Source.c").SaveToFile("TWN4_xKx312_Source.abt");
