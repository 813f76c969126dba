namespace ZenlaNia.Pdf
{
	/// <summary>
	/// The security handler named by the trailer's /Encrypt /Filter; None for an unencrypted document or an
	/// unknown handler.
	/// </summary>
	public enum DocumentSecurityHandlerType
	{
		None,
		FileOpen,
		Standard,
		AdobePubSec
	}
}
