// Stand-in for the Tapjoy plugin's event listener base: a MonoBehaviour whose Awake a handler overrides.
using UnityEngine;

public class TapjoyEventListener : MonoBehaviour
{
	public virtual void Awake()
	{
	}
}
