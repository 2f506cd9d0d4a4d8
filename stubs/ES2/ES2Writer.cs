// Stand-in for Easy Save 2's ES2Writer: collects tagged values (int, long, float, bool, string,
// Vector3 and arrays of them) and writes the whole file on Save, replacing any file of that name.
// Writing a tag again replaces its value. Nothing is written without Save.
using System;
using System.Collections.Generic;

public sealed class ES2Writer : IDisposable
{
	private readonly string path;
	private Dictionary<string, ES2Entry> entries = new Dictionary<string, ES2Entry>();
	private List<string> order = new List<string>();

	private ES2Writer(string path)
	{
		this.path = path;
	}

	public static ES2Writer Create(string identifier)
	{
		string file, tag;
		ES2File.SplitIdentifier(identifier, out file, out tag);
		return new ES2Writer(ES2File.FullPath(file));
	}

	public void Write<T>(T value, string tag)
	{
		Type t = typeof(T);
		if (t.IsArray)
			Put(tag, ES2File.TypeName(t.GetElementType()) + "[]", ES2File.EncodeArray(t.GetElementType(), (System.Array)(object)value));
		else
			Put(tag, ES2File.TypeName(t), ES2File.EncodeScalar(t, value));
	}

	public void Write<T>(T[] value, string tag)
	{
		Put(tag, ES2File.TypeName(typeof(T)) + "[]", ES2File.EncodeArray(typeof(T), value));
	}

	public void Save()
	{
		if (entries == null) throw new ObjectDisposedException("ES2Writer");
		ES2File.Save(path, entries, order);
	}

	public void Dispose()
	{
		entries = null;
		order = null;
	}

	private void Put(string tag, string type, string value)
	{
		if (entries == null) throw new ObjectDisposedException("ES2Writer");
		if (tag == null) throw new ArgumentNullException("tag");
		if (!entries.ContainsKey(tag)) order.Add(tag);
		entries[tag] = new ES2Entry(type, value);
	}
}
