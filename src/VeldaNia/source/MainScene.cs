/*
 * Drives a month calendar shown beside a to-do list for one selected day. InitializeWidget builds
 * the widget tree and SetWidgetLayout places it. The constructor then wires the add, previous and
 * next buttons, and initViews binds the calendar grid and the event list to calList and eventList
 * through their updater callbacks. initCalListByDate fills 42 day cells with event counts from
 * DataBaseDao. Clicking a cell sets SelectDateTime, which reloads eventList for that day. An
 * EventScene reports edits back through RefreshAfterAddEvent and RefreshAfterUpdateEvent, and
 * OnShown uses isFirstLoad and isNeedReInit to decide whether the list and the selected day's
 * count must be reloaded.
 */
using System;
using System.Collections.Generic;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.HighLevel.UI;

namespace VeldaNia
{
	/// <summary>
	/// Implements both item click listener interfaces, so the updaters hand this scene to every
	/// CalendarItem and EventItem as its OnItemClickListener, and their clicks come back to the
	/// handlers below.
	/// </summary>
	public class MainScene : Scene ,OnCalendarItemClickListener,OnEventItemClickListener
	{
		private ImageBox ImageBox_bg;
		private Panel Panel_calendar;
		private ImageBox ImageBox_1;
		private Panel Panel_calendar_titlebar;
		private ImageBox ImageBox_top_bg;
		private Label Label_year_month;
		private Button Button_prev;
		private Button Button_next;
		private Panel Panel_weekday_header;
		private ImageBox ImageBox_2;
		private GridListPanel GridListPanel_calendar;
		private Panel Panel_todolist;
		private ImageBox ImageBox_3;
		private Panel Panel_todolist_header;
		private ImageBox ImageBox_4;
		private ImageBox ImageBox_5;
		private Label Label_date_day;
		private Button Button_add;
		private Panel Panel_content;
		private ListPanel ListPanel_event;

		private void InitializeWidget()
		{
			InitializeWidget(LayoutOrientation.Horizontal);
		}

