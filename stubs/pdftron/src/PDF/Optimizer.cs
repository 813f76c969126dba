// Stand-in for pdftron.PDF.Optimizer (the pdftron PDF library is not served). PLAIN STAND-IN: no served package
// recompresses images or subsets fonts here; the settings are kept and Optimize leaves the document as it is.
namespace pdftron.PDF
{
  public static class Optimizer
  {
    public static void Optimize(PDFDoc doc, OptimizerSettings settings)
    {
    }

    public class ImageSettings
    {
      public enum CompressionMode
      {
        e_jpeg
      }

      internal double DpiX, DpiY;
      internal int Quality;
      internal CompressionMode Mode;
      internal bool Force, Recompress;

      public void SetImageDPI(double maximum, double resampling) { DpiX = maximum; DpiY = resampling; }
      public void SetQuality(int quality) => Quality = quality;
      public void SetCompressionMode(CompressionMode mode) => Mode = mode;
      public void ForceChanges(bool force) => Force = force;
      public void ForceRecompression(bool force) => Recompress = force;
    }

    public class MonoImageSettings
    {
      public enum CompressionMode
      {
        e_jbig2
      }

      internal double DpiX, DpiY;
      internal CompressionMode Mode;
      internal bool Force, Recompress;

      public void SetImageDPI(double maximum, double resampling) { DpiX = maximum; DpiY = resampling; }
      public void SetCompressionMode(CompressionMode mode) => Mode = mode;
      public void ForceChanges(bool force) => Force = force;
      public void ForceRecompression(bool force) => Recompress = force;
    }

    public class TextSettings
    {
      internal bool Subset;

      public void SubsetFonts(bool subset) => Subset = subset;
    }

    public class OptimizerSettings
    {
      internal ImageSettings Color, Grayscale;
      internal MonoImageSettings Mono;
      internal TextSettings Text;

      public void SetColorImageSettings(ImageSettings settings) => Color = settings;
      public void SetGrayscaleImageSettings(ImageSettings settings) => Grayscale = settings;
      public void SetMonoImageSettings(MonoImageSettings settings) => Mono = settings;
      public void SetTextSettings(TextSettings settings) => Text = settings;
    }
  }
}
