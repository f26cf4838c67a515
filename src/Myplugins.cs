//Communicate anything about Android social native pulgin (GameCenter or plugin folder)////////////////////////

using System;
using UnityEngine;
using Prime31; 


/// <summary>
/// Singleton bridge to one Java payment class: each public call forwards its arguments unchanged to
/// a static Java method through klass and returns nothing, so any purchase outcome has to reach the
/// game by some other route.
/// </summary>
public class CTBillingAndroid
{
    /// <summary>
    /// Created on the first read of Instance and kept in this static field from then on; nothing in
    /// the class resets it.
    /// </summary>
    private static CTBillingAndroid _instance;

    /// <summary>
    /// String outcome codes; nothing in this class reads them, so any comparison against values
    /// reported by the Java side is done by callers.
    /// </summary>
    public class BillingResult
	{
		public const string NONE = "0";
		public const string SUCCESS = "1";
		public const string FAILED = "2";
		public const string CANCELLED = "3";
		public const string ERROR = "4";
	}

	/// <summary>
	/// A field initializer runs when the object is constructed, so the Java class lookup happens on
	/// the first Instance access, not at app start.
	/// </summary>
	private AndroidJavaClass klass = new AndroidJavaClass("cn.ctgame.billing.api.GamePayUnity");

	public static CTBillingAndroid Instance
	{
		get
		{
			if (_instance == null) {
				_instance = new CTBillingAndroid();
			} 
			return _instance;
		}
	}

	/// <summary>
	/// itemCode is passed as given, with no check for null or empty.
	/// </summary>
	public void DoBilling(String itemCode)
	{
		klass.CallStatic("doBilling",itemCode);
	}

}

/// <summary>
/// Same singleton-and-forward shape as CTBillingAndroid, bound to a different Java class and with
/// an extra initialization call.
/// </summary>
public class CUBillingAndroid
{
    private static CUBillingAndroid _instance;

    public class BillingResult
	{
		public const string NONE = "0";
		public const string SUCCESS = "1";
		public const string FAILED = "2";
		public const string CANCELLED = "3";
		public const string ERROR = "4";
	}

	private AndroidJavaClass klass = new AndroidJavaClass("cn.cugame.billing.api.GamePayUnity");

	public static CUBillingAndroid Instance
	{
		get
		{
			if (_instance == null) {
				_instance = new CUBillingAndroid();
			} 
			return _instance;
		}
	}

	/// <summary>
	/// The six strings are forwarded to initializeApp in exactly this order; the Java side receives
	/// them by position, so reordering parameters here would put values into the wrong slots
	/// without any error at compile time.
	/// </summary>
	public void InitializeApp(String appid, String cpCode, String cpid, String companyName, String telephone, String appName)
	{
        /*  appid（dni）：CP提供，在游戏脚本中调⽤⼊参 
            cpCode：CP编码，在cucmper.billing_app_info表中得到 cpid：CP编码，在cucmper.billing_app_info表中得到  
            companyName:【名称由CP提供，IAP计费点申请函中得到】 telephone：CP联系电话 
            appName：CP提供的业务名称
            */ 
        klass.CallStatic( "initializeApp", appid, cpCode, cpid, companyName, telephone, appName);
	}

	/// <summary>
	/// itemCost is a string, not a number, and is forwarded without parsing or validation.
	/// </summary>
	public void DoBilling(String itemCode, String itemName, String itemCost)
	{
		klass.CallStatic("doBilling",itemCode, itemName, itemCost);
	}
}

public class MMBillingAndroid
{
    private static MMBillingAndroid _instance;

    public class BillingResult
	{
		public const string NONE = "0";
		public const string SUCCESS = "1";
		public const string FAILED = "2";
		public const string CANCELLED = "3";
		public const string ERROR = "4";
	}
    
	private AndroidJavaClass klass = new AndroidJavaClass("cn.mmgame.billing.api.GamePayUnity");

	public static MMBillingAndroid Instance
	{
		get
		{
			if (_instance == null) {
				_instance = new MMBillingAndroid();
			} 
			return _instance;
		}
	}

    /// <summary>
    /// Skin codes as plain ints; InitializeApp always sends SKIN_SYSTEM_ONE (value 1) as its third
    /// argument.
    /// </summary>
    int SKIN_SYSTEM_ONE = 1;
    int SKIN_SYSTEM_TWO = 2;
    int SKIN_SYSTEM_THREE = 3;

