/*
 * Names the two byte orders, big-endian and little-endian.
 */
namespace Dallatix
{
	public enum ByteOrder
	{ 
		BIGENDIAN,
		LITTLEENDIAN
	}
}
