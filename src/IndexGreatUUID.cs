/*
 * Sets the shop prices, builds the stat tables once, then either creates a per-device ID and a
 * default save on first launch or loads the encrypted save tied to that ID. readSlot and
 * initPlayer both build the ES2 encryption settings and the static jiamistr suffix that is added
 * to every encrypted ES2 path, so any tagged load or save needs one of them to have run first. On
 * both paths, stage prefabs under Resources/Stages then fill the per-stage fill-rate and
 * max-character tables. getishowban can later switch the banner flag on, using either an online
 * config value or a downloaded text file.
 */
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class IndexGreatUUID : MonoBehaviour
{
	private void Awake()
	{
		// Prices are plain decimal strings keyed by the enum name; the long forms below are built
		// from these entries, so these must be set first.
		shop.shopItemPrice[shopItems.Coins20000.ToString()] = "5.00";
		shop.shopItemPrice[shopItems.Coins50000.ToString()] = "10.00";
		shop.shopItemPrice[shopItems.Coins250000.ToString()] = "15.00";
		shop.shopItemPrice[shopItems.Coins1200000.ToString()] = "20.00";
		shop.shopItemPrice[shopItems.Life3.ToString()] = "5.00";
		shop.shopItemPrice[shopItems.Life8.ToString()] = "10.00";
		shop.shopItemPrice[shopItems.Life20.ToString()] = "15.00";
		shop.shopItemPrice[shopItems.Life50.ToString()] = "20.00";
		// Each long price is the short entry with a currency sign in front, e.g. Coins20000 "5.00"
		// becomes "¥5.00".
		shop.shopItemPriceLong[shopItems.Coins20000.ToString()] = "¥" + shop.shopItemPrice[shopItems.Coins20000.ToString()];
		shop.shopItemPriceLong[shopItems.Coins50000.ToString()] = "¥" + shop.shopItemPrice[shopItems.Coins50000.ToString()];
		shop.shopItemPriceLong[shopItems.Coins250000.ToString()] = "¥" + shop.shopItemPrice[shopItems.Coins250000.ToString()];
		shop.shopItemPriceLong[shopItems.Coins1200000.ToString()] = "¥" + shop.shopItemPrice[shopItems.Coins1200000.ToString()];
		shop.shopItemPriceLong[shopItems.Life3.ToString()] = "¥" + shop.shopItemPrice[shopItems.Life3.ToString()];
		shop.shopItemPriceLong[shopItems.Life8.ToString()] = "¥" + shop.shopItemPrice[shopItems.Life8.ToString()];
		shop.shopItemPriceLong[shopItems.Life20.ToString()] = "¥" + shop.shopItemPrice[shopItems.Life20.ToString()];
		shop.shopItemPriceLong[shopItems.Life50.ToString()] = "¥" + shop.shopItemPrice[shopItems.Life50.ToString()];
		Global.jailbreak = false;
		// Only AttackValues.isinit is tested, so all seven init calls run together or are skipped
		// together, e.g. when this object wakes again after a scene reload.
		if (!AttackValues.isinit)
		{
			AttackValues.init();
			DefenseValues.init();
			HPValues.init();
			SpeedValues.init();
			CRIValues.init();
			gailvValues.init();
			ItemsValues.init();
		}
		// StartCoroutine runs checkUUID at once up to its only yield, so the save is loaded or
		// created during this Awake, before any Start.
		base.StartCoroutine(checkUUID());
		Global.isLowDevice = false;
	}

	private void Start()
	{
		Global.isShowOffer = false;
		Global.isShowOffer = false;
		// Analytics starts here, after Awake; getishowban, which initPlayer can start during
		// Awake, waits 0.15 s before its first read of the online config and retries while that
		// value is empty.
		Umeng.Analytics.StartWithAppKeyAndChannelId("UMENG_APP_KEY", "MM");
		Umeng.Analytics.SetLogEnabled(false);
		Umeng.Analytics.UpdateOnlineConfig();
	}

	private IEnumerator checkUUID()
	{
		// PlayerPrefs.GetString returns an empty string for a missing key, so a missing UUID marks
		// the first launch.
		if (PlayerPrefs.GetString("UUID") == string.Empty)
		{
			// Only the date part is kept, so the install date is midnight of the first launch day.
			DateTime nowdate = DateTime.Now.Date;
			string uuid = Guid.NewGuid().ToString();
			PlayerPrefs.SetString("UUID", uuid);
			// The date is stored as DateTime.ToString text and read back with Convert.ToDateTime.
			// Both use the invariant culture, so a later change of language or region still reads it.
			PlayerPrefs.SetString("installDate", nowdate.ToString(CultureInfo.InvariantCulture));
			// Global.UUID must be set before initPlayer, because the save settings and password
			// are built from it.
			Global.UUID = uuid;
			Global.installDate = nowdate;
			this.initPlayer();
		}
		else
		{
			Global.UUID = PlayerPrefs.GetString("UUID");
			Global.installDate = Convert.ToDateTime(PlayerPrefs.GetString("installDate"), CultureInfo.InvariantCulture);
			this.readSlot();
		}
		// Both branches reach this loop, and entries are keyed by the prefab's GameObject name, so
		// a later prefab with the same name overwrites the earlier one.
		foreach (stage1 s in Resources.LoadAll<stage1>("Stages"))
		{
			Global.canfill[s.gameObject.name] = s.CanfillRate;
			Global.maxChacter[s.gameObject.name] = s.MaxChacter;
		}
		yield return null;
	}

	/// <summary>
	/// Rebuilds the encryption settings from the UUID, then loads each tagged value. If any load in
	/// the try block throws, the catch logs the message and initPlayer overwrites the whole save
	/// with defaults, including values that loaded before the failure.
	/// </summary>
	public void readSlot()
	{
		Global.JiaMisettings = new ES2Settings(Global.UUID);
		Global.JiaMisettings.encrypt = true;
		Global.JiaMisettings.fileMode = ES2Settings.ES2FileMode.Read;
		Global.JiaMisettings.encryptionPassword = Global.UUID + "ENCRYPTION_PASSWORD_PLACEHOLDER";
		// The encrypt flag and password travel in this query suffix, which is added to each path
		// below.
		IndexGreatUUID.jiamistr = "&encrypt=true&password=" + Global.JiaMisettings.encryptionPassword;
		try
		{
			// Each path names a file and a tag: stars live in logo.gif, everything else in
			// Global.png, and each tag is read with the same suffix it was written with.
			Global.LevelNow = ES2.Load<int>("Global.png?tag=LevelNow" + IndexGreatUUID.jiamistr);
			Global.LevelUnlock = ES2.Load<int>("Global.png?tag=LevelUnlock" + IndexGreatUUID.jiamistr);
			Global.stars = ES2.LoadDictionary<string, string>("logo.gif?tag=stars" + IndexGreatUUID.jiamistr);
			Global.SoundEff = ES2.Load<bool>("Global.png?tag=SoundEff" + IndexGreatUUID.jiamistr);
			Global.MusicEff = ES2.Load<bool>("Global.png?tag=MusicEff" + IndexGreatUUID.jiamistr);
			Global.isShowBan = ES2.Load<bool>("Global.png?tag=isShowBan" + IndexGreatUUID.jiamistr);
			Global.ItemsC = ES2.LoadDictionary<string, string>("Global.png?tag=ItemsC" + IndexGreatUUID.jiamistr);
			Global.isReg = ES2.Load<bool>("Global.png?tag=isReg" + IndexGreatUUID.jiamistr);
			Global.lastUid = ES2.Load<string>("Global.png?tag=lastUid" + IndexGreatUUID.jiamistr);
			Global.isRec = ES2.Load<bool>("Global.png?tag=isRec" + IndexGreatUUID.jiamistr);
			// Check values in ItemsT are recomputed from each count in ItemsC and its paired "N"
			// entry; if either key is missing from the loaded dictionary, the indexer throws and
			// the catch resets the save.
			Global.ItemsT[ItemsEnum.ItemsGodsFinger.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.ItemsGodsFinger.ToString()], Global.ItemsC[ItemsEnum.ItemsGodsFinger.ToString() + "N"]);
			Global.ItemsT[ItemsEnum.ItemsHeartOfAngel.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.ItemsHeartOfAngel.ToString()], Global.ItemsC[ItemsEnum.ItemsHeartOfAngel.ToString() + "N"]);
			Global.ItemsT[ItemsEnum.ItemsBugle.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.ItemsBugle.ToString()], Global.ItemsC[ItemsEnum.ItemsBugle.ToString() + "N"]);
			Global.ItemsT[ItemsEnum.ItemsSpartansouls.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.ItemsSpartansouls.ToString()], Global.ItemsC[ItemsEnum.ItemsSpartansouls.ToString() + "N"]);
			Global.ItemsT[ItemsEnum.ItemsBoulder.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.ItemsBoulder.ToString()], Global.ItemsC[ItemsEnum.ItemsBoulder.ToString() + "N"]);
			Global.ItemsT[ItemsEnum.bsc.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.bsc.ToString()], Global.ItemsC[ItemsEnum.bsc.ToString() + "N"]);
			Global.ItemsT[ItemsEnum.Life.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.Life.ToString()], Global.ItemsC[ItemsEnum.Life.ToString() + "N"]);
			Global.ItemsT[ItemsEnum.LifeMax.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.LifeMax.ToString()], Global.ItemsC[ItemsEnum.LifeMax.ToString() + "N"]);
			Global.CharactersSlot = ES2.LoadDictionary<string, string>("Global.png?tag=CharactersSlot" + IndexGreatUUID.jiamistr);
			Global.ChoosenArmy = ES2.LoadList<string>("Global.png?tag=ChoosenArmy" + IndexGreatUUID.jiamistr);
			// The first 99 itemCount slots get fresh random values from 16880 to 888887 on every
			// load, because the int overload of Random.Range excludes its maximum.
			for (int i = 0; i < 99; i++)
			{
				Global.itemCount[i] = UnityEngine.Random.Range(16880, 888888);
			}
			// panPos, teach10 and their keys use plain paths without jiamistr, matching the plain
			// keys initPlayer saves them under.
			Global.panPos = ES2.Load<Vector3>("encsig");
		}
		catch (Exception ex)
		{
			Debug.Log(ex.Message);
			this.initPlayer();
		}
		// This runs after the try block, so on the catch path it reads the value that initPlayer
		// has just written.
		Global.teach10 = ES2.Load<bool>("usesig10");
		// The adsBug101 marker is written only once: the first load that lacks it forces isShowBan
		// to false and saves that, and later loads skip the block. initPlayer also writes the
		// marker, so a fresh save never enters here.
		if (!ES2.Exists("Global.png?tag=adsBug101" + IndexGreatUUID.jiamistr))
		{
			ES2.Save<bool>(true, "Global.png?tag=adsBug101" + IndexGreatUUID.jiamistr);
			Global.isShowBan = false;
			ES2.Save<bool>(Global.isShowBan, "Global.png?tag=isShowBan" + IndexGreatUUID.jiamistr);
		}
		// A save without fallTimes gets 0, which is written back so that later loads take the else
		// branch.
		if (!ES2.Exists("Global.png?tag=fallTimes" + IndexGreatUUID.jiamistr))
		{
			Global.fallTimes = 0;
			ES2.Save<int>(Global.fallTimes, "Global.png?tag=fallTimes" + IndexGreatUUID.jiamistr);
		}
		else
		{
			Global.fallTimes = ES2.Load<int>("Global.png?tag=fallTimes" + IndexGreatUUID.jiamistr);
		}
	}

	/// <summary>
	/// Builds the encryption settings the same way readSlot does, fills Global with starting
	/// values, and saves them. Runs on first launch and whenever a load in readSlot throws.
	/// </summary>
	public void initPlayer()
	{
		Global.JiaMisettings = new ES2Settings(Global.UUID);
		Global.JiaMisettings.encrypt = true;
		Global.JiaMisettings.fileMode = ES2Settings.ES2FileMode.Read;
		Global.JiaMisettings.encryptionPassword = Global.UUID + "ENCRYPTION_PASSWORD_PLACEHOLDER";
		IndexGreatUUID.jiamistr = "&encrypt=true&password=" + Global.JiaMisettings.encryptionPassword;
		Global.SoundEff = true;
		Global.MusicEff = true;
		Global.LevelNow = 1;
		Global.LevelUnlock = 1;
		// 500 levels, each with four keys set to "0": star, maxnum, score and sig plus the index,
		// e.g. star0 through star499.
		for (int i = 0; i < 500; i++)
		{
			Global.stars["star" + i] = "0";
			Global.stars["maxnum" + i] = "0";
			Global.stars["score" + i] = "0";
			Global.stars["sig" + i] = "0";
		}
		// Each slot is six comma-separated fields. The first field is 0 for the three starting
		// units, Camp and Coins, and -1 for the rest; LevelScript.Start reads the Coins first
		// field as a level.
		Global.CharactersSlot[Chacter.Peasants.ToString()] = "0,0,0,0,0,0";
		Global.CharactersSlot[Chacter.Swordsmen.ToString()] = "0,0,0,0,0,0";
		Global.CharactersSlot[Chacter.Pikemen.ToString()] = "0,0,0,0,0,0";
		Global.CharactersSlot[Chacter.Archers.ToString()] = "-1,0,0,0,0,0";
		Global.CharactersSlot[Chacter.ArmouredSwordsmen.ToString()] = "-1,0,0,0,0,0";
		Global.CharactersSlot[Chacter.EagleWarrior.ToString()] = "-1,0,0,0,0,0";
		Global.CharactersSlot[Chacter.FeudalKnights.ToString()] = "-1,0,0,0,0,0";
		Global.CharactersSlot[Chacter.RoyalGuards.ToString()] = "-1,0,0,0,0,0";
		Global.CharactersSlot[Chacter.RoyalKnights.ToString()] = "-1,0,0,0,0,0";
		Global.CharactersSlot[Chacter.SergeantSwordsmen.ToString()] = "-1,0,0,0,0,0";
		Global.CharactersSlot[Chacter.Warlock.ToString()] = "-1,0,0,0,0,0";
		Global.CharactersSlot[Chacter.Wizards.ToString()] = "-1,0,0,0,0,0";
		Global.CharactersSlot[Chacter.Camp.ToString()] = "0,0,0,0,0,0";
		Global.CharactersSlot[Chacter.Coins.ToString()] = "0,0,0,0,0,0";
		Global.CharactersSlot["Items"] = "-1,-1,-1,-1,-1,-1";
		// The starting army is the three units whose first slot field is 0; LevelScript resets to
		// the same three on level 1.
		Global.ChoosenArmy.Clear();
		Global.ChoosenArmy.Add(Chacter.Peasants.ToString());
		Global.ChoosenArmy.Add(Chacter.Swordsmen.ToString());
		Global.ChoosenArmy.Add(Chacter.Pikemen.ToString());
		// Each item count is stored as N times a fixed multiplier, with N random from 6 to 88,
		// e.g. N = 10 gives "16880" here. ItemsT gets Items_getMd5 of the pair only after both
		// strings are set.
		Global.ItemsC[ItemsEnum.ItemsGodsFinger.ToString() + "N"] = UnityEngine.Random.Range(6, 89).ToString();
		Global.ItemsC[ItemsEnum.ItemsGodsFinger.ToString()] = (int.Parse(Global.ItemsC[ItemsEnum.ItemsGodsFinger.ToString() + "N"]) * 1688).ToString();
		Global.ItemsT[ItemsEnum.ItemsGodsFinger.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.ItemsGodsFinger.ToString()], Global.ItemsC[ItemsEnum.ItemsGodsFinger.ToString() + "N"]);
		Global.ItemsC[ItemsEnum.ItemsHeartOfAngel.ToString() + "N"] = UnityEngine.Random.Range(6, 89).ToString();
		Global.ItemsC[ItemsEnum.ItemsHeartOfAngel.ToString()] = (int.Parse(Global.ItemsC[ItemsEnum.ItemsHeartOfAngel.ToString() + "N"]) * 6888).ToString();
		Global.ItemsT[ItemsEnum.ItemsHeartOfAngel.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.ItemsHeartOfAngel.ToString()], Global.ItemsC[ItemsEnum.ItemsHeartOfAngel.ToString() + "N"]);
		Global.ItemsC[ItemsEnum.ItemsBugle.ToString() + "N"] = UnityEngine.Random.Range(6, 89).ToString();
		Global.ItemsC[ItemsEnum.ItemsBugle.ToString()] = (int.Parse(Global.ItemsC[ItemsEnum.ItemsBugle.ToString() + "N"]) * 5698).ToString();
		Global.ItemsT[ItemsEnum.ItemsBugle.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.ItemsBugle.ToString()], Global.ItemsC[ItemsEnum.ItemsBugle.ToString() + "N"]);
		Global.ItemsC[ItemsEnum.ItemsSpartansouls.ToString() + "N"] = UnityEngine.Random.Range(6, 89).ToString();
		Global.ItemsC[ItemsEnum.ItemsSpartansouls.ToString()] = (int.Parse(Global.ItemsC[ItemsEnum.ItemsSpartansouls.ToString() + "N"]) * 3198).ToString();
		Global.ItemsT[ItemsEnum.ItemsSpartansouls.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.ItemsSpartansouls.ToString()], Global.ItemsC[ItemsEnum.ItemsSpartansouls.ToString() + "N"]);
		Global.ItemsC[ItemsEnum.ItemsBoulder.ToString() + "N"] = UnityEngine.Random.Range(6, 89).ToString();
		Global.ItemsC[ItemsEnum.ItemsBoulder.ToString()] = (int.Parse(Global.ItemsC[ItemsEnum.ItemsBoulder.ToString() + "N"]) * 8198).ToString();
		Global.ItemsT[ItemsEnum.ItemsBoulder.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.ItemsBoulder.ToString()], Global.ItemsC[ItemsEnum.ItemsBoulder.ToString() + "N"]);
		Global.ItemsC[ItemsEnum.bsc.ToString() + "N"] = UnityEngine.Random.Range(6, 89).ToString();
		Global.ItemsC[ItemsEnum.bsc.ToString()] = (int.Parse(Global.ItemsC[ItemsEnum.bsc.ToString() + "N"]) * 9999).ToString();
		Global.ItemsT[ItemsEnum.bsc.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.bsc.ToString()], Global.ItemsC[ItemsEnum.bsc.ToString() + "N"]);
		Global.ItemsC[ItemsEnum.Life.ToString() + "N"] = UnityEngine.Random.Range(6, 89).ToString();
		Global.ItemsC[ItemsEnum.Life.ToString()] = (int.Parse(Global.ItemsC[ItemsEnum.Life.ToString() + "N"]) * 8888).ToString();
		Global.ItemsT[ItemsEnum.Life.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.Life.ToString()], Global.ItemsC[ItemsEnum.Life.ToString() + "N"]);
		// Life and LifeMax get AddItemsCount calls only after their ItemsC and ItemsT entries
		// exist, and before ItemsC is saved below.
		Global.AddItemsCount(ItemsEnum.Life, 5);
		Global.ItemsC[ItemsEnum.LifeMax.ToString() + "N"] = UnityEngine.Random.Range(6, 89).ToString();
		Global.ItemsC[ItemsEnum.LifeMax.ToString()] = (int.Parse(Global.ItemsC[ItemsEnum.LifeMax.ToString() + "N"]) * 1188).ToString();
		Global.ItemsT[ItemsEnum.LifeMax.ToString()] = Global.Items_getMd5(Global.ItemsC[ItemsEnum.LifeMax.ToString()], Global.ItemsC[ItemsEnum.LifeMax.ToString() + "N"]);
		Global.AddItemsCount(ItemsEnum.LifeMax, 5);
		// In the free build the banner flag starts true. Otherwise it starts false, and
		// getishowban may later set it true and save it.
		if (Global.isFREE)
		{
			Global.isShowBan = true;
		}
		else
		{
			Global.isShowBan = false;
			// The coroutine is started by name so it can start itself again by the same name while
			// the config value is empty.
			base.StartCoroutine("getishowban");
		}
		// Every default is saved with the jiamistr suffix so readSlot can read it back;
		// isShowOffer and isfirst are saved here, but readSlot does not load them.
		ES2.Save<string, string>(Global.CharactersSlot, "Global.png?tag=CharactersSlot" + IndexGreatUUID.jiamistr);
		ES2.Save<int>(Global.LevelNow, "Global.png?tag=LevelNow" + IndexGreatUUID.jiamistr);
		ES2.Save<int>(Global.LevelUnlock, "Global.png?tag=LevelUnlock" + IndexGreatUUID.jiamistr);
		ES2.Save<string, string>(Global.stars, "logo.gif?tag=stars" + IndexGreatUUID.jiamistr);
		ES2.Save<bool>(Global.SoundEff, "Global.png?tag=SoundEff" + IndexGreatUUID.jiamistr);
		ES2.Save<bool>(Global.MusicEff, "Global.png?tag=MusicEff" + IndexGreatUUID.jiamistr);
		ES2.Save<bool>(Global.isShowBan, "Global.png?tag=isShowBan" + IndexGreatUUID.jiamistr);
		ES2.Save<bool>(Global.isShowOffer, "Global.png?tag=isShowOffer" + IndexGreatUUID.jiamistr);
		ES2.Save<string, string>(Global.ItemsC, "Global.png?tag=ItemsC" + IndexGreatUUID.jiamistr);
		Global.isReg = false;
		ES2.Save<bool>(Global.isReg, "Global.png?tag=isReg" + IndexGreatUUID.jiamistr);
		Global.lastUid = string.Empty;
		ES2.Save<string>(Global.lastUid, "Global.png?tag=lastUid" + IndexGreatUUID.jiamistr);
		Global.isfirst = true;
		ES2.Save<bool>(Global.isfirst, "Global.png?tag=isfirst" + IndexGreatUUID.jiamistr);
		ES2.Save<string>(Global.ChoosenArmy, "Global.png?tag=ChoosenArmy" + IndexGreatUUID.jiamistr);
		Global.isRec = false;
		ES2.Save<bool>(Global.isRec, "Global.png?tag=isRec" + IndexGreatUUID.jiamistr);
		for (int j = 0; j < 99; j++)
		{
			Global.itemCount[j] = UnityEngine.Random.Range(16880, 888888);
		}
		Global.AddItemsCount(ItemsEnum.bsc, 0);
		Global.panPos = new Vector3(-0.1f, 45f, 0f);
		ES2.Save<Vector3>(Global.panPos, "encsig");
		Global.teach10 = false;
		ES2.Save<bool>(Global.teach10, "usesig10");
		// The marker is written here so that readSlot's adsBug101 block never resets isShowBan for
		// a fresh save.
		ES2.Save<bool>(true, "Global.png?tag=adsBug101" + IndexGreatUUID.jiamistr);
		Global.fallTimes = 0;
		ES2.Save<int>(Global.fallTimes, "Global.png?tag=fallTimes" + IndexGreatUUID.jiamistr);
	}

	/// <summary>
	/// Only ever sets isShowBan to true. In the non-EN branch it does so when the config key "show"
	/// contains "1"; in the EN branch, when the downloaded text, with newlines and spaces removed,
	/// is exactly "1".
	/// </summary>
	public IEnumerator getishowban()
	{
		if (!Global.isEN)
		{
			yield return new WaitForSeconds(0.15f);
			if (Umeng.Analytics.GetConfigParamForKey("show") == null || Umeng.Analytics.GetConfigParamForKey("show") == string.Empty)
			{
				// A new copy starts and this one ends, which gives a 0.15 s polling loop with no
				// limit until the value arrives.
				base.StartCoroutine("getishowban");
			}
			else if (Umeng.Analytics.GetConfigParamForKey("show").IndexOf("1") >= 0)
			{
				Global.isShowBan = true;
				ES2.Save<bool>(Global.isShowBan, "Global.png?tag=isShowBan" + IndexGreatUUID.jiamistr);
			}
		}
		else
		{
			WWW httpwww = new WWW("http://bfb.example/bfba.txt");
			yield return httpwww;
			string stwww = httpwww.text;
			// For example, "1\n" becomes "1 ", then "1", which matches.
			stwww = stwww.Replace('\n', ' ');
			stwww = stwww.Replace(" ", string.Empty);
			if (stwww.Equals("1"))
			{
				Global.isShowBan = true;
				ES2.Save<bool>(Global.isShowBan, "Global.png?tag=isShowBan" + IndexGreatUUID.jiamistr);
			}
		}
		yield break;
	}

	public IEnumerator getishowoffer()
	{
		yield return new WaitForSeconds(0.5f);
		yield break;
	}

	/// <summary>
	/// Query suffix with the encrypt flag and password, added to every encrypted ES2 path; readSlot
	/// and initPlayer set it, and it is null before either runs.
	/// </summary>
	public static string jiamistr;

	private bool ispojie;
}
