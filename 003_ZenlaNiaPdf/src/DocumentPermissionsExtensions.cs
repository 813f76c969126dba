/*
 * Turns a permission set into one localized description taken from the resource strings.
 */
namespace ZenlaNia.Pdf
{
  using System;
  using System.Linq;

  public static class DocumentPermissionsExtensions
  {
    public static string FindDescription(this DocumentPermissions permissions)
    {
      // Only one flag is described: the first non-zero value, in the ascending order returned by
      // Enum.GetValues, that permissions contains. When none matches, FirstOrDefault yields zero,
      // and a value without a case returns an empty string.
      switch (Enum.GetValues(typeof(DocumentPermissions)).Cast<DocumentPermissions>().Where(item => item != 0 && permissions.HasFlag(item)).FirstOrDefault())
      {
        case DocumentPermissions.None:
          return Resources.Strings.PdfPermissions_None;
        case DocumentPermissions.AssembleDocument:
          return Resources.Strings.PdfPermissions_AssembleDocument;
        case DocumentPermissions.ExtractContent:
          return Resources.Strings.PdfPermissions_ExtractContent;
        case DocumentPermissions.FillForms:
          return Resources.Strings.PdfPermissions_FillForms;
        case DocumentPermissions.ModifyAnnotations:
          return Resources.Strings.PdfPermissions_ModifyAnnotations;
        case DocumentPermissions.ModifyDocument:
          return Resources.Strings.PdfPermissions_ModifyDocument;
        case DocumentPermissions.Print:
          return Resources.Strings.PdfPermissions_Print;
        default:
          return string.Empty;
      }
    }
  }
}
