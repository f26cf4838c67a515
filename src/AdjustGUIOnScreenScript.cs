/*
 * Moves and resizes a GUITexture's pixelInset or a GUIText's pixelOffset so that a layout authored
 * for a native screen size fits the current screen. Awake records the authored center, size and
 * pivot in the tex* fields. CalcAdjustGUI then maps those values through the ScreenParameter scale
 * and offset values, using full-screen, pivot, screen-edge, base-scale or crop placement. When
 * localScale is not 1, ScaleGUI resizes the placed rect around an anchor, and setScale repeats
 * that step at runtime. Placement reads the recorded tex* values rather than the component's live
 * rect, so Awake must record them before CalcAdjustGUI runs.
 */
using UnityEngine;
using Paladin.Util;

public class AdjustGUIOnScreenScript : MonoBehaviour {
	
	private AdjustMode adjustMode = AdjustMode.pixel;
	
	/// <summary>
	/// Chooses whether the GUITexture's pixelInset or the GUIText's pixelOffset is read and
	/// written; the chosen component must be on the same GameObject.
	/// </summary>
	public AdjustComponent adjustType = AdjustComponent.guiTexture;
	
	/// <summary>
	/// RefHeight and RefWidth call updateScale with 1 or 2 and copy the Y or X current scale into
	/// texScale, which is used only by the pivot case of ScaleGUI; ScaleNone and RefBoth leave
	/// texScale unchanged.
	/// </summary>
	public ScaleType scaleMode = ScaleType.RefHeight;
	/// <summary>
	/// Extra size factor applied after placement; at 1, Awake skips ScaleGUI.
	/// </summary>
	public float localScale = 1f;
	public Scale_Alignment scaleAligmentType = Scale_Alignment.center;
	
	/// <summary>
	/// Used only for a GUITexture when fullScreen, usePivot, useScreenPosition and useBaseScale are
	/// all false.
	/// </summary>
	public CropMode cropMode = CropMode.None;
	/// <summary>
	/// For a texture the flags are checked in order fullScreen, usePivot, useScreenPosition,
	/// useBaseScale, and the first one set wins; a GUIText ignores fullScreen and usePivot.
	/// </summary>
	public bool fullScreen = false;
	public bool useScreenPosition = false;
	public bool useBaseScale = false;
	public Screen_Alignment screenAligment = Screen_Alignment.center;
	public bool usePivot = false;
	/// <summary>
	/// Authored offset from the pixelInset origin; CalcAdjustGUI rescales it in place to screen
	/// pixels, and ScaleGUI's pivot case relies on that rescaled value.
	/// </summary>
	public Vector2 aligmentPivot = Vector2.zero;
	
	/// <summary>
	/// The tex* fields hold the authored values recorded in Awake. For a texture the center is the
	/// rect center, or the origin plus the pivot; for a text it is the pixelOffset.
	/// </summary>
	[HideInInspector]
	public float texCenterX;
	[HideInInspector]
	public float texCenterY;
	[HideInInspector]
	public float texWidth;
	[HideInInspector]
	public float texHeight;
	[HideInInspector]
	public Vector2 texAligmentPivot = Vector2.zero;
	[HideInInspector]
	public float texScale;
	
	/// <summary>
	/// Scaled texture height minus Screen.height for the vertical crop modes; it is negative when
	/// the texture is shorter than the screen and stays 0 for the other modes.
	/// </summary>
	private float cropValue = 0.0f;
	
