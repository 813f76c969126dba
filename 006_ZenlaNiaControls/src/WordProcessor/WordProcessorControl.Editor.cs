using System;

namespace ZenlaNia.Controls.WordProcessor
{
	public partial class WordProcessorControl
	{
		public bool CanCopy { get { throw new NotImplementedException(); } }
		public bool CanCut { get { throw new NotImplementedException(); } }
		public bool CanUndo { get { throw new NotImplementedException(); } }
		public bool CanRedo { get { throw new NotImplementedException(); } }
		public bool CanPaste() { throw new NotImplementedException(); }
		public void Copy() { throw new NotImplementedException(); }
		public void Cut() { throw new NotImplementedException(); }
		public void Paste() { throw new NotImplementedException(); }
		public void Delete() { throw new NotImplementedException(); }
		public void Redo() { throw new NotImplementedException(); }
		public void PerformCommand(string key) { throw new NotImplementedException(); }
		public string Rtf { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
		internal bool SetTerBuffer(string buffer) { throw new NotImplementedException(); }
		internal bool SetTerBuffer(byte[] DocxData) { throw new NotImplementedException(); }
		internal bool SaveFile(bool prompt, string FileName) { throw new NotImplementedException(); }
	}
}
