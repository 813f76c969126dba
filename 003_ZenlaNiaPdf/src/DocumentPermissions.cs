using System;

namespace ZenlaNia.Pdf
{
	/// <summary>
	/// What a document allows, one flag per permission that Document reads from the security handler; None when
	/// nothing is allowed, All for an unencrypted document.
	/// </summary>
	[Flags]
	public enum DocumentPermissions
	{
		None = 0,
		AssembleDocument = 1 << 0,
		ExtractContent = 1 << 1,
		FillForms = 1 << 2,
		ModifyAnnotations = 1 << 3,
		ModifyDocument = 1 << 4,
		Print = 1 << 5,
		All = AssembleDocument | ExtractContent | FillForms | ModifyAnnotations | ModifyDocument | Print
	}
}
