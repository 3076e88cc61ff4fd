/*
 * A calendar day cell for a list panel: a custom-styled button that shows the day number, plus an
 * image box used as an event-count badge. The constructor builds both widgets, lays them out by
 * orientation and then routes button taps to OnItemClickListener. Setting CurrDateTime relabels
 * the button with the day and swaps its text color and background, depending on whether the date
 * falls in FocusDateTime's month and whether it is today. Because that setter reads FocusDateTime,
 * FocusDateTime must be assigned first. Setting EventNum swaps the badge image and shows the badge
 * only for positive counts.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.HighLevel.UI;

// definition for CalendarItem.
namespace VeldaNia
{
		public class CalendarItem : ListPanelItem
		{
				Button Button_calendar_item;
				ImageBox ImageBox_flag;
                LayoutOrientation _currentLayoutOrientation;
				DateTime dtCurr;
				int eventNum;

				private void InitializeWidget()
				{
						// Horizontal is not a named case in SetWidgetLayout, so the parameterless
						// form gets the default 48x48 layout.
						InitializeWidget(LayoutOrientation.Horizontal);
				}

				private void InitializeWidget(LayoutOrientation orientation)
				{
						Button_calendar_item = new Button();
						Button_calendar_item.Name = "Button_calendar_item";
						ImageBox_flag = new ImageBox();
						ImageBox_flag.Name = "ImageBox_flag";

						// CalendarItem
						this.BackgroundColor = new UIColor(0f / 255f, 0f / 255f, 0f / 255f, 0f / 255f);
						this.AddChildLast(Button_calendar_item);
						this.AddChildLast(ImageBox_flag);

						// Button_calendar_item
						Button_calendar_item.TextColor = new UIColor(0f / 255f, 0f / 255f, 0f / 255f, 255f / 255f);
						Button_calendar_item.TextFont = new UIFont(FontAlias.System, 25, FontStyle.Regular);
						Button_calendar_item.Style = ButtonStyle.Custom;
						Button_calendar_item.CustomImage = new CustomButtonImageSettings()
						{
								BackgroundNormalImage = new ImageAsset("/Application/assets/veldania_item_normal_bg.png"),
								BackgroundPressedImage = new ImageAsset("/Application/assets/veldania_item_press_bg.png"),
								BackgroundDisabledImage = null,
								BackgroundNinePatchMargin = new NinePatchMargin(0, 0, 0, 0),
						};

						// ImageBox_flag
						ImageBox_flag.Image = new ImageAsset("/Application/assets/EventNum/event_num_1.png");

						// Must run after both children exist, since it positions them. It also
						// records the orientation that the effect methods switch on.
						SetWidgetLayout(orientation);

						UpdateLanguage();
				}

				public void SetWidgetLayout(LayoutOrientation orientation)
				{
						// In Vertical, the 214x56 button at (-75,-3) extends well past the 53x53
						// cell, and the badge is visible at once. In any other orientation, the
						// button fills the 48x48 cell and the 16x16 badge stays hidden until
						// EventNum becomes positive.
						switch (orientation)
						{
								case LayoutOrientation.Vertical:
										this.SetSize(53, 53);
										this.Anchors = Anchors.None;

										Button_calendar_item.SetPosition(-75, -3);
										Button_calendar_item.SetSize(214, 56);
										Button_calendar_item.Anchors = Anchors.None;
										Button_calendar_item.Visible = true;

										ImageBox_flag.SetPosition(-80, -88);
										ImageBox_flag.SetSize(200, 200);
										ImageBox_flag.Anchors = Anchors.None;
										ImageBox_flag.Visible = true;

										break;

								default:
										this.SetSize(48, 48);
										this.Anchors = Anchors.None;

										Button_calendar_item.SetPosition(0, 0);
										Button_calendar_item.SetSize(48, 48);
										Button_calendar_item.Anchors = Anchors.Top | Anchors.Left;
										Button_calendar_item.Visible = true;

										ImageBox_flag.SetPosition(3, 3);
										ImageBox_flag.SetSize(16, 16);
										ImageBox_flag.Anchors = Anchors.Top | Anchors.Left;
										ImageBox_flag.Visible = false;

										break;
						}
						_currentLayoutOrientation = orientation;
				}

				public void UpdateLanguage()
				{
						// The fixed "12" shows only until CurrDateTime is first assigned a value
						// that differs from the current one.
						Button_calendar_item.Text = "12";
				}

				public void InitializeDefaultEffect()
				{
						switch (_currentLayoutOrientation)
						{
								case LayoutOrientation.Vertical:
										break;

								default:
										break;
						}
				}

				public void StartDefaultEffect()
				{
						switch (_currentLayoutOrientation)
						{
								case LayoutOrientation.Vertical:
										break;

								default:
										break;
						}
				}

				/// <summary>
				/// Returns a fresh item on every call, so each panel row gets its own widgets and
				/// listener.
				/// </summary>
				public static ListPanelItem Creator()
				{
						return new CalendarItem();
				}

				public CalendarModel CalModel { 
					get; 
					set; 
				}
				
				public int Year { 
					get; 
					set; 
				}
				
				public int Month { 
					get; 
					set; 
				}
				
				public int Today { 
					get; 
					set; 
				}
				
				public DateTime FocusDateTime { get; set;}
				
				public DateTime CurrDateTime { 
						get {return dtCurr;} 
						set {
								// Restyling happens only on change. The field starts at
								// default(DateTime), so assigning that value keeps the placeholder
								// text and the initial background. Changing FocusDateTime later
								// does not restyle a cell until CurrDateTime itself changes.
								if(dtCurr != value) {
										dtCurr = value;
										// Only the month numbers are compared. With the focus in
										// March 2024, a cell for March 2023 would also get the
										// in-month style.
										if(FocusDateTime.Month == dtCurr.Month) {
												Button_calendar_item.TextColor = new UIColor(120.0f / 255.0f, 125.0f / 255.0f, 150.0f / 255.0f, 1.0f);
										// The old background asset is disposed before a new one is
										// assigned, so each restyle releases the previous image.
										if(null != Button_calendar_item.CustomImage.BackgroundNormalImage )
										{	
											Button_calendar_item.CustomImage.BackgroundNormalImage.Dispose();
											Button_calendar_item.CustomImage.BackgroundNormalImage = null;
										}
										DateTime d = DateTime.Now;
										// Today is judged against DateTime.Now at the moment of
										// assignment. A cell set before midnight keeps its
										// highlight after the date rolls over.
										if((dtCurr.Year == d.Year)&&(dtCurr.Month == d.Month)&&(dtCurr.Day == d.Day))
										{
											Button_calendar_item.CustomImage.BackgroundNormalImage = new ImageAsset("/Application/assets/veldania_today_normal_bg.png");
										}
										else
										{
											Button_calendar_item.CustomImage.BackgroundNormalImage = new ImageAsset("/Application/assets/veldania_item_normal_bg.png");
										}
									} else {
											// Days outside the focused month get a paler text
											// color and their own background.
											Button_calendar_item.TextColor = new UIColor(200.0f / 255.0f, 203.0f / 255.0f, 217.0f / 255.0f, 1.0f);
										if(null != Button_calendar_item.CustomImage.BackgroundNormalImage )
										{	
											Button_calendar_item.CustomImage.BackgroundNormalImage.Dispose();
											Button_calendar_item.CustomImage.BackgroundNormalImage = null;
										}
										Button_calendar_item.CustomImage.BackgroundNormalImage = new ImageAsset("/Application/assets/veldania_item_other_month_bg.png");
									}
										// For example, 2024-03-07 gives the label "7".
										Button_calendar_item.Text = dtCurr.Day.ToString();
								}
						}
				}
				
				/// <summary>
				/// Assigns the asset directly, without the dispose step the CurrDateTime setter
				/// performs, so the caller decides the lifetime of the replaced asset.
				/// </summary>
				public void setButtonCalendarItemBg(ImageAsset imgAsset)
				{
					Button_calendar_item.CustomImage.BackgroundNormalImage = imgAsset;
				}
				public ImageAsset getButtonCalendarItemBg()
				{
					return Button_calendar_item.CustomImage.BackgroundNormalImage;
				}
				public int EventNum { 
					get { return eventNum; } 
					set {
							// eventNum starts at 0, so setting 0 first does nothing, and the badge
							// keeps the visibility set by the layout.
							if(eventNum != value) {
									eventNum = value;
									setEventNum();
							}
					}
				}
				
				private void setEventNum()
				{
						// Counts 1 to 9 load the matching image, and any count of 10 or more uses
						// the event_num_10 image. Zero or a negative count only hides the badge
						// and keeps the loaded image.
						if(eventNum > 0) {
								if(null != ImageBox_flag.Image )
								{	
									ImageBox_flag.Image.Dispose();
									ImageBox_flag.Image = null;
								}
								switch(eventNum)
								{
									case 1:
										ImageBox_flag.Image = new ImageAsset("/Application/assets/EventNum/event_num_1.png");
										break;
									case 2:
										ImageBox_flag.Image = new ImageAsset("/Application/assets/EventNum/event_num_2.png");
										break;
									case 3:
										ImageBox_flag.Image = new ImageAsset("/Application/assets/EventNum/event_num_3.png");
										break;
									case 4:
										ImageBox_flag.Image = new ImageAsset("/Application/assets/EventNum/event_num_4.png");
										break;
								case 5:
									ImageBox_flag.Image = new ImageAsset("/Application/assets/EventNum/event_num_5.png");
										break;
								case 6:
									ImageBox_flag.Image = new ImageAsset("/Application/assets/EventNum/event_num_6.png");
										break;
								case 7:
									ImageBox_flag.Image = new ImageAsset("/Application/assets/EventNum/event_num_7.png");
										break;
								case 8:
									ImageBox_flag.Image = new ImageAsset("/Application/assets/EventNum/event_num_8.png");
										break;
								case 9:
									ImageBox_flag.Image = new ImageAsset("/Application/assets/EventNum/event_num_9.png");
										break;
								default:
									ImageBox_flag.Image = new ImageAsset("/Application/assets/EventNum/event_num_10.png");
										break;
								}
								ImageBox_flag.Visible = true;
						} else {
								ImageBox_flag.Visible = false;
						}
				}

				public OnCalendarItemClickListener OnItemClickListener {
					get;
					set;
				}
				
				public CalendarItem ()
				{
						InitializeWidget ();
						
						// The button is disabled while the listener runs, so a tap that arrives
						// during the callback returns early. The finally block re-enables the
						// button even if the listener throws.
						Button_calendar_item.ButtonAction += (object sender, TouchEventArgs e) => {
								if(!Button_calendar_item.Enabled) {
    										return;
								}

								Button_calendar_item.Enabled = false;
								try{
										if(null != OnItemClickListener) {
												OnItemClickListener.OnCalendarItemClick(this);
										}
								}finally{
										Button_calendar_item.Enabled = true;
								}
						};
				}
		} // class
} // namespace
