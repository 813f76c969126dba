using System.Windows.Media;
using ZenlaNia.Drawing;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// Contains static methods for retrieving or resolving colors.
	/// </summary>
	internal static class ResourceUtility
	{
		/// <summary>
		/// Returns a color based on the primary Garvetro entity, the secondary source brush, and the relevance value.
		/// </summary>
		/// <param name="garvetroEntity">A Garvetro entity. Typically a <see cref="LocatorAnnotation"/> or <see cref="KnowledgeItem"/>.</param>
		/// <param name="sourceBrush">The initial default brush color. If there is no Garvetro entity, this brush color will be returned.</param>
		/// <param name="relevance">The relevance value of the Garvetro entity.</param>
		/// <param name="isBorderColor">A value indicating whether this is for a border color.</param>
		internal static Brush GetActiveColorFrom(IGarvetroEntity garvetroEntity, Brush sourceBrush, short relevance, bool isBorderColor = false)
		{
			// With neither an entity nor a brush, the unknown fill colour is returned even when
			// isBorderColor is true.
			if (garvetroEntity == null && sourceBrush == null)
				return KnownColors.AnnotationUnknownType100.ToWPFColor();

			// KnowledgeItem types other than Picture and Quotation fall through to sourceBrush
			// below.
			if (garvetroEntity is KnowledgeItem)
			{
				KnowledgeItem knowledgeItem = garvetroEntity as KnowledgeItem;

				// Pictures use the direct-quotation colour, with no separate border variant.
				if (knowledgeItem.KnowledgeItemType == KnowledgeItemType.Picture)
					return KnownColors.AnnotationDirectQuotation100.ToWPFColor();
				else if (knowledgeItem.KnowledgeItemType == KnowledgeItemType.Quotation)
				{
					switch (knowledgeItem.QuotationType)
					{
						// Undefined, Indirect, Summary and Comment have distinct border colours.
						// Direct and QuickReference use one colour for both fill and border.
						case QuotationType.Undefined: // For quotation type free text note
							return (isBorderColor) ? KnownColors.AnnotationUnknownTypeBorder100.ToWPFColor() : KnownColors.AnnotationUnknownType100.ToWPFColor();
						case QuotationType.Direct:
							return KnownColors.AnnotationDirectQuotation100.ToWPFColor();
						case QuotationType.Indirect:
							return (isBorderColor) ? KnownColors.AnnotationIndirectQuotationBorder100.ToWPFColor() : KnownColors.AnnotationIndirectQuotation100.ToWPFColor();
						case QuotationType.Summary:
							return (isBorderColor) ? KnownColors.AnnotationSummaryBorder100.ToWPFColor() : KnownColors.AnnotationSummary100.ToWPFColor();
						case QuotationType.Comment:
							return (isBorderColor) ? KnownColors.AnnotationCommentBorder100.ToWPFColor() : KnownColors.AnnotationComment100.ToWPFColor();
						case QuotationType.QuickReference:
							return KnownColors.AnnotationQuickReference100.ToWPFColor();
						case QuotationType.Highlight:
							// Yellow is used only when relevance is 0. Any other relevance gets
							// the unknown-type colours.
							if (relevance == 0)
								return KnownColors.AnnotationHighlightYellow100.ToWPFColor();
							else
								return (isBorderColor) ? KnownColors.AnnotationUnknownTypeBorder100.ToWPFColor() : KnownColors.AnnotationUnknownType100.ToWPFColor();

						default:
							return (isBorderColor) ? KnownColors.AnnotationUnknownTypeBorder100.ToWPFColor() : KnownColors.AnnotationUnknownType100.ToWPFColor();
					}
				}
			}
			else if (garvetroEntity is TaskItem)
				return (isBorderColor) ? KnownColors.AnnotationTaskItemBorder100.ToWPFColor() : KnownColors.AnnotationTaskItem100.ToWPFColor();

			// For any entity not matched above, or a null entity, a supplied brush takes
			// precedence.
			if (sourceBrush != null)
				return sourceBrush;

			// Reached only when an entity is present but unmatched and no brush was supplied.
			return (isBorderColor) ? KnownColors.AnnotationUnknownTypeBorder100.ToWPFColor() : KnownColors.AnnotationUnknownType100.ToWPFColor();
		}

		/// <summary>
		/// Returns a color based on the primary Garvetro entity, the secondary source brush, and the relevance value.
		/// </summary>
		/// <param name="garvetroEntity">A Garvetro entity. Typically a <see cref="LocatorAnnotation"/> or <see cref="KnowledgeItem"/>.</param>
		/// <param name="sourceBrush">The initial default brush color. If there is no Garvetro entity, this brush color will be returned.</param>
		/// <param name="relevance">The relevance value of the Garvetro entity.</param>
		/// <param name="isBorderColor">A value indicating whether this is for a border color.</param>
		internal static Brush GetPassiveColorFrom(IGarvetroEntity garvetroEntity, Brush sourceBrush, short relevance, bool isBorderColor = false)
		{
			// Passive colours mirror GetActiveColorFrom branch for branch, using the 50 variants
			// instead of 100. Both methods must change together to stay consistent.
			if (garvetroEntity == null && sourceBrush == null)
				return KnownColors.AnnotationUnknownType50.ToWPFColor();

			if (garvetroEntity is KnowledgeItem)
			{
				KnowledgeItem knowledgeItem = garvetroEntity as KnowledgeItem;

				if (knowledgeItem.KnowledgeItemType == KnowledgeItemType.Picture)
					return KnownColors.AnnotationDirectQuotation50.ToWPFColor();
				else if (knowledgeItem.KnowledgeItemType == KnowledgeItemType.Quotation)
				{
					switch (knowledgeItem.QuotationType)
					{
						case QuotationType.Undefined: // For quotation type free text note
							return (isBorderColor) ? KnownColors.AnnotationUnknownTypeBorder50.ToWPFColor() : KnownColors.AnnotationUnknownType50.ToWPFColor();
						case QuotationType.Direct:
							return KnownColors.AnnotationDirectQuotation50.ToWPFColor();
						case QuotationType.Indirect:
							return (isBorderColor) ? KnownColors.AnnotationIndirectQuotationBorder50.ToWPFColor() : KnownColors.AnnotationIndirectQuotation50.ToWPFColor();
						case QuotationType.Summary:
							return (isBorderColor) ? KnownColors.AnnotationSummaryBorder50.ToWPFColor() : KnownColors.AnnotationSummary50.ToWPFColor();
						case QuotationType.Comment:
							return (isBorderColor) ? KnownColors.AnnotationCommentBorder50.ToWPFColor() : KnownColors.AnnotationComment50.ToWPFColor();
						case QuotationType.QuickReference:
							return KnownColors.AnnotationQuickReference50.ToWPFColor();
						// As with the active colours, yellow is used only when relevance is 0.
						case QuotationType.Highlight:
							if (relevance == 0)
								return KnownColors.AnnotationHighlightYellow50.ToWPFColor();
							else
								return (isBorderColor) ? KnownColors.AnnotationUnknownTypeBorder50.ToWPFColor() : KnownColors.AnnotationUnknownType50.ToWPFColor();
						default:
							return (isBorderColor) ? KnownColors.AnnotationUnknownTypeBorder50.ToWPFColor() : KnownColors.AnnotationUnknownType50.ToWPFColor();
					}
				}
			}
			else if (garvetroEntity is TaskItem)
				return (isBorderColor) ? KnownColors.AnnotationTaskItemBorder50.ToWPFColor() : KnownColors.AnnotationTaskItem50.ToWPFColor();

			// For an entity not matched above, or a null entity, a supplied brush takes
			// precedence.
			if (sourceBrush != null)
				return sourceBrush;

			return (isBorderColor) ? KnownColors.AnnotationUnknownTypeBorder50.ToWPFColor() : KnownColors.AnnotationUnknownType50.ToWPFColor();
		}
	}
}