		/// <summary>
		/// Creates every widget first and then links them into a tree: a background, a calendar
		/// panel (title bar, weekday header, grid) and a to-do panel (header, content with the
		/// event list). Positions and sizes are set only afterwards by SetWidgetLayout.
		/// </summary>
		private void InitializeWidget(LayoutOrientation orientation)
		{
			this.ImageBox_bg = new ImageBox();
			this.ImageBox_bg.Name = "ImageBox_bg";
			this.Panel_calendar = new Panel();
			this.Panel_calendar.Name = "Panel_calendar";
			this.ImageBox_1 = new ImageBox();
			this.ImageBox_1.Name = "ImageBox_1";
			this.Panel_calendar_titlebar = new Panel();
			this.Panel_calendar_titlebar.Name = "Panel_calendar_titlebar";
			this.ImageBox_top_bg = new ImageBox();
			this.ImageBox_top_bg.Name = "ImageBox_top_bg";
			this.Label_year_month = new Label();
			this.Label_year_month.Name = "Label_year_month";
			this.Button_prev = new Button();
			this.Button_prev.Name = "Button_prev";
			this.Button_next = new Button();
			this.Button_next.Name = "Button_next";
			this.Panel_weekday_header = new Panel();
			this.Panel_weekday_header.Name = "Panel_weekday_header";
			this.ImageBox_2 = new ImageBox();
			this.ImageBox_2.Name = "ImageBox_2";
			this.GridListPanel_calendar = new GridListPanel(GridListScrollOrientation.Vertical);
			this.GridListPanel_calendar.Name = "GridListPanel_calendar";
			this.Panel_todolist = new Panel();
			this.Panel_todolist.Name = "Panel_todolist";
			this.ImageBox_3 = new ImageBox();
			this.ImageBox_3.Name = "ImageBox_3";
			this.Panel_todolist_header = new Panel();
			this.Panel_todolist_header.Name = "Panel_todolist_header";
			this.ImageBox_4 = new ImageBox();
			this.ImageBox_4.Name = "ImageBox_4";
			this.ImageBox_5 = new ImageBox();
			this.ImageBox_5.Name = "ImageBox_5";
			this.Label_date_day = new Label();
			this.Label_date_day.Name = "Label_date_day";
			this.Button_add = new Button();
			this.Button_add.Name = "Button_add";
			this.Panel_content = new Panel();
			this.Panel_content.Name = "Panel_content";
			this.ListPanel_event = new ListPanel();
			this.ListPanel_event.Name = "ListPanel_event";

			// MainScene
			this.RootWidget.AddChildLast(this.ImageBox_bg);
			// Children added later are drawn over earlier ones, so adding ImageBox_bg first keeps
			// it behind both panels.
			this.RootWidget.AddChildLast(this.Panel_calendar);
			this.RootWidget.AddChildLast(this.Panel_todolist);

			// ImageBox_bg
			this.ImageBox_bg.Image = new ImageAsset("/Application/assets/veldania_background.png");

			// Panel_calendar
			this.Panel_calendar.BackgroundColor = new UIColor(0.6f, 0.6f, 0.6f, 0.0f);
			// The background color set above has alpha 0, so the panel itself is invisible and
			// only its child images show; Clip hides any child drawn outside the panel's bounds.
			// The other panels use the same pair of settings.
			this.Panel_calendar.Clip = true;
			// Added first so this image lies under the title bar, the weekday header and the grid.
			this.Panel_calendar.AddChildLast(this.ImageBox_1);
			this.Panel_calendar.AddChildLast(this.Panel_calendar_titlebar);
			this.Panel_calendar.AddChildLast(this.Panel_weekday_header);
			this.Panel_calendar.AddChildLast(this.GridListPanel_calendar);

			// ImageBox_1
			this.ImageBox_1.Image = new ImageAsset("/Application/assets/veldania_main_page_calendar_bg.png");

			// Panel_calendar_titlebar
			this.Panel_calendar_titlebar.BackgroundColor = new UIColor(0.6f, 0.6f, 0.6f, 0.0f);
			this.Panel_calendar_titlebar.Clip = true;
			this.Panel_calendar_titlebar.AddChildLast(this.ImageBox_top_bg);
			this.Panel_calendar_titlebar.AddChildLast(this.Label_year_month);
			this.Panel_calendar_titlebar.AddChildLast(this.Button_prev);
			this.Panel_calendar_titlebar.AddChildLast(this.Button_next);

			// ImageBox_top_bg
			this.ImageBox_top_bg.Image = new ImageAsset("/Application/assets/veldania_main_page_month_year_bar.png");

			// Label_year_month
			this.Label_year_month.TextColor = new UIColor(1.0f, 1.0f, 1.0f, 1.0f);
			this.Label_year_month.Font = new UIFont(FontAlias.System, 40, FontStyle.Regular);
			this.Label_year_month.LineBreak = LineBreak.Character;
			this.Label_year_month.HorizontalAlignment = HorizontalAlignment.Center;

			// Button_prev
			this.Button_prev.IconImage = null;
			this.Button_prev.Style = ButtonStyle.Custom;
			this.Button_prev.CustomImage = new CustomButtonImageSettings()
			{
				BackgroundNormalImage = new ImageAsset("/Application/assets/veldania_btn_prev_normal.png"),
				BackgroundPressedImage = null,
				BackgroundDisabledImage = null,
				BackgroundNinePatchMargin = new NinePatchMargin(0, 0, 0, 0),
			};

			// Button_next
			this.Button_next.IconImage = null;
			this.Button_next.Style = ButtonStyle.Custom;
			this.Button_next.CustomImage = new CustomButtonImageSettings()
			{
				BackgroundNormalImage = new ImageAsset("/Application/assets/veldania_btn_next_normal.png"),
				BackgroundPressedImage = null,
				BackgroundDisabledImage = null,
				BackgroundNinePatchMargin = new NinePatchMargin(0, 0, 0, 0),
			};

			// Panel_weekday_header
			this.Panel_weekday_header.BackgroundColor = new UIColor(0.6f, 0.6f, 0.6f, 0.0f);
			this.Panel_weekday_header.Clip = true;
			this.Panel_weekday_header.AddChildLast(this.ImageBox_2);

			// ImageBox_2
			this.ImageBox_2.Image = new ImageAsset("/Application/assets/veldania_weekday_header.png");

			// GridListPanel_calendar
			this.GridListPanel_calendar.ScrollBarVisibility = ScrollBarVisibility.Invisible;
			// initCalendar later replaces this creator with CalendarItemCreater, which also builds
			// a CalendarItem.
			this.GridListPanel_calendar.SetListItemCreator(CalendarItem.Creator);

			// Panel_todolist
			this.Panel_todolist.BackgroundColor = new UIColor(0.6f, 0.6f, 0.6f, 0.0f);
			this.Panel_todolist.Clip = true;
			this.Panel_todolist.AddChildLast(this.ImageBox_3);
			this.Panel_todolist.AddChildLast(this.Panel_todolist_header);
			this.Panel_todolist.AddChildLast(this.Panel_content);

			// ImageBox_3
			this.ImageBox_3.Image = new ImageAsset("/Application/assets/veldania_todolist_bg.png");

			// Panel_todolist_header
			this.Panel_todolist_header.BackgroundColor = new UIColor(0.6f, 0.6f, 0.6f, 0.0f);
			this.Panel_todolist_header.Clip = true;
			this.Panel_todolist_header.AddChildLast(this.ImageBox_4);
			this.Panel_todolist_header.AddChildLast(this.ImageBox_5);
			this.Panel_todolist_header.AddChildLast(this.Label_date_day);
			this.Panel_todolist_header.AddChildLast(this.Button_add);

			// ImageBox_4
			this.ImageBox_4.Image = new ImageAsset("/Application/assets/veldania_todolist_header.png");

			// ImageBox_5
			this.ImageBox_5.Image = new ImageAsset("/Application/assets/veldania_small_logo.png");

			// Label_date_day
			this.Label_date_day.TextColor = new UIColor(1.0f, 1.0f, 1.0f, 1.0f);
			this.Label_date_day.Font = new UIFont(FontAlias.System, 30, FontStyle.Regular);
			this.Label_date_day.LineBreak = LineBreak.Character;

			// Button_add
			this.Button_add.IconImage = null;
			this.Button_add.Style = ButtonStyle.Custom;
			this.Button_add.CustomImage = new CustomButtonImageSettings()
			{
				BackgroundNormalImage = new ImageAsset("/Application/assets/veldania_btn_add.png"),
				BackgroundPressedImage = null,
				BackgroundDisabledImage = null,
				BackgroundNinePatchMargin = new NinePatchMargin(0, 0, 0, 0),
			};

			// Panel_content
			this.Panel_content.BackgroundColor = new UIColor(0.6f, 0.6f, 0.6f, 0.0f);
			this.Panel_content.Clip = true;
			this.Panel_content.AddChildLast(this.ListPanel_event);

			// ListPanel_event
			this.ListPanel_event.ScrollBarVisibility = ScrollBarVisibility.ScrollingVisible;
			this.ListPanel_event.ShowItemBorder = false;
			this.ListPanel_event.ShowSection = false;
			this.ListPanel_event.ShowEmptySection = false;
			// Rows are created here, but their data comes from EventItemUpdater, which initEvents
			// registers later.
			this.ListPanel_event.SetListItemCreator(EventItem.Creator);

			// Must run after every widget above exists, since it sets position and size on each
			// field; it also records the orientation.
			SetWidgetLayout(orientation);

			// The fixed text set here stays only until the first OnShown, where initEventList
			// replaces both labels.
			UpdateLanguage();
		}

