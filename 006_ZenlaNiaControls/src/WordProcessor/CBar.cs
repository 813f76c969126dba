using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CBar : COp
	{
		internal CBar(WordProcessorControl Tern) : base(Tern) { }
		internal bool TerAddToolbarIcon(int line, int id, int cmdId, string bmpFile, string pBalloon) { throw new NotImplementedException(); }
		internal bool TerEditTooltip(int id, string pBalloon) { throw new NotImplementedException(); }
		internal bool TerHideToolbarIcon(int id, bool hide) { throw new NotImplementedException(); }
		internal bool TerRecreateToolbar(bool show) { throw new NotImplementedException(); }
		internal bool TerSetToolbarComboWidth(int id, int width, bool recreate) { throw new NotImplementedException(); }
	}
}
