/*
 * Turns a System.Drawing image into an OLE picture object by calling AxHost's protected conversion
 * helper, which this subclass can reach; the private constructor keeps the class from being
 * created.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
  public sealed class ConvertImage : AxHost
  {
    #region Constructor

    private ConvertImage() : base((string)null) { }

    #endregion

    #region Methods

    public static stdole.IPictureDisp Convert(Image image)
      => (stdole.IPictureDisp)GetIPictureDispFromPicture(image);

    #endregion
  }
}