		/// <summary>
		/// The Vertical case targets a 544×960 design. Any other value, including the Horizontal
		/// passed by InitializeWidget(), takes the 960×544 landscape branch. Calling it again only
		/// moves and resizes the existing widgets and does not rebuild them.
		/// </summary>
		public void SetWidgetLayout(LayoutOrientation orientation)
		{
			switch (orientation)
			{
				case LayoutOrientation.Vertical:
				{
					this.DesignWidth = 544.0f;
					this.DesignHeight = 960.0f;
					this.ImageBox_bg.SetPosition(318.0f, -15.0f);
					this.ImageBox_bg.SetSize(200.0f, 200.0f);
					this.ImageBox_bg.Anchors = Anchors.None;
					this.ImageBox_bg.Visible = true;
					this.Panel_calendar.SetPosition(170.0f, 201.0f);
					this.Panel_calendar.SetSize(100.0f, 100.0f);
					this.Panel_calendar.Anchors = Anchors.None;
					this.Panel_calendar.Visible = true;
					this.ImageBox_1.SetPosition(78.0f, 155.0f);
					this.ImageBox_1.SetSize(200.0f, 200.0f);
					this.ImageBox_1.Anchors = Anchors.None;
					this.ImageBox_1.Visible = true;
					this.Panel_calendar_titlebar.SetPosition(110.0f, 35.0f);
					this.Panel_calendar_titlebar.SetSize(100.0f, 100.0f);
					this.Panel_calendar_titlebar.Anchors = Anchors.None;
					this.Panel_calendar_titlebar.Visible = true;
					this.ImageBox_top_bg.SetPosition(116.0f, 0.0f);
					this.ImageBox_top_bg.SetSize(200.0f, 200.0f);
					this.ImageBox_top_bg.Anchors = Anchors.None;
					this.ImageBox_top_bg.Visible = true;
					this.Label_year_month.SetPosition(139.0f, 53.0f);
					this.Label_year_month.SetSize(214.0f, 36.0f);
					this.Label_year_month.Anchors = Anchors.None;
					this.Label_year_month.Visible = true;
					this.Button_prev.SetPosition(161.0f, 37.0f);
					this.Button_prev.SetSize(214.0f, 56.0f);
					this.Button_prev.Anchors = Anchors.None;
					this.Button_prev.Visible = true;
					this.Button_next.SetPosition(126.0f, 7.0f);
					this.Button_next.SetSize(214.0f, 56.0f);
					this.Button_next.Anchors = Anchors.None;
					this.Button_next.Visible = true;
					this.Panel_weekday_header.SetPosition(198.0f, 189.0f);
					this.Panel_weekday_header.SetSize(100.0f, 100.0f);
					this.Panel_weekday_header.Anchors = Anchors.None;
					this.Panel_weekday_header.Visible = true;
					this.ImageBox_2.SetPosition(204.0f, 97.0f);
					this.ImageBox_2.SetSize(200.0f, 200.0f);
					this.ImageBox_2.Anchors = Anchors.None;
					this.ImageBox_2.Visible = true;
					this.GridListPanel_calendar.SetPosition(69.0f, 240.0f);
					this.GridListPanel_calendar.SetSize(100.0f, 50.0f);
					this.GridListPanel_calendar.Anchors = Anchors.None;
					this.GridListPanel_calendar.Visible = true;
					this.GridListPanel_calendar.ItemWidth = 53.0f;
					this.GridListPanel_calendar.ItemHeight = 53.0f;
					this.Panel_todolist.SetPosition(646.0f, 162.0f);
					this.Panel_todolist.SetSize(100.0f, 100.0f);
					this.Panel_todolist.Anchors = Anchors.None;
					this.Panel_todolist.Visible = true;
					this.ImageBox_3.SetPosition(696.0f, 151.0f);
					this.ImageBox_3.SetSize(200.0f, 200.0f);
					this.ImageBox_3.Anchors = Anchors.None;
					this.ImageBox_3.Visible = true;
					this.Panel_todolist_header.SetPosition(576.0f, 90.0f);
					this.Panel_todolist_header.SetSize(100.0f, 100.0f);
					this.Panel_todolist_header.Anchors = Anchors.None;
					this.Panel_todolist_header.Visible = true;
					this.ImageBox_4.SetPosition(537.0f, -22.0f);
					this.ImageBox_4.SetSize(200.0f, 200.0f);
					this.ImageBox_4.Anchors = Anchors.None;
					this.ImageBox_4.Visible = true;
					this.ImageBox_5.SetPosition(507.0f, 83.0f);
					this.ImageBox_5.SetSize(200.0f, 200.0f);
					this.ImageBox_5.Anchors = Anchors.None;
					this.ImageBox_5.Visible = true;
					this.Label_date_day.SetPosition(593.0f, 23.0f);
					this.Label_date_day.SetSize(214.0f, 36.0f);
					this.Label_date_day.Anchors = Anchors.None;
					this.Label_date_day.Visible = true;
					this.Button_add.SetPosition(571.0f, 175.0f);
					this.Button_add.SetSize(214.0f, 56.0f);
					this.Button_add.Anchors = Anchors.None;
					this.Button_add.Visible = true;
					this.Panel_content.SetPosition(644.0f, 231.0f);
					this.Panel_content.SetSize(100.0f, 100.0f);
					this.Panel_content.Anchors = Anchors.None;
					this.Panel_content.Visible = true;
					this.ListPanel_event.SetPosition(275.0f, 86.0f);
					this.ListPanel_event.SetSize(854.0f, 400.0f);
					this.ListPanel_event.Anchors = Anchors.None;
					this.ListPanel_event.Visible = true;
					break;
				}
				default:
				{
					// Worked numbers for this branch: the calendar panel spans x 32 to 458, and
					// the to-do panel spans 498 to 932, which leaves a right margin of 28 against
					// a left margin of 32.
					this.DesignWidth = 960.0f;
					this.DesignHeight = 544.0f;
					this.ImageBox_bg.SetPosition(0.0f, 0.0f);
					this.ImageBox_bg.SetSize(960.0f, 544.0f);
					// Anchoring on all four sides makes the background stretch with the scene.
					this.ImageBox_bg.Anchors = Anchors.Left|Anchors.Top|Anchors.Right|Anchors.Bottom;
					this.ImageBox_bg.Visible = true;
					this.Panel_calendar.SetPosition(32.0f, 24.0f);
					this.Panel_calendar.SetSize(426.0f, 492.0f);
					this.Panel_calendar.Anchors = Anchors.Top|Anchors.Left;
					this.Panel_calendar.Visible = true;
					this.ImageBox_1.SetPosition(0.0f, 0.0f);
					this.ImageBox_1.SetSize(426.0f, 492.0f);
					this.ImageBox_1.Anchors = Anchors.Left|Anchors.Top|Anchors.Right|Anchors.Bottom;
					this.ImageBox_1.Visible = true;
					this.Panel_calendar_titlebar.SetPosition(3.0f, 6.0f);
					this.Panel_calendar_titlebar.SetSize(420.0f, 87.0f);
					this.Panel_calendar_titlebar.Anchors = Anchors.Top|Anchors.Height|Anchors.Left|Anchors.Right;
					this.Panel_calendar_titlebar.Visible = true;
					this.ImageBox_top_bg.SetPosition(0.0f, 0.0f);
					this.ImageBox_top_bg.SetSize(420.0f, 87.0f);
					this.ImageBox_top_bg.Anchors = Anchors.Top|Anchors.Height|Anchors.Left;
					this.ImageBox_top_bg.Visible = true;
					this.Label_year_month.SetPosition(0.0f, 0.0f);
					this.Label_year_month.SetSize(420.0f, 87.0f);
					this.Label_year_month.Anchors = Anchors.None;
					this.Label_year_month.Visible = true;
					this.Button_prev.SetPosition(10.0f, 19.0f);
					this.Button_prev.SetSize(48.0f, 48.0f);
					this.Button_prev.Anchors = Anchors.Top|Anchors.Bottom|Anchors.Left;
					this.Button_prev.Visible = true;
					// 362 plus the width of 48 ends at 410, which is 10 from the right edge of the
					// 420-wide title bar and mirrors Button_prev's 10 from the left edge. The
					// Right anchor keeps it at that edge.
					this.Button_next.SetPosition(362.0f, 19.0f);
					this.Button_next.SetSize(48.0f, 48.0f);
					this.Button_next.Anchors = Anchors.Top|Anchors.Bottom|Anchors.Right;
					this.Button_next.Visible = true;
					this.Panel_weekday_header.SetPosition(20.0f, 115.0f);
					this.Panel_weekday_header.SetSize(386.0f, 12.0f);
					this.Panel_weekday_header.Anchors = Anchors.Top|Anchors.Height|Anchors.Left;
					this.Panel_weekday_header.Visible = true;
					this.ImageBox_2.SetPosition(0.0f, 0.0f);
					this.ImageBox_2.SetSize(386.0f, 12.0f);
					this.ImageBox_2.Anchors = Anchors.Left|Anchors.Top|Anchors.Right|Anchors.Bottom;
					this.ImageBox_2.Visible = true;
					this.GridListPanel_calendar.SetPosition(3.0f, 127.0f);
					this.GridListPanel_calendar.SetSize(420.0f, 345.0f);
					this.GridListPanel_calendar.Anchors = Anchors.Top|Anchors.Left;
					this.GridListPanel_calendar.Visible = true;
					// initCalendar overwrites these 48-pixel sizes with a width derived from the
					// screen width.
					this.GridListPanel_calendar.ItemWidth = 48.0f;
					this.GridListPanel_calendar.ItemHeight = 48.0f;
					this.Panel_todolist.SetPosition(498.0f, 30.0f);
					this.Panel_todolist.SetSize(434.0f, 486.0f);
					// Anchored to the right, the to-do panel keeps its distance from the right
					// edge, while the calendar panel keeps its distance from the top left.
					this.Panel_todolist.Anchors = Anchors.Top|Anchors.Bottom|Anchors.Right;
					this.Panel_todolist.Visible = true;
					this.ImageBox_3.SetPosition(0.0f, 0.0f);
					this.ImageBox_3.SetSize(434.0f, 486.0f);
					this.ImageBox_3.Anchors = Anchors.Left|Anchors.Top|Anchors.Right|Anchors.Bottom;
					this.ImageBox_3.Visible = true;
					this.Panel_todolist_header.SetPosition(2.0f, 0.0f);
					this.Panel_todolist_header.SetSize(429.0f, 53.0f);
					this.Panel_todolist_header.Anchors = Anchors.Left|Anchors.Right|Anchors.Top;
					this.Panel_todolist_header.Visible = true;
					this.ImageBox_4.SetPosition(0.0f, 0.0f);
					this.ImageBox_4.SetSize(429.0f, 53.0f);
					this.ImageBox_4.Anchors = Anchors.None;
					this.ImageBox_4.Visible = true;
					this.ImageBox_5.SetPosition(15.0f, 9.0f);
					this.ImageBox_5.SetSize(38.0f, 34.0f);
					this.ImageBox_5.Anchors = Anchors.None;
					this.ImageBox_5.Visible = true;
					this.Label_date_day.SetPosition(60.0f, 0.0f);
					this.Label_date_day.SetSize(361.0f, 53.0f);
					this.Label_date_day.Anchors = Anchors.None;
					this.Label_date_day.Visible = true;
					this.Button_add.SetPosition(377.0f, 5.0f);
					this.Button_add.SetSize(42.0f, 42.0f);
					this.Button_add.Anchors = Anchors.None;
					this.Button_add.Visible = true;
					this.Panel_content.SetPosition(14.0f, 54.0f);
					this.Panel_content.SetSize(406.0f, 412.0f);
					this.Panel_content.Anchors = Anchors.Left|Anchors.Bottom|Anchors.Right;
					this.Panel_content.Visible = true;
					this.ListPanel_event.SetPosition(0.0f, 0.0f);
					this.ListPanel_event.SetSize(406.0f, 412.0f);
					this.ListPanel_event.Anchors = Anchors.Left|Anchors.Top|Anchors.Right;
					this.ListPanel_event.Visible = true;
					break;
				}
			} // switch
			// onShowing and onShown read this stored orientation.
			this._currentLayoutOrientation = orientation;
		}
		
