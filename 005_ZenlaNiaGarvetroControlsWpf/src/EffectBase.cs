/*
 * Defines a pixel-shader effect base with two brush samplers: Input in register 0 and Texture in
 * register 1. MultiplyEffect is a subclass exposed as one lazily built shared instance, with its
 * shader loaded from a pack URI resource.
 */
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	public abstract class EffectBase: ShaderEffect
	{

		#region Properties

		#region Input

		public static readonly DependencyProperty InputProperty = RegisterPixelShaderSamplerProperty("Input", typeof(EffectBase), 0);
		public Brush Input
		{
			get => (Brush)GetValue(InputProperty);
			set => SetValue(InputProperty, value);
		}
		
		#endregion

		#region Texture

		public static readonly DependencyProperty TextureProperty = RegisterPixelShaderSamplerProperty("Texture", typeof(EffectBase), 1);
		public Brush Texture
		{
			get => (Brush)GetValue(TextureProperty);
			set => SetValue(TextureProperty, value);
		}
		
		#endregion
		#endregion	
		#region Constructors
		
		/// <summary>
		/// Pushes both sampler values to the shader right away, so the shader sees the current
		/// brushes before any property change occurs.
		/// </summary>
		protected EffectBase()
		{
			UpdateShaderValue(InputProperty);
			UpdateShaderValue(TextureProperty);
		}
		#endregion
		
	}
	
	public class MultiplyEffect : EffectBase 
	{
		#region Fields
		private static MultiplyEffect _instance;
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets a shared instance of the <see cref="MultiplyEffect"/>.
		/// </summary>
		public static MultiplyEffect Instance
		{
			// EffectBase sets up the samplers, while the factory attaches the shader. If threads
			// race, the factory may run more than once, but only one result is kept.
			get => LazyInitializer.EnsureInitialized(ref _instance, () =>
				{
					var pixelShader = new PixelShader
					{
						UriSource = Library.MakePackUri("Resources/Files/MultiplyEffect.ps")
					};
					return new MultiplyEffect
					{
						PixelShader = pixelShader
					};
				}
			);
		}
		#endregion
		
	}
}
