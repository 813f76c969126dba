using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CSpl : COp
	{
		internal CSpl(WordProcessorControl Tern) : base(Tern) { }
		internal object TerGetSpellTimeObject() { throw new NotImplementedException(); }
		internal bool TerInitSpellTime(object st) { throw new NotImplementedException(); }
		internal bool TerSpellCheck(bool stopAfterFirst, bool msg) { throw new NotImplementedException(); }
		internal bool TerSpellCheck2(bool stopAfterFirst, bool msg, out bool cancelled) { throw new NotImplementedException(); }
		internal static bool TerSetStLicenseKey(string key) { throw new NotImplementedException(); }
	}
}
