/*
 * Runs a citation conversion on the active Word document. Each entry method builds one kind of
 * CitationConverter and passes it to Convert. Convert asks for confirmation and a SaveAs, then
 * marks the document busy and suspends events. It prepares the view and selection and pauses
 * revision tracking. The converter then runs on a BackgroundWorker behind a modal progress dialog.
 * Afterwards Convert saves, splits some placeholders, formats the publication and clears undo.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.WordAddIn.Forms;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using ZenlaNia.Resources;

namespace ZenlaNia.Garvetro.WordAddIn
{
	internal static class ConvertCitationsAssistant
	{
		internal static void ChangeFieldLocation(DocumentWrapper documentWrapper, bool footnote)
		{
			InTextFootnoteConverter itf = new InTextFootnoteConverter(documentWrapper);
			// A true footnote flag converts to footnotes; false converts to in-text citations.
			itf.Direction = footnote ? InTextFootnoteConverterDirection.Footnote : InTextFootnoteConverterDirection.InText;
			Convert(itf);
		}

		internal static void ConvertGarvetroPlaceholderFields(DocumentWrapper documentWrapper)
		{
			Convert(new GarvetroPlaceholderFieldsConverter(documentWrapper));
		}

		internal static void ConvertEndNoteCitations(DocumentWrapper documentWrapper)
		{
			Convert(new EndNoteCitationConverter(documentWrapper));
		}

		internal static void ConvertMendeleyCitations(DocumentWrapper documentWrapper)
		{
			Convert(new MendeleyCitationConverter(documentWrapper));
		}

		internal static void ConvertZoteroCitations(DocumentWrapper documentWrapper)
		{
			Convert(new ZoteroCitationConverter(documentWrapper));
		}

		/// <summary>
		/// The converter is built from the wrapper it was given, but every step here acts on
		/// WordEngine.ActiveDocumentWrapper.
		/// </summary>
		internal static void Convert(CitationConverter citationConverter)
		{
			// Both early returns come before the try, so a declined confirmation or a failed
			// SaveAs leaves status and events untouched and triggers no final save.
			if (!citationConverter.ShowConvertConfirmMessage())
				return;
			
			if (!WordEngine.ActiveDocumentWrapper.SaveAs())
				return;

			try
			{
				// Busy is set before events are suspended, and the finally block resets it to None
				// whatever happens.
				WordEngine.ActiveDocumentWrapper.Status = DocumentWrapperStatus.Busy;
				WordEngine.ActiveDocumentWrapper.RefreshWordUI();

				// Suspend Events
				WordEngine.SuspendEvents();

				var doc = WordEngine.ActiveDocumentWrapper.Document;
				// Failures while preparing the view, subdocuments or selection are only logged as
				// warnings, and the conversion still goes ahead.
				try
				{
					DocumentViewUtility.ChangeViewTypeForConvertPlaceholders(doc.ActiveWindow.View);

					if (doc.IsMasterDocument)
					{
						doc.Subdocuments.Expanded = true;
						doc.Subdocuments.Delete();
					}

					// Moving the selection to the first page is best effort, so any error here is
					// ignored.
					try
					{
						object what = WdGoToItem.wdGoToPage;
						object which = WdGoToDirection.wdGoToFirst;
						object count = Type.Missing;
						object name = Type.Missing;
						doc.Application.Selection.GoTo(ref what, ref which, ref count, ref name);
						object wdCollapseEnd = Type.Missing;
						doc.Application.Selection.Collapse(ref wdCollapseEnd);
					}
					catch
					{
					}

					WordEngine.ActiveDocumentWrapper.RefreshWordUI();
				}
				catch (Exception exc)
				{
					Telemetry.TrackException(exc, severityLevel: SeverityLevel.Warning);
				}

				try
				{
					// Revision tracking is turned off only around the conversion, and the finally
					// block turns it back on even if the conversion throws.
					Interop.DocumentUtility.SuspendTrackRevisions(doc, true);

					using (var progressDialog = new ProgressDialog())
					{
						using var backgroundWorker = new BackgroundWorker
						{
						};
						citationConverter.Progress += progressDialog.ProgressChanged;
						// The worker thread writes this variable through the closure, and it is
						// read only after ShowDialog has returned.
						Exception conversionError = null;

						progressDialog.StartPosition = FormStartPosition.CenterParent;

						backgroundWorker.DoWork += new DoWorkEventHandler(delegate
						{
							try
							{
								citationConverter.Convert(WordEngine.ActiveDocumentWrapper.Document);
							}
							catch (Exception exc)
							{
								conversionError = exc;
							}
						});

						// The worker starts once the modal dialog is shown, which blocks here and
						// reports the converter's progress events (it drops those before it has its handle).
						progressDialog.Shown += delegate { backgroundWorker.RunWorkerAsync(); };
						// ShowDialog blocks until the dialog closes, so the error check below sees
						// the finished worker's result.
						progressDialog.ShowDialog(WordEngine.ActiveDocumentWrapper.DocumentWindow, Resources.WordAddIn.ConvertCitationsProgress);
						if (conversionError != null)
							ExceptionDispatchInfo.Capture(conversionError).Throw();
					}
				}
				finally
				{
					Interop.DocumentUtility.SuspendTrackRevisions(doc, false);
				}

				WordEngine.ActiveDocumentWrapper.Document.Save();

				// Finally maybe we need to split some placeholders
				try
				{
					// ToList takes a snapshot, so splitting placeholders does not change the
					// collection while it is being looped over.
					foreach(var placeholder in WordEngine.ActiveDocumentWrapper.Publication.WordPlaceholders.ToList())
					{
						// For example, two entries for the same reference, the first PersonOnly
						// and the second YearOnly, qualify. Three entries, or two different
						// references, do not.
						if (placeholder.Entries.Count == 2 &&
							placeholder.Entries[0].Reference == placeholder.Entries[1].Reference &&
							placeholder.Entries[0].PersonOnly &&
							placeholder.Entries[1].YearOnly)
						{
							WordEngine.ActiveDocumentWrapper.Publication.WordPlaceholders.SplitWordPlaceholder(placeholder);
						}
					}
				}
				catch (Exception exc)
				{
					Telemetry.TrackException(exc);
				}

				// Finally, format the publication
				WordEngine.ActiveDocumentWrapper.FormatPublication(true);
				// Undo is cleared so the conversion steps cannot be undone one by one.
				WordEngine.ActiveDocumentWrapper.ClearUndo();
			}
			catch (Exception exc)
			{
				Telemetry.TrackException(exc);
				WordEngine.ShowExceptionDialog(exc);
			}
			finally
			{
				// This also runs after a failure, so the document is saved in whatever state the
				// conversion left it.
				WordEngine.ActiveDocumentWrapper.Status = DocumentWrapperStatus.None;
				// Resume Events
				WordEngine.ResumeEvents();
				//Save the document on disk
				WordEngine.ActiveDocumentWrapper.Document.Save();
			}
		}
	}
}
