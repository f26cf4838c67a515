/*
 * Checks the screen-layout components against a 960 by 640 design: the fade, rotated GUI drawing
 * and the scripts that rescale fonts, insets and offsets. Each test sets Screen or shared flags,
 * adds components, runs frames through Host, then compares Host.draws or the resulting pixelInset,
 * pixelOffset and font names with numbers worked from the scale ratios.
 */
using System;
using Paladin.Util;
using UnityEngine;
using Xunit;

public class ScreenTests : EngineTest
{
	[Fact]
	public void MainMenuLoaderFadesThenLoadsMainMenu()
	{
		new GameObject("Loader").AddComponent<MainMenuLoader>();
		Assert.True(ConstInstance.isFadeLoadingLevel);
		Host.Frames(20);
		Assert.True(ConstInstance.isFadeLoadingLevel);
		Assert.Equal("", Application.loadedLevelName);
		// After twenty frames the fade is one rect over the whole 960 by 640 screen, mostly
		// opaque.
		Host.Draw fade = Assert.Single(Host.draws);
		Assert.Equal(new Rect(0, 0, 960, 640), fade.rect);
		Assert.InRange(fade.color.a, 0.7f, 0.9f);
		// Ten frames more end the fade: MainMenu loads, the flag clears and the loader's object is
		// gone.
		Host.Frames(10);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.False(ConstInstance.isFadeLoadingLevel);
		Assert.Null(GameObject.Find("Loader"));
	}

	private static RotateSingleGUI rotated(GameObject go, Rect inset)
	{
		go.AddComponent<GUITexture>().pixelInset = inset;
		return go.AddComponent<RotateSingleGUI>();
	}

	private static void near(float expected, float actual)
	{
		Assert.InRange(actual, expected - 0.01f, expected + 0.01f);
	}

	[Fact]
	public void RotateSingleGUIDrawsTheHiddenTextureOnceAFrameRotatedAboutItself()
	{
		GameObject go = new GameObject("Rotated");
		RotateSingleGUI rot = rotated(go, new Rect(100, 200, 50, 40));
		rot.rotAngle = 30f;
		Host.Frame();
		Assert.False(go.GetComponent<GUITexture>().enabled);
		Host.Draw draw = Assert.Single(Host.draws);
		// pixelInset counts y up from the bottom, GUI space down from the top: on the 640-high
		// screen y 200 with height 40 becomes 640 - 200 - 40 = 400, and the pivot is the centre,
		// (125, 420).
		Assert.Equal(new Rect(100, 400, 50, 40), draw.rect);
		Assert.Equal(30f, draw.angle);
		Assert.Equal(new Vector2(125, 420), draw.pivot);
		rot.OnGUI();
		Assert.Single(Host.draws);

		// While a level is fading nothing is drawn; the static flag is restored in finally.
		ConstInstance.isFadeLoadingLevel = true;
		try {
			Host.Frame();
			Assert.Empty(Host.draws);
		} finally {
			ConstInstance.isFadeLoadingLevel = false;
		}
	}

	[Fact]
	public void RotateSingleGUITurnsAboutTheParentsCentre()
	{
		GameObject parent = new GameObject("Parent");
		parent.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 960, 640);
		GameObject moved = new GameObject("Moved");
		moved.transform.parent = parent.transform;
		RotateSingleGUI type2 = rotated(moved, new Rect(580, 270, 20, 20));
		type2.rotType = 2;
		type2.referenceParent = true;
		type2.referenceAngle = 90f;
		GameObject about = new GameObject("About");
		about.transform.parent = parent.transform;
		RotateSingleGUI type1 = rotated(about, new Rect(0, 0, 10, 10));
		type1.rotType = 1;
		type1.referenceParent = true;
		Host.Frame();

