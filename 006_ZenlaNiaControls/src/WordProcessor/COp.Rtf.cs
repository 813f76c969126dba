using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		internal string AddStoryId(int StoryId, string StoryIds) { throw new NotImplementedException(); }
		internal int EmuToTwips(int top) { throw new NotImplementedException(); }
		internal string ExtractQuotedText(string text) { throw new NotImplementedException(); }
		internal int GetStorySlot() { throw new NotImplementedException(); }
		internal void InitGroupFromStyle(tc.ClsRtf rtf, int intParam, int p2, bool p3) { throw new NotImplementedException(); }
		internal string RemoveStoryId(int StoryId, string StoryIds) { throw new NotImplementedException(); }
		internal bool SendRtfText(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void SetPictSize(int thisPict, int p1, int p2, bool p3) { throw new NotImplementedException(); }
		internal void SetRtfFontDefault(tc.ClsRtf rtf, tc.StrRtfGroup[] group) { throw new NotImplementedException(); }
		internal void SetRtfParaDefault(tc.ClsRtf rtf, tc.StrRtfGroup[] group) { throw new NotImplementedException(); }
		internal void SetRtfSectPaperSize(tc.ClsRtf rtf) { throw new NotImplementedException(); }
		internal void StripSlashes(string istr, out string tstr) { throw new NotImplementedException(); }
	}
}