	public void InitializeApp(String appID, String appKey)
	{
        klass.CallStatic("initializeApp", appID, appKey, SKIN_SYSTEM_ONE);

	}

    /// <summary>
    /// Any int is forwarded unchecked; a value outside 1 to 3 still reaches the Java setSkin.
    /// </summary>
    public void setSkin(int skin)
    {
        klass.CallStatic("setSkin",skin);
    }

	/// <summary>
	/// isTest crosses to Java as a boolean beside itemCode; what it changes is decided entirely on
	/// the Java side.
	/// </summary>
	public void DoBilling(String itemCode,bool isTest)
	{
		klass.CallStatic("doBilling",itemCode, isTest);
	}
}

/// <summary>
/// Unlike the other billing wrappers, every method here checks klass for null first: void calls
/// then do nothing, and the two query methods return fixed defaults.
/// </summary>
public class UnionBillingAndroid
{
    private static UnionBillingAndroid _instance;

    /// <summary>
    /// Callers own this flag: DKPlatformInitSDK skips its Java call while it is true, and this
    /// class only reads it.
    /// </summary>
    public bool isDKPlatformInit;

    /// <summary>
    /// Integer codes for getOperators results; UNKNOWN (-1) is also what getOperators returns when
    /// klass is null.
    /// </summary>
    public class Operator
    {
        public const int CM_MM = 0;
        public const int CT = 1;
        public const int CU = 2;
        public const int UNKNOWN = -1;
    }

    public class BillingResult
	{
		public const string NONE = "0";
		public const string SUCCESS = "1";
		public const string FAILED = "2";
		public const string CANCELLED = "3";
		public const string ERROR = "4";
	}

	private AndroidJavaClass klass = new AndroidJavaClass("cn.uniongame.billing.api.GamePayUnity");

	public static UnionBillingAndroid Instance
	{
		get
		{
			if (_instance == null) {
				_instance = new UnionBillingAndroid();
			} 
			return _instance;
		}
	}

	public void InitializeApp()
	{
        if (klass != null)
        {
            klass.CallStatic("initializeApp");
        }
	}
	
	public void DoBilling(String itemCode)
	{
        if (klass != null)
        {
            klass.CallStatic("doBilling",itemCode);
        }
	}
	
	/// <summary>
	/// Returns the Java int unmapped, so a Java result of 2 comes back as 2 and equals Operator.CU;
	/// unlike the other logging in this code, the Debug.Log here is not limited to debug builds.
	/// </summary>
	public int getOperators()
	{
        if (klass != null)
        {
            int i = klass.CallStatic<int>("getOperators");
            Debug.Log("getOperators()="+i);
            return i;
        }    
        return Operator.UNKNOWN;
	}
    
    /// <summary>
    /// Falls back to true when klass is null, so music counts as enabled when no Java class is
    /// available.
    /// </summary>
    public bool IsMusicEnabled()
    {
        if (klass != null)
        {
            return klass.CallStatic<bool>("isMusicEnabled");
        }
        
        return true;
    }

    /// <summary>
    /// Nothing is cached here; IsMusicEnabled asks Java again on every call rather than reading
    /// this flag back.
    /// </summary>
    public void saveMusic(bool flag)
    {
        if (klass != null)
        {
            klass.CallStatic("saveMusic",flag);
        }
    }

	/// <summary>
	/// Only calls the Java exitGame; this method does not itself quit the Unity player.
	/// </summary>
	public void Exit()
	{
        if (klass != null)
        {
            klass.CallStatic("exitGame");
        }
	}


    /// <summary>
    /// Skipped both when klass is null and when isDKPlatformInit is already true.
    /// </summary>
    public void DKPlatformInitSDK()
    {
        if (klass != null && !isDKPlatformInit)
        {
            klass.CallStatic("DKPlatformInitSDK");
        }
    }
    /// <summary>
    /// This and the following DKPlatform methods each call a Java static method of the same name
    /// with no arguments; matching them to pause, resume and exit moments in the game is up to
    /// callers.
    /// </summary>
    public void DKPlatformInitAds()
    {
        if (klass != null)
        {
            klass.CallStatic("DKPlatformInitAds");
        }
    }
    public void DKPlatformGamePause()
    {
        if (klass != null)
        {
            klass.CallStatic("DKPlatformGamePause");
        }
    }

