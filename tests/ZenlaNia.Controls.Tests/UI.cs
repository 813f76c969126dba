using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

// Windows Forms controls share one message loop: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenlaNia.Controls.Tests
{
	internal static class UI
	{
		/// <summary>
		/// Processes window messages until the condition holds or the time is up.
		/// </summary>
		public static bool PumpUntil(Func<bool> condition, int milliseconds = 3000)
		{
			var watch = Stopwatch.StartNew();
			while (!condition())
			{
				if (watch.ElapsedMilliseconds > milliseconds) return false;
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return true;
		}

		public static void Pump(int milliseconds)
		{
			PumpUntil(() => false, milliseconds);
		}
	}
}
