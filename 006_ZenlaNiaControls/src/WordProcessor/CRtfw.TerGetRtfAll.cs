using System;

namespace ZenlaNia.Controls.WordProcessor
{
	// Stands for the RTF writer's entry until the writer (branch wp-rtfw) is merged: delete this file then.
	internal partial class CRtfw
	{
		internal string TerGetRtfAll() { throw new NotSupportedException("RTF writer: word processor 2 of 5 (branch wp-rtfw)"); }
	}
}
