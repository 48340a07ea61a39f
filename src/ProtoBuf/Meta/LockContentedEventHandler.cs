/*
 * Delegate signature for handlers taking a sender and LockContentedEventArgs.
 */
using ProtoBuf;

namespace ProtoBuf.Meta
{
	public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);
}
