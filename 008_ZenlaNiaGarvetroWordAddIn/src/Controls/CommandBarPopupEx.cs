/*
 * Builds a "Garvetro" popup menu on a Word command bar, fills it with a fixed set of buttons, and
 * raises their clicks as one Click event that carries the button type. Each button's Tag holds its
 * CommandBarButtonType name, and that text is the only link between the Office controls and this
 * code: Localize, LocalizeButton, Update and the click handler all find or parse buttons through
 * it. The popup gets a new GUID tag, and GetPopup uses the command bar name and that tag to look
 * the popup up again whenever it is needed. Update shows, hides, enables and captions the buttons
 * for the current selection, and Delete unhooks the click handlers.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn;
using ZenlaNia.Resources;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{

    internal partial class CommandBarPopupEx
    {
        /// <summary>
        /// GUID string created in InitializePopup and written to the popup's Tag; GetPopup passes
        /// it to FindControl to locate this instance's popup.
        /// </summary>
        private string _popupId;
        /// <summary>
        /// Name of the hosting command bar, captured in InitializePopup; GetPopup uses it to index
        /// Application.CommandBars.
        /// </summary>
        private string _commandBarName;
        /// <summary>
        /// Holds one entry per button type added by AddButton. Dictionary.Add throws on a duplicate
        /// key, so each type can be added only once; Localize walks the keys to find the buttons
        /// again.
        /// </summary>
        private Dictionary<CommandBarButtonType, CommandBarControl> _controls;
        private CommandBarPopup _popup;
        private CommandBarCollection _parent;
        private CommandBar _commandBar;

        /// <summary>
        /// Raised from CommanBarButton_Click with the type parsed from the clicked button's tag;
        /// whether anything is subscribed also decides whether Word's default handling is
        /// cancelled.
        /// </summary>
        internal event EventHandler<CommandBarButtonClickEventArgs> Click;
        private void OnClick(object sender, CommandBarButtonClickEventArgs e)
            => Click?.Invoke(sender, e);

        /// <summary>
        /// The order matters: InitializePopup creates the _controls dictionary that AddButton
        /// writes into, so the child buttons can only be added after it.
        /// </summary>
        internal CommandBarPopupEx(CommandBar commandBar, CommandBarCollection parent)
        {
            _commandBar = commandBar;
            _parent = parent;
            _popup = InitializePopup(commandBar);
            InitializeChildControls(_popup);
        }

        /// <summary>
        /// Each call appends the new button to the end of the popup, so the call order in
        /// InitializeChildControls is the menu order. A true beginGroup draws a separator above the
        /// button.
        /// </summary>
        private void AddButton(CommandBarPopup popup, CommandBarButtonType buttonType, bool beginGroup)
        {
            var button = (CommandBarButton)popup.Controls.Add(MsoControlType.msoControlButton, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
            button.Style = MsoButtonStyle.msoButtonIconAndCaption;
            // The tag is the enum member's name, for example "ManualButton". Every later lookup
            // and parse depends on this exact text, so renaming an enum member also changes the
            // tag.
            button.Tag = buttonType.ToString();
            button.Visible = true;
            button.BeginGroup = beginGroup;
            LocalizeButton(button);
            // The handler is attached here, and Delete detaches it through the same method.
            Observe(button, true);
            _controls.Add(buttonType, button);
        }

        /// <summary>
        /// In .NET Framework, this attribute lets the catch below receive corrupted-state
        /// exceptions, such as access violations from COM, as well as ordinary ones. All of them
        /// are swallowed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        internal void Delete()
        {
            try
            {
                var pp = GetPopup();
                if (pp == null) return;
                if (pp.Controls == null) return;

                // The foreach casts every control to CommandBarButton, which matches the popup's
                // contents because only AddButton adds children to it.
                foreach (CommandBarButton button in pp.Controls)
                {
                    Observe(button, false);
                }
            }
            catch
            {
                //Ignore possible exceptions
            }
        }

        /// <summary>
        /// Reapplies captions to every recorded button. COMException is ignored without a trace,
        /// and any other exception is reported through TrackException.
        /// </summary>
        internal void Localize()
        {
            try
            {
                foreach (var control in _controls)
                {
                    // The FindControl arguments are Type, Id, Tag, Visible and Recursive. The tag
                    // is the enum name, and the recursive search is needed because the buttons sit
                    // inside the popup, not directly on the bar.
                    var button = _commandBar.FindControl(System.Type.Missing, System.Type.Missing, control.Key.ToString(), System.Type.Missing, true) as CommandBarButton;
                    LocalizeButton(button);
                }
            }
            catch (COMException)
            {

            }
            catch (Exception ex)
            {
                ex.TrackException();
            }
        }
        /// <summary>
        /// Chooses the caption from the button's parsed tag; a tag that doesn't parse leaves the
        /// button unchanged.
        /// </summary>
        private void LocalizeButton(CommandBarButton button)
        {
            if (!System.Enum.TryParse(button.Tag, out CommandBarButtonType buttonType)) return;

            switch (buttonType)
            {
                case CommandBarButtonType.AddOrEditSectionBibliography:
                    button.Caption = Resources.WordAddIn.AddSectionBibliography;
                    break;
                case CommandBarButtonType.DeletePlaceholder:
                    button.Caption = Resources.WordAddIn.DeletePlaceholder;
                    break;
                // GarvetroButton has no caption of its own here and is never added by
                // InitializeChildControls.
                case CommandBarButtonType.GarvetroButton:
                    break;
                case CommandBarButtonType.UnlinkPlaceholderField:
                    button.Caption = Resources.WordAddIn.CommandBar_ConvertToPlainText;
                    break;
                case CommandBarButtonType.DeleteSectionBibliography:
                    button.Caption = Resources.WordAddIn.DeleteSectionBibliography;
                    break;
                case CommandBarButtonType.EditKnowledgeItemButton:
                    button.Caption = Resources.WordAddIn.PublicationPane_MenuItem_EditKnowledgeItem;
                    break;
                case CommandBarButtonType.EditReferenceButton:
                    button.Caption = Resources.WordAddIn.PublicationPane_MenuItem_EditReference;
                    break;
                case CommandBarButtonType.RefreshKnowledgeItemButton:
                    button.Caption = Resources.WordAddIn.ContextMenu_RefreshKnowledgeItem;
                    break;
                case CommandBarButtonType.ManualButton:
                    button.Caption = Resources.WordAddIn.Ribbon_Manual;
                    break;
                case CommandBarButtonType.OptionsButton:
                    button.Caption = Resources.WordAddIn.PlaceholderParams_OtherOptions;
                    break;
                case CommandBarButtonType.PersonOnlyButton:
                    button.Caption = Resources.WordAddIn.PlaceholderParams_PersonOnly;
                    break;
                case CommandBarButtonType.ShowPaneButton:
                    // With no active document wrapper the caption is left as it was, because the
                    // show/hide text depends on that document's pane state.
                    if (WordEngine.ActiveDocumentWrapper is null) return;
                    button.Caption = (WordEngine.ActiveDocumentWrapper.PublicationPaneVisible ? Resources.WordAddIn.CommandBar_HidePublicationPane : Resources.WordAddIn.CommandBar_ShowPublicationPane);
                    break;
                case CommandBarButtonType.YearOnlyButton:
                    button.Caption = Resources.WordAddIn.PlaceholderParams_YearOnly;
                    break;
                case CommandBarButtonType.NoParButton:
                    button.Caption = Resources.WordAddIn.PlaceholderParams_NoPar;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Records the bar's name, appends the popup with a separator before it, gives it a new
        /// GUID tag, and creates the empty _controls dictionary that the child buttons are added
        /// to.
        /// </summary>
        private CommandBarPopup InitializePopup(CommandBar parent)
        {
            _commandBarName = parent.Name;
            object missing = Missing.Value;

            var popup = (CommandBarPopup)parent.Controls.Add(MsoControlType.msoControlPopup, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
            popup.Caption = "Garvetro";
            popup.BeginGroup = true;
            _popupId = Guid.NewGuid().ToString();
            //Id kullnımayacağız. Unique bir tag verelim ki her session için yeni addindeki bar id benzersizde olsun.
            popup.Tag = _popupId;
            popup.OnAction = "UpdateGarvetroCommandBars";
            _controls = new Dictionary<CommandBarButtonType, CommandBarControl>();
            return popup;
        }
        /// <summary>
        /// Builds three groups, split by the beginGroup separators: section bibliography and
        /// citation parameter buttons, then the reference, placeholder and knowledge item buttons
        /// from EditReferenceButton on, then the pane and manual buttons. GarvetroButton is not
        /// added.
        /// </summary>
        private void InitializeChildControls(CommandBarPopup popup)
        {
            AddButton(popup, CommandBarButtonType.AddOrEditSectionBibliography, false);
            AddButton(popup, CommandBarButtonType.DeleteSectionBibliography, false);
            AddButton(popup, CommandBarButtonType.PersonOnlyButton, false);
            AddButton(popup, CommandBarButtonType.YearOnlyButton, false);
            AddButton(popup, CommandBarButtonType.NoParButton, false);
            AddButton(popup, CommandBarButtonType.OptionsButton, false);
            AddButton(popup, CommandBarButtonType.EditReferenceButton, true);
            AddButton(popup, CommandBarButtonType.DeletePlaceholder, false);
            AddButton(popup, CommandBarButtonType.UnlinkPlaceholderField, false);
            AddButton(popup, CommandBarButtonType.EditKnowledgeItemButton, false);
            AddButton(popup, CommandBarButtonType.RefreshKnowledgeItemButton, false);
            AddButton(popup, CommandBarButtonType.ShowPaneButton, true);
            AddButton(popup, CommandBarButtonType.ManualButton, false);
        }
        /// <summary>
        /// Returns null when there is no Word application, or when FindControl finds no control
        /// with this instance's tag, because the as cast also turns a non-popup match into null.
        /// </summary>
        private CommandBarPopup GetPopup()
        {
            if (WordEngine.Application is null) return null;

            var pp = WordEngine.Application.CommandBars[_commandBarName];

            object tag = _popupId;
            return pp.FindControl(System.Type.Missing, System.Type.Missing, tag, System.Type.Missing, System.Type.Missing) as CommandBarPopup;
        }

        /// <summary>
        /// Picks one of three layouts. A selected placeholder takes precedence over a selected
        /// knowledge item, and both need the active document to belong to a known project;
        /// otherwise the general layout is used. For example, a placeholder selected in a document
        /// with no KnownProject falls through to the last branch.
        /// </summary>
        internal void Update(WordPlaceholderEntry selectedPlaceholderEntry, KnowledgeItem selectedKnowledgeItem)
        {
            var wd = WordEngine.ActiveDocumentWrapper;
            //Garvetro aktif projesinde dokuman açık mı?
            var isTherePublication = wd != null && wd.KnownProject != null;
            var popup = GetPopup();
            if (popup == null) return;

            // Placeholder layout: the section bibliography buttons are hidden, and the placeholder
            // buttons are enabled according to the author lock, the citation style and the dialog
            // state.
            if (selectedPlaceholderEntry != null && isTherePublication)
            {
                // A placeholder with an AuthorLock set disables every button that would change it,
                // which are delete, unlink, options and the three parameter toggles.
                var isAuthorLocked = selectedPlaceholderEntry.WordPlaceholder.AuthorLock != null;
                var style = wd.CitationStyle;
                foreach (CommandBarButton button in popup.Controls)
                {
                    if (!System.Enum.TryParse(button.Tag, out CommandBarButtonType buttonType)) continue;

                    switch (buttonType)
                    {
                        case CommandBarButtonType.AddOrEditSectionBibliography:
                            button.Visible = false;
                            break;
                        case CommandBarButtonType.DeleteSectionBibliography:
                            button.Visible = false;
                            break;
                        case CommandBarButtonType.GarvetroButton:

                            continue;
                        case CommandBarButtonType.DeletePlaceholder:
                            button.Visible = true;
                            button.Enabled = !isAuthorLocked;
                            break;
                        case CommandBarButtonType.PersonOnlyButton:
                            button.Visible = true;
                            // PersonOnly and YearOnly also need exactly one entry in the
                            // placeholder. A placeholder that cites two works keeps them disabled
                            // even when the style allows the parameter, while NoPar has no such
                            // count check.
                            button.Enabled =
                                !isAuthorLocked &&
                                isTherePublication &&
                                InsertParameters.IsParameterAvalable(selectedPlaceholderEntry, style, InsertParameterType.PersonOnly) &&
                                selectedPlaceholderEntry.WordPlaceholder.Entries.Count == 1;
                            break;
                        case CommandBarButtonType.YearOnlyButton:
                            button.Visible = true;
                            button.Enabled =
                                !isAuthorLocked &&
                                isTherePublication &&
                                InsertParameters.IsParameterAvalable(selectedPlaceholderEntry, style, InsertParameterType.YearOnly) &&
                                selectedPlaceholderEntry.WordPlaceholder.Entries.Count == 1;
                            break;
                        case CommandBarButtonType.NoParButton:
                            button.Visible = true;
                            button.Enabled = !isAuthorLocked && isTherePublication && InsertParameters.IsParameterAvalable(selectedPlaceholderEntry, style, InsertParameterType.NoPar);
                            break;
                        case CommandBarButtonType.EditReferenceButton:
                            button.Visible = true;
                            // Editing the reference also needs no open modal dialog in Garvetro
                            // and the project actually running there.
                            button.Enabled = isTherePublication && !GarvetroBridge.HasModalDialogOpen && wd.KnownProject.IsProjectRunningInGarvetro();
                            break;
                        case CommandBarButtonType.OptionsButton:
                            button.Visible = true;
                            button.Enabled = !isAuthorLocked && isTherePublication;
                            break;
                        case CommandBarButtonType.UnlinkPlaceholderField:
                            button.Enabled = !isAuthorLocked;
                            button.Visible = true;
                            break;
                        case CommandBarButtonType.ManualButton:
                            button.Visible = true;
                            break;
                        case CommandBarButtonType.ShowPaneButton:
                            button.Visible = true;
                            // The caption shows the action that toggles the pane: "hide" when the
                            // pane is visible now, "show" otherwise.
                            button.Caption = (WordEngine.ActiveDocumentWrapper.PublicationPaneVisible ? Resources.WordAddIn.CommandBar_HidePublicationPane : Resources.WordAddIn.CommandBar_ShowPublicationPane);
                            break;
                        // This case hides the knowledge item buttons, along with any type that has
                        // no case of its own.
                        default:
                            button.Visible = false;
                            break;
                    }

                    // Disabled buttons skip the toggle-state update below and keep whatever State
                    // they had before. Buttons whose Enabled was never set here, such as
                    // ManualButton, keep their earlier value too.
                    if (!button.Enabled)
                    {
                        continue;
                    }

                    // The three toggles show as pressed when the matching flag is set on the
                    // selected entry, for example NoPar true gives msoButtonDown.
                    if (buttonType == CommandBarButtonType.NoParButton)
                    {
                        button.State = selectedPlaceholderEntry.NoPar ? MsoButtonState.msoButtonDown : MsoButtonState.msoButtonUp;
                    }

                    if (buttonType == CommandBarButtonType.PersonOnlyButton)
                    {
                        button.State = selectedPlaceholderEntry.PersonOnly ? MsoButtonState.msoButtonDown : MsoButtonState.msoButtonUp;
                    }

                    if (buttonType == CommandBarButtonType.YearOnlyButton)
                    {
                        button.State = selectedPlaceholderEntry.YearOnly ? MsoButtonState.msoButtonDown : MsoButtonState.msoButtonUp;
                    }
                }
            }
            else if (selectedKnowledgeItem != null && isTherePublication)
            {
                // Knowledge item layout: editing is blocked when the current selection range is
                // locked, and the other item buttons are hidden.
                var isRangeLocked = RangeUtility.IsLocked(WordEngine.Application.Selection.Range);
                foreach (CommandBarButton button in popup.Controls)
                {
                    if (!System.Enum.TryParse(button.Tag, out CommandBarButtonType buttonType)) continue;

                    switch (buttonType)
                    {
                        case CommandBarButtonType.AddOrEditSectionBibliography:
                            button.Visible = false;
                            break;
                        case CommandBarButtonType.DeleteSectionBibliography:
                            button.Visible = false;
                            break;
                        case CommandBarButtonType.EditKnowledgeItemButton:
                            button.Visible = true;
                            button.Enabled = !isRangeLocked && isTherePublication && !GarvetroBridge.HasModalDialogOpen;
                            break;
                        case CommandBarButtonType.RefreshKnowledgeItemButton:
                            // Refresh is always hidden in this layout, even though it is in the
                            // same menu group as the edit button.
                            button.Visible = false;
                            break;
                        case CommandBarButtonType.ManualButton:
                            button.Visible = true;
                            break;
                        case CommandBarButtonType.ShowPaneButton:
                            button.Visible = true;
                            button.Caption = WordEngine.ActiveDocumentWrapper.PublicationPaneVisible ? Resources.WordAddIn.CommandBar_HidePublicationPane : Resources.WordAddIn.CommandBar_ShowPublicationPane;
                            break;
                        default:
                            button.Visible = false;
                            break;
                    }
                }
            }
            else
            {
                // General layout, used when nothing relevant is selected or the document is not in
                // a known project. Only the section bibliography, manual and pane buttons can
                // appear, and the rest are hidden.
                foreach (CommandBarButton button in popup.Controls)
                {
                    if (!System.Enum.TryParse(button.Tag, out CommandBarButtonType buttonType)) continue;

                    switch (buttonType)
                    {
                        case CommandBarButtonType.AddOrEditSectionBibliography:
                            if (wd == null) //Word ile bağlantı kapalı mı?
                            {
                                button.Visible = false;
                            }
                            else
                            {
                                button.Visible = wd._project != null; //Garvetro aktif projesinde dokuman açık mı?

                                if (button.Visible)
                                {
                                    // The button stays visible but is disabled when the
                                    // publication's citation style suppresses bibliographies.
                                    button.Enabled = !wd.Publication.CitationStyle.BibliographyRuleSet.SuppressBibliography;

                                    // Hidden when the selection is outside the main text story,
                                    // such as in a header or footnote, or sits directly inside the
                                    // content control tagged GarvetroBibliography.
                                    if (WordEngine.Application.Selection.Range.StoryType != WdStoryType.wdMainTextStory ||
                                        (WordEngine.Application.Selection.Range.ParentContentControl != null && WordEngine.Application.Selection.Range.ParentContentControl != null &&
                                        WordEngine.Application.Selection.Range.ParentContentControl.Tag == "GarvetroBibliography"))
                                    {
                                        button.Visible = false;
                                    }
                                    else if (WordEngine.Application.Selection.Range.ParentContentControl != null && WordEngine.Application.Selection.Range.ParentContentControl.Tag == "GarvetroSectionBibliography")
                                    {
                                        // Inside a section bibliography content control the same
                                        // button offers editing; anywhere else in the main text it
                                        // offers adding.
                                        button.Caption = Resources.WordAddIn.EditSectionBibliography;
                                    }
                                    else
                                    {
                                        button.Caption = Resources.WordAddIn.AddSectionBibliography;
                                    }
                                }
                            }

                            break;
                        // Delete only appears when the selection is in the main text story and
                        // directly inside a GarvetroSectionBibliography content control;
                        // everywhere else it is hidden.
                        case CommandBarButtonType.DeleteSectionBibliography:
                            if (wd == null) //Word ile bağlantı kapalı mı?
                            {
                                button.Visible = false;
                            }
                            else
                            {
                                button.Visible = wd._project != null; //Garvetro aktif projesinde dokuman açık mı?

                                if (button.Visible)
                                {
                                    if (WordEngine.Application.Selection.Range.StoryType != WdStoryType.wdMainTextStory ||
                                        (WordEngine.Application.Selection.Range.ParentContentControl != null && WordEngine.Application.Selection.Range.ParentContentControl != null &&
                                        WordEngine.Application.Selection.Range.ParentContentControl.Tag == "GarvetroBibliography"))
                                    {
                                        button.Visible = false;
                                    }
                                    else if (WordEngine.Application.Selection.Range.ParentContentControl != null && WordEngine.Application.Selection.Range.ParentContentControl.Tag == "GarvetroSectionBibliography")
                                    {
                                        button.Caption = Resources.WordAddIn.DeleteSectionBibliography;
                                        button.Visible = true;
                                    }
                                    else
                                    {
                                        button.Visible = false;
                                    }
                                }
                            }
                            break;
                        // The manual button is visible in every layout.
                        case CommandBarButtonType.ManualButton:
                            button.Visible = true;
                            break;
                        case CommandBarButtonType.ShowPaneButton:
                            if (wd == null) //Word ile bağlantı kapalı mı?
                            {
                                button.Visible = false;
                            }
                            else
                            {
                                button.Visible = true;
                                button.Caption = WordEngine.ActiveDocumentWrapper.PublicationPaneVisible ? Resources.WordAddIn.CommandBar_HidePublicationPane : Resources.WordAddIn.CommandBar_ShowPublicationPane;
                            }
                            break;
                        default:
                            button.Visible = false;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Hooks or unhooks the click of one button.
        /// </summary>
        private void Observe(CommandBarButton button, bool start)
        {
            if (start)
                button.Click += CommanBarButton_Click;
            else
                button.Click -= CommanBarButton_Click;
        }

        /// <summary>
        /// Does nothing without subscribers, so Word's default handling then runs. If an earlier
        /// handler already set cancelDefault, this handler also returns without raising the event.
        /// </summary>
        private void CommanBarButton_Click(CommandBarButton ctrl, ref bool cancelDefault)
        {
            if (Click == null) return;
            if (cancelDefault) return;

            // From here on Word's default handling is cancelled, even when the tag then fails to
            // parse and no event is raised.
            cancelDefault = true;

            if (System.Enum.TryParse(ctrl.Tag, out CommandBarButtonType buttonType))
            {
                OnClick(ctrl, new CommandBarButtonClickEventArgs(buttonType));
            }
        }
    }
}
