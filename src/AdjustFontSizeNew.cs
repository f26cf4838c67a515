/*
 * Loads the attached GUIText's font and material from the ALL_CUSTOM_FONT table chosen by
 * fontKind, with the column set by the screen-derived size plus FontSize; the tint applies only
 * when isUseColor is set.
 */
using UnityEngine;
using Paladin.Util;

public class AdjustFontSizeNew : MonoBehaviour {
	
	public int FontSize = 0;
	public bool isUseColor = false;
	public CUSTOMFONT_KIND fontKind = CUSTOMFONT_KIND.Number;
	/// <summary>
	/// The declaration order matters because (int)fontKind indexes ALL_CUSTOM_FONT: Normal is 0 and
	/// Number is 1.
	/// </summary>
	public enum CUSTOMFONT_KIND {Normal, Number};
	public Color FontColor = Color.black;
	
	void Awake()
	{
		if (Debug.isDebugBuild) Debug.Log("<<" + this.name + ">> DYNAMIC_LOADING Font");
		GetComponent<GUIText>().fontSize = 0;
		
		ScreenParameter.updateScale(1);
		
		GetComponent<GUIText>().font = (Font)Resources.Load(ConstParameter.ALL_CUSTOM_FONT[(int)fontKind][0, ScreenParameter.getCustomFontSize() + FontSize]);
	
		GetComponent<GUIText>().material = (Material)Resources.Load(ConstParameter.ALL_CUSTOM_FONT[(int)fontKind][1, ScreenParameter.getCustomFontSize() + FontSize]);
		
		if (isUseColor) GetComponent<GUIText>().material.color = FontColor;
	}
}
