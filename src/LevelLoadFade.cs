using System.Collections;
using UnityEngine;

/// <summary>
/// Darkens the whole screen over fadeLength seconds of frame time, then loads the level.
/// </summary>
public class LevelLoadFade : MonoBehaviour
{
	private Texture2D fadeTexture;
	private float alpha = 0f;
	private bool isFading = false;

	void Awake()
	{
		fadeTexture = new Texture2D(1, 1);
	}

	public void FadeAndLoadLevel(string level, float fadeLength)
	{
		ConstInstance.isFadeLoadingLevel = true;
		StartCoroutine(DoFade(level, fadeLength));
	}

	IEnumerator DoFade(string level, float fadeLength)
	{
		isFading = true;
		alpha = 0f;
		float time = 0f;
		while (time < fadeLength)
		{
			yield return null;
			time += Time.deltaTime;
			alpha = Mathf.Clamp01(time / fadeLength);
		}

		Application.LoadLevel(level);
		isFading = false;
		ConstInstance.isFadeLoadingLevel = false;
		if(Debug.isDebugBuild) Debug.Log("LevelLoadFade loaded " + level);
	}

	void OnGUI()
	{
		if (!isFading)
			return;
		// The alpha rises from 0 to 1 over the fade, so the black texture covers the screen at the end.
		Color originalColor = GUI.color;
		GUI.color = new Color(0f, 0f, 0f, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture, ScaleMode.ScaleToFit, true, (float)Screen.width / Screen.height);
		GUI.color = originalColor;
	}
}
