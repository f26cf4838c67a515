// Stand-in for the Play Games sign-in service, which is never signed in here: each call is logged and
// kept in Host.calls; the loads answer through GPGManager's failed or completed-with-error events.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public enum GPGToastPlacement { Bottom }

	public enum GPGLeaderboardTimeScope { AllTime }

	public enum GPGSnapshotConflictPolicy { MostRecentlyModified }

	public class GPGPlayerInfo
	{
		public string avatarUri;
		public string avatarUrl;
	}

	public class GPGScore
	{
		public long rank;
		public string playerId;
		public string displayName;
		public long value;
	}

	public class PlayGameServices
	{
		private const string NOT_SIGNED_IN = "not signed in";
		private static GPGPlayerInfo localPlayer = new GPGPlayerInfo();

		public static bool debugLog { get; private set; }

		public static void enableDebugLog(bool shouldEnable)
		{
			record("enableDebugLog", shouldEnable);
			debugLog = shouldEnable;
		}

		public static void setAchievementToastSettings(GPGToastPlacement placement, int offset) { record("setAchievementToastSettings", placement, offset); }
		public static void attemptSilentAuthentication() { record("attemptSilentAuthentication"); }
		public static void authenticate() { record("authenticate"); }
		public static void signOut() { record("signOut"); }

		public static bool isSignedIn()
		{
			record("isSignedIn");
			return false;
		}

		// The one local player, empty while nobody is signed in.
		public static GPGPlayerInfo getLocalPlayerInfo()
		{
			record("getLocalPlayerInfo");
			return localPlayer;
		}

		/// <summary>
		/// Only records the URI, unlike the real service, which loads the image and reports its
		/// path through a GPGManager event that never comes here.
		/// </summary>
		public static void loadProfileImageForUri(string uri) { record("loadProfileImageForUri", uri); }

		public static void loadPlayer(string playerId)
		{
			record("loadPlayer", playerId);
			GPGManager.send("loadPlayerFailed", NOT_SIGNED_IN);
		}

		public static void loadScoresForLeaderboard(string leaderboardId, GPGLeaderboardTimeScope timeScope, bool isSocial, bool personalBest)
		{
			record("loadScoresForLeaderboard", leaderboardId, timeScope, isSocial, personalBest);
			Dictionary<string, string> result = new Dictionary<string, string> { { "leaderboardId", leaderboardId }, { "error", NOT_SIGNED_IN } };
			GPGManager.send("loadScoresFailed", Newtonsoft.Json.JsonConvert.SerializeObject(result));
		}

		/// <summary>
		/// Only records the call, unlike the real service: nothing is stored and no saved or failed
		/// event follows, and loadSnapshot likewise raises none.
		/// </summary>
		public static void saveSnapshot(string snapshotName, bool createIfMissing, byte[] data, string description, GPGSnapshotConflictPolicy conflictPolicy)
		{
			record("saveSnapshot", snapshotName, createIfMissing, data, description, conflictPolicy);
		}

		public static void loadSnapshot(string snapshotName) { record("loadSnapshot", snapshotName); }

		public static void showSnapshotList(int maxSavedGamesToShow, string title, bool allowAddButton, bool allowDelete)
		{
			record("showSnapshotList", maxSavedGamesToShow, title, allowAddButton, allowDelete);
		}

		private static void record(string method, params object[] args)
		{
			Host.Record("PlayGameServices", method, args);
		}
	}

	public class Json
	{
		public static T decode<T>(string json)
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
		}
	}

	public class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log(Newtonsoft.Json.JsonConvert.SerializeObject(obj));
		}
	}
}
