using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Controls;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Garvetro.WordAddIn.Properties;
using ZenlaNia.Collections;
using ZenlaNia.Controls;
using ZenlaNia.Resources;
using ZenlaNia.WordProcessing;
using System;
using System.IO.Compression;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Application = Microsoft.Office.Interop.Word.Application;
using Task = System.Threading.Tasks.Task;
using static ZenlaNia.Garvetro.WordAddIn.Interop.TaskResult;
using Range = Microsoft.Office.Interop.Word.Range;
using System.Xml.Linq;
using Column = Microsoft.Office.Interop.Word.Column;
using ZenlaNia.Garvetro.WordAddIn.Settings;

namespace ZenlaNia.Garvetro.WordAddIn
{
	public partial class DocumentWrapper
	{
		#region Methods

		#region SaveAs...

		//Save the document without Garvetro placeholders 
		private bool SaveWithoutFields(bool convertFieldsToPlaceholder)
		{
			//SaveAs
			if (!SaveAs())
				return false;

			// Save SubDocuments
			var isSubdocumentSource = Document.Subdocuments != null && Document.Subdocuments.Count > 0;
			// Subdocuments are expanded and saved into the copy, then their links are removed, so
			// the saved copy holds their text itself.
			if (isSubdocumentSource)
			{
				// If expanding fails, the method stops before any field is touched.
				if (!DocumentUtility.ExpandSubdocumentsSave(Document))
					return false;

				foreach (Subdocument subDocument in Document.Subdocuments)
					subDocument.Delete();

				//Save document
				Document.Save();
			}

			//Refresh Word UI
			RefreshWordUI();

			if (!convertFieldsToPlaceholder)
			{
				//Try to unlink the CITATIONSLIST-field and all field-based section bibliographies.
				try
				{
					//The CITATIONSLIST-field is the first field within the document.
					var citationsList = Interop.DocumentUtility.RunMacro<Field>(Document, WordMacro.GetHeadLineNumber);
					if (citationsList != null)
					{
						//Before unlinking the field, store the result-range for autoformat.
						var result = citationsList.Result;
						// Deleting the content control while keeping its contents must happen
						// before Unlink, and the stored result range is formatted afterwards, so
						// the list stays as text.
						result.ParentContentControl.Delete(false);
						citationsList.Unlink();
						result.AutoFormat();
					}

					//Unlink all field-based section bibliographies.
					foreach (var sectionBibliography in Publication.SectionBibliographies)
					{
						// A locked content control would refuse the unlink and delete below, so
						// its lock is lifted first.
						sectionBibliography.ContentControl.LockContents = false;

						// bug 6405: unlink field, this will keep auto-formatting
						sectionBibliography.ContentControl.Range.Fields[1].Unlink();
						// The order is unlink, then autoformat, then delete the control with
						// contents kept, so the bibliography text stays in the document as
						// formatted text.
						sectionBibliography.ContentControl.Range.AutoFormat();
						sectionBibliography.ContentControl.Delete(false);
					}
				}
				catch (Exception exception)
				{
					// Failures here are only tracked, so the remaining placeholders are still
					// converted and the save goes on.
					Telemetry.TrackException(exception);
				}

				//At last, convert all (further) placeholders into pure text.
				new PlaceholderToTextConverter(this).ConvertToStaticText(Publication.WordPlaceholders.ToList());
			}
			else
			{
				//Try to delete the CITATIONSLIST-field and all field-based section bibliographies.
				try
				{
					//The CITATIONSLIST-field is the first field within the document.
					var citationsList = Interop.DocumentUtility.RunMacro<Field>(Document, WordMacro.GetHeadLineNumber);
					// With tagged output, the list and section bibliographies are removed together
					// with their contents rather than kept as text.
					if (citationsList != null)
						citationsList.Result.ParentContentControl.Delete(true);

					//Delete all field-based section bibliographies.
					foreach (var sectionBibliography in Publication.SectionBibliographies)
						sectionBibliography.ContentControl.Delete(true);
				}
				catch (Exception exception)
				{
					// Failures here are only tracked, so the remaining placeholders are still
					// converted to tagged text.
					Telemetry.TrackException(exception);
				}

				//At last, convert all (further) placeholders into tagged text.
				new PlaceholderToTextConverter(this).ConvertToTaggedText(Publication.WordPlaceholders.ToList());
			}

			//Remove Garvetro properties
			Interop.DocumentUtility.RemoveAllGarvetroDocumentProperties(Document);

			// Clear undo history will prevent an exception thrown when a user removes an empty paragraph at the end of the document.
			// Do break the "Undo" operations belonging to the publishing process.
			Document.UndoClear();
			// This second save writes the converted copy; SaveAs has already moved the document to
			// the new file name, so the manuscript itself is not overwritten.
			Document.Save();

			//Close pane
			ShowPane(false, PublicationPaneWorkspace.Reference);
			// The converted copy no longer belongs to the add-in, so the wrapper is closed and the
			// pane state is stored as hidden.
			Close(false);

			//Store Word doc var
			WordEngine.Settings.PublicationPaneVisible = false;
			UIController.RefreshControl(RibbonControlIdentifier.Garvetro_PublicationPaneButton);

			// True only once SaveAs succeeded and the copy was converted and saved; a cancelled
			// dialog or failed expansion returns false before anything changes.
			return true;
		}

