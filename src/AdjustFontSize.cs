/*
 * Loads a font and its matching material for the attached GUIText from a two-row path table,
 * picking the column from the screen-derived size plus FontSize, and tints it FontColor.
 */
using UnityEngine;
using Paladin.Util;

public class AdjustFontSize : MonoBehaviour {
	
	public int FontSize = 0;
	public Color FontColor = Color.black;
	
	void Awake()
	{
		GetComponent<GUIText>().fontSize = 0;
		
		ScreenParameter.updateScale(1);
		
		GetComponent<GUIText>().font = (Font)Resources.Load(ConstParameter.CUSTOM_FONT[0, ScreenParameter.getCustomFontSize() + FontSize]);
	
		GetComponent<GUIText>().material = (Material)Resources.Load(ConstParameter.CUSTOM_FONT[1, ScreenParameter.getCustomFontSize() + FontSize]);
		GetComponent<GUIText>().material.color = FontColor;
	
	}
}
