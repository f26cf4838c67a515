// Stand-in for the Play Games plugin's event listener: its handlers log, and are on GPGManager's events
// while it is enabled.
using UnityEngine;

namespace Prime31
{
	public class GPGSEventListener : MonoBehaviour
	{
		void OnEnable()
		{
			GPGManager.loadPlayerCompletedEvent += loadPlayerCompletedEvent;
			GPGManager.profileImageLoadedAtPathEvent += profileImageLoadedAtPathEvent;
		}

		void OnDisable()
		{
			GPGManager.loadPlayerCompletedEvent -= loadPlayerCompletedEvent;
			GPGManager.profileImageLoadedAtPathEvent -= profileImageLoadedAtPathEvent;
		}

		public virtual void loadPlayerCompletedEvent(GPGPlayerInfo playerInfo, string error)
		{
			Debug.Log("loadPlayerCompletedEvent. error: " + error);
			Utils.logObject(playerInfo);
		}

		public virtual void profileImageLoadedAtPathEvent(string path)
		{
			Debug.Log("profileImageLoadedAtPathEvent: " + path);
		}
	}
}
