/*
 * Wraps an Android Java ad-banner object through Unity's Java bridge. The constructor picks a
 * banner unit ID from a channel code or locale and creates the Java object; the other methods
 * forward setup and teardown calls to it. A static flag gates the calls: if it is false at
 * construction, no Java object is created and every later call does nothing.
 */
using UnityEngine;

public class AdMobViewer {

	/// <summary>
	/// Alignment flags; the chosen value is passed unchanged as the align argument of setupAds.
	/// </summary>
	public const int	BOTTOM				= 0x0050;	// 0101 0000
	public const int	CENTER				= 0x0011;	// 0001 0001
	public const int	CENTER_HORIZONTAL	= 0x0001;	// 0000 0001
	public const int	CENTER_VERTICAL		= 0x0010;	// 0001 0000
	public const int	LEFT				= 0x0003;	// 0011
	public const int	RIGHT				= 0x0005;	// 0101
	public const int	TOP                	= 0x0030;	// 0011 0000
	
	public const string KEYWORDS            = "Android App Game Action Arcade CS Counter Strike Gun 3D FPS Shooter Shooting Sniper Weapons Free";
	
	/// <summary>
	/// Static, so it is shared by every instance; once cleared by disableAds, all methods of every
	/// instance return early.
	/// </summary>
	[HideInInspector]
	public static bool	isShowAds			= true;

	private const string MY_BANNER_UNIT_ID_Paladin_EN	= "YOUR_ADMOB_BANNER_UNIT_ID_EN";
	private const string MY_BANNER_UNIT_ID_Paladin_CN	= "YOUR_ADMOB_BANNER_UNIT_ID_CN";
	private const string MY_BANNER_UNIT_ID_Paladin_JP	= "YOUR_ADMOB_BANNER_UNIT_ID_JP";
	private const string MY_BANNER_UNIT_ID_Paladin_TW	= "YOUR_ADMOB_BANNER_UNIT_ID_TW";

	private const string MY_BANNER_UNIT_ID_UNALIS		= "YOUR_ADMOB_PUBLISHER_ID_CHANNEL_C";
	private const string MY_BANNER_UNIT_ID_ASUS			= "YOUR_ADMOB_PUBLISHER_ID_CHANNEL_A";
	private const string MY_BANNER_UNIT_ID_HTC			= "YOUR_ADMOB_PUBLISHER_ID_CHANNEL_B";
	
	private AndroidJavaObject	obj_AdMobViewer;
	/// <summary>
	/// Stays the English ID when the locale matches no case, e.g. opchannel 5 with local 7.
	/// </summary>
	private string				MY_BANNER_UNIT_ID = MY_BANNER_UNIT_ID_Paladin_EN;

	public AdMobViewer(int opchannel, int local, bool showDebug) {

		if(!isShowAds) {
			return;
		}
		// Channel codes 100 to 102 take priority; the locale is consulted only for other codes.
		switch( opchannel )
		{
		case 100:
			MY_BANNER_UNIT_ID 	= MY_BANNER_UNIT_ID_ASUS;
			break;
		case 101:
			MY_BANNER_UNIT_ID 	= MY_BANNER_UNIT_ID_HTC;
			break;
			
		case 102:
			MY_BANNER_UNIT_ID 	= MY_BANNER_UNIT_ID_UNALIS;
			break;

		default:
			switch(local)
			{
			case 0:
				MY_BANNER_UNIT_ID 	= MY_BANNER_UNIT_ID_Paladin_EN;
				break;
			case 1:
				MY_BANNER_UNIT_ID 	= MY_BANNER_UNIT_ID_Paladin_JP;
				break;
			case 2:
				MY_BANNER_UNIT_ID 	= MY_BANNER_UNIT_ID_Paladin_CN;
				break;
			case 3:
				MY_BANNER_UNIT_ID 	= MY_BANNER_UNIT_ID_Paladin_TW;
				break;
			}
			break;
		}

		AndroidJavaClass cls_AdMobViewer = new AndroidJavaClass("com.paladin.Admob.AdMobViewer");
		if(Debug.isDebugBuild) {
			Debug.Log("setupAds cls_AdMobViewer = " + cls_AdMobViewer);
		}
		
		obj_AdMobViewer = new AndroidJavaObject("com.paladin.Admob.AdMobViewer", MY_BANNER_UNIT_ID, KEYWORDS, showDebug);
		if(Debug.isDebugBuild) {
			Debug.Log("setupAds object = " + obj_AdMobViewer);
		}
	}
	
	/// <summary>
	/// Uses the default keywords and logs only in debug builds.
	/// </summary>
	public void	setupAds(bool adViewEnabled, int align) {
		setupAds(adViewEnabled, align, KEYWORDS, Debug.isDebugBuild);
	}

	public void setupAds(bool adViewEnabled, int align, bool showDebug) {
		setupAds(adViewEnabled, align, KEYWORDS, showDebug);
	}
	
	public void setupAds(bool adViewEnabled, int align, string keywords, bool showDebug) {

		if(!isShowAds) {
			return;
		}
		
		// Sent to Java as 1 or 0 rather than as a bool.
		int af = adViewEnabled ? 1 : 0;
		if(obj_AdMobViewer != null) {
			obj_AdMobViewer.Call("setupAds", af, align, keywords, showDebug);
		}
	}
	
	public void destroyAds(bool showDebug) {

		if(!isShowAds) {
			return;
		}

		if(obj_AdMobViewer != null) {
			obj_AdMobViewer.Call("destroyAds", showDebug);
		}
	}
	
	public void destroyOldAds(bool showDebug) {

		if(!isShowAds) {
			return;
		}
		
		if(obj_AdMobViewer != null) {
			obj_AdMobViewer.Call("destroyOldAds", showDebug);
		}
	}
	
	/// <summary>
	/// Clears the flag before destroying, yet still reaches destroyAds because this method skips
	/// the flag check.
	/// </summary>
	public void disableAds(bool showDebug)
	{
		isShowAds = false;

		if(obj_AdMobViewer != null) {
			obj_AdMobViewer.Call("destroyAds", showDebug);
		}
	}
}
