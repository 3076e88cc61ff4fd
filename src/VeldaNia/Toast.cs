/*
 * Dialog that shows one label of white text with bounce-in and tilt-drop effects, and hides itself
 * once the elapsed time from its updates passes TOAST_TIME_LENGTH. The constructor builds the
 * widgets in the horizontal layout, then sets the timer to zero. setText only changes the label.
 */
using System;
using Sce.PlayStation.HighLevel.UI;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Imaging;

namespace VeldaNia
{
	public class Toast : Dialog
	{
		/// <summary>
		/// Compared with the running sum of elapsedTime values passed to OnUpdate, so it is in the
		/// same unit.
		/// </summary>
		private const float TOAST_TIME_LENGTH = 2000.0f;

		private Label Label_toast_text;
		private LayoutOrientation _currentLayoutOrientation;

		private void InitializeWidget()
		{
			InitializeWidget(LayoutOrientation.Horizontal);
		}

		private void InitializeWidget(LayoutOrientation orientation)
		{
			Label_toast_text = new Label();
			Label_toast_text.Name = "Label_toast_text";
			this.AddChildLast(Label_toast_text);
			ShowEffect = new BunjeeJumpEffect();
			HideEffect = new TiltDropEffect();
			Label_toast_text.TextColor = new UIColor(1.0f, 1.0f, 1.0f, 1.0f);
			Label_toast_text.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			Label_toast_text.LineBreak = LineBreak.Character;
			SetWidgetLayout(orientation);
			UpdateLanguage();
		}

		public void SetWidgetLayout(LayoutOrientation orientation)
		{
			switch(orientation)
			{
			case LayoutOrientation.Vertical:
				// Both layouts place the dialog at the origin. The vertical one swaps the 400 by
				// 200 size to 200 by 400.
				this.SetPosition(0.0f, 0.0f);
				this.SetSize(200.0f, 400.0f);
				this.Anchors = Anchors.None;
				Label_toast_text.SetPosition(62.0f, 67.0f);
				Label_toast_text.SetSize(214.0f, 36.0f);
				Label_toast_text.Anchors = Anchors.None;
				Label_toast_text.Visible = true;
				break;
			default:
				this.SetPosition(0.0f, 0.0f);
				this.SetSize(400.0f, 200.0f);
				this.Anchors = Anchors.None;
				Label_toast_text.SetPosition(40.0f, 54.0f);
				Label_toast_text.SetSize(319.0f, 77.0f);
				Label_toast_text.Anchors = Anchors.Left | Anchors.Right;
				Label_toast_text.Visible = true;
				break;
			}
			_currentLayoutOrientation = orientation;
		}

		public void UpdateLanguage()
		{
		}

		private void onShowing(object sender, EventArgs e)
		{
			switch(_currentLayoutOrientation)
			{
			case LayoutOrientation.Horizontal:
				break;
			}
		}

		private void onShown(object sender, EventArgs e)
		{
			switch(_currentLayoutOrientation)
			{
			case LayoutOrientation.Horizontal:
				break;
			}
		}

		/// <summary>
		/// Both base arguments are null, so the dialog's content is only the label that
		/// InitializeWidget adds.
		/// </summary>
		public Toast(): base(null, null)
		{
			InitializeWidget();
			init();
		}

		public void setText(string text)
		{
			Label_toast_text.Text = text;
		}

		private void init()
		{
			// The timer is set to zero here, and only from the constructor.
			time = 0.0f;
		}

		private float time;
		protected override void OnUpdate(float elapsedTime)
		{
			base.OnUpdate(elapsedTime);

			time += elapsedTime;
			// Strictly greater, and time keeps growing, so once past the limit every later update
			// calls Hide again.
			if(time > TOAST_TIME_LENGTH)
			{
				Hide();
			}
		}
	}
}