    public void DKPlatformGameExit()
    {
        if (klass != null)
        {
            klass.CallStatic("DKPlatformGameExit");
        }
    }
    public void DKPlatformResumeStatistic()
    {
        if (klass != null)
        {
            klass.CallStatic("DKPlatformResumeStatistic");
        }
    }

    public void DKPlatformPauseBStatistic()
    {
        if (klass != null)
        {
            klass.CallStatic("DKPlatformPauseBStatistic");
        }
    }
   
    // call OnDestroy()
    public void DKPlatformDestroy()
    {
        if (klass != null)
        {
            klass.CallStatic("DKPlatformDestroy");
        }
    }
}


// FB Plugin //////////////////////////////////////////////////////////////////////////////
public class FacebookPlugin
{
    /// <summary>
    /// The Unity player's current activity, fetched once in the constructor; every later call in
    /// this class goes to methods on that activity object.
    /// </summary>
    private AndroidJavaObject obj_Activity = null;
    private AndroidJavaObject obj_FacebookPlugin = null;
    /// <summary>
    /// These four fields hold the last value fetched by the matching Facebook_get method; each
    /// stays null until its getter runs, and each call overwrites it.
    /// </summary>
    public string user_ID;
    public string user_Picture_url;
    public string user_friend_ID;
    public string user_App_friend_ID;

    /// <summary>
    /// Construction has a side effect: right after reading UnityPlayer.currentActivity it calls
    /// LaunchFacebookPlugin, so the activity class must define that method.
    /// </summary>
    public FacebookPlugin()
    {
        AndroidJavaClass obj_Class = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        obj_Activity = obj_Class.GetStatic<AndroidJavaObject>("currentActivity");
        if (Debug.isDebugBuild)
            Debug.Log("FacebookPlugin() obj_Activity = " + obj_Activity);
        obj_Activity.Call("LaunchFacebookPlugin");
    }

    /// <summary>
    /// The int action code and the returned bool are both interpreted on the Java side; nothing
    /// here maps or checks them.
    /// </summary>
    public bool doFacebookAction(int action)
    {
        return obj_Activity.Call<bool>("doFacebookAction",action);
    }

    public bool Facebook_isLoggedIn()
    {
        return obj_Activity.Call<bool>("Facebook_isLoggedIn");
    }

    /// <summary>
    /// Returns the Java flag as is; nothing in this class waits or polls for it.
    /// </summary>
    public bool Facebook_isActionDone()
    {
        return obj_Activity.Call<bool>("Facebook_isActionDone");
    }

    /// <summary>
    /// This getter and the next three return void: each stores the Java string in its public field,
    /// and callers read that field afterwards.
    /// </summary>
    public void Facebook_getUserID()
    {
        user_ID = obj_Activity.Call<string>("Facebook_getUserID");
        if (Debug.isDebugBuild)
            Debug.Log("FacebookPlugin->Facebook_getUserID()=" + user_ID);
    }

    public void Facebook_getUserPicture()
    {
        user_Picture_url = obj_Activity.Call<string>("Facebook_getUserPicture");
        if (Debug.isDebugBuild)
            Debug.Log("FacebookPlugin->Facebook_getUserPicture()=" + user_Picture_url);
    }

    public void Facebook_getFriendID()
    {
        user_friend_ID = obj_Activity.Call<string>("Facebook_getFriendID");
        if (Debug.isDebugBuild)
            Debug.Log("FacebookPlugin->Facebook_getFriendID()=" + user_friend_ID);
    }

    public void Facebook_getAppFriendID()
    {
        user_App_friend_ID = obj_Activity.Call<string>("Facebook_getAppFriendID");
        if (Debug.isDebugBuild)
            Debug.Log("FacebookPlugin->Facebook_getAppFriendID()=" + user_App_friend_ID);
    }

    /// <summary>
    /// Calls the same-named activity method; obj_Activity is not cleared, so other methods can
    /// still be called afterwards.
    /// </summary>
    public void DestoryFacebookPlugin()
    {
        obj_Activity.Call("DestoryFacebookPlugin");
    }
}




/// <summary>
/// Subscribes to GCMAndroidManager's static events while enabled and logs each payload in debug
/// builds; getGCMMessageEvent is not among the subscriptions.
/// </summary>
public class GCMAndroidEventListener : MonoBehaviour
{
    public static GCMAndroidEventListener instance;

