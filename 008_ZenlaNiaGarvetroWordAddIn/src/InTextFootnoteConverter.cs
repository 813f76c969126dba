/*
 * Moves citation placeholder content controls between body text and footnotes, in the direction
 * set on Direction. Convert snapshots every placeholder and then walks them by index. In footnote
 * mode, each placeholder outside a footnote is cut into a new footnote anchored just before it,
 * and an associated next placeholder can join it. In the other mode, footnotes that hold only
 * placeholders are emptied back into the text at the reference mark. Progress from the VBA bridge
 * is forwarded while the wrapper status shows conversion, and the finally block always detaches
 * the handler, sends "CLOSE" and resets the status.
 */
using Microsoft.Office.Interop.Word;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Garvetro.Citations;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ZenlaNia.Garvetro.WordAddIn
{
  internal class InTextFootnoteConverter : CitationConverter
  {
    internal InTextFootnoteConverterDirection Direction
    {
      get;
      set;
    } = InTextFootnoteConverterDirection.None;

    internal InTextFootnoteConverter(DocumentWrapper wrapper) : base(wrapper) { }


    internal override void Convert(Document document)
    {
      // The default None throws here, before the handler is attached or the status changes, so
      // Direction must be set before calling.
      if (Direction == InTextFootnoteConverterDirection.None) throw new NotSupportedException();
      var progressHandler = new EventHandler<ProgressChangedEventArgs>((s, e) =>
      {
        OnProgress(e);
      });
      VBABridge.ConvertProgressChanged += progressHandler;
      try
      {
        DocumentWrapper.Status = DocumentWrapperStatus.ConvertCitations;
        OnProgress(new ProgressChangedEventArgs(-1, Resources.WordAddIn.ConvertCitationsProgress));
        var fields = new List<WordField>();
        // The list is fixed before any edits, so cutting and pasting does not shift it; i is
        // advanced by hand to skip placeholders that moved together with a neighbour.
        var placeholders = document.GetAllContentControls().Where(cc => cc.IsGarvetroPlaceholder()).ToList();
        var placeholdersCount = placeholders.Count;
        for (var i = 0; i < placeholders.Count; i++)
        {
          var placeholder = placeholders[i];
          document.Application.ScreenRefresh();
          if (Direction == InTextFootnoteConverterDirection.Footnote)
          {
            if (placeholder.Range.StoryType != WdStoryType.wdFootnotesStory)
            {
              // A placeholder with nothing before it in its story is left where it is.
              var before = placeholder.Range.Previous();
              if (before != null)
              {
                var wordPlaceholder = DocumentWrapper.Publication.WordPlaceholders.FindTag(placeholder.Tag);
                placeholder.Cut();
                var footnote = before.Footnotes.Add(before);
                footnote.Range.Paste();

                // A single space just before the new reference mark is removed, so the mark sits
                // directly against the preceding text.
                var reference = footnote.Reference.Previous(WdUnits.wdCharacter, 1);
                if (reference?.Text == " ") reference.Text = "";
                // The count check ensures that placeholders[i + 1] exists.
                if (wordPlaceholder is object && !string.IsNullOrEmpty(wordPlaceholder.AssociateWithPlaceholderTag) && placeholdersCount > (i + 1))
                {
                  var associateWithPlaceholder = DocumentWrapper.Publication.WordPlaceholders.FindTag(wordPlaceholder.AssociateWithPlaceholderTag);
                  if (associateWithPlaceholder is object)
                  {
                    // If our placeholder has an AssociateWithPlaceholderTag
                    // and this tag is the next placeholder
                    // we want to add this placeholder after a space and a tiny bit delamination (also just a space).
                    var nextPlaceholder = placeholders[i + 1];
                    // The two are merged only when the associated tag belongs to the very next
                    // placeholder in the list.
                    if (nextPlaceholder.Tag != associateWithPlaceholder.Tag) continue;
                    nextPlaceholder.Cut();
  

                    footnote.Range.Collapse(WdCollapseDirection.wdCollapseEnd);
                    footnote.Range.InsertAfter("  "); // Two spaces
                    footnote.Range.Select();

                    var selection = document.Application.Selection;
                    // The last character of the two spaces is selected and then replaced by the
                    // paste, so exactly one space is left between the two citations.
                    document.Application.Selection.SetRange(footnote.Range.End - 1, footnote.Range.End);
                    document.Application.Selection.Paste();
                    selection.Select();
                    
                    // Skip next placeholder
                    i++;
                  }
                }
              }
            }
          }
          else
          {
            if (placeholder.Range.StoryType == WdStoryType.wdFootnotesStory)
            {
              // Word collections are 1-based, so this is the first footnote touching the
              // placeholder.
              var footnote = placeholder.Range.Footnotes[1];
              var text = footnote.Range.Text.Trim();
              // Exclude all Garvetro Placeholders
              var garvetroPlaceholders = new List<ContentControl>();
              foreach (ContentControl contentControl in footnote.Range.ContentControls)
              {
                var cc_text = contentControl.Range.Text;
                // Leading control texts are stripped in turn; for example, with footnote text "A
                // B" and controls "A" and "B", "A B" becomes "B" and then "", so the footnote is
                // converted.
                if (text.StartsWith(cc_text)) text = text.Remove(0, cc_text.Length).Trim();
                garvetroPlaceholders.Add(contentControl);
              }
              // If no text is left we have a Footnote thats only contains Garvetro placeholders.
              if (text.Length > 0) continue;
              var reference = footnote.Reference;
              // The cut spans from the start of the first control to the end of the last one.
              footnote.Range.SetRange(garvetroPlaceholders[0].Range.Start, garvetroPlaceholders[garvetroPlaceholders.Count - 1].Range.End);
              footnote.Range.Cut();
              reference.Paste();
              // This skips the other placeholders of this footnote, which are expected to be the
              // next entries in the list.
              i += ((garvetroPlaceholders.Count - 1));
              try
              {
                // Failures when deleting the reference mark are ignored.
                footnote.Reference.Delete();
              }
              catch { }
            }
          }
        }
        OnProgress(new ProgressChangedEventArgs(fields.Count(), "MAX"));
      }
      catch (Exception ex)
      {
        // Errors are logged and swallowed, so the caller never sees the conversion fail.
        Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
      }
      finally
      {
        VBABridge.ConvertProgressChanged -= progressHandler;
        OnProgress(new ProgressChangedEventArgs(-1, "CLOSE"));
        DocumentWrapper.Status = DocumentWrapperStatus.None;
      }
    }

    /// <summary>
    /// Conversion always asks for confirmation first.
    /// </summary>
    internal override bool ShowConvertConfirmMessage()
    {
      return true;
    }
  }
}