		//Save the document without Garvetro placeholders
		private bool SaveWithoutFieldsWithHyperlinks()
		{
			//SaveAs
			if (!SaveAs())
				return false;

			// Save SubDocuments
			var isSubdocumentSource = Document.Subdocuments != null && Document.Subdocuments.Count > 0;
			// Subdocuments are expanded into the copy and their links removed before any content
			// control is processed.
			if (isSubdocumentSource)
			{
				if (!DocumentUtility.ExpandSubdocumentsSave(Document))
					return false;

				foreach (Subdocument subDocument in Document.Subdocuments)
					subDocument.Delete();

				//Save document
				Document.Save();
			}

			//Refresh Word UI
			RefreshWordUI();

			//Suspend events
			SuspendEvents();

			//Core loop: remove all content controls.
			foreach (ContentControl contentControl in ContentControlUtility.GetAllContentControls(Document))
			{
				//Remove citation
				if (contentControl.Tag?.StartsWith("GarvetroPlaceholder#") ?? false)
				{
					contentControl.Delete(false);
					continue;
				}

				//Remove bibliography
				if ((contentControl.Tag?.StartsWith("GarvetroBibliography") ?? false) ||
					(contentControl.Tag?.StartsWith("GarvetroSectionBibliography") ?? false))
				{
					//has normal hyperlink field -> break by assigning static text
					contentControl.LockContents = false;
					// Bibliography controls hold a field; unlinking it turns the contents into
					// static text before the control is removed with its contents kept.
					contentControl.Range.Fields[1].Unlink();
					contentControl.Delete(false);
				}
			}

			//Prepare final cleanup of the document.
			Interop.DocumentUtility.UnlinkAllFieldsWithHyperlinks(Document);

			//Remove Garvetro properties
			Interop.DocumentUtility.RemoveAllGarvetroDocumentProperties(Document);

			// Clear undo history will prevent an exception thrown when a user removes an empty paragraph at the end of the document.
			// Do break the "Undo" operations belonging to the publishing process.
			Document.UndoClear();
			// Writes the converted copy under the name chosen in SaveAs.
			Document.Save();

			//Close pane
			ShowPane(false, PublicationPaneWorkspace.Reference);
			Close(false);

			//Store Word doc var
			WordEngine.Settings.PublicationPaneVisible = false;
			UIController.RefreshControl(RibbonControlIdentifier.Garvetro_PublicationPaneButton);

			return true;
		}

