/*
 * Declares an IDispatch event interface for Office custom task panes. Each of its two callbacks
 * receives the pane whose visibility or dock position changed.
 */
using Microsoft.Office.Core;
using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn {
    [ComImport, Guid("000C033C-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    interface _CustomTaskPaneEvents {
        /// <summary>
        /// Dispatch calls find these methods by DispId, not by name.
        /// </summary>
        [DispId(1)]
        void VisibleStateChange([In, MarshalAs(UnmanagedType.Interface)] CustomTaskPane CustomTaskPaneInst);

        [DispId(2)]
        void DockPositionStateChange([In, MarshalAs(UnmanagedType.Interface)] CustomTaskPane CustomTaskPaneInst);
    }
}