		public void UpdateLanguage()
		{
			// Fixed text, replaced by initEventList before the scene is first shown in full.
			this.Label_year_month.Text = "January 2013";
			this.Label_date_day.Text = "30th";
			
		}
				
		void onShowing(object sender, EventArgs e)
		{
			switch (this._currentLayoutOrientation)
			{
				case LayoutOrientation.Vertical:
				{
					break;
				}
				default:
				{
					break;
				}
			} // switch
		}
		void onShown(object sender, EventArgs e)
		{
			switch (this._currentLayoutOrientation)
			{
				case LayoutOrientation.Vertical:
				{
					break;
				}
				default:
				{
					break;
				}
			} // switch
		}
		private LayoutOrientation _currentLayoutOrientation;
		
		/// <summary>
		/// Six rows of seven weekdays. initCalListByDate pads each month out to this count, so the
		/// grid always has the same number of cells.
		/// </summary>
		const int MAX_CALENDAR_COUNT = 6 * 7;//42

		private ImageAsset calendarItemFocusImage = new ImageAsset("/Application/assets/veldania_item_press_bg.png");//日历条目的选中状态图片

		private List<EventModel> eventList = new List<EventModel>();//当天时间的事件
		private ListSectionCollection sections = new ListSectionCollection();//Event ListPanel数据源