	public void Awake() {
		if (adjustMode == AdjustMode.pixel) {
			switch (adjustType) {
				case AdjustComponent.guiTexture:
					// Clamp stops texels at one edge from being sampled across to the opposite
					// edge at the borders.
					if (GetComponent<GUITexture>().texture) {
						GetComponent<GUITexture>().texture.wrapMode = TextureWrapMode.Clamp;
					}
					if (usePivot) {
						texAligmentPivot = aligmentPivot;
						// With a pivot, the center is the origin plus the pivot; for example,
						// inset x 100 and pivot x 20 give texCenterX 120.
						texCenterX = GetComponent<GUITexture>().pixelInset.x + texAligmentPivot.x;
						texCenterY = GetComponent<GUITexture>().pixelInset.y + texAligmentPivot.y;
					} else {
					
						// For example, inset (100, 50, 200, 80) gives a center of (200, 90).
						texCenterX = GetComponent<GUITexture>().pixelInset.x + GetComponent<GUITexture>().pixelInset.width/2;
						texCenterY = GetComponent<GUITexture>().pixelInset.y + GetComponent<GUITexture>().pixelInset.height/2;
					}
					texWidth = GetComponent<GUITexture>().pixelInset.width;
					texHeight = GetComponent<GUITexture>().pixelInset.height;
					
					// A zero size stays zero after scaling; the warning is logged only in debug
					// builds.
					if (texHeight == 0 || texWidth == 0) { 
						if (Debug.isDebugBuild) {
							Debug.Log("<<"+this.name+">> Warning: texture width and height should be greater than 0");
						}
					}
					break;
					
				case AdjustComponent.guiText:
					// A text has no size, so texWidth and texHeight are not set here; the text
					// paths in CalcAdjustGUI and CalcBaseScalePosition use only the center.
					texCenterX = GetComponent<GUIText>().pixelOffset.x;
					texCenterY = GetComponent<GUIText>().pixelOffset.y;
					break;
			}

		}
			
		// Placement must come first because ScaleGUI measures its anchor shift from the pixelInset
		// written here.
		CalcAdjustGUI();	
			
		if (localScale != 1f) {
			ScaleGUI();
		}

		
	}
	
	public void Start() {
	}

