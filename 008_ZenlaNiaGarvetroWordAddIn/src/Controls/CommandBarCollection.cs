/*
 * Wraps named Word command bars in CommandBarPopupEx objects and relays clicks from all of them
 * through one Click event. Initialize adds five bars inside a template customization bracket.
 * Update hands the placeholder entry or linked knowledge item under the current range to every
 * wrapper. Delete unhooks and deletes the wrappers. Localize and Update save the add-in template
 * when they finish, even when an exception occurs.
 */
using Microsoft.Office.Core;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using WCore = Microsoft.Office.Core;
using WWord = Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn.Controls
{
    internal class CommandBarCollection : List<CommandBarPopupEx>
    {
        internal event EventHandler<CommandBarButtonClickEventArgs> Click;

        /// <summary>
        /// Forwards the original sender, so subscribers see which popup was clicked.
        /// </summary>
        private void OnClick(object sender, CommandBarButtonClickEventArgs e)
        {
            if (Click != null) Click(sender, e);
        }

        #region Constructors

        internal CommandBarCollection()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Looks the bar up by name in Word's CommandBars collection. An exception here propagates
        /// to the caller.
        /// </summary>
        internal void Add(string commandbarName)
        {
            var commandbar = WordEngine.Application.CommandBars[commandbarName];
            Add(commandbar);
        }

        /// <summary>
        /// Each popup is subscribed and localized before it joins the list. The popup also receives
        /// this collection.
        /// </summary>
        private void Add(CommandBar commandbar)
        {
            var popup = new CommandBarPopupEx(commandbar, this);
            Observe(popup, true);
            popup.Localize();
            Add(popup);
        }

        /// <summary>
        /// Swallows every exception, and the attribute extends this to corrupted-state exceptions.
        /// An exception ends the loop, so popups after the failing one stay subscribed and are not
        /// deleted.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        internal void Delete()
        {
            try
            {
                foreach (var popup in this)
                {
                    Observe(popup, false);
                    popup.Delete();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Customization is always ended in the finally. An exception stops the remaining
        /// additions, so if "Spelling" fails, Fields and Footnotes stay added while Text and
        /// Hyperlink Context Menu are skipped.
        /// </summary>
        internal void Initialize()
        {
            try
            {
                WordAddInTemplate.BeginCustomization();
                Add("Fields");
                Add("Footnotes");
                Add("Spelling");
                Add("Text");
                Add("Hyperlink Context Menu");
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Warning);
            }
            finally
            {
                WordAddInTemplate.EndCustomization();
            }

        }

        internal void Localize()
        {
            try
            {
                // Iterates a copy of the list, so the list can change while items localize without
                // breaking enumeration.
                foreach (var item in this.ToList()) item.Localize();
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex, SeverityLevel.Error);
            }
            finally
            {
                WordAddInTemplate.Save();
            }

        }

        private void Observe(CommandBarPopupEx popup, bool start)
        {
            if (start)
            {
                popup.Click += OnClick;
            }
            else
            {
                popup.Click -= OnClick;
            }
        }

        /// <summary>
        /// With no active document, every popup receives (null, null). Otherwise the knowledge item
        /// is looked up only when no placeholder entry was found, so at most one of the two
        /// arguments is non-null. Exceptions propagate, but the template is still saved in the
        /// finally, including on the early return.
        /// </summary>
        internal void Update(WWord.Range activeRange)
        {
            try
            {
                if (WordEngine.ActiveDocumentWrapper == null)
                {
                    ForEach(item => item.Update(null, null));
                    return;
                }

                var selctedPlaceholderEntry = RangeUtility.GetPlaceholderEntry(activeRange, WordEngine.ActiveDocumentWrapper.Publication);
                KnowledgeItem selectedKnowledgeItem = null;
                if (selctedPlaceholderEntry == null)
                {
                    selectedKnowledgeItem = ZenlaNia.Garvetro.Citations.RangeUtility.GetLinkedGarvetroEntity(activeRange, WordEngine.ActiveDocumentWrapper.Project) as KnowledgeItem;
                }
                ForEach(item => item.Update(selctedPlaceholderEntry, selectedKnowledgeItem));
            }
            finally
            {
                WordAddInTemplate.Save();
            }
        }

        #endregion
    }
}
