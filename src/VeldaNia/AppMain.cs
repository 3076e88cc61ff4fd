/*
 * Runs the program: it sets up one graphics context and the UI system with a MainScene, then loops
 * without end, each pass handling system events, passing the touch data of device 0 to the UI and
 * drawing a frame.
 */
using System;
using System.Collections.Generic;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.HighLevel.UI;

namespace VeldaNia
{
	public class AppMain
	{
		public static GraphicsContext graphics;

		public static void Main(string[] args)
		{
			Initialize();

			while (true)
			{
				SystemEvents.CheckEvents();
				Update();
				Render();
			}
		}

		public static void Initialize()
		{
			graphics = new GraphicsContext();
			UISystem.Initialize(graphics);
			UISystem.SetScene(new MainScene());
		}

		public static void Update()
		{
			List<TouchData> touchDataList = Touch.GetData(0);
			UISystem.Update(touchDataList);
		}

		public static void Render()
		{
			graphics.Clear();
			UISystem.Render();
			graphics.SwapBuffers();
		}
	}
}