	public void CalcAdjustGUI() {
		switch(this.scaleMode)
		{
			case ScaleType.ScaleNone:
				break;
			case ScaleType.RefHeight:
				ScreenParameter.updateScale(1);
				texScale = ScreenParameter.getCurrentScaleY();
				break;
			case ScaleType.RefWidth:
				ScreenParameter.updateScale(2);
				texScale = ScreenParameter.getCurrentScaleX();
				break;
			case ScaleType.RefBoth:
				break;
		}
		switch (this.adjustType) {
			case AdjustComponent.guiTexture:
				if (fullScreen) {
					GetComponent<GUITexture>().pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
				} else if (usePivot) {
					// The pivot is converted to screen pixels before it is subtracted. For
					// example, offset 0, scale 2, texCenterX 120 and pivot 20 give x = 240 - 40 =
					// 200.
					aligmentPivot.x = aligmentPivot.x * ScreenParameter.getCurrentScaleX();
					aligmentPivot.y = aligmentPivot.y * ScreenParameter.getCurrentScaleY();
					GetComponent<GUITexture>().pixelInset = new Rect(ScreenParameter.getCurrentOffsetX() + texCenterX * ScreenParameter.getCurrentScaleX() - aligmentPivot.x, ScreenParameter.getCurrentOffsetY() + texCenterY * ScreenParameter.getCurrentScaleY() - aligmentPivot.y, texWidth*ScreenParameter.getCurrentScaleX(), texHeight*ScreenParameter.getCurrentScaleY());
					
				} else if (useScreenPosition) {
					Vector2 texturePos = CalcScreenPosition();
					GetComponent<GUITexture>().pixelInset = new Rect(texturePos.x, texturePos.y, texWidth*ScreenParameter.getCurrentScaleX(), texHeight*ScreenParameter.getCurrentScaleY());
				} else if (useBaseScale) {
					Vector2 texturePos = CalcBaseScalePosition(AdjustComponent.guiTexture);
					GetComponent<GUITexture>().pixelInset = new Rect(texturePos.x, texturePos.y, texWidth*ScreenParameter.getCurrentScaleX(), texHeight*ScreenParameter.getCurrentScaleY());
				} else {
					CalcCropModePosition();
				}
				break;
				
			case AdjustComponent.guiText:
				if (useScreenPosition) {
					// This branch uses the real scale and no offset, so the text keeps its native
					// position multiplied by the real scale.
					GetComponent<GUIText>().pixelOffset = new Vector2(texCenterX * ScreenParameter.getRealScaleX(), texCenterY * ScreenParameter.getRealScaleY());
				} else if (useBaseScale) {
					GetComponent<GUIText>().pixelOffset = CalcBaseScalePosition(AdjustComponent.guiText);
				} else {
					GetComponent<GUIText>().pixelOffset = new Vector2(ScreenParameter.getCurrentOffsetX() + texCenterX * ScreenParameter.getCurrentScaleX(), ScreenParameter.getCurrentOffsetY() + texCenterY * ScreenParameter.getCurrentScaleY());
				}

				// The font size is rescaled only for this one font name; the int cast truncates,
				// and a size of 0 stays 0.
				if(GetComponent<GUIText>().font.name == "SeoulNamsan"){
					GetComponent<GUIText>().fontSize = (int)(GetComponent<GUIText>().fontSize * ScreenParameter.getCurrentScaleX());
				}
				break;
		}
	}
	
	
	/// <summary>
	/// Returns the lower-left corner of the scaled rect. By default the corner is the offset plus
	/// the scaled center minus half the scaled size. The single-side alignments keep the center's
	/// distance from that edge at native distance times the real scale. The corner alignments
	/// instead keep the rect's horizontal edge at that scaled distance, while keeping the vertical
	/// center distance. Center and pivot keep the default.
	/// </summary>
	private Vector2 CalcScreenPosition()
	{
		Vector2 ret = new Vector2();
		
		ret.x = ScreenParameter.getCurrentOffsetX() + texCenterX * ScreenParameter.getCurrentScaleX() - texWidth * ScreenParameter.getCurrentScaleX()/2;
		ret.y = ScreenParameter.getCurrentOffsetY() + texCenterY * ScreenParameter.getCurrentScaleY() - texHeight *  ScreenParameter.getCurrentScaleY()/2;
		
		switch (this.screenAligment) {
			case Screen_Alignment.center:
				break;
				
			// For example, texCenterX 100, texWidth 40, real scale 2 and current scale 1.5 give x
			// = 80*2 + 40*0.5/2 = 170; the width is 60, so the center lands at 200 = 100*2.
			case Screen_Alignment.left:
				ret.x = (texCenterX - texWidth / 2)*ScreenParameter.getRealScaleX() + texWidth * (ScreenParameter.getRealScaleX() - ScreenParameter.getCurrentScaleX()) / 2;
				break;
				
			case Screen_Alignment.right:
				// Expanding the terms puts the center at Screen.width - (native width -
				// texCenterX) * real scale.
				ret.x = Screen.width - (ScreenParameter.getNativeScreenWidth() - (texCenterX + texWidth / 2)) * ScreenParameter.getRealScaleX() - texWidth * ScreenParameter.getRealScaleX() + (texWidth * (ScreenParameter.getRealScaleX() - ScreenParameter.getCurrentScaleX())) / 2;
				break;
				
			case Screen_Alignment.up:
				ret.y = Screen.height - (ScreenParameter.getNativeScreenHeight() - (texCenterY + texHeight / 2)) * ScreenParameter.getRealScaleY() - texHeight * ScreenParameter.getRealScaleY() + texHeight * (ScreenParameter.getRealScaleY() - ScreenParameter.getCurrentScaleY()) / 2; 
				break;
				
				
			case Screen_Alignment.down:
				ret.y = (texCenterY - texHeight / 2)*ScreenParameter.getRealScaleY() + texHeight*(ScreenParameter.getRealScaleY()-ScreenParameter.getCurrentScaleY())/2;
				break;
				
			case Screen_Alignment.left_up:
				// Here the left edge, not the center, lands at the native left edge times the real
				// scale.
				ret.x = (texCenterX - texWidth / 2)*ScreenParameter.getRealScaleX();
				ret.y = Screen.height - (ScreenParameter.getNativeScreenHeight() - (texCenterY + texHeight / 2)) * ScreenParameter.getRealScaleY() - texHeight * ScreenParameter.getRealScaleY() + (texHeight * (ScreenParameter.getRealScaleY() - ScreenParameter.getCurrentScaleY())) / 2; 
				break;
				
			case Screen_Alignment.left_down:
				ret.x = (texCenterX - texWidth / 2)*ScreenParameter.getRealScaleX();
				ret.y = (texCenterY - texHeight / 2)*ScreenParameter.getRealScaleY() + texHeight*(ScreenParameter.getRealScaleY()-ScreenParameter.getCurrentScaleY())/2;
				break;
				
			case Screen_Alignment.right_up:
				// The right edge lands at Screen.width minus the native right-edge gap times the
				// real scale.
				ret.x = Screen.width - (ScreenParameter.getNativeScreenWidth() - (texCenterX + texWidth / 2)) * ScreenParameter.getRealScaleX() - texWidth * ScreenParameter.getCurrentScaleX();
				ret.y = Screen.height - (ScreenParameter.getNativeScreenHeight() - (texCenterY + texHeight / 2)) * ScreenParameter.getRealScaleY() - texHeight * ScreenParameter.getRealScaleY() + (texHeight * (ScreenParameter.getRealScaleY() - ScreenParameter.getCurrentScaleY())) / 2; 
				break;
				
			case Screen_Alignment.right_down:
				ret.x = Screen.width - (ScreenParameter.getNativeScreenWidth() - (texCenterX + texWidth / 2)) * ScreenParameter.getRealScaleX() - texWidth * ScreenParameter.getCurrentScaleX() ;
				ret.y = (texCenterY - texHeight / 2)*ScreenParameter.getRealScaleY() + texHeight*(ScreenParameter.getRealScaleY()-ScreenParameter.getCurrentScaleY())/2;
				break;
			case Screen_Alignment.pivot:
				break;
		}
		return ret;
	}
	

