// Stands in for the Infragistics library (Infragistics.Win.UltraWinTabControl, Infragistics.Win.UltraWinTabs), written
// from the callers in 006: a tab control, a Windows Forms TabControl whose tabs (UltraTab) each show a page
// (UltraTabPageControl, a TabPage). The page of controls shared by all tabs shows no tab of its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	public class UltraTabControl : TabControl, ISupportInitialize
	{
		private UltraTabSharedControlsPage _sharedControlsPage;

		public UltraTabControl() => Tabs = new UltraTabsCollection(this);

		public UltraTabsCollection Tabs { get; }

		/// <summary>The page whose controls belong to every tab; it is taken out of the tab pages.</summary>
		public UltraTabSharedControlsPage SharedControlsPage
		{
			get => _sharedControlsPage;
			set
			{
				_sharedControlsPage = value;
				if (value is not null && TabPages.Contains(value))
					TabPages.Remove(value);
			}
		}

		/// <summary>The list of all tabs; a Windows Forms TabControl shows none.</summary>
		public DefaultableBoolean ShowTabListButton { get; set; }

		/// <summary>Kept and not called: the tabs draw as those of a Windows Forms TabControl.</summary>
		[Browsable(false)]
		public IUIElementDrawFilter DrawFilter { get; set; }

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit()
		{
			if (_sharedControlsPage is not null && TabPages.Contains(_sharedControlsPage))
				TabPages.Remove(_sharedControlsPage);
		}
	}

	public class UltraTabsCollection : IEnumerable<UltraTab>
	{
		private readonly List<UltraTab> _tabs = new List<UltraTab>();
		private readonly UltraTabControl _control;

		internal UltraTabsCollection(UltraTabControl control) => _control = control;

		public int Count => _tabs.Count;

		public UltraTab this[int index] => _tabs[index];

		public UltraTab this[string key] => _tabs.Find(tab => tab.Key == key) ?? throw new KeyNotFoundException($"No tab has the key '{key}'.");

		public void AddRange(UltraTab[] tabs)
		{
			foreach (var tab in tabs)
			{
				tab.TabControl = _control;
				_tabs.Add(tab);
				if (tab.TabPage is not null && !_control.TabPages.Contains(tab.TabPage))
					_control.TabPages.Add(tab.TabPage);
			}
		}

		public IEnumerator<UltraTab> GetEnumerator() => _tabs.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class UltraTab
	{
		private string _text;
		private UltraTabPageControl _tabPage;

		public string Key { get; set; }

		/// <summary>The caption, shown on the tab's page.</summary>
		public string Text
		{
			get => _text;
			set
			{
				_text = value;
				if (_tabPage is not null)
					_tabPage.Text = value;
			}
		}

		public UltraTabPageControl TabPage
		{
			get => _tabPage;
			set
			{
				_tabPage = value;
				if (_tabPage is null)
					return;
				_tabPage.Tab = this;
				if (_text is not null)
					_tabPage.Text = _text;
			}
		}

		internal UltraTabControl TabControl { get; set; }

		/// <summary>True while the tab's page is shown.</summary>
		public bool Selected
		{
			get => TabControl is not null && _tabPage is not null && TabControl.SelectedTab == _tabPage;
			set
			{
				if (value && TabControl is not null && _tabPage is not null)
					TabControl.SelectedTab = _tabPage;
			}
		}
	}

	public class UltraTabPageControl : TabPage
	{
		[Browsable(false)]
		public UltraTab Tab { get; internal set; }
	}

	public class UltraTabSharedControlsPage : TabPage
	{
	}
}

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>The element of a tab, as draw filters are handed it; its context is the tab.</summary>
	public class TabItemUIElement : UIElement
	{
	}
}
