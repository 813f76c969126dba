/*
 * Holds a list of shortcuts: loads each "Shortcut" XML element, saves them all inside one
 * "Shortcuts" element, and adds any missing default shortcut types after loading.
 */
using System;
using System.Collections.Generic;

namespace ZenlaNia.Garvetro.WordAddIn
{
	class ShortcutCollection : List<Shortcut>
	{
		/// <summary>
		/// When assign is true, Assign runs before the shortcut joins the list.
		/// </summary>
		internal void Add(Shortcut shortcut, bool assign)
		{
			if (assign)
			{
				shortcut.Assign();
			}
			Add(shortcut);
		}

		internal void Load(System.Xml.XmlReader r)
		{
			while (r.ReadToFollowing("Shortcut"))
			{
				// The subtree reader limits each Shortcut to reading its own element.
				using (var rr = r.ReadSubtree())
				{
					Add(new Shortcut(rr));
				}
			}
			ValidateDefaultShortcuts();
		}

		internal void Save(System.Xml.XmlWriterSafe w)
		{
			w.WriteStartElement("Shortcuts");
			ForEach(item => item.Save(w));
			w.WriteEndElement();
		}

		/// <summary>
		/// A default is added only when no loaded item has its type.
		/// </summary>
		internal void ValidateDefaultShortcuts()
		{
			// add default shortcuts if not loaded
			if (!Exists((item) => item.Type == Interop.ShortcutType.ActivateTaskpane))
			{
				Add(Shortcut.ActivateTaskPaneShortcut);
			}

			if (!Exists((item) => item.Type == Interop.ShortcutType.EditSelectedGarvetroEntity))
			{
				Add(Shortcut.EditSelectedGarvetroEntityShortcut);
			}

			if (!Exists((item) => item.Type == Interop.ShortcutType.RefreshSelectedKnowledgeItem))
			{
				Add(Shortcut.RefreshSelectedKnowledgeItemShortcut);
			}

			if (!Exists((item) => item.Type == Interop.ShortcutType.ActivateTaskpaneKnowledge))
			{
				Add(Shortcut.ActivateTaskPaneKnowledgeShortcut);
			}
		}
	}
}
