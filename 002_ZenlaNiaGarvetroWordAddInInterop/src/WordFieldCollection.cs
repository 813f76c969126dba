/*
 * Exposes a list of WordField to COM clients through Count, Add and GetFieldAtIndex, while
 * InnerList stays hidden from COM. OnRegister runs during COM registration.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	[Guid("CA0C37B3-6265-4B32-9233-527F980DD400")]
	[ProgId("ZenlaNia.Garvetro.WordAddIn.Interop.WordFieldCollection")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class WordFieldCollection
	{
		#region Properties

		public int Count => _innerList.Count;

        [ComVisible(false)]
		public List<WordField> InnerList => _innerList;

        #endregion

        #region Methods

        public void Add(WordField field)
		{
			_innerList.Add(field);
		}

		public WordField GetFieldAtIndex(int index)
		{
			return _innerList[index];
		}

		/// <summary>
		/// Iterates over a copy made by ToList, so removing items does not break the enumeration.
		/// Every item the predicate matches is removed.
		/// </summary>
		public void Remove(System.Func<WordField, bool> removeFunc)
		{
			foreach(var item in _innerList.ToList())
			{
                if(removeFunc(item) == true)
					_innerList.Remove(item);
			}
        }

        #endregion

        #region Fields

        public List<WordField> _innerList = new List<WordField>();

        #endregion

        #region COM Methods

        [ComRegisterFunction()]
		public static void OnRegister(System.Type type)
		{
			// Called when the type is registered for COM and hands the registration to the shared
			// helper.
			ComRegisterHelpers.RegisterTypeMscoreeFix(type);
		}

		#endregion
	}
}
