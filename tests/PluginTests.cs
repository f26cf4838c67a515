/*
 * Drives each plugin wrapper as the game would, by constructor, button click, native message or
 * static call, and checks what reaches the native side through the calls recorded in Host.calls,
 * with their targets and arguments. Message tests send to manager objects found by name and read
 * the listeners' log. Tests that change static state restore it in finally.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Prime31;
using UnityEngine;
using Xunit;

public class PluginTests : EngineTest
{
	[Fact]
	public void AdMobViewerReachesTheJavaViewerUntilAdsAreDisabled()
	{
		// isShowAds is static and shared by every viewer, so it is set up front and restored in
		// finally for the tests that follow.
		AdMobViewer.isShowAds = true;
		try {
			// The constructor passes its chosen unit ID, the keywords and its last flag to the
			// native viewer's constructor.
			AdMobViewer viewer = new AdMobViewer(101, 2, true);
			Assert.Equal(new object[] { "YOUR_ADMOB_PUBLISHER_ID_CHANNEL_B", AdMobViewer.KEYWORDS, true }, calls("new")[0].args);
			new AdMobViewer(7, 2, false);
			Assert.Equal("YOUR_ADMOB_BANNER_UNIT_ID_CN", calls("new")[1].args[0]);
			viewer.setupAds(true, AdMobViewer.BOTTOM | AdMobViewer.CENTER_HORIZONTAL);
			// The true flag arrives as 1 and the alignment as the OR of the two flags, 0x51.
			Assert.Equal(new object[] { 1, 0x51, AdMobViewer.KEYWORDS, true }, calls("setupAds")[0].args);
			viewer.destroyOldAds(false);
			Assert.Equal(new object[] { false }, calls("destroyOldAds")[0].args);
			// disableAds destroys the ads through destroyAds and switches isShowAds off; from then
			// on no call is recorded, not even from a new viewer.
			viewer.disableAds(true);
			Assert.Equal(new object[] { true }, calls("destroyAds")[0].args);
			int count = Host.calls.Count;
			viewer.setupAds(false, AdMobViewer.TOP);
			viewer.destroyAds(true);
			new AdMobViewer(100, 0, true);
			Assert.Equal(count, Host.calls.Count);
		} finally {
			AdMobViewer.isShowAds = true;
		}
	}

	[Fact]
	public void FriendsUIButtonsReachPlayGamesWithTheirArguments()
	{
		Application.platform = RuntimePlatform.Android;
		GUITexture picture = new GameObject("Picture").AddComponent<GUITexture>();
		FriendsUI ui = new GameObject("Friends").AddComponent<FriendsUI>();
		ui.mPicture = picture;
		// The first frame runs the component's start-up, which turns the service's debug log on.
		Host.Frame();
		Assert.True(PlayGameServices.debugLog);

		Host.Click("Set Toasts on Bottom");
		Assert.Equal(new object[] { GPGToastPlacement.Bottom, 50 }, calls("setAchievementToastSettings")[0].args);
		Host.Click("Load Score: Global Personal");
		Assert.Equal(new object[] { "YOUR_LEADERBOARD_ID", GPGLeaderboardTimeScope.AllTime, false, true }, calls("loadScoresForLeaderboard")[0].args);
		Host.Click("setGameSave Data");
		Host.Call save = Assert.Single(calls("saveSnapshot"));
		Assert.Equal("Data", save.args[0]);
		Assert.Equal("Test Data", Encoding.UTF8.GetString((byte[])save.args[2]));
		Assert.Equal(GPGSnapshotConflictPolicy.MostRecentlyModified, save.args[4]);
		Host.Click("LoadGameSave Head");
		Assert.Equal(new object[] { "Head" }, calls("loadSnapshot")[0].args);
		Host.Click("loadVisible");
		Assert.Equal(new object[] { null }, calls("loadVisible")[0].args);

		// getLocalPlayerInfo returns one shared object, so the test fills it and clears it again
		// in finally to keep other tests unaffected.
		GPGPlayerInfo player = PlayGameServices.getLocalPlayerInfo();
		player.avatarUri = "content://avatar";
		player.avatarUrl = file("avatar.png", "png");
		try {
			// On Android the button asks for the image by URI and also loads avatarUrl; the
			// texture arrives a frame later, named after its file.
			Host.Click("Get Player Info");
			Assert.Equal(new object[] { "content://avatar" }, calls("loadProfileImageForUri")[0].args);
			Host.Frame();
			Assert.Equal("avatar", picture.texture.name);
		} finally {
			player.avatarUri = player.avatarUrl = null;
		}
	}

	[Fact]
	public void FriendsUILoadsNoAvatarOffAndroid()
	{
		GUITexture picture = new GameObject("Picture").AddComponent<GUITexture>();
		FriendsUI ui = new GameObject("Friends").AddComponent<FriendsUI>();
		ui.mPicture = picture;
		PlayGameServices.getLocalPlayerInfo().avatarUrl = file("avatar.png", "png");
		try {
			// Application.platform is not set to Android here, so the button neither loads the
			// avatar nor asks for the URI image.
			Host.Click("Get Player Info");
			Host.Frame();
			Assert.Null(picture.texture);
			Assert.Empty(calls("loadProfileImageForUri"));
		} finally {
			PlayGameServices.getLocalPlayerInfo().avatarUrl = null;
		}
	}

	private const string SCORES = "[{\"rank\":1,\"playerId\":\"p1\",\"displayName\":\"Ann\",\"value\":99}]";

	[Fact]
	public void GooglePlusEventListenerLogsEachEventWhileEnabled()
	{
		GooglePlusEventListener listener = new GameObject("Listener").AddComponent<GooglePlusEventListener>();
		// The manager objects are found by name; each message raises the matching event, which the
		// listener writes to the log.
		GameObject.Find("GooglePlusManager").SendMessage("LoadPeopleSuccess", "[]");
		GameObject.Find("GooglePlusManager").SendMessage("LoadPeopleFail", "no people");
		GameObject.Find("GPGManager").SendMessage("profileImageLoadedAtPath", "face.png");
		// PlayGameServices is never signed in, so it answers at once with loadScoresFailed
		// carrying the board id and the error.
		PlayGameServices.loadScoresForLeaderboard("board", GPGLeaderboardTimeScope.AllTime, false, false);
		// With the debug log off only the event name is logged; once it is on, each score adds a
		// line such as 1.id:p1,name:Ann,value:99.
		PlayGameServices.enableDebugLog(false);
		GameObject.Find("GPGManager").SendMessage("loadScoresSucceeded", SCORES);
		Assert.Contains("LoadPeopleSuccessEvent:[]", log);
		Assert.Contains("LoadPeopleFailEvent:no people", log);
		Assert.Contains("profileImageLoadedAtPathEvent: face.png", log);
		Assert.Contains("loadScoresFailedEvent. leaderboardId: board, error: ", log);
		Assert.Contains("loadScoresSucceededEvent", log);
		Assert.DoesNotContain("1.id:p1", log);
		PlayGameServices.enableDebugLog(true);
		GameObject.Find("GPGManager").SendMessage("loadScoresSucceeded", SCORES);
		Assert.Contains("1.id:p1,name:Ann,value:99", log);

		// After the listener is destroyed nothing more is logged, so it has dropped its handlers.
		Object.Destroy(listener);
		GameObject.Find("GooglePlusManager").SendMessage("LoadPeopleFail", "later");
		Assert.DoesNotContain("LoadPeopleFailEvent:later", log);
	}

	[Fact]
	public void GooglePlusManagerRaisesNativeMessagesAndDecodesJson()
	{
		string people = null, error = null;
		System.Action<string> success = json => people = json, fail = e => error = e;
		// The events are static, so the handlers are removed in finally; otherwise they would
		// outlive this test.
		GooglePlusManager.LoadPeopleSuccessEvent += success;
		GooglePlusManager.LoadPeopleFailEvent += fail;
		try {
			GameObject.Find("GooglePlusManager").SendMessage("LoadPeopleSuccess", "[1]");
			GameObject.Find("GooglePlusManager").SendMessage("LoadPeopleFail", "denied");
		} finally {
			GooglePlusManager.LoadPeopleSuccessEvent -= success;
			GooglePlusManager.LoadPeopleFailEvent -= fail;
		}
		Assert.Equal("[1]", people);
		Assert.Equal("denied", error);

		GooglePlusFriendInfo friend = Assert.Single(GooglePlusManager.getFriendInfoFromJson("[{\"playerId\":\"7\",\"avatarUrl\":\"http://a/p?sz=50\",\"name\":\"Bo\"}]"));
		Assert.Equal("Bo", friend.name);
		Assert.Equal("http://a/p?sz=50", friend.avatarUrl);
		Assert.Equal("Ann", GooglePlusManager.getScoreInfoFromJson(SCORES)[0].displayName);
		Assert.Equal(99, GooglePlusManager.getPlayerScoreFromJson("{\"playerId\":\"p1\",\"value\":99}").value);
	}

	[Fact]
	public void GooglePlusFriendInfoResizesTheAvatar()
	{
		GooglePlusFriendInfo friend = new GooglePlusFriendInfo { avatarUrl = "https://img/photo.jpg?sz=50" };
		// getUrl replaces the value after sz=, here 50 with 120; a URL without sz comes back
		// unchanged.
		Assert.Equal("https://img/photo.jpg?sz=120", friend.getUrl(120));
		friend.avatarUrl = "https://img/photo.jpg";
		Assert.Equal("https://img/photo.jpg", friend.getUrl(120));
	}

	[Fact]
	public void GooglePlusPluginReachesJavaOnlyOnAndroid()
	{
		Application.platform = RuntimePlatform.Android;
		GooglePlusPlugin.loadVisible("next");
		GooglePlusPlugin.loadConnected();
		Assert.Equal(new object[] { "next" }, calls("loadVisible")[0].args);
		Assert.Equal("com.paladin.GooglePlus.GooglePlusPlugin.instance", calls("loadConnected")[0].target);

		Host.calls.Clear();
		// Off Android both calls return without reaching Java, so nothing is recorded.
		Application.platform = RuntimePlatform.IPhonePlayer;
		GooglePlusPlugin.loadVisible("next");
		GooglePlusPlugin.loadConnected();
		Assert.Empty(Host.calls);
	}

	[Fact]
	public void MyDemoGPGSEventListenerLoadsThePictureOfAPlayerOrPath()
	{
		GUITexture picture = new GameObject("Picture").AddComponent<GUITexture>();
		new GameObject("Listener").AddComponent<MyDemoGPGSEventListener>().mPicture = picture;
		GameObject manager = GameObject.Find("GPGManager");
		// A completed player whose avatarUrl names a file has that file loaded into the picture a
		// frame later, the texture named after it.
		manager.SendMessage("loadPlayerCompleted", JsonConvert.SerializeObject(new GPGPlayerInfo { avatarUrl = file("player.png", "p") }));
		Host.Frame();
		Assert.Equal("player", picture.texture.name);
		manager.SendMessage("profileImageLoadedAtPath", "file://" + file("profile.png", "p"));
		Host.Frame();
		Assert.Equal("profile", picture.texture.name);

		// loadPlayer fails at once with not signed in, which the listener logs; a completed player
		// without avatarUrl loads nothing, so after two frames the picture still shows profile.
		PlayGameServices.loadPlayer("100");
		manager.SendMessage("loadPlayerCompleted", "{}");
		Host.Frames(2);
		Assert.Equal("profile", picture.texture.name);
		Assert.Contains("error: not signed in", log);
	}

	/// <summary>
	/// Arguments of the only recorded call with this target and method; Single throws if there are
	/// none or several.
	/// </summary>
	private static object[] javaArgs(string target, string method)
	{
		return Host.calls.Single(c => c.target == target && c.method == method).args;
	}

	[Fact]
	public void OperatorBillingReachesItsJavaClassesAndIsNeverPaid()
	{
		// Each operator's Instance must send its call to its own Java class with the arguments
		// unchanged.
		CTBillingAndroid.Instance.DoBilling("ct1");
		Assert.Equal(new object[] { "ct1" }, javaArgs("cn.ctgame.billing.api.GamePayUnity", "doBilling"));
		CUBillingAndroid.Instance.InitializeApp("a", "b", "c", "d", "e", "f");
		CUBillingAndroid.Instance.DoBilling("cu1", "Sword", "2");
		Assert.Equal(new object[] { "a", "b", "c", "d", "e", "f" }, javaArgs("cn.cugame.billing.api.GamePayUnity", "initializeApp"));
		Assert.Equal(new object[] { "cu1", "Sword", "2" }, javaArgs("cn.cugame.billing.api.GamePayUnity", "doBilling"));
		MMBillingAndroid.Instance.InitializeApp("id", "key");
		MMBillingAndroid.Instance.setSkin(3);
		MMBillingAndroid.Instance.DoBilling("mm1", true);
		Assert.Equal(new object[] { "id", "key", 1 }, javaArgs("cn.mmgame.billing.api.GamePayUnity", "initializeApp"));
		Assert.Equal(new object[] { 3 }, javaArgs("cn.mmgame.billing.api.GamePayUnity", "setSkin"));
		Assert.Equal(new object[] { "mm1", true }, javaArgs("cn.mmgame.billing.api.GamePayUnity", "doBilling"));
		UnionBillingAndroid union = UnionBillingAndroid.Instance;
		union.DoBilling("un1");
		union.saveMusic(false);
		Assert.Equal(UnionBillingAndroid.Operator.CM_MM, union.getOperators());
		Assert.False(union.IsMusicEnabled());
		Assert.Equal(new object[] { "un1" }, javaArgs("cn.uniongame.billing.api.GamePayUnity", "doBilling"));
		Assert.Equal(new object[] { false }, javaArgs("cn.uniongame.billing.api.GamePayUnity", "saveMusic"));
	}

	[Fact]
	public void UnionBillingFallsBackWithoutItsJavaClass()
	{
		UnionBillingAndroid union = new UnionBillingAndroid();
		// Setting the private klass field to null sends every call down its no-Java path: operator
		// UNKNOWN, music on and no call recorded.
		typeof(UnionBillingAndroid).GetField("klass", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(union, null);
		Host.calls.Clear();
		Assert.Equal(UnionBillingAndroid.Operator.UNKNOWN, union.getOperators());
		Assert.True(union.IsMusicEnabled());
		union.DoBilling("x");
		union.DKPlatformInitSDK();
		Assert.Empty(Host.calls);

		// With isDKPlatformInit already true, DKPlatformInitSDK sends nothing, while
		// DKPlatformInitAds still sends once.
		UnionBillingAndroid inited = new UnionBillingAndroid { isDKPlatformInit = true };
		inited.DKPlatformInitSDK();
		inited.DKPlatformInitAds();
		Assert.Empty(calls("DKPlatformInitSDK"));
		Assert.Single(calls("DKPlatformInitAds"));
	}

	[Fact]
	public void FacebookPluginLaunchesOnTheActivityAndAnswersSignedOut()
	{
		FacebookPlugin facebook = new FacebookPlugin();
		// Creating the plugin launches it once on the current Unity activity.
		Assert.Equal("com.unity3d.player.UnityPlayer.currentActivity", Assert.Single(calls("LaunchFacebookPlugin")).target);
		Assert.False(facebook.Facebook_isLoggedIn());
		Assert.False(facebook.doFacebookAction(2));
		Assert.Equal(new object[] { 2 }, calls("doFacebookAction")[0].args);
		facebook.user_ID = "stale";
		// Asking for the user ID clears the stale value to null and makes one native call.
		facebook.Facebook_getUserID();
		Assert.Null(facebook.user_ID);
		Assert.Single(calls("Facebook_getUserID"));
	}

	[Fact]
	public void GCMAndroidManagerRaisesEachPushEventForOneListener()
	{
		GameObject manager = new GameObject("push");
		manager.AddComponent<GCMAndroidManager>();
		new GameObject("listener").AddComponent<GCMAndroidEventListener>();
		string message = null;
		System.Action<string> got = m => message = m;
		GCMAndroidManager.getGCMMessageEvent += got;
		try {
			// Each method gets its own name plus ! as text; six are logged by the listener, and
			// getGCMMessage reaches the subscribed handler.
			foreach (string method in new[] { "onRegistered", "onUnregistered", "onMessage", "onDeletedMessages", "onError", "onRecoverableError", "getGCMMessage" })
				GameObject.Find("GCMAndroidManager").SendMessage(method, method + "!");
		} finally {
			GCMAndroidManager.getGCMMessageEvent -= got;
		}
		Assert.Equal("getGCMMessage!", message);
		foreach (string line in new[] { "onRegisteredEvent: onRegistered!", "onUnregisteredEvent: onUnregistered!", "onMessageEvent: onMessage!", "onDeletedMessagesEvent: onDeletedMessages!", "onErrorEvent: onError!", "onRecoverableErrorEvent: onRecoverableError!" })
			Assert.Single(log.Split('\n'), l => l.Trim() == line);

		GameObject second = new GameObject("second");
		second.AddComponent<GCMAndroidManager>();
		GameObject secondListener = new GameObject("second listener");
		secondListener.AddComponent<GCMAndroidEventListener>();
		// A second manager and a second listener each destroy their own object, so one of each
		// remains.
		Assert.False(second);
		Assert.False(secondListener);
		Assert.Single(Object.FindObjectsOfType(typeof(GCMAndroidManager)));
		Assert.Single(Object.FindObjectsOfType(typeof(GCMAndroidEventListener)));
	}

	[Fact]
	public void GCMFacadeSendsInitOnceWithTheServersUrls()
	{
		GCMFacade gcm = GCMFacade.Instance;
		gcm.setParams("game", "market", "0", "1.2");
		// Both init calls are sent; the last argument follows the third parameter, true and then
		// false.
		gcm.init(100, 1, true);
		gcm.init(100, 1, false);
		gcm.setDebugMode(false);
		gcm.registerGCM();
		gcm.unregisterGCM();
		gcm.openWebView("http://localhost/news");
		gcm.destroy();
		Host.Call[] init = calls("init");
		Assert.Equal(2, init.Length);
		Assert.Equal(new object[] { true, "http://push.example:50008/InsertUserInfo.asp", "http://push.example:50008/InsertUserInfo.asp", "YOUR_GCM_SENDER_ID", true }, init[0].args);
		Assert.Equal(false, init[1].args[4]);
		Assert.Equal(new object[] { "game", "market", "0", "1.2" }, calls("setParams")[0].args);
		Assert.Equal(new object[] { "http://localhost/news" }, calls("openWebView")[0].args);
		Assert.All(new[] { "registerGCM", "unregisterGCM", "destroy" }, m => Assert.Equal("com.paladin.GCM.GCMUtilities.instance", Assert.Single(calls(m)).target));
	}
}
