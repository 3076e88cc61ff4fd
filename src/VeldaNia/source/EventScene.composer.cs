/*
 * Builds the widget tree for the scene that edits one event's text. InitializeWidget creates and
 * names every widget, nests them (background, header panel and content panel under the root; a
 * header image, title label and back button in the header; a background image, date header,
 * caption, input panel and save button in the content panel), and assigns images, fonts and
 * colours. It then calls SetWidgetLayout to place the widgets for the chosen orientation and
 * UpdateLanguage to fill in the texts. SetWidgetLayout records the orientation in
 * _currentLayoutOrientation, which onShowing and onShown read. The widget fields are shared with
 * the scene's logic in EventScene.cs.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.HighLevel.UI;

namespace VeldaNia
{
	public partial class EventScene : Scene
	{
		/// <summary>
		/// The parameterless overload always uses the horizontal layout; the EventScene constructor
		/// calls this one.
		/// </summary>
		private void InitializeWidget ()
		{
			this.InitializeWidget (LayoutOrientation.Horizontal);
		}

		/// <summary>
		/// The order matters: every widget is constructed before any is attached or styled,
		/// SetWidgetLayout runs only after the tree is complete, and UpdateLanguage runs last so
		/// its texts land on fully built widgets.
		/// </summary>
		private void InitializeWidget (LayoutOrientation orientation)
		{
			this.ImageBox_bg = new Sce.PlayStation.HighLevel.UI.ImageBox ();
			this.ImageBox_bg.Name = "ImageBox_bg";
			this.Label_title = new Sce.PlayStation.HighLevel.UI.Label ();
			this.Label_title.Name = "Label_title";
			this.Button_back = new Sce.PlayStation.HighLevel.UI.Button ();
			this.Button_back.Name = "Button_back";
			this.Panel_content = new Sce.PlayStation.HighLevel.UI.Panel ();
			this.Panel_content.Name = "Panel_content";
			this.ImageBox_3 = new Sce.PlayStation.HighLevel.UI.ImageBox ();
			this.ImageBox_3.Name = "ImageBox_3";
			this.Panel_content_header = new Sce.PlayStation.HighLevel.UI.Panel ();
			this.Panel_content_header.Name = "Panel_content_header";
			this.ImageBox_2 = new Sce.PlayStation.HighLevel.UI.ImageBox ();
			this.ImageBox_2.Name = "ImageBox_2";
			this.Label_sub_title = new Sce.PlayStation.HighLevel.UI.Label ();
			this.Label_sub_title.Name = "Label_sub_title";
			this.Label_1 = new Sce.PlayStation.HighLevel.UI.Label ();
			this.Label_1.Name = "Label_1";
			this.Panel_input_content = new Sce.PlayStation.HighLevel.UI.Panel ();
			this.Panel_input_content.Name = "Panel_input_content";
			this.ImageBox_4 = new Sce.PlayStation.HighLevel.UI.ImageBox ();
			this.ImageBox_4.Name = "ImageBox_4";
			this.EditableText_content = new Sce.PlayStation.HighLevel.UI.EditableText ();
			this.EditableText_content.Name = "EditableText_content";
			this.Button_save = new Sce.PlayStation.HighLevel.UI.Button ();
			this.Button_save.Name = "Button_save";
			this.Panel_header = new Sce.PlayStation.HighLevel.UI.Panel ();
			this.Panel_header.Name = "Panel_header";
			this.ImageBox_1 = new Sce.PlayStation.HighLevel.UI.ImageBox ();
			this.ImageBox_1.Name = "ImageBox_1";
			// Children are added in drawing order, so the full-screen background goes first and
			// the header and content panels draw over it.
			this.RootWidget.AddChildLast (this.ImageBox_bg);
			this.RootWidget.AddChildLast (this.Panel_header);
			this.RootWidget.AddChildLast (this.Panel_content);
			this.ImageBox_bg.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset ("/Application/assets/veldania_background.png");
			// An alpha of 0 makes the panel's own fill fully transparent, so the RGB values have
			// no visible effect and only the child image shows as the header's background.
			this.Panel_header.BackgroundColor = new Sce.PlayStation.HighLevel.UI.UIColor (0.6f, 0.6f, 0.6f, 0.000f);
			// With Clip set, any part of a child that reaches past the panel's bounds is cut off
			// rather than drawn over neighbouring widgets.
			this.Panel_header.Clip = true;
			// ImageBox_1 is added before the title and back button so it acts as their backdrop.
			this.Panel_header.AddChildLast (this.ImageBox_1);
			this.Panel_header.AddChildLast (this.Label_title);
			this.Panel_header.AddChildLast (this.Button_back);
			this.ImageBox_1.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset ("/Application/assets/veldania_event_header_bg.png");
			this.Label_title.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor (1f, 1f, 1f, 1f);
			this.Label_title.Font = new Sce.PlayStation.HighLevel.UI.UIFont (Sce.PlayStation.Core.Imaging.FontAlias.System, 36, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Label_title.LineBreak = Sce.PlayStation.HighLevel.UI.LineBreak.Character;
			this.Label_title.HorizontalAlignment = Sce.PlayStation.HighLevel.UI.HorizontalAlignment.Center;
			// With the Custom style and no icon, the back button's whole appearance comes from the
			// normal and pressed background images below.
			this.Button_back.IconImage = null;
			this.Button_back.Style = Sce.PlayStation.HighLevel.UI.ButtonStyle.Custom;
			// A nine-patch margin of zero on every side means the whole image is the stretchable
			// centre, so it is scaled as one piece to the button's size.
			this.Button_back.CustomImage = new Sce.PlayStation.HighLevel.UI.CustomButtonImageSettings () {
				BackgroundNormalImage = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/veldania_btn_back.png"),
				BackgroundPressedImage = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/veldania_btn_back_hl.png"),
				BackgroundDisabledImage = null,
				BackgroundNinePatchMargin = new Sce.PlayStation.HighLevel.UI.NinePatchMargin (0, 0, 0, 0),
			}
			;
			// Same transparent, clipping container pattern as the header panel; ImageBox_3 is
			// added first so it sits behind the rest of the content.
			this.Panel_content.BackgroundColor = new Sce.PlayStation.HighLevel.UI.UIColor (0.6f, 0.6f, 0.6f, 0.000f);
			this.Panel_content.Clip = true;
			this.Panel_content.AddChildLast (this.ImageBox_3);
			this.Panel_content.AddChildLast (this.Panel_content_header);
			this.Panel_content.AddChildLast (this.Label_1);
			this.Panel_content.AddChildLast (this.Panel_input_content);
			this.Panel_content.AddChildLast (this.Button_save);
			this.ImageBox_3.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset ("/Application/assets/veldania_event_content_bg.png");
			// The content header only groups the title-bar image and the date label, with the
			// image added first as the backdrop.
			this.Panel_content_header.BackgroundColor = new Sce.PlayStation.HighLevel.UI.UIColor (0.6f, 0.6f, 0.6f, 0.000f);
			this.Panel_content_header.Clip = true;
			this.Panel_content_header.AddChildLast (this.ImageBox_2);
			this.Panel_content_header.AddChildLast (this.Label_sub_title);
			this.ImageBox_2.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset ("/Application/assets/veldania_event_content_title_bg.png");
			// White text drawn on the title-bar image; its text is set in UpdateLanguage and
			// replaced by the date when CurrDateTime is assigned.
			this.Label_sub_title.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor (1f, 1f, 1f, 1f);
			this.Label_sub_title.Font = new Sce.PlayStation.HighLevel.UI.UIFont (Sce.PlayStation.Core.Imaging.FontAlias.System, 30, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Label_sub_title.LineBreak = Sce.PlayStation.HighLevel.UI.LineBreak.Character;
			this.Label_1.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor (0.24313726f, 0.7607843f, 0.972549f, 1f);
			this.Label_1.Font = new Sce.PlayStation.HighLevel.UI.UIFont (Sce.PlayStation.Core.Imaging.FontAlias.System, 30, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Label_1.LineBreak = Sce.PlayStation.HighLevel.UI.LineBreak.Character;
			this.Panel_input_content.BackgroundColor = new Sce.PlayStation.HighLevel.UI.UIColor (0.6f, 0.6f, 0.6f, 0.000f);
			this.Panel_input_content.Clip = true;
			// ImageBox_4 is added before the text box so the input background is drawn beneath the
			// typed text.
			this.Panel_input_content.AddChildLast (this.ImageBox_4);
			this.Panel_input_content.AddChildLast (this.EditableText_content);
			this.ImageBox_4.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset ("/Application/assets/veldania_content_input_bg.png");
			// Black text, unlike the white labels, because it is drawn on the input background
			// image rather than on a dark bar.
			this.EditableText_content.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor (0f, 0f, 0f, 1f);
			this.EditableText_content.Font = new Sce.PlayStation.HighLevel.UI.UIFont (Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.EditableText_content.LineBreak = Sce.PlayStation.HighLevel.UI.LineBreak.Character;
			// Top alignment makes typed text start at the top of the tall input box instead of
			// centring vertically in it.
			this.EditableText_content.VerticalAlignment = Sce.PlayStation.HighLevel.UI.VerticalAlignment.Top;
			this.Button_save.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor (1f, 1f, 1f, 1f);
			this.Button_save.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont (Sce.PlayStation.Core.Imaging.FontAlias.System, 30, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Button_save.Style = Sce.PlayStation.HighLevel.UI.ButtonStyle.Custom;
			// The save button sets only a normal background; its pressed and disabled images are
			// left null.
			this.Button_save.CustomImage = new Sce.PlayStation.HighLevel.UI.CustomButtonImageSettings () {
				BackgroundNormalImage = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/veldania_btn_save.png"),
				BackgroundPressedImage = null,
				BackgroundDisabledImage = null,
				BackgroundNinePatchMargin = new Sce.PlayStation.HighLevel.UI.NinePatchMargin (0, 0, 0, 0),
			}
			;
			// Positions are relative to each widget's parent, so the layout is applied after the
			// parent links above exist.
			this.SetWidgetLayout (orientation);
			this.UpdateLanguage ();
		}

		/// <summary>
		/// Sets the design size and every widget's position, size, anchors and visibility for one
		/// orientation, then remembers that orientation. Vertical uses a 544x960 design; every
		/// other value, including Horizontal, uses the 960x544 default branch. Calling it again
		/// repositions the existing widgets without recreating them.
		/// </summary>
		public void SetWidgetLayout (LayoutOrientation orientation)
		{
			switch (orientation) {
			// In portrait every widget uses Anchors.None, so each keeps its fixed position and
			// size rather than following its parent's edges.
			case LayoutOrientation.Vertical:
			this.DesignWidth = 544;
			this.DesignHeight = 960;
			this.ImageBox_bg.SetPosition (318, -15);
			this.ImageBox_bg.SetSize (200, 200);
			this.ImageBox_bg.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.ImageBox_bg.Visible = true;
			this.Panel_header.SetPosition (294, 51);
			this.Panel_header.SetSize (100, 100);
			this.Panel_header.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.Panel_header.Visible = true;
			this.ImageBox_1.SetPosition (176, -35);
			this.ImageBox_1.SetSize (200, 200);
			this.ImageBox_1.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.ImageBox_1.Visible = true;
			this.Label_title.SetPosition (215, 48);
			this.Label_title.SetSize (214, 36);
			this.Label_title.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.Label_title.Visible = true;
			this.Button_back.SetPosition (122, 19);
			this.Button_back.SetSize (214, 56);
			this.Button_back.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.Button_back.Visible = true;
			this.Panel_content.SetPosition (221, 212);
			this.Panel_content.SetSize (100, 100);
			this.Panel_content.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.Panel_content.Visible = true;
			this.ImageBox_3.SetPosition (262, 144);
			this.ImageBox_3.SetSize (200, 200);
			this.ImageBox_3.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.ImageBox_3.Visible = true;
			this.Panel_content_header.SetPosition (294, 51);
			this.Panel_content_header.SetSize (100, 100);
			this.Panel_content_header.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.Panel_content_header.Visible = true;
			this.ImageBox_2.SetPosition (176, -35);
			this.ImageBox_2.SetSize (200, 200);
			this.ImageBox_2.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.ImageBox_2.Visible = true;
			this.Label_sub_title.SetPosition (215, 48);
			this.Label_sub_title.SetSize (214, 36);
			this.Label_sub_title.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.Label_sub_title.Visible = true;
			this.Label_1.SetPosition (272, 222);
			this.Label_1.SetSize (214, 36);
			this.Label_1.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.Label_1.Visible = true;
			this.Panel_input_content.SetPosition (201, 257);
			this.Panel_input_content.SetSize (100, 100);
			this.Panel_input_content.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.Panel_input_content.Visible = true;
			this.ImageBox_4.SetPosition (201, 214);
			this.ImageBox_4.SetSize (200, 200);
			this.ImageBox_4.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.ImageBox_4.Visible = true;
			this.EditableText_content.SetPosition (121, 253);
			this.EditableText_content.SetSize (360, 56);
			this.EditableText_content.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.EditableText_content.Visible = true;
			this.Button_save.SetPosition (231, 439);
			this.Button_save.SetSize (214, 56);
			this.Button_save.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.Button_save.Visible = true;
				break;
			default:
			// Landscape layout: for example, the content panel at (121, 104) with size 718x413
			// ends at x 839 and y 517, leaving 121 px on both sides and 27 px below it on the
			// 960x544 design.
			this.DesignWidth = 960;
			this.DesignHeight = 544;
			this.ImageBox_bg.SetPosition (0, 0);
			this.ImageBox_bg.SetSize (960, 544);
			// Anchored on all four sides, so the background stretches with the scene.
			this.ImageBox_bg.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Top | Sce.PlayStation.HighLevel.UI.Anchors.Bottom | Sce.PlayStation.HighLevel.UI.Anchors.Left | Sce.PlayStation.HighLevel.UI.Anchors.Right;
			this.ImageBox_bg.Visible = true;
			// The header is a 57 px strip across the full width, anchored top, left and right so
			// it stays at the top and widens without growing taller.
			this.Panel_header.SetPosition (0, 0);
			this.Panel_header.SetSize (960, 57);
			this.Panel_header.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Top | Sce.PlayStation.HighLevel.UI.Anchors.Left | Sce.PlayStation.HighLevel.UI.Anchors.Right;
			this.Panel_header.Visible = true;
			this.ImageBox_1.SetPosition (0, 0);
			this.ImageBox_1.SetSize (960, 57);
			this.ImageBox_1.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Top | Sce.PlayStation.HighLevel.UI.Anchors.Bottom | Sce.PlayStation.HighLevel.UI.Anchors.Left | Sce.PlayStation.HighLevel.UI.Anchors.Right;
			this.ImageBox_1.Visible = true;
			this.Label_title.SetPosition (0, 0);
			this.Label_title.SetSize (960, 57);
			this.Label_title.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Top | Sce.PlayStation.HighLevel.UI.Anchors.Bottom | Sce.PlayStation.HighLevel.UI.Anchors.Left | Sce.PlayStation.HighLevel.UI.Anchors.Right;
			this.Label_title.Visible = true;
			this.Button_back.SetPosition (0, 0);
			// The back button is a 63x57 square at the left end of the header, anchored left, top
			// and bottom so it stays at the left edge.
			this.Button_back.SetSize (63, 57);
			this.Button_back.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Top | Sce.PlayStation.HighLevel.UI.Anchors.Bottom | Sce.PlayStation.HighLevel.UI.Anchors.Left;
			this.Button_back.Visible = true;
			this.Panel_content.SetPosition (121, 104);
			this.Panel_content.SetSize (718, 413);
			this.Panel_content.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Top | Sce.PlayStation.HighLevel.UI.Anchors.Bottom | Sce.PlayStation.HighLevel.UI.Anchors.Left | Sce.PlayStation.HighLevel.UI.Anchors.Right;
			this.Panel_content.Visible = true;
			this.ImageBox_3.SetPosition (0, 0);
			this.ImageBox_3.SetSize (718, 413);
			this.ImageBox_3.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Top | Sce.PlayStation.HighLevel.UI.Anchors.Bottom | Sce.PlayStation.HighLevel.UI.Anchors.Left | Sce.PlayStation.HighLevel.UI.Anchors.Right;
			this.ImageBox_3.Visible = true;
			// Starting at x 1 with width 715 insets the date bar 1 px from the left and 2 px from
			// the right of the 718 px panel; the Height anchor keeps its 52 px height fixed.
			this.Panel_content_header.SetPosition (1, 0);
			this.Panel_content_header.SetSize (715, 52);
			this.Panel_content_header.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Top | Sce.PlayStation.HighLevel.UI.Anchors.Height | Sce.PlayStation.HighLevel.UI.Anchors.Left | Sce.PlayStation.HighLevel.UI.Anchors.Right;
			this.Panel_content_header.Visible = true;
			this.ImageBox_2.SetPosition (0, 0);
			this.ImageBox_2.SetSize (715, 52);
			this.ImageBox_2.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.ImageBox_2.Visible = true;
			this.Label_sub_title.SetPosition (15, 0);
			this.Label_sub_title.SetSize (685, 57);
			this.Label_sub_title.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Top | Sce.PlayStation.HighLevel.UI.Anchors.Bottom | Sce.PlayStation.HighLevel.UI.Anchors.Left | Sce.PlayStation.HighLevel.UI.Anchors.Right;
			this.Label_sub_title.Visible = true;
			// The caption sits at y 66, just below the 52 px date bar, and lines up with the date
			// text's 15 to 16 px left inset.
			this.Label_1.SetPosition (16, 66);
			this.Label_1.SetSize (685, 36);
			this.Label_1.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Top | Sce.PlayStation.HighLevel.UI.Anchors.Height | Sce.PlayStation.HighLevel.UI.Anchors.Left | Sce.PlayStation.HighLevel.UI.Anchors.Right;
			this.Label_1.Visible = true;
			this.Panel_input_content.SetPosition (0, 98);
			this.Panel_input_content.SetSize (718, 237);
			this.Panel_input_content.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Top | Sce.PlayStation.HighLevel.UI.Anchors.Bottom | Sce.PlayStation.HighLevel.UI.Anchors.Left | Sce.PlayStation.HighLevel.UI.Anchors.Right;
			this.Panel_input_content.Visible = true;
			this.ImageBox_4.SetPosition (1, 0);
			this.ImageBox_4.SetSize (715, 237);
			this.ImageBox_4.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.ImageBox_4.Visible = true;
			// The text box is inset inside the 715x237 input image: 666 px wide starting at x 25
			// ends at x 691, and 192 px tall starting at y 23 ends at y 215, leaving roughly 22 to
			// 24 px on each side.
			this.EditableText_content.SetPosition (25, 23);
			this.EditableText_content.SetSize (666, 192);
			this.EditableText_content.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
			this.EditableText_content.Visible = true;
			// The 515 px button starting at x 112 ends at x 627 in the 718 px panel. It is
			// anchored to the bottom with a fixed height, so it keeps its distance from the bottom
			// edge when the panel resizes.
			this.Button_save.SetPosition (112, 311);
			this.Button_save.SetSize (515, 96);
			this.Button_save.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Bottom | Sce.PlayStation.HighLevel.UI.Anchors.Height | Sce.PlayStation.HighLevel.UI.Anchors.Left | Sce.PlayStation.HighLevel.UI.Anchors.Right;
			this.Button_save.Visible = true;
				break;
			}
			// Stored after the widgets are placed; onShowing and onShown branch on it.
			this._currentLayoutOrientation = orientation;
		}

		/// <summary>
		/// Assigns fixed display texts. The date shown in Label_sub_title here is replaced whenever
		/// the CurrDateTime setter receives a different value. DefaultText is what the input shows
		/// while it is empty.
		/// </summary>
		public void UpdateLanguage ()
		{
		this.Label_title.Text = "TODO";
		this.Label_sub_title.Text = "January 30, 2013";
		this.Label_1.Text = "Content Summary:";
		this.EditableText_content.DefaultText = "Please input event description.";
		this.Button_save.Text = "Save";
		}
		/// <summary>
		/// Returns at once for the vertical layout; no other orientation has a case, so control
		/// falls out of the switch.
		/// </summary>
		private void onShowing (object sender, System.EventArgs e)
		{
			switch (this._currentLayoutOrientation)
			{
			case LayoutOrientation.Vertical:
			return;
			}
		}
		/// <summary>
		/// Same shape as onShowing: vertical returns immediately and no other orientation has a
		/// case.
		/// </summary>
		private void onShown (object sender, System.EventArgs e)
		{
			switch (this._currentLayoutOrientation)
			{
			case LayoutOrientation.Vertical:
			return;
			}
		}
		/// <summary>
		/// Widget references created in InitializeWidget; EventScene.cs reads and changes them for
		/// button handling, the date label, the input text and asset release.
		/// </summary>
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_bg;
		private Sce.PlayStation.HighLevel.UI.Panel Panel_header;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_1;
		private Sce.PlayStation.HighLevel.UI.Label Label_title;
		private Sce.PlayStation.HighLevel.UI.Button Button_back;
		private Sce.PlayStation.HighLevel.UI.Panel Panel_content;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_3;
		private Sce.PlayStation.HighLevel.UI.Panel Panel_content_header;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_2;
		private Sce.PlayStation.HighLevel.UI.Label Label_sub_title;
		private Sce.PlayStation.HighLevel.UI.Label Label_1;
		private Sce.PlayStation.HighLevel.UI.Panel Panel_input_content;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_4;
		private Sce.PlayStation.HighLevel.UI.EditableText EditableText_content;
		private Sce.PlayStation.HighLevel.UI.Button Button_save;
		/// <summary>
		/// Written only by SetWidgetLayout; InitializeWidget always calls it, so it is set once
		/// construction finishes.
		/// </summary>
		private Sce.PlayStation.HighLevel.UI.LayoutOrientation _currentLayoutOrientation;

		/// <summary>
		/// Backing value for the CurrDateTime property in EventScene.cs. Until something is
		/// assigned it holds default(DateTime), and assigning that same value changes nothing
		/// because the setter only acts on a different value.
		/// </summary>
		private DateTime dtCurr;

		/// <summary>
		/// Created on first use by showMsgRem and then reused for every later message.
		/// </summary>
		private Toast msgToast;
	}
}
