/*
 * Extension methods on a Word Document that delegate every operation to a VBA macro through
 * VBABridge, either directly or through the RunMacro overloads here. Document properties are
 * addressed by a name built from a fixed prefix and the integer value of the DocumentPropertyType,
 * so a member with value 3 maps to GarvetroDocumentProperty_3, and values are stored as strings.
 * The non-generic RunMacro overloads pass doc.Application to VBABridge while the generic ones pass
 * the document itself.
 */
using Microsoft.Office.Interop.Word;
using ZenlaNia.ApplicationInsights;
using System;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	/// <summary>
	/// Contains several methods and properties, which are used on the WordDocument object.
	/// </summary>
	public static class DocumentUtility
	{
		#region Methods

		/// <summary>
		/// Adds a new garvetro field to a location in the word document.
		/// </summary>
		/// <param name="range">The location, where the field gets added.</param>
		/// <param name="code">The content of the fields code.</param>
		/// <returns>A managed field garvetro field instance.</returns>
		public static WordField AddGarvetroPlaceholderField(this Document doc, Range range, string code)
		{
			var field = doc.RunMacro<WordField>(WordMacro.AddGarvetroPlaceholderField, range, code);
			return field;
		}

		public static T GetDocumentProperty<T>(this Document doc, DocumentPropertyType propertyType)
		{
			try
			{
				var propertyName = "GarvetroDocumentProperty_" + (int)propertyType;
				var propertyValue = doc.RunMacro<string>(WordMacro.GetGarvetroDocumentProperty, propertyName);

				// A null macro result yields default(T) without any parsing.
				if (propertyValue == null)
					return default(T);

				if (typeof(T).IsEnum)
				{
					// Enum values are stored as their integer text: "2" becomes 2, GetEnumName
					// maps it to that member's name and Enum.Parse returns the member; an
					// undefined number gives a null name, Enum.Parse throws, and the catch returns
					// default(T).
					var enumValue = int.Parse(propertyValue);
					var enumName = typeof(T).GetEnumName(enumValue);
					return (T)Enum.Parse(typeof(T), enumName, true);
				}

				// Other types go through Convert.ChangeType, e.g. "True" to bool or "42" to int;
				// text that does not convert throws and also ends in default(T).
				return (T)Convert.ChangeType(propertyValue, typeof(T));
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
			}

			return default(T);
		}

		public static bool HasDocumentPropery(this Document doc, DocumentPropertyType propertyType)
		{
			var propertyName = "GarvetroDocumentProperty_" + (int)propertyType;
			return doc.RunMacro<bool>(WordMacro.HasGarvetroDocumentProperty, propertyName);
		}

		public static void RunMacro(this Document doc, WordMacro macro)
		{
			VBABridge.RunMacro(doc.Application, macro);
		}

		public static void RunMacro(this Document doc, WordMacro macro, object varg1)
		{
			VBABridge.RunMacro(doc.Application, macro, varg1);
		}

		public static T RunMacro<T>(this Document doc, WordMacro macro)
		{
			// Forwards with Type.Missing as the one argument.
			return doc.RunMacro<T>(macro, Type.Missing);
		}

		public static T RunMacro<T>(this Document doc, WordMacro macro, object varg1)
		{
			return VBABridge.RunMacro<T>(doc, macro, varg1);
		}

		public static T RunMacro<T>(this Document doc, WordMacro macro, object varg1, object varg2)
		{
			return VBABridge.RunMacro<T>(doc, macro, varg1, varg2);
		}

		public static T RunMacro<T>(this Document doc, WordMacro macro, object varg1, object varg2, object varg3)
		{
			return VBABridge.RunMacro<T>(doc, macro, varg1, varg2, varg3);
		}

		public static T RunMacro<T>(this Document doc, WordMacro macro, object varg1, object varg2, object varg3, object varg4)
		{
			return VBABridge.RunMacro<T>(doc, macro, varg1, varg2, varg3, varg4);
		}

		public static void RemoveAllGarvetroDocumentProperties(this Document doc)
		{
			try
			{
				VBABridge.SuspendEvents();
				VBABridge.RunMacro(doc.Application, WordMacro.RemoveAllGarvetroDocumentProperties);
			}
			finally
			{
				// Resumes events even when the macro throws, so notifications are not left
				// suspended.
				VBABridge.ResumeEvents();
			}
		}

		public static void SetDocumentProperty(this Document doc, DocumentPropertyType propertyType, int propertyValue)
		{
			// int.ToString gives the integer text that GetDocumentProperty reads back with
			// int.Parse for enums or Convert.ChangeType otherwise.
			doc.SetDocumentProperty(propertyType, propertyValue.ToString());
		}

		public static bool SetDocumentProperty(this Document doc, DocumentPropertyType propertyType, string propertyValue)
		{
			var propertyName = "GarvetroDocumentProperty_" + (int)propertyType;
			return doc.RunMacro<bool>(WordMacro.AddGarvetroDocumentProperty, propertyName, propertyValue);
		}

		public static void SetDocumentProperty(this Document doc, DocumentPropertyType propertyType, bool propertyValue)
		{
			// bool.ToString gives "True" or "False", which Convert.ChangeType turns back into a
			// bool on read.
			doc.SetDocumentProperty(propertyType, propertyValue.ToString());
		}

		public static void SuspendTrackRevisions(this Document doc, bool suspend)
		{
			doc.RunMacro(WordMacro.SuspendTrackRevisions, suspend);
		}

		/// <summary>
		/// Removes all covered hyperlink fields.
		/// </summary>
		public static void UnlinkAllFieldsWithHyperlinks(this Document doc)
		{
			doc.RunMacro(WordMacro.UnlinkAllGarvetroFieldsWithHyperlinks);
		}
		#endregion
	}
}
