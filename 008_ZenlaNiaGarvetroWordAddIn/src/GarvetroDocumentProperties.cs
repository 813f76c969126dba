/*
 * Keeps an in-memory cache of add-in settings that are stored as custom properties of one Word
 * document, and writes each setting back when it changes. The bool and enum getters fill their
 * nullable fields once, either from the document (when Interop.DocumentUtility reports the
 * property) or from a fixed or settings-based default, and then answer from the field. The string
 * and style-name getters read the document again while their field stays null (and, for most
 * strings, empty). Each setter compares the new value with the cached field, updates the field,
 * writes the document property and calls OnDocumentPropertyChanged. That method raises
 * DocumentPropertyChanged, logs a trace and clears Document.Saved. Style settings are stored as
 * style names and are resolved through DocumentWrapper.WordStyles on every get, with a default
 * style for each kind.
 */
using ZenlaNia.ApplicationInsights;
using System;
using System.Collections.Generic;

namespace ZenlaNia.Garvetro.WordAddIn
{
    /// <summary>
    /// Nothing is loaded in the constructor, so the first access to each property is the one that
    /// touches the document. After that, the bool and enum settings are served from memory.
    /// </summary>
    internal class GarvetroDocumentProperties
    {
        #region Events

        /// <summary>
        /// Raised after both the cached field and the document property hold the new value, so a
        /// handler that reads the property sees the change. Old and new values are the cached
        /// forms: nullable bools and enums, or style names rather than WordStyle objects. Old is
        /// null when the field had never been read before the set.
        /// </summary>
        internal event EventHandler<DocumentPropertyChangedEventArgs> DocumentPropertyChanged;

        #endregion Events

        #region Methods

        /// <summary>
        /// This is the common final step of every setter and of
        /// SetPublicationPaneListViewArrangeType. It is reached only when the new value differs
        /// from the cached one, so each call stands for one change.
        /// </summary>
        private void OnDocumentPropertyChanged(Interop.DocumentPropertyType documentPropertyType, object oldValue, object newValue)
        {
            // Handlers run before the trace is written and before the document is marked as
            // changed. An exception thrown by a handler therefore skips both of those steps.
            this.DocumentPropertyChanged?.Invoke(this, new DocumentPropertyChangedEventArgs(documentPropertyType, oldValue, newValue));
            // The enum is boxed so that every tuple is a (string, object) pair. Old and new values
            // are passed as they are, which includes null for a first set on an unread field.
            Telemetry.TrackTrace("DocumentPropertyChanged", SeverityLevel.Information, ("documentPropertyType", (object)documentPropertyType), ("oldValue", oldValue), ("newValue", newValue));

            // Clearing Word's Saved flag makes Word treat the document as modified, so the
            // property values just written are saved along with the document's other edits.
            this.Document.Saved = false;
        }

        #endregion Methods

        #region Constructors

        /// <summary>
        /// Copies the wrapper's Document reference once and keeps it for every later read and
        /// write. The wrapper is dereferenced here, so it must not be null.
        /// </summary>
        internal GarvetroDocumentProperties(DocumentWrapper documentWrapper)
        {
            Document = documentWrapper.Document;
            DocumentWrapper = documentWrapper;
        }

        #endregion Constructors

        #region Fields