		private List<CalendarModel> calList = new List<CalendarModel>();//日历数据
		/// <summary>
		/// Always day 1 of the displayed month, set by initCalListByDate. The next and previous
		/// buttons step from it, and CalendarItemUpdater passes it to every cell as FocusDateTime.
		/// </summary>
		private DateTime currntCalDateTime;//日历spi创建的时间
		
		/// <summary>
		/// Only its month and year are used; the DTCurrMonth setter updates the title whenever they
		/// change.
		/// </summary>
		private DateTime dtCurrMonth = DateTime.Now;//日历当前显示月
		private DateTime selectDateTime = DateTime.Now;//事件列表点击日历的date

		private CalendarItem preClickCalendarItem;//上次选中状态的日历条目
		/// <summary>
		/// Holds the background read from preClickCalendarItem before the focus image was applied,
		/// so that cell can be restored when another one is clicked.
		/// </summary>
		private ImageAsset preClickCalendarItemImage;//上次选中状态的日历条目原始样式

		/// <summary>
		/// RefreshAfterAddEvent sets it and OnShown consumes it.
		/// </summary>
		private bool isNeedReInit = false;//是否进入事件编辑界面
		private bool isFirstLoad = true;//Show()是否是第一次加载界面
				
		public MainScene()
		{
			// Must come first, because the handlers below and initViews use the widget fields that
			// InitializeWidget creates.
			this.InitializeWidget();
			//添加按钮
			this.Button_add.ButtonAction += delegate (object sender, TouchEventArgs e) {
				// The button is disabled while the scene is pushed, so a second tap in between is
				// ignored. The finally block re-enables it whether the push succeeds or throws; an
				// exception is only logged.
				if(!this.Button_add.Enabled) return;
				this.Button_add.Enabled = false;
				try
				{
					// The new EventScene receives this scene and selectDateTime as the date for
					// the event it will add.
					UISystem.PushScene(new EventScene(){ MainScene = this, CurrDateTime = this.selectDateTime, OperType = EventScene.OperationType.Add});
				}
				catch (Exception ex)
				{
	                Console.WriteLine ("btn add Event Exception:" + ex.ToString ());        
				}
				finally {
					this.Button_add.Enabled = true;
				}
	        };
		

			//下一个月
			this.Button_next.ButtonAction += delegate (object sender, TouchEventArgs e) {
				// Stepping from day 1 means AddMonths never has to clamp a day; for example,
				// January 1 2013 becomes February 1 2013.
				DateTime next = currntCalDateTime.AddMonths(1);
				// The month differs, so the setter rewrites the title before the grid is rebuilt.
				this.DTCurrMonth = next;
				initCalListByDate(next.Year,next.Month);
				// ItemCount is matched to calList.Count, so every Index that CalendarItemUpdater
				// uses lies inside calList. The loop pushes the new data into the items;
				// CalendarItemUpdater ignores any null item.
				GridListPanel_calendar.ItemCount = calList.Count;
				for(int i = 0 ; i < calList.Count; i++){
					CalendarItemUpdater(GridListPanel_calendar.GetListItem(i));
				}
	        };
			
			//上一个月
			this.Button_prev.ButtonAction += delegate (object sender, TouchEventArgs e) {
				// Mirrors the next handler, one month back; for example, January 1 2013 becomes
				// December 1 2012, which changes the year in the title as well.
				DateTime prev = currntCalDateTime.AddMonths(-1);
				this.DTCurrMonth = prev;
				initCalListByDate(prev.Year,prev.Month);
				GridListPanel_calendar.ItemCount = calList.Count;
				for(int i = 0 ; i < calList.Count; i++){
					CalendarItemUpdater(GridListPanel_calendar.GetListItem(i));
				}
	        };

	     	//初始化日历控件和事件控件
			initViews();
		}
		
