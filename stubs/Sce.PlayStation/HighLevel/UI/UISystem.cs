// Stand-in for the PSM UI system: it keeps the scenes and open dialogs, hands each tap to the first visible
// widget of that name (NAME N: the N-th, from 0) of the open dialog, else of the shown scene, updates the
// widgets, and prints the screen to standard output whenever it changes: a line ---, then each visible widget
// that shows a text or a picture, in tree order, indented by depth.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Input;

namespace Sce.PlayStation.HighLevel.UI
{
	public static class UISystem
	{
		private static readonly List<Scene> scenes = new List<Scene>();
		private static readonly List<Dialog> dialogs = new List<Dialog>();
		private static readonly Stopwatch clock = new Stopwatch();
		private static Widget pressed;
		private static string screen;

		// The EditableText whose on-screen keyboard is open.
		internal static EditableText Keyboard;

		public static GraphicsContext GraphicsContext { get; private set; }

		public static void Initialize(GraphicsContext graphics)
		{
			GraphicsContext = graphics;
			clock.Restart();
		}

		public static void SetScene(Scene scene)
		{
			scenes.Clear();
			PushScene(scene);
			Render();
		}

		public static void PushScene(Scene scene)
		{
			scenes.Add(scene);
			scene.Show();
		}

		public static void PopScene()
		{
			scenes.RemoveAt(scenes.Count - 1);
			scenes[scenes.Count - 1].Show();
		}

		internal static void Open(Dialog dialog)
		{
			if (!dialogs.Contains(dialog))
			{
				dialogs.Add(dialog);
			}
		}

		internal static void Close(Dialog dialog)
		{
			dialogs.Remove(dialog);
		}

		public static void Update(List<TouchData> touchDataList)
		{
			foreach (TouchData touchData in touchDataList)
			{
				Tap(touchData);
			}
			float elapsedTime = (float)clock.Elapsed.TotalMilliseconds;
			clock.Restart();
			scenes[scenes.Count - 1].RootWidget.Update(elapsedTime);
			foreach (Dialog dialog in dialogs.ToArray())
			{
				dialog.Update(elapsedTime);
			}
		}

		public static void Render()
		{
			var widgets = new List<KeyValuePair<Widget, int>>();
			Walk(scenes[scenes.Count - 1].RootWidget, 0, widgets);
			foreach (Dialog dialog in dialogs)
			{
				Walk(dialog, 0, widgets);
			}
			var text = new StringBuilder("---\n");
			foreach (KeyValuePair<Widget, int> widget in widgets)
			{
				string shown = Describe(widget.Key);
				if (null != shown)
				{
					text.Append(' ', 2 * widget.Value).Append(widget.Key.Name).Append(shown).Append('\n');
				}
			}
			if (screen != text.ToString())
			{
				screen = text.ToString();
				Console.Write(screen);
			}
		}

		private static void Tap(TouchData touchData)
		{
			if (touchData.Released)
			{
				if (null != pressed)
				{
					pressed.Touch(TouchEventType.Up);
				}
				pressed = null;
				return;
			}
			if (null != Keyboard)
			{
				Keyboard.Text = touchData.Line;
				Keyboard = null;
				return;
			}
			var widgets = new List<KeyValuePair<Widget, int>>();
			Walk(dialogs.Count > 0 ? dialogs[dialogs.Count - 1] : scenes[scenes.Count - 1].RootWidget, 0, widgets);
			string[] words = touchData.Line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			int number = 0;
			if (words.Length == 1 || (words.Length == 2 && int.TryParse(words[1], out number)))
			{
				pressed = widgets.Select(widget => widget.Key).Where(widget => widget.Name == words[0]).ElementAtOrDefault(number);
			}
			if (null == pressed)
			{
				Console.WriteLine("No visible widget to tap: " + touchData.Line);
				return;
			}
			pressed.Touch(TouchEventType.Down);
		}

		// The visible widgets under root, in tree order, with their depth.
		private static void Walk(Widget root, int depth, List<KeyValuePair<Widget, int>> widgets)
		{
			foreach (Widget child in root.Children)
			{
				if (child.Visible)
				{
					widgets.Add(new KeyValuePair<Widget, int>(child, depth));
					Walk(child, depth + 1, widgets);
				}
			}
		}

		// What the screen shows of a widget: its text, in quotes, and its picture's file name; null for neither.
		private static string Describe(Widget widget)
		{
			string text = null;
			ImageAsset picture = null;
			switch (widget)
			{
			case Label label:
				text = label.Text;
				break;
			case EditableText editableText:
				text = string.IsNullOrEmpty(editableText.Text) ? editableText.DefaultText : editableText.Text;
				break;
			case Button button:
				text = button.Text;
				picture = null == button.CustomImage ? null : button.CustomImage.BackgroundNormalImage;
				break;
			case ImageBox imageBox:
				picture = imageBox.Image;
				break;
			}
			string shown = (string.IsNullOrEmpty(text) ? "" : " \"" + text + "\"") + (null == picture ? "" : " " + picture.FileName);
			return shown.Length > 0 ? shown : null;
		}
	}
}
