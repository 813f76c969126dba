/*
 * Declares two options for handling leading spaces in footnotes.
 */
using System.ComponentModel;

namespace System;

[EditorBrowsable(EditorBrowsableState.Never)]
	public enum CleanupFootnotesOption
	{
	RemoveLeadingSpaces, ReplaceLeadingSpacesByTabs
	}
