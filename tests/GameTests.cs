/*
 * Checks the game's data classes and helpers through their public calls: pack and troop lists,
 * quest tables, the asset cache config, key-event flags and prefab loading. Tests set shared
 * engine state such as Application.dataPath, Application.platform or Input first, then read back
 * counts, order, stored text and files.
 */
using System.Collections;
using System.IO;
using Paladin.Game;
using Paladin.Util;
using UnityEngine;
using Xunit;

public class GameTests : EngineTest
{
	[Fact]
	public void MyTapjoyEventHandlerRemovesItsObjectOnWake()
	{
		GameObject go = new GameObject("Tapjoy");
		go.AddComponent<MyTapjoyEventHandler>();
		// A destroyed GameObject converts to false, so this proves the added handler's Awake
		// already removed its own object.
		Assert.False(go);
		Assert.Null(GameObject.Find("Tapjoy"));
	}

	private static string[][] rows(params string[] ids)
	{
		string[][] result = new string[ids.Length][];
		for (int i = 0; i < ids.Length; i++)
			result[i] = new[] { ids[i], "name" + ids[i] };
		return result;
	}

	[Fact]
	public void PlayerPacksFillInOrderAndStopAtTheFirstFull()
	{
		// Sizes go per list as equipment, skills, styles; rows come back sorted by id, and the
		// skill list, given 0, still takes all three.
		PlayerPacks packs = new PlayerPacks(new[] { 3, 0, 1 });
		Assert.False(packs.setdata(rows("e2", "e1"), rows("s3", "s1", "s2"), rows("t1", "t2")));
		Assert.Equal(new[] { "e1", "e2" }, packs._equipments._packs.ConvertAll(i => i.Item_ID));
		Assert.Equal(new[] { "s1", "s2", "s3" }, packs._skills._packs.ConvertAll(i => i.Item_ID));
		Assert.Equal("t1", Assert.Single(packs._styles._packs).Item_ID);

		PlayerPacks full = new PlayerPacks(new[] { 1, 0, 0 });
		// The array overload takes all three tables at once; equipment, sized 1, fills at e2, so
		// skills and styles are never filled.
		Assert.False(full.setdata(new[] { rows("e1", "e2"), rows("s1"), rows("t1") }));
		Assert.Single(full._equipments._packs);
		Assert.Empty(full._skills._packs);
		Assert.True(new PlayerPacks(new[] { 2, 2, 2 }).setdata(new[] { rows("e1"), rows("s1"), rows("t1") }));
	}

	[Fact]
	public void TroopListAddsRemovesAndFindsById()
	{
		TroopList troops = new TroopList(3);
		Assert.True(troops.addItem(new[] { "b" }, true));
		ItemTroop a = new ItemTroop();
		a.setdata(new[] { "a" });
		// A filled ItemTroop is accepted like a raw row; afterwards a sits at index 0 and b at 1.
		Assert.True(troops.addItem(a, true));
		Assert.Same(a, troops.getItem(0));
		Assert.Equal(1, troops.findItem("b"));
		Assert.Equal(-1, troops.findItem("z"));
		Assert.True(troops.addItem(new[] { "c" }, false));
		Assert.False(troops.addItem(new[] { "d" }, false));
		// Three items means valid indexes 0 to 2, so 3 lies past the end and is refused, as is -1.
		Assert.False(troops.removeItem(3, true));
		Assert.False(troops.removeItem(-1, true));
		Assert.True(troops.removeItem(0, true));
		Assert.Equal("b", troops.getItem(0).Item_ID);
		Assert.Equal(-1, troops.findItem("a"));
	}

	[Fact]
	public void QuestDataHoldsDailyAndWeeklyQuests()
	{
		QuestData daily = new QuestData(QUEST_KIND.QUEST_DAILY);
		Assert.Equal(7, daily.QuestCount);
		Assert.Equal(7, daily.QuestQueueList.Count);
		Assert.Equal("收集3個零件", daily.getHtableData(2, "Title"));
		Assert.Equal("在3個小時內在KY家裡收集到3個零件!", daily.getHtableData(2, "Details"));
		Assert.Equal("0|2", daily.getHtableData(1, "Bonus"));
		Assert.Equal(QUEST_BUTTON_STATE.QUEST_BTN_ACCEPT, daily.getHtableData(1, "BtnState"));
		QuestData weekly = new QuestData(QUEST_KIND.QUEST_WEEKLY);
		Assert.Equal(4, weekly.QuestCount);
		Assert.Equal(4, weekly.QuestQueueList.Count);
		Assert.Equal("Error!!", weekly.getHtableData(4, "Title"));
		Assert.Equal("Error!!", weekly.getHtableData(0, "Nothing"));
	}

	[Fact]
	public void QuestDataDropsAnIncompleteTable()
	{
		QuestData quests = new QuestData(QUEST_KIND.QUEST_DAILY);
		Hashtable table = new Hashtable();
		table.Add("QuestCount", (ushort)2);
		table.Add("Symbol[0]", (byte)0);
		table.Add("ID[0]", 5);
		table.Add("BtnState[0]", QUEST_BUTTON_STATE.QUEST_BTN_CANCEL);
		table.Add("Symbol[1]", (byte)0);
		table.Add("ID[1]", 6);
		// BtnState[1] is missing, so the whole table is dropped, clearing even the seven quests
		// loaded at construction.
		quests.setData(table);
		Assert.Equal(0, quests.QuestCount);
		Assert.Empty(quests.QuestQueueList);

		table.Add("BtnState[1]", QUEST_BUTTON_STATE.QUEST_BTN_ACCEPT);
		quests.setData(table);
		Assert.Equal(2, quests.QuestCount);
		Assert.Equal("收集7個零件", quests.getHtableData(1, "Title"));
		quests.setData(new Hashtable());
		Assert.Equal(0, quests.QuestCount);
	}

