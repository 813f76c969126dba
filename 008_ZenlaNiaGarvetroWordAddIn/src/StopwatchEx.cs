 /*
  * Log, Start and Stop have empty bodies, so calls to them have no effect and no timing is kept.
  */
 using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Garvetro.WordAddIn
{
  internal class StopwatchEx
  {
    #region Methods

    internal void Log(string text, bool resetStopwatch = true)
    {
    }

    internal void Start()
    {
    }

    internal void Stop()
    {
    }

    #endregion Methods
  }
}
