using System;
using System.Reflection;

namespace ZenlaNia.WordProcessing.OpenOffice
{
	/// <summary>
	/// Wraps one object of the Writer automation bridge and calls its methods late bound; every result comes back
	/// wrapped again, so calls can be chained.
	/// </summary>
	internal class WriterBaseObject
	{
		#region Constructors

		internal WriterBaseObject(object comObject)
		{
			COMObject = comObject;
		}

		#endregion

		#region Properties

		internal object COMObject { get; }

		/// <summary>
		/// True when the bridge returned nothing: null, an empty variant or a missing value.
		/// </summary>
		internal bool IsNullValue => COMObject == null || COMObject is DBNull || COMObject == Missing.Value;

		#endregion

		#region Methods

		internal WriterBaseObject Invoke(string methodName, params object[] args)
		{
			return new WriterBaseObject(InvokeMethod(methodName, args));
		}

		/// <summary>
		/// Calls the method and wraps its result in the wrapper type T, built through its (object) constructor.
		/// </summary>
		internal T Invoke<T>(string methodName, params object[] args) where T : WriterBaseObject
		{
			var result = InvokeMethod(methodName, args);
			return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { result }, null);
		}

		internal object GetProperty(string propertyName)
		{
			return InvokeMethod("getPropertyValue", propertyName);
		}

		internal void SetProperty(string propertyName, object value)
		{
			InvokeMethod("setPropertyValue", propertyName, value);
		}

		private object InvokeMethod(string methodName, params object[] args)
		{
			return COMObject.GetType().InvokeMember(methodName, BindingFlags.InvokeMethod, null, COMObject, args ?? new object[0]);
		}

		#endregion
	}
}
