/*
 * A static wrapper around an Android Java plugin. The static constructor fetches the plugin's
 * singleton through its static "instance" method. Each method then forwards a call by its Java
 * method name. On other platforms _plugin stays null and every method returns without doing
 * anything.
 */
using UnityEngine;

public class GooglePlusPlugin
{
	private static AndroidJavaObject _plugin;

	static GooglePlusPlugin()
	{
		if( Application.platform != RuntimePlatform.Android )
			return;

		// The using block releases only the class handle; the instance it returned is kept in
		// _plugin.
		using( var pluginClass = new AndroidJavaClass( "com.paladin.GooglePlus.GooglePlusPlugin" ) )
			_plugin = pluginClass.CallStatic<AndroidJavaObject>( "instance" );
	}
	
	public static void loadVisible(string nextPageToken)
	{
		if (Application.platform != RuntimePlatform.Android)
		{
			return;
		}
		_plugin.Call("loadVisible", nextPageToken);
	}
	
	public static void loadConnected()
	{
		if (Application.platform != RuntimePlatform.Android)
		{
			return;
		}
		_plugin.Call("loadConnected");
	}
}