	/// <summary>
	/// Adds no screen offset. A texture gets its lower-left corner and a text gets its center
	/// point. Only right alignment changes the result.
	/// </summary>
	private Vector2 CalcBaseScalePosition(AdjustComponent adjust)
	{
		Vector2 ret = new Vector2();
		
		if (adjust == AdjustComponent.guiTexture) {
			ret.x = texCenterX * ScreenParameter.getCurrentScaleX() - texWidth * ScreenParameter.getCurrentScaleX()/2;
			ret.y = texCenterY * ScreenParameter.getCurrentScaleY() - texHeight *  ScreenParameter.getCurrentScaleY()/2;
		} else {
			ret.x = texCenterX * ScreenParameter.getCurrentScaleX();
			ret.y = texCenterY * ScreenParameter.getCurrentScaleY();
		}
		
		switch (this.screenAligment) {
			case Screen_Alignment.center:
				break;
				
			case Screen_Alignment.left:
				break;
				
			case Screen_Alignment.right:
				// Keeps the gap to the right edge of the scaled native width. For example, native
				// width 960, scale 1 and x 900 give a gap of 60, so on a 1136-wide screen x
				// becomes 1076.
				float newWidth = ScreenParameter.getNativeScreenWidth() * ScreenParameter.getCurrentScaleX() - ret.x;
				ret.x = Screen.width - newWidth;
				break;
				
			case Screen_Alignment.up:
				break;
				
				
			case Screen_Alignment.down:
				break;
				
			case Screen_Alignment.left_up:
				break;
				
			case Screen_Alignment.left_down:
				break;
				
			case Screen_Alignment.right_up:
				break;
				
			case Screen_Alignment.right_down:
				break;
			case Screen_Alignment.pivot:
				break;

		}
		return ret;
	}
	