    /// <summary>
    /// Keeps one instance: a later copy destroys its whole GameObject, and the first survives scene
    /// loads only when it sits at the root, since it has no parent then.
    /// </summary>
    void Awake()
    {
        if (instance)
        {
            Destroy(gameObject);
            return;
        }
        
        instance = this;
        
        if (!transform.parent)
            DontDestroyOnLoad(this);
    }


    /// <summary>
    /// Subscribing here and removing in OnDisable stops the static events from calling a disabled
    /// or destroyed listener; the two lists must stay in step.
    /// </summary>
    void OnEnable()
    {
        GCMAndroidManager.onRegisteredEvent += onRegisteredEvent;
        GCMAndroidManager.onUnregisteredEvent += onUnregisteredEvent;
        GCMAndroidManager.onMessageEvent += onMessageEvent;
        GCMAndroidManager.onDeletedMessagesEvent += onDeletedMessagesEvent;
        GCMAndroidManager.onErrorEvent += onErrorEvent;
        GCMAndroidManager.onRecoverableErrorEvent += onRecoverableErrorEvent;
    }


    void OnDisable()
    {
        GCMAndroidManager.onRegisteredEvent -= onRegisteredEvent;
        GCMAndroidManager.onUnregisteredEvent -= onUnregisteredEvent;
        GCMAndroidManager.onMessageEvent -= onMessageEvent;
        GCMAndroidManager.onDeletedMessagesEvent -= onDeletedMessagesEvent;
        GCMAndroidManager.onErrorEvent -= onErrorEvent;
        GCMAndroidManager.onRecoverableErrorEvent -= onRecoverableErrorEvent;
    }
    

    void onRegisteredEvent(string param)
    {
        if(Debug.isDebugBuild)
            Debug.Log("onRegisteredEvent: " + param);
    }
    

    void onUnregisteredEvent(string param)
    {
        if(Debug.isDebugBuild)
            Debug.Log("onUnregisteredEvent: " + param);
    }
    

    /// <summary>
    /// Virtual, and the subscription binds through this instance, so a subclass override is the
    /// method the event actually invokes.
    /// </summary>
    protected virtual void onMessageEvent( string param )
    {
        if(Debug.isDebugBuild)
            Debug.Log("onMessageEvent: " + param);
    }
    

    void onDeletedMessagesEvent(string param)
    {
        if(Debug.isDebugBuild)
            Debug.Log("onDeletedMessagesEvent: " + param);
    }
    

    void onErrorEvent(string error)
    {
        if(Debug.isDebugBuild)
            Debug.Log("onErrorEvent: " + error);
    }
    

    void onRecoverableErrorEvent(string error)
    {
        if(Debug.isDebugBuild)
            Debug.Log("onRecoverableErrorEvent: " + error);
    }
}

/// <summary>
/// Public string methods receive notifications and re-raise each as a static C# event; each one
/// checks for subscribers, so with none attached a call does nothing.
/// </summary>
public class GCMAndroidManager : MonoBehaviour
{
    public static GCMAndroidManager instance;
    

	public static event Action<string> onRegisteredEvent;

	public static event Action<string> onUnregisteredEvent;

	public static event Action<string> onMessageEvent;
    
    public static event Action<string> onDeletedMessagesEvent;
    
    public static event Action<string> onErrorEvent;
    
    public static event Action<string> onRecoverableErrorEvent;

    /// <summary>
    /// Raised only by getGCMMessage; no other code here subscribes to it.
    /// </summary>
    public static event Action<string> getGCMMessageEvent;

    void Awake()
    {
        if (instance)
        {
            Destroy(gameObject);
            return;
        }
        
        instance = this;
        // Renames the object to the class name, giving it a fixed name that messages addressed to
        // a GameObject by name can target.
        gameObject.name = GetType().ToString();
        
        if (!transform.parent)
            DontDestroyOnLoad(this);
    }

    // gcm message
    public void getGCMMessage(string param)
    {
        if( getGCMMessageEvent != null )
            getGCMMessageEvent( param );
    }

    // registration succeeded
    public void onRegistered( string param )
    {
        if( onRegisteredEvent != null )
            onRegisteredEvent( param );
    }


