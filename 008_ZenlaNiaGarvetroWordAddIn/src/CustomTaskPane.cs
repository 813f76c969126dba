using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// The task pane as the factory hands it out: its properties and its events in one interface.
	/// </summary>
	[Guid("000C033B-0000-0000-C000-000000000046")]
	public interface CustomTaskPane : ICustomTaskPane, ICustomTaskPaneEvents
	{
	}
}