        /// <summary>
        /// Nullable bool and enum fields use null to mean "not read yet". Once a getter has filled
        /// one, the document is not consulted again for that setting, so changes made to the
        /// document property by other code are not picked up by this object.
        /// </summary>
        private bool? _bibliographyCustomHeading = default;
        /// <summary>
        /// This starts as null, meaning "not read yet". The getter only consults the document when
        /// this field is null.
        /// </summary>
        private string _bibliographyCustomHeadingText = null;
        private bool? _bibliographyNoHeading = default;
        private bool? _bibliographyWithHyperlinks = default;
        /// <summary>
        /// String fields have no separate marker. Most of their getters treat both null and empty
        /// as "not loaded", so an empty stored value is fetched from the document again on every
        /// get.
        /// </summary>
        private string _activeBibliographyGroupingSetId;
        private string _activeBibliographyGroupingSetName;
        /// <summary>
        /// Style fields hold the style's local name as read from or written to the document, not a
        /// WordStyle object. The name is turned into a style on each get.
        /// </summary>
        private string _categoryFormatStyleName;
        private string _citationStyleId;
        private string _version;
        private string _commentFormatStyleName;
        private string _directQuotationFormatStyleName;
        private string _indirectQuotationFormatStyleName;
        private bool? _instantFormatting = default;
        private InsertKnowledgeItemLayout? _insertKnowledgeItemLayout = default;
        private InsertPlaceholderLocation? _insertPlaceholderLocation = default;
        private string _keywordFormatStyleName;
        private bool? _loadCustomStyles = default;
        /// <summary>
        /// Has no initializer, but like the other nullable fields it starts as null, which the
        /// getter reads as "not loaded".
        /// </summary>
        private NumeralSystem? _numeralSystem;
        private NumberingType? _numberingType;
        private bool? _publicationPaneVisible = default;
        /// <summary>
        /// The PublicationPaneListViewArrangeTypeList getter fills this with one entry for each of
        /// the three workspaces. SetPublicationPaneListViewArrangeType relies on that when it
        /// indexes the field directly.
        /// </summary>
        private Dictionary<PublicationPaneWorkspace, Controls.PublicationPaneListViewArrangeType> _publicationPaneListViewArrangeTypeList;
        private string _projectFilePath;
        private string _projectName;
        private bool? _showEntiyLinks;
        private string _subheadingFormatStyleName;
        private string _summaryFormatStyleName;
        private bool? _suppressBibliography = default;
        private bool? _travelingLibrary;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The Word document whose custom properties back every setting here. Every read and write
        /// goes through Interop.DocumentUtility with this object.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document Document { get; set; }

        /// <summary>
        /// Used only for its WordStyles, which turn stored style names into WordStyle objects and
        /// supply the default style for each kind.
        /// </summary>
        private DocumentWrapper DocumentWrapper { get; set; }

