// Stands in for GBLFile of the device library: a firmware image for the BLE module.
//
// The stand-in GBL format: ASCII header lines, each ending in "\n", then a payload of any bytes:
//     GBLIMAGE
//     VERSION <Version>        (the firmware version the module reports, e.g. 1.2.3, no spaces)
//     END
//     <payload bytes>
using System;
using System.IO;
using System.Text;

namespace Dallatix.Gecko
{
    public class GBLFile
    {
        public byte[] Data;

        public void Load(string PathFileName)
        {
            byte[] FileData = File.ReadAllBytes(PathFileName);
            if (GetVersion(FileData) == null) throw new ApplicationException("\"" + PathFileName + "\" is no GBL file");
            Data = FileData;
        }

        /// <summary>
        /// The version in a GBL image, or null if Data is none.
        /// </summary>
        public static string GetVersion(byte[] Data)
        {
            string[] Lines = Encoding.ASCII.GetString(Data, 0, Math.Min(Data.Length, 256)).Split('\n');
            if ((Lines.Length < 4) || (Lines[0] != "GBLIMAGE") || !Lines[1].StartsWith("VERSION ") || (Lines[2] != "END")) return null;
            return Lines[1].Substring(8);
        }
    }
}
