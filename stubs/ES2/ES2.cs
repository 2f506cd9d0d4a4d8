// Stand-in for Easy Save 2's ES2 class: whether a save file, or a tag inside one, exists
// ("savegame3.txt" or "savegame3.txt?tag=jahr"), and deleting a save file. Relative names are
// files in Application.persistentDataPath. The file format is in ES2File.cs.
using System;
using System.Collections.Generic;
using System.IO;

public static class ES2
{
	public static bool Exists(string identifier)
	{
		string file, tag;
		ES2File.SplitIdentifier(identifier, out file, out tag);
		string path = ES2File.FullPath(file);
		if (!File.Exists(path)) return false;
		if (tag == null) return true;
		Dictionary<string, ES2Entry> entries;
		try
		{
			entries = ES2File.Load(path);
		}
		catch (IOException)
		{
			return false;
		}
		catch (InvalidDataException)
		{
			return false;
		}
		catch (UnauthorizedAccessException)
		{
			return false;
		}
		return entries.ContainsKey(tag);
	}

	// Deleting a file that does not exist does nothing.
	public static void Delete(string identifier)
	{
		string file, tag;
		ES2File.SplitIdentifier(identifier, out file, out tag);
		if (tag != null) throw new NotSupportedException("ES2.Delete of a single tag: " + identifier);
		string path = ES2File.FullPath(file);
		ES2File.Forget(path);
		if (File.Exists(path)) File.Delete(path);
	}
}