        internal bool BibliographyCustomHeading
        {
            get
            {
                // The existence check comes first, so a document without the property gets the
                // default false instead of a read. Example: on a new document the first get
                // returns false and caches it, and later gets make neither call.
                if (!this._bibliographyCustomHeading.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.BibliographyCustomHeading))
                {
                    _bibliographyCustomHeading = Interop.DocumentUtility.GetDocumentProperty<bool>(Document, Interop.DocumentPropertyType.BibliographyCustomHeading);
                }
                else if (!this._bibliographyCustomHeading.HasValue)
                {
                    _bibliographyCustomHeading = false;
                }

                return this._bibliographyCustomHeading.Value;
            }
            set
            {
                // Comparing bool? with bool, a null cache never equals the value. The first set on
                // an unread field therefore always writes and raises the event. Example: on a
                // fresh object, assigning false writes false and reports null -> false.
                if (this._bibliographyCustomHeading != value)
                {
                    var oldValue = this._bibliographyCustomHeading;
                    // The field is updated before the document write and the event, so code
                    // reacting to the event reads the new value through the getter.
                    _bibliographyCustomHeading = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.BibliographyCustomHeading, value);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.BibliographyCustomHeading, oldValue, _bibliographyCustomHeading);
                }
            }
        }

        internal string BibliographyCustomHeadingText
        {
            get
            {
                // Unlike the bool getters, this one ends with its own null check. A missing
                // property and a property that reads back as null both become string.Empty, and
                // because the field is then non-null the document is read at most once until the
                // field is cleared.
                if (this._bibliographyCustomHeadingText == null && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.BibliographyCustomHeadingText))
                {
                    _bibliographyCustomHeadingText = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.BibliographyCustomHeadingText);
                }
                if (this._bibliographyCustomHeadingText == null)
                    this._bibliographyCustomHeadingText = string.Empty;

                return this._bibliographyCustomHeadingText;
            }
            set
            {
                // Assigning null puts null into the field, so the next get goes back to the
                // document before falling back to string.Empty.
                if (this._bibliographyCustomHeadingText != value)
                {
                    var oldValue = this._bibliographyCustomHeadingText;
                    _bibliographyCustomHeadingText = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.BibliographyCustomHeadingText, value);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.BibliographyCustomHeadingText, oldValue, _bibliographyCustomHeadingText);
                }
            }
        }

        internal bool BibliographyNoHeading
        {
            get
            {
                // Follows the same load-once pattern as BibliographyCustomHeading, with false as
                // the default when the document has no such property.
                if (!this._bibliographyNoHeading.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.BibliographyNoHeading))
                {
                    _bibliographyNoHeading = Interop.DocumentUtility.GetDocumentProperty<bool>(Document, Interop.DocumentPropertyType.BibliographyNoHeading);
                }
                else if (!this._bibliographyNoHeading.HasValue)
                {
                    _bibliographyNoHeading = false;
                }

                return this._bibliographyNoHeading.Value;
            }
            set
            {
                // The first set on an unread field always writes and reports null as the old
                // value, as with the other nullable settings.
                if (this._bibliographyNoHeading != value)
                {
                    var oldValue = this._bibliographyNoHeading;
                    _bibliographyNoHeading = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.BibliographyNoHeading, value);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.BibliographyNoHeading, oldValue, _bibliographyNoHeading);
                }
            }
        }

        internal bool BibliographyWithHyperlinks
        {
            get
            {
                // Defaults to false when the property is absent. The value is read and cached once
                // per object.
                if (!this._bibliographyWithHyperlinks.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.BibliographyWithHyperlinks))
                {
                    _bibliographyWithHyperlinks = Interop.DocumentUtility.GetDocumentProperty<bool>(Document, Interop.DocumentPropertyType.BibliographyWithHyperlinks);
                }
                else if (!this._bibliographyWithHyperlinks.HasValue)
                {
                    _bibliographyWithHyperlinks = false;
                }

                return this._bibliographyWithHyperlinks.Value;
            }
            set
            {
                if (this._bibliographyWithHyperlinks != value)
                {
                    var oldValue = this._bibliographyWithHyperlinks;
                    _bibliographyWithHyperlinks = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.BibliographyWithHyperlinks, value);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.BibliographyWithHyperlinks, oldValue, _bibliographyWithHyperlinks);
                }
            }
        }

        internal string ActiveBibliographyGroupingSetId
        {
            get
            {
                // There is no existence check here. GetDocumentProperty is called whenever the
                // field is null or empty and its result is returned unchanged, so what an absent
                // property yields depends on Interop.DocumentUtility. An empty result causes
                // another read on the next get.
                if (String.IsNullOrEmpty(_activeBibliographyGroupingSetId))
                {
                    _activeBibliographyGroupingSetId = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.ActiveBibliographyGroupingSetId);
                }
                return _activeBibliographyGroupingSetId;
            }
            set
            {
                // The id and the name of the active grouping set are stored as two separate
                // document properties. Changing both raises two events, one for each.
                if (this._activeBibliographyGroupingSetId != value)
                {
                    var oldValue = this._activeBibliographyGroupingSetId;
                    _activeBibliographyGroupingSetId = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.ActiveBibliographyGroupingSetId, _activeBibliographyGroupingSetId);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.ActiveBibliographyGroupingSetId, oldValue, _activeBibliographyGroupingSetId);
                }
            }
        }

        internal string ActiveBibliographyGroupingSetName
        {
            get
            {
                // Uses the same re-read-while-empty rule as ActiveBibliographyGroupingSetId.
                if (String.IsNullOrEmpty(_activeBibliographyGroupingSetName))
                {
                    _activeBibliographyGroupingSetName = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.ActiveBibliographyGroupingSetName);
                }
                return _activeBibliographyGroupingSetName;
            }
            set
            {
                if (this._activeBibliographyGroupingSetName != value)
                {
                    var oldValue = this._activeBibliographyGroupingSetName;
                    _activeBibliographyGroupingSetName = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.ActiveBibliographyGroupingSetName, _activeBibliographyGroupingSetName);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.ActiveBibliographyGroupingSetName, oldValue, _activeBibliographyGroupingSetName);
                }
            }
        }

        internal WordStyle CategoryFormatStyle
        {
            get
            {
                // Only null triggers a read. An empty name from the document is kept, while a null
                // result means the document is asked again on the next get.
                if (this._categoryFormatStyleName == null)
                {
                    _categoryFormatStyleName = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.CategoryFormatStyle);
                }
                // Resolved on every get, so a stored name that WordStyles cannot match falls back
                // to DefaultCategoryFormatStyle without changing the stored name. Example: the
                // field holds a name GetWordStyle returns null for, the default style is returned,
                // and the field still holds that name.
                return DocumentWrapper.WordStyles.GetWordStyle(this._categoryFormatStyleName) ?? DocumentWrapper.WordStyles.DefaultCategoryFormatStyle;

            }
            set
            {
                // Compares by NameLocal, so assigning another WordStyle object with the same local
                // name does nothing. After a get that fell back to the default, the field still
                // holds the stored name, so assigning the default style does write its name. The
                // value must not be null, because NameLocal is read from it.
                if (this._categoryFormatStyleName != value.NameLocal)
                {
                    var oldValue = this._categoryFormatStyleName;
                    _categoryFormatStyleName = value.NameLocal;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.CategoryFormatStyle, _categoryFormatStyleName);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.CategoryFormatStyle, oldValue, _categoryFormatStyleName);
                }
            }
        }

        internal string CitationStyleId
        {
            get
            {
                // This is the only getter that checks Document for null. Without a document it
                // returns the cached field, which is null or empty unless a value was set.
                if (string.IsNullOrEmpty(_citationStyleId) && Document != null)
                {
                    _citationStyleId = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.CitationStyleId);
                }
                return _citationStyleId;
            }
            set
            {
                // Plain string comparison. A value that differs only in case counts as a change
                // and is written.
                if (_citationStyleId != value)
                {
                    var oldValue = _citationStyleId;
                    this._citationStyleId = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.CitationStyleId, this._citationStyleId);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.CitationStyleId, oldValue, _citationStyleId);
                }
            }
        }

        /// <summary>
        /// Read-only: the version is taken from the document and cached once it is non-empty. This
        /// class never writes it.
        /// </summary>
        internal string GarvetroVersion
        {
            get
            {
                if (string.IsNullOrEmpty(_version))
                {
                    _version = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.GarvetroVersion);
                }
                return _version;
            }
        }

        internal WordStyle CommentFormatStyle
        {
            get
            {
                if (this._commentFormatStyleName == null)
                {
                    _commentFormatStyleName = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.CommentFormatStyle);
                }

                // Uses the same null-only load and per-get resolution as CategoryFormatStyle,
                // falling back to DefaultCommentFormatStyle.
                return DocumentWrapper.WordStyles.GetWordStyle(this._commentFormatStyleName) ?? DocumentWrapper.WordStyles.DefaultCommentFormatStyle;
            }
            set
            {
                // Compares by NameLocal like the other style setters. The document stores the
                // name, and the event reports names.
                if (_commentFormatStyleName != value.NameLocal)
                {
                    var oldValue = this._commentFormatStyleName;
                    _commentFormatStyleName = value.NameLocal;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.CommentFormatStyle, _commentFormatStyleName);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.CommentFormatStyle, oldValue, _commentFormatStyleName);
                }
            }
        }

        internal WordStyle DirectQuotationFormatStyle
        {
            get
            {
                if (this._directQuotationFormatStyleName == null)
                {
                    _directQuotationFormatStyleName = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.DirectQuotationFormatStyle);
                }

                // Resolved on each get, falling back to DefaultDirectQuotationFormatStyle when the
                // stored name has no matching style.
                return DocumentWrapper.WordStyles.GetWordStyle(this._directQuotationFormatStyleName) ?? DocumentWrapper.WordStyles.DefaultDirectQuotationFormatStyle;
            }
            set
            {
                if (this._directQuotationFormatStyleName != value.NameLocal)
                {
                    var oldValue = this._directQuotationFormatStyleName;
                    _directQuotationFormatStyleName = value.NameLocal;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.DirectQuotationFormatStyle, _directQuotationFormatStyleName);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.DirectQuotationFormatStyle, oldValue, _directQuotationFormatStyleName);
                }
            }
        }

        internal WordStyle IndirectQuotationFormatStyle
        {
            get
            {
                if (this._indirectQuotationFormatStyleName == null)
                {
                    _indirectQuotationFormatStyleName = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.IndirectQuotationFormatStyle);
                }

                // Resolved on each get, falling back to DefaultIndirectQuotationFormatStyle when
                // the stored name has no matching style.
                return DocumentWrapper.WordStyles.GetWordStyle(this._indirectQuotationFormatStyleName) ?? DocumentWrapper.WordStyles.DefaultIndirectQuotationFormatStyle;
            }
            set
            {
                if (this._indirectQuotationFormatStyleName != value.NameLocal)
                {
                    var oldValue = this._indirectQuotationFormatStyleName;
                    _indirectQuotationFormatStyleName = value.NameLocal;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.IndirectQuotationFormatStyle, _indirectQuotationFormatStyleName);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.IndirectQuotationFormatStyle, oldValue, _indirectQuotationFormatStyleName);
                }
            }
        }

        internal bool InstantFormatting
        {
            get
            {
                if (!this._instantFormatting.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.InstantFormatting))
                {
                    _instantFormatting = Interop.DocumentUtility.GetDocumentProperty<bool>(Document, Interop.DocumentPropertyType.InstantFormatting);
                }
                else if (!this._instantFormatting.HasValue)
                {
                    // Defaults to true when the document has no such property, unlike the
                    // bibliography flags, which default to false.
                    _instantFormatting = true;
                }

                return this._instantFormatting.Value;
            }
            set
            {
                if (this._instantFormatting != value)
                {
                    var oldValue = this._instantFormatting;
                    _instantFormatting = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.InstantFormatting, value);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.InstantFormatting, oldValue, _instantFormatting);
                }
            }
        }

        internal InsertKnowledgeItemLayout InsertKnowledgeItemLayout
        {
            get
            {
                // The enum is read through the generic GetDocumentProperty, while the setter
                // stores it as an int, so the document holds the numeric value. A missing property
                // gives TextAndCitation.
                if (!this._insertKnowledgeItemLayout.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.InsertKnowledgeItemLayout))
                {
                    _insertKnowledgeItemLayout = Interop.DocumentUtility.GetDocumentProperty<InsertKnowledgeItemLayout>(Document, Interop.DocumentPropertyType.InsertKnowledgeItemLayout);
                }
                else if (!this._insertKnowledgeItemLayout.HasValue)
                {
                    _insertKnowledgeItemLayout = InsertKnowledgeItemLayout.TextAndCitation;
                }

                return this._insertKnowledgeItemLayout.Value;
            }
            set
            {
                if (this._insertKnowledgeItemLayout != value)
                {
                    var oldValue = this._insertKnowledgeItemLayout;
                    _insertKnowledgeItemLayout = value;
                    // The field was just assigned, so .Value cannot fail. The document gets the
                    // int, while the event still receives the nullable enum.
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.InsertKnowledgeItemLayout, (int)_insertKnowledgeItemLayout.Value);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.InsertKnowledgeItemLayout, oldValue, _insertKnowledgeItemLayout);
                }
            }
        }

        internal InsertPlaceholderLocation InsertPlaceholderLocation
        {
            get
            {
                if (!this._insertPlaceholderLocation.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.InsertPlaceholderLocation))
                {
                    _insertPlaceholderLocation = Interop.DocumentUtility.GetDocumentProperty<InsertPlaceholderLocation>(Document, Interop.DocumentPropertyType.InsertPlaceholderLocation);
                }
                else if (!this._insertPlaceholderLocation.HasValue)
                {
                    // A missing property gives InsertPlaceholderLocation.Default, which is cached
                    // like the other enum settings.
                    _insertPlaceholderLocation = InsertPlaceholderLocation.Default;
                }

                return this._insertPlaceholderLocation.Value;
            }
            set
            {
                if (this._insertPlaceholderLocation != value)
                {
                    var oldValue = this._insertPlaceholderLocation;
                    _insertPlaceholderLocation = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.InsertPlaceholderLocation, (int)_insertPlaceholderLocation.Value);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.InsertPlaceholderLocation, oldValue, _insertPlaceholderLocation);
                }
            }
        }

        internal WordStyle KeywordFormatStyle
        {
            get
            {
                if (this._keywordFormatStyleName == null)
                {
                    _keywordFormatStyleName = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.KeywordFormatStyle);
                }

                // Resolved on each get, falling back to DefaultKeywordFormatStyle when the stored
                // name has no matching style.
                return DocumentWrapper.WordStyles.GetWordStyle(this._keywordFormatStyleName) ?? DocumentWrapper.WordStyles.DefaultKeywordFormatStyle;
            }
            set
            {
                if (this._keywordFormatStyleName != value.NameLocal)
                {
                    var oldValue = this._keywordFormatStyleName;
                    _keywordFormatStyleName = value.NameLocal;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.KeywordFormatStyle, _keywordFormatStyleName);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.KeywordFormatStyle, oldValue, _keywordFormatStyleName);
                }
            }
        }

        internal bool LoadCustomStyles
        {
            get
            {
                // Defaults to false when the property is absent. The value is read and cached once
                // per object.
                if (!this._loadCustomStyles.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.LoadCustomStyles))
                {
                    _loadCustomStyles = Interop.DocumentUtility.GetDocumentProperty<bool>(Document, Interop.DocumentPropertyType.LoadCustomStyles);
                }
                else if (!this._loadCustomStyles.HasValue)
                {
                    _loadCustomStyles = false;
                }

                return _loadCustomStyles.Value;
            }
            set
            {
                if (_loadCustomStyles != value)
                {
                    var oldValue = this._loadCustomStyles;
                    _loadCustomStyles = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.LoadCustomStyles, value);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.LoadCustomStyles, oldValue, _loadCustomStyles);
                }
            }
        }

        internal NumeralSystem NumeralSystem
        {
            get
            {
                if (!this._numeralSystem.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.NumeralSystem))
                {
                    _numeralSystem = Interop.DocumentUtility.GetDocumentProperty<NumeralSystem>(Document, Interop.DocumentPropertyType.NumeralSystem);
                }
                else if (!this._numeralSystem.HasValue)
                {
                    _numeralSystem = NumeralSystem.Arabic;
                }
                // The explicit cast from NumeralSystem? cannot fail here, because either the field
                // already had a value or one of the two branches above has just set it.
                return (NumeralSystem)this._numeralSystem;
            }
            set
            {
                if (this._numeralSystem != value)
                {
                    var oldValue = this._numeralSystem;
                    _numeralSystem = value;
                    // Casting the nullable field to int uses the non-null value assigned on the
                    // line before.
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.NumeralSystem, (int)_numeralSystem);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.NumeralSystem, oldValue, _numeralSystem);
                }
            }
        }

        internal NumberingType NumberingType
        {
            get
            {
                // Stored and cached independently of NumeralSystem, although both default to
                // Arabic when their property is missing.
                if (!this._numberingType.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.NumberingType))
                {
                    _numberingType = Interop.DocumentUtility.GetDocumentProperty<NumberingType>(Document, Interop.DocumentPropertyType.NumberingType);
                }
                else if (!this._numberingType.HasValue)
                {
                    _numberingType = NumberingType.Arabic;
                }

                return (NumberingType)this._numberingType;
            }
            set
            {
                if (this._numberingType != value)
                {
                    var oldValue = this._numberingType;
                    _numberingType = value;
                    // Stored as an int, like the other enum settings.
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.NumberingType, (int)_numberingType);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.NumberingType, oldValue, _numberingType);
                }
            }
        }

        internal bool PublicationPaneVisible
        {
            get
            {
                if (!this._publicationPaneVisible.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.ShowPublicationPane))
                {
                    _publicationPaneVisible = Interop.DocumentUtility.GetDocumentProperty<bool>(Document, Interop.DocumentPropertyType.ShowPublicationPane);
                }
                else if (!this._publicationPaneVisible.HasValue)
                {
                    // A document without the property takes the add-in-wide value from
                    // WordEngine.Settings instead of a fixed default, and that value is cached
                    // like any other.
                    _publicationPaneVisible = WordEngine.Settings.PublicationPaneVisible;
                }

                return this._publicationPaneVisible.Value;
            }
            set
            {
                if (this._publicationPaneVisible != value)
                {
                    var oldValue = this._publicationPaneVisible;
                    _publicationPaneVisible = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.ShowPublicationPane, value);
                    // The same value is copied into WordEngine.Settings, so it becomes the
                    // fallback for any document that has no stored value of its own. The order is
                    // document property, shared setting, then event.
                    WordEngine.Settings.PublicationPaneVisible = value;
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.ShowPublicationPane, oldValue, _publicationPaneVisible);
                }
            }
        }

        internal Dictionary<PublicationPaneWorkspace, Controls.PublicationPaneListViewArrangeType> PublicationPaneListViewArrangeTypeList
        {
            get
            {
                // Built once. Writing into the returned dictionary changes only this cache: the
                // document and the event are left untouched. Only
                // SetPublicationPaneListViewArrangeType also stores the value and raises the
                // event.
                if (_publicationPaneListViewArrangeTypeList == null)
                {

                    _publicationPaneListViewArrangeTypeList = new Dictionary<PublicationPaneWorkspace, Controls.PublicationPaneListViewArrangeType>();
                    // The three workspace properties are read independently, so a document can
                    // have some stored and others defaulted. Example: with only the Knowledge
                    // property present, Reference and Chapter become Category and Knowledge gets
                    // the stored value.
                    if (Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.PublicationPaneListViewArrangeTypeForReferences))
                    {
                        _publicationPaneListViewArrangeTypeList[PublicationPaneWorkspace.Reference] = Interop.DocumentUtility.GetDocumentProperty<Controls.PublicationPaneListViewArrangeType>(Document, Interop.DocumentPropertyType.PublicationPaneListViewArrangeTypeForReferences);
                    }
                    else
                    {
                        _publicationPaneListViewArrangeTypeList[PublicationPaneWorkspace.Reference] = Controls.PublicationPaneListViewArrangeType.Category;
                    }
                    if (Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.PublicationPaneListViewArrangeTypeForKnowledge))
                    {
                        _publicationPaneListViewArrangeTypeList[PublicationPaneWorkspace.Knowledge] = Interop.DocumentUtility.GetDocumentProperty<Controls.PublicationPaneListViewArrangeType>(Document, Interop.DocumentPropertyType.PublicationPaneListViewArrangeTypeForKnowledge);
                    }
                    else
                    {
                        _publicationPaneListViewArrangeTypeList[PublicationPaneWorkspace.Knowledge] = Controls.PublicationPaneListViewArrangeType.Category;
                    }
                    if (Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.PublicationPaneListViewArrangeTypeForChapters))
                    {
                        _publicationPaneListViewArrangeTypeList[PublicationPaneWorkspace.Chapter] = Interop.DocumentUtility.GetDocumentProperty<Controls.PublicationPaneListViewArrangeType>(Document, Interop.DocumentPropertyType.PublicationPaneListViewArrangeTypeForChapters);
                    }
                    else
                    {
                        _publicationPaneListViewArrangeTypeList[PublicationPaneWorkspace.Chapter] = Controls.PublicationPaneListViewArrangeType.Category;
                    }
                }

                return _publicationPaneListViewArrangeTypeList;
            }
        }

        internal string ProjectFilePath
        {
            get
            {
                // Re-read from the document while the field is null or empty, like the other plain
                // string settings.
                if (string.IsNullOrEmpty(_projectFilePath))
                {
                    _projectFilePath = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.ProjectFilePath);
                }
                return _projectFilePath;
            }
            set
            {
                // The value is compared with the cached field only. A first set on an unread field
                // writes even if the document already holds the same path.
                if (value != _projectFilePath)
                {
                    var oldValue = this._projectFilePath;
                    this._projectFilePath = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.ProjectFilePath, _projectFilePath);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.ProjectFilePath, oldValue, _projectFilePath);
                }
            }
        }

        internal string ProjectName
        {
            get
            {
                // Re-read from the document while the field is null or empty.
                if (string.IsNullOrEmpty(_projectName))
                {
                    _projectName = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.ProjectName);
                }
                return _projectName;
            }
            set
            {
                if (_projectName != value)
                {
                    var oldValue = this._projectName;
                    _projectName = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.ProjectName, _projectName);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.ProjectName, oldValue, _projectName);
                }
            }
        }

        internal bool ShowEntiyLinks
        {
            get
            {
                // The property name here is spelled ShowEntiyLinks, but it maps to the
                // ShowEntityLinks document property. It defaults to true when that property is
                // absent.
                if (!this._showEntiyLinks.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.ShowEntityLinks))
                {
                    _showEntiyLinks = Interop.DocumentUtility.GetDocumentProperty<bool>(Document, Interop.DocumentPropertyType.ShowEntityLinks);
                }
                else if (!this._showEntiyLinks.HasValue)
                {
                    _showEntiyLinks = true;
                }
                return this._showEntiyLinks.Value;
            }
            set
            {
                if (_showEntiyLinks != value)
                {
                    var oldValue = this._showEntiyLinks;
                    _showEntiyLinks = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.ShowEntityLinks, value);
                    // newValue is passed as value, which equals the field just assigned.
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.ShowEntityLinks, oldValue, value);
                }
            }
        }

        internal WordStyle SubheadingFormatStyle
        {
            get
            {
                if (this._subheadingFormatStyleName == null)
                {
                    _subheadingFormatStyleName = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.SubheadingFormatStyle);
                }

                // Resolved on each get, falling back to DefaultSubheadingFormatStyle when the
                // stored name has no matching style.
                return DocumentWrapper.WordStyles.GetWordStyle(this._subheadingFormatStyleName) ?? DocumentWrapper.WordStyles.DefaultSubheadingFormatStyle;
            }
            set
            {
                if (this._subheadingFormatStyleName != value.NameLocal)
                {
                    var oldValue = this._subheadingFormatStyleName;
                    _subheadingFormatStyleName = value.NameLocal;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.SubheadingFormatStyle, _subheadingFormatStyleName);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.SubheadingFormatStyle, oldValue, _subheadingFormatStyleName);
                }
            }
        }

        internal WordStyle SummaryFormatStyle
        {
            get
            {
                if (this._summaryFormatStyleName == null)
                {
                    _summaryFormatStyleName = Interop.DocumentUtility.GetDocumentProperty<string>(Document, Interop.DocumentPropertyType.SummaryFormatStyle);
                }

                // Resolved on each get, falling back to DefaultSummaryFormatStyle when the stored
                // name has no matching style.
                return DocumentWrapper.WordStyles.GetWordStyle(this._summaryFormatStyleName) ?? DocumentWrapper.WordStyles.DefaultSummaryFormatStyle;
            }
            set
            {
                if (this._summaryFormatStyleName != value.NameLocal)
                {
                    var oldValue = this._summaryFormatStyleName;
                    _summaryFormatStyleName = value.NameLocal;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.SummaryFormatStyle, _summaryFormatStyleName);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.SummaryFormatStyle, oldValue, _summaryFormatStyleName);
                }
            }
        }

        internal bool SuppressBibliography
        {
            get
            {
                // Defaults to false when the property is absent, so a bibliography is not
                // suppressed unless the document says otherwise.
                if (!this._suppressBibliography.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.SuppressBibliography))
                {
                    _suppressBibliography = Interop.DocumentUtility.GetDocumentProperty<bool>(Document, Interop.DocumentPropertyType.SuppressBibliography);
                }
                else if (!this._suppressBibliography.HasValue)
                {
                    _suppressBibliography = false;
                }

                return this._suppressBibliography.Value;
            }
            set
            {
                if (this._suppressBibliography != value)
                {
                    var oldValue = this._suppressBibliography;
                    _suppressBibliography = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.SuppressBibliography, value);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.SuppressBibliography, oldValue, _suppressBibliography);
                }
            }
        }

        internal bool TravelingLibrary
        {
            get
            {
                if (!this._travelingLibrary.HasValue && Interop.DocumentUtility.HasDocumentPropery(Document, Interop.DocumentPropertyType.TravelingLibrary))
                {
                    _travelingLibrary = Interop.DocumentUtility.GetDocumentProperty<bool>(Document, Interop.DocumentPropertyType.TravelingLibrary);
                }
                else if (!this._travelingLibrary.HasValue)
                {
                    // Defaults to true when the property is absent, like InstantFormatting and
                    // ShowEntiyLinks.
                    _travelingLibrary = true;
                }

                return this._travelingLibrary.Value;
            }
            set
            {
                if (this._travelingLibrary != value)
                {
                    var oldValue = this._travelingLibrary;
                    _travelingLibrary = value;
                    Interop.DocumentUtility.SetDocumentProperty(Document, Interop.DocumentPropertyType.TravelingLibrary, value);
                    OnDocumentPropertyChanged(Interop.DocumentPropertyType.TravelingLibrary, oldValue, _travelingLibrary);
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Updates one workspace's arrangement in the cache, stores it as an int in that
        /// workspace's document property and raises the change event. It returns early when the
        /// cached value already matches.
        /// </summary>
        internal void SetPublicationPaneListViewArrangeType(PublicationPaneWorkspace workspace, Controls.PublicationPaneListViewArrangeType arrangeType)
        {
            // Check memory
            if (PublicationPaneListViewArrangeTypeList[workspace] == arrangeType) return;
            // Save value
            var oldValue = _publicationPaneListViewArrangeTypeList[workspace];
            // The first lookup above goes through the property, which builds the dictionary, so
            // the direct field access here cannot meet null. A workspace outside the three built
            // keys throws KeyNotFoundException at that first lookup.
            _publicationPaneListViewArrangeTypeList[workspace] = arrangeType;
            // Save in document
            var documentProperty = Interop.DocumentPropertyType.PublicationPaneListViewArrangeTypeForReferences;
            // Maps the workspace to its own document property. The References value assigned
            // before the switch is used for any workspace without a case.
            switch (workspace)
            {
                case PublicationPaneWorkspace.Chapter:
                    documentProperty = Interop.DocumentPropertyType.PublicationPaneListViewArrangeTypeForChapters;
                    break;

                case PublicationPaneWorkspace.Knowledge:
                    documentProperty = Interop.DocumentPropertyType.PublicationPaneListViewArrangeTypeForKnowledge;
                    break;

                case PublicationPaneWorkspace.Reference:
                    documentProperty = Interop.DocumentPropertyType.PublicationPaneListViewArrangeTypeForReferences;
                    break;
            }
            // Stored as an int like the other enum settings, while the event below reports the
            // enum values themselves.
            Interop.DocumentUtility.SetDocumentProperty(Document, documentProperty, (int)arrangeType);
            OnDocumentPropertyChanged(documentProperty, oldValue, arrangeType);
        }

        #endregion Methods
    }
}
