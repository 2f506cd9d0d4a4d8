// Stand-in for Easy Save 2's ES2Reader: reads the whole save file at Create (no file stays open)
// and then gives any tag, in any order and as often as asked. Reading a tag the file does not
// hold, or as another type than it was written, throws; callers ask ES2.Exists first for the
// tags that may be missing.
using System;
using System.Collections.Generic;

public sealed class ES2Reader : IDisposable
{
	private readonly string path;
	private Dictionary<string, ES2Entry> entries;

	private ES2Reader(string path, Dictionary<string, ES2Entry> entries)
	{
		this.path = path;
		this.entries = entries;
	}

	// Throws FileNotFoundException when there is no such file.
	public static ES2Reader Create(string identifier)
	{
		string file, tag;
		ES2File.SplitIdentifier(identifier, out file, out tag);
		string path = ES2File.FullPath(file);
		return new ES2Reader(path, ES2File.Load(path));
	}

	public T Read<T>(string tag)
	{
		ES2Entry e = Get(tag, ES2File.TypeName(typeof(T)));
		return (T)ES2File.DecodeScalar(typeof(T), e.value);
	}

	public T[] ReadArray<T>(string tag)
	{
		ES2Entry e = Get(tag, ES2File.TypeName(typeof(T)) + "[]");
		return ES2File.DecodeArray<T>(e.value);
	}

	public void Dispose()
	{
		entries = null;
	}

	private ES2Entry Get(string tag, string type)
	{
		if (entries == null) throw new ObjectDisposedException("ES2Reader");
		ES2Entry e;
		if (tag == null || !entries.TryGetValue(tag, out e))
			throw new KeyNotFoundException("ES2: tag '" + tag + "' is not in " + path);
		if (e.type != type)
			throw new InvalidCastException("ES2: tag '" + tag + "' in " + path + " holds " + e.type + ", read as " + type);
		return e;
	}
}
