/*
 * Runs the start-up scene under different saves, cultures and remote answers, then checks what it
 * leaves in Global, in the save file and in PlayerPrefs. Restart, from GameTest, starts the scene
 * again over the same stored data. A test can therefore edit the save between two starts and see
 * how the second start reacts. Scenes.Level and Frames.Run are used where the behaviour waits on a
 * level or on time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class StartUpTests : GameTest
{
	[Fact]
	public void BloodMovesBy820ASecondAndWrapsAt1400()
	{
		BloodLoop blood = Scenes.StartUp();
		Frames.Run(1f);
		Assert.Equal(820f, blood.transform.localPosition.x, 0.01f);
		blood.transform.localPosition = new Vector3(1390f, 0f, 0f);
		Frames.Run(1f / 60f);
		// From 1390, one sixtieth of a second adds about 13.7, which passes 1400, so x is set to
		// -1400 rather than carried on to about 1403.7.
		Assert.Equal(-1400f, blood.transform.localPosition.x);
	}

	[Fact]
	public void ShopPricesHaveTheirLongForms()
	{
		Scenes.StartUp();
		Assert.Equal(8, shop.shopItemPrice.Count);
		Assert.Equal("5.00", shop.shopItemPrice["Coins20000"]);
		Assert.Equal("20.00", shop.shopItemPrice["Life50"]);
		foreach (string item in shop.shopItemPrice.Keys)
		{
			// Every long form is the short price with the ¥ sign in front, e.g. Coins20000 gives
			// ¥5.00.
			Assert.Equal("¥" + shop.shopItemPrice[item], shop.shopItemPriceLong[item]);
		}
	}

	[Fact]
	public void ValueTablesAreFilledOnceAndGiveCoinsper()
	{
		Scenes.StartUp();
		Assert.True(AttackValues.isinit);
		Assert.Equal(6, ItemsValues.values["LifeMax"].Length);
		// The coin value is changed in memory, and the test then requires that neither the
		// restart, the level nor a second AttackValues.init refills the table, so Coinsper reads
		// 77.
		AttackValues.values["Coins"][0] = new Vector2(77f, 0f);
		Restart();
		Scenes.Level();
		Frames.Run(0.1f);
		AttackValues.init();
		Assert.Equal(77, Global.Coinsper);
	}

	[Fact]
	public void FirstStartWritesAWholeNewSaveEncrypted()
	{
		Scenes.StartUp();
		Assert.Equal(Global.UUID, PlayerPrefs.GetString("UUID"));
		Assert.True(Guid.TryParse(Global.UUID, out Guid _));
		// The install date is read back with the invariant culture, so the stored text must not
		// depend on the device culture.
		Assert.Equal(DateTime.Now.Date, Convert.ToDateTime(PlayerPrefs.GetString("installDate"), CultureInfo.InvariantCulture));
		Assert.Equal(1, ES2.Load<int>(Tag("LevelNow")));
		// The key for this table is built from IndexGreatUUID.jiamistr, and a first start writes
		// 2000 entries to it.
		Assert.Equal(2000, ES2.LoadDictionary<string, string>("logo.gif?tag=stars" + IndexGreatUUID.jiamistr).Count);
		Assert.Equal("-1,0,0,0,0,0", ES2.LoadDictionary<string, string>(Tag("CharactersSlot"))["Wizards"]);
		Assert.Equal(new[] { "Peasants", "Swordsmen", "Pikemen" }, ES2.LoadList<string>(Tag("ChoosenArmy")));
		Dictionary<string, string> items = ES2.LoadDictionary<string, string>(Tag("ItemsC"));
		// Each count is stored next to its product with a fixed factor, e.g. a LifeN of 3 must
		// pair with a Life of 26679 (3 × 8893).
		Assert.Equal(int.Parse(items["LifeN"]) * (8888 + 5), int.Parse(items["Life"]));
		Assert.Equal(int.Parse(items["LifeMaxN"]) * (1188 + 5), int.Parse(items["LifeMax"]));
		Assert.Equal(Global.Items_getMd5(items["Life"], items["LifeN"]), Global.ItemsT["Life"]);
		Assert.Equal(45f, ES2.Load<Vector3>("encsig").y);
		Assert.False(ES2.Load<bool>("usesig10"));
		Assert.True(ES2.Exists(Tag("adsBug101")) && ES2.Exists(Tag("fallTimes")));
		// The army names must not appear as plain text in the save file.
		Assert.DoesNotContain("Peasants", File.ReadAllText(Path.Combine(Application.persistentDataPath, "Global.png")));
	}

	[Fact]
	public void LaterStartReadsTheSaveByTheStoredUuid()
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		Scenes.StartUp();
		string uuid = Global.UUID;
		ES2.Save<int>(7, Tag("LevelNow"));
		Dictionary<string, string> items = new Dictionary<string, string>(Global.ItemsC);
		// The device's language or region changed since the first start.
		CultureInfo.CurrentCulture = new CultureInfo("en-US");
		Restart();
		// The culture is restored before the asserts, so a failing assert cannot leave en-US set
		// for later tests.
		CultureInfo.CurrentCulture = culture;
		Assert.Equal(uuid, Global.UUID);
		Assert.Equal(DateTime.Now.Date, Global.installDate);
		Assert.Equal(7, Global.LevelNow);
		Assert.Equal(items, Global.ItemsC);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ASaveThatFailsToLoadIsReset(bool otherPassword)
	{
		Scenes.StartUp();
		ES2.Save<int>(7, Tag("LevelNow"));
		if (otherPassword)
		{
			// A different UUID makes the second start read the save with a value other than the
			// one it was written with, while removing LevelUnlock leaves the save incomplete; in
			// both cases the saved level 7 is dropped and 1 is written back.
			PlayerPrefs.SetString("UUID", Guid.NewGuid().ToString());
		}
		else
		{
			GameTest.RemoveTags("LevelUnlock");
		}
		Restart();
		Assert.Equal(1, Global.LevelNow);
		Assert.Equal(1, ES2.Load<int>(Tag("LevelNow")));
	}

	[Fact]
	public void OlderSavesGetTheBannerAndFallTimesFixesOnce()
	{
		Scenes.StartUp();
		ES2.Save<bool>(true, Tag("isShowBan"));
		// Without these two tags the restart turns the banner off and writes fallTimes 0; once
		// both tags exist, a further restart keeps the saved values.
		GameTest.RemoveTags("adsBug101", "fallTimes");
		Restart();
		Assert.False(ES2.Load<bool>(Tag("isShowBan")));
		Assert.Equal(0, ES2.Load<int>(Tag("fallTimes")));
		ES2.Save<bool>(true, Tag("isShowBan"));
		ES2.Save<int>(3, Tag("fallTimes"));
		Restart();
		Assert.True(Global.isShowBan);
		Assert.Equal(3, Global.fallTimes);
	}

	[Fact]
	public void StagePrefabsFillTheStageValues()
	{
		// These are cleared first, so only what the start-up scene fills from the stage prefabs is
		// compared.
		Global.canfill.Clear();
		Global.maxChacter.Clear();
		Scenes.StartUp();
		Assert.Equal(new Dictionary<string, float> { { "stage1", 0.6f }, { "stage2", 0.75f } }, Global.canfill);
		Assert.Equal(new Dictionary<string, int> { { "stage1", 4 }, { "stage2", 5 } }, Global.maxChacter);
	}

	[Fact]
	public void FreeBuildShowsBannersAtOnce()
	{
		Global.isFREE = true;
		Scenes.StartUp();
		Assert.True(Global.isShowBan);
	}

	[Theory]
	[InlineData("01", true)]
	[InlineData("0", false)]
	public void BannersWaitForTheOnlineParameter(string show, bool on)
	{
		Scenes.StartUp();
		Frames.Run(1f);
		Assert.False(Global.isShowBan);
		// Until the online config arrives, banners stay off even a second in; "01" turns them on
		// and also saves that, while "0" leaves them off.
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "onlineconfig.txt"), "show=" + show);
		Umeng.Analytics.UpdateOnlineConfig();
		Frames.Run(0.2f);
		Assert.Equal(on, Global.isShowBan);
		Assert.Equal(on, ES2.Load<bool>(Tag("isShowBan")));
	}

	[Theory]
	[InlineData("1\n", true)]
	[InlineData("10", false)]
	public void EnglishBuildReadsTheRemoteSwitch(string body, bool on)
	{
		Global.isEN = true;
		// A loopback listener on a free port is set as HttpClient's proxy, so the start-up request
		// reaches this task. The task keeps the request line, reads headers up to the blank line,
		// and answers with the given body.
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
		Task<string> request = Task.Run(() =>
		{
			using (TcpClient client = server.AcceptTcpClient())
			{
				StreamReader reader = new StreamReader(client.GetStream());
				string line = reader.ReadLine();
				while (reader.ReadLine() != string.Empty)
				{
				}
				client.GetStream().Write(System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body));
				return line;
			}
		});
		Scenes.StartUp();
		Assert.StartsWith("GET http://bfb.example/bfba.txt", request.Result);
		// Frames are run for up to a second of wall time until isShowBan turns on; for a body of
		// "10" this times out and the final assert checks that banners stayed off.
		SpinWait.SpinUntil(() =>
		{
			Frames.Run(0.1f);
			return Global.isShowBan;
		}, 1000);
		server.Stop();
		Assert.Equal(on, Global.isShowBan);
	}

	[Fact]
	public void AnalyticsStartsWithItsKeyAndHearsOfEachLevel()
	{
		string printed = GameTest.Printed(() =>
		{
			Scenes.StartUp();
			Frames.Run(0.1f);
			Scenes.Level();
			Frames.Run(0.1f);
		});
		Assert.Contains("app key UMENG_APP_KEY, channel MM", printed);
		Assert.Contains("online config fetched", printed);
		Assert.Contains("level 1 started", printed);
	}

	[Fact]
	public void FontFixKeepsOneInstanceAndRequestsTheCharactersOnceARun()
	{
		// isFixed is a private static flag, reset by reflection so this start counts as the first
		// fix in the run.
		typeof(SZUIDynamicFontProblemFix).GetField("isFixed", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Scenes.font = new Font();
		string printed = GameTest.Printed(() => Scenes.StartUp());
		Texture texture = Scenes.font.material.mainTexture;
		Assert.True(texture.width > 0);
		Assert.Contains("texture:" + texture.width + "   " + texture.height, printed);
		GameObject copy = new GameObject("copy");
		copy.AddComponent<SZUIDynamicFontProblemFix>();
		// Adding a second fix component destroys the new object, so it compares equal to null.
		Assert.True(copy == null);
		Scenes.font = new Font();
		// A later start in the same run prints no texture request, and the new font keeps a
		// zero-width texture.
		Assert.DoesNotContain("texture:", GameTest.Printed(() => Restart()));
		Assert.Equal(0, Scenes.font.material.mainTexture.width);
	}
}
