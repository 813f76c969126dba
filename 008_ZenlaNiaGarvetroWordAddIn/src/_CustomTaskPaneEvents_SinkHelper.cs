using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn
{
	/// <summary>
	/// Sink that the event provider advises on the task pane's connection point; it passes each
	/// event on to the delegate it holds.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class _CustomTaskPaneEvents_SinkHelper : _CustomTaskPaneEvents
	{
		public int m_dwCookie;
		public CustomTaskPaneEvents_VisibleStateChangeEventHandler m_VisibleStateChangeDelegate;
		public CustomTaskPaneEvents_DockPositionStateChangeEventHandler m_DockPositionStateChangeDelegate;

		public void VisibleStateChange(CustomTaskPane CustomTaskPaneInst)
		{
			if (m_VisibleStateChangeDelegate != null)
				m_VisibleStateChangeDelegate(CustomTaskPaneInst);
		}

		public void DockPositionStateChange(CustomTaskPane CustomTaskPaneInst)
		{
			if (m_DockPositionStateChangeDelegate != null)
				m_DockPositionStateChangeDelegate(CustomTaskPaneInst);
		}
	}
}
