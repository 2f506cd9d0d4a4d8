// Stand-in for the Unity engine: Application (paths, frame rate, Quit), Time, Debug and PlayerPrefs.
// dataPath is the "data" folder beside the program; persistentDataPath is a per-user folder that the host
// or a test may point elsewhere. PlayerPrefs live in a text file there, written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Application
	{
		static string m_DataPath;
		static string m_PersistentDataPath;
		static int m_TargetFrameRate = -1;

		public static string dataPath
		{
			get
			{
				if (m_DataPath == null) m_DataPath = Slashes(Path.Combine(AppContext.BaseDirectory, "data"));
				return m_DataPath;
			}
			// Unity's dataPath is read-only; this stub lets it be set and keeps it with forward
			// slashes and no trailing slash.
			set { m_DataPath = value == null ? null : Slashes(value); }
		}

		// Setting it makes PlayerPrefs read their file from the new folder.
		public static string persistentDataPath
		{
			get
			{
				if (m_PersistentDataPath == null)
				{
					string home = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
					if (string.IsNullOrEmpty(home)) home = Path.GetTempPath();
					m_PersistentDataPath = Slashes(Path.Combine(home, "GameStudio"));
				}
				return m_PersistentDataPath;
			}
			set
			{
				// Unity's persistentDataPath is read-only; here it can be set, and null brings
				// back the default folder on the next read.
				m_PersistentDataPath = value == null ? null : Slashes(value);
				PlayerPrefs.Forget();
			}
		}

		/// <summary>
		/// Only stored: unlike Unity, setting it does not limit the frame rate.
		/// </summary>
		public static int targetFrameRate
		{
			get { return m_TargetFrameRate; }
			set { m_TargetFrameRate = value; }
		}

		// The host ends after the frame (Engine.QuitRequested).
		public static void Quit()
		{
			Engine.QuitRequested = true;
		}

		static string Slashes(string path)
		{
			return path.Replace('\\', '/').TrimEnd('/');
		}
	}

	public static class Time
	{
		public static float deltaTime
		{
			get { return Engine.FrameStep; }
		}

		public static float time
		{
			get { return (float)Engine.m_Time; }
		}

		/// <summary>
		/// Unlike Unity, where real time runs on apart from scaled or paused time, this gives the
		/// same value as Time.time.
		/// </summary>
		public static float realtimeSinceStartup
		{
			get { return (float)Engine.m_Time; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			if (Engine.DebugLog) Console.Error.WriteLine(message == null ? "Null" : message.ToString());
		}

		public static void LogWarning(object message)
		{
			// Unity marks warnings and errors as such; this stub writes them like any other log
			// line.
			Log(message);
		}

		public static void LogError(object message)
		{
			Log(message);
		}
	}

	// One line a key: type (i, f or s), key and value, tab-separated, with \\ \t \n \r escaped.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> m_Values;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, FileName); }
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (m_Values == null) Load();
				return m_Values;
			}
		}

		internal static void Forget()
		{
			m_Values = null;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value);
		}

		public static float GetFloat(string key)
		{
			return GetFloat(key, 0f);
		}

		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, value ?? "");
		}

		// The file is written only when a value changes.
		static void Set(string key, object value)
		{
			object old;
			if (Values.TryGetValue(key, out old) && old.Equals(value)) return;
			Values[key] = value;
			Save();
		}

		public static string GetString(string key)
		{
			return GetString(key, "");
		}

		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			if (Values.Remove(key)) Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		public static void Save()
		{
			Dictionary<string, object> values = Values;
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, object> pair in values)
			{
				string kind, value;
				if (pair.Value is int)
				{
					kind = "i";
					value = ((int)pair.Value).ToString(CultureInfo.InvariantCulture);
				}
				else if (pair.Value is float)
				{
					kind = "f";
					value = ((float)pair.Value).ToString("R", CultureInfo.InvariantCulture);
				}
				else
				{
					kind = "s";
					value = Escape((string)pair.Value);
				}
				text.Append(kind).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(value).Append('\n');
			}
			try
			{
				Directory.CreateDirectory(Application.persistentDataPath);
				File.WriteAllText(FilePath, text.ToString(), new UTF8Encoding(false));
			}
			catch (Exception e)
			{
				Engine.ReportError(e, "PlayerPrefs.Save");
			}
		}

		static void Load()
		{
			m_Values = new Dictionary<string, object>();
			string path = FilePath;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[1]);
				if (parts[0] == "i")
				{
					int i;
					if (int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) m_Values[key] = i;
				}
				else if (parts[0] == "f")
				{
					float f;
					if (float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out f)) m_Values[key] = f;
				}
				else if (parts[0] == "s")
				{
					m_Values[key] = Unescape(parts[2]);
				}
			}
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			if (s.IndexOf('\\') < 0) return s;
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					b.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else b.Append(c);
			}
			return b.ToString();
		}
	}
}
