using System;
using System.Threading.Tasks;

namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Waits for an asynchronous call on a thread that has to stay synchronous, such as a key
	/// handler of the pane.
	/// </summary>
	internal static class AsyncHelper
	{
		/// <summary>
		/// Starts the call on this thread and waits for it, letting the thread's messages run
		/// meanwhile so the call's continuations on this thread can complete; its exception is
		/// thrown as it is.
		/// </summary>
		internal static void RunSync(Func<Task> func)
		{
			var task = func();
			while (!task.IsCompleted)
			{
				System.Windows.Forms.Application.DoEvents();
				task.Wait(10);
			}
			task.GetAwaiter().GetResult();
		}
	}
}
