/*
 * Holds the options for inserting a citation placeholder, on top of the inherited
 * PlaceholderParameters flags, and supplies static checks used before insertion. Two setters keep
 * inherited state in step: assigning a quotation knowledge item copies its quotation type, and
 * switching the combined person-and-year mode on also sets NoPar and PersonOnly.
 * CheckPagePlausibility compares a requested page range with a reference's pages or page count and
 * may ask the user to confirm, while IsParameterAvalable decides whether a display option fits a
 * reference's data. Reset returns an instance to document defaults, and TryParse builds instances
 * from tagged placeholder text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZenlaNia.Resources;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.WordAddIn
{
    public class InsertParameters : PlaceholderParameters
    {
        #region Fields

        private KnowledgeItem      _associateWithQuotation;
        private bool _personOnlyYearOnly;
        private InsertPlaceholderLocation _insertLocation = InsertPlaceholderLocation.Default;

        #endregion

        #region Properties

        internal KnowledgeItem AssociateWithQuotation
        {
            get { return _associateWithQuotation; }
            set
            {
                _associateWithQuotation = value;
                // Assigning null also puts QuotationType back to None; any other item supplies its
                // own quotation type.
                QuotationType = _associateWithQuotation is null ? QuotationType.None : _associateWithQuotation.QuotationType;
            }
        }
        internal InsertCategoryLayout InsertCategoryLayout { get; set; }
        internal InsertKnowledgeItemLayout InsertKnowledgeItemLayout { get; set; }


        internal InsertPlaceholderLocation InsertLocation
        {
            get { return _insertLocation; }
            set { _insertLocation = value; }
        }

        internal bool InsertCategoryAndKnowledgeItemsIncludeEmptyCategories { get; set; }

        public bool IsMassCategoryKnownledgeItemInsert { get; set; }

        internal bool PersonOnlyYearOnly
        {
            get { return _personOnlyYearOnly; }
            set
            {
                _personOnlyYearOnly = value;
                // Only switching on has side effects: setting false leaves NoPar and PersonOnly as
                // they were.
                if (_personOnlyYearOnly)
                {
                    NoPar = true;
                    PersonOnly = true;
                }
            }
        }

        public bool IsDefault { get; set; }

        #endregion

        #region Methodss

        /// <summary>
        /// Returns true when nothing looks out of range or the user answers Yes; returns false when
        /// an issue is found and either showMessageBox is false or the user answers No. A null
        /// reference or a range without a start page is never questioned.
        /// </summary>
        public static bool CheckPagePlausibility(Reference reference, PageRange pageRange, IWin32Window dialogOwner, bool showMessageBox = true)
        {
            bool isRangeIssue = false, isCountIssue = false;

            if(reference is not null)
            {
                if(pageRange.StartPage.Number.HasValue)
                {
                    // The page count is the fallback only when the reference has no Pages field.
                    if (reference.HasCoreField(ReferenceTypeCoreFieldId.Pages))
                    {

	                    // The ranges are compared only when both use the same numeral system and
	                    // numbering type; otherwise no range issue is raised.
	                    if (reference.PageRange.StartPage.Number.HasValue &&
		                    pageRange.NumeralSystem == reference.PageRange.NumeralSystem &&
		                    pageRange.NumberingType == reference.PageRange.NumberingType)
                        {
                            // Flags the range when it starts before the reference's first page,
                            // starts after its last page, or ends after it. Example: reference
                            // pages 10–20, requested 18–25: start 18 is inside, but end 25 > 20,
                            // so isRangeIssue is true.
                            isRangeIssue = (pageRange.StartPage.Number.Value < reference.PageRange.StartPage.Number.Value || (pageRange.StartPage.Number.HasValue && reference.PageRange.EndPage.Number.HasValue && pageRange.StartPage.Number.Value > reference.PageRange.EndPage.Number.Value) || (pageRange.EndPage.Number.HasValue && reference.PageRange.EndPage.Number.HasValue && pageRange.EndPage.Number.Value > reference.PageRange.EndPage.Number.Value));
                        }
                    }
                    else if(reference.PageCount.Count.HasValue)
                    {
                        // Example: page count 200, requested 150–210: start is fine, but end 210 >
                        // 200, so isCountIssue is true.
                        isCountIssue = pageRange.StartPage.Number.Value > reference.PageCount.Count.Value || (pageRange.EndPage.Number.HasValue && pageRange.EndPage.Number.Value > reference.PageCount.Count.Value);
                    }
                }
            }
            if(isRangeIssue)
            {
                if (!showMessageBox)
                    return false;
                var message = string.Format(Resources.WordAddIn.PlaceholderPageRangePlausibility, pageRange, reference.PageRange);
                if(MessageBox.Show(dialogOwner,message, WordEngine.ProductName, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }
            }
            else if (isCountIssue)
            {
                if (!showMessageBox)
                    return false;

                var message = string.Format(Resources.WordAddIn.PlaceholderPageCountPlausibility, pageRange, reference.PageCount);
                if (MessageBox.Show(dialogOwner, message, WordEngine.ProductName, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds one rule before delegating: NoPar is refused when the placeholder holds more than
        /// one entry. A null entry gives false.
        /// </summary>
        internal static bool IsParameterAvalable(Citations.WordPlaceholderEntry placeholderEntry, CitationStyle citationStyle, InsertParameterType parameterType)
        {
            if (placeholderEntry is null)
                return false;
            if (parameterType == InsertParameterType.NoPar && ((WordPlaceholder)placeholderEntry.Placeholder).Entries.Count() > 1)
                return false;

            Reference reference = placeholderEntry.Reference;
            return IsParameterAvalable(reference, citationStyle, parameterType);
        }

        /// <summary>
        /// Takes the reference from the entity itself or from a knowledge item; any other entity
        /// type, or a knowledge item without a reference, yields false.
        /// </summary>
        internal static bool IsParameterAvalable(GarvetroEntity entity, CitationStyle citationStyle, InsertParameterType parameterType)
        {
            if (entity is null)
                return false;

            Reference reference = null;
            if(entity is Reference)
            {
                reference = entity as Reference;
            }
            else if(entity is KnowledgeItem)
            {
                reference = (entity as KnowledgeItem).Reference;
            }
            if (reference is null)
                return false;

            // NoPar, and any parameter type not listed, is allowed once a reference exists.
            switch (parameterType)
            {
                case InsertParameterType.NoPar:
                    break;
                case InsertParameterType.PersonOnly:
                    {
                        if (reference.AuthorsOrEditorsOrOrganizations.Count == 0)
                            return false;
						break;
					}
                // Needs at least one author, editor or organization and also a non-empty resolved
                // year.
                case InsertParameterType.PersonOnlyYearOnly:
					{
						if (reference.AuthorsOrEditorsOrOrganizations.Count() == 0)
							return false;
						if (string.IsNullOrEmpty(reference.YearResolved))
							return false;
						break;
					}
                case InsertParameterType.YearOnly:
					return !string.IsNullOrEmpty(reference.YearResolved);
			}
            return true;
        }

        /// <summary>
        /// Clears the inherited flags, page range, prefix, suffix and quotation data, and takes
        /// location and knowledge-item layout from the document's properties. InsertCategoryLayout,
        /// the empty-categories flag, IsDefault and the PersonOnlyYearOnly backing field keep their
        /// values. documentWrapper must not be null.
        /// </summary>
        internal void Reset(DocumentWrapper documentWrapper)
        {
            BibOnly = false;
            NoBib = false;
            NoPar = false;
            PersonOnly = false;
            PageRange = PageRange.Empty;
            RuleSetOverride = RuleSetOverride.Default;
            YearOnly = false;
            PageRange = PageRange.Empty;
            InsertLocation = documentWrapper.DocumentProperties.InsertPlaceholderLocation;
            InsertKnowledgeItemLayout = documentWrapper.DocumentProperties.InsertKnowledgeItemLayout;
            Suffix = string.Empty;
            Prefix = string.Empty;
			QuotationType = QuotationType.None;
			Option1 = false;
			Option2 = false;
			Option3 = false;
			AssociateWithQuotation = null;
            IsMassCategoryKnownledgeItemInsert = false;
        }

        #endregion

        /// <summary>
        /// Reads the options of each tagged placeholder in the text, e.g. "{see \Miller, 2001 #12@45-47}":
        /// text before a backslash is the prefix, text after "\" behind the number or pages the suffix,
        /// "@" gives the page range; an empty author part means year only, an empty year part person
        /// only. False where the text holds no tagged placeholder.
        /// </summary>
        public static bool TryParse(string text, out System.Collections.Generic.List<InsertParameters> parameters)
        {
            // The list is created before any check, so callers get an empty list, not null, when
            // nothing is found.
            parameters = new System.Collections.Generic.List<InsertParameters>();
            if (string.IsNullOrEmpty(text)) return false;

            // Braces whose text holds no '#' followed by digits, or which contain another brace,
            // are not tokens.
            var tokenRegex = new System.Text.RegularExpressions.Regex(@"\{(?<INNER>[^{}]*?#\d+[^{}]*?)\}");
            // Splits the inner text into an optional prefix closed by a backslash, the author up
            // to a comma or '#', an optional year after the comma, the '#number', optional
            // '@pages' and an optional backslash suffix. Example: 'see \Miller, 2001 #12@45-47'
            // gives PREFIX 'see ', AUTHOR 'Miller', YEAR ' 2001 ', PAGES '45-47'.
            var partsRegex = new System.Text.RegularExpressions.Regex(@"^(?:(?<PREFIX>[^\\#]*)\\)?(?<AUTHOR>[^,#]*)(?:,(?<YEAR>[^#]*))?#\d+\s*(?:@(?<PAGES>[^\\]*))?\s*(?:\\(?<SUFFIX>.*))?$");
            foreach (System.Text.RegularExpressions.Match token in tokenRegex.Matches(text))
            {
                var match = partsRegex.Match(token.Groups["INNER"].Value);
                var parameter = new InsertParameters();
                // A token that doesn't fit the parts pattern still adds a parameter with default
                // values, so the list has one entry per token.
                if (match.Success)
                {
                    var prefix = match.Groups["PREFIX"].Value.Trim();
                    var suffix = match.Groups["SUFFIX"].Value.Trim();
                    var pages = match.Groups["PAGES"].Value.Trim();
                    if (prefix.Length > 0) parameter.Prefix = prefix;
                    if (suffix.Length > 0) parameter.Suffix = suffix;
                    if (pages.Length > 0) parameter.PageRange = PageRange.Empty.Update(pages);
                    var author = match.Groups["AUTHOR"].Value.Trim();
                    // YEAR is null when there is no comma and empty when nothing follows the
                    // comma, which keeps 'Miller #3' (no flag) apart from 'Miller, #3'
                    // (PersonOnly).
                    var year = match.Groups["YEAR"].Success ? match.Groups["YEAR"].Value.Trim() : null;
                    if (author.Length == 0 && !string.IsNullOrEmpty(year)) parameter.YearOnly = true;
                    else if (author.Length > 0 && year != null && year.Length == 0) parameter.PersonOnly = true;
                }
                parameters.Add(parameter);
            }
            return parameters.Count > 0;
        }
    }
}
