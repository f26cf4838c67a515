/*
 * A debug panel drawn with immediate-mode GUI: each OnGUI pass lays out rows of buttons, and a
 * click makes one call into the Play Games Services or Google+ plugin. Most calls return nothing
 * here, and their results arrive later through manager events that listener components log. Only
 * "Get Player Info" reads a result at once, and on Android it may start LoadPicture to download
 * the avatar into mPicture. Start turns on the plugin's debug logging before any button can be
 * pressed.
 */
using UnityEngine;
using System.Collections;

using Prime31;

public class FriendsUI : MonoBehaviour 
{
	public GUITexture mPicture;
	// Use this for initialization
	void Start () 
	{
		PlayGameServices.enableDebugLog( true );
	}

	void OnGUI()
	{
		// get the height of the buttons and set them manually as Samsung devices seem to not scale at larger resolutions
		int buttonScale = Screen.height / 80;
		// Integer division sets the size, so a 1080-pixel-high screen gives 1080 / 80 = 13, and 13
		// * 6 = 78-pixel buttons.
		int buttonHeight = buttonScale * 6;
		GUILayout.Label( "Authentication and Settings" );
		
		if( GUILayout.Button( "Set Toasts on Bottom", GUILayout.Height(buttonHeight) ) )
		{
			PlayGameServices.setAchievementToastSettings( GPGToastPlacement.Bottom, 50 );
		}
		
		if( GUILayout.Button( "Authenticate Silently (with no UI)", GUILayout.Height(buttonHeight) ) )
		{
			PlayGameServices.attemptSilentAuthentication();
		}
		
		// Every BeginHorizontal needs a matching EndHorizontal in the same pass, or GUILayout
		// raises layout errors; the buttons between them share one row.
		GUILayout.BeginHorizontal();
		
		if( GUILayout.Button( "Authenticate", GUILayout.Height(buttonHeight) ) )
		{
			PlayGameServices.authenticate();
		}
		
		if (GUILayout.Button("Sign Out", GUILayout.Height(buttonHeight))) {
			PlayGameServices.signOut();
		}
		
		if( GUILayout.Button( "Is Signed In", GUILayout.Height(buttonHeight) ) )
		{
			Debug.Log( "is signed in? " + PlayGameServices.isSignedIn() );
		}
		GUILayout.EndHorizontal();


		GUILayout.BeginHorizontal();
		
		if( GUILayout.Button( "Get Player Info", GUILayout.Height(buttonHeight) ) )
		{
			// This is the only call in the panel whose answer is read straight away; the others
			// report back through events.
			GPGPlayerInfo playerInfo = PlayGameServices.getLocalPlayerInfo();
			Utils.logObject( playerInfo );
			if( Application.platform == RuntimePlatform.Android )
			{
				// A content URI and a web URL take different routes: the URI goes through the
				// plugin's image loader, which reports through profileImageLoadedAtPathEvent,
				// while the URL is downloaded here.
				if( playerInfo.avatarUri != null || playerInfo.avatarUrl != null )
				{
					if( playerInfo.avatarUri != null )
						PlayGameServices.loadProfileImageForUri( playerInfo.avatarUri );
					// The coroutine is started by its name as a string, so renaming LoadPicture
					// stops it from starting without any compile error.
					if( playerInfo.avatarUrl != null )
						StartCoroutine( "LoadPicture", playerInfo.avatarUrl );
				}
			}
		}
		
		if( GUILayout.Button( "loadProfileImageForUri", GUILayout.Height(buttonHeight) ) )
		{
			PlayGameServices.loadProfileImageForUri( "content://com.google.android.gms.games.background/images/a58a222c/1319" );
		}
		
		if( GUILayout.Button( "Load Remote Player Info", GUILayout.Height(buttonHeight) ) )
		{
			PlayGameServices.loadPlayer( "100000000000000000000" );
		}
		GUILayout.EndHorizontal();


		GUILayout.BeginHorizontal();
		
		if( GUILayout.Button( "loadVisible", GUILayout.Height(buttonHeight) ) )
		{
			GooglePlusPlugin.loadVisible( null );
		}
		
		if( GUILayout.Button( "loadConnected", GUILayout.Height(buttonHeight) ) )
		{
			GooglePlusPlugin.loadConnected();
		}
		GUILayout.EndHorizontal();


		GUILayout.BeginHorizontal();
		
		if( GUILayout.Button( "Load Score: Global Top25", GUILayout.Height(buttonHeight) ) )
		{
			// Going by the button labels, the two flags on these three calls pick global or social
			// scores and top entries or the player's own position.
			PlayGameServices.loadScoresForLeaderboard( "YOUR_LEADERBOARD_ID", GPGLeaderboardTimeScope.AllTime, false, false );
		}
		
		if( GUILayout.Button( "Load Score: Global Personal", GUILayout.Height(buttonHeight) ) )
		{
			PlayGameServices.loadScoresForLeaderboard( "YOUR_LEADERBOARD_ID", GPGLeaderboardTimeScope.AllTime, false, true );
		}
		
		if( GUILayout.Button( "Load Score: Social Top25", GUILayout.Height(buttonHeight) ) )
		{
			PlayGameServices.loadScoresForLeaderboard( "YOUR_LEADERBOARD_ID", GPGLeaderboardTimeScope.AllTime, true, false );
		}
		GUILayout.EndHorizontal();


		GUILayout.BeginHorizontal();
		
		if( GUILayout.Button( "setGameSave Head", GUILayout.Height(buttonHeight) ) )
		{
			string text = "Test Head";
			// Snapshot payloads are raw bytes, so the text is encoded as UTF-8, and anything
			// reading it back must decode it the same way.
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes( text );
			// The snapshot names "Head" and "Data" are the keys the load buttons below use to read
			// these saves back.
			PlayGameServices.saveSnapshot( "Head", true, bytes, "Record Header", GPGSnapshotConflictPolicy.MostRecentlyModified );
		}
		
		if( GUILayout.Button( "setGameSave Data", GUILayout.Height(buttonHeight) ) )
		{
			string text = "Test Data";
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes( text );
			PlayGameServices.saveSnapshot( "Data", true, bytes, "Record Data", GPGSnapshotConflictPolicy.MostRecentlyModified );
		}
		
		if( GUILayout.Button( "LoadGameSave Head", GUILayout.Height(buttonHeight) ) )
		{
			PlayGameServices.loadSnapshot( "Head" );
		}
		
		if( GUILayout.Button( "LoadGameSave Data", GUILayout.Height(buttonHeight) ) )
		{
			PlayGameServices.loadSnapshot( "Data" );
		}
		
		if( GUILayout.Button( "showSnapshotList", GUILayout.Height(buttonHeight) ) )
		{
			PlayGameServices.showSnapshotList( 10, "�C������", true, true );
		}
		GUILayout.EndHorizontal();
	}
	
	/// <summary>
	/// Yielding the WWW object pauses the coroutine until the download finishes. mPicture must be
	/// assigned in the inspector, or the texture assignment throws.
	/// </summary>
	IEnumerator LoadPicture( string path ) {  
		WWW www = new WWW(path);
		yield return www; // Wait until image is loaded
		
		mPicture.texture = www.texture;
	}   
}