		private void initViews()
		{
			// initEvents runs before initCalendar. Neither loads any events; the list is first
			// filled in OnShown.
			initEvents();
			initCalendar();		
		}
		
		private void initEvents()
		{
			//Event Item填充
			this.ListPanel_event.Sections = this.sections;
			this.ListPanel_event.SetListItemUpdater(new ListItemUpdater(this.EventItemUpdater));
						
		} 
		
		/// <summary>
		/// Maps the item's Index straight into eventList. This works because initEventList creates
		/// a single section whose count is eventList.Count, so row indices and list positions
		/// match.
		/// </summary>
		public void EventItemUpdater(ListPanelItem panelItem)
		{
			if (panelItem != null && panelItem is EventItem)
			{
				EventItem eventItem = panelItem as EventItem;
				int index = eventItem.Index;
				EventModel eventModel = this.eventList[index];
				eventItem.EventModel = eventModel;
				eventItem.OnItemClickListener = this;
			}	
		}
		

		
		/// <summary>
		/// 初始化日历
		/// </summary>
		
		private void initCalendar()
		{
			// The grid opens on the current month, the same month dtCurrMonth starts with, so the
			// title and the grid agree.
			DateTime now = DateTime.Now;

			initCalListByDate(now.Year,now.Month);
			
			this.GridListPanel_calendar.ItemCount = calList.Count;
	
			this.GridListPanel_calendar.SnapScroll = true;
			// Both gaps are set to 0 before the width is derived, so the gap term in the formula
			// below contributes nothing.
			this.GridListPanel_calendar.ItemHorizontalGap = 0.0f;
			this.GridListPanel_calendar.ItemVerticalGap = 0.0f;
			
			//适应Screen控件
			int width = AppMain.graphics.Screen.Width;//同时检查Landscape和Portrait以及其他设备上的特殊处理
			// Scales the grid's layout width (420 in landscape) by the screen width over the
			// 960-wide design. For example, width 960 gives 420, and (420 − 0·8) / 7 = 60; width
			// 800 gives 350, then 50, and the check below lowers it to 49.
			float adaptWidthFromScreen = width / 960.0f * GridListPanel_calendar.Width;
			
			// The int cast truncates any fraction, so seven cells never exceed the scaled width.
			this.GridListPanel_calendar.ItemWidth = (int)((adaptWidthFromScreen - GridListPanel_calendar.ItemHorizontalGap * 8) / 7);
			if (width == 800){//PSP3000模拟器特殊处理
				GridListPanel_calendar.ItemWidth -= 1;	
			}


	      	//item填充数据
	      	GridListPanel_calendar.ItemHeight = GridListPanel_calendar.ItemWidth;
			// Replaces the CalendarItem.Creator set in InitializeWidget. The updater then fills
			// each cell from calList by its index.
			GridListPanel_calendar.SetListItemCreator(new ListItemCreator(this.CalendarItemCreater));
			GridListPanel_calendar.SetListItemUpdater(new ListItemUpdater(this.CalendarItemUpdater));
		}
	     
				
		/// <summary>
		/// Returns an empty CalendarItem; all of its data is supplied later by CalendarItemUpdater.
		/// </summary>
		private ListPanelItem CalendarItemCreater(){
			CalendarItem result = new CalendarItem();
			return result;
		}
	    		
