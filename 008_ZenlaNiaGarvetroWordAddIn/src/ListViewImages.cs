/*
 * Holds the positions of list-view icons in an ImageList that InitializeImageList fills. Each
 * constant must equal the zero-based position of the matching Add call, so adding, removing or
 * reordering images shifts every later index. Constants set to -1 select no image. Several
 * constants share one picture, or point at an image added under another name.
 */
using ZenlaNia.Garvetro.WordAddIn.Properties;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
  internal static class ListViewImages
  {
    /// <summary>
    /// -1 is the ListView value for no image, even though a Category image is added at position 0.
    /// </summary>
    internal const int Category = -1;
    /// <summary>
    /// Chain is the last image added, at 38, so the list holds 39 images.
    /// </summary>
    internal const int Chain = 38;
    internal const int References = 1;
    internal const int Delete = 36;
    internal const int Edit = 20;
    internal const int EntityLinkActive = 17;
    internal const int EntityLinkPassive = 18;
    internal const int EntityLinkRelationTypeNegative = 12;
    internal const int EntityLinkRelationTypeNeutral = 14;
    internal const int EntityLinkRelationTypePositive = 16;
    internal const int EntityLinkRelationTypeSomewhatNegative = 13;
    internal const int EntityLinkRelationTypeSomewhatPositive = 15;
    /// <summary>
    /// Points at the second Exclamation image, added at 35.
    /// </summary>
    internal const int Warning = 35;
    internal const int Keyword = -1;
    internal const int PlaceholderLocked = 34;
    internal const int CollapseAllCategories = 26;
    internal const int CollapseAllKeywords = 28;
    internal const int ExpandAllCategories = 27;
    internal const int ExpandAllKeywords = 29;
    internal const int QuotationComment = 7;
    internal const int QuotationFile = 6;
    internal const int QuotationIndirect = 8;
    internal const int QuotationSummary = 9;
    internal const int QuotationText = 10;
    internal const int QuotationQuickReference = 37;
    /// <summary>
    /// Shows the Ok image added at 11.
    /// </summary>
    internal const int Quoted = 11;
    /// <summary>
    /// Shows the first Exclamation image, added at 30.
    /// </summary>
    internal const int ReferenceIsTemorary = 30;
    internal const int ReferenceNotInProject = 19;
    /// <summary>
    /// Shows the ReferenceTaskAdd image at 21.
    /// </summary>
    internal const int AddReferenceTask = 21;
    internal const int Subheading = -1;
    internal const int ThoughtFile = 4;
    internal const int ThoughtTextOn = 5;
    internal const int Person = -1;
    internal const int WindowInForegroundTrue = 33;
    internal const int WindowInForegroundFalse = 32;
    internal const int ArrowBlueRight = 22;
    internal const int ArrowBlueLeft = 23;
    internal const int ArrowBlueDown = 24;
    internal const int ArrowBlueUp = 25;

    /// <summary>
    /// Images are appended, so the list must start empty for the constants to line up with their
    /// images.
    /// </summary>
    internal static void InitializeImageList(ImageList imageList)
    {
      imageList.Images.Add(Properties.Resources.Category);
      imageList.Images.Add(Properties.Resources.References);
      imageList.Images.Add(Properties.Resources.Keyword);
      imageList.Images.Add(Properties.Resources.Subheading);
      imageList.Images.Add(Properties.Resources.ThoughtFile);
      imageList.Images.Add(Properties.Resources.ThoughtTextOn);
      imageList.Images.Add(Properties.Resources.QuotationFile);
      imageList.Images.Add(Properties.Resources.QuotationComment);
      imageList.Images.Add(Properties.Resources.QuotationIndirect);
      imageList.Images.Add(Properties.Resources.QuotationSummary);
      imageList.Images.Add(Properties.Resources.QuotationText);
      // Position 11, used by Quoted.
      imageList.Images.Add(Properties.Resources.Ok);
      imageList.Images.Add(Properties.Resources.EntityLinkRelationTypeNegative);
      imageList.Images.Add(Properties.Resources.EntityLinkRelationTypeSomewhatNegative);
      imageList.Images.Add(Properties.Resources.EntityLinkRelationTypeNeutral);
      imageList.Images.Add(Properties.Resources.EntityLinkRelationTypeSomewhatPositive);
      imageList.Images.Add(Properties.Resources.EntityLinkRelationTypePositive);
      imageList.Images.Add(Properties.Resources.EntityLinkActive);
      imageList.Images.Add(Properties.Resources.EntityLinkPassive);
      imageList.Images.Add(Properties.Resources.ReferenceNotInProject);
      imageList.Images.Add(Properties.Resources.Edit);
      imageList.Images.Add(Properties.Resources.ReferenceTaskAdd);
      imageList.Images.Add(Properties.Resources.ArrowBlueRight);
      imageList.Images.Add(Properties.Resources.ArrowBlueLeft);
      imageList.Images.Add(Properties.Resources.ArrowBlueDown);
      imageList.Images.Add(Properties.Resources.ArrowBlueUp);
      imageList.Images.Add(Properties.Resources.CollapseAllCategories);
      imageList.Images.Add(Properties.Resources.ExpandAllCategories);
      imageList.Images.Add(Properties.Resources.CollapseAllKeywords);
      imageList.Images.Add(Properties.Resources.ExpandAllKeywords);
      imageList.Images.Add(Properties.Resources.Exclamation);
      // Position 31 has no constant pointing at it.
      imageList.Images.Add(Properties.Resources.Person);
      imageList.Images.Add(Properties.Resources.WindowInForegroundFalse);
      imageList.Images.Add(Properties.Resources.WindowInForegroundTrue);
      imageList.Images.Add(Properties.Resources.Person);
      imageList.Images.Add(Properties.Resources.Exclamation);
      imageList.Images.Add(Properties.Resources.Delete);
      imageList.Images.Add(Properties.Resources.QuotationQuickReference);
      imageList.Images.Add(Properties.Resources.Chain);
    }
  }
}
