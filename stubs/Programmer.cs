// Stands in for the boot loader programmers of the device library: Programmer (with nested
// ReadVersionResult and ReadFirmwareInfoResult), USBProgrammer with its BootloaderConnection and
// RS232Programmer. They read and write the simulated reader (SimulatedReader) while it runs its
// boot loader and TWN4.Connect has connected them.
using System;
using System.Security.Cryptography;

namespace Dallatix
{
    public class Programmer
    {
        public class TDeviceType
        {
            /// <summary>
            /// A custom key is active, so images are taken encrypted with it.
            /// </summary>
            public bool Encrypted;
        }

        public class ReadVersionResult
        {
            public TDeviceType DeviceType;
            /// <summary>
            /// Boot loader version, 0x0134 is V1.34.
            /// </summary>
            public int Version;

            public static string GetVersionString(int Version)
            {
                return string.Format("{0:X}.{1:X2}", Version >> 8, Version & 0xFF);
            }
        }

        public class ReadFirmwareInfoResult
        {
            /// <summary>
            /// Empty when the reader has no firmware.
            /// </summary>
            public TWN4.FlashImage.Firmware[] Firmwares;
            public string Checksum;

            public override string ToString()
            {
                if (Checksum == null) return "none";
                return string.Join(", ", Array.ConvertAll(Firmwares, Item => Item.ToString())) + ", checksum " + Checksum;
            }
        }

        internal const string FirmwareFileName = "Firmware.bix";
        private const string InfoBlockFileName = "InfoBlock.bin";
        private const int InfoBlockSize = 256;

        private bool Connected;

        internal void Open()
        {
            Connected = true;
        }

        internal void CheckConnected()
        {
            if (!Connected) throw new ApplicationException("The programmer is not connected");
        }

        public ReadVersionResult ReadVersion()
        {
            CheckConnected();
            ReadVersionResult Result = new ReadVersionResult();
            Result.Version = Convert.ToInt32(SimulatedReader.Get("BootLoader"), 16);
            Result.DeviceType = new TDeviceType();
            Result.DeviceType.Encrypted = new TWN4.InfoFlash.CustomKeyInfo(new TWN4.InfoFlash(ReadInfoBlock(0, InfoBlockSize))).State == TWN4.InfoFlash.CustomKeyInfo.States.VALID;
            return Result;
        }

        public ReadFirmwareInfoResult ReadFirmwareInfo()
        {
            CheckConnected();
            ReadFirmwareInfoResult Result = new ReadFirmwareInfoResult();
            byte[] Image = SimulatedReader.Read(FirmwareFileName);
            if (Image == null)
            {
                Result.Firmwares = new TWN4.FlashImage.Firmware[0];
                return Result;
            }
            Result.Firmwares = new TWN4.FlashImage(Image, FirmwareFileName).Firmwares;
            using (SHA256 Sha256 = SHA256.Create())
                Result.Checksum = Tools.ConvBytesToHexStringNoSpace(Tools.CopyBytesFrom(Sha256.ComputeHash(Image), 0, 4));
            return Result;
        }

        public byte[] ReadInfoBlock(int Address, int Length)
        {
            CheckConnected();
            if ((Address < 0) || (Length < 0) || (Address + Length > InfoBlockSize)) throw new ApplicationException("Invalid info block range");
            byte[] Data = SimulatedReader.Read(InfoBlockFileName) ?? Tools.FillBytes(0xFF, InfoBlockSize);
            return Tools.CopyBytesFrom(Data, Address, Length);
        }

        /// <summary>
        /// The info block is flash that is written once: Data goes behind the records already
        /// there, at Address if that is further on. Set- and clear-features records (release
        /// codes) carry the maker's signature for one reader, which the simulated reader cannot
        /// check: it refuses every one and leaves the info block as it was.
        /// </summary>
        public void WriteInfoBlock(int Address, byte[] Data)
        {
            if ((Data.Length > 0) && ((Data[0] == AppBlaster.FormProgramOption.TYPE_CLEAR_FEATURES) || (Data[0] == AppBlaster.FormProgramOption.TYPE_SET_FEATURES))) throw new ApplicationException("The reader refuses the release code");
            byte[] Block = ReadInfoBlock(0, InfoBlockSize);
            Address = Math.Max(Address, new TWN4.InfoFlash(Block).UsedDataSpace);
            if (Address + Data.Length > InfoBlockSize) throw new ApplicationException("The info block is full");
            Array.Copy(Data, 0, Block, Address, Data.Length);
            SimulatedReader.Write(InfoBlockFileName, Block);
        }

        public byte[] ReadDeviceID()
        {
            CheckConnected();
            return Tools.ConvTwoHexCharsPerByteToBytes(SimulatedReader.Get("DeviceID"));
        }

        public void StartFirmware()
        {
            CheckConnected();
            SimulatedReader.Set("Running", "FIRMWARE");
        }

        public void Close()
        {
            Connected = false;
        }
    }

    public class BootloaderConnection
    {
    }

    public class USBProgrammer : Programmer
    {
        public USBProgrammer(BootloaderConnection Connection)
        {
        }
    }

    public class RS232Programmer : Programmer
    {
        public RS232Programmer(RS232Connection Connection)
        {
        }
    }
}
