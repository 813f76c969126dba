/*
 * Gathers image and font optimization choices and turns them into a pdftron OptimizerSettings
 * object, with one lazily created shared instance.
 */
using System.Threading;

namespace ZenlaNia.Pdf {
	public class DocumentOptimizationSettings {
		private static DocumentOptimizationSettings _default;
		public static DocumentOptimizationSettings Default {
			// The first read builds the instance with the parameterless constructor. Concurrent
			// first reads may each build one, but every caller gets the single stored instance.
			get { return LazyInitializer.EnsureInitialized(ref _default); }
		}

		/// <summary>
		/// Each call builds a new object from the current property values, so changes made
		/// beforehand take effect.
		/// </summary>
		public pdftron.PDF.Optimizer.OptimizerSettings Unwrap() {
			pdftron.PDF.Optimizer.OptimizerSettings PdfSettings = new pdftron.PDF.Optimizer.OptimizerSettings();
			PdfSettings.SetColorImageSettings(ImageOptimizationSettings.Unwrap());
			// Use ColorImageSettings for greyscale as well for better image quality
			PdfSettings.SetGrayscaleImageSettings(ImageOptimizationSettings.Unwrap());
			PdfSettings.SetMonoImageSettings(MonoImageOptimizationSettings.Unwrap());
			pdftron.PDF.Optimizer.TextSettings TextSettings = new pdftron.PDF.Optimizer.TextSettings();
			TextSettings.SubsetFonts(SubsetFonts);
			PdfSettings.SetTextSettings(TextSettings);

			return PdfSettings;
		}

		public ImageOptimizationSettings ImageOptimizationSettings { get; set; } = new ImageOptimizationSettings {
			Dpi = 144,
			Quality = 2
		};

		public MonoImageOptimizationSettings MonoImageOptimizationSettings { get; set; } = new MonoImageOptimizationSettings {
			Dpi = 200
		};

		public bool SubsetFonts { get; set; } = true;
	}
}
