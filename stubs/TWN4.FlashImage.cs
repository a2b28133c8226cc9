// Stands in for TWN4.FlashImage of the device library: reads a firmware image file (.bix, .t4a)
// and gives the firmwares it holds.
//
// The stand-in image format (written by the makeapp stand-in, read here): ASCII header lines,
// each ending in "\n", then a payload of any bytes:
//     TWN4IMAGE
//     FIRMWARE <BranchVersion> <MinBranchVersion> <Name>     (one line per firmware in the image;
//                                                             versions as exactly 4 hex digits,
//                                                             e.g. 0102; Name has no spaces,
//                                                             e.g. TWN4_CKx312_STD)
//     END
//     <payload bytes>
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Dallatix
{
    public partial class TWN4
    {
        public class FlashImage
        {
            public class Firmware
            {
                public int BranchVersion;
                public int MinBranchVersion;
                public string Name;

                public override string ToString()
                {
                    return string.Format("{0} {1:X4} (min. {2:X4})", Name, BranchVersion, MinBranchVersion);
                }
            }

            public Firmware[] Firmwares;
            public byte[] Data;

            public FlashImage(string PathFileName) : this(File.ReadAllBytes(PathFileName), PathFileName)
            {
            }

            public FlashImage(byte[] Data, string Name)
            {
                this.Data = Data;
                List<Firmware> Result = new List<Firmware>();
                int Pos = 0;
                string Line = ReadLine(ref Pos);
                if (Line != "TWN4IMAGE") throw new ApplicationException("\"" + Name + "\" is no firmware image");
                while ((Line = ReadLine(ref Pos)) != "END")
                {
                    string[] Fields = (Line ?? "").Split(' ');
                    if ((Fields.Length != 4) || (Fields[0] != "FIRMWARE") || (Fields[1].Length != 4) || (Fields[2].Length != 4)
                        || !int.TryParse(Fields[1], System.Globalization.NumberStyles.HexNumber, null, out int BranchVersion)
                        || !int.TryParse(Fields[2], System.Globalization.NumberStyles.HexNumber, null, out int MinBranchVersion))
                        throw new ApplicationException("\"" + Name + "\" is no firmware image");
                    Result.Add(new Firmware() { BranchVersion = BranchVersion, MinBranchVersion = MinBranchVersion, Name = Fields[3] });
                }
                Firmwares = Result.ToArray();
            }

            /// <summary>
            /// The next header line without its "\n", or null if no "\n" follows.
            /// </summary>
            private string ReadLine(ref int Pos)
            {
                int End = Array.IndexOf(Data, (byte)'\n', Pos);
                if (End < 0) return null;
                string Line = Encoding.ASCII.GetString(Data, Pos, End - Pos);
                Pos = End + 1;
                return Line;
            }
        }
    }
}
