// Stand-in for pdftron.PDFNet (the pdftron PDF library is not served): the engine start-up. The stand-in has no
// licensing of its own: Initialize records that the engine was started and with which key; it validates no key and
// grants nothing, so the program's own licence handling stays as it is.
namespace pdftron
{
  public static class PDFNet
  {
    private static readonly object LockObj = new object();

    internal static bool IsInitialized { get; private set; }

    internal static string LicenseKey { get; private set; }

    public static void Initialize(string licenseKey)
    {
      lock (LockObj)
      {
        LicenseKey = licenseKey;
        IsInitialized = true;
      }
    }
  }
}
