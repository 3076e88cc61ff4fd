// Stand-in for the PSM runtime's touch screen and system events: each line of standard input is a tap
// (NAME or NAME N, the widget the UI system hands it to), a touch Down in one frame and Up in the next.
// The lines are read on a thread of their own, so that frames go on while the user thinks; once they are
// used up, the user has closed the app.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Sce.PlayStation.Core.Input;

namespace Sce.PlayStation.Core.Input
{
	public class TouchData
	{
		internal readonly string Line;
		internal readonly bool Released;

		internal TouchData(string line, bool released)
		{
			Line = line;
			Released = released;
		}
	}

	public static class Touch
	{
		private static readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
		private static volatile bool ended;
		private static string held;

		static Touch()
		{
			new Thread(() => {
				string line;
				while (null != (line = Console.In.ReadLine()))
				{
					lines.Enqueue(line);
				}
				ended = true;
			}) { IsBackground = true }.Start();
		}

		internal static bool UsedUp
		{
			get { return ended && lines.IsEmpty && null == held; }
		}

		public static List<TouchData> GetData(int deviceIndex)
		{
			var touchDataList = new List<TouchData>();
			if (null != held)
			{
				touchDataList.Add(new TouchData(held, true));
				held = null;
			}
			else if (lines.TryDequeue(out held))
			{
				touchDataList.Add(new TouchData(held, false));
			}
			return touchDataList;
		}
	}
}

namespace Sce.PlayStation.Core.Environment
{
	public static class SystemEvents
	{
		public static void CheckEvents()
		{
			if (Touch.UsedUp)
			{
				System.Environment.Exit(0);
			}
		}
	}
}
