/*
 * Carries the settings for inserting entities identified by Guids: the id list, overriding
 * placeholder text, footnote and subheading flags and a project connection identifier. It is
 * marked serializable and has a parameterless constructor beside two that fill the properties.
 */
using System;
using System.Collections.Generic;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	[Serializable]
	public class InsertGarvetroEntityEventsArgs
	{
		#region Properties

		/// <summary>
		/// Plain settable properties with a parameterless constructor allow serialization;
		/// GarvetroEntitiesIds stays null unless it is assigned.
		/// </summary>
		public bool AsFootnote { get; set; }

		public List<Guid> GarvetroEntitiesIds { get; set; }

		public bool IncludeSubheading { get; set; }

		public string OverridingPlaceholders { get; set; }

		public string ProjectConnectionIdentifier { get; set; }
		#endregion

		#region Constructors

		public InsertGarvetroEntityEventsArgs()
		{
		}

		public InsertGarvetroEntityEventsArgs(List<Guid> garvetroEntities, string overridingPlaceholders, bool asFootnote, string projectConnectionIdentifier)
		{
			// The caller's list is stored by reference, so later changes to it show here.
			GarvetroEntitiesIds = garvetroEntities;
			OverridingPlaceholders = overridingPlaceholders;
			AsFootnote = asFootnote;
			ProjectConnectionIdentifier = projectConnectionIdentifier;
		}

		/// <summary>
		/// Only this overload sets IncludeSubheading; the four-argument one leaves it false.
		/// </summary>
		public InsertGarvetroEntityEventsArgs(List<Guid> garvetroEntities, string overridingPlaceholders, bool asFootnote, bool includeSubheading, string projectConnectionIdentifier)
		{
			GarvetroEntitiesIds = garvetroEntities;
			OverridingPlaceholders = overridingPlaceholders;
			AsFootnote = asFootnote;
			ProjectConnectionIdentifier = projectConnectionIdentifier;
			IncludeSubheading = includeSubheading;
		}
		#endregion
	}
}
