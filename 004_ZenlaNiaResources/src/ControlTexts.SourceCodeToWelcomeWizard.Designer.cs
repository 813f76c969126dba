#pragma warning disable 1591

namespace ZenlaNia.Resources {
    using System;
    
    
    /// <summary>
    ///   Provides access to the strongly typed resource entries.
    /// </summary>
    public partial class ControlTexts {

        /// <summary>
        ///   Looks up a localized string for the source code entry.
        /// </summary>
        public static string SourceCode {
            get {
                return ResourceManager.GetString("SourceCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to (Click to start Garvetro.)
        /// </summary>
        public static string SplashForm_startLabel {
            get {
                return ResourceManager.GetString("SplashForm_startLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Impressum.
        /// </summary>
        public static string SplashScreen_behindInfoLabel {
            get {
                return ResourceManager.GetString("SplashScreen_behindInfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to more information..
        /// </summary>
        public static string SplashScreen_behindLinkLabel {
            get {
                return ResourceManager.GetString("SplashScreen_behindLinkLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string holding the link address behind the splash screen link.
        /// </summary>
        public static string SplashScreen_behindLinkLabel_URL {
            get {
                return ResourceManager.GetString("SplashScreen_behindLinkLabel_URL", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference management software.
        /// </summary>
        public static string SplashScreen_garvetroLabel {
            get {
                return ResourceManager.GetString("SplashScreen_garvetroLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Information about License.
        /// </summary>
        public static string SplashScreen_licenseLinkLabel {
            get {
                return ResourceManager.GetString("SplashScreen_licenseLinkLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Commas.
        /// </summary>
        public static string SplitKeywordsDialog_commaCheckBox {
            get {
                return ResourceManager.GetString("SplitKeywordsDialog_commaCheckBox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Other characters.
        /// </summary>
        public static string SplitKeywordsDialog_otherCheckBox {
            get {
                return ResourceManager.GetString("SplitKeywordsDialog_otherCheckBox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to #preview#.
        /// </summary>
        public static string SplitKeywordsDialog_previewLabel {
            get {
                return ResourceManager.GetString("SplitKeywordsDialog_previewLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Semicolons.
        /// </summary>
        public static string SplitKeywordsDialog_semiColonCheckBox {
            get {
                return ResourceManager.GetString("SplitKeywordsDialog_semiColonCheckBox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Spaces.
        /// </summary>
        public static string SplitKeywordsDialog_spaceCheckBox {
            get {
                return ResourceManager.GetString("SplitKeywordsDialog_spaceCheckBox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You can split keywords into several key words. Select the desired separator characters.
        /// </summary>
        public static string SplitKeywordsDialog_titleLabel {
            get {
                return ResourceManager.GetString("SplitKeywordsDialog_titleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show or hide Knowledge Item list.
        /// </summary>
        public static string SplitterTrigger_Knowledge_Left {
            get {
                return ResourceManager.GetString("SplitterTrigger_Knowledge_Left", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show or hide side panel.
        /// </summary>
        public static string SplitterTrigger_Knowledge_Right {
            get {
                return ResourceManager.GetString("SplitterTrigger_Knowledge_Right", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Click to pin the Criteria Pane.
        /// </summary>
        public static string SplitterTrigger_References_Criteria {
            get {
                return ResourceManager.GetString("SplitterTrigger_References_Criteria", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show or hide reference list.
        /// </summary>
        public static string SplitterTrigger_References_Left {
            get {
                return ResourceManager.GetString("SplitterTrigger_References_Left", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show or hide reference details.
        /// </summary>
        public static string SplitterTrigger_References_Right {
            get {
                return ResourceManager.GetString("SplitterTrigger_References_Right", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show or hide display settings.
        /// </summary>
        public static string SplitterTrigger_References_Tabs {
            get {
                return ResourceManager.GetString("SplitterTrigger_References_Tabs", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Abbreviation import from translation tables.
        /// </summary>
        public static string standardAbbreviationLabel {
            get {
                return ResourceManager.GetString("standardAbbreviationLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Abbreviation import from translation tables.
        /// </summary>
        public static string standardAbbreviationRadioButton {
            get {
                return ResourceManager.GetString("standardAbbreviationRadioButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create a new project.
        /// </summary>
        public static string StartForm_newProjectLabel {
            get {
                return ResourceManager.GetString("StartForm_newProjectLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to From the Garvetro blog:.
        /// </summary>
        public static string StartForm_newsTitleLabel {
            get {
                return ResourceManager.GetString("StartForm_newsTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Work on a previously created project.
        /// </summary>
        public static string StartForm_openProjectLabel {
            get {
                return ResourceManager.GetString("StartForm_openProjectLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Project:.
        /// </summary>
        public static string StartForm_projectTitleLabel {
            get {
                return ResourceManager.GetString("StartForm_projectTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adjust RSS field options.
        /// </summary>
        public static string StartForm_rssOptionsLabel {
            get {
                return ResourceManager.GetString("StartForm_rssOptionsLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Open Sample Project.
        /// </summary>
        public static string StartForm_SampleProject {
            get {
                return ResourceManager.GetString("StartForm_SampleProject", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Open Start Page.
        /// </summary>
        public static string StartPage {
            get {
                return ResourceManager.GetString("StartPage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to General info.
        /// </summary>
        public static string Subheading {
            get {
                return ResourceManager.GetString("Subheading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adding suffix:.
        /// </summary>
        public static string suffixLabel {
            get {
                return ResourceManager.GetString("suffixLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Copy to clipboard.
        /// </summary>
        public static string SupportInformationDialog_copyToClipboardButton {
            get {
                return ResourceManager.GetString("SupportInformationDialog_copyToClipboardButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save as text file....
        /// </summary>
        public static string SupportInformationDialog_saveAsTextFIleButton {
            get {
                return ResourceManager.GetString("SupportInformationDialog_saveAsTextFIleButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Information about support for your version of Garvetro:.
        /// </summary>
        public static string SupportInformationDialog_titleLabel {
            get {
                return ResourceManager.GetString("SupportInformationDialog_titleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Abstract.
        /// </summary>
        public static string TabContent_Abstract {
            get {
                return ResourceManager.GetString("TabContent_Abstract", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Categories.
        /// </summary>
        public static string TabContent_Categories {
            get {
                return ResourceManager.GetString("TabContent_Categories", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keywords.
        /// </summary>
        public static string TabContent_Keywords {
            get {
                return ResourceManager.GetString("TabContent_Keywords", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rating.
        /// </summary>
        public static string TabContent_Rating {
            get {
                return ResourceManager.GetString("TabContent_Rating", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Table of Contents.
        /// </summary>
        public static string TabContent_TableOfContents {
            get {
                return ResourceManager.GetString("TabContent_TableOfContents", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Locations in Library.
        /// </summary>
        public static string TabMore_Locations {
            get {
                return ResourceManager.GetString("TabMore_Locations", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tasks.
        /// </summary>
        public static string TabMore_Tasks {
            get {
                return ResourceManager.GetString("TabMore_Tasks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Collapse All.
        /// </summary>
        public static string TabQuotation_CollapseAll {
            get {
                return ResourceManager.GetString("TabQuotation_CollapseAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Expand All.
        /// </summary>
        public static string TabQuotation_ExpandAll {
            get {
                return ResourceManager.GetString("TabQuotation_ExpandAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string TabQuotation_New {
            get {
                return ResourceManager.GetString("TabQuotation_New", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Content.
        /// </summary>
        public static string Tabs_ContentTab {
            get {
                return ResourceManager.GetString("Tabs_ContentTab", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Context.
        /// </summary>
        public static string Tabs_ContextTab {
            get {
                return ResourceManager.GetString("Tabs_ContextTab", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No knowledge item selected!.
        /// </summary>
        public static string Tabs_Knowledge_NoCoreStatement {
            get {
                return ResourceManager.GetString("Tabs_Knowledge_NoCoreStatement", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Links.
        /// </summary>
        public static string Tabs_LinksTab {
            get {
                return ResourceManager.GetString("Tabs_LinksTab", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Locations.
        /// </summary>
        public static string Tabs_LocationsTab {
            get {
                return ResourceManager.GetString("Tabs_LocationsTab", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More.
        /// </summary>
        public static string Tabs_MoreTab {
            get {
                return ResourceManager.GetString("Tabs_MoreTab", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No knowledge item selected!.
        /// </summary>
        public static string Tabs_NoKnowledgeItemSelected {
            get {
                return ResourceManager.GetString("Tabs_NoKnowledgeItemSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to – No reference selected! –.
        /// </summary>
        public static string Tabs_NoReferenceSelected {
            get {
                return ResourceManager.GetString("Tabs_NoReferenceSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quotations.
        /// </summary>
        public static string Tabs_QuotationTab {
            get {
                return ResourceManager.GetString("Tabs_QuotationTab", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No short title!.
        /// </summary>
        public static string Tabs_Reference_NoShortTitle {
            get {
                return ResourceManager.GetString("Tabs_Reference_NoShortTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        public static string Tabs_ReferenceTab {
            get {
                return ResourceManager.GetString("Tabs_ReferenceTab", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tasks.
        /// </summary>
        public static string Tabs_TasksTab {
            get {
                return ResourceManager.GetString("Tabs_TasksTab", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clear All.
        /// </summary>
        public static string TabStopControl_clearAllButton {
            get {
                return ResourceManager.GetString("TabStopControl_clearAllButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        public static string TabStopControl_clearButton {
            get {
                return ResourceManager.GetString("TabStopControl_clearButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Leader type.
        /// </summary>
        public static string TabStopControl_leaderTypeGroupBox {
            get {
                return ResourceManager.GetString("TabStopControl_leaderTypeGroupBox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set.
        /// </summary>
        public static string TabStopControl_newButton {
            get {
                return ResourceManager.GetString("TabStopControl_newButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tabulator position:.
        /// </summary>
        public static string TabStopControl_positionLabel {
            get {
                return ResourceManager.GetString("TabStopControl_positionLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tab stop type.
        /// </summary>
        public static string TabStopControl_tabStopTypeGroupBox {
            get {
                return ResourceManager.GetString("TabStopControl_tabStopTypeGroupBox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clear All.
        /// </summary>
        public static string TabStopDialog_clearAllButton {
            get {
                return ResourceManager.GetString("TabStopDialog_clearAllButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        public static string TabStopDialog_clearButton {
            get {
                return ResourceManager.GetString("TabStopDialog_clearButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Leader type.
        /// </summary>
        public static string TabStopDialog_leaderTypeGroupBox {
            get {
                return ResourceManager.GetString("TabStopDialog_leaderTypeGroupBox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set.
        /// </summary>
        public static string TabStopDialog_newButton {
            get {
                return ResourceManager.GetString("TabStopDialog_newButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tabulator position:.
        /// </summary>
        public static string TabStopDialog_positionLabel {
            get {
                return ResourceManager.GetString("TabStopDialog_positionLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tab stop type.
        /// </summary>
        public static string TabStopDialog_tabStopTypeGroupBox {
            get {
                return ResourceManager.GetString("TabStopDialog_tabStopTypeGroupBox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Today.
        /// </summary>
        public static string TaskDueDateDropDownForm_currentRadioButton {
            get {
                return ResourceManager.GetString("TaskDueDateDropDownForm_currentRadioButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom date:.
        /// </summary>
        public static string TaskDueDateDropDownForm_customDateRadioButton {
            get {
                return ResourceManager.GetString("TaskDueDateDropDownForm_customDateRadioButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Without due date.
        /// </summary>
        public static string TaskDueDateDropDownForm_missingRadioButton {
            get {
                return ResourceManager.GetString("TaskDueDateDropDownForm_missingRadioButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Overdue.
        /// </summary>
        public static string TaskDueDateDropDownForm_overdueRadioButton {
            get {
                return ResourceManager.GetString("TaskDueDateDropDownForm_overdueRadioButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assigned to:.
        /// </summary>
        public static string TaskItemForm_assignedToLabel {
            get {
                return ResourceManager.GetString("TaskItemForm_assignedToLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assign this task to a team member from your project:.
        /// </summary>
        public static string TaskItemForm_BatchAssignLabelText {
            get {
                return ResourceManager.GetString("TaskItemForm_BatchAssignLabelText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Created on:.
        /// </summary>
        public static string TaskItemForm_createdLabel {
            get {
                return ResourceManager.GetString("TaskItemForm_createdLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Due date:.
        /// </summary>
        public static string TaskItemForm_dueDateLabel {
            get {
                return ResourceManager.GetString("TaskItemForm_dueDateLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to High Importance.
        /// </summary>
        public static string TaskItemForm_importanceHighLabel {
            get {
                return ResourceManager.GetString("TaskItemForm_importanceHighLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Importance:.
        /// </summary>
        public static string TaskItemForm_importanceLabel {
            get {
                return ResourceManager.GetString("TaskItemForm_importanceLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Low Importance.
        /// </summary>
        public static string TaskItemForm_importanceLowLabel {
            get {
                return ResourceManager.GetString("TaskItemForm_importanceLowLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Medium Importance.
        /// </summary>
        public static string TaskItemForm_importanceMiddleLabel {
            get {
                return ResourceManager.GetString("TaskItemForm_importanceMiddleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last modified:.
        /// </summary>
        public static string TaskItemForm_modifiedLabel {
            get {
                return ResourceManager.GetString("TaskItemForm_modifiedLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name:.
        /// </summary>
        public static string TaskItemForm_nameLabel {
            get {
                return ResourceManager.GetString("TaskItemForm_nameLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to State:.
        /// </summary>
        public static string TaskItemForm_stateLabel {
            get {
                return ResourceManager.GetString("TaskItemForm_stateLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Project task.
        /// </summary>
        public static string TaskItemForm_titleLabel_ProjectTask {
            get {
                return ResourceManager.GetString("TaskItemForm_titleLabel_ProjectTask", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference task.
        /// </summary>
        public static string TaskItemForm_titleLabel_ReferenceTask {
            get {
                return ResourceManager.GetString("TaskItemForm_titleLabel_ReferenceTask", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Batch edit important information.
        /// </summary>
        public static string TaskITemSmartRepeater_ChainButton_ToolTipText {
            get {
                return ResourceManager.GetString("TaskITemSmartRepeater_ChainButton_ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All State.
        /// </summary>
        public static string TaskPlanner_All {
            get {
                return ResourceManager.GetString("TaskPlanner_All", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All Tasks.
        /// </summary>
        public static string TaskPlanner_AllTasks {
            get {
                return ResourceManager.GetString("TaskPlanner_AllTasks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Done.
        /// </summary>
        public static string TaskPlanner_Done {
            get {
                return ResourceManager.GetString("TaskPlanner_Done", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Importance.
        /// </summary>
        public static string TaskPlanner_Important {
            get {
                return ResourceManager.GetString("TaskPlanner_Important", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to My Tasks.
        /// </summary>
        public static string TaskPlanner_MyTasks {
            get {
                return ResourceManager.GetString("TaskPlanner_MyTasks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pending.
        /// </summary>
        public static string TaskPlanner_Pending {
            get {
                return ResourceManager.GetString("TaskPlanner_Pending", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Project Tasks.
        /// </summary>
        public static string TaskPlanner_ProjectTasks {
            get {
                return ResourceManager.GetString("TaskPlanner_ProjectTasks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference Tasks.
        /// </summary>
        public static string TaskPlanner_ReferenceTasks {
            get {
                return ResourceManager.GetString("TaskPlanner_ReferenceTasks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Created By.
        /// </summary>
        public static string TaskPlanner_Sort_CreatedBy {
            get {
                return ResourceManager.GetString("TaskPlanner_Sort_CreatedBy", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Created On.
        /// </summary>
        public static string TaskPlanner_Sort_CreatedOn {
            get {
                return ResourceManager.GetString("TaskPlanner_Sort_CreatedOn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Due Date.
        /// </summary>
        public static string TaskPlanner_Sort_DueDate {
            get {
                return ResourceManager.GetString("TaskPlanner_Sort_DueDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Importance.
        /// </summary>
        public static string TaskPlanner_Sort_Importance {
            get {
                return ResourceManager.GetString("TaskPlanner_Sort_Importance", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Short Title.
        /// </summary>
        public static string TaskPlanner_Sort_ShortTitle {
            get {
                return ResourceManager.GetString("TaskPlanner_Sort_ShortTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string TaskPlanner_Sort_Type {
            get {
                return ResourceManager.GetString("TaskPlanner_Sort_Type", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to With Due Date.
        /// </summary>
        public static string TaskPlanner_WithDate {
            get {
                return ResourceManager.GetString("TaskPlanner_WithDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to With Notes.
        /// </summary>
        public static string TaskPlanner_WithNotes {
            get {
                return ResourceManager.GetString("TaskPlanner_WithNotes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &gt;&gt;.
        /// </summary>
        public static string TaskPlannerNavigationPaneCollapsedText {
            get {
                return ResourceManager.GetString("TaskPlannerNavigationPaneCollapsedText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit/delete saved search.
        /// </summary>
        public static string taskPlannerSavedSearchesRenameOrDeleteEditor {
            get {
                return ResourceManager.GetString("taskPlannerSavedSearchesRenameOrDeleteEditor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Citations have been suppressed.
        /// </summary>
        public static string TeXPublicationForm_citationsLabel {
            get {
                return ResourceManager.GetString("TeXPublicationForm_citationsLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Format.
        /// </summary>
        public static string TeXPublicationForm_formatButton {
            get {
                return ResourceManager.GetString("TeXPublicationForm_formatButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preview:.
        /// </summary>
        public static string TeXPublicationForm_previewLabel {
            get {
                return ResourceManager.GetString("TeXPublicationForm_previewLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select a transformer:.
        /// </summary>
        public static string TeXPublicationForm_transformerLabel {
            get {
                return ResourceManager.GetString("TeXPublicationForm_transformerLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New Idea.
        /// </summary>
        public static string ThoughtNew {
            get {
                return ResourceManager.GetString("ThoughtNew", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You have enabled automatic and anonymous usage data submission, which allows to improve Garvetro within the context of a constant optimization process.
        ///
        ///Thank you for your support!.
        /// </summary>
        public static string TracingActivated_SendData {
            get {
                return ResourceManager.GetString("TracingActivated_SendData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Application.
        /// </summary>
        public static string TransformerFavoriteDialog_Title_Application {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialog_Title_Application", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exporting data.
        /// </summary>
        public static string TransformerFavoriteDialog_Title_Export {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialog_Title_Export", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Online.
        /// </summary>
        public static string TransformerFavoriteDialog_Title_Online {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialog_Title_Online", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to →Add.
        /// </summary>
        public static string TransformerFavoriteDialogEx_addTransformerButton {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialogEx_addTransformerButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Available.
        /// </summary>
        public static string TransformerFavoriteDialogEx_availableLabel {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialogEx_availableLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Research subject.
        /// </summary>
        public static string TransformerFavoriteDialogEx_concentrationAreaLabel {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialogEx_concentrationAreaLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Output styles (#0#).
        /// </summary>
        public static string TransformerFavoriteDialogEx_countLabel {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialogEx_countLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search term.
        /// </summary>
        public static string TransformerFavoriteDialogEx_criteriaLabel {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialogEx_criteriaLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        public static string TransformerFavoriteDialogEx_cultureLabel {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialogEx_cultureLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nothing found.
        /// </summary>
        public static string TransformerFavoriteDialogEx_nothingFoundLabel {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialogEx_nothingFoundLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Provider.
        /// </summary>
        public static string TransformerFavoriteDialogEx_providerLabel {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialogEx_providerLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        public static string TransformerFavoriteDialogEx_searchLabel {
            get {
                return ResourceManager.GetString("TransformerFavoriteDialogEx_searchLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Available.
        /// </summary>
        public static string UltraGridColumnChooser_allColumnsLabel {
            get {
                return ResourceManager.GetString("UltraGridColumnChooser_allColumnsLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string UltraGridColumnChooser_hideButton {
            get {
                return ResourceManager.GetString("UltraGridColumnChooser_hideButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shown (#0#).
        /// </summary>
        public static string UltraGridColumnChooser_selectedColumnsLabel {
            get {
                return ResourceManager.GetString("UltraGridColumnChooser_selectedColumnsLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show.
        /// </summary>
        public static string UltraGridColumnChooser_showButton {
            get {
                return ResourceManager.GetString("UltraGridColumnChooser_showButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You can show and hide columns easily in this dialog box.
        ///
        ///You can hide a column if you donot need it currently or if it is too small compared to the other columns.
        ///Hiding columns however does not have any influence on data filters. This means that meanwhile the references may be filtered also by data of invisible columns.
        ///
        ///Drag &amp; drop columns into the list to Changing the order of the columns. You can also change the order in this dialog box.
        ///
        ///You can drag the  [rest of string was truncated]&quot;;.
        /// </summary>
        public static string UltraGridColumnChooser_titleLabel {
            get {
                return ResourceManager.GetString("UltraGridColumnChooser_titleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to At the bottom.
        /// </summary>
        public static string UngroupedReferencesSettingsForm_bottomRadioButton {
            get {
                return ResourceManager.GetString("UngroupedReferencesSettingsForm_bottomRadioButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Position in reference list:.
        /// </summary>
        public static string UngroupedReferencesSettingsForm_positionLabel {
            get {
                return ResourceManager.GetString("UngroupedReferencesSettingsForm_positionLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to At the top.
        /// </summary>
        public static string UngroupedReferencesSettingsForm_topRadioButton {
            get {
                return ResourceManager.GetString("UngroupedReferencesSettingsForm_topRadioButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User defined abbreviation field #1.
        /// </summary>
        public static string userAbbreviation1Label {
            get {
                return ResourceManager.GetString("userAbbreviation1Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User defined abbreviation field #1.
        /// </summary>
        public static string userAbbreviation1RadioButton {
            get {
                return ResourceManager.GetString("userAbbreviation1RadioButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User defined abbreviation field #2.
        /// </summary>
        public static string userAbbreviation2Label {
            get {
                return ResourceManager.GetString("userAbbreviation2Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User defined abbreviation field #2.
        /// </summary>
        public static string userAbbreviation2RadioButton {
            get {
                return ResourceManager.GetString("userAbbreviation2RadioButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select a folder:.
        /// </summary>
        public static string UserDataFolderPathDialog_folderPathSelectionLabel {
            get {
                return ResourceManager.GetString("UserDataFolderPathDialog_folderPathSelectionLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Login to my account.
        /// </summary>
        public static string WelcomeWizardDialog_accountButton1Label {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_accountButton1Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Free** - 500MB Starter Project.
        /// </summary>
        public static string WelcomeWizardDialog_accountButton2InfoLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_accountButton2InfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create an account.
        /// </summary>
        public static string WelcomeWizardDialog_accountButton2Label {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_accountButton2Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chargeable - from €5.90 Per Project.
        /// </summary>
        public static string WelcomeWizardDialog_accountButton3InfoLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_accountButton3InfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Buy a Cloud project online.
        /// </summary>
        public static string WelcomeWizardDialog_accountButton3Label {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_accountButton3Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to * Free until the Cloud launch on month/day/year. In the end the price for a 500MB project is only €1 or €12 per year. During the beta phase, you pay only €0.01 per month. Free Cloud Projects are only available to users with Personal Account before Garvetro Cloud was launched.
        ///
        ///** Free access to your projects until month/day/year - max. 500MB. During the sign up phase you can create a free Beta project. Respectively later an additional 500MB project. In the end the price for each free 500MB project is €1 or €12 per year. During the beta phase,  [rest of string was truncated]&quot;;.
        /// </summary>
        public static string WelcomeWizardDialog_accountInfo2LabelLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_accountInfo2LabelLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Garvetro cloud projects automatically synchronize any changes you make with everyone authorized to use the project, allowing for seamless team collaboration.
        ///Cloud projects can only be accessed by people with a Garvetro account:.
        /// </summary>
        public static string WelcomeWizardDialog_accountInfoLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_accountInfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New: Cloud projects.
        /// </summary>
        public static string WelcomeWizardDialog_accountTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_accountTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Garvetro Backups.
        /// </summary>
        public static string WelcomeWizardDialog_BackupsNodeLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_BackupsNodeLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No, I never wish to participate.
        /// </summary>
        public static string WelcomeWizardDialog_ceipNoDescriptionLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_ceipNoDescriptionLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string WelcomeWizardDialog_ceipNoTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_ceipNoTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Common Project.
        /// </summary>
        public static string WelcomeWizardDialog_ceipTitle2Label {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_ceipTitle2Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you wish to participate?.
        /// </summary>
        public static string WelcomeWizardDialog_ceipTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_ceipTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you wish to participate?.
        /// </summary>
        public static string WelcomeWizardDialog_ceipTitleLabel_NoLegacyProjects {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_ceipTitleLabel_NoLegacyProjects", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to In what the CEIP includes.
        /// </summary>
        public static string WelcomeWizardDialog_ceipYesDescriptionLinkLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_ceipYesDescriptionLinkLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Yes, I wish to participate.
        /// </summary>
        public static string WelcomeWizardDialog_ceipYesTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_ceipYesTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Citation styles.
        /// </summary>
        public static string WelcomeWizardDialog_CitationStylesNodeLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_CitationStylesNodeLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cloud Projects.
        /// </summary>
        public static string WelcomeWizardDialog_cloudProjectsTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_cloudProjectsTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Converting selected projects to SQLite databases (1/1).
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectProgressTitelLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectProgressTitelLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create your own Garvetro project online and invite your existing contacts to share the library or database.
        ///* Subject to publication in Switzerland, license and download from public webs servers and other countries that don&apos;t have equivalent low thresholds for copyright. 
        ///Your Garvetro account doesn’t replace other subscriptions, for example for publisher databases, like ProQuest or Web of Science. .
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionCloudDescriptionLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionCloudDescriptionLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to In order to share your library with other users, create your own Garvetro project online.
        ///Invite colleagues to share your library or database. Also your existing contacts.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionCloudTitleInfoLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionCloudTitleInfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Convert to Garvetro Cloud.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionCloudTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionCloudTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Convert to desktop projects while preserving library files in embedded folder (highly recommended).
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionIndividuel2TitleInfoLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionIndividuel2TitleInfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Convert legacy projects and embed new libraries (saving space).
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionIndividuelTitleInfoLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionIndividuelTitleInfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Convert to desktop projects as SQLite databases.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionIndividuelTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionIndividuelTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not all projects will be converted and new library files will be saved.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionSkipTitleInfoLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionSkipTitleInfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select projects to convert manually.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionSkipTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionSkipTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Convert to desktop projects as SQLite databases.
        ///
        ///Libraries of legacy projects are extracted to the %TEMP% folder to reduce file sizes. This is especially useful if legacy projects have large libraries or contain linked or embedded library files (like PDF or videos).
        ///If libraries are missing, you may prompted to update library paths accordingly.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionSqliteDescriptionLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionSqliteDescriptionLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Use tools.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionSqliteTitleInfoLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionSqliteTitleInfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Convert to desktop projects as SQLite databases.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionSqliteTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionSqliteTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Options.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionTitle2Label {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionTitle2Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There are several options to migrate to the new projects. Choose the one that&apos;s right for you:.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionTitleInfoLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionTitleInfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Convert your projects.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsSelectionTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsSelectionTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New projects are SQLite databases.
        ///
        ///If the libraries of the old projects are saved in the same folder as the projects, they will be moved to a new “[PROJECTNAME] – Embedded” folder in the same place, where the project is.
        ///For example:
        ///&quot;.b42&quot; -project -&gt; &quot;.ctv6&quot; -project and
        ///&quot;Example” -folder -&gt; &quot;Example – Embedded&quot;.
        ///
        ///If the library files are located up one or more levels the projects (e.g. in C:\Users\YOURUSER\Documents\Garvetro 6) , they will not be moved and Garvetro will ask you later to update the library paths when these projects are loaded.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsTitleInfoLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsTitleInfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New project conversion.
        /// </summary>
        public static string WelcomeWizardDialog_convertProjectsTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_convertProjectsTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please read the following warning!.
        /// </summary>
        public static string WelcomeWizardDialog_createAccountNotOkTitleInfoLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_createAccountNotOkTitleInfoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create a free or paid Cloud project later?.
        /// </summary>
        public static string WelcomeWizardDialog_createAccountNotOkTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_createAccountNotOkTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Finish migration.
        /// </summary>
        public static string WelcomeWizardDialog_createAccountOkTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_createAccountOkTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create a free Cloud project?.
        /// </summary>
        public static string WelcomeWizardDialog_createAccountTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_createAccountTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide details (#0#).
        /// </summary>
        public static string WelcomeWizardDialog_HideDetailsButton {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_HideDetailsButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Your local system.
        /// </summary>
        public static string WelcomeWizardDialog_legacyProjectsTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_legacyProjectsTitleLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Log in here with your Garvetro login credentials:.
        ///.
        /// </summary>
        public static string WelcomeWizardDialog_MigrationCompleteDestinationLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_MigrationCompleteDestinationLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Closet together with your Garvetro login credentials, to see your invitations:.
        /// </summary>
        public static string WelcomeWizardDialog_MigrationCompleteSourceLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_MigrationCompleteSourceLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Projects have been successfully converted!.
        /// </summary>
        public static string WelcomeWizardDialog_MigrationCompleteTitleLabel {
            get {
                return ResourceManager.GetString("WelcomeWizardDialog_MigrationCompleteTitleLabel", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