		/// <summary>
		/// 根据calendar显示的年月初始化calendar
		/// </summary>
		/// <param name="year">
		/// A <see cref="System.Int32"/>
		/// </param>
		/// <param name="month">
		/// A <see cref="System.Int32"/>
		/// </param>
		private void initCalListByDate(int year,int month){
			// Resets the anchor to day 1 of the requested month and discards the old cells, so
			// each call rebuilds the grid from scratch.
			currntCalDateTime = new DateTime(year,month,1);
			calList.Clear();
			bool isleap = CalendarUtil.Isleap(year);//闰年
			int nummonth = CalendarUtil.Nummonth(month, isleap);
			// This value is used directly as the number of leading cells taken from the previous
			// month.
			int firstWeekday = CalendarUtil.Weekday(year,month,1);
			DateTime dateTmp = new DateTime(year,month,1);
			
			
			//查找数据库中所有日期的事件数
			Dictionary<string,int> nums = DataBaseDao.GetInstance().GetEventNumDicForAll();
			
			//上个月
			for(int i = 0 ; i < firstWeekday ; i ++){
				CalendarModel calModel = new CalendarModel();
				// Leading cells run in ascending order. For example, firstWeekday 2 gives the 1st
				// minus 2 days, then minus 1 day. AddDays crosses month and year borders, so a
				// January grid starts with December dates.
				calModel.CurrDateTime = dateTmp.AddDays(-(firstWeekday-i));
				int currentyear = calModel.CurrDateTime.Year;
				int currentmonth = calModel.CurrDateTime.Month;
				int currentday = calModel.CurrDateTime.Day;
				// The key is year-month-day without zero padding, such as "2013-1-5"; a date
				// missing from the dictionary gets a count of 0.
				string key = "" + currentyear+"-"+currentmonth+"-"+currentday;
				if(nums.ContainsKey(key)){
					calModel.EventNum = nums[key];
				}else{
					calModel.EventNum = 0;
				}
				calList.Add(calModel);
			}
				
			//该月
			for(int i = 1; i <= nummonth ; i ++){
				CalendarModel calModel = new CalendarModel();
				calModel.CurrDateTime = new DateTime(year,month,i);
				int currentyear = calModel.CurrDateTime.Year;
				int currentmonth = calModel.CurrDateTime.Month;
				int currentday = calModel.CurrDateTime.Day;
				string key = "" + currentyear+"-"+currentmonth+"-"+currentday;
				if(nums.ContainsKey(key)){
					calModel.EventNum = nums[key];
				}else{
					calModel.EventNum = 0;
				}
				calList.Add(calModel);
			}
			
			//下个月
			int fillsize = calList.Count;
			// dateTmp is day 1, so this is the 1st of the following month.
			DateTime nextDateTime = dateTmp.AddMonths(1);

			for(int i = 0 ; i < MAX_CALENDAR_COUNT - fillsize ; i ++){
				CalendarModel calModel = new CalendarModel();
				calModel.CurrDateTime = nextDateTime.AddDays(i);
				int currentyear = calModel.CurrDateTime.Year;
				int currentmonth = calModel.CurrDateTime.Month;
				int currentday = calModel.CurrDateTime.Day;
				string key = "" + currentyear+"-"+currentmonth+"-"+currentday;
				if(nums.ContainsKey(key)){
					calModel.EventNum = nums[key];
				}else{
					calModel.EventNum = 0;
				}
				calList.Add(calModel);
			}
			
		}
		

		
		/// <summary>
		/// A new value with the same month and year is not stored and leaves the label unchanged.
		/// </summary>
		private DateTime DTCurrMonth
		{
			set{
				if(dtCurrMonth.Month != value.Month || dtCurrMonth.Year != value.Year){
					this.dtCurrMonth = value;
					// The title is the month text from CalendarUtil, a space, and the year, for
					// example that text followed by " 2013".
					string title = CalendarUtil.GetInstance().GetMonthDetailDescriptionByDateTime(dtCurrMonth.Month) + " "+dtCurrMonth.Year;
					Label_year_month.Text = title;					
				}
			}
			get{
				return this.dtCurrMonth;
			}
		}
		
		
		/// <summary>
		/// The grid calls this for each item, and the navigation handlers call it directly after a
		/// rebuild. It copies the shown month's year and month, the cell's model, date and count,
		/// and day 1 of the shown month as FocusDateTime.
		/// </summary>
		public void CalendarItemUpdater(ListPanelItem panelItem){
			if(panelItem != null && panelItem is CalendarItem){
				CalendarItem calendarItem = panelItem as CalendarItem;
				calendarItem.Year = dtCurrMonth.Year;
				calendarItem.Month = dtCurrMonth.Month;
				int index = calendarItem.Index;
				// Index stays within range because ItemCount is always set to calList.Count.
				CalendarModel calModel = calList[index];
				calendarItem.CalModel = calModel;
				calendarItem.FocusDateTime = this.currntCalDateTime;
				calendarItem.CurrDateTime = calModel.CurrDateTime;
				calendarItem.EventNum = calModel.EventNum;
				calendarItem.OnItemClickListener = this;
			}			
		}
		
		/// <summary>
		/// 事件列表的显示日期
		/// </summary>
		/// <value>
		/// The date time.
		/// </value>
		public DateTime SelectDateTime
		{
			set{
				// Only the date parts are compared, so picking the same day again, even with a
				// different time, skips the reload. A different day reloads eventList and both
				// header labels.
				if(selectDateTime.Year != value.Year || selectDateTime.Month != value.Month || selectDateTime.Day != value.Day){
					this.selectDateTime = value;
					initEventList();	
				}
			}
			get{
				return this.selectDateTime;
			}
		}
		
		/// <summary>
		/// Calendar item click listener.
		/// </summary>
		/// <param name="calItem">
		/// A <see cref="CalendarItem"/>
		/// </param>
		public void OnCalendarItemClick(CalendarItem calItem){
			CalendarModel calModel = calItem.CalModel;
			// Set first, so the event list is reloaded before the highlight moves.
			this.SelectDateTime = calModel.CurrDateTime;
			
			// Restores the previous cell and saves the clicked cell's background before the focus
			// image goes on. If the same cell is clicked twice, its original background is
			// restored, saved again and then covered by the focus image, so the saved copy is
			// still the unfocused one.
			if(!(null == preClickCalendarItem)){
				if(!(null == preClickCalendarItemImage)){
					preClickCalendarItem.setButtonCalendarItemBg(preClickCalendarItemImage);
				}
			}
			//初始化本次的原始状态
			this.preClickCalendarItem = calItem;
			this.preClickCalendarItemImage = calItem.getButtonCalendarItemBg();
			//设置选中状态
			calItem.setButtonCalendarItemBg(calendarItemFocusImage);
			
		}
		
		/// <summary>
		/// Event Item中只有已完成状态的点击监听。
		/// </summary>
		/// <param name="eventItem">
		/// A <see cref="EventItem"/>
		/// </param>
		public void OnEventItemCompleteStateClick(EventItem eventItem){
			EventModel eventModel = eventItem.EventModel;
			// The model is flipped before the database write. On success the item's display
			// follows it; on failure the code only logs, and the model keeps the flipped value.
			eventModel.IsCompleted = !(eventModel.IsCompleted);

			bool iseffect = DataBaseDao.GetInstance().UpdateEvent(eventModel);
			if(iseffect)
			{
				eventItem.IsCompleted = eventModel.IsCompleted;
			}else{
				Console.WriteLine("CompleteState Update Failed:" + eventItem.EventModel.Content);
			}                        			
		}
		
