using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CLink : COp
	{
		internal CLink(WordProcessorControl Tern) : base(Tern) { }
		internal bool TerAddImageMapRect(int mapId, string name, string linkInfo, string target, int left, int top, int right, int bottom) { throw new NotImplementedException(); }
		internal int TerCreateImageMap(string name) { throw new NotImplementedException(); }
		internal bool TerGetImageMapInfo(int mapId, out string name, out int pCount) { throw new NotImplementedException(); }
		internal bool TerGetImageMapRectInfo(int mapId, int mapRectId, out string name, out string linkInfo, out string target, out int pLeft, out int pTop, out int pRight, out int pBottom) { throw new NotImplementedException(); }
		internal int TerGetPictMapId(int pictId) { throw new NotImplementedException(); }
		internal int TerImageMapNameToId(string name) { throw new NotImplementedException(); }
		internal bool TerSetLinkDblClick(bool dblClick) { throw new NotImplementedException(); }
		internal bool TerSetMapRectInfo(int mapId, int rectId, string name, string linkInfo, string target) { throw new NotImplementedException(); }
		internal bool TerSetPictMapId(int pictId, int mapId) { throw new NotImplementedException(); }
	}
}
