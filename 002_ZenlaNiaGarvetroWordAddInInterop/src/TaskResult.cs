namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	/// <summary>
	/// Imported with "using static" by the add-in (DocumentWrapper.SaveAndTransform.cs), which names none of its
	/// members.
	/// </summary>
	public static class TaskResult
	{
	}
}
