/*
 * Stores each settings section as a Section element in one XML file, matched by name and settings
 * type, with every value kept as a nested XML fragment. LoadAsync reads the file on each call.
 * SaveAsync loads the file, replaces the matching section and writes the whole file back. Both run
 * under one per-instance lock, so within an instance a save and a load never overlap. Values must
 * therefore be single well-formed XML elements.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace ZenlaNia.Garvetro.Settings
{
	/// <summary>
	/// Keeps the settings of the user in one XML file:
	/// &lt;GarvetroSettings&gt;&lt;Section name="..." type="Preference"&gt;&lt;Value name="..."&gt;fragment&lt;/Value&gt;...
	/// Saving a section rewrites the file and keeps its other sections.
	/// </summary>
	public class XmlSettingsStore : ISettingsStore
	{
		#region Constants

		const string RootElementName = "GarvetroSettings";
		const string SectionElementName = "Section";
		const string ValueElementName = "Value";
		const string NameAttributeName = "name";
		const string TypeAttributeName = "type";

		#endregion Constants

		#region Fields

		/// <summary>
		/// One lock per instance; two stores on the same path do not share it.
		/// </summary>
		readonly object _lock = new object();

		#endregion Fields

		#region Constructors

		public XmlSettingsStore(string path)
		{
			Path = path;
		}

		#endregion Constructors

		#region Properties

		public IdentityType IdentityType => IdentityType.User;

		public string Path { get; }

		#endregion Properties

		#region Methods

		public Task<IDictionary<string, string>> LoadAsync(string section, GarvetroSettingsType settingsType, CancellationToken cancellationToken)
		{
			IDictionary<string, string> values = new Dictionary<string, string>();
			lock (_lock)
			{
				// When the file does not exist, the result is an empty dictionary.
				if (File.Exists(Path))
				{
					var sectionElement = FindSection(XDocument.Load(Path), section, settingsType);
					if (sectionElement != null)
					{
						foreach (var valueElement in sectionElement.Elements(ValueElementName))
						{
							// Only the first child element is returned. A Value element with text
							// only, and no child element, is skipped.
							var fragment = valueElement.Elements().FirstOrDefault();
							if (fragment != null)
								values[(string)valueElement.Attribute(NameAttributeName)] = fragment.ToString(SaveOptions.DisableFormatting);
						}
					}
				}
			}
			return Task.FromResult(values);
		}

		public Task SaveAsync(string section, GarvetroSettingsType settingsType, IDictionary<string, string> values, CancellationToken cancellationToken)
		{
			cancellationToken.ThrowIfCancellationRequested();
			lock (_lock)
			{
				// With no file yet, saving starts from an empty GarvetroSettings root.
				var document = File.Exists(Path) ? XDocument.Load(Path) : new XDocument(new XElement(RootElementName));
				// Removing the old section first keeps a single section per name and type. Its
				// replacement is appended at the end of the root.
				FindSection(document, section, settingsType)?.Remove();
				document.Root.Add(new XElement(SectionElementName,
					new XAttribute(NameAttributeName, section),
					new XAttribute(TypeAttributeName, settingsType),
					values.Select(value => new XElement(ValueElementName, new XAttribute(NameAttributeName, value.Key), XElement.Parse(value.Value)))));

				// Creates the folder so that the first save to a new location succeeds.
				var folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path));
				Directory.CreateDirectory(folder);
				document.Save(Path);
			}
			return Task.CompletedTask;
		}

		static XElement FindSection(XDocument document, string section, GarvetroSettingsType settingsType)
		{
			// The type is compared as the enum's name string, the same form SaveAsync writes into
			// the type attribute.
			return document.Root?.Elements(SectionElementName).FirstOrDefault(element =>
				(string)element.Attribute(NameAttributeName) == section &&
				(string)element.Attribute(TypeAttributeName) == settingsType.ToString());
		}

		#endregion Methods
	}
}
