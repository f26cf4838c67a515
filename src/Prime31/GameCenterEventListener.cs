/*
 * An empty MonoBehaviour in the Prime31 namespace with no members of its own.
 */
using UnityEngine;


namespace Prime31
{
	public class GameCenterEventListener : MonoBehaviour
	{
	
	}
}
