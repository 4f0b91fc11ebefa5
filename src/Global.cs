using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// The game's state, shared by every scene and kept in the save by IndexGreatUUID.
/// </summary>
public class Global
{
	/// <summary>
	/// The tamper mark kept in ItemsT: the lowercase hex MD5 of an item's stored value and its N.
	/// </summary>
	public static string Items_getMd5(string count, string n)
	{
		return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(count + n)));
	}

	/// <summary>
	/// An item's stored value is N times (its fixed multiplier plus its count), so adding to the count
	/// adds N times as much. The new value is marked and ItemsC is saved.
	/// </summary>
	public static void AddItemsCount(ItemsEnum item, int add)
	{
		string name = item.ToString();
		Global.ItemsC[name] = (int.Parse(Global.ItemsC[name]) + add * int.Parse(Global.ItemsC[name + "N"])).ToString();
		Global.ItemsT[name] = Global.Items_getMd5(Global.ItemsC[name], Global.ItemsC[name + "N"]);
		ES2.Save<string, string>(Global.ItemsC, "Global.png?tag=ItemsC" + IndexGreatUUID.jiamistr);
	}

	public static bool isFREE = false;

	public static bool isEN = false;

	public static bool jailbreak;

	public static bool isLowDevice;

	public static bool isShowOffer;

	public static bool SoundEff;

	public static bool MusicEff;

	public static bool isShowBan;

	public static bool isReg;

	public static bool isRec;

	public static bool teach10;

	public static bool isfirst;

	public static bool Cansuggestion;

	public static string UUID;

	public static string lastUid;

	public static DateTime installDate;

	public static int LevelNow;

	public static int LevelUnlock;

	public static int fallTimes;

	public static int Coinsper;

	public static Dictionary<string, string> stars = new Dictionary<string, string>();

	public static Dictionary<string, string> ItemsC = new Dictionary<string, string>();

	public static Dictionary<string, string> ItemsT = new Dictionary<string, string>();

	public static Dictionary<string, string> CharactersSlot = new Dictionary<string, string>();

	public static List<string> ChoosenArmy = new List<string>();

	public static int[] itemCount = new int[99];

	public static Vector3 panPos;

	public static ES2Settings JiaMisettings;

	public static Camera PazzleCam;

	public static Dictionary<string, float> canfill = new Dictionary<string, float>();

	public static Dictionary<string, int> maxChacter = new Dictionary<string, int>();
}
