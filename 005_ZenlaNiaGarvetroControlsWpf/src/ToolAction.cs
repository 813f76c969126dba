namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// What a tool asks the host to do with its selection; passed on as a short with the content.
	/// </summary>
	public enum ToolAction : short
	{
		CreateKnowledgeItemWithEntityLink
	}
}
