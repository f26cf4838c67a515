/*
 * Relays Google+ people-loading results to static events and decodes JSON into friend and score
 * objects. The static constructor registers the type with AbstractManager before the class is
 * first used. LoadPeopleSuccess and LoadPeopleFail forward their string unchanged to the matching
 * event, which GooglePlusEventListener subscribes to.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Prime31;

public class GooglePlusManager : AbstractManager
{
	static GooglePlusManager()
	{
		AbstractManager.initialize( typeof( GooglePlusManager ) );
	}

	public static event Action<string> LoadPeopleSuccessEvent;
	public static event Action<string> LoadPeopleFailEvent;
	public void LoadPeopleSuccess(string json)
	{
		Debug.Log("LoadPeopleSuccess:" + json);
		
		// An event with no subscribers is null, so raising it without this check would throw.
		if (LoadPeopleSuccessEvent != null)
			LoadPeopleSuccessEvent(json);
	}
	
	public void LoadPeopleFail(string error)
	{
		if (LoadPeopleFailEvent != null)
			LoadPeopleFailEvent(error);
	}
	
	/// <summary>
	/// These static helpers need no manager instance; they decode a JSON string into the given
	/// type.
	/// </summary>
	public static List<GooglePlusFriendInfo> getFriendInfoFromJson(string json)
	{
		return Json.decode<List<GooglePlusFriendInfo>>(json);
	}
	
	public static List<GPGScore> getScoreInfoFromJson(string json)
	{
		return Json.decode< List<GPGScore> >(json);
	}
	
	public static GPGScore getPlayerScoreFromJson(string json)
	{
		return Json.decode<GPGScore>(json);
	}
}
