/*
 * Defines the fixed integer codes that identify each message kind on the add-in's named pipe, with
 * the prefixes Garvetro_ and WordAddIn_ grouping most of the codes by name.
 */
using System;

namespace ZenlaNia.Garvetro.WordAddIn.Interop.NamedPipe
{
    [Serializable]
    public enum WordAddInMessage
    {
        /// <summary>
        /// Zero is the default value of any enum, so a message field that was never set reads as
        /// Unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Members are grouped by name rather than sorted by value, and each value is explicit, so
        /// moving a line keeps its code, while changing a number changes the meaning of that code.
        /// </summary>
        Garvetro_ActivatePrimaryMainForm = 22,
        Garvetro_AddReferenceTask = 1,
        Garvetro_AddReferences = 2,
        Garvetro_EditGarvetroEntity = 3,
        Garvetro_KnowledgeItemUpdateCache = 34,
        Garvetro_GetOpenProjects = 4,
        Garvetro_GetActiveProjectCitationStyleId = 5,
        Garvetro_GetAttachementFolderPath = 33,
        Garvetro_GetBackupFolderPath = 6,
        Garvetro_GetProjectByName = 7,
        Garvetro_GetUICulture = 8,
        Garvetro_GetUserDataFolderPath = 9,
        Garvetro_GetVersion = 20,
        Garvetro_OpenProject = 21,
        Garvetro_UpdateAssignedProjects = 30,
        Garvetro_UpdatePublicationKnowledgeItems = 32,
        Garvetro_UpdatePublicationReferences = 27,
        Goodbye = 10,
        Handshake = 11,
        WordAddIn_GarvetroEngineSettingsChanged = 17,
        WordAddIn_InsertGarvetroEntites = 16,
        WordAddIn_ProjectClosed = 13,
        WordAddIn_ProjectOpened = 14,
        WordAddIn_ReproduceCollectionChangedEvent = 15,
        WordAddIn_ReproduceProjectCategoriesEventArgs = 31,
        WordAddIn_ProjectSettingsChanged = 18,
        WordAddIn_ProjectUserSettingsSortOrderChanged = 34,
        WordAddIn_IsProjectAssigned = 23,
        WordAddIn_RefreshKnownCitationStyles = 28,
        WordAddIn_CitationStyleChanged = 29,
        WordAddIn_RefreshKnownProjects = 35,
        WordAddIn_ExportBibliography = 36,
        WordAddIn_GetBibliographyDetails = 37,
        WordAddIn_ReferenceEntityPropertyChanged = 38,
        WordAddIn_KnowledgeItemPropertyChanged = 39,
        /// <summary>
        /// This member carries no prefix, unlike the grouped members above it.
        /// </summary>
        GetDefaultCitationStyleId = 12,
    }
}
