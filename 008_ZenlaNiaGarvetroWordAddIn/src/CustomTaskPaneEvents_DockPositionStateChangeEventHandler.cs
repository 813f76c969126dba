/*
 * Delegate for a task pane's dock position change, receiving the pane as a COM interface.
 */
using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn
{
	[ComVisible(false)]
	public delegate void CustomTaskPaneEvents_DockPositionStateChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomTaskPane CustomTaskPaneInst);
}
