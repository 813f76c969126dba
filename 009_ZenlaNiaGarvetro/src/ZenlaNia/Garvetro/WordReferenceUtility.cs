namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Prepares references for publications.
	/// </summary>
	public static class WordReferenceUtility
	{
		#region Methods

		/// <summary>
		/// Lets the reference name the persons, periodical and publishers that the publication's
		/// project already holds (by id), so that its copy there shares them; without a project
		/// the reference keeps its own.
		/// </summary>
		public static void CleanUpForPublication(Reference reference, Project publicationProject)
		{
			if (reference == null || publicationProject == null)
				return;

			Share(reference.Authors, publicationProject);
			Share(reference.Collaborators, publicationProject);
			Share(reference.Editors, publicationProject);
			Share(reference.OthersInvolved, publicationProject);
			Share(reference.Translators, publicationProject);
			if (reference.Periodical != null)
				reference.Periodical = publicationProject.Periodicals.FindId(reference.Periodical.Id) ?? reference.Periodical;
			for (var i = 0; i < reference.Publishers.Count; i++)
				reference.Publishers[i] = publicationProject.Publishers.FindId(reference.Publishers[i].Id) ?? reference.Publishers[i];
		}

		static void Share(System.Collections.Generic.List<Person> persons, Project project)
		{
			for (var i = 0; i < persons.Count; i++)
				persons[i] = project.Persons.FindId(persons[i].Id) ?? persons[i];
		}

		#endregion Methods
	}
}
