/*
 * Carries one pipe message to event handlers, together with the pipe's handle and file stream. All
 * three values are set only through the internal constructor.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.IO;

namespace ZenlaNia.Garvetro.WordAddIn.Interop.NamedPipe
{
    public class NamedPipeEventArgs : EventArgs
    {
        #region Properties

        public SafeFileHandle PipeHandle { get; private set; }

        public FileStream Stream { get; private set; }

        public WordProcessorPipeData PipeData { get; private set; }

        #endregion

        #region Constructors

        internal NamedPipeEventArgs(WordProcessorPipeData pipeData, SafeFileHandle pipeHandle, FileStream stream)
        {
            PipeData = pipeData;
            Stream = stream;
            PipeHandle = pipeHandle;
        }

        #endregion
    }
}
