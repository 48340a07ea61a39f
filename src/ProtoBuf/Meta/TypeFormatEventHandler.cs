/*
 * Delegate signature for handlers taking a sender and TypeFormatEventArgs.
 */
using ProtoBuf;
namespace ProtoBuf.Meta
{
	public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
