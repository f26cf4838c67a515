using UnityEngine;

/// <summary>
/// The one object named ConstInstance, made on first use and kept across level loads. It holds the
/// level fade; isFadeLoadingLevel is true from FadeAndLoadLevel until the level has loaded.
/// </summary>
public class ConstInstance : MonoBehaviour
{
	public static bool isFadeLoadingLevel = false;

	private static ConstInstance _instance;

	public LevelLoadFade levelLoadFade;

	public static ConstInstance instance
	{
		get
		{
			if (!_instance)
			{
				GameObject obj = new GameObject("ConstInstance");
				DontDestroyOnLoad(obj);
				_instance = obj.AddComponent<ConstInstance>();
			}
			return _instance;
		}
	}

	void Awake()
	{
		levelLoadFade = gameObject.AddComponent<LevelLoadFade>();
	}
}
