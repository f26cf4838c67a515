// Stand-in for the Prime31 plugins' manager base: initialize makes the object named after the manager
// type, holding that component and kept across level loads, so that native messages reach it by name.
using System;
using UnityEngine;

namespace Prime31
{
	public class AbstractManager : MonoBehaviour
	{
		public static void initialize(Type type)
		{
			GameObject managerObject = new GameObject(type.Name);
			managerObject.AddComponent(type);
			DontDestroyOnLoad(managerObject);
		}
	}

	public class MonoBehaviourGUI : MonoBehaviour
	{
	}
}
