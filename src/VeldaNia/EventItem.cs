/*
 * List row for one event: a completion toggle image, a text label, a delete image and a divider,
 * all built in code with fixed sizes for each orientation. Assigning EventModel copies its Content
 * and IsCompleted into the row. IsCompleted swaps the toggle image and the label colour. A
 * touch-up on the toggle, the delete image or the label calls the matching OnItemClickListener
 * method, and that widget is disabled while the callback runs. Creator lets a list panel build
 * rows.
 */
using System;
using Sce.PlayStation.HighLevel.UI;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Imaging;

namespace VeldaNia
{
	public class EventItem : ListPanelItem
	{
		private ImageBox ImageBox_btn_complete;
		private Label Label_event;
		private ImageBox ImageBox_btn_delete;
		private ImageBox ImageBox_1;
		private LayoutOrientation _currentLayoutOrientation;

		private void InitializeWidget()
		{
			// Rows start in the horizontal layout.
			InitializeWidget(LayoutOrientation.Horizontal);
		}

		private void InitializeWidget(LayoutOrientation orientation)
		{
			ImageBox_btn_complete = new ImageBox();
			ImageBox_btn_complete.Name = "ImageBox_btn_complete";
			Label_event = new Label();
			Label_event.Name = "Label_event";
			ImageBox_btn_delete = new ImageBox();
			ImageBox_btn_delete.Name = "ImageBox_btn_delete";
			ImageBox_1 = new ImageBox();
			ImageBox_1.Name = "ImageBox_1";
			// Alpha 0 gives a fully transparent row background.
			BackgroundColor = new UIColor(0.0f, 0.0f, 0.0f, 0.0f);
			this.AddChildLast(ImageBox_btn_complete);
			this.AddChildLast(Label_event);
			this.AddChildLast(ImageBox_btn_delete);
			this.AddChildLast(ImageBox_1);
			// The unchecked image and the blue text colour match the default IsCompleted of false.
			ImageBox_btn_complete.Image = new ImageAsset("/Application/assets/veldania_btn_checked_off.png");
			Label_event.TextColor = new UIColor(0.2431373f, 0.7607843f, 0.972549f, 1.0f);
			Label_event.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			Label_event.LineBreak = LineBreak.Character;
			ImageBox_btn_delete.Image = new ImageAsset("/Application/assets/veldania_btn_delete.png");
			ImageBox_1.Image = new ImageAsset("/Application/assets/veldania_event_item_divider.png");
			// Runs after the children are created and added, because the layout sets their
			// positions and sizes.
			SetWidgetLayout(orientation);
			// Puts fixed text in the label until Content is set to a different value.
			UpdateLanguage();
		}

		/// <summary>
		/// Any orientation other than Vertical falls to the default branch, which is the 431 by 86
		/// horizontal row. The chosen orientation is stored for the effect methods.
		/// </summary>
		public void SetWidgetLayout(LayoutOrientation orientation)
		{
			switch(orientation)
			{
			case LayoutOrientation.Vertical:
				this.SetSize(44.0f, 431.0f);
				this.Anchors = Anchors.None;
				ImageBox_btn_complete.SetPosition(17.0f, -73.0f);
				ImageBox_btn_complete.SetSize(200.0f, 200.0f);
				ImageBox_btn_complete.Anchors = Anchors.None;
				ImageBox_btn_complete.Visible = true;
				Label_event.SetPosition(38.0f, 5.0f);
				Label_event.SetSize(214.0f, 36.0f);
				Label_event.Anchors = Anchors.None;
				Label_event.Visible = true;
				ImageBox_btn_delete.SetPosition(287.0f, -77.0f);
				ImageBox_btn_delete.SetSize(200.0f, 200.0f);
				ImageBox_btn_delete.Anchors = Anchors.None;
				ImageBox_btn_delete.Visible = true;
				ImageBox_1.SetPosition(79.0f, -34.0f);
				ImageBox_1.SetSize(200.0f, 200.0f);
				ImageBox_1.Anchors = Anchors.None;
				ImageBox_1.Visible = true;
				break;
			default:
				this.SetSize(431.0f, 86.0f);
				this.Anchors = Anchors.None;
				ImageBox_btn_complete.SetPosition(0.0f, 3.0f);
				ImageBox_btn_complete.SetSize(60.0f, 80.0f);
				// In the horizontal layout the buttons stay on their edges and the label is
				// anchored left and right, so it takes up width changes between them.
				ImageBox_btn_complete.Anchors = Anchors.Top | Anchors.Height | Anchors.Left | Anchors.Width;
				ImageBox_btn_complete.Visible = true;
				Label_event.SetPosition(60.0f, 7.0f);
				Label_event.SetSize(311.0f, 72.0f);
				Label_event.Anchors = Anchors.Left | Anchors.Right;
				Label_event.Visible = true;
				ImageBox_btn_delete.SetPosition(371.0f, 3.0f);
				ImageBox_btn_delete.SetSize(60.0f, 80.0f);
				ImageBox_btn_delete.Anchors = Anchors.Top | Anchors.Height | Anchors.Right | Anchors.Width;
				ImageBox_btn_delete.Visible = true;
				ImageBox_1.SetPosition(0.0f, 83.0f);
				ImageBox_1.SetSize(431.0f, 3.0f);
				ImageBox_1.Anchors = Anchors.Bottom | Anchors.Left | Anchors.Right;
				ImageBox_1.Visible = true;
				break;
			}
			_currentLayoutOrientation = orientation;
		}

