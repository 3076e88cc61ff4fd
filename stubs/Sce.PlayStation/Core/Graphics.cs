// Stand-in for the PSM runtime's graphics (Sce.PlayStation.Core.Graphics, .Imaging): the PS Vita's
// 960 x 544 screen, on which nothing is drawn; SwapBuffers waits a frame as the device's does.
using System.Threading;

namespace Sce.PlayStation.Core.Graphics
{
	public class GraphicsContext
	{
		public FrameBuffer Screen { get; } = new FrameBuffer();

		public void Clear()
		{
		}

		public void SwapBuffers()
		{
			Thread.Sleep(16);
		}
	}

	public class FrameBuffer
	{
		public int Width
		{
			get { return 960; }
		}
	}
}

namespace Sce.PlayStation.Core.Imaging
{
	public enum FontAlias
	{
		System,
	}

	public enum FontStyle
	{
		Regular,
	}

	public class Font
	{
		private readonly int size;

		public Font(FontAlias alias, int size, FontStyle style)
		{
			this.size = size;
		}

		// No typeface is loaded: each character is taken as half the font's size wide.
		public int GetTextWidth(string text)
		{
			return text.Length * size / 2;
		}
	}
}
