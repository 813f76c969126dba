/*
 * Wraps the WinForms clipboard so each write goes through one call that retries while another
 * process holds the clipboard. Each typed setter builds a DataObject under a format that matches
 * its input and hands it to SetDataObject, which passes copy through as given (false for the
 * one-argument overload).
 */
using System.Collections.Specialized;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    public static class Clipboard2
    {
        public static void SetDataObject(object data)
        {
            Clipboard2.SetDataObject(data, false);
        }

        public static void SetDataObject(object data, bool copy)
        {
            // The retry arguments make the framework try up to 10 times, 50 ms apart, before
            // throwing if the clipboard stays locked.
            Clipboard.SetDataObject(data, copy, 10, 50);
        }

        public static void SetFileDropList(StringCollection filePaths)
        {
            SetDataObject(new DataObject(DataFormats.FileDrop, filePaths));
        }

        public static void SetImage(System.Drawing.Image image)
        {
            // The image's own RawFormat picks the clipboard format: EMF and WMF images keep their
            // metafile formats, and anything else, such as PNG or JPEG, is placed as a bitmap.
            if (image.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Emf.Guid)
            {
                SetDataObject(new DataObject(DataFormats.EnhancedMetafile, image));
            }
            else if (image.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Wmf.Guid)
            {
                SetDataObject(new DataObject(DataFormats.MetafilePict, image));
            }
            else
            {
                SetDataObject(new DataObject(DataFormats.Bitmap, image));
            }
        }

        public static void SetText(string text)
        {
            SetText(text, TextDataFormat.Text);
        }

        public static void SetText(string text, TextDataFormat format)
        {
            // Each TextDataFormat member maps to the DataFormats name of the same meaning, and a
            // value outside the enum matches no case and leaves the clipboard untouched.
            switch (format)
            {
                case TextDataFormat.CommaSeparatedValue:
                    SetDataObject(new DataObject(DataFormats.CommaSeparatedValue, text));
                    break;
                case TextDataFormat.Html:
                    SetDataObject(new DataObject(DataFormats.Html, text));
                    break;
                case TextDataFormat.Rtf:
                    SetDataObject(new DataObject(DataFormats.Rtf, text));
                    break;
                case TextDataFormat.Text:
                    SetDataObject(new DataObject(DataFormats.Text, text));
                    break;
                case TextDataFormat.UnicodeText:
                    SetDataObject(new DataObject(DataFormats.UnicodeText, text));
                    break;
            }
        }
    }
}
