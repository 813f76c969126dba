using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CInit : COp
	{
		internal CInit(WordProcessorControl Tern) : base(Tern) { }
		internal void EnableHScrollBar(bool value) { throw new NotImplementedException(); }
		internal void FreeLine(int idx) { throw new NotImplementedException(); }
		internal void InitConstruct() { throw new NotImplementedException(); }
		internal void InitTerInst() { throw new NotImplementedException(); }
		internal void ReInitWinProp(System.IntPtr handle) { throw new NotImplementedException(); }
		internal bool TerResetInitVariables() { throw new NotImplementedException(); }
		internal bool TerSetInitFont(string typeface, int pointSize) { throw new NotImplementedException(); }
	}
}
