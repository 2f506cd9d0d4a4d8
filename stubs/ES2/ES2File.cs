// Part of the stand-in for Easy Save 2 (ES2, ES2Reader, ES2Writer): the save-file format, shared by
// the three. Not a type of the library itself.
//
// A save file is UTF-8 text. The first line is "ES2 1"; then one line per tag:
//   tag <TAB> type <TAB> value
// type is int, long, float, bool, string or Vector3, with "[]" for an array. A scalar value is the
// number (invariant culture; floats in shortest round-trip form, NaN as "NaN:" and its bits),
// true/false, a string in double quotes (or null without them) or a Vector3 as "x y z". An array
// value is the item count, then each item, all separated by tabs (null: a null array). Tags and
// strings escape \ as \\, tab, line feed and carriage return as \t \n \r, and other control
// characters, surrogates and line/paragraph separators as \uXXXX, so every string comes back
// exactly and a line never breaks. A file that does not start with "ES2 1" holds no tags.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

internal sealed class ES2Entry
{
	public string type;
	public string value;

	public ES2Entry(string type, string value)
	{
		this.type = type;
		this.value = value;
	}
}

internal static class ES2File
{
	private const string Header = "ES2 1";
	private static readonly UTF8Encoding Utf8 = new UTF8Encoding(false);

	private sealed class Cached
	{
		public DateTime time;
		public long length;
		public Dictionary<string, ES2Entry> entries;
	}

	// Parsed files by full path, so that the many ES2.Exists("file?tag=...") calls of a load do
	// not each read the file again. An entry counts only while the file's time and size match.
	private static readonly Dictionary<string, Cached> cache = new Dictionary<string, Cached>();

	// "savegame3.txt?tag=jahr" gives the file part and the tag (null when there is none).
	public static void SplitIdentifier(string identifier, out string file, out string tag)
	{
		if (identifier == null) throw new ArgumentNullException("identifier");
		tag = null;
		file = identifier;
		int q = identifier.IndexOf('?');
		if (q < 0) return;
		file = identifier.Substring(0, q);
		foreach (string part in identifier.Substring(q + 1).Split('&'))
		{
			if (part.StartsWith("tag=", StringComparison.Ordinal)) tag = part.Substring(4);
		}
	}

	// A relative name is a file in Application.persistentDataPath.
	public static string FullPath(string file)
	{
		if (Path.IsPathRooted(file)) return file;
		return Path.Combine(Application.persistentDataPath, file);
	}

	// The tags of the file at path, read whole (no handle stays open). Throws when the file is
	// missing or a line of it is broken.
	public static Dictionary<string, ES2Entry> Load(string path)
	{
		FileInfo info = new FileInfo(path);
		if (!info.Exists) throw new FileNotFoundException("ES2: save file not found: " + path, path);
		Cached c;
		lock (cache)
		{
			if (cache.TryGetValue(path, out c) && c.time == info.LastWriteTimeUtc && c.length == info.Length)
				return c.entries;
		}
		string text = File.ReadAllText(path, Utf8);
		Dictionary<string, ES2Entry> entries = Parse(text, path);
		c = new Cached();
		c.time = info.LastWriteTimeUtc;
		c.length = info.Length;
		c.entries = entries;
		lock (cache) cache[path] = c;
		return entries;
	}

	public static void Save(string path, Dictionary<string, ES2Entry> entries, List<string> order)
	{
		StringBuilder sb = new StringBuilder();
		sb.Append(Header).Append('\n');
		foreach (string tag in order)
		{
			ES2Entry e = entries[tag];
			sb.Append(Escape(tag)).Append('\t').Append(e.type).Append('\t').Append(e.value).Append('\n');
		}
		string dir = Path.GetDirectoryName(path);
		if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
		string tmp = path + ".tmp";
		File.WriteAllText(tmp, sb.ToString(), Utf8);
		File.Move(tmp, path, true);
		Forget(path);
	}

	public static void Forget(string path)
	{
		lock (cache) cache.Remove(path);
	}

	private static Dictionary<string, ES2Entry> Parse(string text, string path)
	{
		string[] lines = text.Split('\n');
		Dictionary<string, ES2Entry> entries = new Dictionary<string, ES2Entry>();
		// A file of another format (or an empty one) holds no tags: the slot list shows it as
		// outdated, as it does a save without the version tag.
		if (lines[0] != Header) return entries;
		for (int i = 1; i < lines.Length; i++)
		{
			string line = lines[i];
			if (line.Length == 0) continue;
			int t1 = line.IndexOf('\t');
			int t2 = t1 < 0 ? -1 : line.IndexOf('\t', t1 + 1);
			if (t2 < 0) throw new InvalidDataException("ES2: bad line " + (i + 1) + " in " + path);
			string tag = Unescape(line.Substring(0, t1));
			entries[tag] = new ES2Entry(line.Substring(t1 + 1, t2 - t1 - 1), line.Substring(t2 + 1));
		}
		return entries;
	}

	// Type names of the file format.
	public static string TypeName(Type t)
	{
		if (t == typeof(int)) return "int";
		if (t == typeof(long)) return "long";
		if (t == typeof(float)) return "float";
		if (t == typeof(bool)) return "bool";
		if (t == typeof(string)) return "string";
		if (t == typeof(Vector3)) return "Vector3";
		throw new NotSupportedException("ES2: type not supported in save files: " + t.FullName);
	}

