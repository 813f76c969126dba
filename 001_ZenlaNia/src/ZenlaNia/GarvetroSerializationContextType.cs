namespace ZenlaNia
{
	/// <summary>
	/// What serialized entities are read for: placeholders stored in a document, or display in the UI.
	/// </summary>
	public enum GarvetroSerializationContextType
	{
		GarvetroPlaceholder,
		UI
	}
}
