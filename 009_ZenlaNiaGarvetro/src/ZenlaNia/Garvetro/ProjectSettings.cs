using ZenlaNia.Collections;
using ZenlaNia.Drawing;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The settings a project keeps for all its users; a change is reported by the project's
	/// SettingsChanged.
	/// </summary>
	public class ProjectSettings
	{
		#region Fields

		readonly Project _project;
		BibliographyGroupingSet _activeBibliographyGroupingSet;
		NotificationCollection<BibliographyGroupingSet> _bibliographyGroupingSets = new NotificationCollection<BibliographyGroupingSet>();
		ColorSchemeIdentifier _colorSchemeIdentifier = ColorSchemeIdentifier.Brown;

		#endregion Fields

		#region Constructors

		internal ProjectSettings(Project project)
		{
			_project = project;
		}

		#endregion Constructors

		#region Properties

		public BibliographyGroupingSet ActiveBibliographyGroupingSet
		{
			get => _activeBibliographyGroupingSet;
			set
			{
				_activeBibliographyGroupingSet = value;
				_project.OnSettingsChanged(ProjectSettingsType.BibliographyGroupingSets);
			}
		}

		public NotificationCollection<BibliographyGroupingSet> BibliographyGroupingSets
		{
			get => _bibliographyGroupingSets;
			set
			{
				_bibliographyGroupingSets = value ?? new NotificationCollection<BibliographyGroupingSet>();
				_project.OnSettingsChanged(ProjectSettingsType.BibliographyGroupingSets);
			}
		}

		/// <summary>
		/// The scheme the project is shown in: blue for the blue scheme, else the default one.
		/// Setting a scheme sets its identifier.
		/// </summary>
		public ColorScheme ColorScheme
		{
			get => ColorSchemeIdentifier == ColorSchemeIdentifier.Blue ? ColorSchemes.Blue : ColorSchemes.Default;
			set => ColorSchemeIdentifier = value == ColorSchemes.Blue ? ColorSchemeIdentifier.Blue : ColorSchemeIdentifier.Brown;
		}

		public ColorSchemeIdentifier ColorSchemeIdentifier
		{
			get => _colorSchemeIdentifier;
			set
			{
				_colorSchemeIdentifier = value;
				_project.OnSettingsChanged(ProjectSettingsType.ColorScheme);
			}
		}

		#endregion Properties
	}
}
