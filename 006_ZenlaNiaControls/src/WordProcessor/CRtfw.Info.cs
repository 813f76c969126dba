namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CRtfw
	{
		/// <summary>The document's information (RtfInfo: title, subject, author ...) as {\info}; nothing when none is set.</summary>
		private void Info()
		{
			string[] names = { "title", "subject", "author", "manager", "company", "operator", "category", "keywords", "comment", "doccomm", "hlinkbase" };
			bool open = false;
			for (int i = 0; i < names.Length && i < e.RtfInfo.Length; i++)
			{
				if (string.IsNullOrEmpty(e.RtfInfo[i])) continue;
				if (!open) o.Append("{\\info");
				open = true;
				o.Append("{\\").Append(names[i]).Append(' ');
				Text(e.RtfInfo[i]);
				o.Append('}');
			}
			if (open) o.Append("}\r\n");
		}
	}
}
