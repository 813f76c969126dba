using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CMnu : COp
	{
		internal CMnu(WordProcessorControl Tern) : base(Tern) { }
		internal bool ProcessCommand(int p0) { throw new NotImplementedException(); }
		internal void ShowSubMenu(int p0, int p1, int p2) { throw new NotImplementedException(); }
		internal void TerAddMenuItem(System.Windows.Forms.MenuItem parent, string text, int cmdId) { throw new NotImplementedException(); }
		internal bool TerIgnoreCommand() { throw new NotImplementedException(); }
		internal bool TerShowSubMenu(int id, int x, int y) { throw new NotImplementedException(); }
	}
}
