using System;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// Facts about this assembly.
	/// </summary>
	public static class Library
	{
		/// <summary>
		/// The pack URI of a file compiled into this assembly as a resource, e.g. "Resources/Files/MultiplyEffect.ps"
		/// gives pack://application:,,,/ZenlaNia.Garvetro.Controls.Wpf;component/Resources/Files/MultiplyEffect.ps.
		/// </summary>
		public static Uri MakePackUri(string relativeFile)
		{
			var assemblyName = typeof(Library).Assembly.GetName().Name;
			return new Uri("pack://application:,,,/" + assemblyName + ";component/" + relativeFile.TrimStart('/'), UriKind.Absolute);
		}
	}
}
