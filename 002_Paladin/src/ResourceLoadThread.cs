using System;
using UnityEngine;
using System.Threading;

public class ResourceLoadThread {
	
	bool _loading;
	
	string _resourceName;
	
	GameObject _instance;
	
	public void SetResourceName(string name) {
		_resourceName = name;
	}
	
	public void GetResource() {
		
		_loading = true;
		try {	
			// Exceptions are logged and swallowed, so _instance keeps its previous value and
			// _loading is still cleared.
			_instance = UnityEngine.Object.Instantiate( Resources.Load( _resourceName, typeof(GameObject) ) ) as GameObject;
		}  catch (Exception e) {
			UnityEngine.Debug.Log(" << TEST >> GetResource() Exception:" + e.ToString());
		}
		
		_loading = false;
	}
	
	public bool isLoading() {
		return _loading;
	}
	
	public GameObject getInstance() {
		return _instance;
	}
	
	/// <summary>
	/// This blocks the caller until the load thread ends. It returns the instance, which is null if
	/// nothing was loaded before.
	/// </summary>
	public GameObject run(string name) {
		
		SetResourceName (name);
		
		Thread _thread = new Thread(new ThreadStart(GetResource));
		_thread.Start();
		Thread.Sleep(1);
		_thread.Join();
		
		return getInstance ();
	}
}