		/// <summary>
		/// Event Item中删除事件操作监听
		/// </summary>
		/// <param name="eventItem">
		/// A <see cref="EventItem"/>
		/// </param>
		public void OnEventItemDeleteClick(EventItem eventItem){					
            EventModel editEvent = eventItem.EventModel;                
			// Both steps must succeed. Because && short-circuits, a failed database delete leaves
			// eventList untouched.
			bool isEffectDelete = DataBaseDao.GetInstance().RemoveEventById(editEvent);                               
			if(isEffectDelete && eventList.Remove(editEvent))
			{
				// The section exists only when the day had events, and the count is clamped so it
				// never drops below 0.
				if(sections.Count > 0)
				{
					ListSection section = sections[0];
					int itemCount = section.ItemCount;
					itemCount = itemCount > 0 ? itemCount - 1: 0;
					section.ItemCount = itemCount;
				}				
			
				//更新日历界面上日期颜色和标记颜色
				this.refreshCalendarWhenAddOrDelete();	
			}else
			{
				Console.WriteLine("BtnDeleteClick:Remove Item Fail, DataBase Error or ListPanel Update Exception."
				                  + eventItem.EventModel.Content);
			}  
				
		}
		
		/// <summary>
		/// Event Item单击进入事件编辑页面
		/// </summary>
		/// <param name="eventItem">
		/// A <see cref="EventItem"/>
		/// </param>
		public void OnEventItemClick(EventItem eventItem){
			EventModel eventModel = eventItem.EventModel;
			// The edit scene receives the item's Index, which RefreshAfterUpdateEvent uses to find
			// the same row, and a date that CalendarUtil derives from the event's CreateDate.
			UISystem.PushScene(new EventScene(){Index = eventItem.Index, MainScene = this,CurrDateTime = CalendarUtil.GetInstance().GetDateTimeForSpecialCreateDate(eventModel.CreateDate),
			                   SingleEventModel = eventModel, OperType = EventScene.OperationType.Edit});
		}
		
		/*
		 * 事件编辑界面调用-begin
		 * 新增和修改,都需要返回主界面的时候刷新日历和事件列表的界面
		 */
		
		/// <summary>
		/// 新增Event需要更新日历界面上日期颜色和标记颜色
		/// </summary>
		/// <param name="eventModel">
		/// A <see cref="EventModel"/>
		/// </param>
		public void RefreshAfterAddEvent(EventModel eventModel){
			// Only sets a flag; the reload waits until OnShown runs when this scene is shown
			// again.
			isNeedReInit = true;
		}
		
		/// <summary>
		/// Event List Refresh
		/// </summary>
		/// <param name="index">
		/// A <see cref="System.Int32"/>
		/// </param>
		/// <param name="eventModel">
		/// A <see cref="EventModel"/>
		/// </param>
		public void RefreshAfterUpdateEvent(int index,EventModel eventModel){
			// An index outside eventList is ignored. Inside it, the new content is copied into
			// both the list model and the displayed row.
			int itemCount = eventList.Count;
			//数组内容更新刷新
			if(index >= 0 && index < itemCount){
				eventList[index].Content = eventModel.Content;
				EventItem eventItem = this.ListPanel_event.GetListItem(index) as EventItem;
				eventItem.Content = eventModel.Content;
			}
		}
		
		/*
		 * 事件编辑界面调用-end
		 */
		
		/// <summary>
		/// MainScene绑定事件，是否需要调用init
		/// </summary>
		protected override void OnShown()
		{
			base.OnShown();
			// On the first show, this fills the event list for selectDateTime, which starts at
			// today. After an add, it also refreshes the selected day's count on the calendar.
			if(isFirstLoad || isNeedReInit){
				isFirstLoad = false;
				//是否调用init，从事件编辑界面返回只要刷新事件列表，从日历界面返回date颜色和标记颜色都需刷新
				bool forUpdateCal = isNeedReInit;
				isNeedReInit = false;
				
				initEventList();
				if(forUpdateCal){
					forUpdateCal = false;
					this.refreshCalendarWhenAddOrDelete();
				}	
			}
		}
		
		/// <summary>
		/// 更新日历界面上日期颜色和标记颜色
		/// </summary>
		private void refreshCalendarWhenAddOrDelete(){
			// The size of the loaded list is taken as the selected day's event count; cells for
			// other days are left unchanged.
			int eventItemCount = this.eventList.Count;

			int index = -1;
			foreach(CalendarModel cal in this.calList){
				index++;
				DateTime dtItem = cal.CurrDateTime;
				// The 42 cells hold consecutive dates, so at most one cell matches. If the user
				// has moved to a month whose grid does not contain the selected date, no cell
				// changes.
				if(dtItem.Year == this.SelectDateTime.Year && dtItem.Month == this.SelectDateTime.Month && dtItem.Day == this.SelectDateTime.Day){
					cal.EventNum = eventItemCount;
					CalendarItem gridItem = GridListPanel_calendar.GetListItem(index) as CalendarItem;
					gridItem.EventNum = eventItemCount;
				}
			}
		}
		
		/// <summary>
		/// 事件列表的初始化
		/// </summary>
		private void initEventList()
		{
			// Clearing both keeps sections and eventList in step, and the list stays empty when
			// the query returns null or no rows.
			sections.Clear();
			eventList.Clear();
			int selectYear = this.selectDateTime.Year;
			int selectMonth = this.selectDateTime.Month;
			int selectDay = this.selectDateTime.Day;
														
			//Bind Calendar Show
			string title = CalendarUtil.GetInstance().GetMonthDetailDescriptionByDateTime(dtCurrMonth.Month) + " "+dtCurrMonth.Year;
			Label_year_month.Text = title;

			//Bind Event Show
			Label_date_day.Text = CalendarUtil.GetInstance().GetMonthDetailDescriptionByDateTime(selectDateTime.Month) + " " + Convert.ToString(selectDay);
			List<EventModel> todayItems = DataBaseDao.GetInstance().GetEventListForSpecialYearMonthDay(selectYear,selectMonth,selectDay);
			if(null != todayItems && todayItems.Count > 0)
			{
				//以此次查出来的数据为数据源
				this.eventList.AddRange(todayItems);
				// A single section with one row per event, which matches the indices
				// EventItemUpdater reads from eventList.
				sections.Add(new ListSection ("sections", this.eventList.Count));
			}
		}
	}		
}
