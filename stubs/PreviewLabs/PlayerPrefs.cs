// Replacement for the PreviewLabs.PlayerPrefs plug-in (not the original): keeps ints and bools in memory and,
// on Flush, writes them to PlayerPrefs.txt in Application.persistentDataPath, one "key=value" a line.
// The file is read at the first use, and again when persistentDataPath points elsewhere.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;
		private static string loadedFrom;

		private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					values = new Dictionary<string, string>();
					if (File.Exists(loadedFrom))
					{
						foreach (string line in File.ReadAllLines(loadedFrom))
						{
							int cut = line.IndexOf('=');
							if (cut > 0) values[line.Substring(0, cut).Trim()] = line.Substring(cut + 1).Trim();
						}
					}
				}
				return values;
			}
		}

		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }

		public static int GetInt(string key)
		{
			string text;
			int value;
			return Values.TryGetValue(key, out text) && int.TryParse(text, out value) ? value : 0;
		}

		public static void SetBool(string key, bool value) { Values[key] = value ? "true" : "false"; }

		public static bool GetBool(string key)
		{
			string text;
			return Values.TryGetValue(key, out text) && text == "true";
		}

		public static void Flush()
		{
			var lines = new List<string>();
			foreach (var pair in Values) lines.Add(pair.Key + "=" + pair.Value);
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllLines(FilePath, lines);
		}
	}
}
