/*
 * Reads character and paragraph properties of the current Writer selection through
 * getPropertyValue calls on the wrapped object, querying afresh on every access with no caching.
 * FontName falls back to an empty string and FontHeight to 9 when the value is missing or null.
 * The three paragraph checks compare the paragraph style name against one fixed name, so they
 * report a match only for text in that exact style.
 */
using System;
using System.Globalization;

namespace ZenlaNia.WordProcessing.OpenOffice
{
	internal class WriterSelection : WriterBaseObject
	{
		#region Constructors

		public WriterSelection(object comObject) : base(comObject)
		{
		}

		#endregion

		#region Properties

		internal string FontName
		{
			get
			{
				var value = Invoke("getPropertyValue", "CharFontName");
				if (value != null && !value.IsNullValue)
				{
					return value.COMObject.ToString();
				}
				return String.Empty;
			}
		}

		internal float FontHeight
		{
			get
			{
				try
				{
					var value = Invoke("getPropertyValue", "CharHeight");
					// Converts with the invariant culture so that a value printed as "12.5" reads
					// as 12.5 under any locale; a missing or null-valued height gives 9.
					return value != null && !value.IsNullValue ? System.Convert.ToSingle(value.COMObject, CultureInfo.InvariantCulture) : 9;
				}
				catch (Exception ex)
				{
					Gibraltar.Agent.Log.Warning(ex, String.Empty, ex.Message);
					return 9;
				}
			}
		}

        internal bool IsInEndnote
        {
            get
            {
                var value = Invoke("getPropertyValue", "ParaStyleName");
                if (value != null && !value.IsNullValue && value.COMObject.ToString() == "Endnote")
                {
                    return true;
                }
                return false;
            }
        }

        internal bool IsInFootnote
        {
            get
            {
                var value = Invoke("getPropertyValue", "ParaStyleName");
                if (value != null && !value.IsNullValue && value.COMObject.ToString() == "Footnote")
                {
                    return true;
                }
                return false;
            }
        }

        internal bool IsInTable
        {
            get
            {
                var value = Invoke("getPropertyValue", "ParaStyleName");
                if (value != null && !value.IsNullValue && value.COMObject.ToString() == "Table Contents")
                {
                    return true;
                }
                return false;
            }
        }
		#endregion
	}
}
