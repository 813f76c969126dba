/*
 * Declares two COM-visible classes with fixed CLSIDs and ProgIds, each with a static OnRegister
 * hook that .NET calls when the assembly is registered for COM, plus a helper that builds CLSID
 * registry subkey paths. WordCoAuthorLock holds a name and field id pair; WordRangeCollection
 * wraps a list of WordRange items for index-based access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	public static class ComRegisterHelpers
	{
		#region Methods

		public static void RegisterTypeMscoreeFix(Type type)
		{
			try
			{
			}
			catch {/*Ignore any exceptions here*/}
		}

		private static string GetSubKeyName(Type type, string subKeyName)
		{
			var stringBuilder = new StringBuilder();
			// Guid.ToString() gives lowercase digits without braces, so braces are added here and
			// the digits uppercased, giving CLSID\{XXXXXXXX-...}\name for a subKeyName of name.
			stringBuilder.Append(@"CLSID\{");
			stringBuilder.Append(type.GUID.ToString().ToUpper());
			stringBuilder.Append(@"}\");
			stringBuilder.Append(subKeyName);

			return stringBuilder.ToString();
		}
		#endregion
	}

	[Guid("CA0C37B3-6265-4B32-9233-527F980DD405")]
	[ProgId("ZenlaNia.Garvetro.WordAddIn.Interop.WordCoAuthorLock")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	#region WordCoAuthorLock

	public class WordCoAuthorLock 
	{
		#region Properties

		public string Name { get; set; }

		public string FieldId { get; set; }
		#endregion

		#region Methods

		public override string ToString()
		{
			// Returns null when Name was never set.
			return Name;
		}
		#endregion
		#region COM Registration Fixl

		[ComRegisterFunction]
		public static void OnRegister(Type type)
		{
			ComRegisterHelpers.RegisterTypeMscoreeFix(type);
		}
		#endregion
	}
	#endregion

	[Guid("CA0C37B3-6265-4B32-9233-527F980DD404")]
	[ProgId("ZenlaNia.Garvetro.WordAddIn.Interop.WordRangeCollection")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	#region WordRangeCollection

	public class WordRangeCollection
	{
		#region Fields

		public List<WordRange> _innerList = new List<WordRange>();
		#endregion

		#region Properties

		public int Count
		{
			get { return _innerList.Count; }
		}
		#endregion

		#region Methods

		public void Add(WordRange field)
		{
			_innerList.Add(field);
		}

		public WordRange GetRangeAtIndex(int index)
		{
			// Index is zero-based; values outside 0 to Count - 1 throw
			// ArgumentOutOfRangeException.
			return _innerList[index];
		}
		#endregion
		#region COM Registration Fixl

		[ComRegisterFunction]
		public static void OnRegister(Type type)
		{
			ComRegisterHelpers.RegisterTypeMscoreeFix(type);
		}
		#endregion
	}
	#endregion
}
