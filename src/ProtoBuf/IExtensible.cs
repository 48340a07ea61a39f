/*
 * An extensible object fetches, or optionally creates, its extension; the extension hands out
 * append and query streams, each returned to its matching End call, and reports a length.
 */
using System.IO;
namespace ProtoBuf
{
	public interface IExtensible
	{
		IExtension GetExtensionObject(bool createIfMissing);
	}
	
	public interface IExtension
	{
		//打开接收Store 当产生新值的时候
		Stream BeginAppend();
		//关闭流，避免数据的损坏
		void EndAppend(Stream stream, bool commit);
		
		//通常打开Stream 为了访问结果
		Stream BeginQuery();
		//当断开连接关闭流
		void EndQuery(Stream stream);
		
		int GetLength();
	}
}