		// (590, 360) in GUI space turns a quarter about (480, 320) to (440, 430), and then about itself.
		Assert.Equal(new Vector2(480, 320), type2.referencePoint);
		// Moved's inset gives a GUI top of 640 - 270 - 20 = 350, so its centre is (590, 360); the
		// drawn 20 by 20 rect is centred on the turned point.
		Host.Draw draw = Host.draws[0];
		near(430, draw.rect.x);
		near(420, draw.rect.y);
		near(440, draw.pivot.x);
		near(430, draw.pivot.y);
		Assert.Equal(10f, draw.angle);
		// Type 1 keeps its own place, y = 640 - 0 - 10 = 630, and turns about the parent's centre
		// instead of its own.
		Assert.Equal(new Rect(0, 630, 10, 10), Host.draws[1].rect);
		Assert.Equal(new Vector2(480, 320), Host.draws[1].pivot);
	}

	[Fact]
	public void RotateSingleGUIDrawsTextWithItsFontAndColourThenRestoresTheColour()
	{
		GameObject go = new GameObject("Label");
		GUIText text = go.AddComponent<GUIText>();
		text.text = "Paladin";
		text.font = (Font)Resources.Load("Font/Conundrum_64");
		text.material = (Material)Resources.Load("Font/Material_Conundrum_64");
		text.material.color = new Color(1, 0, 0);
		text.pixelOffset = new Vector2(10, 20);
		go.AddComponent<RotateSingleGUI>().isTexture = false;
		Host.Frame();
		Host.Draw draw = Assert.Single(Host.draws);
		Assert.Equal("Paladin", draw.content);
		Assert.Same(text.font, draw.font);
		Assert.Equal(new Color(1, 0, 0), draw.color);
		// The 4 by 4 rect is centred on the offset turned to GUI space: (10, 640 - 20) = (10,
		// 620).
		Assert.Equal(new Rect(8, 618, 4, 4), draw.rect);
		Assert.Equal(new Color(1, 1, 1), GUI.contentColor);
	}

	// The component starts with its settings, as a scene hands them in before Awake.
	private static T started<T>(GameObject go, Action<T> settings) where T : Component
	{
		go.SetActive(false);
		T component = go.AddComponent<T>();
		settings(component);
		go.SetActive(true);
		return component;
	}

	[Fact]
	public void AdjustFontSizeLoadsTheScreensFontAndTintsIt()
	{
		Screen.SetResolution(1920, 1280, true);
		GameObject go = new GameObject("Text");
		GUIText text = go.AddComponent<GUIText>();
		text.fontSize = 12;
		started<AdjustFontSize>(go, a => { a.FontSize = 2; a.FontColor = new Color(0, 1, 0); });
		// At 1280 high with FontSize 2 the font is Conundrum_86; its material is tinted with
		// FontColor, and fontSize 0 leaves the size to the font.
		Assert.Equal("Conundrum_86", text.font.name);
		Assert.Equal("Material_Conundrum_86", text.material.name);
		Assert.Equal(new Color(0, 1, 0), text.material.color);
		Assert.Equal(0, text.fontSize);
	}

	[Fact]
	public void AdjustFontSizeNewPicksTheTableAndTintsOnlyWhenAsked()
	{
		Screen.SetResolution(1920, 1280, true);
		GUIText number = new GameObject("Number").AddComponent<GUIText>();
		started<AdjustFontSizeNew>(number.gameObject, a => { a.FontSize = 2; a.FontColor = new Color(0, 1, 0); });
		Assert.Equal("Number_60", number.font.name);
		Assert.Equal("Material_Number_60", number.material.name);
		Assert.Equal(new Color(1, 1, 1), number.material.color);

		Screen.SetResolution(480, 320, true);
		GUIText normal = new GameObject("Normal").AddComponent<GUIText>();
		started<AdjustFontSizeNew>(normal.gameObject, a => { a.fontKind = AdjustFontSizeNew.CUSTOMFONT_KIND.Normal; a.isUseColor = true; a.FontColor = new Color(0, 1, 0); });
		Assert.Equal("Conundrum_43", normal.font.name);
		Assert.Equal(new Color(0, 1, 0), normal.material.color);
	}

	[Fact]
	public void ScreenClassesFollowTheHeight()
	{
		int[] heights = { 960, 640, 480, 479 };
		string[] fonts = { "Conundrum_106", "Conundrum_64", "Conundrum_53", "Conundrum_43" };
		// Only the height picks the font: 479 is one below 480 and drops a class, from
		// Conundrum_53 to Conundrum_43.
		for (int i = 0; i < heights.Length; i++) {
			Screen.SetResolution(960, heights[i], true);
			GUIText text = new GameObject("Text").AddComponent<GUIText>();
			text.gameObject.AddComponent<AdjustFontSize>();
			Assert.Equal(fonts[i], text.font.name);
		}
	}

	private static AdjustGUIOnScreenScript placed(Rect inset, Action<AdjustGUIOnScreenScript> settings)
	{
		GameObject go = new GameObject("Placed");
		go.AddComponent<GUITexture>().pixelInset = inset;
		return started(go, settings);
	}

	private static Rect inset(AdjustGUIOnScreenScript script)
	{
		return script.GetComponent<GUITexture>().pixelInset;
	}

	[Fact]
	public void AdjustGUIOnScreenScriptKeepsTheAspectInsideTheLetterbox()
	{
		Screen.SetResolution(1920, 960, true);
		AdjustGUIOnScreenScript script = placed(new Rect(800, 300, 100, 40), s => {});
		// The design is scaled by the smaller ratio, 960 / 640 = 1.5, and centred: x = 800 × 1.5 +
		// (1920 - 1440) / 2 = 1440, y = 450, size 150 by 60.
		Assert.Equal(new Rect(1440, 450, 150, 60), inset(script));
		Assert.Equal(new Rect(0, 0, 1920, 960), inset(placed(new Rect(1, 2, 3, 4), s => s.fullScreen = true)));
		// RefWidth scales by 1920 / 960 = 2 instead and centres the overflowing height: y = 300 ×
		// 2 + (960 - 1280) / 2 = 440.
		Assert.Equal(new Rect(1600, 440, 200, 80), inset(placed(new Rect(800, 300, 100, 40), s => s.scaleMode = AdjustGUIOnScreenScript.ScaleType.RefWidth)));
	}

	[Fact]
	public void AdjustGUIOnScreenScriptAlignsToTheScreensEdges()
	{
		Screen.SetResolution(1920, 960, true);
		Rect right = new Rect(800, 300, 100, 40);
		Assert.Equal(1625f, inset(placed(right, s => { s.useScreenPosition = true; s.screenAligment = AdjustGUIOnScreenScript.Screen_Alignment.right; })).x);
		Assert.Equal(1650f, inset(placed(right, s => { s.useScreenPosition = true; s.screenAligment = AdjustGUIOnScreenScript.Screen_Alignment.right_down; })).x);
		Assert.Equal(new Rect(25, 450, 150, 60), inset(placed(new Rect(0, 300, 100, 40), s => { s.useScreenPosition = true; s.screenAligment = AdjustGUIOnScreenScript.Screen_Alignment.left; })));
		// With useBaseScale the right-hand gap scales with the size: 960 - 900 = 60 becomes 90, so
		// x = 1920 - 90 - 150 = 1680.
		Assert.Equal(new Rect(1680, 450, 150, 60), inset(placed(right, s => { s.useBaseScale = true; s.screenAligment = AdjustGUIOnScreenScript.Screen_Alignment.right; })));
	}

	[Fact]
	public void AdjustGUIOnScreenScriptCropsTheOverhang()
	{
		Screen.SetResolution(1920, 960, true);
		AdjustGUIOnScreenScript center = placed(new Rect(0, 0, 960, 800), s => s.cropMode = AdjustGUIOnScreenScript.CropMode.Center);
		// At 1.5 the 960 by 800 image is 1200 high on a 960-high screen; Center puts half the 240
		// overhang below, y = -120, and getCropValue reports that part, 240 with Down.
		Assert.Equal(new Rect(240, -120, 1440, 1200), inset(center));
		Assert.Equal(120f, center.getCropValue());
		AdjustGUIOnScreenScript down = placed(new Rect(0, 0, 960, 800), s => s.cropMode = AdjustGUIOnScreenScript.CropMode.Down);
		Assert.Equal(-240f, inset(down).y);
		Assert.Equal(240f, down.getCropValue());
	}

	[Fact]
	public void AdjustGUIOnScreenScriptScalesAboutItsAlignment()
	{
		Screen.SetResolution(1920, 960, true);
		AdjustGUIOnScreenScript script = placed(new Rect(800, 300, 100, 40), s => s.localScale = 2f);
		// localScale 2 doubles the 150 by 60 box about its centre (1515, 480): 1515 - 150 = 1365
		// and 480 - 60 = 420.
		Assert.Equal(new Rect(1365, 420, 300, 120), inset(script));
		script.setScale(1f, AdjustGUIOnScreenScript.Scale_Alignment.left_down);
		Assert.Equal(new Rect(1365, 420, 150, 60), inset(script));
		script.setScale(2f);
		Assert.Equal(new Rect(1365, 420, 300, 120), inset(script));
		script.setScale(2f, AdjustGUIOnScreenScript.Scale_Alignment.right_up);
		Assert.Equal(new Rect(1365, 420, 300, 120), inset(script));
	}

	[Fact]
	public void AdjustGUIOnScreenScriptPlacesTextAndSizesSeoulNamsan()
	{
		Screen.SetResolution(1920, 960, true);
		GameObject go = new GameObject("Text");
		GUIText text = go.AddComponent<GUIText>();
		text.font = new Font("SeoulNamsan");
		text.fontSize = 15;
		text.pixelOffset = new Vector2(100, 200);
		started<AdjustGUIOnScreenScript>(go, s => s.adjustType = AdjustGUIOnScreenScript.AdjustComponent.guiText);
		// The offset scales like an inset, x = 100 × 1.5 + 240 = 390 and y = 200 × 1.5 = 300;
		// SeoulNamsan's size 15 × 1.5 = 22.5 ends at 22.
		Assert.Equal(new Vector2(390, 300), text.pixelOffset);
		Assert.Equal(22, text.fontSize);

		GUIText other = new GameObject("Other").AddComponent<GUIText>();
		other.font = new Font("Conundrum_64");
		other.fontSize = 15;
		other.pixelOffset = new Vector2(100, 200);
		started<AdjustGUIOnScreenScript>(other.gameObject, s => { s.adjustType = AdjustGUIOnScreenScript.AdjustComponent.guiText; s.useScreenPosition = true; });
		// Another font keeps its size, and with useScreenPosition x scales by the full width
		// ratio: 100 × 2 = 200.
		Assert.Equal(new Vector2(200, 300), other.pixelOffset);
		Assert.Equal(15, other.fontSize);
	}

	[Fact]
	public void GuiRatioFixerWidensOnlyX()
	{
		Screen.SetResolution(1920, 960, true);
		GameObject go = new GameObject("Fixed");
		go.transform.localScale = new Vector3(2, 3, 4);
		go.AddComponent<GuiRatioFixer>();
		Host.Frame();
		// On this 1920 by 960 screen x goes from 2 to 3, a factor of 1.5, while y and z stay.
		Assert.Equal(new Vector3(3, 3, 4), go.transform.localScale);
	}
}
