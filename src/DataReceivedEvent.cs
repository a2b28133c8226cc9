/*
 * Declares the handler signature for data-received events, taking a sender and
 * DataReceivedEventArgs.
 */
namespace Dallatix.AppBlaster
{
	public delegate void DataReceivedHandler(object sender, DataReceivedEventArgs e);

}
