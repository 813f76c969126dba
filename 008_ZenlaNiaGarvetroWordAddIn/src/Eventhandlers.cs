/*
 * Event argument types: one carries the known project being loaded, and the other carries the
 * clicked ribbon control together with its pressed state.
 */
using ZenlaNia.Garvetro.Settings;
using System;
using System.Diagnostics.CodeAnalysis;

namespace ZenlaNia.Garvetro.WordAddIn
{

  public class ProjectLoadingEventArgs : EventArgs
  {
    internal ProjectLoadingEventArgs(KnownProject knownProject)
      => KnownProject = knownProject;

    internal KnownProject KnownProject { get; private set; }
  }

  internal class RibbonControlClickEvent : EventArgs
  {
    /// <summary>
    /// A plain click is recorded as not pressed.
    /// </summary>
    internal RibbonControlClickEvent(IRibbonControl control) : this(control, false) { }
    internal RibbonControlClickEvent(IRibbonControl control, bool pressed)
    {
      Control = control;
      Pressed = pressed;
    }

    internal IRibbonControl Control { get; private set; }
    internal bool Pressed { get; private set; }
  }
}
