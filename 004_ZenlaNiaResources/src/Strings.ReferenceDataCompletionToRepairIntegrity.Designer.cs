namespace ZenlaNia.Resources {
    public partial class Strings {

        public static string ReferenceDataCompletion_InvalidPubMedID {
            get {
                return ResourceManager.GetString("ReferenceDataCompletion_InvalidPubMedID", resourceCulture);
            }
        }
        
        public static string ReferenceDataCompletion_NotFound {
            get {
                return ResourceManager.GetString("ReferenceDataCompletion_NotFound", resourceCulture);
            }
        }
        
        public static string ReferenceGrid_VirtualColumnLabel_EntityLinksAsSource {
            get {
                return ResourceManager.GetString("ReferenceGrid_VirtualColumnLabel_EntityLinksAsSource", resourceCulture);
            }
        }
        
        public static string ReferenceGrid_VirtualColumnLabel_EntityLinksAsTarget {
            get {
                return ResourceManager.GetString("ReferenceGrid_VirtualColumnLabel_EntityLinksAsTarget", resourceCulture);
            }
        }
        
        public static string ReferenceGrid_VirtualColumnLabel_Library {
            get {
                return ResourceManager.GetString("ReferenceGrid_VirtualColumnLabel_Library", resourceCulture);
            }
        }
        
        public static string ReferenceGrid_VirtualColumnLabel_LocationsElectronic {
            get {
                return ResourceManager.GetString("ReferenceGrid_VirtualColumnLabel_LocationsElectronic", resourceCulture);
            }
        }
        
        public static string ReferenceGrid_VirtualColumnLabel_LocationsInLibrary {
            get {
                return ResourceManager.GetString("ReferenceGrid_VirtualColumnLabel_LocationsInLibrary", resourceCulture);
            }
        }
        
        public static string ReferenceGrid_VirtualColumnLabel_LocationsInLibraryCallNumber {
            get {
                return ResourceManager.GetString("ReferenceGrid_VirtualColumnLabel_LocationsInLibraryCallNumber", resourceCulture);
            }
        }
        
        public static string ReferenceGrid_VirtualColumnLabel_LocationsInPrivateCollection {
            get {
                return ResourceManager.GetString("ReferenceGrid_VirtualColumnLabel_LocationsInPrivateCollection", resourceCulture);
            }
        }
        
        public static string ReferenceGrid_VirtualColumnLabel_LocationsInPrivateCollectionAddress {
            get {
                return ResourceManager.GetString("ReferenceGrid_VirtualColumnLabel_LocationsInPrivateCollectionAddress", resourceCulture);
            }
        }
        
        public static string ReferenceGrid_VirtualColumnLabel_LocationsInPrivateCollectionCallNumber {
            get {
                return ResourceManager.GetString("ReferenceGrid_VirtualColumnLabel_LocationsInPrivateCollectionCallNumber", resourceCulture);
            }
        }
        
        public static string ReferenceGridForm_AllowUpdateInfo {
            get {
                return ResourceManager.GetString("ReferenceGridForm_AllowUpdateInfo", resourceCulture);
            }
        }
        
        public static string ReferencePropertyIdGroup_AdditionalInformation {
            get {
                return ResourceManager.GetString("ReferencePropertyIdGroup_AdditionalInformation", resourceCulture);
            }
        }
        
        public static string ReferencePropertyIdGroup_Content {
            get {
                return ResourceManager.GetString("ReferencePropertyIdGroup_Content", resourceCulture);
            }
        }
        
        public static string ReferencePropertyIdGroup_TitleData {
            get {
                return ResourceManager.GetString("ReferencePropertyIdGroup_TitleData", resourceCulture);
            }
        }
        
        public static string ReferencePropertyNotAvailable {
            get {
                return ResourceManager.GetString("ReferencePropertyNotAvailable", resourceCulture);
            }
        }
        
        public static string References {
            get {
                return ResourceManager.GetString("References", resourceCulture);
            }
        }

        public static string ReferenceSelection_Category {
            get {
                return ResourceManager.GetString("ReferenceSelection_Category", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionAll_KnowledgeOrganization {
            get {
                return ResourceManager.GetString("ReferenceSelectionAll_KnowledgeOrganization", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionAll_Smart {
            get {
                return ResourceManager.GetString("ReferenceSelectionAll_Smart", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionAllImportForm_Smart {
            get {
                return ResourceManager.GetString("ReferenceSelectionAllImportForm_Smart", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionCategory_Smart {
            get {
                return ResourceManager.GetString("ReferenceSelectionCategory_Smart", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionCategoryWithChildren_Smart {
            get {
                return ResourceManager.GetString("ReferenceSelectionCategoryWithChildren_Smart", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionDialogTitle_AddToFilter {
            get {
                return ResourceManager.GetString("ReferenceSelectionDialogTitle_AddToFilter", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionDialogTitle_Copy {
            get {
                return ResourceManager.GetString("ReferenceSelectionDialogTitle_Copy", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionDialogTitle_CreateFilter {
            get {
                return ResourceManager.GetString("ReferenceSelectionDialogTitle_CreateFilter", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionDialogTitle_Cut {
            get {
                return ResourceManager.GetString("ReferenceSelectionDialogTitle_Cut", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionDialogTitle_Duplicate {
            get {
                return ResourceManager.GetString("ReferenceSelectionDialogTitle_Duplicate", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionDialogTitle_Export {
            get {
                return ResourceManager.GetString("ReferenceSelectionDialogTitle_Export", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionDialogTitle_RemoveFromFilter {
            get {
                return ResourceManager.GetString("ReferenceSelectionDialogTitle_RemoveFromFilter", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionFiltered_Smart {
            get {
                return ResourceManager.GetString("ReferenceSelectionFiltered_Smart", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionList_Smart {
            get {
                return ResourceManager.GetString("ReferenceSelectionList_Smart", resourceCulture);
            }
        }
        
        public static string ReferenceSelectionSelected_Smart {
            get {
                return ResourceManager.GetString("ReferenceSelectionSelected_Smart", resourceCulture);
            }
        }
        
        public static string ReferenceTabName_AdditionalInformation {
            get {
                return ResourceManager.GetString("ReferenceTabName_AdditionalInformation", resourceCulture);
            }
        }
        
        public static string ReferenceTask_Singular {
            get {
                return ResourceManager.GetString("ReferenceTask_Singular", resourceCulture);
            }
        }
        
        public static string ReferenceTypeDialogWithMultipleReferences {
            get {
                return ResourceManager.GetString("ReferenceTypeDialogWithMultipleReferences", resourceCulture);
            }
        }
        
        public static string ReferenceTypeHierarchyException {
            get {
                return ResourceManager.GetString("ReferenceTypeHierarchyException", resourceCulture);
            }
        }
        
        public static string ReferenceTypeInvalidChildrenExceptionMultipleCase_Smart {
            get {
                return ResourceManager.GetString("ReferenceTypeInvalidChildrenExceptionMultipleCase_Smart", resourceCulture);
            }
        }
        
        public static string ReferenceTypeInvalidChildrenExceptionSingleCase {
            get {
                return ResourceManager.GetString("ReferenceTypeInvalidChildrenExceptionSingleCase", resourceCulture);
            }
        }
        
        public static string ReGenerateBibTeXKey {
            get {
                return ResourceManager.GetString("ReGenerateBibTeXKey", resourceCulture);
            }
        }
        
        public static string ReGenerateCitationKey {
            get {
                return ResourceManager.GetString("ReGenerateCitationKey", resourceCulture);
            }
        }
        
        public static string RemainingLettersTextFormat {
            get {
                return ResourceManager.GetString("RemainingLettersTextFormat", resourceCulture);
            }
        }
        
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        public static string RemoveAllLabels1 {
            get {
                return ResourceManager.GetString("RemoveAllLabels1", resourceCulture);
            }
        }
        
        public static string RemoveAllLabels2 {
            get {
                return ResourceManager.GetString("RemoveAllLabels2", resourceCulture);
            }
        }
        
        public static string RemoveBackgroundTaskList {
            get {
                return ResourceManager.GetString("RemoveBackgroundTaskList", resourceCulture);
            }
        }
        
        public static string RemoveCategoryFromSelectedKnowledgeItems {
            get {
                return ResourceManager.GetString("RemoveCategoryFromSelectedKnowledgeItems", resourceCulture);
            }
        }
        
        public static string RemoveCategoryFromSelectedReferences {
            get {
                return ResourceManager.GetString("RemoveCategoryFromSelectedReferences", resourceCulture);
            }
        }
        
        public static string RemoveGroupFromSelectedKnowledgeItems {
            get {
                return ResourceManager.GetString("RemoveGroupFromSelectedKnowledgeItems", resourceCulture);
            }
        }
        
        public static string RemoveGroupFromSelectedReferences {
            get {
                return ResourceManager.GetString("RemoveGroupFromSelectedReferences", resourceCulture);
            }
        }
        
        public static string RemoveKeywordFromSelectedKnowledgeItems {
            get {
                return ResourceManager.GetString("RemoveKeywordFromSelectedKnowledgeItems", resourceCulture);
            }
        }
        
        public static string RemoveKeywordFromSelectedReferences {
            get {
                return ResourceManager.GetString("RemoveKeywordFromSelectedReferences", resourceCulture);
            }
        }
        
        public static string RenameFile_Description {
            get {
                return ResourceManager.GetString("RenameFile_Description", resourceCulture);
            }
        }
        
        public static string RenameFile_Error {
            get {
                return ResourceManager.GetString("RenameFile_Error", resourceCulture);
            }
        }
        
        public static string RenameFile_FileError {
            get {
                return ResourceManager.GetString("RenameFile_FileError", resourceCulture);
            }
        }
        
        public static string RenameFile_FileSuccess {
            get {
                return ResourceManager.GetString("RenameFile_FileSuccess", resourceCulture);
            }
        }
        
        public static string RenameFile_FileSuccess_NoChange {
            get {
                return ResourceManager.GetString("RenameFile_FileSuccess_NoChange", resourceCulture);
            }
        }
        
        public static string RenameFile_FileSuccess_Repetition {
            get {
                return ResourceManager.GetString("RenameFile_FileSuccess_Repetition", resourceCulture);
            }
        }
        
        public static string RenameFile_Success_Smart {
            get {
                return ResourceManager.GetString("RenameFile_Success_Smart", resourceCulture);
            }
        }
        
        public static string RepairCorruptedDatabase_DBCorrupt {
            get {
                return ResourceManager.GetString("RepairCorruptedDatabase_DBCorrupt", resourceCulture);
            }
        }
        
        public static string RepairCorruptedDatabase_NoWritePermissionInProjectFolder {
            get {
                return ResourceManager.GetString("RepairCorruptedDatabase_NoWritePermissionInProjectFolder", resourceCulture);
            }
        }
        
        public static string RepairCorruptedDatabase_RepairFailed {
            get {
                return ResourceManager.GetString("RepairCorruptedDatabase_RepairFailed", resourceCulture);
            }
        }
        
        public static string RepairCorruptedDatabase_RepairInCustomFolderSuccessful_InconsistenciesFound {
            get {
                return ResourceManager.GetString("RepairCorruptedDatabase_RepairInCustomFolderSuccessful_InconsistenciesFound", resourceCulture);
            }
        }
        
        public static string RepairCorruptedDatabase_RepairInCustomFolderSuccessful_NoInconsistenciesFound {
            get {
                return ResourceManager.GetString("RepairCorruptedDatabase_RepairInCustomFolderSuccessful_NoInconsistenciesFound", resourceCulture);
            }
        }
        
        public static string RepairCorruptedDatabase_RepairInProjectFolderSuccessful_InconsistenciesFound {
            get {
                return ResourceManager.GetString("RepairCorruptedDatabase_RepairInProjectFolderSuccessful_InconsistenciesFound", resourceCulture);
            }
        }
        
        public static string RepairCorruptedDatabase_RepairInProjectFolderSuccessful_NoInconsistenciesFound {
            get {
                return ResourceManager.GetString("RepairCorruptedDatabase_RepairInProjectFolderSuccessful_NoInconsistenciesFound", resourceCulture);
            }
        }
        
        public static string RepairCorruptedDatabase_RepairInProjectFolderSuccessfulButCantReplaceOriginal_InconsistenciesFound {
            get {
                return ResourceManager.GetString("RepairCorruptedDatabase_RepairInProjectFolderSuccessfulButCantReplaceOriginal_InconsistenciesFou" +
                        "nd", resourceCulture);
            }
        }
        
        public static string RepairCorruptedDatabase_RepairInProjectFolderSuccessfulButCantReplaceOriginal_NoInconsistenciesFound {
            get {
                return ResourceManager.GetString("RepairCorruptedDatabase_RepairInProjectFolderSuccessfulButCantReplaceOriginal_NoInconsistencies" +
                        "Found", resourceCulture);
            }
        }
        
        public static string RepairCorruptedDatabase_SaveFileDialogTitle {
            get {
                return ResourceManager.GetString("RepairCorruptedDatabase_SaveFileDialogTitle", resourceCulture);
            }
        }
        
        public static string RepairCorruptedDatabase_UnknownError {
            get {
                return ResourceManager.GetString("RepairCorruptedDatabase_UnknownError", resourceCulture);
            }
        }
        
        public static string RepairDatabaseInconsistency_RepairFailed {
            get {
                return ResourceManager.GetString("RepairDatabaseInconsistency_RepairFailed", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_CategoryCategory_CircularDependence {
            get {
                return ResourceManager.GetString("RepairIntegrity_CategoryCategory_CircularDependence", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_CategoryCategory_HierarchyLost {
            get {
                return ResourceManager.GetString("RepairIntegrity_CategoryCategory_HierarchyLost", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_CategoryCategory_ParentOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_CategoryCategory_ParentOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_CategoryCategory_SubCategoryNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_CategoryCategory_SubCategoryNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_CategoryCategory_SubcategoryOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_CategoryCategory_SubcategoryOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_EntityLink_SourceKnowledgeItemOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_EntityLink_SourceKnowledgeItemOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_EntityLink_SourceReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_EntityLink_SourceReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_EntityLink_SourceTypeNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_EntityLink_SourceTypeNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_EntityLink_TargetKnowledgeItemOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_EntityLink_TargetKnowledgeItemOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_EntityLink_TargetReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_EntityLink_TargetReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_EntityLink_TargetTypeNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_EntityLink_TargetTypeNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemCategory_CategoryNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemCategory_CategoryNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemCategory_CategoryOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemCategory_CategoryOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemCategory_KnowledgeItemNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemCategory_KnowledgeItemNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemCategory_KnowledgeItemOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemCategory_KnowledgeItemOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemGroup_GroupNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemGroup_GroupNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemGroup_GroupOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemGroup_GroupOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemGroup_KnowledgeItemNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemGroup_KnowledgeItemNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemGroup_KnowledgeItemOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemGroup_KnowledgeItemOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemKeyword_KeywordNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemKeyword_KeywordNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemKeyword_KeywordOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemKeyword_KeywordOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemKeyword_KnowledgeItemNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemKeyword_KnowledgeItemNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemKeyword_KnowledgeItemOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemKeyword_KnowledgeItemOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_KnowledgeItemReference_OrphanedReference {
            get {
                return ResourceManager.GetString("RepairIntegrity_KnowledgeItemReference_OrphanedReference", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Location_InvalidLibrary {
            get {
                return ResourceManager.GetString("RepairIntegrity_Location_InvalidLibrary", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Location_ReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_Location_ReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Location_ReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_Location_ReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_OrphanedAnnotation_LocationNonExistent {
            get {
                return ResourceManager.GetString("RepairIntegrity_OrphanedAnnotation_LocationNonExistent", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Periodical_Duplicate {
            get {
                return ResourceManager.GetString("RepairIntegrity_Periodical_Duplicate", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Person_DuplicateCombinationOfNameParts {
            get {
                return ResourceManager.GetString("RepairIntegrity_Person_DuplicateCombinationOfNameParts", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Reference_DefaultLocationNonExistent {
            get {
                return ResourceManager.GetString("RepairIntegrity_Reference_DefaultLocationNonExistent", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Reference_InvalidDateTimeString {
            get {
                return ResourceManager.GetString("RepairIntegrity_Reference_InvalidDateTimeString", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Reference_InvalidReferenceType {
            get {
                return ResourceManager.GetString("RepairIntegrity_Reference_InvalidReferenceType", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Reference_PeriodicalNonExistent {
            get {
                return ResourceManager.GetString("RepairIntegrity_Reference_PeriodicalNonExistent", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Reference_PeriodicalOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_Reference_PeriodicalOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Reference_SeriesTitleNonExistent {
            get {
                return ResourceManager.GetString("RepairIntegrity_Reference_SeriesTitleNonExistent", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_Reference_SeriesTitleOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_Reference_SeriesTitleOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceAuthor_PersonNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceAuthor_PersonNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceAuthor_PersonOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceAuthor_PersonOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceAuthor_ReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceAuthor_ReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceAuthor_ReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceAuthor_ReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceCategory_CategoryNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceCategory_CategoryNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceCategory_CategoryOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceCategory_CategoryOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceCategory_ReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceCategory_ReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceCategory_ReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceCategory_ReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceCollaborator_PersonNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceCollaborator_PersonNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceCollaborator_PersonOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceCollaborator_PersonOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceCollaborator_ReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceCollaborator_ReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceCollaborator_ReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceCollaborator_ReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceEditor_PersonNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceEditor_PersonNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceEditor_PersonOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceEditor_PersonOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceEditor_ReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceEditor_ReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceEditor_ReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceEditor_ReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceGroup_GroupNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceGroup_GroupNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceGroup_GroupOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceGroup_GroupOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceGroup_ReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceGroup_ReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceGroup_ReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceGroup_ReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceKeyword_KeywordNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceKeyword_KeywordNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceKeyword_KeywordOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceKeyword_KeywordOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceKeyword_ReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceKeyword_ReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceKeyword_ReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceKeyword_ReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceOrganization_PersonNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceOrganization_PersonNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceOrganization_PersonOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceOrganization_PersonOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceOrganization_ReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceOrganization_ReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceOrganization_ReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceOrganization_ReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceOthersInvolved_PersonNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceOthersInvolved_PersonNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceOthersInvolved_PersonOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceOthersInvolved_PersonOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceOthersInvolved_ReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceOthersInvolved_ReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceOthersInvolved_ReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceOthersInvolved_ReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferencePublisher_PublisherNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferencePublisher_PublisherNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferencePublisher_PublisherOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferencePublisher_PublisherOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferencePublisher_ReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferencePublisher_ReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferencePublisher_ReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferencePublisher_ReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceReference_ChildReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceReference_ChildReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceReference_ChildReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceReference_ChildReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceReference_IllegalParentChildRelation {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceReference_IllegalParentChildRelation", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceReference_ParentReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceReference_ParentReferenceNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceReference_ParentReferenceOrphaned {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceReference_ParentReferenceOrphaned", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceTranslator_PersonNonExistent {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceTranslator_PersonNonExistent", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceTranslator_PersonNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceTranslator_PersonNull", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceTranslator_ReferenceNonExistent {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceTranslator_ReferenceNonExistent", resourceCulture);
            }
        }
        
        public static string RepairIntegrity_ReferenceTranslator_ReferenceNull {
            get {
                return ResourceManager.GetString("RepairIntegrity_ReferenceTranslator_ReferenceNull", resourceCulture);
            }
        }
    }
}
