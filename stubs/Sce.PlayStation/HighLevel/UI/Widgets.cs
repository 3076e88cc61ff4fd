// Stand-in for the PSM UI library's widgets (Sce.PlayStation.HighLevel.UI): they hold their state (name,
// text, pictures, visibility, enabled, children) and raise their touch events; nothing is laid out or drawn.
using System;
using System.Collections.Generic;

namespace Sce.PlayStation.HighLevel.UI
{
	public class Widget
	{
		private readonly List<Widget> children = new List<Widget>();

		public string Name { get; set; }

		public bool Visible { get; set; } = true;

		public bool Enabled { get; set; } = true;

		public float Width { get; private set; }

		public Anchors Anchors { get; set; }

		public event EventHandler<TouchEventArgs> TouchEventReceived;

		/// <summary>
		/// The position is ignored in this stub, unlike the PSM UI library, where it sets the
		/// widget's X and Y.
		/// </summary>
		public void SetPosition(float x, float y)
		{
		}

		/// <summary>
		/// Only the width is kept in this stub; the PSM UI library also sets the widget's Height.
		/// </summary>
		public void SetSize(float width, float height)
		{
			Width = width;
		}

		public void AddChildLast(Widget child)
		{
			children.Add(child);
		}

		protected virtual void OnUpdate(float elapsedTime)
		{
		}

		protected virtual void Render()
		{
		}

		internal virtual List<Widget> Children
		{
			get { return children; }
		}

		internal void Update(float elapsedTime)
		{
			OnUpdate(elapsedTime);
			foreach (Widget child in Children.ToArray())
			{
				child.Update(elapsedTime);
			}
		}

		internal virtual void Touch(TouchEventType type)
		{
			if (null != TouchEventReceived)
			{
				TouchEventReceived(this, new TouchEventArgs(type));
			}
		}
	}

	public class Panel : Widget
	{
		public UIColor BackgroundColor { get; set; }

		public bool Clip { get; set; }
	}

	public class ImageBox : Widget
	{
		public ImageAsset Image { get; set; }
	}

	public class Label : Widget
	{
		public string Text { get; set; }

		public UIColor TextColor { get; set; }

		public UIFont Font { get; set; }

		public LineBreak LineBreak { get; set; }

		public HorizontalAlignment HorizontalAlignment { get; set; }
	}

	public class EditableText : Widget
	{
		public string Text { get; set; }

		public string DefaultText { get; set; }

		public UIColor TextColor { get; set; }

		public UIFont Font { get; set; }

		public LineBreak LineBreak { get; set; }

		public VerticalAlignment VerticalAlignment { get; set; }

		// A tap opens the on-screen keyboard: the next line of input is the text typed.
		internal override void Touch(TouchEventType type)
		{
			base.Touch(type);
			if (TouchEventType.Up == type)
			{
				UISystem.Keyboard = this;
			}
		}
	}

	public class Button : Widget
	{
		public string Text { get; set; }

		public UIColor TextColor { get; set; }

		public UIFont TextFont { get; set; }

		public ButtonStyle Style { get; set; }

		public CustomButtonImageSettings CustomImage { get; set; }

		public ImageAsset IconImage { get; set; }

		public event EventHandler<TouchEventArgs> ButtonAction;

		internal override void Touch(TouchEventType type)
		{
			base.Touch(type);
			if (TouchEventType.Up == type && null != ButtonAction)
			{
				ButtonAction(this, new TouchEventArgs(type));
			}
		}
	}

	public class CustomButtonImageSettings
	{
		public ImageAsset BackgroundNormalImage { get; set; }

		public ImageAsset BackgroundPressedImage { get; set; }

		public ImageAsset BackgroundDisabledImage { get; set; }

		public NinePatchMargin BackgroundNinePatchMargin { get; set; }
	}

	public class Scene
	{
		public Widget RootWidget { get; } = new Widget();

		public float DesignWidth { get; set; }

		public float DesignHeight { get; set; }

		protected virtual void OnShown()
		{
		}

		internal void Show()
		{
			OnShown();
		}
	}

	// A dialog is shown over the scene, and takes the touches while it is open; no effect is played.
	public class Dialog : Widget
	{
		/// <summary>
		/// Both images are ignored in this stub, unlike the PSM UI library, which draws the dialog
		/// with them as its background and shadow.
		/// </summary>
		public Dialog(ImageAsset backgroundImage, ImageAsset shadowImage)
		{
		}

		public Effect ShowEffect { get; set; }

		public Effect HideEffect { get; set; }

		public void Show()
		{
			UISystem.Open(this);
		}

		public void Hide()
		{
			UISystem.Close(this);
		}
	}

	public class Effect
	{
	}

	public class BunjeeJumpEffect : Effect
	{
	}

	public class TiltDropEffect : Effect
	{
	}

	public class TouchEventArgs : EventArgs
	{
		internal TouchEventArgs(TouchEventType type)
		{
			TouchEvents = new TouchEventCollection { PrimaryTouchEvent = new TouchEvent { Type = type } };
		}

		public TouchEventCollection TouchEvents { get; private set; }
	}

	public class TouchEventCollection
	{
		public TouchEvent PrimaryTouchEvent { get; internal set; }
	}

	public class TouchEvent
	{
		public TouchEventType Type { get; internal set; }
	}
}
