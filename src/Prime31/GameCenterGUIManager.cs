/*
 * An empty subclass of MonoBehaviourGUI, adding no members or behavior.
 */
using UnityEngine;
using Prime31;


namespace Prime31
{
	public class GameCenterGUIManager : MonoBehaviourGUI
	{
	}
}
