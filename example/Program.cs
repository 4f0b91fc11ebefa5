// The host's part, which Unity plays in the game: it builds the start-up scene and a level scene as the
// editor would, runs their frames and prints what each job left. A second start loads the first one's
// save from save/ under the current folder.
using System;
using System.Linq;
using UnityEngine;

bool isNew = PlayerPrefs.GetString("UUID") == string.Empty;
BloodLoop blood = Scenes.StartUp();
Frames.Run(1f);
Console.WriteLine("UUID " + Global.UUID + ", installed " + Global.installDate.ToShortDateString() + ", save " + (isNew ? "new" : "loaded"));
Console.WriteLine("prices: " + string.Join(", ", shop.shopItemPrice.Keys.Select(k => k + " " + shop.shopItemPriceLong[k])));
// The stored value of an item is N x (its fixed multiplier in initPlayer + its count).
Func<string, int, int> count = (item, multiplier) => int.Parse(Global.ItemsC[item]) / int.Parse(Global.ItemsC[item + "N"]) - multiplier;
Console.WriteLine("lives " + count("Life", 8888) + " of " + count("LifeMax", 1188) + " (Life stored as " + Global.ItemsC["Life"] + "), banners " + (Global.isShowBan ? "on" : "off"));
Console.WriteLine("stages: " + string.Join(", ", Global.canfill.Keys.Select(k => k + " fill " + Global.canfill[k] + " max " + Global.maxChacter[k])));
Console.WriteLine("blood x " + blood.transform.localPosition.x);
LevelScript level = Scenes.Level();
Frames.Run(5f);
Console.WriteLine("level " + Global.LevelNow + ": army " + string.Join(", ", BattleManager.InbattleChacter) + ", cameras " + (level.gameCamera.enabled && level.tkcamera.enabled ? "on" : "off") + ", canMove " + JMFUtils.gm.canMove + ", Coinsper " + Global.Coinsper);
AudioSource music = JMFUtils.gm.audioScript.player;
Console.WriteLine("music " + (music.isPlaying ? music.clip.name + " playing" : "off") + ", volume " + music.volume);
level.doexit();
Frames.Run(1f);
Console.WriteLine("exit: manager x " + JMFUtils.gm.transform.localPosition.x + ", game camera " + (level.gameCamera.enabled ? "on" : "off") + ", level " + (level == null ? "gone" : "still there"));

/// <summary>
/// The scenes, built inactive, wired and then activated, as Unity sets serialized fields before Awake.
/// </summary>
public static class Scenes
{
	public static Font font = new Font();

	public static TextAsset characters = new TextAsset("0123456789,.:¥ LevelCoinsArmy");

	public static BloodLoop StartUp()
	{
		GameObject fontFix = new GameObject("FontFix");
		fontFix.SetActive(false);
		SZUIDynamicFontProblemFix fix = fontFix.AddComponent<SZUIDynamicFontProblemFix>();
		fix.font = Scenes.font;
		fix.text = Scenes.characters;
		fontFix.SetActive(true);
		new GameObject("IndexGreatUUID").AddComponent<IndexGreatUUID>();
		return new GameObject("Blood").AddComponent<BloodLoop>();
	}

	public static LevelScript Level()
	{
		GameObject manager = new GameObject("GameManager");
		manager.SetActive(false);
		AudioPlayer audio = manager.AddComponent<AudioPlayer>();
		audio.player = manager.AddComponent<AudioSource>();
		audio.player.volume = 0f;
		audio.audioLib.bgm = new AudioClip();
		audio.audioLib.bgm.name = "bgm";
		manager.AddComponent<GameManager>();
		GameObject level = new GameObject("Level");
		level.SetActive(false);
		LevelScript script = level.AddComponent<LevelScript>();
		script.gameManager = manager.GetComponent<GameManager>();
		script.winning = manager.AddComponent<WinningConditions>();
		script.gameCamera = new GameObject("GameCamera").AddComponent<Camera>();
		script.tkcamera = new GameObject("PuzzleCamera").AddComponent<Camera>();
		script.tk2dcam = script.tkcamera.gameObject.AddComponent<tk2dCamera>();
		script.tk2danchor = new GameObject("Anchor").AddComponent<tk2dCameraAnchor>();
		script.tk2danchor.transform.localPosition = new Vector3(-6f, 3f, 0f);
		manager.SetActive(true);
		level.SetActive(true);
		return script;
	}
}