		public void UpdateLanguage()
		{
			Label_event.Text = "Visit Lily at the afternoon.";
		}

		public void InitializeDefaultEffect()
		{
			switch(_currentLayoutOrientation)
			{
			case LayoutOrientation.Horizontal:
				break;
			}
		}

		public void StartDefaultEffect()
		{
			switch(_currentLayoutOrientation)
			{
			case LayoutOrientation.Horizontal:
				break;
			}
		}

		/// <summary>
		/// Factory with the ListPanelItem return type, for code that asks a list panel to create
		/// rows.
		/// </summary>
		public static ListPanelItem Creator()
		{
			return new EventItem();
		}

		private EventModel eventModel;

		public EventModel EventModel
		{
			get
			{
				return eventModel;
			}

			set
			{
				// Compares by reference, so assigning the same instance again does not resync
				// widgets even if its fields changed. Assigning null clears the reference but
				// leaves the widgets showing the previous event.
				if(!object.ReferenceEquals(eventModel, value))
				{
					eventModel = value;
					if(null == eventModel)
					{
						return;
					}

					// Content starts null, so the first non-null Content replaces the placeholder
					// text. A null Content leaves the placeholder in place.
					Content = eventModel.Content;
					IsCompleted = eventModel.IsCompleted;
				}
			}
		}

		private string content;

		public string Content
		{
			get
			{
				return content;
			}

			set
			{
				if(content != value)
				{
					content = value;
					Label_event.Text = value;
				}
			}
		}

		private bool isCompleted;

		public bool IsCompleted
		{
			get
			{
				return isCompleted;
			}

			set
			{
				// Skips work only when the value is already true and true is assigned again.
				// Assigning false always reloads the unchecked image, even if it was already
				// false.
				if(!(isCompleted && value))
				{
					isCompleted = value;

					if(null != ImageBox_btn_complete.Image)
					{
						// The old image is disposed before the replacement is created, so each
						// state change holds one image asset.
						ImageBox_btn_complete.Image.Dispose();
						ImageBox_btn_complete.Image = null;
					}

					if(isCompleted)
					{
						ImageBox_btn_complete.Image = new ImageAsset("/Application/assets/veldania_btn_checked.png");
						// Completed events switch the text to pink. The else branch restores the
						// blue used at construction.
						Label_event.TextColor = new UIColor(0.9333333f, 0.2823529f, 0.6039216f, 1.0f);
					}
					else
					{
						ImageBox_btn_complete.Image = new ImageAsset("/Application/assets/veldania_btn_checked_off.png");
						Label_event.TextColor = new UIColor(0.2431373f, 0.7607843f, 0.972549f, 1.0f);
					}
				}
			}
		}

		private OnEventItemClickListener onItemClickListener;

		public OnEventItemClickListener OnItemClickListener
		{
			get
			{
				return onItemClickListener;
			}

			set
			{
				onItemClickListener = value;
			}
		}

		public EventItem()
		{
			InitializeWidget();
			// Acts only on touch-up. Disabling the toggle during the callback makes a nested
			// touch-up return early, and the finally block re-enables it even if the listener
			// throws.
			ImageBox_btn_complete.TouchEventReceived += delegate(System.Object sender, Sce.PlayStation.HighLevel.UI.TouchEventArgs e) {
				TouchEvent touchEvent = e.TouchEvents.PrimaryTouchEvent;
				if (touchEvent.Type == TouchEventType.Up)
				{
					if(!ImageBox_btn_complete.Enabled)
					{
						return;
					}

					ImageBox_btn_complete.Enabled = false;

					try
					{
						if(null != OnItemClickListener)
						{
							OnItemClickListener.OnEventItemCompleteStateClick(this);
						}
					}
					finally
					{
						ImageBox_btn_complete.Enabled = true;
					}

					return;
				}
			};

			// Same guard pattern as the toggle, forwarding to OnEventItemDeleteClick.
			ImageBox_btn_delete.TouchEventReceived += delegate(System.Object sender, Sce.PlayStation.HighLevel.UI.TouchEventArgs e) {
				TouchEvent touchEvent = e.TouchEvents.PrimaryTouchEvent;
				if (touchEvent.Type == TouchEventType.Up)
				{
					if(!ImageBox_btn_delete.Enabled)
					{
						return;
					}

					ImageBox_btn_delete.Enabled = false;

					try
					{
						if(null != OnItemClickListener)
						{
							OnItemClickListener.OnEventItemDeleteClick(this);
						}
					}
					finally
					{
						ImageBox_btn_delete.Enabled = true;
					}

					return;
				}
			};

			// Same guard pattern on the label itself, forwarding to OnEventItemClick.
			Label_event.TouchEventReceived += delegate(System.Object sender, Sce.PlayStation.HighLevel.UI.TouchEventArgs e) {
				TouchEvent touchEvent = e.TouchEvents.PrimaryTouchEvent;
				if (touchEvent.Type == TouchEventType.Up)
				{
					if(!Label_event.Enabled)
					{
						return;
					}

					Label_event.Enabled = false;

					try
					{
						if(null != OnItemClickListener)
						{
							OnItemClickListener.OnEventItemClick(this);
						}
					}
					finally
					{
						Label_event.Enabled = true;
					}

					return;
				}
			};
		}
	}
}
