/*
 * Wraps protobuf-net serialization in two ways. Generic Serializer calls move objects to and from
 * Base64 strings and files. A single shared WelvoVoSerializer instance handles raw byte buffers in
 * ToPB and ToProtoBuf.
 */
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

internal class ProtobufHelper
{
	private static WelvoVoSerializer pbSerializer = new WelvoVoSerializer();
	public static string Serialize<T>(T t)
	{
		using (MemoryStream stream = new MemoryStream())
		{
			Serializer.Serialize(stream, t);
			// The bytes are Base64-encoded so they can travel as a string; Deserialize(string)
			// decodes them back before parsing.
			return System.Convert.ToBase64String(stream.ToArray());
		}
	}

	public static void Serialize<T>(string path, T data)
	{
		using (Stream stream = File.Create(path))
		{
			Serializer.Serialize<T>(stream, data);
			stream.Close();
		}
	}

	public static T Deserialize<T>(string content)
	{
		using (MemoryStream stream = new MemoryStream(System.Convert.FromBase64String(content)))
		{
			T result = Serializer.Deserialize<T>(stream);
			return result;
		}
	}

	public static T Deserialize<T>(Stream filestream)
	{
		T result = Serializer.Deserialize<T>(filestream);
		return result;
	}

	public static byte[] ToPB(object proto)
	{
		using (MemoryStream stream = new MemoryStream())
		{
			pbSerializer.Serialize(stream, proto);
			byte[] result = stream.ToArray();
			return result;
		}
	}

	public static T ToProtoBuf<T>(byte[] pBuffer, int nSize)
	{
		// A null buffer or a negative size returns default(T), which is null for reference types;
		// a size of 0 still parses an empty stream.
		if (pBuffer == null || 0 > nSize)
		{
			return default(T);
		}
		T result;
		// Only the first nSize bytes are read, so the caller may pass a buffer longer than the
		// message.
		using (MemoryStream stream = new MemoryStream(pBuffer, 0, nSize))
		{
			result = (T)((object)pbSerializer.Deserialize(stream, null, typeof(T)));
		}
		return result;
	}
}
