// Stands in for SimpleProtocol of the device library: commands to a reader that runs the simple
// protocol firmware. The simulated reader has no LEDs, GPIOs or further serial channels to show,
// so it takes these commands without a visible effect.
namespace Dallatix.Gecko
{
    public class SimpleProtocol
    {
        public enum TProtocol
        {
            BINARY,
        }

        public class TCOMParameters
        {
            public TCOMParameters(int BaudRate, int WordLength, int Parity, int StopBits, int FlowControl)
            {
            }
        }

        public SimpleProtocol(SerialConnection Connection, TProtocol Protocol, bool UseCRC)
        {
        }

        public void LEDInit(int LEDs)
        {
        }

        public void LEDOff(int LEDs)
        {
        }

        public void SetCOMParameters(int Channel, TCOMParameters Parameters)
        {
        }

        public void GPIOConfigureOutputs(int GPIOs, int PullUp, int PullDown)
        {
        }

        public void GPIOClearBits(int GPIOs)
        {
        }

        public void GPIOSetBits(int GPIOs)
        {
        }
    }
}
