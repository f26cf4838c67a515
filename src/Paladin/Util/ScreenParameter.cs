using UnityEngine;

namespace Paladin.Util
{
	/// <summary>
	/// GUI pixels are authored for a native screen of 960 x 640. updateScale reads the screen: the real
	/// scale stretches each axis on its own, the current scale is the reference axis's real scale for
	/// both axes, so the aspect is kept, and the offsets centre the scaled native screen.
	/// </summary>
	public class ScreenParameter
	{
		private const float NATIVE_SCREEN_WIDTH = 960f;
		private const float NATIVE_SCREEN_HEIGHT = 640f;

		private static float realScaleX = 1f;
		private static float realScaleY = 1f;
		private static float currentScale = 1f;
		private static float currentOffsetX = 0f;
		private static float currentOffsetY = 0f;

		public static float getNativeScreenWidth()
		{
			return NATIVE_SCREEN_WIDTH;
		}

		public static float getNativeScreenHeight()
		{
			return NATIVE_SCREEN_HEIGHT;
		}

		/// <summary>
		/// 1 takes the height as reference (ScaleType.RefHeight), 2 the width (ScaleType.RefWidth).
		/// </summary>
		public static void updateScale(int scaleType)
		{
			realScaleX = Screen.width / NATIVE_SCREEN_WIDTH;
			realScaleY = Screen.height / NATIVE_SCREEN_HEIGHT;
			currentScale = (scaleType == 2) ? realScaleX : realScaleY;
			currentOffsetX = (Screen.width - NATIVE_SCREEN_WIDTH * currentScale) / 2;
			currentOffsetY = (Screen.height - NATIVE_SCREEN_HEIGHT * currentScale) / 2;
		}

		public static float getRealScaleX()
		{
			return realScaleX;
		}

		public static float getRealScaleY()
		{
			return realScaleY;
		}

		public static float getCurrentScaleX()
		{
			return currentScale;
		}

		public static float getCurrentScaleY()
		{
			return currentScale;
		}

		public static float getCurrentOffsetX()
		{
			return currentOffsetX;
		}

		public static float getCurrentOffsetY()
		{
			return currentOffsetY;
		}

		/// <summary>
		/// The column of ConstParameter.CUSTOM_FONT where the screen's class starts, by the height's
		/// real scale: xlarge 7 from 1.5, large 0 from 1, middle 1 from 0.75, small 2 below that.
		/// </summary>
		public static int getCustomFontSize()
		{
			if (realScaleY >= 1.5f)
				return 7;
			if (realScaleY >= 1f)
				return 0;
			if (realScaleY >= 0.75f)
				return 1;
			return 2;
		}
	}
}
