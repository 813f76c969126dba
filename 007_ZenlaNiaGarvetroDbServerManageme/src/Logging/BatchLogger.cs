using System.Collections.Generic;

namespace ZenlaNia.Logging
{
    /// <summary>
    /// Collects the statements that a batch of scripts has run, in order.
    /// </summary>
    public class BatchLogger
    {
        public List<string> Entries { get; } = new List<string>();

        public void Log(string message)
        {
            Entries.Add(message);
        }
    }
}
