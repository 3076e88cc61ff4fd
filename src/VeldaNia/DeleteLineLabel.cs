/*
 * Label subclass that, while IsDeleted is set, measures its text on every update to find how many
 * label widths the text spans and the width left over. Render runs the base render and caches the
 * UI graphics context.
 */
using Sce.PlayStation.HighLevel.UI;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.Core;

namespace VeldaNia
{
	public class DeleteLineLabel : Label
	{
		private GraphicsContext graphics;
		private bool isDeleted;
		private int lineNum = 1;
		private int remainWidth = 0;

		public DeleteLineLabel()
		{
		}
		
		public bool IsDeleted
		{
			get
			{
				return isDeleted;
			}
			
			set
			{
				if(isDeleted != value)
				{
					isDeleted = value;
				}
			}
		}

		protected override void OnUpdate(float elapsedTime)
		{
			base.OnUpdate(elapsedTime);

			if(isDeleted)
			{
				UIFont uiFont = this.Font;
				int textWidth = uiFont.GetFont().GetTextWidth(this.Text);
				int labelWidth = (int)this.Width;
				// Integer division. For example, text 500 wide in a 200-wide label gives lineNum 2
				// and remainWidth 100. Text no wider than the label gives 1.
				lineNum = (textWidth <= labelWidth ? 1: textWidth / labelWidth);
				remainWidth = textWidth % labelWidth;
			}
		}

		protected override void Render()
		{
			base.Render();
			graphics = UISystem.GraphicsContext;
			if(IsDeleted)
			{
			}
			else
			{
			}
		}
	}
}
