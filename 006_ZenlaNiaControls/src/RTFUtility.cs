/*
 * Extension methods that load RTF text into an Aspose.Words Document, rebuild it through
 * System.RtfUtility without its formatting or shapes, and return RTF text. Both string entry
 * points share a three-step load: a direct parse, a retry after rewriting a code-page token, then
 * a round trip through a RichTextBox.
 */
using System;
using System.Windows.Forms;
using Aspose.Words;
using Aspose.Words.Saving;
using ZenlaNia.ApplicationInsights;
using System.ComponentModel;
using StyleIdentifier = Aspose.Words.StyleIdentifier;

namespace ZenlaNia.Controls;

public static class RTFUtility
{
    public static Document StripRtfToDocument(this Document source)
    {
        var destination = System.RtfUtility.CreateDocument(false);
        var builder = new DocumentBuilder(destination) { ParagraphFormat = { StyleIdentifier = StyleIdentifier.Normal } };
        // Passed by reference to every node's call, so a change made while copying one node is
        // seen by the next.
        var firstParagraph = false;

        foreach (Node node in source.ChildNodes)
            System.RtfUtility.StripDocumentNode(node, builder, ref firstParagraph, false);

        // Runs once, after every node is copied, so trimming works on the finished document.
        System.RtfUtility.TrimBlankParagraphs(builder);

        return destination;
    }

    public static string StripRtf(this string rtf)
    {
        Document doc;
        try
        {
            using var stream = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(rtf));
            doc = new Document(stream);
        }
        catch (FileCorruptedException exception)
        {
            // Replace leaves the text unchanged if the ansicpg-535 token is absent.
            rtf = rtf.Replace("ansicpg-535", "ansicpg65001");
            try
            {
                using var stream = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(rtf));
                doc = new Document(stream);
            }
            catch
            {
                // Records the first parse failure, not the retry's.
                exception.TrackException();

                // The RichTextBox reparses the text and its Rtf getter emits new RTF to parse;
                // errors here are not caught.
                using var richTextBox = new RichTextBox();

                richTextBox.CreateControl();
                richTextBox.Rtf = rtf;

                using var stream = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(richTextBox.Rtf));
                doc = new Document(stream);
            }
        }

        return doc.StripRtf();
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string StripRtf(this Document source)
    {
        return System.RtfUtility.DocumentToRtf(source.StripRtfToDocument(), (RtfSaveOptions)null);
    }

    public static string StripShapes(this string rtf)
    {
        Document doc;
        try
        {
            using var stream = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(rtf));
            doc = new Document(stream);
        }
        catch (FileCorruptedException exception)
        {
            rtf = rtf.Replace("ansicpg-535", "ansicpg65001");
            try
            {
                using var stream = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(rtf));
                doc = new Document(stream);
            }
            catch
            {
                exception.TrackException();

                using var richTextBox = new RichTextBox();

                richTextBox.CreateControl();
                richTextBox.Rtf = rtf;

                using var stream = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(richTextBox.Rtf));
                doc = new Document(stream);
            }
        }

        return System.RtfUtility.StripShapes(doc);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static string RtfToSmallRtf(this string rtf)
    {
        // Returns the text as re-emitted by a RichTextBox.
        using var richTextBox = new RichTextBox();
        richTextBox.CreateControl();
        richTextBox.Rtf = rtf;
        return richTextBox.Rtf;
    }
}
