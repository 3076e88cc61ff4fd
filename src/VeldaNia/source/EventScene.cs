/*
 * Screen for adding or editing the text of one event. Callers set MainScene, CurrDateTime,
 * SingleEventModel, Index and OperType; because the Edit branch of OperType reads
 * SingleEventModel, the model must be set first. Save checks that the input is not empty, then
 * inserts or updates the event through DataBaseDao. On success it marks the main scene for refresh
 * and goes back, and going back notifies MainScene, releases the image assets and pops this scene.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.HighLevel.UI;

namespace VeldaNia
{
	public partial class EventScene : Scene
	{
		#region constructer

		public EventScene () : base ()
		{
			this.InitializeWidget ();
			// Disabling the button while the handler runs makes a repeated press ignored until the
			// back action returns.
			this.Button_back.ButtonAction += delegate {
				if(!this.Button_back.Enabled)
					return;
				this.Button_back.Enabled = false;
				backBtnClick();
				this.Button_back.Enabled = true;
			};

			// Any exception from saving is only logged, and the finally block re-enables the
			// button even on failure.
			this.Button_save.ButtonAction += delegate {
				if(!this.Button_save.Enabled)
					return;
				this.Button_save.Enabled = false;
				try {
					this.readyToSaveEvent();
				}catch(Exception e){
					Console.WriteLine("EventScene Save EventModel Exception:" + e);
				}finally {
					this.Button_save.Enabled = true;
				}
			};
		}

		#endregion

		#region property

		/// <summary>
		/// Starts as Add, and the OperType setter only acts on a change, so assigning Add at first
		/// runs none of its code.
		/// </summary>
		private OperationType opertype = OperationType.Add;

		private bool isNeedUpdateMainScene = false;

		public MainScene MainScene
		{
			get{ return this.mainScene; }
			set{ this.mainScene = value; }
		}

		public DateTime CurrDateTime
		{
			get{ return this.dtCurr; }
			set{
				// The label becomes the month description, a space, the day, a comma and the year,
				// with no space after the comma.
				if(this.dtCurr != value)
				{
					this.dtCurr = value;
					var month = this.dtCurr.Month;
					var monthDes = CalendarUtil.GetInstance().GetMonthDetailDescriptionByDateTime(month);
					Console.WriteLine("MonthStr:month->"+month+",value->"+monthDes);
					var day = this.dtCurr.Day;
					var year = this.dtCurr.Year;
					this.Label_sub_title.Text = monthDes + " "+ day + "," + year;
				}
				
			}
		}

		public OperationType OperType
		{
			get{ return this.opertype; }
			set {
				if(this.opertype != value)
				{
					this.opertype = value;
					switch(opertype)
					{
					case OperationType.Add:
					{
						break;
					}
						
					case OperationType.Edit:
					{
						// Pre-fills the input only if SingleEventModel is already assigned at the
						// moment OperType changes to Edit.
						if(null != SingleEventModel){
							var content = SingleEventModel.Content;
							this.EditableText_content.Text = content;
						}
						
						break;
					}
						
					}
				}
			}
		}

		public EventModel SingleEventModel
		{
			get{ return this.singleEventModel; }
			set{ this.singleEventModel = value; }
		}

		public int Index
		{
			get{ return this.index; }
			set{ this.index = value; }
		}

		#endregion

		#region action

		private void backBtnClick(){
			try {
				// The main scene is notified only after a successful save. Add passes the new
				// model, and any other type passes Index along with the updated model.
				if(isNeedUpdateMainScene && null != this.MainScene)
				{
					if(OperType == OperationType.Add){
						this.MainScene.RefreshAfterAddEvent(SingleEventModel);
					}else{
						this.MainScene.RefreshAfterUpdateEvent(Index, SingleEventModel);
					}
					
				}
				// Images are released before the scene is popped; an exception in either step is
				// only logged.
				this.recycleCache();
				UISystem.PopScene();
			}catch(Exception e) {
				Console.WriteLine("EventScene Back To MainScene Exception:" + e);
			}
		}

		private void readyToSaveEvent(){
			var content = this.EditableText_content.Text;
			if(string.IsNullOrEmpty(content)){
				showMsgRem(UIStringTable.Get(UIStringID.ID_CONTENT_NOT_EMPTY));
				return;
			}
			
			// A new model takes its CreateDate from CurrDateTime: the converted timestamp is
			// divided by 1000 in integer arithmetic, so 1,500,999 becomes 1,500.
			if(null == SingleEventModel){
				SingleEventModel = new EventModel();
				SingleEventModel.CreateDate = CalendarUtil.GetInstance().ConvertLocalToTimestamp(this.CurrDateTime)/1000;
			}

			// An Id of zero or less means the event has not been stored yet, so it is inserted; a
			// positive id returned by NewEvent is written back, while 0 or less counts as a
			// failure.
			if(SingleEventModel.Id <= 0)
			{
				SingleEventModel.IsCompleted = false;
				SingleEventModel.Content = content;
				var eventId = DataBaseDao.GetInstance().NewEvent(SingleEventModel);
				if(eventId > 0)
				{
					this.isNeedUpdateMainScene = true;
					SingleEventModel.Id = eventId;
					backBtnClick();

				}else{
					showMsgRem(UIStringTable.Get(UIStringID.ID_FAILED_TO_SAVE));
				}
			}else {
				SingleEventModel.Content = content;
				var result = DataBaseDao.GetInstance().UpdateEvent(SingleEventModel);
				if(result)
				{
					this.isNeedUpdateMainScene = true;
					backBtnClick();
				}else{
					showMsgRem(UIStringTable.Get(UIStringID.ID_FAILED_TO_SAVE));
				}
			}
		}

		private void showMsgRem(string msg = ""){
			if(null == msgToast)
				msgToast = new Toast();
			msgToast.setText(msg);
			msgToast.Show();
		}

		/// <summary>
		/// Each image is disposed, its reference cleared, and its cache entry unloaded under the
		/// same path InitializeWidget loaded it from, so the paths must stay in step. The save
		/// button's pressed image is not touched because it was never set.
		/// </summary>
		private void recycleCache(){
			this.ImageBox_1.Image.Dispose();
			this.ImageBox_1.Image = null;
			ImageAsset.UnloadFromCache("/Application/assets/veldania_event_header_bg.png");
			this.ImageBox_2.Image.Dispose();
			this.ImageBox_2.Image = null;
			ImageAsset.UnloadFromCache("/Application/assets/veldania_event_content_title_bg.png");
			this.ImageBox_3.Image.Dispose();
			this.ImageBox_3.Image = null;
			ImageAsset.UnloadFromCache("/Application/assets/veldania_event_content_bg.png");
			this.ImageBox_4.Image.Dispose();
			this.ImageBox_4.Image = null;
			ImageAsset.UnloadFromCache("/Application/assets/veldania_content_input_bg.png");
			this.ImageBox_bg.Image.Dispose();
			this.ImageBox_bg.Image = null;
			ImageAsset.UnloadFromCache("/Application/assets/veldania_background.png");

			this.Button_back.CustomImage.BackgroundNormalImage.Dispose();
			this.Button_back.CustomImage.BackgroundNormalImage = null;
			ImageAsset.UnloadFromCache("/Application/assets/veldania_btn_back.png");
			this.Button_back.CustomImage.BackgroundPressedImage.Dispose();
			this.Button_back.CustomImage.BackgroundPressedImage = null;
			ImageAsset.UnloadFromCache("/Application/assets/veldania_btn_back_hl.png");
			this.Button_back.CustomImage = null;

			this.Button_save.CustomImage.BackgroundNormalImage.Dispose();
			this.Button_save.CustomImage.BackgroundNormalImage = null;
			ImageAsset.UnloadFromCache("/Application/assets/veldania_btn_save.png");
			this.Button_save.CustomImage = null;
		}

		#endregion

		public enum OperationType{
			Edit,
			Add,
		}

		private MainScene mainScene;

		private EventModel singleEventModel;

		private int index;
	}
}
