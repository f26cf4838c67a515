using UnityEngine;

[System.Serializable]
public class RotateSingleGUI : MonoBehaviour
{
	public int  rotType = 0;			// 0: around itself 1: around reference point 2: around itself after reference rotation
	public float rotAngle = 10.0f;		// the rotate angle
	public Vector2 referencePoint;		// special reference rotation point
	public float referenceAngle = 5.0f; // the angle before rotation
	public bool  referenceParent = false;	// whether let its parent coordination system to be its reference coordination system
	public bool isTexture = true;		//  whether GUITexture

	public Camera popupCamera;			// the reference Camera

	protected Vector2 pivotPoint;		// pivotPoint  
	protected Rect    tempRect;			// temp rotate rectangle
	protected GUIElement   guiComponent;//  GUITexture or GUIText Component
	protected bool beGUIDrawCall = false;		// whether be OnGUI call
	 // for OnGUI functions:it is executed an uncertain number of times per frame,so need use a variable to control execute once in a frame
	protected int lastFrame_GUIDrawCall = 0;	// the last render frame number

	[System.NonSerialized]
	protected static Color COLOR_FOCUSED = new Color(0.8f, 0.8f, 0.8f);
	[System.NonSerialized]
	protected static Color COLOR_NORMAL = new Color(1f, 1f, 1f);
	[System.NonSerialized]
	protected static Color COLOR_DISABLED = new Color(0.5f,0.5f,0.5f);
	[System.NonSerialized]
	protected static Color originalColor = COLOR_NORMAL;

	// Use this for initialization
	public virtual void Awake () {
		// This skips the layout pass, since this component only uses fixed-rect GUI calls.
		useGUILayout = false;
	}
	
	public virtual void Start () {
		if ( isTexture)
			guiComponent = GetComponent<GUITexture>();
		else
			guiComponent = GetComponent<GUIText>();

		// The built-in element is hidden so that only the rotated copy drawn in OnGUI shows.
		guiComponent.enabled = false;
		// A parent reference only matters for types that use referencePoint. The parent's
		// pixelInset centre is flipped into GUI coordinates. For example, with a screen height of
		// 600, a centre at y=100 becomes y=500.
		if ( rotType!=0 && referenceParent)
		{
			// the reference coordination system is its parent GUITest's coordination system.(here let parent be be full-screen(in full-screen AND position reset))
			if ( transform.parent && transform.parent.GetComponent<GUITexture>())
				referencePoint = getpivotPoint(transform.parent.GetComponent<GUITexture>().pixelInset, true);
		}

		// compute the pivot point and rotate ScreenRect;
		calcRotateData(rotType, guiComponent);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}

	//  coordinate transform:convert the coordinate of ScreenRect to GUI  screen coordinate system.ScreenRect is from GetScreenRect of GUIElement
	public virtual Vector2 getpivotPoint(Rect ScreenRect, bool toGUI)
	{
		Vector2 normalPoint = new Vector2(ScreenRect.x+ScreenRect.width/2, ScreenRect.y+ScreenRect.height/2);
		if ( toGUI)
		{
			normalPoint = new Vector2(normalPoint.x, Screen.height-normalPoint.y);
		}
		return normalPoint;
	}
	
	// compute the rotateRect of a originalRect be rotated pivotPoint by rotateAngle
	//  this rotateRect must be in the gui coordinates system
	public virtual Rect rotateRect(Rect originalRect, Vector2 pivotPoint, float rotateAngle)
	{
		// convert it to GUI coordinate system
		originalRect = ScreentoGUI(originalRect);
		
		Vector2 normalPoint = new Vector2(originalRect.x+originalRect.width/2, originalRect.y+originalRect.height/2); // compute the center of the rect
		// The centre is made relative to the pivot, rotated about the z axis, and then shifted
		// back. Width and height are kept, so the rect itself is not turned.
		normalPoint -= pivotPoint;	// vector2		
		Quaternion rotation = Quaternion.AngleAxis( rotateAngle, Vector3.forward);// compute the rotate quaternion
		Vector3 rotatePoint = new Vector3(normalPoint.x, normalPoint.y, 0);
		rotatePoint = rotation*rotatePoint;	// vector3
		normalPoint = pivotPoint + new Vector2(rotatePoint.x, rotatePoint.y);
		
		return new Rect( normalPoint.x-originalRect.width/2, normalPoint.y-originalRect.height/2, originalRect.  width, originalRect.height);
	}
	
