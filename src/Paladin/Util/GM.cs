using System.Collections;using System;
namespace Paladin.Util 
{
	using UnityEngine;
	/// <summary>
	/// Typed wrappers over Unity's Type-based lookups.
	/// </summary>
	public class GM
	{
        public GM()
        {

        }
	    
		public static T[] FindObjectsOfType<T> ()
			// convert from Unity's FindObjectsOfType() function
		{
			// The as-cast yields null when the returned array's runtime type is not T[].
			return UnityEngine.Object.FindObjectsOfType(typeof(T)) as T[];
		}

		public static T GetComponent<T>(Component caller) where T : Component
		// convert from Unity's GetComponent() function
		{
			return caller.GetComponent(typeof(T)) as T;
		}
		
		public static T AddComponent<T>(GameObject parent) where T : Component
			// convert from Unity's AddComponent() function
		{
			return parent.AddComponent(typeof(T)) as T;
		}
		
		public static T[] GetComponentsInChildren<T>(Component parent) where T:Component
		// convert from Unity's GetComponentsInChildren() function
		{
			Component[]		components = parent.GetComponentsInChildren(typeof(T));
			// Each element is as-cast to T. An element of another type would become null instead
			// of throwing.
			return Array.ConvertAll<Component, T>(components, castChildOfComponent<T>);
		}

		public static T[] GetComponentsInChildren<T>(GameObject parent) where T:Component
		// convert from Unity's GetComponentsInChildren() function
		{
			Component[]		components = parent.GetComponentsInChildren(typeof(T));
			return Array.ConvertAll<Component, T>(components, castChildOfGameObject<T>);
		}

		static T castChildOfComponent<T>(Component component) where T:Component
		// type conversion operator, needed by Array.ConvertAll()
		{
			return component as T;
		}
		
		static T castChildOfGameObject<T>(Component component) where T:Component
		// type conversion operator, needed by Array.ConvertAll()
		{
			return component as T;
		}
	}
}
