/*
 * Lists, looks up and replaces the style families and styles of the Writer document held in _doc.
 * Lookups go from getStyleFamilies to one family, by index or by name, and then to single styles
 * by index or name, each wrapped as a WriterStyle. Failures are logged and become an empty or
 * partial list or a null result instead of an exception. Replace first strips user-defined styles
 * from every family, then loads the styles of another document into this one through
 * loadStylesFromURL.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZenlaNia.WordProcessing.OpenOffice
{
	internal class WriterStyles
	{
		private WriterDocument _doc;

		internal WriterStyles(WriterDocument doc)
		{
			_doc = doc;
		}

		internal List<WriterStyle> GetAllStyles()
		{
			var styles = new List<WriterStyle>();
			try
			{
				var families = _doc.Invoke("getStyleFamilies");
				var num = System.Convert.ToInt32(families.Invoke("getCount").COMObject.ToString());
				for (var i = 0; i < num; i++)
				{
					var styleFamilie = families.Invoke("getByIndex", i);
					var num2 = System.Convert.ToInt32(styleFamilie.Invoke("getCount").COMObject.ToString());
					for (var j = 0; j < num2; j++)
					{
						styles.Add(styleFamilie.Invoke<WriterStyle>("getByIndex", j));
					}
				}
			}
			catch (Exception ex)
			{
				// Reaching here stops both loops, so the caller gets whatever styles were
				// collected before the failure rather than none.
				Gibraltar.Agent.Log.Error(ex, "GetAllStyles failed", ex.Message);	
			}
			return styles;
		}

		internal List<WriterStyle> GetChildStyles(WriterStyleFamily family)
		{
			var paragraphStyles = GetFamilyStyle(family);
			return GetChildStyles(paragraphStyles);
		}

		internal List<WriterStyle> GetChildStyles(WriterBaseObject parentStyle)
		{
			var styles = new List<WriterStyle>();
			try
			{
				var num2 = System.Convert.ToInt32(parentStyle.Invoke("getCount").COMObject.ToString());
				for (var i = 0; i < num2; i++)
				{
					var xStyle = parentStyle.Invoke<WriterStyle>("getByIndex", i);
					styles.Add(xStyle);
				}
			}
			catch (Exception ex)
			{
				Gibraltar.Agent.Log.Error(ex, "GetChildStyles failed", ex.Message);	
			}
			return styles;
		}

		internal WriterBaseObject GetFamilyStyle(WriterStyleFamily family)
		{
			// The enum member name is used verbatim as the family name, so ParagraphStyles looks
			// up the family named "ParagraphStyles".
			return GetFamilyStyle(family.ToString());
		}

		internal WriterBaseObject GetFamilyStyle(string familyName)
		{
			try
			{
				return _doc.Invoke("getStyleFamilies").Invoke("getByName", familyName);
			}
			catch (Exception ex)
			{
				Gibraltar.Agent.Log.Error(ex, "GetFamilyStyle failed: " + familyName, ex.Message);
			}
			return null;
		}

		internal List<WriterBaseObject> GetFamilyStyles()
		{
			var styles = new List<WriterBaseObject>();
			try
			{
				var families = _doc.Invoke("getStyleFamilies");
				families.Invoke("getCount");
				var num = System.Convert.ToInt32(families.Invoke("getCount").COMObject.ToString());
				for (var i2 = 0; i2 < num; i2++)
				{
					var styleFamilie = families.Invoke("getByIndex", i2);
					styles.Add(styleFamilie);
				}
			}
			catch(Exception ex)
			{
				Gibraltar.Agent.Log.Error(ex, "GetFamilyStyles failed: ", ex.Message);
			}
			return styles;
		}

		internal WriterStyle GetParagraphStyle(string styleName)
		{
			try
			{
				return GetStyle(WriterStyleFamily.ParagraphStyles, styleName);
			}
			catch (Exception ex)
			{					
				Gibraltar.Agent.Log.Error(ex, "GetParagraphStyle failed: " + styleName, ex.Message);
			}
			return null;
		}

		internal WriterStyle GetStyle(WriterStyleFamily family, string styleName)
		{
			return GetStyle(family.ToString(), styleName);
		}

		internal WriterStyle GetStyle(string family, string styleName)
		{
			try
			{
				var styles = GetFamilyStyle(family);
				// When the family lookup failed and returned null, this call throws and the catch
				// below returns null as well.
				return styles.Invoke<WriterStyle>("getByName", styleName);
			}
			catch (Exception ex)
			{
				Gibraltar.Agent.Log.Error(ex, "GetStyle failed: " + styleName, ex.Message);	
			}
			return null;
		}

		internal void Replace(WriterDocument sourceDoc)
		{
			RemoveUserDefinedStyles();

			var url = sourceDoc.Invoke("getURL");
			// An empty URL means the source document has no file to load from, so it is first
			// saved to a temporary file in native format.
			if (String.IsNullOrEmpty(url.COMObject.ToString()))
			{
				var tempFilename = Path.GetTempFileName();
				sourceDoc.SaveAs(tempFilename, FileFormat.Native);
				var tempUrl = "file:///" + tempFilename.Replace("\\", "/");
				var stylesProductive = _doc.Invoke("getStyleFamilies");
				stylesProductive.Invoke("loadStylesFromURL", tempUrl, new object[] { });
				// The temporary file is deleted only after loading, since loadStylesFromURL reads
				// from it.
				File.Delete(tempFilename);
				return;
			}
			var stylesFragment = _doc.Invoke("getStyleFamilies");
			stylesFragment.Invoke("loadStylesFromURL", url.COMObject, new object[] { });
		}

		internal void RemoveUserDefinedStyles()
		{
			foreach (var family in GetFamilyStyles())
			{
				// GetChildStyles builds its whole list before any removal, so deleting styles here
				// does not shift the indexes it used.
				foreach (var style in GetChildStyles(family))
				{
					// Each style has its own try, so one failing style is logged and the remaining
					// styles are still checked.
					try
					{
						var isUserDefined = style.Invoke("isUserDefined");
						if (System.Convert.ToBoolean(isUserDefined.COMObject))
						{
							family.Invoke("removeByName", style.Name);
						}
					}
					catch (Exception ex)
					{
						Gibraltar.Agent.Log.Error(ex, null, ex.Message);
					}
				}
			}
		}
	}
}
