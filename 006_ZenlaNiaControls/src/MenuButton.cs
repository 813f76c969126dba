/*
 * Draws a small image button whose look follows the mouse. The mouse handlers set the hover and
 * pressed flags and invalidate. Both paint overrides then combine those flags with the enabled
 * flag to choose a background colour, image offset, shadow and border. The control owns its image
 * and disposes it when the image is replaced or the control is disposed. Paint failures are logged
 * as warnings instead of being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using ZenlaNia.Drawing;
using Gibraltar.Agent;

namespace ZenlaNia.Controls
{
	public class MenuButton : Control
	{
		#region Variables

		private bool _enabled = true;
		private bool _drawHoverBorder = true;
		private bool _hover;
		private bool _pressed;
		private string _toolTipText;
		private ToolTip _toolTip;
		private Image _image;
		private string _imageKey;

		#endregion

		#region Interface

		[DefaultValue( true )]
		public bool DrawHoverBorder
		{
			get => _drawHoverBorder;
			set
			{
				if ( value == _drawHoverBorder )
					return;

				_drawHoverBorder = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Shadows the base Enabled without changing it, so mouse events and hover tracking
		/// continue while it is false; only OnClick and the paint methods read this flag.
		/// </summary>
		[DefaultValue( true )]
		public new bool Enabled
		{
			get => _enabled;
			set
			{
				if ( value == _enabled )
					return;

				_enabled = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Setting a different image disposes the previous one, so the caller must not keep using
		/// an image it has handed over.
		/// </summary>
		public Image Image
		{
			get => _image;
			set
			{
				if ( _image == value )
					return;

				if ( _image != null )
					_image.Dispose();

				_image = value;
				Invalidate();
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public string ImageKey
		{
			get => _imageKey;
			set
			{
				if ( string.Compare( value, _imageKey, StringComparison.Ordinal ) != 0 )
					_imageKey = value;
			}
		}

		/// <summary>
		/// Read only on mouse enter, so a change takes effect from the next hover.
		/// </summary>
		public string ToolTipText
		{
			get => _toolTipText;
			set => _toolTipText = value;
		}
		#endregion

		#region Constructors

		public MenuButton()
		{
			// With standard double-click off, two quick clicks raise two Click events rather than
			// a DoubleClick.
			SetStyle( ControlStyles.StandardDoubleClick, false );
			SetStyle( ControlStyles.SupportsTransparentBackColor, true );

			// Layout
			Name = "GarvetroMenuButton";
			Size = new Size( 22, 22 );
		}
		#endregion

		#region Overridden Methods

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( _image != null ) _image.Dispose();
			}

			base.Dispose( disposing );
		}

		protected override void OnClick( EventArgs e )
		{
			if ( _enabled )
				base.OnClick( e );
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );

			_hover = true;
			// Only the left button gives the pressed look; other buttons leave just the hover
			// state.
			_pressed = e.Button == MouseButtons.Left ? true : false;

			Invalidate();
		}

		protected override void OnMouseEnter( EventArgs e )
		{
			base.OnMouseEnter( e );

			_hover = true;
			_pressed = false;

			Invalidate();

			if ( !string.IsNullOrEmpty( _toolTipText ) )
			{
				if ( _toolTip == null )
				{
					_toolTip = new ToolTip
					{
						AutomaticDelay = 1000
					};
					// The tooltip exists only while the mouse is over the control and is disposed
					// in OnMouseLeave, so each hover builds a fresh one.
					_toolTip.SetToolTip( this, _toolTipText );
				}
			}
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );

			_hover = false;
			_pressed = false;

			Invalidate();

			if ( _toolTip != null )
			{
				_toolTip.Dispose();
				_toolTip = null;
			}
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );

			// Hover stays set, so releasing returns the button to the hover look rather than the
			// idle look.
			_pressed = false;

			Invalidate();
		}
		
		protected override void OnPaintBackground( PaintEventArgs pevent )
		{
			try
			{
				base.OnPaintBackground( pevent );

				// Without a parent there is nothing to show through a transparent back colour, so
				// grey is painted under the colours below.
				if ( Parent == null )
					pevent.Graphics.Clear( Color.Gray );

				// The menu colours are used only when the button is both enabled and hovered, with
				// pressed taking precedence; every other state falls back to a non-transparent
				// BackColor.
				if ( _enabled )
				{
					if ( _hover )
					{
						if ( _pressed )
							pevent.Graphics.Clear( KnownColors.MenuIconPressed );
						else
							pevent.Graphics.Clear( KnownColors.MenuIconBackground );
					}
					else
					{
						if ( BackColor != Color.Transparent )
							pevent.Graphics.Clear( BackColor );
					}
				}
				else
				{
					if ( BackColor != Color.Transparent )
						pevent.Graphics.Clear( BackColor );
				}
			}
			catch ( InvalidOperationException ex )
			{
				Log.Warning( ex, string.Empty, ex.Message, null );
			}
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			try
			{
				// Without a parent or an image, only the base paint runs.
				if ( Parent != null && _image != null )
				{
					// Picks the smaller of the two scale factors so the whole image fits. For
					// example, a 22x22 control with a 32x16 image compares 0.6875 with 1.375 and
					// takes 0.6875.
					double ratio = ( double ) Width / ( double ) _image.Width > ( double ) Height / ( double ) _image.Height ? ( double ) Height / ( double ) _image.Height : ( double ) Width / ( double ) _image.Width;

					// Three pixels come off each dimension, so the 32x16 example becomes 19x8. A
					// size that is not positive makes the Bitmap constructor throw, and the catch
					// below logs that exception.
					Bitmap image = new Bitmap( _image, new Size( ( int ) ( _image.Width * ratio ) - 3, ( int ) ( _image.Height * ratio ) - 3 ) );

					#region Draw Image

					if ( _enabled )
					{
						if ( _hover )
						{
							if ( _pressed )
							{
								// Draw image
								if ( _image != null ) e.Graphics.DrawImage( image, 3, 3 );
							}
							else
							{
								// Draw drop shadow
								if ( _image != null )
								{
									// When hovered but not pressed, a disabled-style copy at
									// offset 4 sits under the image at offset 2 to give a raised
									// look. When pressed, the image drops to offset 3 with no
									// shadow.
									ControlPaint.DrawImageDisabled( e.Graphics, image, 4, 4, KnownColors.MenuIconBackground );
									e.Graphics.DrawImage( image, 2, 2 );
								}
							}

							if ( _drawHoverBorder )
								e.Graphics.DrawRectangle( KnownPens.MenuIconBorder, new Rectangle( 0, 0, Width - 1, Height - 1 ) );
						}
						else
						{
							// Draw image
							if ( _image != null ) e.Graphics.DrawImage( image, 3, 3 );
						}
					}
					else
					{
						if ( _image != null ) ControlPaint.DrawImageDisabled( e.Graphics, image, 3, 3, KnownColors.MenuIconBackground );
					}

					#endregion

					// The scaled copy is rebuilt on each paint and freed here.
					image.Dispose();
				}

				base.OnPaint( e );
			}
			catch ( Exception ex )
			{
				Log.Warning( ex, string.Empty, ex.Message, null );
			}
		}

		#endregion
	}
}
