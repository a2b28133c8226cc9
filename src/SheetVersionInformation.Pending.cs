// TEMPORARY, delete when SheetVersionInformation.cs joins the build (it needs FormProject, from
// branch editor): the one member of SheetVersionInformation that ToolChain calls, copied from
// SheetVersionInformation.cs, so that ToolChain compiles before the project editor does.
using System;

namespace Dallatix.AppBlaster
{
    public class SheetVersionInformation
    {
        public static string ExtendSiPassFileName(string FileName, string AppVersion)
        {
            if (!System.IO.Path.HasExtension(FileName))
            {
                throw new ApplicationException("Illegal filename 634");
            }
            if (System.IO.Path.GetExtension(FileName) != ".bin")
            {
                throw new ApplicationException("Illegal filename 635");
            }
            string Temp = System.IO.Path.GetFileNameWithoutExtension(FileName);
            Temp += string.Format("_v{0}.{1}.{2}.bin", AppVersion[0], AppVersion[1], AppVersion[2]);

            return Temp;
        }
    }
}