	/// <summary>
	/// Vertical modes store the overflow in cropValue. Left, Right, Center_Left and Center_Right
	/// leave both the pixelInset and cropValue unchanged.
	/// </summary>
	private void CalcCropModePosition() {
		switch (cropMode) {
			case CropMode.None:
				GetComponent<GUITexture>().pixelInset = new Rect(ScreenParameter.getCurrentOffsetX() + texCenterX * ScreenParameter.getCurrentScaleX() - texWidth * ScreenParameter.getCurrentScaleX()/2, ScreenParameter.getCurrentOffsetY() + texCenterY * ScreenParameter.getCurrentScaleY() - texHeight *  ScreenParameter.getCurrentScaleY()/2, texWidth *ScreenParameter.getCurrentScaleX(), texHeight*ScreenParameter.getCurrentScaleY());
				break;
				
			case CropMode.Up:
				// At y 0 the rect starts at the inset origin, so the overflow extends past
				// Screen.height; for example, a scaled height of 1200 on a 960-high screen gives
				// 240.
				GetComponent<GUITexture>().pixelInset = new Rect(0, 0, texWidth *ScreenParameter.getCurrentScaleX(), texHeight*ScreenParameter.getCurrentScaleY());
				cropValue = texHeight*ScreenParameter.getCurrentScaleY() - Screen.height;
				break;

			case CropMode.Down:
				// Top edge on Screen.height, so the overflow hangs below 0.
				GetComponent<GUITexture>().pixelInset = new Rect(ScreenParameter.getCurrentOffsetX() + texCenterX * ScreenParameter.getCurrentScaleX() - texWidth * ScreenParameter.getCurrentScaleX()/2, Screen.height - texHeight*ScreenParameter.getCurrentScaleY(), texWidth *ScreenParameter.getCurrentScaleX(), texHeight*ScreenParameter.getCurrentScaleY());
				cropValue = texHeight*ScreenParameter.getCurrentScaleY() - Screen.height;
				break;

			case CropMode.Left:
				break;

			case CropMode.Right:
				break;

			case CropMode.Center:
				// Centered on both axes, so the overflow is split evenly and cropValue is half of
				// it; for example, 240 of overflow gives y -120 and cropValue 120.
				GetComponent<GUITexture>().pixelInset = new Rect((Screen.width - texWidth *ScreenParameter.getCurrentScaleX())/2, -(texHeight*ScreenParameter.getCurrentScaleY() - Screen.height)/2, texWidth *ScreenParameter.getCurrentScaleX(), texHeight*ScreenParameter.getCurrentScaleY());
				cropValue = (texHeight*ScreenParameter.getCurrentScaleY() - Screen.height)/2;
				break;

			case CropMode.Center_Up:
				GetComponent<GUITexture>().pixelInset = new Rect((Screen.width - texWidth * ScreenParameter.getCurrentScaleX())/2, 0, texWidth * ScreenParameter.getCurrentScaleX(), texHeight*ScreenParameter.getCurrentScaleY());
				cropValue = texHeight*ScreenParameter.getCurrentScaleY() - Screen.height;
				break;

			case CropMode.Center_Down:
				GetComponent<GUITexture>().pixelInset = new Rect((Screen.width - texWidth * ScreenParameter.getCurrentScaleX())/2, Screen.height - texHeight*ScreenParameter.getCurrentScaleY(), texWidth *ScreenParameter.getCurrentScaleX(), texHeight*ScreenParameter.getCurrentScaleY());
				cropValue = texHeight*ScreenParameter.getCurrentScaleY() - Screen.height;
				break;

			case CropMode.Center_Left:
				break;

			case CropMode.Center_Right:
				break;
		}
	}

	private void ScaleGUI() {
		ScaleGUI(scaleAligmentType);
	}
	
