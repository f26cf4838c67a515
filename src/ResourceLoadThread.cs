using System;
using UnityEngine;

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
	/// This loads on the caller's thread, as the engine runs Load and Instantiate on the main thread
	/// alone. It returns the instance, which is null if nothing was loaded before.
	/// </summary>
	public GameObject run(string name) {
		
		SetResourceName (name);
		
		GetResource ();
		
		return getInstance ();
	}
}
