/*
 * On Awake, asks the shared fade helper to fade into the MainMenu level.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuLoader : UnityEngine.MonoBehaviour
{
	public virtual void Awake()
	{
		ConstInstance.instance.levelLoadFade.FadeAndLoadLevel("MainMenu", 0.5f);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
