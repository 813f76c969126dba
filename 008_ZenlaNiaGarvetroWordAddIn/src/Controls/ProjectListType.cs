/*
 * Public enum of three project list kinds. AssignedProject is zero and is the default.
 */
namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    public enum ProjectListType
    {
        AssignedProject,
        RecentProjects,
        OpenProjects
    }
}
