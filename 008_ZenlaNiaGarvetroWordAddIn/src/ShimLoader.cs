/*
 * Acts as a COM-visible aggregator: it creates a managed object from an assembly and type name,
 * aggregates it inside the COM outer object, and hands the inner pointer back through
 * SetInnerPointer.
 */
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;
using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Garvetro.WordAddIn
{
  [ProgId("ZenlaNia.Garvetro.WordAddIn.ShimLoader")]
  [ClassInterface(ClassInterfaceType.None)]
  internal class ShimLoader : IManagedAggregator
  {
    #region Methods

    public void CreateAggregatedInstance(string assemblyName, string typeName, IComAggregator outerObject)
    {
      IntPtr outer = IntPtr.Zero;
      IntPtr inner = IntPtr.Zero;

      // Any exception ends the attempt without reporting, so no inner pointer is set. The pointers
      // obtained here carry their own reference counts, which the finally releases in every case.
      try
      {
        outer = Marshal.GetIUnknownForObject(outerObject);
        object managedObject = AppDomain.CurrentDomain.CreateInstanceAndUnwrap(assemblyName, typeName);
        inner = Marshal.CreateAggregatedObject(outer, managedObject);

        outerObject.SetInnerPointer(inner); // set the inner pointer to the aggregatedObject interface accessible to COM
      }
      catch (Exception)
      {
      }
      finally
      {
        if (outer != IntPtr.Zero) Marshal.Release(outer);
        if (inner != IntPtr.Zero) Marshal.Release(inner);
      }
    }

    #endregion Methods
  }
}
