using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace ZenlaNia.Garvetro.Settings
{
	/// <summary>
	/// Base of a settings class: each property keeps its value here under the property's name
	/// (the caller's member name), and the values are loaded from and saved to the provider's
	/// store in a section named after the settings class. A stored value is read with the type
	/// that its property asks for, and written with the DataContractSerializer.
	/// </summary>
	public abstract class GarvetroSettingsBase
	{
		#region Fields

		readonly object _lock = new object();
		readonly GarvetroSettingsProvider _provider;

		// Values as the properties gave or received them, with the type they were read or set as.
		readonly Dictionary<string, (Type Type, object Value)> _values = new Dictionary<string, (Type, object)>();

		// Values loaded from the store that no property has read yet; they are saved back as loaded.
		readonly Dictionary<string, string> _storedValues = new Dictionary<string, string>();

		#endregion Fields

		#region Constructors

		protected GarvetroSettingsBase(GarvetroSettingsProvider provider)
		{
			_provider = provider;
		}

		#endregion Constructors

		#region Properties

		string Section => GetType().FullName;

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns the value stored under the caller's name; when there is none, a new instance is
		/// stored and returned, so changes made to it are saved with the settings.
		/// </summary>
		protected T GetValueOrCreateInstance<T>([CallerMemberName] string name = null) where T : new()
		{
			lock (_lock)
			{
				if (TryGetValue<T>(name, out var value) && value != null)
					return value;

				value = new T();
				_values[name] = (typeof(T), value);
				return value;
			}
		}

		/// <summary>
		/// Returns the value stored under the name; where there is none, the value that the
		/// [DefaultValue] of the settings class's property of that name gives (else the type's default).
		/// </summary>
		protected T GetValue<T>(string name)
		{
			lock (_lock)
			{
				if (TryGetValue<T>(name, out var value))
					return value;
			}

			var attribute = GetType().GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.GetCustomAttribute<DefaultValueAttribute>();
			if (attribute?.Value is T defaultValue)
				return defaultValue;
			if (attribute?.Value != null)
				return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(null, CultureInfo.InvariantCulture, attribute.Value);
			return default;
		}

		protected void SetValue<T>(T value, [CallerMemberName] string name = null)
		{
			lock (_lock)
			{
				_storedValues.Remove(name);
				_values[name] = (typeof(T), value);
			}
		}

		/// <summary>
		/// Reads the values of this settings class from the store. A stored value replaces the
		/// value of the same name; values the store does not hold are kept.
		/// </summary>
		public async Task LoadAsync()
		{
			var loaded = await _provider.LoadAsync(Section, CancellationToken.None).ConfigureAwait(false);
			lock (_lock)
			{
				foreach (var value in loaded)
				{
					_values.Remove(value.Key);
					_storedValues[value.Key] = value.Value;
				}
			}
		}

		public Task SaveAsync() => SaveAsync(CancellationToken.None);

		/// <summary>
		/// Writes every value to the store, replacing what the store held for this settings class.
		/// Null values are left out.
		/// </summary>
		public Task SaveAsync(CancellationToken cancellationToken)
		{
			var values = new Dictionary<string, string>();
			lock (_lock)
			{
				foreach (var value in _storedValues)
					values[value.Key] = value.Value;

				foreach (var value in _values)
				{
					if (value.Value.Value != null)
						values[value.Key] = Serialize(value.Value.Type, value.Value.Value);
				}
			}
			return _provider.SaveAsync(Section, values, cancellationToken);
		}

		bool TryGetValue<T>(string name, out T value)
		{
			if (_values.TryGetValue(name, out var entry))
			{
				value = (T)entry.Value;
				return true;
			}

			if (_storedValues.TryGetValue(name, out var xml))
			{
				value = (T)Deserialize(typeof(T), xml);
				_storedValues.Remove(name);
				_values[name] = (typeof(T), value);
				return true;
			}

			value = default;
			return false;
		}

		static string Serialize(Type type, object value)
		{
			var writer = new StringWriter();
			using (var xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				new DataContractSerializer(type).WriteObject(xmlWriter, value);
			}
			return writer.ToString();
		}

		static object Deserialize(Type type, string xml)
		{
			using (var xmlReader = XmlReader.Create(new StringReader(xml)))
			{
				return new DataContractSerializer(type).ReadObject(xmlReader);
			}
		}

		#endregion Methods
	}
}
