/*
 * Provides four shared keyboard shortcut objects. Each pairs a ShortcutType with the same key
 * expressed both as a Word key code and as a Windows Forms key value. Each static property creates
 * its instance on first read and returns that same instance on later reads.
 */
using Microsoft.Office.Interop.Word;
using ZenlaNia.Garvetro.WordAddIn.Interop;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
	internal class Shortcut
	{
		#region Fields

		/// <summary>
		/// These start null and are filled only by the matching property getter.
		/// </summary>
		static Shortcut _activePaneShortcut;
		static Shortcut _activateTaskPaneKnowledgeShortcut;
		static Shortcut _editSelectedGarvetroEntityShortcut;
		static Shortcut _refreshSelectedKnowledgeItemShortcut;

		#endregion
		#region Properties

		internal static Shortcut ActivateTaskPaneShortcut
		{
			get
			{
				if(_activePaneShortcut == null)
				{
					_activePaneShortcut = new Shortcut(ShortcutType.ActivateTaskPane);
					// Keys and SystemKeys describe the same key in two encodings, so a change to
					// one should be matched in the other.
					_activePaneShortcut.Keys = WdKey.wdKeyF8;
					_activePaneShortcut.SystemKeys = System.Windows.Forms.Keys.F8;
				}
				return _activePaneShortcut;
			}
		}

		internal static Shortcut ActivateTaskPaneKnowledgeShortcut
		{
			get
			{
				if(_activateTaskPaneKnowledgeShortcut == null)
				{
					_activateTaskPaneKnowledgeShortcut = new Shortcut(ShortcutType.ActivateTaskPaneKnowledge);
					// Shift is combined with F8 by bitwise OR in both enumerations. This gives
					// Shift+F8, which differs from ActivateTaskPaneShortcut only by the modifier.
					_activateTaskPaneKnowledgeShortcut.Keys = WdKey.wdKeyShift | WdKey.wdKeyF8;
					_activateTaskPaneKnowledgeShortcut.SystemKeys = System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Shift;
				}
				return _activateTaskPaneKnowledgeShortcut;
			}
		}

		internal static Shortcut EditSelectedGarvetroEntityShortcut
		{
			get
			{
				if(_editSelectedGarvetroEntityShortcut == null)
				{
					_editSelectedGarvetroEntityShortcut = new Shortcut(ShortcutType.EditSelectedGarvetroEntity);
					_editSelectedGarvetroEntityShortcut.Keys = WdKey.wdKeyF9;
					_editSelectedGarvetroEntityShortcut.SystemKeys = System.Windows.Forms.Keys.F9;
				}
				return _editSelectedGarvetroEntityShortcut;
			}
		}

		internal static Shortcut RefreshSelectedKnowledgeItemShortcut
		{
			get
			{
				if(_refreshSelectedKnowledgeItemShortcut == null)
				{
					_refreshSelectedKnowledgeItemShortcut = new Shortcut(ShortcutType.RefreshSelectedKnowledgeItem);
					_refreshSelectedKnowledgeItemShortcut.Keys = WdKey.wdKeyF10;
					_refreshSelectedKnowledgeItemShortcut.SystemKeys = System.Windows.Forms.Keys.F10;
				}
				return _refreshSelectedKnowledgeItemShortcut;
			}
		}

		internal string Description { get; set; }

		internal WdKey Keys { get; set; }

		internal Keys SystemKeys { get; set; }

		/// <summary>
		/// This is assigned only in the constructor, so it stays fixed for the life of the
		/// instance.
		/// </summary>
		internal ShortcutType Type { get; private set; }

		#endregion
		#region Constructors

		internal Shortcut(ShortcutType shortcutType)
		{
			Type = shortcutType;
		}

		#endregion
	}
}
