/*
 * Makes a button paint its own image and text through an Infragistics draw filter. Outside design
 * time the constructor registers the instance as its own filter. GetPhasesToFilter chooses which
 * drawing phases reach DrawElement. DrawElement suppresses the default background and text, and
 * draws the image and caption itself as one horizontally centered block. OnHandleCreated swaps in
 * a scaled bitmap first when Control2 reports that scaling is needed.
 */
using System;
using System.Drawing;
using Infragistics.Win.Misc;
using Infragistics.Win;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace ZenlaNia.Controls
{
	public class ImageButton : UltraButton, IUIElementDrawFilter
	{
		private const int TextToImageDistance = 0;
		private const int ImageVOffset = 0;

		/// <summary>
		/// Only a Bitmap image is replaced by its scaled copy, and this happens before the base
		/// handle setup runs; other image types are left untouched.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			if (Control2.NeedsScaling && HasAppearance)
			{
				if (Appearance.Image is Bitmap image)
				{
					Appearance.Image = Control2.ScaleBitmap(image);
				}
			}

			base.OnHandleCreated(e);
		}

		public ImageButton() : base()
		{
			if (!ZenlaNia.Environment.DesignTime)
			{
				DrawFilter = this;
				// The image size comes from a base of 16 passed through Control2.GetSize.
				ImageSize = Control2.GetSize(16, true);
			}
		}

		/// <summary>
		/// Returning true from a Before phase makes the framework skip its own drawing for that
		/// phase, so back color and default text are never painted.
		/// </summary>
		public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			switch (drawPhase)
			{
				case DrawPhase.BeforeDrawBackColor:
				case DrawPhase.BeforeDrawText:
					return true;
				case DrawPhase.BeforeDrawImage:
					// Without an owning UltraButton the image phase falls back to default drawing.
					if (!(drawParams.Element.GetContext(typeof(UltraButton)) is UltraButton button)) return false;
					if (!(button.Appearance.Image is Bitmap))
						DrawWithoutImage(button, ref drawParams);
					else
						DrawWithImage(button, ref drawParams);
					return true;
			}

			return false;
		}

		private void DrawWithImage(UltraButton button, ref UIElementDrawParams drawParams)
		{
			var textLength         = Convert.ToInt32(drawParams.Graphics.MeasureString(button.Text, drawParams.Font).Width);
			var image   = button.Appearance.Image as Bitmap;
			
			// The operands are integers, so the division truncates before the float conversion:
			// width 101, image 16 and text 40 give 45 / 2 = 22.
			float centeredImageX = (drawParams.Element.Rect.Width - (image.Width + textLength)) / 2;

			// With Right alignment the text starts at the block's left edge and the image follows
			// textLength pixels later.
			if (button.Appearance.ImageHAlign == HAlign.Right)
			{
				var textRectangle = new Rectangle((int) centeredImageX, ImageVOffset, drawParams.Element.Rect.Width - (int) centeredImageX, drawParams.Element.Rect.Height);
				using (var stringFormat = new StringFormat { LineAlignment = StringAlignment.Center })
				{
					drawParams.Graphics.DrawString(button.Text, drawParams.Font, drawParams.TextBrush, textRectangle, stringFormat);
				}
				
				textRectangle = new Rectangle((int) centeredImageX + textLength, ImageVOffset, image.Width, drawParams.Element.Rect.Height);
				drawParams.DrawImage(image, textRectangle, false, null);
			}
			else
			{
				// Otherwise the image comes first and the text starts TextToImageDistance after
				// its right edge.
				var imageRectangle = new Rectangle((int) centeredImageX, ImageVOffset, image.Width, drawParams.Element.Rect.Height);
				drawParams.DrawImage(image, imageRectangle, false, null);

				imageRectangle = new Rectangle(imageRectangle.Right + TextToImageDistance, ImageVOffset, drawParams.Element.Rect.Width - imageRectangle.Right, drawParams.Element.Rect.Height);
				using (var stringFormat = new StringFormat { LineAlignment = StringAlignment.Center })
				{
					drawParams.Graphics.DrawString(button.Text, drawParams.Font, drawParams.TextBrush, imageRectangle, stringFormat);
				}
			}
		}

		private void DrawWithoutImage(UltraButton button, ref UIElementDrawParams drawParams)
		{
			using (var stringFormat = new StringFormat {Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center})
			{
				drawParams.DrawString(drawParams.Element.Rect, button.Text, false, false);
			}
		}

		/// <summary>
		/// Only the button's own element gets the image phase.
		/// </summary>
		public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			if (drawParams.Element is UltraButtonUIElement)
			{
				return 
					DrawPhase.BeforeDrawBackColor 
					| DrawPhase.BeforeDrawImage 
					| DrawPhase.BeforeDrawText;
			}
			else return 
					DrawPhase.BeforeDrawBackColor 
					| DrawPhase.BeforeDrawText;
		}
	}
}
