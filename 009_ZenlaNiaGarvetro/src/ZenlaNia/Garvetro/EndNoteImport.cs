namespace ZenlaNia.Garvetro
{
	public class EndNoteImport
	{
	}
}
