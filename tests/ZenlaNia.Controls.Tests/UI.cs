using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;
using ZenlaNia.WordProcessing.SpellCheck;

// Windows Forms controls share one message loop: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenlaNia.Controls.Tests
{
	internal static class UI
	{
		/// <summary>
		/// Processes window messages until the condition holds or the time is up (by default 10 s, room for a busy machine).
		/// </summary>
		public static bool PumpUntil(Func<bool> condition, int milliseconds = 10000)
		{
			var watch = Stopwatch.StartNew();
			while (!condition())
			{
				// Messages are handled at least once, also when the time was up before (a busy machine).
				Application.DoEvents();
				if (watch.ElapsedMilliseconds > milliseconds) return condition();
				System.Threading.Thread.Sleep(10);
			}
			return true;
		}

		public static void Pump(int milliseconds)
		{
			PumpUntil(() => false, milliseconds);
		}

		/// <summary>Runs the test with a spell engine whose en_US dictionary, in a folder of its own, knows "the", "cat" and "sat".</summary>
		public static void WithSpellEngine(Action<SpellEngine> test)
		{
			var folder = Path.Combine(Path.GetTempPath(), "WordProcessorSpell" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "en_US.aff"), "SET UTF-8\nTRY esianrtolcdugmphbyfvkwz\n");
			File.WriteAllText(Path.Combine(folder, "en_US.dic"), "3\nthe\ncat\nsat\n");
			using (var engine = new SpellEngine(new List<string> { folder }))
				test(engine);
			Directory.Delete(folder, true);
		}

		/// <summary>The first line of the word processor's text that holds the text.</summary>
		public static int LineOf(WordProcessorControl wp, string text)
		{
			for (int l = 0; l < wp.TotalLines; l++)
				if (new string(wp.text[l].txt, 0, wp.text[l].len).Contains(text)) return l;
			throw new Exception(text + " not found");
		}

		/// <summary>
		/// The word processor's client area as its window shows it after a repaint: the text window is the
		/// engine's buffer, which the paint copies to the window. The screen is not read: all test projects
		/// share one display, and another process's window may stand over this one.
		/// </summary>
		public static Bitmap Screenshot(WordProcessorControl control)
		{
			control.Refresh();
			Pump(200);
			var bitmap = new Bitmap(control.ClientSize.Width, control.ClientSize.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
				g.DrawImage(control.BufBM, new Rectangle(control.TerWinRect.left, control.TerWinRect.top, control.TerWinWidth, control.TerWinHeight),
					new Rectangle(0, 0, control.TerWinWidth, control.TerWinHeight), GraphicsUnit.Pixel);
			return bitmap;
		}
	}
}
