/*
 * Extends GPGSEventListener to show avatars: after a remote player loads or a profile image is
 * saved, it starts LoadPicture, which downloads the image through WWW into mPicture.
 */
using UnityEngine;
using System.Collections;

using Prime31;

public class MyDemoGPGSEventListener : GPGSEventListener 
{
	public GUITexture mPicture;

	public override void loadPlayerCompletedEvent( GPGPlayerInfo playerInfo, string error )
	{
		// The base handler runs first, so its default handling still happens before the avatar
		// download is added.
		base.loadPlayerCompletedEvent( playerInfo, error );
		if (playerInfo != null) {
			if (playerInfo.avatarUrl != null) {
				StartCoroutine("LoadPicture", playerInfo.avatarUrl);
			}
			
		}
	}

	/// <summary>
	/// No base call here, so the base handling for this event is replaced rather than added to.
	/// </summary>
	public override void profileImageLoadedAtPathEvent( string path )
	{
		if (path != null) {
			StartCoroutine("LoadPicture", path);
		}
	}

	IEnumerator LoadPicture( string path ) {  
		Debug.Log("LoadPicture path:" + path);
		WWW www = new WWW(path);
		yield return www; // Wait until image is loaded

		mPicture.texture = www.texture;
	}   
}