	public static string EncodeScalar(Type t, object value)
	{
		if (t == typeof(int)) return ((int)value).ToString(CultureInfo.InvariantCulture);
		if (t == typeof(long)) return ((long)value).ToString(CultureInfo.InvariantCulture);
		if (t == typeof(float)) return EncodeFloat((float)value);
		if (t == typeof(bool)) return (bool)value ? "true" : "false";
		if (t == typeof(string)) return value == null ? "null" : "\"" + Escape((string)value) + "\"";
		if (t == typeof(Vector3))
		{
			Vector3 v = (Vector3)value;
			return EncodeFloat(v.x) + " " + EncodeFloat(v.y) + " " + EncodeFloat(v.z);
		}
		throw new NotSupportedException("ES2: type not supported in save files: " + t.FullName);
	}

	public static object DecodeScalar(Type t, string s)
	{
		if (t == typeof(int)) return int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
		if (t == typeof(long)) return long.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
		if (t == typeof(float)) return DecodeFloat(s);
		if (t == typeof(bool))
		{
			if (s == "true") return true;
			if (s == "false") return false;
			throw new FormatException("ES2: bad bool: " + s);
		}
		if (t == typeof(string))
		{
			if (s == "null") return null;
			if (s.Length < 2 || s[0] != '"' || s[s.Length - 1] != '"') throw new FormatException("ES2: bad string: " + s);
			return Unescape(s.Substring(1, s.Length - 2));
		}
		if (t == typeof(Vector3))
		{
			string[] p = s.Split(' ');
			if (p.Length != 3) throw new FormatException("ES2: bad Vector3: " + s);
			return new Vector3(DecodeFloat(p[0]), DecodeFloat(p[1]), DecodeFloat(p[2]));
		}
		throw new NotSupportedException("ES2: type not supported in save files: " + t.FullName);
	}

	public static string EncodeArray(Type t, System.Array a)
	{
		if (a == null) return "null";
		StringBuilder sb = new StringBuilder();
		sb.Append(a.Length.ToString(CultureInfo.InvariantCulture));
		for (int i = 0; i < a.Length; i++) sb.Append('\t').Append(EncodeScalar(t, a.GetValue(i)));
		return sb.ToString();
	}

	public static T[] DecodeArray<T>(string s)
	{
		if (s == "null") return null;
		string[] p = s.Split('\t');
		int n = int.Parse(p[0], NumberStyles.Integer, CultureInfo.InvariantCulture);
		if (p.Length != n + 1) throw new FormatException("ES2: array holds " + (p.Length - 1) + " items, not " + n);
		T[] result = new T[n];
		for (int i = 0; i < n; i++) result[i] = (T)DecodeScalar(typeof(T), p[i + 1]);
		return result;
	}

	private static string EncodeFloat(float f)
	{
		if (float.IsNaN(f))
			return "NaN:" + BitConverter.SingleToInt32Bits(f).ToString("X8", CultureInfo.InvariantCulture);
		return f.ToString("R", CultureInfo.InvariantCulture);
	}

	private static float DecodeFloat(string s)
	{
		if (s.StartsWith("NaN:", StringComparison.Ordinal))
			return BitConverter.Int32BitsToSingle(int.Parse(s.Substring(4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
		return float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
	}

	private static string Escape(string s)
	{
		StringBuilder sb = null;
		for (int i = 0; i < s.Length; i++)
		{
			char c = s[i];
			string rep = null;
			if (c == '\\') rep = "\\\\";
			else if (c == '\t') rep = "\\t";
			else if (c == '\n') rep = "\\n";
			else if (c == '\r') rep = "\\r";
			else if (c < 0x20 || (c >= 0x7F && c <= 0x9F) || char.IsSurrogate(c) || c == '\u2028' || c == '\u2029' || c == '\uFEFF')
				rep = "\\u" + ((int)c).ToString("X4", CultureInfo.InvariantCulture);
			if (rep != null)
			{
				if (sb == null) sb = new StringBuilder(s, 0, i, s.Length + 16);
				sb.Append(rep);
			}
			else if (sb != null) sb.Append(c);
		}
		return sb == null ? s : sb.ToString();
	}

	private static string Unescape(string s)
	{
		if (s.IndexOf('\\') < 0) return s;
		StringBuilder sb = new StringBuilder(s.Length);
		for (int i = 0; i < s.Length; i++)
		{
			char c = s[i];
			if (c != '\\') { sb.Append(c); continue; }
			if (i + 1 >= s.Length) throw new FormatException("ES2: bad escape at end of text");
			char n = s[++i];
			switch (n)
			{
			case '\\': sb.Append('\\'); break;
			case 't': sb.Append('\t'); break;
			case 'n': sb.Append('\n'); break;
			case 'r': sb.Append('\r'); break;
			case 'u':
				if (i + 4 >= s.Length) throw new FormatException("ES2: bad \\u escape");
				sb.Append((char)int.Parse(s.Substring(i + 1, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
				i += 4;
				break;
			default:
				throw new FormatException("ES2: bad escape \\" + n);
			}
		}
		return sb.ToString();
	}
}
