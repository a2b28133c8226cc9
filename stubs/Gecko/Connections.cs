// Stands in for the connections of the device library: StreamConnection, SerialConnection,
// CDCConnection (the reader's USB serial port), SerialConnectionOverSimpleProtocol (namespace
// Dallatix.Gecko) and RS232Connection (namespace Dallatix, a serial port that both the
// RS232Programmer and the BLE module driver use). The simulated reader and module answer every
// command directly and send nothing unasked, so no byte ever waits to be read.
using System;

namespace Dallatix.Gecko
{
    public class StreamConnection
    {
        public bool TestByte()
        {
            return false;
        }

        public byte ReadByte()
        {
            throw new ApplicationException("Timeout: no data received");
        }
    }

    public class SerialConnection : StreamConnection
    {
        public virtual void Open()
        {
        }

        public void Close()
        {
        }
    }

    public class CDCConnection : SerialConnection
    {
        /// <summary>
        /// The reader shows its USB serial port while it runs its firmware.
        /// </summary>
        public static bool DeviceThere()
        {
            return SimulatedReader.Get("Running") == "FIRMWARE";
        }

        public override void Open()
        {
            if (!DeviceThere()) throw new ApplicationException("No device found!");
        }
    }

    public class SerialConnectionOverSimpleProtocol : StreamConnection
    {
        public SerialConnectionOverSimpleProtocol(SimpleProtocol Protocol, int Channel)
        {
        }
    }
}

namespace Dallatix
{
    public class RS232Connection : Gecko.SerialConnection
    {
        /// <summary>
        /// The simulated reader answers on any port.
        /// </summary>
        public RS232Connection(string PortName)
        {
        }
    }
}
