// Stand-in for the Play Games plugin's manager: a static event for each result that the program
// subscribes to, raised by a method that the plugin reaches with SendMessage, as GooglePlusManager is built.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GPGManager : AbstractManager
	{
		static GPGManager()
		{
			AbstractManager.initialize(typeof(GPGManager));
		}

		public static event Action<GPGPlayerInfo, string> loadPlayerCompletedEvent;
		public static event Action<string> profileImageLoadedAtPathEvent;
		public static event Action<string, string> loadScoresFailedEvent;
		public static event Action<List<GPGScore>> loadScoresSucceededEvent;

		// Reaches the manager object as the plugin does.
		internal static void send(string methodName, string value)
		{
			GameObject.Find(typeof(GPGManager).Name).SendMessage(methodName, value);
		}

		public void loadPlayerCompleted(string json)
		{
			if (loadPlayerCompletedEvent != null)
				loadPlayerCompletedEvent(Json.decode<GPGPlayerInfo>(json), null);
		}

		public void loadPlayerFailed(string error)
		{
			if (loadPlayerCompletedEvent != null)
				loadPlayerCompletedEvent(null, error);
		}

		public void profileImageLoadedAtPath(string path)
		{
			if (profileImageLoadedAtPathEvent != null)
				profileImageLoadedAtPathEvent(path);
		}

		// json: {"leaderboardId": ..., "error": ...}
		public void loadScoresFailed(string json)
		{
			Dictionary<string, string> result = Json.decode<Dictionary<string, string>>(json);
			if (loadScoresFailedEvent != null)
				loadScoresFailedEvent(result["leaderboardId"], result["error"]);
		}

		public void loadScoresSucceeded(string json)
		{
			if (loadScoresSucceededEvent != null)
				loadScoresSucceededEvent(Json.decode<List<GPGScore>>(json));
		}
	}
}
