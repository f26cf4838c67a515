/*
 * At start, refreshes the screen parameters and then stretches only this object's x scale by the
 * current horizontal factor.
 */
using UnityEngine;

public class GuiRatioFixer : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Paladin.Util.ScreenParameter.updateScale (1);
		
		Vector3 tempscale = transform.localScale;
		// For example, a factor of 1.25 turns an x scale of 2 into 2.5, while y and z stay the
		// same.
		tempscale.x *= Paladin.Util.ScreenParameter.getCurrentScaleX ();
		transform.localScale = tempscale;
	}
}
