/*
 * Exposes user-interface strings as read-only static properties of ControlTexts, with one property
 * per resource key. Each getter passes a string literal and the shared resourceCulture value to
 * ResourceManager.GetString and returns the result unchanged. Nothing is cached here, so every
 * read does a fresh lookup and uses whatever resourceCulture holds at that moment. The properties
 * do not depend on each other, and callers may read them in any order. Entries are kept sorted by
 * key, compared without regard to case, and new keys should be placed to keep that order.
 */
namespace ZenlaNia.Resources {
    public partial class ControlTexts {
        
        /// <summary>
        /// In this getter and every getter below, the property name matches the literal passed to
        /// GetString character for character. Renaming only the property leaves the lookup
        /// unchanged, but editing the literal makes the getter read a different resource entry.
        /// </summary>
        public static string PreviewControl_fileEntryPageSkipEntryPageLabel {
            get {
                // resourceCulture is read on each call, not captured once. If that field changes
                // between two reads of this property, the two reads can return text for different
                // cultures.
                return ResourceManager.GetString("PreviewControl_fileEntryPageSkipEntryPageLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The capital F is part of this key. The entry sits among the lower-case file keys only
        /// because the file's ordering ignores case: "fileE" comes before "FileI" because e
        /// precedes i.
        /// </summary>
        public static string PreviewControl_FileIsBeingDownloaded {
            get {
                // The getter has no null check and no fallback text. Whatever the lookup yields
                // for this key goes straight to the caller, who must handle an absent value.
                return ResourceManager.GetString("PreviewControl_FileIsBeingDownloaded", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the fileNotFound, fileTypeNotSupported and fileWithoutExtensionNotSupported
        /// keys below share the InfoEditor suffix. Each is still a separate entry with its own
        /// lookup, so changing one resource value leaves its siblings untouched.
        /// </summary>
        public static string PreviewControl_fileNotAvailableOfflineInfoEditor {
            get {
                return ResourceManager.GetString("PreviewControl_fileNotAvailableOfflineInfoEditor", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DeleteLocationLabel and EditLocationLabel suffixes appear under both the
        /// fileNotFound and the locationHasInvalidAddress stems. Identical suffixes do not make
        /// them shared: each stem-and-suffix pair is its own key.
        /// </summary>
        public static string PreviewControl_fileNotFoundDeleteLocationLabel {
            get {
                return ResourceManager.GetString("PreviewControl_fileNotFoundDeleteLocationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key sorts after the Delete variant because "D" precedes "E". Insert any new
        /// fileNotFound suffix so that this alphabetical run stays intact.
        /// </summary>
        public static string PreviewControl_fileNotFoundEditLocationLabel {
            get {
                return ResourceManager.GetString("PreviewControl_fileNotFoundEditLocationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is the third member of the fileNotFound family. A caller that needs all three
        /// texts reads three separate properties and triggers three separate lookups.
        /// </summary>
        public static string PreviewControl_fileNotFoundInfoEditor {
            get {
                return ResourceManager.GetString("PreviewControl_fileNotFoundInfoEditor", resourceCulture);
            }
        }
        
        /// <summary>
        /// The fileTypeNotSupported pair, InfoEditor and OpenLabel, mirrors the
        /// fileWithoutExtensionNotSupported pair below. The two pairs use different stems, so their
        /// texts can differ per culture even though the suffixes line up.
        /// </summary>
        public static string PreviewControl_fileTypeNotSupportedInfoEditor {
            get {
                return ResourceManager.GetString("PreviewControl_fileTypeNotSupportedInfoEditor", resourceCulture);
            }
        }
        
        /// <summary>
        /// In key order, "Info" comes before "Open", which is why this entry follows the InfoEditor
        /// entry for the same stem.
        /// </summary>
        public static string PreviewControl_fileTypeNotSupportedOpenLabel {
            get {
                return ResourceManager.GetString("PreviewControl_fileTypeNotSupportedOpenLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key here is the longest in the PreviewControl group. GetString receives it verbatim,
        /// so its length makes no difference to the lookup.
        /// </summary>
        public static string PreviewControl_fileWithoutExtensionNotSupportedInfoEditor {
            get {
                return ResourceManager.GetString("PreviewControl_fileWithoutExtensionNotSupportedInfoEditor", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key pairs with the InfoEditor entry above through the shared
        /// fileWithoutExtensionNotSupported stem. The pairing is only a naming convention; the code
        /// does not link the two keys.
        /// </summary>
        public static string PreviewControl_fileWithoutExtensionNotSupportedOpenLabel {
            get {
                return ResourceManager.GetString("PreviewControl_fileWithoutExtensionNotSupportedOpenLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "findFullTextLabel" follows the file keys because "fin" sorts after "fil" (n comes after
        /// l). This shows the case-insensitive alphabetical order the whole file keeps.
        /// </summary>
        public static string PreviewControl_findFullTextLabel {
            get {
                return ResourceManager.GetString("PreviewControl_findFullTextLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The imageViewer, mediaPlayer and windowsPreview stems each have a SkipEntryPageLabel
        /// key, alongside the stem-free fileEntryPageSkipEntryPageLabel. Each one resolves
        /// independently.
        /// </summary>
        public static string PreviewControl_imageViewerShowLabel {
            get {
                return ResourceManager.GetString("PreviewControl_imageViewerShowLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Show" sorts before "Skip" because h precedes k, so the two imageViewer keys appear in
        /// this order.
        /// </summary>
        public static string PreviewControl_imageViewerSkipEntryPageLabel {
            get {
                return ResourceManager.GetString("PreviewControl_imageViewerSkipEntryPageLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the TitleLabel key below share the knowledgeItemHasNoFile stem. They are
        /// fetched separately and nothing keeps their texts consistent.
        /// </summary>
        public static string PreviewControl_knowledgeItemHasNoFileAddLabel {
            get {
                return ResourceManager.GetString("PreviewControl_knowledgeItemHasNoFileAddLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter's lookup cost is paid on every access. A caller that places this title in a
        /// loop or a repaint handler repeats the GetString call each time.
        /// </summary>
        public static string PreviewControl_knowledgeItemHasNoFileTitleLabel {
            get {
                return ResourceManager.GetString("PreviewControl_knowledgeItemHasNoFileTitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The locationHasInvalidAddress family repeats the Delete, Edit and Info suffixes used by
        /// fileNotFound above. Because the stems differ, the resource entries are unrelated.
        /// </summary>
        public static string PreviewControl_locationHasInvalidAddressDeleteLocationLabel {
            get {
                return ResourceManager.GetString("PreviewControl_locationHasInvalidAddressDeleteLocationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Edit variant sits between Delete and Info in key order.
        /// </summary>
        public static string PreviewControl_locationHasInvalidAddressEditLocationLabel {
            get {
                return ResourceManager.GetString("PreviewControl_locationHasInvalidAddressEditLocationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last key of the locationHasInvalidAddress trio. Adding a fourth variant
        /// means adding both a property and a matching resource entry, because the getter cannot
        /// synthesize text.
        /// </summary>
        public static string PreviewControl_locationHasInvalidAddressInfoEditor {
            get {
                return ResourceManager.GetString("PreviewControl_locationHasInvalidAddressInfoEditor", resourceCulture);
            }
        }
        
        /// <summary>
        /// The mediaPlayer pair sorts Skip before Start because "Sk" precedes "St".
        /// </summary>
        public static string PreviewControl_mediaPlayerSkipEntryPageLabel {
            get {
                return ResourceManager.GetString("PreviewControl_mediaPlayerSkipEntryPageLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every other getter here, this one returns the looked-up string as is, with no
        /// trimming or formatting. Any placeholders inside the resource text are left for the
        /// caller to fill.
        /// </summary>
        public static string PreviewControl_mediaPlayerStartLabel {
            get {
                return ResourceManager.GetString("PreviewControl_mediaPlayerStartLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The newLocation pair differs only by FileUri versus RemoteUri in the key. A caller picks
        /// one by reading the matching property; no parameter selects between them.
        /// </summary>
        public static string PreviewControl_newLocationFileUriLabel {
            get {
                return ResourceManager.GetString("PreviewControl_newLocationFileUriLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "RemoteUri" sorts after "FileUri", so this entry follows its sibling.
        /// </summary>
        public static string PreviewControl_newLocationRemoteUriLabel {
            get {
                return ResourceManager.GetString("PreviewControl_newLocationRemoteUriLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "noFileLinked" sorts before "noPreviewTitleLabel" because "noF" precedes "noP".
        /// </summary>
        public static string PreviewControl_noFileLinked {
            get {
                return ResourceManager.GetString("PreviewControl_noFileLinked", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is read through the same path as every other entry; only the literal differs
        /// from its neighbours.
        /// </summary>
        public static string PreviewControl_noPreviewTitleLabel {
            get {
                return ResourceManager.GetString("PreviewControl_noPreviewTitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no control-type suffix, unlike most neighbouring keys. Suffixes are just
        /// part of the string, so their absence does not change how the lookup works.
        /// </summary>
        public static string PreviewControl_orDragFile {
            get {
                return ResourceManager.GetString("PreviewControl_orDragFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// The pdfPassword family has three keys, Instruction, Title and Wrong, ordered
        /// alphabetically. Each getter is independent of the others.
        /// </summary>
        public static string PreviewControl_pdfPasswordInstructionEditor {
            get {
                return ResourceManager.GetString("PreviewControl_pdfPasswordInstructionEditor", resourceCulture);
            }
        }
        
        /// <summary>
        /// This title is fetched separately from the instruction text, so a caller that shows both
        /// performs two lookups against the same resourceCulture.
        /// </summary>
        public static string PreviewControl_pdfPasswordTitleLabel {
            get {
                return ResourceManager.GetString("PreviewControl_pdfPasswordTitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key closes the pdfPassword family. "Wrong" sorts last among its suffixes.
        /// </summary>
        public static string PreviewControl_pdfPasswordWrongLabel {
            get {
                return ResourceManager.GetString("PreviewControl_pdfPasswordWrongLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two reference keys share only the "reference" prefix, and "referenceH" sorts before
        /// "referenceQ".
        /// </summary>
        public static string PreviewControl_referenceHasNoLocationsTitleLabel {
            get {
                return ResourceManager.GetString("PreviewControl_referenceHasNoLocationsTitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter repeats the fixed pattern shared by every property in the file, with a
        /// literal key and the shared culture field.
        /// </summary>
        public static string PreviewControl_referenceQuotationsInfoLabel {
            get {
                return ResourceManager.GetString("PreviewControl_referenceQuotationsInfoLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "saveLocalCopy" has no control-type suffix. Like other suffix-less keys, it is matched
        /// exactly as written.
        /// </summary>
        public static string PreviewControl_saveLocalCopy {
            get {
                return ResourceManager.GetString("PreviewControl_saveLocalCopy", resourceCulture);
            }
        }
        
        /// <summary>
        /// The windowsPreview pair ends the PreviewControl group. "Show" precedes "Skip" here as it
        /// does for imageViewer.
        /// </summary>
        public static string PreviewControl_windowsPreviewShowLabel {
            get {
                return ResourceManager.GetString("PreviewControl_windowsPreviewShowLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter receives no arguments, so there is no way to request this text in a culture
        /// other than resourceCulture without changing that field first.
        /// </summary>
        public static string PreviewControl_windowsPreviewSkipEntryPageLabel {
            get {
                return ResourceManager.GetString("PreviewControl_windowsPreviewSkipEntryPageLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The ProjectDetailsControl group begins here. "Pre" sorts before "Pro", which places it
        /// after every PreviewControl key.
        /// </summary>
        public static string ProjectDetailsControl_deleteProjectLabel {
            get {
                return ResourceManager.GetString("ProjectDetailsControl_deleteProjectLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The delete and leave project keys are distinct lookups. A caller chooses which text to
        /// show by reading one property or the other.
        /// </summary>
        public static string ProjectDetailsControl_leaveProjectLabel {
            get {
                return ResourceManager.GetString("ProjectDetailsControl_leaveProjectLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The three projectXxxLabel keys (Color, Description, Name) follow alphabetical order
        /// within the group.
        /// </summary>
        public static string ProjectDetailsControl_projectColorLabel {
            get {
                return ResourceManager.GetString("ProjectDetailsControl_projectColorLabel", resourceCulture);
            }
        }

        /// <summary>
        /// "Description" falls between "Color" and "Name", keeping the group's key ordering.
        /// </summary>
        public static string ProjectDetailsControl_projectDescriptionLabel {
            get {
                return ResourceManager.GetString("ProjectDetailsControl_projectDescriptionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter returns the resource text unchanged, like the others.
        /// </summary>
        public static string ProjectDetailsControl_projectNameLabel {
            get {
                return ResourceManager.GetString("ProjectDetailsControl_projectNameLabel", resourceCulture);
            }
        }
        
        public static string ProjectDetailsControl_sqliteAttachmentsPathInfoLabel {
            get {
                return ResourceManager.GetString("ProjectDetailsControl_sqliteAttachmentsPathInfoLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key differs from the one above only by the missing "Info". The two are still
        /// separate entries, and editing one resource value does not touch the other.
        /// </summary>
        public static string ProjectDetailsControl_sqliteAttachmentsPathLabel {
            get {
                return ResourceManager.GetString("ProjectDetailsControl_sqliteAttachmentsPathLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "sqliteProjectFilePathLabel" follows the sqliteAttachments keys because "sqliteP" sorts
        /// after "sqliteA".
        /// </summary>
        public static string ProjectDetailsControl_sqliteProjectFilePathLabel {
            get {
                return ResourceManager.GetString("ProjectDetailsControl_sqliteProjectFilePathLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "sqlserver" sorts after "sqlite" because s follows i in the fourth letter.
        /// </summary>
        public static string ProjectDetailsControl_sqlserverConnectionStringValueLabel {
            get {
                return ResourceManager.GetString("ProjectDetailsControl_sqlserverConnectionStringValueLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The ProjectPropertiesDialog group starts with the attachmentsFolder keys, which run
        /// DriveMissing, Illegal, Missing, PathDBServerInfoLabel, PathLabel, ReadOnly in
        /// alphabetical order.
        /// </summary>
        public static string ProjectPropertiesDialog_attachmentsFolderDriveMissing {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_attachmentsFolderDriveMissing", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each attachmentsFolder key is a separate entry. A caller reporting a folder problem must
        /// pick the matching property, because no getter here maps a condition to a key.
        /// </summary>
        public static string ProjectPropertiesDialog_attachmentsFolderIllegal {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_attachmentsFolderIllegal", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Missing" sorts after "Illegal" and before "Path", which fixes this entry's position
        /// within the family.
        /// </summary>
        public static string ProjectPropertiesDialog_attachmentsFolderMissing {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_attachmentsFolderMissing", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key writes "DBServer" with two capitals, while
        /// DefaultAttachmentsFolderPath_DbServer below writes "DbServer". Each literal must be kept
        /// exactly as written to match its resource entry.
        /// </summary>
        public static string ProjectPropertiesDialog_attachmentsFolderPathDBServerInfoLabel {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_attachmentsFolderPathDBServerInfoLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "PathLabel" follows "PathDBServerInfoLabel" because D precedes L.
        /// </summary>
        public static string ProjectPropertiesDialog_attachmentsFolderPathLabel {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_attachmentsFolderPathLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "ReadOnly" ends the attachmentsFolder run because R sorts after P.
        /// </summary>
        public static string ProjectPropertiesDialog_attachmentsFolderReadOnly {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_attachmentsFolderReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        /// The auto keys run autoExportPdfAnnotationsCheckBox, then the three autoRename keys,
        /// ordered by the text after "auto".
        /// </summary>
        public static string ProjectPropertiesDialog_autoExportPdfAnnotationsCheckBox {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_autoExportPdfAnnotationsCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three autoRename keys (CheckBox, GroupBox, SeparatorLabel) are distinct lookups that
        /// happen to share a stem.
        /// </summary>
        public static string ProjectPropertiesDialog_autoRenameCheckBox {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_autoRenameCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// "GroupBox" sorts between "CheckBox" and "SeparatorLabel" in this run.
        /// </summary>
        public static string ProjectPropertiesDialog_autoRenameGroupBox {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_autoRenameGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last of the autoRename keys.
        /// </summary>
        public static string ProjectPropertiesDialog_autoRenameSeparatorLabel {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_autoRenameSeparatorLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is the only one in the group with an extra underscore before DialogTitle. The
        /// underscore is part of the literal and must be kept for the lookup to match.
        /// </summary>
        public static string ProjectPropertiesDialog_browseForAttachmentsFolder_DialogTitle {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_browseForAttachmentsFolder_DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// "cacheCloud" follows "browseFor" because c comes after b.
        /// </summary>
        public static string ProjectPropertiesDialog_cacheCloudAttachmentsButton {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_cacheCloudAttachmentsButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three path-related buttons (convertPaths, convertToUtc, correctPaths) are ordered by
        /// key, which is why the UTC key sits between the two path keys.
        /// </summary>
        public static string ProjectPropertiesDialog_convertPathsButton {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_convertPathsButton", resourceCulture);
            }
        }

        /// <summary>
        /// "convertT" sorts after "convertP", so this entry follows convertPathsButton.
        /// </summary>
        public static string ProjectPropertiesDialog_convertToUtcButton {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_convertToUtcButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// "cor" sorts after "con", so this entry comes after both convert keys.
        /// </summary>
        public static string ProjectPropertiesDialog_correctPathsButton {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_correctPathsButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The createdByModifiedBy family runs through ApplyButton, ExstingContactLabel,
        /// ReplaceByContactKeyRadioButton, ReplaceByContactLabel, ReplaceByContactTextRadioButton
        /// and TitleLabel, all in alphabetical order.
        /// </summary>
        public static string ProjectPropertiesDialog_createdByModifiedByApplyButton {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_createdByModifiedByApplyButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal must match the resource entry exactly, so copy it unchanged when referring
        /// to this key elsewhere.
        /// </summary>
        public static string ProjectPropertiesDialog_createdByModifiedByExstingContactLabel {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_createdByModifiedByExstingContactLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "ContactK" sorts before "ContactL", placing this key ahead of the ReplaceByContactLabel
        /// entry.
        /// </summary>
        public static string ProjectPropertiesDialog_createdByModifiedByReplaceByContactKeyRadioButton {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_createdByModifiedByReplaceByContactKeyRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This label key sits between the Key and Text radio-button keys because "L" falls between
        /// "K" and "T".
        /// </summary>
        public static string ProjectPropertiesDialog_createdByModifiedByReplaceByContactLabel {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_createdByModifiedByReplaceByContactLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last of the ReplaceByContact keys, since "T" follows "L".
        /// </summary>
        public static string ProjectPropertiesDialog_createdByModifiedByReplaceByContactTextRadioButton {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_createdByModifiedByReplaceByContactTextRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// "TitleLabel" ends the createdByModifiedBy family.
        /// </summary>
        public static string ProjectPropertiesDialog_createdByModifiedByTitleLabel {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_createdByModifiedByTitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The capitalised "Default" key appears after createdBy and before deleteUnused only
        /// because the ordering ignores case. "de" and "De" compare as equal up to that point.
        /// </summary>
        public static string ProjectPropertiesDialog_DefaultAttachmentsFolderPath_DbServer {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_DefaultAttachmentsFolderPath_DbServer", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DbServer and Local variants differ only in the part after the final underscore. "D"
        /// sorts before "L", so this one comes second.
        /// </summary>
        public static string ProjectPropertiesDialog_DefaultAttachmentsFolderPath_Local {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_DefaultAttachmentsFolderPath_Local", resourceCulture);
            }
        }
        
        /// <summary>
        /// "deleteUnused" follows "DefaultAttachments" because "del" sorts after "def".
        /// </summary>
        public static string ProjectPropertiesDialog_deleteUnusedItemsButton {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_deleteUnusedItemsButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// "executeReplaceContactButton" is a separate key from the createdByModifiedBy replace
        /// keys above, even though both mention replacing a contact.
        /// </summary>
        public static string ProjectPropertiesDialog_executeReplaceContactButton {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_executeReplaceContactButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The fileName and fileSize keys follow alphabetically. Each returns its own text.
        /// </summary>
        public static string ProjectPropertiesDialog_fileNameLabel {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_fileNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "fileS" sorts after "fileN", which places this entry second.
        /// </summary>
        public static string ProjectPropertiesDialog_fileSizeLabel {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_fileSizeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "lastChangeTimeLabel" sorts after the file keys because "l" follows "f".
        /// </summary>
        public static string ProjectPropertiesDialog_lastChangeTimeLabel {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_lastChangeTimeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The capital P in PrivateCollectionLocations does not affect placement, because the
        /// ordering ignores case: "pr" sorts after "la" and before "re".
        /// </summary>
        public static string ProjectPropertiesDialog_PrivateCollectionLocations {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_PrivateCollectionLocations", resourceCulture);
            }
        }
        
        /// <summary>
        /// "refreshPaths" sorts before "resetAttachments" because "ref" precedes "res".
        /// </summary>
        public static string ProjectPropertiesDialog_refreshPathsButton {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_refreshPathsButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key shares its attachmentsFolderPath wording with the earlier keys but is looked up
        /// independently.
        /// </summary>
        public static string ProjectPropertiesDialog_resetAttachmentsFolderPathButton {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_resetAttachmentsFolderPathButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// "showInExplorerLabel" precedes the Statistics keys because "sh" sorts before "st".
        /// </summary>
        public static string ProjectPropertiesDialog_showInExplorerLabel {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_showInExplorerLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Statistics run has eleven keys, from AllTasks through URLs. They are ordered
        /// alphabetically after the second underscore, and each is fetched separately.
        /// </summary>
        public static string ProjectPropertiesDialog_Statistics_AllTasks {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_Statistics_AllTasks", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Attachments" follows "AllTasks" because "At" sorts after "Al".
        /// </summary>
        public static string ProjectPropertiesDialog_Statistics_Attachments {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_Statistics_Attachments", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter follows the same single-lookup pattern as every other Statistics key.
        /// </summary>
        public static string ProjectPropertiesDialog_Statistics_DoneTasks {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_Statistics_DoneTasks", resourceCulture);
            }
        }
        
        /// <summary>
        /// "ElectronicLocations" and "LibraryLocations" share a suffix but are unrelated keys.
        /// </summary>
        public static string ProjectPropertiesDialog_Statistics_ElectronicLocations {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_Statistics_ElectronicLocations", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Files" sorts between "ElectronicLocations" and "KnowledgeItemFile".
        /// </summary>
        public static string ProjectPropertiesDialog_Statistics_Files {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_Statistics_Files", resourceCulture);
            }
        }
        
        /// <summary>
        /// The KnowledgeItemFile and KnowledgeItemText keys differ only in their last word. "File"
        /// precedes "Text".
        /// </summary>
        public static string ProjectPropertiesDialog_Statistics_KnowledgeItemFile {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_Statistics_KnowledgeItemFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the second of the two KnowledgeItem statistics keys.
        /// </summary>
        public static string ProjectPropertiesDialog_Statistics_KnowledgeItemText {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_Statistics_KnowledgeItemText", resourceCulture);
            }
        }
        
        /// <summary>
        /// "LibraryLocations" falls between the KnowledgeItem keys and "Other".
        /// </summary>
        public static string ProjectPropertiesDialog_Statistics_LibraryLocations {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_Statistics_LibraryLocations", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Other" sorts between "LibraryLocations" and "ProjectTasks".
        /// </summary>
        public static string ProjectPropertiesDialog_Statistics_Other {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_Statistics_Other", resourceCulture);
            }
        }
        
        /// <summary>
        /// "ProjectTasks" and "AllTasks" are distinct keys. The code does not relate the texts they
        /// return.
        /// </summary>
        public static string ProjectPropertiesDialog_Statistics_ProjectTasks {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_Statistics_ProjectTasks", resourceCulture);
            }
        }
        
        /// <summary>
        /// The upper-case "URLs" ends the Statistics run because "U" sorts after "P" regardless of
        /// case.
        /// </summary>
        public static string ProjectPropertiesDialog_Statistics_URLs {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_Statistics_URLs", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TabControl run has five keys (CreatedByModifiedBy, Database, Paths, Project,
        /// Statistics), ordered alphabetically.
        /// </summary>
        public static string ProjectPropertiesDialog_TabControl_CreatedByModifiedBy {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_TabControl_CreatedByModifiedBy", resourceCulture);
            }
        }
        
        /// <summary>
        /// This tab key and the sqlite and sqlserver keys of ProjectDetailsControl are unrelated
        /// lookups.
        /// </summary>
        public static string ProjectPropertiesDialog_TabControl_Database {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_TabControl_Database", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Paths" sorts before "Project" because "Pa" precedes "Pr".
        /// </summary>
        public static string ProjectPropertiesDialog_TabControl_Paths {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_TabControl_Paths", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the fourth of the five TabControl keys.
        /// </summary>
        public static string ProjectPropertiesDialog_TabControl_Project {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_TabControl_Project", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Statistics" ends the TabControl run.
        /// </summary>
        public static string ProjectPropertiesDialog_TabControl_Statistics {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_TabControl_Statistics", resourceCulture);
            }
        }
        
        /// <summary>
        /// "useRelativePathsCheckBox" is the last ProjectPropertiesDialog key, because "u" follows
        /// "T" when case is ignored.
        /// </summary>
        public static string ProjectPropertiesDialog_useRelativePathsCheckBox {
            get {
                return ResourceManager.GetString("ProjectPropertiesDialog_useRelativePathsCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ProofingToolsDialog keys follow ProjectPropertiesDialog because "Proo" sorts after
        /// "Proj".
        /// </summary>
        public static string ProofingToolsDialog_checkSpellingAsYouTypeCheckBox {
            get {
                return ResourceManager.GetString("ProofingToolsDialog_checkSpellingAsYouTypeCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// The default and favorite culture keys fetch interface text only. The culture used for
        /// the lookup is still resourceCulture, not the spell-check culture these labels describe.
        /// </summary>
        public static string ProofingToolsDialog_defaultSpellCheckCultureLabel {
            get {
                return ResourceManager.GetString("ProofingToolsDialog_defaultSpellCheckCultureLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last of the three ProofingToolsDialog keys.
        /// </summary>
        public static string ProofingToolsDialog_favoriteSpellCheckCulturesLabel {
            get {
                return ResourceManager.GetString("ProofingToolsDialog_favoriteSpellCheckCulturesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ProxyConfigurationDialog keys come next because "Prox" sorts after "Proo".
        /// </summary>
        public static string ProxyConfigurationDialog_customProxyHostLabel {
            get {
                return ResourceManager.GetString("ProxyConfigurationDialog_customProxyHostLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The customProxy keys (Host, Password, Port, RadioButton, UserName) are ordered by the
        /// text after "customProxy".
        /// </summary>
        public static string ProxyConfigurationDialog_customProxyPasswordLabel {
            get {
                return ResourceManager.GetString("ProxyConfigurationDialog_customProxyPasswordLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Port" follows "Password" because "Po" sorts after "Pa".
        /// </summary>
        public static string ProxyConfigurationDialog_customProxyPortLabel {
            get {
                return ResourceManager.GetString("ProxyConfigurationDialog_customProxyPortLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This radio-button key sits among the customProxy label keys only because of alphabetical
        /// order.
        /// </summary>
        public static string ProxyConfigurationDialog_customProxyRadioButton {
            get {
                return ResourceManager.GetString("ProxyConfigurationDialog_customProxyRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The customProxyUserNameLabel and windowsProxyUserNameLabel keys are separate entries
        /// despite their matching suffixes.
        /// </summary>
        public static string ProxyConfigurationDialog_customProxyUserNameLabel {
            get {
                return ResourceManager.GetString("ProxyConfigurationDialog_customProxyUserNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in CheckBox, but the getter still returns a string, never a flag.
        /// </summary>
        public static string ProxyConfigurationDialog_expect100ContinueCheckBox {
            get {
                return ResourceManager.GetString("ProxyConfigurationDialog_expect100ContinueCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// "noProxy" sorts between "expect100" and "titleLabel".
        /// </summary>
        public static string ProxyConfigurationDialog_noProxyRadioButton {
            get {
                return ResourceManager.GetString("ProxyConfigurationDialog_noProxyRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// "titleLabel" comes before the windowsProxy keys because "t" precedes "w".
        /// </summary>
        public static string ProxyConfigurationDialog_titleLabel {
            get {
                return ResourceManager.GetString("ProxyConfigurationDialog_titleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The windowsProxy keys mirror three of the customProxy suffixes (Password, RadioButton,
        /// UserName) under their own stem.
        /// </summary>
        public static string ProxyConfigurationDialog_windowsProxyPasswordLabel {
            get {
                return ResourceManager.GetString("ProxyConfigurationDialog_windowsProxyPasswordLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the second of the three windowsProxy keys.
        /// </summary>
        public static string ProxyConfigurationDialog_windowsProxyRadioButton {
            get {
                return ResourceManager.GetString("ProxyConfigurationDialog_windowsProxyRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends the ProxyConfigurationDialog group.
        /// </summary>
        public static string ProxyConfigurationDialog_windowsProxyUserNameLabel {
            get {
                return ResourceManager.GetString("ProxyConfigurationDialog_windowsProxyUserNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PublicationAssistantPreview keys sort ahead of the Publisher keys because "Publica"
        /// precedes "Publish".
        /// </summary>
        public static string PublicationAssistantPreview_knowledgeItemFileIsNotAnUri {
            get {
                return ResourceManager.GetString("PublicationAssistantPreview_knowledgeItemFileIsNotAnUri", resourceCulture);
            }
        }
        
        /// <summary>
        /// "knowledgeItemHasNoFile" here and the PreviewControl key with the same stem belong to
        /// different prefixes, so they are separate lookups.
        /// </summary>
        public static string PublicationAssistantPreview_knowledgeItemHasNoFile {
            get {
                return ResourceManager.GetString("PublicationAssistantPreview_knowledgeItemHasNoFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// "noValidBitmap" sorts between the knowledgeItem keys and "remoteUri".
        /// </summary>
        public static string PublicationAssistantPreview_noValidBitmap {
            get {
                return ResourceManager.GetString("PublicationAssistantPreview_noValidBitmap", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last PublicationAssistantPreview key.
        /// </summary>
        public static string PublicationAssistantPreview_remoteUri {
            get {
                return ResourceManager.GetString("PublicationAssistantPreview_remoteUri", resourceCulture);
            }
        }
        
        /// <summary>
        /// "PublisherForm" sorts before "PublishersSearchPlaceholder" because "F" precedes "s" when
        /// case is ignored.
        /// </summary>
        public static string PublisherForm_nameLabel {
            get {
                return ResourceManager.GetString("PublisherForm_nameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no underscore-separated prefix, unlike most keys here. It is still a plain
        /// literal lookup.
        /// </summary>
        public static string PublishersSearchPlaceholder {
            get {
                return ResourceManager.GetString("PublishersSearchPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "QuitGarvetroDialog" keys keep that prefix because it is part of each lookup key.
        /// </summary>
        public static string QuitGarvetroDialog_createBackupCheckBox {
            // This is the first of the QuitGarvetroDialog keys that follow.
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_createBackupCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// The QuitGarvetroDialog keys sort by their suffix, ignoring case. That is why
        /// "quitAndInstallNow" and "QuitWithoutUpdateInstall" fall on either side of the
        /// quitRadioButton pair.
        /// </summary>
        public static string QuitGarvetroDialog_questionLabel {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_questionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "quitA" sorts before "quitR", which places this entry ahead of the radio-button keys.
        /// </summary>
        public static string QuitGarvetroDialog_quitAndInstallNow {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_quitAndInstallNow", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and its _2 counterpart below are two independent entries. A caller picks one by
        /// reading the matching property.
        /// </summary>
        public static string QuitGarvetroDialog_quitRadioButton {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_quitRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "_2" suffix is part of the literal key; the code does not treat it as an index or
        /// fallback.
        /// </summary>
        public static string QuitGarvetroDialog_quitRadioButton_2 {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_quitRadioButton_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "QuitW" sorts after "quitR" when case is ignored, so this key follows the
        /// quitRadioButton pair.
        /// </summary>
        public static string QuitGarvetroDialog_QuitWithoutUpdateInstall {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_QuitWithoutUpdateInstall", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the _2 variant of the key above. Like every _2 key, it is fetched on its own.
        /// </summary>
        public static string QuitGarvetroDialog_QuitWithoutUpdateInstall_2 {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_QuitWithoutUpdateInstall_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "showStartFormRadioButton" sorts between the Quit keys and the updateTitle keys.
        /// </summary>
        public static string QuitGarvetroDialog_showStartFormRadioButton {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_showStartFormRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit in updateTitle2Label and the trailing _2 are separate parts of the key.
        /// updateTitle2Label and updateTitle2Label_2 therefore name different entries.
        /// </summary>
        public static string QuitGarvetroDialog_updateTitle2Label {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_updateTitle2Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// This combines the "2" title number with the "_2" variant suffix.
        /// </summary>
        public static string QuitGarvetroDialog_updateTitle2Label_2 {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_updateTitle2Label_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Digits sort before letters, so the numbered updateTitle keys all come before
        /// updateTitleLabel.
        /// </summary>
        public static string QuitGarvetroDialog_updateTitle3Label_2 {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_updateTitle3Label_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "updateTitleLabel" follows the numbered keys because "L" sorts after "2" and "3".
        /// </summary>
        public static string QuitGarvetroDialog_updateTitleLabel {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_updateTitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last QuitGarvetroDialog key.
        /// </summary>
        public static string QuitGarvetroDialog_updateTitleLabel_2 {
            get {
                return ResourceManager.GetString("QuitGarvetroDialog_updateTitleLabel_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RecycleBinCapacityExceededMessageBox keys run deleteButton, textLabel, titleLabel.
        /// "te" precedes "ti".
        /// </summary>
        public static string RecycleBinCapacityExceededMessageBox_deleteButton {
            get {
                return ResourceManager.GetString("RecycleBinCapacityExceededMessageBox_deleteButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the Web key below share the textLabel suffix under different stems, so they
        /// resolve to different entries.
        /// </summary>
        public static string RecycleBinCapacityExceededMessageBox_textLabel {
            get {
                return ResourceManager.GetString("RecycleBinCapacityExceededMessageBox_textLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last key under the stem without "Web".
        /// </summary>
        public static string RecycleBinCapacityExceededMessageBox_titleLabel {
            get {
                return ResourceManager.GetString("RecycleBinCapacityExceededMessageBox_titleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "Web" stem sorts after the plain stem's keys because "_" sorts before "w" when
        /// compared in lower case.
        /// </summary>
        public static string RecycleBinCapacityExceededMessageBoxWeb_textLabel {
            get {
                return ResourceManager.GetString("RecycleBinCapacityExceededMessageBoxWeb_textLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RecycleBinDialog keys (dataTitleLabel, recycleBinDurationWarningLabel,
        /// restoreButton, typeLabel) follow alphabetically.
        /// </summary>
        public static string RecycleBinDialog_dataTitleLabel {
            get {
                return ResourceManager.GetString("RecycleBinDialog_dataTitleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "rec" sorts before "res", placing this warning key ahead of restoreButton.
        /// </summary>
        public static string RecycleBinDialog_recycleBinDurationWarningLabel {
            get {
                return ResourceManager.GetString("RecycleBinDialog_recycleBinDurationWarningLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "restoreButton" falls between the warning key and "typeLabel".
        /// </summary>
        public static string RecycleBinDialog_restoreButton {
            get {
                return ResourceManager.GetString("RecycleBinDialog_restoreButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last RecycleBinDialog key.
        /// </summary>
        public static string RecycleBinDialog_typeLabel {
            get {
                return ResourceManager.GetString("RecycleBinDialog_typeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ReferenceDeletionDialog buttons sort delete before doNotDelete because "de" precedes
        /// "do".
        /// </summary>
        public static string ReferenceDeletionDialog_deleteButton {
            get {
                return ResourceManager.GetString("ReferenceDeletionDialog_deleteButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and deleteButton are independent. The code ties neither text to a particular
        /// dialog result.
        /// </summary>
        public static string ReferenceDeletionDialog_doNotDeleteButton {
            get {
                return ResourceManager.GetString("ReferenceDeletionDialog_doNotDeleteButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last ReferenceDeletionDialog key.
        /// </summary>
        public static string ReferenceDeletionDialog_titleLabel {
            get {
                return ResourceManager.GetString("ReferenceDeletionDialog_titleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ReferenceDuplicateSettingsDialog group sorts after ReferenceDeletionDialog because
        /// "Du" follows "De".
        /// </summary>
        public static string ReferenceDuplicateSettingsDialog_compareTheseFieldsLabel {
            get {
                return ResourceManager.GetString("ReferenceDuplicateSettingsDialog_compareTheseFieldsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "isbnInfoLabel" follows "compareTheseFieldsLabel" because "i" comes after "c".
        /// </summary>
        public static string ReferenceDuplicateSettingsDialog_isbnInfoLabel {
            get {
                return ResourceManager.GetString("ReferenceDuplicateSettingsDialog_isbnInfoLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The personCollection and string group-box keys share the GroupBox suffix but are
        /// separate lookups.
        /// </summary>
        public static string ReferenceDuplicateSettingsDialog_personCollectionDuplicateSettingGroupBox {
            get {
                return ResourceManager.GetString("ReferenceDuplicateSettingsDialog_personCollectionDuplicateSettingGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// "string" sorts after "person" and before the "use" keys.
        /// </summary>
        public static string ReferenceDuplicateSettingsDialog_stringDuplicateSettingsGroupBox {
            get {
                return ResourceManager.GetString("ReferenceDuplicateSettingsDialog_stringDuplicateSettingsGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// The five "use" keys (CharsAndDigitsOnly, FullName, Initials, LastNameAndFirstName,
        /// LastName) follow alphabetically.
        /// </summary>
        public static string ReferenceDuplicateSettingsDialog_useCharsAndDigitsOnlyCheckBox {
            get {
                return ResourceManager.GetString("ReferenceDuplicateSettingsDialog_useCharsAndDigitsOnlyCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// "useF" sorts between "useC" and "useI".
        /// </summary>
        public static string ReferenceDuplicateSettingsDialog_useFullNameRadioButton {
            get {
                return ResourceManager.GetString("ReferenceDuplicateSettingsDialog_useFullNameRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This CheckBox key sits among RadioButton keys only because of alphabetical order.
        /// </summary>
        public static string ReferenceDuplicateSettingsDialog_useInitialsCheckBox {
            get {
                return ResourceManager.GetString("ReferenceDuplicateSettingsDialog_useInitialsCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// "useLastNameA" sorts before "useLastNameR", so the longer key comes first.
        /// </summary>
        public static string ReferenceDuplicateSettingsDialog_useLastNameAndFirstNameRadioButton {
            get {
                return ResourceManager.GetString("ReferenceDuplicateSettingsDialog_useLastNameAndFirstNameRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is a prefix-extended sibling of the one above, and each resolves independently.
        /// </summary>
        public static string ReferenceDuplicateSettingsDialog_useLastNameRadioButton {
            get {
                return ResourceManager.GetString("ReferenceDuplicateSettingsDialog_useLastNameRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ReferenceGridColumnsForm keys (allColumnsLabel, hideButton, selectedColumnsLabel,
        /// showButton, titleLabel) run alphabetically.
        /// </summary>
        public static string ReferenceGridColumnsForm_allColumnsLabel {
            get {
                return ResourceManager.GetString("ReferenceGridColumnsForm_allColumnsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The hide and show buttons are separate keys placed apart by sorting: "h" comes early and
        /// "sh" after "se".
        /// </summary>
        public static string ReferenceGridColumnsForm_hideButton {
            get {
                return ResourceManager.GetString("ReferenceGridColumnsForm_hideButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// "selectedColumns" precedes "showButton" because "se" sorts before "sh".
        /// </summary>
        public static string ReferenceGridColumnsForm_selectedColumnsLabel {
            get {
                return ResourceManager.GetString("ReferenceGridColumnsForm_selectedColumnsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key sits apart from hideButton because the order follows key spelling, not meaning.
        /// </summary>
        public static string ReferenceGridColumnsForm_showButton {
            get {
                return ResourceManager.GetString("ReferenceGridColumnsForm_showButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last ReferenceGridColumnsForm key.
        /// </summary>
        public static string ReferenceGridColumnsForm_titleLabel {
            get {
                return ResourceManager.GetString("ReferenceGridColumnsForm_titleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ReferenceGridGroupsForm keys follow the Columns form because "Gr" sorts after "Co".
        /// </summary>
        public static string ReferenceGridGroupsForm_allColumnsRadioButton {
            get {
                return ResourceManager.GetString("ReferenceGridGroupsForm_allColumnsRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The allColumns and commonColumns radio-button keys are two separate entries.
        /// </summary>
        public static string ReferenceGridGroupsForm_commonColumnsRadioButton {
            get {
                return ResourceManager.GetString("ReferenceGridGroupsForm_commonColumnsRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// "groupButton" precedes "groupedColumnsLabel" because "groupB" sorts before "groupe".
        /// </summary>
        public static string ReferenceGridGroupsForm_groupButton {
            get {
                return ResourceManager.GetString("ReferenceGridGroupsForm_groupButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is distinct from groupButton even though both begin with "group".
        /// </summary>
        public static string ReferenceGridGroupsForm_groupedColumnsLabel {
            get {
                return ResourceManager.GetString("ReferenceGridGroupsForm_groupedColumnsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "titleLabel" falls between the group keys and "ungroupButton".
        /// </summary>
        public static string ReferenceGridGroupsForm_titleLabel {
            get {
                return ResourceManager.GetString("ReferenceGridGroupsForm_titleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last key in the file. Any new key that sorts after it goes below this
        /// getter.
        /// </summary>
        public static string ReferenceGridGroupsForm_ungroupButton {
            get {
                return ResourceManager.GetString("ReferenceGridGroupsForm_ungroupButton", resourceCulture);
            }
        }
    }
}