		//Creates a new Task to run FormatPublicationSave() after a delay of 2000ms.
		//Avoids multible FormatPublicationSave()-calls when the user adds/removes a lot pins.
		//FormatPublicationSave() allways checks IsFormatPublicationPending()
		private void StartFormatPublicationTask()
		{
			// The counter debounces requests: each call adds one and each continuation removes one
			// after 2000 ms, so only the continuation that brings it back to zero queues work.
			// Five quick calls give five continuations, and only the last one, at zero, goes on.
			try
			{
				//Increase counter for delayed Tasks
				_formatPublicationTaskCounter++;

				//Delay 2000ms and call FormatPublicationSave as soon as Task gets execute
				_formatPublicationTask = Task.Delay(2000).ContinueWith(r =>
				{
					//Decrease counter for delayed Tasks
					_formatPublicationTaskCounter--;

					//Skip work if another FormatPublication request was sent.
					if (_formatPublicationTaskCounter > 0 || WordEnigneTaskPool.IsFormatPublicationPending)
						return;

					//Set IsFormatPublicationPending to temporarily prevent FormatPublicationSave()
					WordEnigneTaskPool.IsFormatPublicationPending = true;
					//Add Action to TaskPool
					WordEnigneTaskPool.QueueFormatPublicationTask(() => FormatPublicationSave(true, null));
				});
			}
			catch (Exception exception)
			{
				Telemetry.TrackException(exception);
				// A failure while scheduling resets the counter so later requests are not blocked
				// by a count that no continuation will ever decrease.
				_formatPublicationTaskCounter = 0;
			}
		}

		public override string ToString()
		{
			return Name;
		}
		#endregion

		#region ShakeWindow()

		void ShakeWindow()
		{
			//Do not shake window if Word is maximized (start shaking out of display) 
			if (Document.ActiveWindow.WindowState == WdWindowState.wdWindowStateMaximize)
				return;

			// Eight steps of 5 points, alternating right and left, leave the window where it
			// started.
			var counter = 8;
			while (counter > 0)
			{
				if ((counter % 2) == 0)
					Document.ActiveWindow.Left += 5;
				else
					Document.ActiveWindow.Left -= 5;
				counter--;
				System.Threading.Thread.Sleep(35);
			}
		}
		#endregion

		#region SaveAs

