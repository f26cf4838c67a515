/*
 * Keeps process-wide static input flags: whether the pointer lies over any given GUI rect, whether
 * a button was clicked, and a latched key press that stays set until a consumer marks it used and
 * updateKey clears it. Every flag is shared by all callers, and none is reset automatically.
 */
using System;
using UnityEngine;

namespace Paladin.Util
{
    public class KeyEvent
    {
        private static bool isKeyPressed = false;
        private static bool isKeyUsed;
        private static bool isButtonClicked = false;
        private static bool isOnButtonFlag;
        private static bool isOnGUIFlag ;

        public KeyEvent()
        {

        }

        public static bool getButtonClicked()
        {
            return isButtonClicked;
        }

        /// <summary>
        /// Setting true also raises the on-button flag; setting false leaves that flag as it was,
        /// so it must be cleared separately with setOnButtonFlag(false).
        /// </summary>
        public static void setButtonClicked(bool flag)
        {
            isButtonClicked = flag;
            if (flag)
            {
                setOnButtonFlag (flag);
            }
        }

        public static bool getOnButtonFlag()
        {
            return isOnButtonFlag;
        }

        public static void setOnButtonFlag(bool flag)
        {
            isOnButtonFlag = flag;
        }

        public static bool getOnGUIFlag()
        {
            return isOnGUIFlag;
        }

        /// <summary>
        /// Recomputed from scratch on each call: false for an empty array, true at the first rect
        /// containing Event.current.mousePosition, which is in GUI coordinates, so the rects must
        /// be in GUI coordinates too.
        /// </summary>
        public static void setOnGUIFlag(Rect[] rect)
        {
            isOnGUIFlag = false;

            for(int idx = 0; idx < rect.Length; idx++)
            {
                if(rect[idx].Contains( Event.current.mousePosition ))
                {
                    isOnGUIFlag = true;
                    break;
                }
            }
        }

        /// <summary>
        /// A press stays recorded across frames until Used() then updateKey(), or resetKey(). While
        /// a key is held, this clears the used mark each call, keeping the press alive.
        /// </summary>
        public static void checkKey()
        {
            if (Input.anyKey)
            {
                isKeyPressed = true;
                isKeyUsed = false;
            }
        }

        /// <summary>
        /// Clears the press only if Used() was called since the last checkKey that saw a key down;
        /// an unused press survives into later calls.
        /// </summary>
        public static void updateKey()
        {
            if (isKeyUsed)
            {
                isKeyPressed = false;
                isKeyUsed = false;
            }
        }

        public static void Used()
        {
            isKeyUsed = true;
        }

        public static bool isAnyKey()
        {
            return isKeyPressed;
        }

        public static bool isUsed()
        {
            return isKeyUsed;
        }

        public static void resetKey()
        {
            isKeyPressed = false;
            isKeyUsed = false;
        }
    }
}
