/*
 * Shared loader: LoadPoto reads a TextAsset from Resources under Config/ClientProto and
 * deserializes its bytes with protobuf-net as a List<T>.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using ProtoBuf;

/// <summary>
/// 加载proto配置文件
/// </summary>
public class ProtoBase
{
    protected static List<T> LoadPoto<T>(string filename) where T : class, IExtensible
    {
        TextAsset protoBytes = (TextAsset)Resources.Load("Config/ClientProto/" + filename);

        if (protoBytes != null)
        {
            MemoryStream stream = new MemoryStream(protoBytes.bytes);
            var companents = Serializer.Deserialize<List<T>>(stream);
            return companents;
        }
        else
        {
            // A missing asset is logged and yields an empty list, so the caller's loop simply
            // loads nothing.
            Debug.LogError(filename + " is not exit!!! ");
            return new List<T>();
        }
    }
}
