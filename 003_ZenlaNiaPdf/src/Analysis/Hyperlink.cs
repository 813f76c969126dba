/*
 * Wraps a PDFTron link action and its rectangle with the page number it sits on, answers hit tests
 * against that rectangle, and releases both native objects on Dispose; WebHyperlink adds a target
 * string.
 */
using System;

namespace ZenlaNia.Pdf.Analysis
{
	public class Hyperlink : IDisposable
	{
		private pdftron.PDF.Rect _position;

		public pdftron.PDF.Action Action { get; private set; }

		public Int32 PageNumber { get; private set; }

		public Hyperlink(pdftron.PDF.Action action, pdftron.PDF.Rect position, Int32 pageNumber)
		{
			this.Action = action;
			this._position = position;
			this.PageNumber = pageNumber;
		}

		public bool Contains(Double x, Double y)
		{
			return this._position.Contains(x, y);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Called with false, it releases nothing.
		/// </summary>
		protected virtual void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				if (this._position != null)
				{
					this._position.Dispose();
				}

				if (this.Action != null)
				{
					this.Action.Dispose();
				}
			}
		}

		public T GetLink<T>()
		{
			// Hyperlink does not implement IConvertible, so Convert.ChangeType succeeds only when
			// T is exactly this instance's runtime type.
			return (T)Convert.ChangeType(this, typeof(T));
		}

		public override String ToString()
		{
			return "Hyperlink";
		}
	}

	public class WebHyperlink : Hyperlink
	{
		public string Target { get; private set; }

		public WebHyperlink(pdftron.PDF.Action action, string target, pdftron.PDF.Rect position, Int32 pageNumber) : base(action, position, pageNumber)
		{
			this.Target = target;
		}

		public override String ToString()
		{
			return "WebHyperlink [" + this.Target + "]";
		}
	}
}
