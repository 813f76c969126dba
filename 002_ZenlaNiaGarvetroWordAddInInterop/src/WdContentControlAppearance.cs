/*
 * Copies Word's content-control appearance values 0 to 2 and adds shorter alias names with the
 * same values.
 */
namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	public enum WdContentControlAppearance
	{
		wdContentControlBoundingBox = 0,
		wdContentControlTags = 1,
		wdContentControlHidden = 2,
		// Short names the add-in uses.
		Box = wdContentControlBoundingBox,
		BoundingBox = wdContentControlBoundingBox,
		Tags = wdContentControlTags,
		Hidden = wdContentControlHidden
	}
}
