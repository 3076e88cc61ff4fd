// Stand-in for the PSM UI library's pictures, fonts, colours and settings. An ImageAsset reads its picture
// when it is made, /Application/ being the program's folder, so that a missing picture fails as on the device.
using System;
using System.Collections.Generic;
using System.IO;
using Sce.PlayStation.Core.Imaging;

namespace Sce.PlayStation.HighLevel.UI
{
	public class ImageAsset : IDisposable
	{
		private static readonly Dictionary<string, byte[]> cache = new Dictionary<string, byte[]>();

		internal readonly string FileName;

		public ImageAsset(string filename)
		{
			FileName = Path.GetFileName(filename);
			if (!cache.ContainsKey(filename))
			{
				cache[filename] = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, filename.Substring("/Application/".Length)));
			}
		}

		public void Dispose()
		{
		}

		public static void UnloadFromCache(string filename)
		{
			cache.Remove(filename);
		}
	}

	public class UIFont
	{
		private readonly Font font;

		public UIFont(FontAlias alias, int size, FontStyle style)
		{
			font = new Font(alias, size, style);
		}

		public Font GetFont()
		{
			return font;
		}
	}

	// Colours and margins only matter to drawing, which the stand-in does not do.
	public struct UIColor
	{
		public UIColor(float r, float g, float b, float a)
		{
		}
	}

	public struct NinePatchMargin
	{
		public NinePatchMargin(int left, int top, int right, int bottom)
		{
		}
	}

	[Flags]
	public enum Anchors
	{
		None = 0,
		Top = 1,
		Bottom = 2,
		Height = 4,
		Left = 8,
		Right = 16,
		Width = 32,
	}

	public enum LayoutOrientation
	{
		Horizontal,
		Vertical,
	}

	public enum LineBreak
	{
		Character,
	}

	public enum HorizontalAlignment
	{
		Center,
	}

	public enum VerticalAlignment
	{
		Top,
	}

	public enum ButtonStyle
	{
		Custom,
	}

	public enum ScrollBarVisibility
	{
		ScrollingVisible,
		Invisible,
	}

	public enum GridListScrollOrientation
	{
		Vertical,
	}

	public enum TouchEventType
	{
		Down,
		Up,
	}
}