	// from ScreenRect to GUI ScreenRect
	public virtual Rect ScreentoGUI(Rect ScreenRect)
	{
		// Text rects are widened by 2 pixels on each side (x-2, width+4, and likewise y and
		// height) so the label is not clipped; textures keep the exact rect. Y flips because GUI
		// space grows downward from the top while screen rects grow upward.
		return new Rect( ScreenRect.x+ (isTexture?0:-2), Screen.height - ScreenRect.height - ScreenRect.y + (isTexture ? 0:-2), ScreenRect.width + (isTexture ? 0: 4), ScreenRect.height + (isTexture ? 0 : 4));
	}
	
	// rotation calculate
	// 		0: rotate itself sepcial point 
	//		1: rotate by reference point
	//		2: rotate by refereceAngle
	public virtual void calcRotateData(int _rotType, GUIElement _guiComponent)
	{
		switch( _rotType)
		{
		case 0:	// rotate with itself
			tempRect = ScreentoGUI( _guiComponent.GetScreenRect() );
			pivotPoint = getpivotPoint(tempRect, false);
			break;
		case 1:	
			tempRect = ScreentoGUI( _guiComponent.GetScreenRect() );
			break;
		case 2:
			// Type 2 first moves the rect by turning its centre around referencePoint by
			// referenceAngle. Then rotAngle is applied around that new centre when drawing.
			tempRect = rotateRect( _guiComponent.GetScreenRect(), referencePoint, referenceAngle);
			pivotPoint = getpivotPoint(tempRect, false);
			break;
		}
	}
	
	// for drawRotateGUI do rotation
	public virtual Vector2 RotateAroundPivot(int _rotType)
	{
		Vector2 normalPoint = new Vector2();
		switch( _rotType)
		{
		case 0:	// rotate with itself
			GUIUtility.RotateAroundPivot(rotAngle, pivotPoint );
			normalPoint = pivotPoint;
			break;
		case 1:	
			GUIUtility.RotateAroundPivot(rotAngle, referencePoint );
			normalPoint = referencePoint;
			break;
		case 2:
			// Type 2 takes the centre of the pre-rotated rect. tempRect is already in GUI space,
			// so no flip is needed here.
			normalPoint = getpivotPoint(tempRect, false);
			GUIUtility.RotateAroundPivot(rotAngle, normalPoint);
			break;
		}
		return normalPoint;
	}
	
	public virtual void drawRotateGUI()
	{
		if ( isTexture)
			GUI.DrawTexture( tempRect,	guiComponent.GetComponent<GUITexture>().texture, ScaleMode.ScaleToFit, true, tempRect.width/tempRect.height);
		else
		{
			GUI.skin.font = guiComponent.GetComponent<GUIText>().font;
			GUI.contentColor = guiComponent.GetComponent<GUIText>().material.color;
			GUI.Label ( tempRect, guiComponent.GetComponent<GUIText>().text);
			// The content colour is restored so that later GUI drawing is not tinted by this
			// label's material colour.
			GUI.contentColor = originalColor;
		}
	}
	
	public virtual bool checkDrawCall()
	{
		// OnGUI runs several times per frame for different events. Drawing only on the first
		// Repaint of each frame keeps the rotation from being applied twice and the element from
		// being drawn twice.
		if (Time.frameCount != lastFrame_GUIDrawCall && Event.current.type == EventType.Repaint)
		{
			lastFrame_GUIDrawCall = Time.frameCount;
			return true;
		}
		else
			return false;
	}
	
	public virtual void OnGUI () {
		if (ConstInstance.isFadeLoadingLevel) // whether in the level-fading-transition
			return;

		if ( checkDrawCall() ) // whether checkeDrawCall
		{
			// Rotate
			RotateAroundPivot( rotType);
			// Draw
			drawRotateGUI();
		}
	}
	
	// Main function 
	public virtual void Main () {
	}
}