		//adapted from: https://stackoverflow.com/a/48420546
		internal bool SaveAs()
		{
			try
			{
				//Save document first
				if (!Document.Saved)
					Document.Save();

				//SaveAs dialog
				var fileDialog = WordEngine.Application.FileDialog[MsoFileDialogType.msoFileDialogSaveAs];
				var fileDialogFilters = new List<FileDialogFilter>();

				//display only office docs from: e.g. https://support.microsoft.com/en-gb/help/29695/list-of-file-name-extensions-in-office-365
				foreach (FileDialogFilter filter in fileDialog.Filters)
				{
					// Only filters whose extensions contain ".doc" are kept, which also matches
					// ".docx" and ".docm".
					if (filter.Extensions.ToLowerInvariant().IndexOf(".doc") == -1)
						continue;

					fileDialogFilters.Add(filter);
				}

				//Try to read current path from Document
				string initialDirectory = null;

				try
				{
					// Unsaved documents may have no usable path; the dialog then opens without an
					// initial directory.
					initialDirectory = new FileInfo(Document.FullName).DirectoryName;
				}
				catch
				{
					//Do nothing
				}

				//Only display *.docs
				using (var saveFileDialog = new SaveFileDialog())
				{
					saveFileDialog.Filter = fileDialogFilters.Select(item => $"{item.Description} ({item.Extensions})|{item.Extensions}").ToString("|");
					if (initialDirectory != null)
					{
						saveFileDialog.InitialDirectory = initialDirectory;
					}
					saveFileDialog.RestoreDirectory = true;

					// Cancelling the dialog leaves the document unchanged and returns false.
					if (saveFileDialog.ShowDialog(DocumentWindow) != DialogResult.OK)
						return false;

					//Prevent SaaveAs on same file
					if (Path.Combine(Document.Path, Document.Name).Equals(saveFileDialog.FileName, StringComparison.OrdinalIgnoreCase))
					{
						WordEngine.ShowInformationMsgBox(Strings.CannotOverwriteManuscript, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}

					//Save document with SaveAs2() if Word2010 or higher
					if (Interop.ApplicationUtility.IsWord2010OrHigher(WordEngine.Application))
					{
						//Bug: https://support.office.com/en-us/article/wdsaveformat-enumeration-word-6bada191-e312-9430-1167-cd9686cbb59b#ID0EAABAAA=Word_2010_and_later (16)
						SaveAs2(saveFileDialog.FileName);
					}
					else//Save document in doc format
						Document.SaveAs(saveFileDialog.FileName);
				}
			}
			catch (Exception exception)
			{
				//Ignore exception thrown by ActiveDialog: Cancel
				if (exception is System.Runtime.InteropServices.COMException comException)
					if (comException.ErrorCode == -2146824090)
						return false;

				// Any other failure is shown to the user and reported as not saved, so callers
				// stop before converting fields.
				Telemetry.TrackException(exception);
				WordEngine.ShowInformationMsgBox(exception.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		//Save in Word ≥ 2010 format
		//https://stackoverflow.com/a/54353663
		private void SaveAs2(string fileName)
		{
			//Saving the file in the format WordOpenXMLDocument (16)
			//Bug: https://support.office.com/en-us/article/wdsaveformat-enumeration-word-6bada191-e312-9430-1167-cd9686cbb59b#ID0EAABAAA=Word_2010_and_later
			dynamic doc = Document;
			// Called late-bound through dynamic so the call compiles against interop types that
			// lack SaveAs2; the format is passed as its integer value.
			doc.SaveAs2(fileName, (int)WdSaveFormat.wdFormatDocumentDefault);
		}
		#endregion

		internal void ShowPane(bool visible, PublicationPaneWorkspace workspace = PublicationPaneWorkspace.Reference)
		{
			if (WordEngine.IsUnitTest)
				return;

			//IAppService.CreatePane() was never called during Connect.Startup(). Do not try to create the first Taskpane after Startup event 
			if (WordEngine.Connect.TaskPaneFactory == null)
			{
				// Without a factory no pane can be created, so the call is only logged and
				// ignored.
				Telemetry.TrackTrace("Connect.TaskPaneFactory is null", SeverityLevel.Warning);
				return;
			}

			try
			{
				//Prevent repeating TaskPane creation / failures if TaskPane was created with exception before (see additional comment below)
				if (_taskPaneCreateException != null)
					return;

				//Show or Hide pane
				TaskPane.Visible = visible;

				// Workaround: Stop VBA events (exception: Adderess does not exist)
				//Disable observe of both Application and current DocumentWindow
				if (visible == false)
					VBABridge.Observe(Document, false, false, false);//Observe with arguments so we can enable them by simply call Observe()

				//Activate publicationPane after Document.ActiveWindow is valid
				if (PublicationPane.Visible && PublicationPane.IsHandleCreated)
				{
					// The workspace is only switched once the pane is visible and its handle
					// exists.
					PublicationPane.SelectedWorkspace = workspace;
				}
			}
			catch (Exception exception)
			{
				WordEngine.ShowExceptionDialog(exception);
				Telemetry.TrackException(exception, SeverityLevel.Error);

				//Set TaskPane to null to make sure we try to recreate the taskpane again
				_taskPane = null;
				//Remember exception to avoid endless taskpane Creation (or exception-) loop
				_taskPaneCreateException = exception;
			}
		}

		/// <summary>
		/// Transforms the citations in this document.
		/// </summary>
		/// <param name="action">The action to perform.</param>
		internal void Transform(TransformAction action)
		{
			// The preview warning is shown once per wrapper, on the first transform.
			if (_showPreviewWarningMessage)
			{
				_showPreviewWarningMessage = false;
				WordEngine.ShowPreviewWarning();
			}

			switch (action)
			{
				case TransformAction.GarvetroFieldsToPlainTextWithHyperlinks:
					SaveWithoutFieldsWithHyperlinks();
					break;

				//Base function
				case TransformAction.GarvetroFieldsToPlainTextWithoutTaggedPlaceholders:
					SaveWithoutFields(false);
					break;

				//Do other stuff before basic transform function is called
				case TransformAction.GarvetroPlaceholderFieldsToGarvetroContentControls:
					ConvertCitationsAssistant.ConvertGarvetroPlaceholderFields(this);
					break;

				//Base function
				case TransformAction.GarvetroFieldsToPlainTextWithTaggedPlaceholders:
					SaveWithoutFields(true);
					break;
				//Base function
				case TransformAction.GarvetroFieldsChangeLocation_Footnote:
					ConvertCitationsAssistant.ChangeFieldLocation(this, true);
					break;
				//Base function
				case TransformAction.GarvetroFieldsChangeLocation_InText:
					ConvertCitationsAssistant.ChangeFieldLocation(this, false);
					break;

				//Do other stuff before basic transform function is called
				case TransformAction.EndNoteFieldsToGarvetroFields:
					ConvertCitationsAssistant.ConvertEndNoteCitations(this);
					break;

				//Do other stuff before basic transform function is called
				case TransformAction.MendeleyFieldsToGarvetroFields:
					ConvertCitationsAssistant.ConvertMendeleyCitations(this);
					break;

				//Do other stuff before basic transform function is called
				case TransformAction.ZoteroFieldsToGarvetroFields:
					ConvertCitationsAssistant.ConvertZoteroCitations(this);
					break;
			}
		}
		internal void UpdateActiveBibliographyGroupingSet(BibliographyGroupingSet set, bool refreshPublication = false)
		{
			Project.ProjectSettings.ActiveBibliographyGroupingSet = set;
			// A null set is stored as an empty Guid and an empty name, which
			// UpdateBibliographyGroupingSets reads as "no active set".
			if (set == null)
			{
				DocumentProperties.ActiveBibliographyGroupingSetId = Guid.Empty.ToString();
				DocumentProperties.ActiveBibliographyGroupingSetName = string.Empty;
			}
			else
			{
				DocumentProperties.ActiveBibliographyGroupingSetId = set.Id.ToString();
				DocumentProperties.ActiveBibliographyGroupingSetName = set.Name;
			}

			UIController.RefreshControl(RibbonControlIdentifier.Garvetro_BibliographyGroupingSetsDropDown);

			if (refreshPublication)
				FormatPublicationSave(false);
		}
		internal void UpdateBibliographyGroupingSets(NotificationCollection<BibliographyGroupingSet> sets, bool refreshPublication = false)
		{
			Project.ProjectSettings.BibliographyGroupingSets = sets;
			// An empty stored name means no active set, so the Guid is not parsed in that case.
			if (!string.IsNullOrEmpty(DocumentProperties.ActiveBibliographyGroupingSetName))
			{
				// The set is matched by Id first and, failing that, by name ignoring case, so a
				// set that was recreated with a new Id is still found.
				var id = Guid.Parse(DocumentProperties.ActiveBibliographyGroupingSetId);
				var set = Project.ProjectSettings.BibliographyGroupingSets.FirstOrDefault(i => i.Id == id);

				if (set == null)
					set = Project.ProjectSettings.BibliographyGroupingSets.FirstOrDefault(i => string.Equals(i.Name,
						DocumentProperties.ActiveBibliographyGroupingSetName, StringComparison.InvariantCultureIgnoreCase));

				if (set != null)
				{
					DocumentProperties.ActiveBibliographyGroupingSetId = set.Id.ToString();
					DocumentProperties.ActiveBibliographyGroupingSetName = set.Name;
				}
				else
				{
					// When no set matches, the document properties are reset to the "no active
					// set" values.
					DocumentProperties.ActiveBibliographyGroupingSetId = Guid.Empty.ToString();
					DocumentProperties.ActiveBibliographyGroupingSetName = string.Empty;
				}
				Project.ProjectSettings.ActiveBibliographyGroupingSet = set;
			}

			UIController.RefreshControl(RibbonControlIdentifier.Garvetro_BibliographyGroupingSetsDropDown);

			// Publication is only reformatted when a set is still active after matching.
			if (Project.ProjectSettings.ActiveBibliographyGroupingSet != null && refreshPublication)
				FormatPublicationSave(false);
		}

		#endregion
	}
}
