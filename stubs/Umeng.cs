// Stand-in for the Umeng analytics service, not the real one: events are written to the console, and
// the online parameters are read from onlineconfig.txt (key=value lines) in the save folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Umeng
{
	public class Analytics
	{
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
		{
			Console.WriteLine("analytics: started, app key " + appKey + ", channel " + channelId);
		}

		public static void SetLogEnabled(bool value)
		{
			Console.WriteLine("analytics: log " + (value ? "on" : "off"));
		}

		public static void UpdateOnlineConfig()
		{
			string file = Path.Combine(Application.persistentDataPath, "onlineconfig.txt");
			Analytics.onlineConfig = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			Console.WriteLine("analytics: online config fetched, " + Analytics.onlineConfig.Count + " values");
		}

		public static string GetConfigParamForKey(string key)
		{
			return Analytics.onlineConfig.GetValueOrDefault(key);
		}

		private static Dictionary<string, string> onlineConfig = new Dictionary<string, string>();
	}

	public class GA : Analytics
	{
		public static void StartLevel(string level)
		{
			Console.WriteLine("analytics: level " + level + " started");
		}
	}
}
