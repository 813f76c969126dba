/*
 * Reports whether a placeholder entry's reference is missing from a project, looked up by id or
 * static id; a null project gives false.
 */
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.WordAddIn
{
	internal static class WordPlaceholderUtility
	{
		internal static bool IsReferenceNotInAssignedProject(this WordPlaceholderEntry placeholderEntry, Project project)
		{
			if (project is null)
				return false;
			return project.References.FindIdOrStaticId(placeholderEntry.ReferenceId) is null;
		}
	}
}
