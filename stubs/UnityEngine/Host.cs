// Stand-in for the Unity player loop, the host's part: Frame runs one frame (Time advances, Start once,
// Update, coroutine steps, then OnGUI with a Repaint event); Click presses a GUILayout button in a frame;
// Reset loads an empty level. It keeps what the stand-ins record: GUI draws and outside calls. The thread
// that runs Frame or Reset is the main thread, the one thread on which Load and Instantiate work.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
	public static class Host
	{
		public sealed class Draw
		{
			public Rect rect;
			public object content;
			public Color color;
			public Font font;
			public float angle;
			public Vector2 pivot;

			internal Draw(Rect rect, object content, Color color)
			{
				this.rect = rect;
				this.content = content;
				this.color = color;
				font = GUI.skin.font;
				angle = GUIUtility.angle;
				pivot = GUIUtility.pivot;
			}
		}

		// A call of the program to outside code (Java or a plugin), with its arguments in order.
		public sealed class Call
		{
			public string target;
			public string method;
			public object[] args;
		}

		public static readonly List<Draw> draws = new List<Draw>();
		public static readonly List<Call> calls = new List<Call>();
		internal static string clicked;
		private static Thread mainThread;

		internal static void CheckMainThread(string method)
		{
			if (mainThread != null && Thread.CurrentThread != mainThread)
				throw new InvalidOperationException(method + " can only be called from the main thread.");
		}

		internal static void Record(string target, string method, object[] args)
		{
			calls.Add(new Call { target = target, method = method, args = args ?? new object[0] });
			Debug.Log(target + "." + method + "(" + string.Join(", ", args ?? new object[0]) + ")");
		}

		public static void Frame()
		{
			mainThread = Thread.CurrentThread;
			Time.frameCount++;
			foreach (MonoBehaviour behaviour in behaviours())
				if (!behaviour.started) {
					behaviour.started = true;
					Object.Send(behaviour, "Start", null);
				}
			foreach (MonoBehaviour behaviour in behaviours())
				Object.Send(behaviour, "Update", null);
			foreach (MonoBehaviour behaviour in behaviours())
				behaviour.StepCoroutines();
			draws.Clear();
			Event.current.type = EventType.Repaint;
			foreach (MonoBehaviour behaviour in behaviours()) {
				GUIUtility.RotateAroundPivot(0f, Vector2.zero);
				Object.Send(behaviour, "OnGUI", null);
			}
			clicked = null;
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		// One frame in which the GUILayout button of that label is clicked.
		public static void Click(string label)
		{
			clicked = label;
			Frame();
		}

		public static void Reset()
		{
			mainThread = Thread.CurrentThread;
			Application.LoadLevel("");
			Application.platform = RuntimePlatform.LinuxEditor;
			Screen.SetResolution(960, 640, true);
			Time.frameCount = 0;
			Input.anyKey = false;
			Event.current = new Event();
			GUI.skin = new GUISkin();
			GUI.color = GUI.contentColor = new Color(1f, 1f, 1f);
			draws.Clear();
			calls.Clear();
		}

		private static IEnumerable<MonoBehaviour> behaviours()
		{
			foreach (GameObject go in GameObject.scene.ToArray())
				foreach (Component component in go.components.ToArray()) {
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour && behaviour.live && behaviour.enabled)
						yield return behaviour;
				}
		}
	}
}
