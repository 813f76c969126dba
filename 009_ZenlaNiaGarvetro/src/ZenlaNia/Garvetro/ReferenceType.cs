/*
 * Caches one ReferenceType per ReferenceTypeId. Each entry is created on first request under a
 * lock, so every caller shares the same instance. BookEdited and ConferenceProceedings go through
 * the same cache.
 */
using System.Collections.Generic;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The kind of a reference and the fields at its core; one instance per ReferenceTypeId.
	/// </summary>
	public class ReferenceType
	{
		#region Fields

		/// <summary>
		/// Shared by all threads. It is read and written only under the lock in GetReferenceType.
		/// </summary>
		static readonly Dictionary<ReferenceTypeId, ReferenceType> _referenceTypes = new Dictionary<ReferenceTypeId, ReferenceType>();

		#endregion Fields

		#region Constructors

		/// <summary>
		/// A type with no core fields is given an empty array, never null.
		/// </summary>
		ReferenceType(ReferenceTypeId referenceTypeId, params ReferenceTypeCoreFieldId[] coreFields)
		{
			ReferenceTypeId = referenceTypeId;
			CoreFields = coreFields;
		}

		#endregion Constructors

		#region Properties

		public static ReferenceType BookEdited => GetReferenceType(ReferenceTypeId.BookEdited);

		public static ReferenceType ConferenceProceedings => GetReferenceType(ReferenceTypeId.ConferenceProceedings);

		public IReadOnlyCollection<ReferenceTypeCoreFieldId> CoreFields { get; }

		public ReferenceTypeId ReferenceTypeId { get; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Parts of a whole (contributions, articles) have their pages at the core.
		/// </summary>
		public static ReferenceType GetReferenceType(ReferenceTypeId referenceTypeId)
		{
			lock (_referenceTypes)
			{
				// A second request for JournalArticle returns the instance created by the first,
				// so references to it compare equal.
				if (!_referenceTypes.TryGetValue(referenceTypeId, out var referenceType))
				{
					switch (referenceTypeId)
					{
						case ReferenceTypeId.BookSection:
						case ReferenceTypeId.JournalArticle:
						case ReferenceTypeId.NewspaperArticle:
							// BookSection, JournalArticle and NewspaperArticle get Pages as their
							// only core field. Every other id gets no core fields.
							referenceType = new ReferenceType(referenceTypeId, ReferenceTypeCoreFieldId.Pages);
							break;
						default:
							referenceType = new ReferenceType(referenceTypeId);
							break;
					}
					_referenceTypes.Add(referenceTypeId, referenceType);
				}
				return referenceType;
			}
		}

		public override string ToString() => ReferenceTypeId.ToString();

		#endregion Methods
	}
}
