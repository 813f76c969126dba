/*
 * Checks that an annotation's EntityLinks are drawn live from its project's links, and that enum
 * values with several names resolve to one display text.
 */
using System;
using System.Linq;
using Xunit;

namespace ZenlaNia.Garvetro.Tests
{
	public class EntityTests
	{
		[Fact]
		public void AnnotationEntityLinks_AreTheProjectsLinksOnThatAnnotation()
		{
			var project = new Project();
			var location = new Location(project);
			var annotation = new Annotation(location);
			var other = new Annotation(location);
			var quotation = new KnowledgeItem { KnowledgeItemType = KnowledgeItemType.Text, QuotationType = QuotationType.DirectQuotation };

			var marked = new EntityLink { Indication = "PdfKnowledgeItem", Source = quotation, Target = annotation };
			project.EntityLinks.Add(marked);
			project.EntityLinks.Add(new EntityLink { Indication = "PdfTaskItem", Source = new TaskItem(), Target = other });

			// Only the link that touches this annotation is returned; the task link targets the
			// other annotation.
			Assert.Equal(new[] { marked }, annotation.EntityLinks);

			// Links added later are found too; an annotation outside a project has none.
			var fromAnnotation = new EntityLink { Indication = "Related", Source = annotation, Target = quotation };
			project.EntityLinks.Add(fromAnnotation);
			// Links where the annotation is the source count as well, in the order they were
			// added.
			Assert.Equal(new[] { marked, fromAnnotation }, annotation.EntityLinks);
			Assert.Empty(new Annotation(null).EntityLinks);
		}

		[Fact]
		public void ValuesWithSeveralNamesShowTheTextOfTheNamedEntry()
		{
			// DirectQuote and Direct name the same value as DirectQuotation, whose text the resources hold.
			Assert.Equal(ZenlaNia.Resources.Enums.QuotationType_DirectQuotation, ZenlaNia.Resources.ResourceHelper.GetEnumName(QuotationType.DirectQuote));
			Assert.Equal(ZenlaNia.Resources.Enums.QuotationType_None, ZenlaNia.Resources.ResourceHelper.GetEnumName(QuotationType.Undefined));
			// Verbatim comes back as its plain member name.
			Assert.Equal("Verbatim", ZenlaNia.Resources.ResourceHelper.GetEnumName(QuotationType.Verbatim));
		}
	}
}