	[Fact]
	public void ConfigManagerRoundTripsItsConfigAndSavesAnAssetOnce()
	{
		Application.dataPath = folder;
		// On this default platform the store is the data path plus StreamingAssets plus the folder
		// given, here .../StreamingAssets/cache/.
		string store = folder + "/StreamingAssets/cache/";
		ConfigManager config = new ConfigManager("/cache/", "assets.cfg");
		Assert.Equal("1", config.storeLocation["VersionKey"]);
		config.Save2Local(new WWW(file("first.bin", "first")), "hero.unity3d");
		config.Save2Local(new WWW(file("second.bin", "second")), "hero.unity3d");
		Assert.Equal("first", File.ReadAllText(store + "hero.unity3d"));

		ConfigManager reread = new ConfigManager("/cache/", "assets.cfg");
		Assert.Equal("1", reread.storeLocation["hero.unity3d"]);
		// Version 1 matches the stored one and gives false; 2 gives true, drops the listed asset
		// and stores version 2.
		Assert.False(reread.checkVersion(1));
		Assert.True(reread.checkVersion(2));
		Assert.False(reread.storeLocation.ContainsKey("hero.unity3d"));
		Assert.Equal("2", reread.storeLocation["VersionKey"]);
	}

	[Fact]
	public void ConfigManagerStoresByPlatform()
	{
		Application.platform = RuntimePlatform.Android;
		Application.persistentDataPath = folder + "/sdcard";
		Assert.Equal(folder + "/sdcard/cache/", new ConfigManager("/cache/", "a.cfg").AssetStoreBaseURL);
		Application.platform = RuntimePlatform.IPhonePlayer;
		// On iPhone the data path loses its last two parts, Game.app/Data, and gains Documents,
		// giving folder/Documents/cache/.
		Application.dataPath = folder + "/Game.app/Data";
		Assert.Equal(folder + "/Documents/cache/", new ConfigManager("/cache/", "a.cfg").AssetStoreBaseURL);
	}

	[Fact]
	public void GMReturnsTypedObjects()
	{
		GameObject parent = new GameObject("Parent");
		GUITexture top = parent.AddComponent<GUITexture>();
		GameObject child = new GameObject("Child");
		child.transform.parent = parent.transform;
		GUITexture inner = GM.AddComponent<GUITexture>(child);
		new GameObject("Other").AddComponent<GUIText>();
		Assert.Equal(new[] { top, inner }, GM.FindObjectsOfType<GUITexture>());
		Assert.Same(inner, GM.GetComponent<GUITexture>(child.transform));
		Assert.Equal(new[] { top, inner }, GM.GetComponentsInChildren<GUITexture>(parent));
		Assert.Equal(new[] { inner }, GM.GetComponentsInChildren<GUITexture>(child.transform));
	}

	[Fact]
	public void KeyEventKeepsAPressUntilUsedAndUpdated()
	{
		KeyEvent.resetKey();
		Input.anyKey = true;
		KeyEvent.checkKey();
		Input.anyKey = false;
		KeyEvent.checkKey();
		// The key was up again before updateKey, yet the press is still reported; only Used
		// followed by another update clears it.
		KeyEvent.updateKey();
		Assert.True(KeyEvent.isAnyKey());
		KeyEvent.Used();
		Assert.True(KeyEvent.isUsed());
		KeyEvent.updateKey();
		Assert.False(KeyEvent.isAnyKey());

		KeyEvent.setButtonClicked(true);
		KeyEvent.setButtonClicked(false);
		Assert.False(KeyEvent.getButtonClicked());
		Assert.True(KeyEvent.getOnButtonFlag());
		KeyEvent.setOnButtonFlag(false);
		Assert.False(KeyEvent.getOnButtonFlag());

		// (15, 25) misses the first rect, spanning 0 to 10 on both axes, but lies in the second,
		// spanning x 10 to 20 and y 20 to 30.
		Event.current.mousePosition = new Vector2(15, 25);
		KeyEvent.setOnGUIFlag(new[] { new Rect(0, 0, 10, 10), new Rect(10, 20, 10, 10) });
		Assert.True(KeyEvent.getOnGUIFlag());
		KeyEvent.setOnGUIFlag(new Rect[0]);
		Assert.False(KeyEvent.getOnGUIFlag());
	}

	[Fact]
	public void ResourceLoadThreadInstantiatesTheNamedPrefab()
	{
		GameObject enemy = new ResourceLoadThread().run("Prefab/Enemy");
		Assert.Equal("Enemy(Clone)", enemy.name);
		Assert.Same(enemy, GameObject.Find("Enemy(Clone)"));
		// A missing prefab gives null and a logged exception rather than a throw.
		Assert.Null(new ResourceLoadThread().run("Prefab/Missing"));
		Assert.Contains("GetResource() Exception", log);
	}
}
