/*
 * Logs results from the Google+ and Play Games managers. OnEnable subscribes five handlers to the
 * managers' static events, and OnDisable removes the same five. Because the events are static, a
 * removed component would otherwise stay referenced and keep receiving callbacks. The handlers are
 * protected virtual, so a subclass can replace the logging.
 */
using System.Collections.Generic;
using UnityEngine;
using Prime31;


public class GooglePlusEventListener : MonoBehaviour
{
	void OnEnable()
	{
		GooglePlusManager.LoadPeopleSuccessEvent += LoadPeopleSuccessEvent;
		GooglePlusManager.LoadPeopleFailEvent += LoadPeopleFailEvent;
		GPGManager.profileImageLoadedAtPathEvent += profileImageLoadedAtPathEvent;
		GPGManager.loadScoresFailedEvent += loadScoresFailedEvent;
		GPGManager.loadScoresSucceededEvent += loadScoresSucceededEvent;
	}

	void OnDisable () 
	{
		GooglePlusManager.LoadPeopleSuccessEvent -= LoadPeopleSuccessEvent;
		GooglePlusManager.LoadPeopleFailEvent -= LoadPeopleFailEvent;
		GPGManager.profileImageLoadedAtPathEvent -= profileImageLoadedAtPathEvent;
		GPGManager.loadScoresFailedEvent -= loadScoresFailedEvent;
		GPGManager.loadScoresSucceededEvent -= loadScoresSucceededEvent;
	}

	protected virtual void LoadPeopleSuccessEvent( string infos )
	{
		Debug.Log( "LoadPeopleSuccessEvent:" + infos );
	}
	
	protected virtual void LoadPeopleFailEvent( string error )
	{
		Debug.Log( "LoadPeopleFailEvent:" + error );
	}
	
	protected virtual void profileImageLoadedAtPathEvent( string path )
	{
		Debug.Log( "profileImageLoadedAtPathEvent: " + path );
	}
	
	
	protected virtual void loadScoresFailedEvent( string leaderboardId, string error )
	{
		Debug.Log( "loadScoresFailedEvent. leaderboardId: " + leaderboardId + ", error: " + error );
	}
	
	
	protected virtual void loadScoresSucceededEvent( List<GPGScore> scores )
	{
		Debug.Log( "loadScoresSucceededEvent" );
		// The per-score lines and the full object dump are written only while the plugin's debug
		// logging is on; the one-line notice above is always written.
		if( PlayGameServices.debugLog )
		{
			foreach( var score in scores )
				Debug.Log( score.rank + ".id:" + score.playerId + ",name:" + score.displayName + ",value:" + score.value );
			
			Utils.logObject( scores );
		}
	}
}