    // unregistration succeeded
    public void onUnregistered( string param )
    {
        if( onUnregisteredEvent != null )
            onUnregisteredEvent( param );
    }


    // called when a cloud message has been received
    public void onMessage( string param )
    {
        if( onMessageEvent != null )
            onMessageEvent( param );
    }


    // called when the GCM server tells pending messages have been deleted because the device was idle
    public void onDeletedMessages( string param )
    {
        if( onDeletedMessagesEvent != null )
            onDeletedMessagesEvent( param );
    }


    // called when a GCM error has occured
    public void onError( string error )
    {
        if( onErrorEvent != null )
            onErrorEvent( error );
    }


    // called when there was a temporary GCM error you can retry from
    public void onRecoverableError( string error )
    {
        if( onRecoverableErrorEvent != null )
            onRecoverableErrorEvent( error );
    }
}





/// <summary>
/// Singleton wrapper around a Java object returned by GCMUtilities.instance; each method checks
/// that object for null before calling it.
/// </summary>
public class GCMFacade
{
    private AndroidJavaObject obj_GCMFacade = null;
    public bool isInit = false;
    private static GCMFacade _instance;
    /// <summary>
    /// Static initializers run in textual order, so this flag must stay above the URL and sender
    /// fields that read it; changing it at runtime does not recompute them.
    /// </summary>
    public static bool useBlueBerryServer = true;
    public static bool logDebug = true;
    public static string REGISTER_SERVER_URL = useBlueBerryServer ? "http://push.example:50008/InsertUserInfo.asp" : "http://192.168.11.2:8080/gcm-demo/register";
    public static string UNREGISTER_SERVER_URL = useBlueBerryServer ? "http://push.example:50008/InsertUserInfo.asp" : "http://192.168.11.2:8080/gcm-demo/unregister";
    public static string SENDER_ID = useBlueBerryServer ? "YOUR_GCM_SENDER_ID" : "YOUR_DEMO_GCM_SENDER_ID";

    /// <summary>
    /// The using block disposes the class handle after the static call, while the returned object
    /// stays referenced in obj_GCMFacade.
    /// </summary>
    public GCMFacade()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.paladin.GCM.GCMUtilities"))
            obj_GCMFacade = jc.CallStatic<AndroidJavaObject>("instance");
    }

    public static GCMFacade Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GCMFacade();
            }
            return _instance;
        }
    }
    
    public void setParams(string gameID, string marketID, string isPaid, string gameVer)
    {
        if (obj_GCMFacade != null)
            obj_GCMFacade.Call("setParams",gameID, marketID, isPaid, gameVer);
    }

    /// <summary>
    /// Runs at most once per instance: isInit turns true even when obj_GCMFacade is null, but if
    /// the Java call throws, isInit stays false and a later init tries again.
    /// </summary>
    public void init(int opchannel, int local, bool showDebug)
    {
        try
        {
            if (!isInit)
            {
                if (obj_GCMFacade != null)
                    obj_GCMFacade.Call("init", useBlueBerryServer, REGISTER_SERVER_URL, UNREGISTER_SERVER_URL, SENDER_ID, showDebug);
                    
                isInit = true;
            }
        }
        catch(Exception)
        {
            // GooglePlay not loaded.
        }
    }
    
    /// <summary>
    /// Sends the same init call with a new showDebug value and ignores isInit, so Java init can run
    /// again each time.
    /// </summary>
    public void setDebugMode(bool showDebug)
    {
        try
        {
            if (obj_GCMFacade != null)
                obj_GCMFacade.Call("init", useBlueBerryServer, REGISTER_SERVER_URL, UNREGISTER_SERVER_URL, SENDER_ID, showDebug);
        }
        catch(Exception)
        {
            // GooglePlay not loaded.
        }
    }

    public void registerGCM()
    {
        if (obj_GCMFacade != null)
            obj_GCMFacade.Call("registerGCM");
    }

    public void unregisterGCM()
    {
        if (obj_GCMFacade != null)
            obj_GCMFacade.Call("unregisterGCM");
    }
    
    /// <summary>
    /// url is forwarded unchecked.
    /// </summary>
    public void openWebView(string url)
    {
        if (obj_GCMFacade != null)
            obj_GCMFacade.Call("openWebView", url);
    }
    
    public void destroy()
    {
        if (obj_GCMFacade != null)
            obj_GCMFacade.Call("destroy");
    }
}
