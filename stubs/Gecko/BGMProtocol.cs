// Stands in for BGMProtocol of the device library: commands to the BLE module behind the reader.
// The simulated module (SimulatedReader: its id in the setting BLEModule, its firmware in
// BLEModule.gbl) runs its firmware or, after DFUResetUARTDFUMode, its UART DFU boot loader, which
// takes a new firmware (a GBL image, see GBLFile) and keeps it when the upload finishes.
using System;
using System.IO;
using System.Text;

namespace Dallatix.Gecko
{
    public class BGMProtocol
    {
        /// <summary>
        /// An event the module sends; Reader reads its parameters.
        /// </summary>
        public class Event
        {
            public ByteReader Reader;

            public Event(byte[] Data)
            {
                Reader = new ByteStreamReader(new MemoryStream(Data));
            }
        }

        private const string FirmwareFileName = "BLEModule.gbl";
        // The module's firmware has one GATT attribute, at handle 1: the firmware revision string
        // (UUID 0x2A26, least significant byte first).
        private const int FirmwareRevisionHandle = 1;
        private static readonly byte[] FirmwareRevisionUUID = { 0x26, 0x2A };

        private bool DFUMode;
        private MemoryStream Upload;

        public BGMProtocol(StreamConnection Connection)
        {
        }

        private void CheckMode(bool DFU)
        {
            if (DFUMode != DFU) throw new ApplicationException(DFU ? "The module is not in DFU mode" : "The module is in DFU mode");
            if (!DFU && (SimulatedReader.Read(FirmwareFileName) == null)) throw new ApplicationException("The module has no firmware");
        }

        public int GattServerFindAttribute(int Start, byte[] Type)
        {
            CheckMode(false);
            if ((Start <= FirmwareRevisionHandle) && Tools.CompBytes(Type, FirmwareRevisionUUID)) return FirmwareRevisionHandle;
            throw new ApplicationException("Attribute not found");
        }

        public byte[] GattServerReadAttributeValue(int Handle, int Offset)
        {
            CheckMode(false);
            if (Handle != FirmwareRevisionHandle) throw new ApplicationException("Invalid attribute handle");
            return Tools.CopyBytesFrom(Encoding.ASCII.GetBytes(GBLFile.GetVersion(SimulatedReader.Read(FirmwareFileName))), Offset);
        }

        public void DFUResetNormal()
        {
            DFUMode = false;
            Upload = null;
        }

        /// <summary>
        /// Restarts the module into its UART DFU boot loader; the boot event carries the module's
        /// id (uint).
        /// </summary>
        public Event DFUResetUARTDFUMode()
        {
            DFUMode = true;
            Upload = null;
            return new Event(BitConverter.GetBytes(Convert.ToUInt32(SimulatedReader.Get("BLEModule"), 16)));
        }

        public void DFUFlashSetAddress(int Address)
        {
            CheckMode(true);
            Upload = new MemoryStream();
            Upload.Position = Address;
        }

        public void DFUFlashUpload(byte[] Data)
        {
            CheckMode(true);
            if (Upload == null) throw new ApplicationException("No flash address set");
            Upload.Write(Data, 0, Data.Length);
        }

        /// <summary>
        /// Keeps the uploaded image as the module's firmware if it is a GBL image.
        /// </summary>
        public void DFUFlashUploadFinish()
        {
            CheckMode(true);
            if (Upload == null) throw new ApplicationException("No flash address set");
            byte[] Image = Upload.ToArray();
            Upload = null;
            if (GBLFile.GetVersion(Image) == null) throw new ApplicationException("The uploaded image is no GBL image");
            SimulatedReader.Write(FirmwareFileName, Image);
        }
    }
}