	/// <summary>
	/// The new size comes from the recorded size times the current scale and localScale, not from
	/// the live rect, so repeated calls do not compound. changedX and changedY shift the origin so
	/// the chosen anchor stays fixed; for example, a center anchor moving from width 200 to 300
	/// gives changedX -50. Storing the alignment makes later setScale(scale) calls reuse it.
	/// </summary>
	private void ScaleGUI(Scale_Alignment alignment) {
		if (adjustType == AdjustComponent.guiTexture && (!fullScreen)) {
			float width = (texWidth * ScreenParameter.getCurrentScaleX() * localScale);
			float height = (texHeight * ScreenParameter.getCurrentScaleY() * localScale);
			
			float changedX = 0f;
			float changedY = 0f;
			
			scaleAligmentType = alignment;

			switch (this.scaleAligmentType) {
				case Scale_Alignment.center:
					changedX = (GetComponent<GUITexture>().pixelInset.width - width) / 2f;
					changedY = (GetComponent<GUITexture>().pixelInset.height - height) / 2f;
					break;

				case Scale_Alignment.left:
					changedY = (GetComponent<GUITexture>().pixelInset.height - height) / 2f;
					break;

				case Scale_Alignment.right:
					changedX = GetComponent<GUITexture>().pixelInset.width - width;
					changedY = (GetComponent<GUITexture>().pixelInset.height - height) / 2f;
					break;

				case Scale_Alignment.up:
					changedX = (GetComponent<GUITexture>().pixelInset.width - width) / 2f;
					changedY = GetComponent<GUITexture>().pixelInset.height - height;
					break;

				case Scale_Alignment.down:
					changedX = (GetComponent<GUITexture>().pixelInset.width - width) / 2f;
					break;

				case Scale_Alignment.left_up:
					changedY = GetComponent<GUITexture>().pixelInset.height - height;
					break;
				
				case Scale_Alignment.left_down:
					break;

				case Scale_Alignment.right_up:
					changedX = GetComponent<GUITexture>().pixelInset.width - width;
					changedY = GetComponent<GUITexture>().pixelInset.height - height;
					break;
				
				case Scale_Alignment.right_down:
					changedX = GetComponent<GUITexture>().pixelInset.width - width;
					break;
				
				case Scale_Alignment.pivot:
					// Moves the origin by the old screen pivot minus the new one so the pivot
					// point stays put, then stores the new pivot for the next call.
					changedX = aligmentPivot.x - (texAligmentPivot.x * texScale * localScale);
					changedY = aligmentPivot.y - (texAligmentPivot.y * texScale * localScale);
					aligmentPivot = texAligmentPivot * texScale * localScale;
					break;
			}
			GetComponent<GUITexture>().pixelInset = new Rect(GetComponent<GUITexture>().pixelInset.x + changedX, GetComponent<GUITexture>().pixelInset.y + changedY, width, height);
		}
	}
	
	public void setScale(float scale) {
		setScale(scale, this.scaleAligmentType);
	}
	
	public void setScale(float scale, Scale_Alignment alignment) {
		// An equal scale returns early, so a new alignment passed with the same scale is not
		// applied.
		if (this.localScale == scale) {
			return;
		}
		this.localScale = scale;
		ScaleGUI(alignment);
	}
	
	/// <summary>
	/// Returns 0 until a vertical crop mode has run.
	/// </summary>
	public float getCropValue() {
		return cropValue;
	}
	
	public enum AdjustComponent {guiTexture, guiText};
	
	public enum AdjustMode {pixel, position};
	
	public enum CropMode {None, Up, Down, Left, Right, Center, Center_Up, Center_Down, Center_Left, Center_Right};
	
	public enum ScaleType {ScaleNone, RefHeight, RefWidth, RefBoth};
	
	public enum Scale_Alignment {center, left, right, up, down, left_up, left_down, right_up, right_down, pivot};
	
	public enum Screen_Alignment {center, left, right, up, down, left_up, left_down, right_up, right_down, pivot};
}
