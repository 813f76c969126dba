/*
 * NativeWindowEx attaches to an existing window handle and raises EraseBackground on WM_ERASEBKGND
 * and LoseFocus on WM_KILLFOCUS, then passes each message on. OnlineLinks opens help pages in the
 * shell's default handler. It builds each address from a culture code and a page id, and shows a
 * warning box if the launch fails.
 */
using System;
using System.Windows.Forms;
using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Garvetro.WordAddIn
{
  class NativeWindowEx : NativeWindow
  {
    /// <summary>
    /// Raised with null event arguments, as is LoseFocus.
    /// </summary>
    internal event EventHandler EraseBackground;
    private void OnEraseBackground()
    {
      EraseBackground?.Invoke(this, null);
    }
    internal event EventHandler LoseFocus;
    private void OnLoseFocus()
    {
      LoseFocus?.Invoke(this, null);
    }
    /// <summary>
    /// If the callback returns a zero handle, nothing is attached and false is returned.
    /// </summary>
    internal bool Assign(Func<IntPtr> findWindowHwnd)
    {
      IntPtr pWnd = findWindowHwnd();
      if (pWnd == IntPtr.Zero)
      {
        return false;
      }

      AssignHandle(pWnd);
      return true;
    }

    /// <summary>
    /// The events fire before default processing, and any exception from a handler or from base
    /// processing is swallowed.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      try
      {
        switch (m.Msg)
        {
          case (int)Constants.WM_ERASEBKGND:
            OnEraseBackground();
            break;
          case (int)Constants.WM_KILLFOCUS:
            OnLoseFocus();
            break;
        }
        base.WndProc(ref m);
      }
      catch
      {

      }
    }
    /// <summary>
    /// Exceptions are only tracked, and a failure while tracking is swallowed too.
    /// </summary>
    protected override void OnThreadException(Exception e)
    {
      try
      {
        e.Track();
      }
      catch
      {

      }
    }
  }

  internal static class OnlineLinks
  {
    internal static void ShowGarvetroOnlineSupport()
    {
      OpenLanguageSpecificURL("support");
    }
    internal static void ShowGarvetroOnlineFeedback()
    {
      OpenLanguageSpecificURL("feedback");
    }
    internal static void ShowGarvetroOnlineFAQ()
    {
      OpenLanguageSpecificURL("quickfaq");
    }
    internal static void ShowGarvetroOnline()
    {
      OpenLanguageSpecificURL("home");
    }
    internal static void ShowGarvetroOnlineManual()
    {
      OpenLanguageSpecificURL("wai-help");
    }
    internal static void ShowGarvetroOnlineFilm()
    {
      OpenLanguageSpecificURL("film");
    }
    internal static void ShowGarvetroOnlineQuickstart()
    {
      OpenLanguageSpecificURL("quickstart");
    }
    internal static void ShowGarvetroOnlineTipps()
    {
      OpenLanguageSpecificURL("tipps");
    }
    internal static void ShowGarvetroOnlineNews()
    {
      OpenLanguageSpecificURL("news");
    }

    /// <summary>
    /// Process.Start opens the URL through the shell; any failure is shown as a warning box.
    /// </summary>
    internal static void Open(string url)
    {
      try
      {
        System.Diagnostics.Process.Start(url);
      }
      catch (System.Exception ex)
      {
        WordEngine.ShowInformationMsgBox(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
    /// <summary>
    /// Only a UI language of "de" selects German pages: de-AT gives "de", while fr-FR falls back to
    /// "en".
    /// </summary>
    internal static void OpenLanguageSpecificURL(string id)
    {
      try
      {
        string pCultureId = "en";
        switch (WordEngine.GarvetroEngine.Settings.General.UICulture.TwoLetterISOLanguageName)
        {
          case "de":
            pCultureId = "de";
            break;
        }
        System.Diagnostics.Process.Start(string.Format("http://www.product-help.example/c7prg/{0}/{1}", pCultureId, id));
      }
      catch (System.Exception ex)
      {
        WordEngine.ShowInformationMsgBox(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
  }
}
